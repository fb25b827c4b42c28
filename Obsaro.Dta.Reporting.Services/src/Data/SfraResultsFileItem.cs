/*
 * Records a results file reference, filename, session and asset for one SFRA item, with an Id
 * drawn from a static per-ItemId counter.
 */
using System;
using System.Collections.Generic;

namespace Obsaro.Dta.Reporting.Services.Data
{
    [Serializable()]
    public class SfraResultsFileItem
    {
        public SfraResultsFileItem(int itemId)
        {
            ItemId = itemId;
            GenerateId(itemId);
        }

        /// <summary>
        /// ItemId 3 yields 301 for the first instance and 302 for the next.
        /// </summary>
        private void GenerateId(int itemId)
        {
            if (!_lastId.ContainsKey(itemId)) { _lastId.Add(itemId, itemId * 100); }
            _lastId[itemId] = _lastId[itemId] + 1;
            Id = _lastId[itemId];
        }

        public int Id { get; set; }
        public int ItemId { get; set; }
        public string FileRef { get; set; }
        public string Filename { get; set; }
        public string Session { get; set; }
        public string Asset { get; set; }

        static Dictionary<int, int> _lastId = new Dictionary<int, int>();

        /// <summary>
        /// Leaves Id and ItemId at zero.
        /// </summary>
        protected SfraResultsFileItem()
        {
        }
    }
}
