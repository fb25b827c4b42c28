/*
 * Holds one configurable contact resistance row as strings: energize and measure lead settings,
 * test settings and the measured result. The public constructor stores ItemId and then calls
 * GenerateId. GenerateId takes the next number from a static map shared by every instance of this
 * class.
 */
using System;
using System.Collections.Generic;
using Obsaro.Reporting.Services;

namespace Obsaro.Dta.Reporting.Services.Data
{
    [Serializable()]
    public class ConfigurableContactResistanceItem
    {
        public ConfigurableContactResistanceItem(int itemId)
        {
            ItemId = itemId;
            GenerateId(itemId);
        }

        /// <summary>
        /// Uses ItemId * 100 as the base, so the first item with ItemId 12 gets 1201 and the next
        /// gets 1202.
        /// </summary>
        private void GenerateId(int itemId)
        {
            if (!_lastId.ContainsKey(itemId))
            {
                _lastId.Add(itemId, itemId * 100);
            }

            _lastId[itemId] = _lastId[itemId] + 1;
            Id = _lastId[itemId];
        }

        public int Id { get; set; }
        public int ItemId { get; set; }
        public string Number { get; set; }
        public string Label { get; set; }
        public string EnergizeLV1 { get; set; }
        public string EnergizeLV2 { get; set; }
        public string EnergizeLV3 { get; set; }
        public string MeasureLV1 { get; set; }
        public string MeasureLV2 { get; set; }
        public string MeasureLV3 { get; set; }
        public string MeasureLVN { get; set; }
        public string Phase { get; set; }
        public string RequestedAmps { get; set; }
        public string BusLength { get; set; }
        public string Insulations { get; set; }
        public string TestkV { get; set; }
        public string mA { get; set; }
        public string Resistance { get; set; }
        public string IrManual { get; set; }

        static Dictionary<int, int> _lastId = new Dictionary<int, int>();

        /// <summary>
        /// Leaves Id and ItemId at zero and takes no number from the counter.
        /// </summary>
        protected ConfigurableContactResistanceItem()
        {
        }
    }
}
