/*
 * Stores one core-to-ground reading, voltage and resistance as text, for the owning itemId. The
 * public constructor numbers each instance from a static counter kept per itemId.
 */
using System;
using System.Collections.Generic;

namespace Obsaro.Dta.Reporting.Services.Data
{
    [Serializable]
    public class CoreGroundTestItem
    {
        protected CoreGroundTestItem() { }
        public CoreGroundTestItem(int itemId)
        {
            this.ItemId = itemId;
            this.GenerateId(itemId);
        }
        /// <summary>
        /// For itemId 12, the first call seeds 1200 and then bumps it, giving Id 1201. The next
        /// instance for 12 gets 1202.
        /// </summary>
        private void GenerateId(int itemId)
        {
            //generate id
            if (!_lastId.ContainsKey(itemId))
            {
                _lastId.Add(itemId, itemId * 100);
            }
            _lastId[itemId] = _lastId[itemId] + 1;
            this.Id = _lastId[itemId];
        }

        public int Id { get; set; }
        public int ItemId { get; set; }
        public string Voltage { get; set; }
        public string Resistence { get; set; }

        private static Dictionary<int, int> _lastId = new Dictionary<int, int>();
    }
}
