/*
 * Holds one DFR test setup row as strings: energize and measure lead choices, frequency range,
 * volts, temperature, capacitance and a completion value. The public constructor sets ItemId and
 * calls GenerateId. GenerateId issues the next Id for that ItemId from a static map owned by this
 * class, separate from the one in DFRResultsTestItem.
 */
using Obsaro.Reporting.Services;
using System;
using System.Collections.Generic;

namespace Obsaro.Dta.Reporting.Services.Data {
    [Serializable()]
    public class DFRSetupTestItem {

        #region Constructors

        /// <summary>
        /// Leaves Id and ItemId at zero; no number is taken from the counter.
        /// </summary>
        protected DFRSetupTestItem()
            : base() {
        }

        public DFRSetupTestItem(int itemId) {

            ItemId = itemId;
            GenerateId(itemId);
        }

        #endregion Constructors

        #region Method Helpers

        /// <summary>
        /// The base is ItemId * 100, incremented before use, so ItemId 1 yields 101, 102 and so on.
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

        public string EnergizeLV1 { get; set; }

        public string EnergizeLV2 { get; set; }

        public string EnergizeLV3 { get; set; }

        public string MeasureLV1 { get; set; }

        public string MeasureLV2 { get; set; }

        public string MeasureLV3 { get; set; }

        public string MeasureLVN { get; set; }

        public string MeasureM1 { get; set; }

        public string MeasureM2 { get; set; }

        public string MeasureM3 { get; set; }

        public string MeasureMG { get; set; }

        public string InsSystem { get; set; }

        public string StartFreq { get; set; }

        public string StopFreq { get; set; }

        public string Volts { get; set; }

        public string Temperature { get; set; }

        public string Capacitance { get; set; }

        public string TestComplete { get; set; }

        #endregion Setup Test

        #endregion Properties

        #region Member Variables

        static Dictionary<int, int> _lastId = new Dictionary<int, int>();

        #endregion Member Variables
    }
}
