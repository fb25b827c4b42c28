/*
 * Holds one exciting-current detail row as text: DetcLtc, voltage, three sets of connection,
 * current, wattage and X readings, and automatic and manual ratings. The public constructor ties
 * the row to an itemId and takes its Id from a counter kept per itemId for this class.
 */
using System;
using System.Collections.Generic;

namespace Obsaro.Dta.Reporting.Services.Data
{
    [Serializable]
    public class ExcitingCurrentTestDetailItem
    {
        /// <summary>
        /// Skips numbering, so Id and ItemId stay 0 until they are assigned.
        /// </summary>
        protected ExcitingCurrentTestDetailItem() { }
        public ExcitingCurrentTestDetailItem(int itemId)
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
        public string DetcLtc { get; set; }
        public string Voltage { get; set; }
        public string Connections1 { get; set; }
        public string Current1 { get; set; }
        public string Wattage1 { get; set; }
        public string X1 { get; set; }
        public string Connections2 { get; set; }
        public string Current2 { get; set; }
        public string Wattage2 { get; set; }
        public string X2 { get; set; }
        public string Connections3 { get; set; }
        public string Current3 { get; set; }
        public string Wattage3 { get; set; }
        public string X3 { get; set; }
        public string IrAuto { get; set; }
        public string IrManual { get; set; }

        /// <summary>
        /// Every instance of this class in the process shares this counter, and nothing here resets
        /// it, so Ids for an itemId keep rising.
        /// </summary>
        private static Dictionary<int, int> _lastId = new Dictionary<int, int>();
    }
}
