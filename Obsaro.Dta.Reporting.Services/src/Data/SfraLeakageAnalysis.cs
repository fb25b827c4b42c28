/*
 * Holds one SFRA leakage analysis row of frequency bounds, midpoints, slopes and differences as
 * strings, numbered per ItemId by GenerateId.
 */
using System;
using System.Collections.Generic;

namespace Obsaro.Dta.Reporting.Services.Data
{
    [Serializable()]
    public class SfraLeakageAnalysis
    {
        public SfraLeakageAnalysis(int itemId)
        {
            ItemId = itemId;
            GenerateId(itemId);
        }

        /// <summary>
        /// A static map holds the last Id per ItemId; ItemId 5 starts at 500, so its first instance
        /// gets 501.
        /// </summary>
        private void GenerateId(int itemId)
        {
            if (!_lastId.ContainsKey(itemId)) { _lastId.Add(itemId, itemId * 100); }
            _lastId[itemId] = _lastId[itemId] + 1;
            Id = _lastId[itemId];
        }

        public int Id { get; set; }
        public int ItemId { get; set; }
        public string StartFrequency { get; set; }
        public string StopFrequency { get; set; }
        public string MidpointSample { get; set; }
        public string MidpointComputed { get; set; }
        public string SlopeAtStart { get; set; }
        public string SlopeAtEnd { get; set; }
        public string DifferenceSample { get; set; }
        public string Difference { get; set; }

        static Dictionary<int, int> _lastId = new Dictionary<int, int>();

        /// <summary>
        /// Leaves Id and ItemId at zero without using the counter.
        /// </summary>
        protected SfraLeakageAnalysis()
        {
        }
    }
}
