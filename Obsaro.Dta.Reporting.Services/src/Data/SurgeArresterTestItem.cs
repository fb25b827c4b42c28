/*
 * Holds one surge-arrester test row as text: location, test mode, voltage, current, wattage, and
 * automatic and manual ratings. The row is tied to an itemId and numbered from a static counter
 * that starts each itemId at itemId*100+1.
 */
using System;
using System.Collections.Generic;

namespace Obsaro.Dta.Reporting.Services.Data
{
    [Serializable]
    public class SurgeArresterTestItem
    {
        /// <summary>
        /// Creates an unnumbered instance with Id 0 and leaves the counter unchanged.
        /// </summary>
        protected SurgeArresterTestItem() { }
        public SurgeArresterTestItem(int itemId)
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
            _lastId[itemId] = _lastId[itemId] + 1;
            this.Id = _lastId[itemId];
        }

        public int Id { get; set; }
        public int ItemId { get; set; }
        public string Location { get; set; }
        public string TestMode { get; set; }
        public string Voltage { get; set; }
        public string Current { get; set; }
        public string Wattage { get; set; }
        public string IrAuto { get; set; }
        public string IrManual { get; set; }

        private static Dictionary<int, int> _lastId = new Dictionary<int, int>();
    }
}
