/*
 * Groups the overall electrical test of a rotating machine: one rotor row plus a list of rows that
 * serialize under an "overall-test-rows" wrapper, and a reversal flag. The constants give the row
 * counts for 1/3/4, 6 and 12-terminal configurations (1, 7 and 23). Copy builds a new instance
 * with each row duplicated through its own Copy.
 */
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;

using Obsaro.SFRA6DataModel.LocalizedStrings;

namespace Obsaro.SFRA6DataModel
{
    public class RMOverallTest : ICopyApparatus<RMOverallTest>
    {
        public const int SINGLEPHASE_OR_3_OR_4_TERMINAL_OVERALL_TESTROWS = 1;
        public const int SIX_TERMINAL_OVERALL_TESTROWS = 7;
        public const int TWELVE_TERMINAL_OVERALL_TESTROWS = 23;

        private RMOverallTestRow m_oRotorTestRow = new RMOverallTestRow();
        [XmlElement("rotortest-row")]
        public RMOverallTestRow RotorTestRow
        {
            get { return m_oRotorTestRow; }
            set { m_oRotorTestRow = value; }
        }

        private List<RMOverallTestRow> m_cTestRows = new List<RMOverallTestRow>();
        [XmlArray("overall-test-rows")]
        [XmlArrayItem("test-row")]
        public List<RMOverallTestRow> TestRows
        {
            get { return m_cTestRows; }
            set { m_cTestRows = value; }
        }

        private bool m_bPerformReversal = true;
        [XmlAttribute("perform-reversal")]
        public bool PerformReversal
        {
            get { return m_bPerformReversal; }
            set { m_bPerformReversal = value; }
        }

        /// <summary>
        /// PerformReversal is configuration, so it is copied whether or not results are included.
        /// Both the rotor row and every list row are copied with the same bIncludeResults flag, so
        /// the copy does not share row objects with the original.
        /// </summary>
        public RMOverallTest Copy(DataModel oModel, bool bIncludeResults)
        {
            RMOverallTest oTest = new RMOverallTest()
            {
                PerformReversal = this.PerformReversal,
                RotorTestRow = RotorTestRow.Copy(oModel, bIncludeResults),
                TestRows = DataModel.CopyApparatusList<RMOverallTestRow>(TestRows, oModel, bIncludeResults)
            };
            return oTest;
        }
    }
}
