/*
 * Holds a power-factor test for one insulation layer of a bushing, linked by BushingId, and can
 * still read an older string form of the insulation from XML. The circuit description follows the
 * insulation only when set through the typed constructor; after that the two properties change
 * independently. Copy carries the identity, insulation, serial number, correction factor and
 * circuit before the base copy.
 */
using System;
using System.Xml.Serialization;
using System.Xml;
using Obsaro.DtaCommon;
using Obsaro.Infrastructure;
using System.ComponentModel;

namespace Obsaro.SFRA6DataModel
{
	public class BushingTest : CorrectedPowerFactorTestBase, ICopyApparatus<BushingTest>
	{
		public BushingTest() : base()
		{
		}

        public BushingTest(EBushingInsulation eInsulation)
        {
            m_eInsulation = eInsulation;
            // C1 maps to BushingC1, and any other insulation value maps to BushingC2.
            m_eCircuitDescription = (eInsulation == EBushingInsulation.C1 ? ECircuitDescription.BushingC1 : ECircuitDescription.BushingC2);
        }

         [XmlAttribute("bushing-id")]
         public Guid BushingId
         {
             get { return m_BushingId; }
             set { m_BushingId = value; }
         }

        [XmlAttribute("bushing-insulation")]
        public EBushingInsulation Insulation
        {
            get { return m_eInsulation; }
            set { m_eInsulation = value; }
        }
		
		/// <summary>
		/// Not written to XML, so this value lives only in memory and is passed on through Copy.
		/// </summary>
		[XmlIgnore]
		public String SerialNumber
		{
			get { return m_sSerialNumber; }
			set { m_sSerialNumber = value; }
		}

		[XmlAttribute("circuit-description")]
        public ECircuitDescription CircuitDescription
		{
			get { return m_eCircuitDescription; }
			set { m_eCircuitDescription = value; }
		}

		/// <summary>
		/// The getter returns null, which equals the DefaultValue, so the serializer never writes
		/// "insulation". On load the setter turns "C1" into C1 and any other text, "C2" or not,
		/// into C2.
		/// </summary>
		[XmlAttribute("insulation")]
        [DefaultValue(null)]
        public String Insulatio_OBS
        {
            get { return null; }
            set { m_eInsulation = (value == "C1") ? EBushingInsulation.C1 : EBushingInsulation.C2; }
        }


		#region ICopyApparatus<BushingTest> Members

		public BushingTest Copy(DataModel oModel, bool bIncludeResults)
		{
			BushingTest oCopy = new BushingTest();
            oCopy.BushingId = this.BushingId;
			oCopy.Insulation = this.Insulation;
			oCopy.SerialNumber = this.SerialNumber;       
			oCopy.CorrectionFactor = this.CorrectionFactor;
			oCopy.CircuitDescription = this.CircuitDescription;
			base.BasicCopy(oCopy, oModel, bIncludeResults);
			return oCopy;
		}
		#endregion

        private EBushingInsulation m_eInsulation;		
		private String m_sSerialNumber = String.Empty;
        private ECircuitDescription m_eCircuitDescription = ECircuitDescription.Ignore;
        private Guid m_BushingId;
	}
}
