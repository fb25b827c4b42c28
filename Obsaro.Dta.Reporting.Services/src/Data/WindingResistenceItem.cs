/*
 * Holds one winding-resistance row as text: current range, test set, connection, phase, measured
 * resistance, the 25C resistance and correction factor, ratings, instrument details, conductor and
 * temperature. The public constructor tags the row with an itemId and numbers it from a static
 * per-itemId counter.
 */
using System;
using System.Collections.Generic;

namespace Obsaro.Dta.Reporting.Services.Data
{
    [Serializable]
    public class WindingResistenceItem
    {
        protected WindingResistenceItem() { }
        public WindingResistenceItem(int itemId)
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
        public string CurrentRange { get; set; }
        public string TestSetId { get; set; }
        public string Connection { get; set; }
        public string Phase { get; set; }
        public string Resistence { get; set; }
        /// <summary>
        /// Stored beside Resistence and CorrectionFactor rather than computed from them; no
        /// temperature correction happens in this class.
        /// </summary>
        public string Resistence25C { get; set; }
        public string CorrectionFactor { get; set; }
        public string IrManual { get; set; }
        public string IrAuto { get; set; }
        public string Manufacturer { get; set; }
        public string Model { get; set; }
        public string SerialNumber { get; set; }
        public string Conductor { get; set; }
        public string Temperature { get; set; }


        private static Dictionary<int, int> _lastId = new Dictionary<int, int>();
    }
}
