/*
 * Holds one gas test row: a sample location, a top oil temperature, one text value per listed gas,
 * and the total, combined and estimated figures. Nothing here sums or checks these values; the
 * caller sets each string. The public constructor gives the row an Id from a static counter per
 * itemId.
 */
using System;
using System.Collections.Generic;

namespace Obsaro.Dta.Reporting.Services.Data
{
    [Serializable]
    public class DGATestItem
    {
        protected DGATestItem()
        {

        }

        public DGATestItem(int itemId)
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
            this.Id = _lastId[itemId];
        }

        public int Id { get; set; }
        public int ItemId { get; set; }

        public string SampleLocation { get; set; }
        public string TopOilTemperature { get; set; }
        public string H2 { get; set; }
        public string O2 { get; set; }
        public string N2 { get; set; }
        public string CH4 { get; set; }
        public string CO { get; set; }
        public string C2H6 { get; set; }
        public string CO2 { get; set; }
        public string C2H4 { get; set; }
        public string C2H2 { get; set; }
        /// <summary>
        /// Stored as given, not derived from the gas fields above.
        /// </summary>
        public string TotalGas { get; set; }
        public string CombinedGas { get; set; }
        public string EstimatedTSG { get; set; }

    }
}
