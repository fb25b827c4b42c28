/*
 * Holds one checklist row, a check and its description, with a generated Id drawn from a static
 * counter per itemId.
 */
using System;
using System.Collections.Generic;

namespace Obsaro.Dta.Reporting.Services.Data
{
    [Serializable]
    public class ChecklistItem
    {
        protected ChecklistItem()
        {

        }

        public ChecklistItem(int itemId)
        {
            ItemId = itemId;
            GenerateId(itemId);
        }

        private static Dictionary<int, int> _lastId = new Dictionary<int, int>();

        private void GenerateId(int itemId)
        {
            if (!_lastId.ContainsKey(itemId))
            {
                _lastId.Add(itemId, itemId * 100);
            }
            _lastId[itemId] = _lastId[itemId] + 1;
            // For itemId 1 the first row gets 101, since the counter starts at 100 and is
            // incremented before it is read.
            this.Id = _lastId[itemId];
        }

        public int Id { get; set; }
        public int ItemId { get; set; }
        public string Check { get; set; }
        public string Description { get; set; }
    }
}
