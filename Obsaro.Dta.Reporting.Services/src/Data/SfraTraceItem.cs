/*
 * Describes one SFRA trace: asset, test plan and identifier, winding and lead setup, date, plot
 * colour, a baseline flag and the source file. The public constructor sets ItemId, and GenerateId
 * then issues the next Id for that ItemId from a static map owned by this class.
 */
using Obsaro.Reporting.Services;
using System;
using System.Collections.Generic;

namespace Obsaro.Dta.Reporting.Services.Data
{
    [Serializable()]
    public class SfraTraceItem
    {
        public SfraTraceItem(int itemId)
        {
            ItemId = itemId;
            GenerateId(itemId);
        }

        /// <summary>
        /// Seeds ItemId * 100 on first use, so ItemId 1 gives 101, then 102, in construction order.
        /// </summary>
        private void GenerateId(int itemId)
        {
            if (!_lastId.ContainsKey(itemId)) { _lastId.Add(itemId, itemId * 100); }
            _lastId[itemId] = _lastId[itemId] + 1;
            Id = _lastId[itemId];
        }

        public int Id { get; set; }
        public int ItemId { get; set; }
        public string Asset { get; set; }
        public string TestPlan { get; set; }
        public string TestIdentifier { get; set; }
        public string HVWinding { get; set; }
        public string LVWinding { get; set; }
        public string RedLead { get; set; }
        public string BlackLead { get; set; }
        public string Shorted { get; set; }
        public string Grounded { get; set; }
        public string TestDate { get; set; }
        public string PlotColor { get; set; }
        public bool IsBaseline { get; set; }
        public string FileRef { get; set; }
        public string Filename { get; set; }
        public string Session { get; set; }

        static Dictionary<int, int> _lastId = new Dictionary<int, int>();

        protected SfraTraceItem()
        {
        }
    }
}
