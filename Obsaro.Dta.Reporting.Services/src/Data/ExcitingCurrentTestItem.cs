/*
 * Holds descriptive text for one tested unit: description, manufacturer, type, total, up and down
 * step counts, boost and buck percentages, found and left positions, and oil volume. Creating it
 * with an itemId numbers it from this class's own static counter.
 */
using System;
using System.Collections.Generic;

namespace Obsaro.Dta.Reporting.Services.Data
{
    [Serializable]
    public class ExcitingCurrentTestItem
    {
        protected ExcitingCurrentTestItem() { }
        public ExcitingCurrentTestItem(int itemId)
        {
            this.ItemId = itemId;
            this.GenerateId(itemId);
        }
        private void GenerateId(int itemId)
        {
            //generate id
            if (!_lastId.ContainsKey(itemId))
            {
                _lastId.Add(itemId, itemId * 100);
            }
            // The count is incremented before it is assigned, so the seed itemId*100 is never
            // itself handed out as an Id.
            _lastId[itemId] = _lastId[itemId] + 1;
            this.Id = _lastId[itemId];
        }

        public int Id { get; set; }
        public int ItemId { get; set; }
        public string Description { get; set; }
        public string Manufacturer { get; set; }
        public string Type { get; set; }
        public string Steps { get; set; }
        public string StepsUp { get; set; }
        public string StepsDown { get; set; }
        public string BoostPercentage { get; set; }
        public string BuckPercentage { get; set; }
        public string PositionFound { get; set; }
        public string PositionLeft { get; set; }
        public string OilVolume { get; set; }

        private static Dictionary<int, int> _lastId = new Dictionary<int, int>();
    }
}
