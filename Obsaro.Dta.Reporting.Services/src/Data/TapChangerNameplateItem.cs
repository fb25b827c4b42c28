/*
 * Holds one tap changer nameplate row as strings, from label and description through step settings
 * to manufacturer, type, serial number and oil volume. Both public constructors set ItemId and
 * then call GenerateId. GenerateId takes the next number for that ItemId from a static map shared
 * by every instance of this class.
 */
using System;
using System.Collections.Generic;
using Obsaro.Reporting.Services;

namespace Obsaro.Dta.Reporting.Services.Data
{
    [Serializable()]
    public class TapChangerNameplateItem
    {
        public TapChangerNameplateItem(int itemId)
        {
            ItemId = itemId;
            GenerateId(itemId);
        }

        /// <summary>
        /// All fifteen values are strings, so arguments out of order still compile, and mfg comes
        /// before type in the parameter list. The short names map to NeutralPositions,
        /// NamingPreference, PulseDuration, StepPctIncrease, StepPctDecrease and OilVolume.
        /// </summary>
        public TapChangerNameplateItem(int itemId, string label, string description, string winding, string stepsUp,string stepsDown,string neutralPos,string namingPref, string duration, string delay, string mfg, string type, string serialNumber, string stepPctInc, string stepPctDec, string oilVol)
        {
            ItemId = itemId;
            GenerateId(itemId);
            Label = label;
            Description = description;
            Winding = winding;
            StepsUp = stepsUp;
            StepsDown = stepsDown;
            NeutralPositions = neutralPos;
            NamingPreference = namingPref;
            PulseDuration = duration;
            Delay = delay;
            Type = type;
            Manufacturer = mfg;
            SerialNumber = serialNumber;
            StepPctIncrease = stepPctInc;
            StepPctDecrease = stepPctDec;
            OilVolume = oilVol;
        }

        /// <summary>
        /// ItemId 6 starts at 600, so its first two items get 601 and 602.
        /// </summary>
        private void GenerateId(int itemId)
        {
            if (!_lastId.ContainsKey(itemId)) { _lastId.Add(itemId, itemId * 100); }
            _lastId[itemId] = _lastId[itemId] + 1;
            Id = _lastId[itemId];
        }

        public int Id { get; set; }

        public int ItemId { get; set; }

        public string Label { get; set; }

        public string Description { get; set; }

        public string Winding { get; set; }

        public string StepsUp { get; set; }

        public string StepsDown { get; set; }

        public string NeutralPositions { get; set; }

        public string NamingPreference { get; set; }

        public string PulseDuration { get; set; }

        public string Delay { get; set; }

        public string Manufacturer { get; set; }

        public string Type { get; set; }

        public string SerialNumber { get; set; }

        public string StepPctIncrease { get; set; }

        public string StepPctDecrease { get; set; }

        public string OilVolume { get; set; }

        static Dictionary<int, int> _lastId = new Dictionary<int, int>();
        /// <summary>
        /// Leaves Id and ItemId at zero without advancing the counter.
        /// </summary>
        protected TapChangerNameplateItem()
        {
        }
    }
}
