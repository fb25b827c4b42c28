/*
 * Holds one DFR test row of setup values and measured results, all stored as strings. Instances
 * built with an ItemId get an Id from GenerateId. GenerateId keeps one running counter per ItemId
 * in a static map shared by every instance of this class.
 */
using Obsaro.Reporting.Services;
using System;
using System.Collections.Generic;

namespace Obsaro.Dta.Reporting.Services.Data {
    [Serializable()]
    public class DFRResultsTestItem {

        #region Constructors

        /// <summary>
        /// Leaves Id and ItemId at zero and does not advance the counter.
        /// </summary>
        protected DFRResultsTestItem()
            : base() {
        }

        public DFRResultsTestItem(int itemId) {

            ItemId = itemId;
            GenerateId(itemId);
        }

        #endregion Constructors

        #region Method Helpers

        /// <summary>
        /// For ItemId 9, the first call seeds 900 and assigns 901; each later call adds one.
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

        public string InsSystem { get; set; }

        public string StartFreq { get; set; }

        public string StopFreq { get; set; }

        public string Volts { get; set; }

        public string Temperature { get; set; }

        public string Capacitance { get; set; }

        public string TestComplete { get; set; }

        #endregion Setup Test

        #region Results

        public string ResultsWatts { get; set; }

        public string ResultVolts { get; set; }

        public string ResultAmps { get; set; }

        public string ResultFreq { get; set; }

        public string ResultPFM { get; set; }

        public string ResultCapacitance { get; set; }

        #endregion Result

        #endregion Properties

        #region Member Variables

        static Dictionary<int, int> _lastId = new Dictionary<int, int>();

        #endregion Member Variables
    }
}
