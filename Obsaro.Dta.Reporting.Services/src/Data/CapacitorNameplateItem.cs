/*
 * Holds one capacitor nameplate row as strings. ItemId is supplied by the caller, and Id is drawn
 * from a static per-ItemId counter owned by this class.
 */
using Obsaro.Reporting.Services;
using System;
using System.Collections.Generic;

namespace Obsaro.Dta.Reporting.Services.Data
{
    [Serializable()]
    public class CapacitorNameplateItem
    {
        public CapacitorNameplateItem(int itemId)
        {
            ItemId = itemId;
            GenerateId(itemId);
        }

        /// <summary>
        /// Seeds ItemId * 100 on first sight and increments before assignment, so ItemId 8 yields
        /// 801, then 802.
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
        public string CapId { get; set; }
        public string SerialNumber { get; set; }
        public string Manufacturer { get; set; }
        public string CapacitorType { get; set; }
        public string PercentagePf { get; set; }
        public string CapPf { get; set; }
        public string Class { get; set; }
        public string Style { get; set; }
        public string Drawing { get; set; }
        public string CalatogNumber { get; set; }
        
        static Dictionary<int, int> _lastId = new Dictionary<int, int>();

        /// <summary>
        /// Leaves Id and ItemId at zero without advancing the counter.
        /// </summary>
        protected CapacitorNameplateItem()
        {
        }
    }
}
