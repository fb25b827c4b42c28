/*
 * Holds one balancing currents row of three phase values and two delta values as strings. Each row
 * is identified by ItemId and a per-ItemId sequence Id.
 */
using System;
using System.Collections.Generic;
using Obsaro.Reporting.Services;

namespace Obsaro.Dta.Reporting.Services.Data
{
    [Serializable()]
    public class CapacitorBankBalancingCurrentsItem
    {
        public CapacitorBankBalancingCurrentsItem(int itemId)
        {
            ItemId = itemId;
            GenerateId(itemId);
        }

        /// <summary>
        /// For ItemId 6 the first instance gets 601 and each later one the next integer, because
        /// the counter is static.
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
        public string PhaseA { get; set; }
        public string PhaseB { get; set; }
        public string PhaseC { get; set; }
        public string DeltaCurrent { get; set; }
        public string PCentDeltaCurrent { get; set; }

        static Dictionary<int, int> _lastId = new Dictionary<int, int>();

        protected CapacitorBankBalancingCurrentsItem()
        {
        }

    }
}
