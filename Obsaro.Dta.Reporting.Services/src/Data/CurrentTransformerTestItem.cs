/*
 * Holds one current transformer test row of lead, phase and measurement values as text, keyed by
 * ItemId and a generated Id. The constructor draws the Id from a static counter per itemId that
 * lives for the whole process.
 */
using System;
using System.Collections.Generic;

namespace Obsaro.Dta.Reporting.Services.Data
{
    [Serializable]
    public class CurrentTransformerTestItem
    {
        protected CurrentTransformerTestItem()
        {

        }

        public CurrentTransformerTestItem(int itemId)
        {
            ItemId = itemId;
            GenerateId(itemId);
        }

        private static Dictionary<int, int> _lastId = new Dictionary<int, int>();

        private void GenerateId(int itemId)
        {
            if (!_lastId.ContainsKey(itemId))
            {
                // With itemId 0 the seed is 0, so the rows get Ids 1, 2 and 3. A negative itemId
                // such as -2 seeds -200 and yields -199 first.
                _lastId.Add(itemId, itemId * 100);
            }
            _lastId[itemId] = _lastId[itemId] + 1;
            this.Id = _lastId[itemId];
        }

        public int Id { get; set; }
        public int ItemId { get; set; }
        public string Number { get; set; }

        public string HighVoltageLead { get; set; }
        public string RedMeasureLead { get; set; }
        public string Phase { get; set; }
        public string Voltage { get; set; }
        public string CorrectionFactor { get; set; }
        public string Current { get; set; }
        public string Wattage { get; set; }
        public string PercentagePFMeasured { get; set; }
        public string PercentagePFCorrected { get; set; }
        public string IRMan { get; set; }
        public string Capacitance { get; set; }
    }
}
