/*
 * Holds one VFPF result row as strings: setup values plus measured frequency, volts, amps, PFM and
 * capacitance. Each row is numbered per ItemId by GenerateId from a static map of this class.
 */
using System;
using System.Collections.Generic;
using Obsaro.Reporting.Services;

namespace Obsaro.Dta.Reporting.Services.Data
{
    [Serializable()]
    public class VFPFResultsTestItem
    {
        #region Constructors

        /// <summary>
        /// Callable by any code; it leaves Id and ItemId at zero and takes no number from the
        /// counter.
        /// </summary>
        public VFPFResultsTestItem()
        {
        }
        public VFPFResultsTestItem(int itemId)
        {
            ItemId = itemId;
            GenerateId(itemId);
        }

        #endregion //Constructors

        #region Methods

        /// <summary>
        /// ItemId 11 starts at 1100, so the first instance gets 1101 and the next gets 1102.
        /// </summary>
        private void GenerateId(int itemId)
        {
            if (!_lastId.ContainsKey(itemId)) { _lastId.Add(itemId, itemId*100); }
            _lastId[itemId] = _lastId[itemId] + 1;
            Id = _lastId[itemId];
        }

        #endregion //Methods

        #region Properties

        public int Id { get; set; }

        public int ItemId { get; set; }

        public string Number { get; set; }

        public string InsSystem { get; set; }

        public string StartFreq { get; set; }

        public string StopFreq { get; set; }

        public string Volts { get; set; }

        public string ResultFreq { get; set; }

        public string ResultVolts { get; set; }

        public string ResultAmps { get; set; }

        public string ResultPFM { get; set; }

        public string ResultsCap { get; set; }
        #endregion //Properties
        #region Member Variables

        static Dictionary<int, int> _lastId = new Dictionary<int, int>();

        #endregion //Member Variables
    }
}
