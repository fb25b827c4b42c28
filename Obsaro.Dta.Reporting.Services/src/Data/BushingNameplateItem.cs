/*
 * Holds one bushing nameplate row as text, with ItemId from the caller and Id drawn from a
 * per-ItemId sequence. Both public constructors set ItemId before calling GenerateId, and the
 * longer one then copies eleven string values into the matching properties.
 */
using Obsaro.Reporting.Services;
using System;
using System.Collections.Generic;

namespace Obsaro.Dta.Reporting.Services.Data
{
    [Serializable()]
    public class BushingNameplateItem
    {
        public BushingNameplateItem(int itemId)
        {
            ItemId = itemId;
            GenerateId(itemId);
        }

        /// <summary>
        /// All eleven values are strings, so the compiler cannot catch swapped arguments such as
        /// c1Cap and c2Cap. Argument order must match the parameter list.
        /// </summary>
        public BushingNameplateItem(int itemId, string design, string serialNumber, string manufacturer, string type, string c1Percentage, string c1Cap, string c2Percentage, string c2Cap, string voltage, string current, string year)
        {
            ItemId = itemId;
            GenerateId(itemId);
            Design = design;
            SerialNumber = serialNumber;
            Manufacturer = manufacturer;
            Type = type;
            C1Percentage = c1Percentage;
            C1Cap = c1Cap;
            C2Percentage = c2Percentage;
            C2Cap = c2Cap;
            Voltage = voltage;
            Current = current;
            Year = year;
        }

        /// <summary>
        /// The map lives across instances, so ItemId 4 gives 401 to the first item built and 402 to
        /// the second.
        /// </summary>
        private void GenerateId(int itemId)
        {
            if (!_lastId.ContainsKey(itemId)) { _lastId.Add(itemId, itemId * 100); }
            _lastId[itemId] = _lastId[itemId] + 1;
            Id = _lastId[itemId];
        }

        public int Id { get; set; }

        public int ItemId { get; set; }

        public string Design { get; set; }
        public string SerialNumber { get; set; }

        public string Manufacturer { get; set; }

        public string Type { get; set; }

        public string C1Percentage { get; set; }

        public string C1Cap { get; set; }

        public string C2Percentage { get; set; }

        public string C2Cap { get; set; }

        public string Voltage { get; set; }
        
        public string Current { get; set; }
        
        public string Year { get; set; }
        
        static Dictionary<int, int> _lastId = new Dictionary<int, int>();

        protected BushingNameplateItem()
        {
        }
    }
}
