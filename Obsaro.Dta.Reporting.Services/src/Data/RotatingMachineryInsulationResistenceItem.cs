/*
 * Holds one insulation resistance row for rotating machinery as text, grouped as test info, test
 * details and test results. The public constructor records itemId and draws Id from a static
 * counter per itemId shared by every instance.
 */
using System;
using System.Collections.Generic;

namespace Obsaro.Dta.Reporting.Services.Data
{
    [Serializable]
    public class RotatingMachineryInsulationResistenceItem
    {
        protected RotatingMachineryInsulationResistenceItem()
        {

        }

        public RotatingMachineryInsulationResistenceItem(int itemId)
        {
            ItemId = itemId;
            GenerateId(itemId);
        }

        private static Dictionary<int, int> _lastId = new Dictionary<int, int>();

        private void GenerateId(int itemId)
        {
            if (!_lastId.ContainsKey(itemId))
            {
                // itemId 12 seeds 1200, so its rows become 1201, 1202 and so on.
                _lastId.Add(itemId, itemId * 100);
            }
            _lastId[itemId] = _lastId[itemId] + 1;
            this.Id = _lastId[itemId];
        }

        public int Id { get; set; }
        public int ItemId { get; set; }

        //Test info
        public string LineId { get; set; }
        public string Manufacturer { get; set; }
        public string SerialNumber { get; set; }

        //Test Details
        public string Energize { get; set; }
        public string Ground { get; set; }

        //Test Results
        public string TestKv { get; set; }
        public string Meg { get; set; }
        /// <summary>
        /// Meg20C and CorrectionFactor are stored as given; nothing here computes either one from
        /// Meg.
        /// </summary>
        public string Meg20C { get; set; }
        public string CorrectionFactor { get; set; }
        public string IrManual { get; set; }

    }
}
