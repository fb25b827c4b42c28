/*
 * Holds one winding resistance nameplate row as strings, including factory resistance and
 * temperature. Its Id is issued per ItemId by GenerateId from a static map owned by this class.
 */
using System;
using System.Collections.Generic;
using Obsaro.Reporting.Services;

namespace Obsaro.Dta.Reporting.Services.Data
{
    [Serializable()]
    public class WindingResistanceNameplateItem
    {
        #region Constructors

        /// <summary>
        /// Leaves Id and ItemId at zero without advancing the counter.
        /// </summary>
        protected WindingResistanceNameplateItem()
        {
        }

        public WindingResistanceNameplateItem(int itemId)
        {
            ItemId = itemId;
            GenerateId(itemId);
        }

        #endregion //Constructors

        #region Methods

        /// <summary>
        /// Adds ItemId * 100 on first use and increments before assigning, so ItemId 3 gives 301,
        /// then 302.
        /// </summary>
        private void GenerateId(int itemId)
        {
            if (!_lastId.ContainsKey(itemId)) { _lastId.Add(itemId, itemId * 100); }
            _lastId[itemId] = _lastId[itemId] + 1;
            Id = _lastId[itemId];
        }

        #endregion //Methods

        #region Properties

        public int Id { get; set; }

        public int ItemId { get; set; }

        public string Manufacturer { get; set; }

        public string SerialNumber { get; set; }

        public string Configuration { get; set; }

        public string WindingTemp { get; set; }

        public string TempRise { get; set; }

        public string FactoryResistance { get; set; }

        public string FactoryTemp { get; set; }
        
        #endregion //Properties

        #region Member Variables

        static Dictionary<int, int> _lastId = new Dictionary<int, int>();

        #endregion //Member Variables
    }
}
