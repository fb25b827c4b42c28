/*
 * Holds a combined gas and O2 content pair as text, keyed by ItemId and a generated Id drawn from
 * a static counter per itemId.
 */
using System;
using System.Collections.Generic;

namespace Obsaro.Dta.Reporting.Services.Data
{
    [Serializable]
    public class GasSpaceItem
    {
        protected GasSpaceItem()
        {

        }

        public GasSpaceItem(int itemId)
        {
            ItemId = itemId;
            GenerateId(itemId);
        }

        /// <summary>
        /// Chains to the itemId constructor first, so the Id is drawn before the two strings are
        /// stored. Calling it twice with itemId 5 gives Ids 501 and 502.
        /// </summary>
        public GasSpaceItem(int itemId, string combinedGas, string o2Content)
            :this(itemId)
        {
            CombinedGas = combinedGas;
            O2Content = o2Content;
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

        public string CombinedGas { get; set; }

        public string O2Content { get; set; }

    }
}
