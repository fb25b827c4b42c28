/*
 * Holds one capacitor bank balancing analysis row, with values for the A, B and C columns kept as
 * strings. The public constructor records ItemId and then calls GenerateId. GenerateId issues the
 * next Id for that ItemId from a static map shared by all instances of this class.
 */
using System;
using System.Collections.Generic;
using Obsaro.Reporting.Services;

namespace Obsaro.Dta.Reporting.Services.Data
{
    [Serializable()]
    public class CapacitorBankBalancingAnalysisItem
    {
        public CapacitorBankBalancingAnalysisItem(int itemId)
        {
            ItemId = itemId;
            GenerateId(itemId);
        }

        /// <summary>
        /// Starts each ItemId at ItemId * 100 and increments first, so ItemId 3 gives 301, then
        /// 302.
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
        public string Number { get; set; }
        public string Section { get; set; }
        public string Group { get; set; }
        public string Unit { get; set; }
        public string CapIndA { get; set; }
        public string PCentDeltaCurrentA { get; set; }
        public string CapIndB { get; set; }
        public string PCentDeltaCurrentB { get; set; }
        public string CapIndC { get; set; }
        public string PCentDeltaCurrentC { get; set; }
        public string IrAuto { get; set; }
        public string IrManual { get; set; }
        public string Note { get; set; }

        static Dictionary<int, int> _lastId = new Dictionary<int, int>();

        protected CapacitorBankBalancingAnalysisItem()
        {
        }
    }
}
