/*
 * Holds one LV TTR test row as strings: DetcLtc, HV and LV settings, ratio, test voltage and
 * phase, plus the result ratio, delta and angle. The public constructor sets ItemId, and
 * GenerateId then assigns the next Id for that ItemId from a static map shared by all instances.
 */
using Obsaro.Reporting.Services;
using System;
using System.Collections.Generic;

namespace Obsaro.Dta.Reporting.Services.Data {
    [Serializable()]
    public class LVTTRTestItem {

        #region Constructors

        protected LVTTRTestItem()
            : base() {
        }

        public LVTTRTestItem(int itemId) {

            ItemId = itemId;
            GenerateId(itemId);
        }

        #endregion Constructors

        #region Method Helpers

        /// <summary>
        /// Seeds ItemId * 100 the first time an ItemId is seen, then adds one per call, so ItemId 4
        /// gives 401, then 402.
        /// </summary>
        private void GenerateId(int itemId) {
            if (!_lastId.ContainsKey(itemId)) { _lastId.Add(itemId, itemId * 100); }
            _lastId[itemId] = _lastId[itemId] + 1;
            Id = _lastId[itemId];
        }

        #endregion

        #region Properties

        #region Test Item

        public int Id { get; set; }

        public int ItemId { get; set; }

        #endregion Test Item

        #region Setup Test

        public string Number { get; set; }

        public string DetcLtc { get; set; }

        public string HV { get; set; }

        public string LV { get; set; }

        public string Ratio { get; set; }

        public string TestV { get; set; }

        public string Phase { get; set; }

        public string ResultsRatio { get; set; }

        public string ResultsDelta { get; set; }

        public string ResultsAngle { get; set; }

        public string IrAuto { get; set; }

        public string IrManual { get; set; }

        #endregion Setup Test

        #endregion Properties

        #region Member Variables

        static Dictionary<int, int> _lastId = new Dictionary<int, int>();

        #endregion Member Variables
    }
}
