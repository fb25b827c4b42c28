/*
 * Holds one bushing hot collar test row as strings, identified by ItemId and an Id issued per
 * ItemId. The public constructor stores ItemId and then calls GenerateId, which reads and advances
 * a static map shared by every instance of this class.
 */
using System;
using System.Collections.Generic;
using Obsaro.Reporting.Services;

namespace Obsaro.Dta.Reporting.Services.Data
{
    [Serializable()]
    public class BushHotCollarTestItem
    {
        public BushHotCollarTestItem(int itemId)
        {
            ItemId = itemId;
            GenerateId(itemId);
        }

        /// <summary>
        /// Seeds a new ItemId at ItemId * 100 and increments before assigning, so ItemId 2 yields
        /// 201, 202, 203 in construction order.
        /// </summary>
        private void GenerateId(int itemId)
        {
            if (!_lastId.ContainsKey(itemId))
            {
                _lastId.Add(itemId, itemId * 100);
            }

            _lastId[itemId] = _lastId[itemId] + 1;
            Id = _lastId[itemId];
        }

        public int Id { get; set; }
        public int ItemId { get; set; }
        public string SerialNumber { get; set; }
        public string Designation { get; set; }
        public string TestMode { get; set; }
        public string SkirtNumber { get; set; }
        public string Voltage { get; set; }
        public string Current { get; set; }
        public string Wattage { get; set; }
        public string LegacyVoltage { get; set; }
        public string LegacyCurrent { get; set; }
        public string LegacyWattage { get; set; }
        public string PfCap { get; set; }
        public string IrAuto { get; set; }
        public string IrManual { get; set; }

        static Dictionary<int, int> _lastId = new Dictionary<int, int>();

        protected BushHotCollarTestItem()
        {
        }
    }
}
