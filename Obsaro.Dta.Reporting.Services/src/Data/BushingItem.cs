/*
 * Holds one bushing test row as strings. ItemId is set by the caller, and Id is drawn from a
 * per-ItemId sequence kept in a static map for this class.
 */
using System;
using System.Collections.Generic;
using Obsaro.Reporting.Services;

namespace Obsaro.Dta.Reporting.Services.Data
{
    [Serializable()]
    public class BushingItem
    {
        public BushingItem(int itemId)
        {
            ItemId = itemId;
            GenerateId(itemId);
        }

        /// <summary>
        /// Adds the ItemId key only on its first use, then increments; for ItemId 5 the ids run
        /// 501, 502 and onward.
        /// </summary>
        private void GenerateId(int itemId)
        {
            if (!_lastId.ContainsKey(itemId))
            {
                _lastId.Add(itemId, itemId * 100);
            }

            _lastId[itemId] = _lastId[itemId] + 1;
            Id = _lastId[itemId];
        }

        public int Id { get; set; }
        public int ItemId { get; set; }
        public string BushingDesignation { get; set; }
        public string SerialNumber { get; set; }
        public string NpPercentagePf { get; set; }
        public string NpCap { get; set; }
        public string Voltage { get; set; }
        public string Current { get; set; }
        public string Wattage { get; set; }
        public string PercentagePfCorrection { get; set; }
        public string CorrectionFactor { get; set; }
        public string PfCap { get; set; }
        public string IrAuto { get; set; }
        public string IrManual { get; set; }

        static Dictionary<int, int> _lastId = new Dictionary<int, int>();

        /// <summary>
        /// Leaves Id and ItemId at zero and does not advance the counter.
        /// </summary>
        protected BushingItem()
        {
        }
    }
}
