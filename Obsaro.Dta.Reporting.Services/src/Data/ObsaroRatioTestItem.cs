/*
 * Holds one ratio test row as text. It combines header data (TrueCap, accuracy, primary and
 * secondary winding labels and values, six connections, DetcLtc, nameplate voltages, amps and
 * labels) with readings (tap, calculated ratio, test voltage, Cal, three measured ratios, lower
 * and upper limits, and two ratings). The public constructor tags the row with an itemId and
 * numbers it from this class's own static counter.
 */
using System;
using System.Collections.Generic;

namespace Obsaro.Dta.Reporting.Services.Data
{
    [Serializable]
    public class ObsaroRatioTestItem
    {
        protected ObsaroRatioTestItem() { }
        public ObsaroRatioTestItem(int itemId)
        {
            this.ItemId = itemId;
            this.GenerateId(itemId);
        }
        /// <summary>
        /// itemId 3 gives Ids 301, 302 and 303 to successive instances; the dictionary entry is
        /// created only on the first.
        /// </summary>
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
        public string TrueCap { get; set; }
        public string Accuracy { get; set; }
        public string PriWindingHeader { get; set; }
        public string SecWindingHeader { get; set; }
        public string PriWinding { get; set; }
        public string SecWinding { get; set; }
        public string Connections1 { get; set; }
        public string Connections2 { get; set; }
        public string Connections3 { get; set; }
        public string Connections4 { get; set; }
        public string Connections5 { get; set; }
        public string Connections6 { get; set; }
        public string DetcLtc { get; set; }
        public string DetcNpVoltage { get; set; }
        public string LtcNpVoltage { get; set; }
        public string Np1Label { get; set; }
        public string Np2Label { get; set; }
        public string WindingId { get; set; }
        public string NpAmps1 { get; set; }
        public string NpAmps2 { get; set; }
        public string Tap { get; set; }
        public string CalculatedRatio { get; set; }
        public string TestVoltage { get; set; }
        public string Cal { get; set; }
        public string Ratio1 { get; set; }
        public string Ratio2 { get; set; }
        public string Ratio3 { get; set; }
        /// <summary>
        /// The limits are text, like the ratios, and nothing in this class checks Ratio1 to Ratio3
        /// against them.
        /// </summary>
        public string MinLim { get; set; }
        public string MaxLim { get; set; }
        public string IrAuto { get; set; }
        public string IrManual { get; set; }        

        private static Dictionary<int, int> _lastId = new Dictionary<int, int>();
    }
}
