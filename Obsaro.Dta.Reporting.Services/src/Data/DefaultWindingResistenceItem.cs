/*
 * Holds one winding resistance row: a DetcLtc value, a phase, and three parallel groups of six
 * text values for HV, LV and TV. Each group keeps the measured, units, calculated, correction
 * factor, corrected and deviation readings side by side, and none of them is computed here. The Id
 * is drawn from a static counter per itemId shared by all instances.
 */
using System;
using System.Collections.Generic;

namespace Obsaro.Dta.Reporting.Services.Data
{
    [Serializable]
    public class DefaultWindingResistenceItem
    {
        protected DefaultWindingResistenceItem()
        {

        }

        public DefaultWindingResistenceItem(int itemId)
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
        public string DetcLtc { get; set; }
        public string Phase { get; set; }
        /// <summary>
        /// The corrected and deviation fields are set independently of the measured value and
        /// correction factor; no property links them.
        /// </summary>
        public string HVResistence { get; set; }
        public string HVUnits { get; set; }
        public string HVCalculatedResistence { get; set; }
        public string HVCorrectionFactor { get; set; }
        public string HVCorrectedResistence { get; set; }
        public string HVPercentageDeviation { get; set; }
        public string LVResistence { get; set; }
        public string LVUnits { get; set; }
        public string LVCalculatedResistence { get; set; }
        public string LVCorrectionFactor { get; set; }
        public string LVCorrectedResistence { get; set; }
        public string LVPercentageDeviation { get; set; }
        public string TVResistence { get; set; }
        public string TVUnits { get; set; }
        public string TVCalculatedResistence { get; set; }
        public string TVCorrectionFactor { get; set; }
        public string TVCorrectedResistence { get; set; }
        public string TVPercentageDeviation { get; set; }
    }
}
