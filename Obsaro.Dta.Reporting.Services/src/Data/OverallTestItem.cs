/*
 * Holds one overall test row as text. It covers the measurement, voltage, watts, current, measured
 * and corrected power factor, correction factor, PfCap, ratings, and lead settings (energize,
 * ground, hook, red lead). It also holds location fields such as breaker, phase, bushing and
 * insulation, plus the column label texts. The constructor sets only ItemId and Id, so every other
 * property stays null until assigned.
 */
using System;
using System.Collections.Generic;

namespace Obsaro.Dta.Reporting.Services.Data
{
    [Serializable]
    public class OverallTestItem
    {
        protected OverallTestItem() { }
        public OverallTestItem(int itemId)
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
            // The increment comes after the optional seed, so Id is never the bare itemId*100.
            _lastId[itemId] = _lastId[itemId] + 1;
            this.Id = _lastId[itemId];
        }

        public int Id { get; set; }
        public int ItemId { get; set; }
        public string Measurement { get; set; }
        public string Voltage { get; set; }
        public string ACWatts { get; set; }
        public string Current { get; set; }
        public string Wattage { get; set; }
        public string PercentagePfMeasured { get; set; }
        public string PercentagePfCorrection { get; set; }
        public string CorrectionFactor { get; set; }
        public string PfCap { get; set; }
        public string IrAuto { get; set; }
        public string IrManual { get; set; }
        public string PorceleinUnits { get; set; }
        public string TestMode { get; set; }
        public string Energize { get; set; }
        public string Ground { get; set; }
        public string HighVoltageHook { get; set; }
        public string LowVoltageRed { get; set; }
        public string SkirtNumber { get; set; }
        public string BusFt { get; set; }
        public string InsulationNumber { get; set; }
        public string Insulation { get; set; }
        public string Tli { get; set; }
        public string Connection { get; set; }
        public string Breaker { get; set; }
        public string Phase { get; set; }
        public string Bushing { get; set; }
        public string Number { get; set; }
        public string RIV { get; set; }
        public string Units { get; set; }
        public string TipUp { get; set; }
        public string MaxTestVoltage { get; set; }
        public string PercentageDeltaC { get; set; }
        public string NameplateCapacitor { get; set; }
        /// <summary>
        /// These label fields carry column header text beside the readings. Like the readings, the
        /// constructor leaves them null.
        /// </summary>
        public string HVLabel { get; set; }
        public string GndLabel { get; set; }
        public string LVLabel { get; set; }
        public string EnergizeLabel { get; set; }
        public string GroundLabel { get; set; }
        public string USTLabel { get; set; }
        public string BreakerLabel { get; set; }
        public string RedLeadLabel { get; set; }
        public string Grouping { get; set; }


        /// <summary>
        /// Private to OverallTestItem; the other row classes draw their Ids from their own
        /// dictionaries.
        /// </summary>
        private static Dictionary<int, int> _lastId = new Dictionary<int, int>();
    }
}
