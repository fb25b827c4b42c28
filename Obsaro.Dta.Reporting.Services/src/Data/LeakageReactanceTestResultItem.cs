/*
 * Holds one leakage-reactance measurement row as text: DetcLtc, phase, voltage, current, wattage,
 * power-factor measurement, inductance, resistance, impedance, reactance and two ratings. Nothing
 * here computes impedance or reactance from the other fields; each value is stored as given.
 */
using System;
using System.Collections.Generic;

namespace Obsaro.Dta.Reporting.Services.Data
{
    [Serializable]
    public class LeakageReactanceTestResultItem
    {
        protected LeakageReactanceTestResultItem() { }
        /// <summary>
        /// Each call advances the counter for itemId, so building throwaway instances also uses up
        /// Ids.
        /// </summary>
        public LeakageReactanceTestResultItem(int itemId)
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
            _lastId[itemId] = _lastId[itemId] + 1;
            this.Id = _lastId[itemId];
        }

        public int Id { get; set; }
        public int ItemId { get; set; }
        public string DetcLtc { get; set; }
        public string Phase { get; set; }
        public string Voltage { get; set; }
        public string Current { get; set; }
        public string Wattage { get; set; }
        public string PfMeasurement { get; set; }
        public string Inductance { get; set; }
        public string Resistence { get; set; }
        public string Impedance { get; set; }
        public string Reactance { get; set; }
        public string ManualRating { get; set; }
        public string FrankRating { get; set; }

        /// <summary>
        /// Keyed by itemId alone, and its values last for the life of the process.
        /// </summary>
        private static Dictionary<int, int> _lastId = new Dictionary<int, int>();
    }
}
