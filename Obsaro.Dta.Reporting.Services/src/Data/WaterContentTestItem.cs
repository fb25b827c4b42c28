/*
 * Holds one water content row as text: sample location, water PPM, top oil temperature and
 * relative saturation. The Id comes from a static counter per itemId, so the second row built for
 * itemId 4 gets 402.
 */
using System;
using System.Collections.Generic;

namespace Obsaro.Dta.Reporting.Services.Data
{
    [Serializable]
    public class WaterContentTestItem
    {
        protected WaterContentTestItem()
        {

        }

        public WaterContentTestItem(int itemId)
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
        public string WaterPPM { get; set; }
        public string TopOilTemperature { get; set; }
        /// <summary>
        /// Stored as given; not computed from WaterPPM or TopOilTemperature.
        /// </summary>
        public string PercentageRelativeSaturation { get; set; }
    }
}
