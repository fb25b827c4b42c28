/*
 * Holds one arrester nameplate row as text fields, identified by an ItemId and a sequence Id. Both
 * public constructors set ItemId first and then call GenerateId. GenerateId draws the next number
 * for that ItemId from a static map shared by all instances of this class.
 */
using Obsaro.Reporting.Services;
using System;
using System.Collections.Generic;

namespace Obsaro.Dta.Reporting.Services.Data
{
    [Serializable()]
    public class ArresterNameplateItem
    {
        public ArresterNameplateItem(int itemId)
        {
            ItemId = itemId;
            GenerateId(itemId);
        }

        /// <summary>
        /// Every value is a string, so arguments passed in the wrong order still compile. They are
        /// copied into the same-named properties.
        /// </summary>
        public ArresterNameplateItem(int itemId, string location, string serialNumber, string manufacturer, string overallCatalog, string unitCatalog, string type, string ratedkV, string order)
        {
            ItemId = itemId;
            GenerateId(itemId);
            Location = location;
            SerialNumber = serialNumber;
            Manufacturer = manufacturer;
            OverallCatalog = overallCatalog;
            UnitCatalog = unitCatalog;
            Type = type;
            RatedkV = ratedkV;
            Order = order;

        }

        /// <summary>
        /// The first call for ItemId 7 seeds 700 and yields 701; the next instance with ItemId 7
        /// gets 702.
        /// </summary>
        private void GenerateId(int itemId)
        {
            if (!_lastId.ContainsKey(itemId)) { _lastId.Add(itemId, itemId * 100); }
            _lastId[itemId] = _lastId[itemId] + 1;
            Id = _lastId[itemId];
        }

        public int Id { get; set; }
        
        public int ItemId { get; set; }

        public string Location { get; set; }
        
        public string SerialNumber { get; set; }

        public string Manufacturer { get; set; }

        public string OverallCatalog { get; set; }

        public string UnitCatalog { get; set; }

        public string Type { get; set; }

        public string RatedkV { get; set; }

        public string Order { get; set; }

        static Dictionary<int, int> _lastId = new Dictionary<int, int>();

        /// <summary>
        /// Leaves Id and ItemId at zero without advancing the counter.
        /// </summary>
        protected ArresterNameplateItem()
        {
        }
    }
}
