/*
 * Holds one leakage-reactance summary row as text: DetcLtc, phase, impedance and reactance
 * percentages each with a benchmark and delta, the average reactance delta, and a manual rating.
 * The row is tied to an itemId and numbered from a per-itemId counter.
 */
using System;
using System.Collections.Generic;

namespace Obsaro.Dta.Reporting.Services.Data
{
    [Serializable]
    public class LeakageReactanceTestResultDetailsItem
    {
        /// <summary>
        /// Bypasses GenerateId, which leaves Id at 0.
        /// </summary>
        protected LeakageReactanceTestResultDetailsItem() { }
        public LeakageReactanceTestResultDetailsItem(int itemId)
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
        public string Phase { get; set; }
        public string ImpedancePercentage { get; set; }
        public string ImpedanceBenchmark { get; set; }
        public string ImpedanceBenchmarkDelta { get; set; }
        public string ReactancePercentage { get; set; }
        public string ReactanceBenchmark { get; set; }
        public string ReactanceBenchmarkDelta { get; set; }
        public string ReactanceDeltaAverage { get; set; }
        public string ManualRating { get; set; }

        /// <summary>
        /// Separate from the counter in LeakageReactanceTestResultItem, so a detail row and a
        /// result row for the same itemId can carry the same Id.
        /// </summary>
        private static Dictionary<int, int> _lastId = new Dictionary<int, int>();
    }
}
