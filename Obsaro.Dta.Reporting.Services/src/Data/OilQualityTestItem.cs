/*
 * Holds one oil quality row as text: location, color, specific gravity, the two Astm fields, power
 * factor at two temperatures, water content, neutral number, Ift and PP10ml. The public
 * constructor gives the row an Id from a static counter per itemId.
 */
using System;
using System.Collections.Generic;

namespace Obsaro.Dta.Reporting.Services.Data
{
    [Serializable]
    public class OilQualityTestItem
    {
        protected OilQualityTestItem()
        {

        }

        public OilQualityTestItem(int itemId)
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
        public string Location { get; set; }
        public string Color { get; set; }
        public string SpecificGravity { get; set; }
        public string AstmD1816 { get; set; }
        public string AstmD877 { get; set; }
        /// <summary>
        /// The two power factor values are separate fields set by the caller; neither is derived
        /// from the other.
        /// </summary>
        public string PercentagePfAt25C { get; set; }
        public string PercentagePfAt100C { get; set; }
        public string WaterContent { get; set; }
        public string NeutralNumber { get; set; }
        public string Ift { get; set; }
        public string PP10ml { get; set; }
    }
}
