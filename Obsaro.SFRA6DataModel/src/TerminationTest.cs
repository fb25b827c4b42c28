/*
 * Holds a power-factor test for one termination, identified by a termination id and an insulation
 * label.
 */
using System;
using System.Xml.Serialization;
using Obsaro.Infrastructure;

namespace Obsaro.SFRA6DataModel
{
    public class TerminationTest : CorrectedPowerFactorTestBase, ICopyApparatus<TerminationTest>
	{
		public TerminationTest() : base()
		{
		}

		
		[XmlAttribute("insulation")]
		public String Insulation
		{
            get { return m_sInsulation; }
            set { m_sInsulation = value; }
		}

        [XmlAttribute("term_id")]
        public String TerminationId
        {
            get { return m_sTermId; }
            set { m_sTermId = value; }
        }

		#region ICopyApparatus<TerminationTest> Members

		public TerminationTest Copy(DataModel oModel, bool bIncludeResults)
		{
            TerminationTest oNew = new TerminationTest();
            oNew.Insulation = this.Insulation;
            oNew.TerminationId = this.TerminationId;
			// The two identifiers are set first. The inherited BasicCopy from
			// CorrectedPowerFactorTestBase then receives the results flag, since this class has no
			// results of its own.
			BasicCopy(oNew, oModel, bIncludeResults);
			return oNew;
		}
		#endregion

        private String m_sInsulation = String.Empty;
        private String m_sTermId = String.Empty;
    }

}
