/*
 * Holds one additional capacitor bank nameplate row as strings. Its Id is issued per ItemId by
 * GenerateId from a static map owned by this class.
 */
using System;
using System.Collections.Generic;
using Obsaro.Reporting.Services;

namespace Obsaro.Dta.Reporting.Services.Data
{
    [Serializable()]
    public class CapacitorBankAdditionalNameplateItem
    {
        public CapacitorBankAdditionalNameplateItem(int itemId)
        {
            ItemId = itemId;
            GenerateId(itemId);
        }

        /// <summary>
        /// A first call for ItemId 1 stores 100, increments it and assigns 101; later calls
        /// continue at 102.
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
        public string SetType { get; set; }
        public string Manufacturer { get; set; }
        public string Description { get; set; }
        public string PercentPf { get; set; }
        public string Capacitance { get; set; }
        public string KVar { get; set; }
        public string Voltage { get; set; }

        static Dictionary<int, int> _lastId = new Dictionary<int, int>();
        /// <summary>
        /// Leaves Id and ItemId at zero and does not touch the counter.
        /// </summary>
        protected CapacitorBankAdditionalNameplateItem()
        {
        }
    }
}
