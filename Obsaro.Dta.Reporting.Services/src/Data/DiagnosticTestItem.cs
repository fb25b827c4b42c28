/*
 * Holds one diagnostic test row of specimen, test mode and reading strings, plus ItemId and a
 * generated Id. The Id comes from a static counter per itemId, seeded at itemId * 100 and raised
 * by one for each row built with the public constructor.
 */
using System;
using System.Collections.Generic;

namespace Obsaro.Dta.Reporting.Services.Data
{
    [Serializable]
    public class DiagnosticTestItem
    {
        protected DiagnosticTestItem()
        {

        }

        public DiagnosticTestItem(int itemId)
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
            // Id has a public setter, so a caller can overwrite the generated value.
            this.Id = _lastId[itemId];
        }

        public int Id { get; set; }
        public int ItemId { get; set; }
        public string SpecimenAndConnection { get; set; }
        public string TestMode { get; set; }
        public string Voltage { get; set; }
        public string Current { get; set; }
        public string Wattage { get; set; }
        public string PercentagePfMeasured { get; set; }
        public string PfCap { get; set; }
        public string IrManual { get; set; }
    }
}
