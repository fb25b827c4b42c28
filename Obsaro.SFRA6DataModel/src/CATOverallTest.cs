/*
 * Holds an overall power-factor test for one group and line, with a tip-up result. It copies
 * itself with or without that result before handing off to CorrectedPowerFactorTestBase.BasicCopy.
 * TEST_GROUPS is a public constant of 6 that this class does not use itself.
 */
using System;
using System.Xml.Serialization;
using System.Xml;
using Obsaro.DtaCommon;
using Obsaro.Infrastructure;

namespace Obsaro.SFRA6DataModel
{
	public class CATOverallTest : CorrectedPowerFactorTestBase, ICopyApparatus<CATOverallTest>
	{
		public CATOverallTest() : base() 
        {
        }

        public const Int32 TEST_GROUPS = 6;
        private Int32 m_iGroupNumber = 0;

        [XmlAttribute("line_id")]
        public String LineId
        {
            get { return m_sLineId; }
            set { m_sLineId = value; }
        }

		[XmlAttribute("group-number")]
		public Int32 GroupNumber 
		{
			get { return m_iGroupNumber; }
			set { m_iGroupNumber = value; }
		}

        /// <summary>
        /// XmlIgnore keeps Circuit out of the XML, so it starts at Ignore after a load but is still
        /// carried by Copy.
        /// </summary>
        [XmlIgnore]
        public ECircuitDescription Circuit
        {
            get { return m_oCircuit; }
            set { m_oCircuit = value; }
        }

        /// <summary>
        /// With no DefaultValue, this attribute is written even when it holds the Double.MinValue
        /// sentinel. A copy without results keeps that sentinel.
        /// </summary>
        [XmlAttribute("tipup")]
		public Double TipUp
		{
			get { return m_dTipUp; }
			set { m_dTipUp = value; }
		}

        #region ICopyApparatus<CATOverallTest> Members
		public CATOverallTest Copy(DataModel oModel, bool bIncludeResults)
		{
            CATOverallTest oNew = new CATOverallTest();
            oNew.LineId = this.LineId;
            oNew.GroupNumber = this.GroupNumber;
            oNew.Circuit = this.Circuit; 

			if (bIncludeResults == true)
			{
                oNew.TipUp = this.TipUp;
			}

			base.BasicCopy(oNew, oModel, bIncludeResults);
			return oNew;
		}

        #endregion

        private String m_sLineId = String.Empty;
        private Double m_dTipUp = Double.MinValue;
        private ECircuitDescription m_oCircuit = ECircuitDescription.Ignore;
    }

}
