/*
 * Reads one legacy bushing reading from XML attributes and a nested iwc_data element into private
 * fields, then builds a BushingTest from them in ConvertObject. XmlSerializer fills the fields
 * through the string properties, so deserialization has to finish before ConvertObject is called,
 * or the test is built from the field defaults. Numeric attributes are parsed to doubles as they
 * are set, while the ratings and the insulation stay as text until conversion. The child
 * OldIwcData is converted in the same call, and its result becomes part of the returned test.
 */
using System;
using System.Xml.Serialization;
using Obsaro.DtaCommon;

namespace Obsaro.SFRA6DataModel {
	/// <summary>
	/// Maps one legacy bushing power-factor reading onto a BushingTest. This includes the automatic
	/// and manual ratings, the correction data and the "iwc_data" child.
	/// </summary>
	public class OldBushingTest : Convertible<BushingTest> {		
		/// <summary>
		/// Every numeric field starts at double.MinValue and ConvertObject copies each one, so an
		/// attribute missing from the file reaches the BushingTest as double.MinValue, not 0.
		/// </summary>
		private double m_dTestkV = double.MinValue;
		private double m_dmA = double.MinValue;
		private double m_dWatts = double.MinValue;
		private double m_dPfm = double.MinValue;
		private double m_dPfc = double.MinValue;
		private double m_dCorrectionFactor = double.MinValue;
		private double m_dMeasuredCapacitance = double.MinValue;
		/// <summary>
		/// Holds the raw insulation text from the file. Only "C1" is treated specially when
		/// converting.
		/// </summary>
		private string m_sInsulation = string.Empty; //C1, C2
		private string m_sSerialNumber = string.Empty;
		/// <summary>
		/// IRAuto holds the expert-system rating text and IRMan the tester's. Both stay raw here
		/// and are mapped by ConversionUtil.ConvertLegacyRating only inside ConvertObject.
		/// </summary>
		private string m_sIRAuto = string.Empty;
		private string m_sIRMan = string.Empty;
		private string m_sMsgKeys = string.Empty;
		private string m_sNote = string.Empty;
		/// <summary>
		/// Starts as an empty OldIwcData so that ConvertObject can call IwcData.ConvertObject even
		/// when the file has no iwc_data element, because XmlSerializer replaces it only when that
		/// element is present.
		/// </summary>
		private OldIwcData m_oIwcData = new OldIwcData();

		/// <summary>
		/// Builds the BushingTest first, then derives the circuit description from the insulation
		/// it was given.
		/// </summary>
		public override BushingTest ConvertObject() {
			// The comparison is exact and case-sensitive, so "C2", "c1" and an empty attribute all
			// give EBushingInsulation.C2, and with it CH1_Cx.
			BushingTest oTest = new BushingTest() {
				Insulation = m_sInsulation == "C1" ? EBushingInsulation.C1: EBushingInsulation.C2,
				SerialNumber = m_sSerialNumber,				
				TestkV = m_dTestkV,
				mA = m_dmA,
				Watts = m_dWatts,
				Pfm = m_dPfm,
				Pfc = m_dPfc,
				CorrectionFactor = m_dCorrectionFactor,
				MeasuredCapacitance = m_dMeasuredCapacitance,
				ExpertSystemRating = ConversionUtil.ConvertLegacyRating(m_sIRAuto),
				TesterRating = ConversionUtil.ConvertLegacyRating(m_sIRMan),
				Note = m_sNote,
				IwcData = IwcData.ConvertObject()
			};
			// This must run after the initializer because it reads oTest.Insulation. C1 gives Cx,
			// and anything else gives CH1_Cx.
			oTest.CircuitDescription = oTest.Insulation == EBushingInsulation.C1 ? ECircuitDescription.Cx : ECircuitDescription.CH1_Cx;
			return oTest;			
		}

		override public BushingTest ConvertObject(string sExeFolder) { 
			return new BushingTest();
		}

		[XmlAttribute(Constants.Xml.BushingInsulationAttribute)]
		public string Insulation {
			get { return m_sInsulation; }
			set { m_sInsulation = value; }
		}
		[XmlAttribute(Constants.Xml.BushingSerialNumberAttribute)]
		public string SerialNumber {
			get { return m_sSerialNumber; }
			set { m_sSerialNumber = value; }
		}
		[XmlAttribute(Constants.Xml.TestkVAttribute)]
		public string TestkV {
			// The getter formats with the current culture, so an unset value is written back as
			// the text of double.MinValue. The setter parses through obsaro_data.ConvertToDouble.
			get { return Convert.ToString(m_dTestkV); }
			set { m_dTestkV = obsaro_data.ConvertToDouble(value); }
		}
		[XmlAttribute(Constants.Xml.mAAttribute)]
		public string mA {
			get { return Convert.ToString(m_dmA); }
			set { m_dmA = obsaro_data.ConvertToDouble(value); }
		}
		[XmlAttribute(Constants.Xml.WattsAttribute)]
		public string Watts {
			get { return Convert.ToString(m_dWatts); }
			set { m_dWatts = obsaro_data.ConvertToDouble(value); }
		}
		[XmlAttribute(Constants.Xml.PFmAttribute)]
		public string Pfm {
			get { return Convert.ToString(m_dPfm); }
			set { m_dPfm = obsaro_data.ConvertToDouble(value); }
		}
		[XmlAttribute(Constants.Xml.PFcAttribute)]
		public string Pfc {
			get { return Convert.ToString(m_dPfc); }
			set { m_dPfc = obsaro_data.ConvertToDouble(value); }
		}

		[XmlAttribute(Constants.Xml.CorrectionFactorAttribute)]
		public string CorrectionFactor {
			get { return Convert.ToString(m_dCorrectionFactor); }
			set { m_dCorrectionFactor = obsaro_data.ConvertToDouble(value); }
		}
		[XmlAttribute(Constants.Xml.MeasuredCapacitanceAttribute)]
		public string MeasuredCapacitance {
			get { return Convert.ToString(m_dMeasuredCapacitance); }
			set { m_dMeasuredCapacitance = obsaro_data.ConvertToDouble(value); }
		}
		[XmlAttribute(Constants.Xml.IRAutoAttribute)]
		public string IRAuto {
			get { return m_sIRAuto; }
			set { m_sIRAuto = value; }
		}
		[XmlAttribute(Constants.Xml.IRManAttribute)]
		public string IRMan {
			get { return m_sIRMan; }
			set { m_sIRMan = value; }
		}
		[XmlAttribute(Constants.Xml.MsgKeysAttribute)]
		public string MsgKeys {
			get { return m_sMsgKeys; }
			set { m_sMsgKeys = value; }
		}
		[XmlAttribute(Constants.Xml.Note)]
		public string Note {
			get { return m_sNote; }
			set { m_sNote = value; }
		}
		/// <summary>
		/// Bound to a child element rather than an attribute, because OldIwcData is a complex type
		/// and XmlSerializer can map such a type only as an element.
		/// </summary>
		[XmlElement("iwc_data")]
		public OldIwcData IwcData {
			get { return m_oIwcData; }
			set { m_oIwcData = value; }
		}
	}
}
