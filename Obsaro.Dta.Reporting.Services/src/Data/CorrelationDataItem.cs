/*
 * Carries four lists of doubles and exposes fixed positions of them as flat properties. BandLimits
 * is exposed as raw doubles, Results as text with four decimals, and CalcLimits and DiffLimits as
 * text with two. Each indexed property reads its list on every access, so the list must be
 * assigned and long enough before any of them is read. Ids come from GenerateId, a per-ItemId
 * counter kept in a static map for this class.
 */
using System;
using System.Collections.Generic;

namespace Obsaro.Dta.Reporting.Services.Data
{
    public class CorrelationDataItem
    {
        public CorrelationDataItem(int itemId)
        {
            ItemId = itemId;
            GenerateId(itemId);
        }

        /// <summary>
        /// The first call for ItemId 2 seeds 200 and assigns 201; the next instance with ItemId 2
        /// gets 202.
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

        /// <summary>
        /// Positions 0 through 5 are read by BandLimits0 to BandLimits5. A null list throws
        /// NullReferenceException, and a shorter one throws ArgumentOutOfRangeException.
        /// </summary>
        public List<double> BandLimits { get; set; }

        public double BandLimits0
        {
            get
            {
                return BandLimits[0];
            }
        }

        public double BandLimits1
        {
            get
            {
                return BandLimits[1];
            }
        }

        public double BandLimits2
        {
            get
            {
                return BandLimits[2];
            }
        }

        public double BandLimits3
        {
            get
            {
                return BandLimits[3];
            }
        }

        public double BandLimits4
        {
            get
            {
                return BandLimits[4];
            }
        }

        public double BandLimits5
        {
            get
            {
                return BandLimits[5];
            }
        }

        public List<double> Results { get; set; }

        public string Results0
        {
            get
            {
                // The custom format keeps a literal leading space and rounds to four places using
                // the current culture's separator, so 0.12344 becomes " 0.1234".
                return String.Format("{0: 0.0000}", Results[0]);
            }
        }

        public string Results1
        {
            get
            {
                return String.Format("{0: 0.0000}", Results[1]);
            }
        }

        public string Results2
        {
            get
            {
                return String.Format("{0: 0.0000}", Results[2]);
            }
        }

        public string Results3
        {
            get
            {
                return String.Format("{0: 0.0000}", Results[3]);
            }
        }

        public string Results4
        {
            get
            {
                return String.Format("{0: 0.0000}", Results[4]);
            }
        }

        /// <summary>
        /// Only positions 0 and 1 are read, each formatted to two decimals with a leading space, so
        /// 3.456 becomes " 3.46".
        /// </summary>
        public List<double> CalcLimits { get; set; }

        public string CalcLimits0
        {
            get
            {
                return String.Format("{0: 0.00}", CalcLimits[0]);
            }
        }
        public string CalcLimits1
        {
            get
            {
                return String.Format("{0: 0.00}", CalcLimits[1]);
            }
        }

        /// <summary>
        /// As with CalcLimits, only the first two entries are read.
        /// </summary>
        public List<double> DiffLimits { get; set; }

        public string DiffLimits0
        {
            get
            {
                return String.Format("{0: 0.00}", DiffLimits[0]);
            }
        }
        public string DiffLimits1
        {
            get
            {
                return String.Format("{0: 0.00}", DiffLimits[1]);
            }
        }

        static Dictionary<int, int> _lastId = new Dictionary<int, int>();

        protected CorrelationDataItem()
        {
        }
    }
}
