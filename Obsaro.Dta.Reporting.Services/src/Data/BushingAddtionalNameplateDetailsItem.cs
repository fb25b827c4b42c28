/*
 * Holds one row of bushing nameplate, physical dimension and flange dimension values for a report,
 * all as unchecked strings, keyed by two integers. The public constructor stores the caller's
 * itemId and draws the next Id from a static counter per itemId that every instance of this type
 * shares. An Id therefore depends on how many rows were already built for that itemId in the
 * process.
 */
using System;
using System.Collections.Generic;

namespace Obsaro.Dta.Reporting.Services.Data
{
    [Serializable]
    public class BushingAddtionalNameplateDetailsItem
    {
        /// <summary>
        /// Leaves Id and ItemId at zero, since no counter value is drawn here.
        /// </summary>
        protected BushingAddtionalNameplateDetailsItem()
        {

        }

        public BushingAddtionalNameplateDetailsItem(int itemId)
        {
            ItemId = itemId;
            GenerateId(itemId);
        }

        /// <summary>
        /// Last Id handed out per itemId. Entries are never removed, so numbering continues for the
        /// life of the process.
        /// </summary>
        private static Dictionary<int, int> _lastId = new Dictionary<int, int>();

        private void GenerateId(int itemId)
        {
            if (!_lastId.ContainsKey(itemId))
            {
                // Seeding at itemId * 100 and incrementing below gives itemId 7 the Ids 701, 702,
                // 703 in order of construction.
                _lastId.Add(itemId, itemId * 100);
            }
            _lastId[itemId] = _lastId[itemId] + 1;
            this.Id = _lastId[itemId];
        }


        public int Id { get; set; }
        public int ItemId { get; set; }
        public string Designation { get; set; }
        public string Voltage { get; set; }
        public string SerialNumber { get; set; }
        public string CatalogNumber { get; set; }
        public string Class { get; set; }
        public string Style { get; set; }
        public string Amps { get; set; }
        public string Year { get; set; }
        public string Other { get; set; }
        public string BIL { get; set; }
        public string Drawing { get; set; }
        public string SONumber { get; set; }
        public string Tap { get; set; }
        public string PhysicalDimensionsCreepDistance { get; set; }
        public string PhysicalDimensionsTotalWeight { get; set; }
        public string PhysicalDimensionsUnits { get; set; }
        public string PhysicalDimensionsOverallLength { get; set; }
        public string PhysicalDimensionsRecessDepth {get;set;}
        public string PhysicalDimensionsGasketInnerSealDiameter {get;set;}
        public string PhysicalDimensionsGasktetOuterSealDiameter {get;set;}
        public string PhysicalDimensionsEffGroundSleeve {get;set;}
        public string PhysicalDimensionsSlotSize { get; set; }

        public string FlangeDimensionsToBottom { get; set; }
        public string FlangeDimensionsToTop { get; set; }
        public string FlangeDimensionsNumberOfBolts { get; set; }
        public string FlangeDimensionsBoltSize { get; set; }
        public string FlangeDimensionsCircleDiameter { get; set; }
        public string FlangeDimensionsMaxDiameterBelowRange { get; set; }
        public string FlangeDimensionsMaxDiameterAboveRange { get; set; }
        public string FlangeDimensionsDrawLeadTubeId { get; set; }
        public string FlangeDimensionsDrawLeadToPin { get; set; }
    }
}
