/*
 * Holds one insulating-fluid test row as text: sample location, temperature, voltage, current,
 * wattage, power-factor correction, correction factor, and automatic and manual ratings. The row
 * is keyed to its itemId and takes an Id from a static per-itemId counter.
 */
using System;
using System.Collections.Generic;

namespace Obsaro.Dta.Reporting.Services.Data
{
    [Serializable]
    public class InsulatingFluidTestItem
    {
        protected InsulatingFluidTestItem() { }
        public InsulatingFluidTestItem(int itemId)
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
        public string SampleLocation { get; set; }
        public string DegreesCelcius { get; set; }
        public string Voltage { get; set; }
        public string Current { get; set; }
        public string Wattage { get; set; }
        public string PercentagePfCorrection { get; set; }
        public string CorrectionFactor { get; set; }
        public string IrAuto { get; set; }
        public string IrManual { get; set; }

        /// <summary>
        /// Static, so serialization leaves it out. A deserialized instance keeps its stored Id and
        /// does not advance this counter.
        /// </summary>
        private static Dictionary<int, int> _lastId = new Dictionary<int, int>();
    }
}
