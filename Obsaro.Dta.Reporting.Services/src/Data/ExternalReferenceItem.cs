/*
 * Holds one external reference row: loss factor, resistance, power factor and test readings with
 * their units, all as text, plus a free note. RowNumber, ResultIndex and TestId are strings as
 * well, separate from the integer Id that the public constructor takes from a static counter per
 * itemId. Every instance of this class shares that counter, and it is never reset.
 */
using System;
using System.Collections.Generic;

namespace Obsaro.Dta.Reporting.Services.Data
{
    [Serializable]
    public class ExternalReferenceItem
    {
        protected ExternalReferenceItem()
        {

        }

        public ExternalReferenceItem(int itemId)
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

        public int Id { get; set; }
        public int ItemId { get; set; }
        public string LossFactor { get; set; }
        public string LossFactorUnits { get; set; }
        public string RowNumber { get; set; }
        public string ResultIndex { get; set; }
        public string TestId { get; set; }
        public string ReferenceType { get; set; }
        public string Resistance { get; set; }
        public string ResistanceUnits { get; set; }
        public string PercentagePF { get; set; }
        public string MaxVoltage { get; set; }
        public string CurrentAttentuation { get; set; }
        public string TestMode { get; set; }
        public string CorrectionFactor { get; set; }
        public string TestType { get; set; }
        public string Voltage { get; set; }
        public string Current { get; set; }
        public string Wattage { get; set; }
        /// <summary>
        /// MeasuredPF and CorrectedPF are stored side by side with CorrectionFactor; no code here
        /// links them.
        /// </summary>
        public string MeasuredPF { get; set; }
        public string CorrectedPF { get; set; }
        public string CapInd { get; set; }

        public string Note { get; set; }
    }
}
