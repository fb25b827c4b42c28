/*
 * Holds one winding resistance row as strings. It mixes test item fields (winding, phase, plot)
 * with test round fields (DetcLtc, requested and measured current, measured and corrected
 * resistance, deviation). Ids come from GenerateId, which keeps a running count per ItemId in a
 * static map for this class.
 */
using System;
using System.Collections.Generic;
using Obsaro.Reporting.Services;

namespace Obsaro.Dta.Reporting.Services.Data
{
    [Serializable()]
    public class NewWindingResistanceItem
    {
        #region Constructors

        protected NewWindingResistanceItem()
        {
        }

        public NewWindingResistanceItem(int itemId)
        {
            ItemId = itemId;
            GenerateId(itemId);
        }

        #endregion //Constructors

        #region Methods

        /// <summary>
        /// The first instance with ItemId 7 gets 701; the map keeps the count, so the next instance
        /// gets 702.
        /// </summary>
        private void GenerateId(int itemId)
        {
            if (!_lastId.ContainsKey(itemId)) { _lastId.Add(itemId, itemId * 100); }
            _lastId[itemId] = _lastId[itemId] + 1;
            Id = _lastId[itemId];
        }

        #endregion //Methods

        #region Properties
        //Test Item attributes
        public int Id { get; set; }

        public int ItemId { get; set; }

        public string Winding { get; set; }

        public string PhaseName { get; set; }
        
        public string Plot { get; set; }
        
        //Test Round attributes
        public string DetcLtc { get; set; }

        public string RequestedCurrent { get; set; }

        public string MeasuredCurrent { get; set; }
        
        public string MeasuredResistance { get; set; }

        public string CorrectedResistance { get; set; }
        
        public string PercentageDeviation { get; set; }

        #endregion //Properties

        #region Member Variables

        static Dictionary<int, int> _lastId = new Dictionary<int, int>();

        #endregion //Member Variables
    }
}
