/*
 * Holds a winding material and temperature rise pair as strings. ItemId comes from the caller, and
 * Id comes from a static per-ItemId counter of this class.
 */
using System;
using System.Collections.Generic;
using Obsaro.Reporting.Services;

namespace Obsaro.Dta.Reporting.Services.Data
{
    [Serializable()]
    public class NewWindingResistanceNameplateItem
    {
        #region Constructors

        /// <summary>
        /// Leaves Id and ItemId at zero.
        /// </summary>
        protected NewWindingResistanceNameplateItem()
        {
        }

        public NewWindingResistanceNameplateItem(int itemId)
        {
            ItemId = itemId;
            GenerateId(itemId);
        }

        #endregion //Constructors

        #region Methods

        /// <summary>
        /// ItemId * 100 is stored on first use and incremented before assignment, so ItemId 2 gives
        /// 201, then 202.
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

        public string WindingMaterial { get; set; }

        public string TemperatureRise { get; set; }

        #endregion //Properties

        #region Member Variables

        static Dictionary<int, int> _lastId = new Dictionary<int, int>();

        #endregion //Member Variables
    }
}
