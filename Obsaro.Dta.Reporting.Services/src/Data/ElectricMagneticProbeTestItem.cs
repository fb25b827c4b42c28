/*
 * Holds one probe test row as text: instrument details, procedure and probe setup, then slot,
 * meter and result readings. The public constructor stores itemId and assigns the next Id from a
 * static counter for that itemId, so rows built for the same itemId are numbered in creation
 * order.
 */
using System;
using System.Collections.Generic;

namespace Obsaro.Dta.Reporting.Services.Data
{
    [Serializable]
    public class ElectricMagneticProbeTestItem
    {
        protected ElectricMagneticProbeTestItem()
        {

        }

        public ElectricMagneticProbeTestItem(int itemId)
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

        /// <summary>
        /// Id and ItemId are the only numeric fields.
        /// </summary>
        public int Id { get; set; }
        public int ItemId { get; set; }

        public string Manufacturer { get; set; }
        public string Model { get; set; }
        public string SerialNumber { get; set; }
        public string Procedure { get; set; }
        public string ProbePosition { get; set; }
        public string Units { get; set; }
        public string Voltage { get; set; }
        public string SoakUnits { get; set; }
        public string Number { get; set; }
        public string Slot { get; set; }
        public string Meter { get; set; }
        public string Multi { get; set; }
        public string Result { get; set; }
        /// <summary>
        /// StandardDeviation is a caller-supplied string; nothing here computes it from Result or
        /// Meter.
        /// </summary>
        public string StandardDeviation { get; set; }
        public string IrManual { get; set; }
    }
}
