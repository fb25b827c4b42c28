/*
 * Pairs a label with a message under an ItemId, numbering each instance through GenerateId from a
 * static per-ItemId counter for this class.
 */
using Obsaro.Reporting.Services;
using System;
using System.Collections.Generic;

namespace Obsaro.Dta.Reporting.Services.Data
{
    [Serializable()]
    public class ExpertSystemItem {

        #region Constructors

        protected ExpertSystemItem()
            : base() {
        }

        public ExpertSystemItem(int itemId) {
            ItemId = itemId;
            GenerateId(itemId);
        }

        /// <summary>
        /// Takes the Id before storing label and message. Neither is checked, so null values are
        /// stored as given.
        /// </summary>
        public ExpertSystemItem(int itemId, string label, string message) {
            ItemId = itemId;
            GenerateId(itemId);
            Label = label;
            Message = message;
        }

        #endregion Constructors

        #region Method Helpers

        /// <summary>
        /// ItemId 10 starts at 1000, so its first two items get 1001 and 1002.
        /// </summary>
        private void GenerateId(int itemId) {
            if (!_lastId.ContainsKey(itemId)) { _lastId.Add(itemId, itemId * 100); }
            _lastId[itemId] = _lastId[itemId] + 1;
            Id = _lastId[itemId];
        }

        #endregion Method Helpers

        #region Properties

        public int Id { get; set; }

        public int ItemId { get; set; }

        public string Label { get; set; }

        public string Message { get; set; }

        #endregion Properties

        #region Member Variables

        static Dictionary<int, int> _lastId = new Dictionary<int, int>();

        #endregion Member Variables
    }
}
