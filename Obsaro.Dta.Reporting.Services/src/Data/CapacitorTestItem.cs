/*
 * Holds one capacitor test result row as text fields, keyed by ItemId and a generated Id. The
 * public constructor takes the next Id from a static counter per itemId; every instance of this
 * class shares it, and it is separate from the counters of the other item types.
 */
using System;
using System.Collections.Generic;

namespace Obsaro.Dta.Reporting.Services.Data
{
    [Serializable]
    public class CapacitorTestItem
    {
        protected CapacitorTestItem()
        {

        }

        public CapacitorTestItem(int itemId)
        {
            ItemId = itemId;
            GenerateId(itemId);
        }

        /// <summary>
        /// Static, so two rows made with itemId 2 get Ids 201 and 202 no matter which code built
        /// them.
        /// </summary>
        private static Dictionary<int, int> _lastId = new Dictionary<int, int>();

        private void GenerateId(int itemId)
        {
            if (!_lastId.ContainsKey(itemId))
            {
                _lastId.Add(itemId, itemId * 100);
            }
            _lastId[itemId] = _lastId[itemId] + 1;
            this.Id = _lastId[itemId];
        }

        public int Id { get; set; }
        public int ItemId { get; set; }
        public string Number { get; set; }
        public string ID { get; set; }
        public string Phase { get; set; }
        public string Voltage { get; set; }
        public string CorrectionFactor { get; set; }
        public string Current { get; set; }
        public string Wattage { get; set; }
        public string PercentagePFMeasured { get; set; }
        public string PercentagePFCorrected { get; set; }
        public string Capacitance { get; set; }
        public string IRMan { get; set; }
    }
}
