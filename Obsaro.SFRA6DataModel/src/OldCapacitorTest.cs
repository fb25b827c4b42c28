/*
 * Collects one legacy capacitor reading from XML attributes and a nested iwc_data element, then
 * builds a CapacitorTest from those values in ConvertObject. The string properties are the
 * serializer's entry point. Numeric ones parse into double fields as they are set, and text ones
 * are stored as given. ConvertObject must run after deserialization, since it reads only the
 * private fields and the converted child. Unlike the bushing reading, it carries a nameplate
 * capacitance, a nameplate power factor and a phase, and it has no insulation or
 * circuit-description step.
 */
using System;
using System.Xml.Serialization;
using Obsaro.DtaCommon;

namespace Obsaro.SFRA6DataModel {
	/// <summary>
	/// Maps one legacy capacitor power-factor reading onto a CapacitorTest. This includes nameplate
	/// capacitance and power factor, phase, ratings and the "iwc_data" child.
	/// </summary>
	public class OldCapacitorTest : Convertible<CapacitorTest> {
		/// <summary>
		/// Measured values start at double.MinValue, so an absent attribute reaches the
		/// CapacitorTest as double.MinValue rather than 0.
		/// </summary>
		private double m_dTestkV = double.MinValue;
		private double m_dmA = double.MinValue;
		private double m_dWatts = double.MinValue;
		private double m_dPfm = double.MinValue;
		private double m_dPfc = double.MinValue;
		private double m_dCorrectionFactor = double.MinValue;
		private double m_dMeasuredCapacitance = double.MinValue;
		/// <summary>
		/// The nameplate values default to double.MinValue like the measured values, so an absent
		/// attribute is carried through as double.MinValue.
		/// </summary>
		private double m_dNPCap = double.MinValue;
		private double m_dNPPfct = double.MinValue;
		private string m_sIRAuto = string.Empty;
		private string m_sIRMan = string.Empty;
		private string m_sMsgKeys = string.Empty;
		private string m_sNote = string.Empty;
		private string m_sSerialNumber = string.Empty;
		/// <summary>
		/// The phase is stored as given, with no check while reading, so its meaning is decided
		/// only when ConvertObject converts it.
		/// </summary>
		private string m_sPhase = string.Empty;
		/// <summary>
		/// Starts non-null so that the IwcData.ConvertObject call inside ConvertObject still works
		/// when the file has no iwc_data element.
		/// </summary>
		private OldIwcData m_oIwcData = new OldIwcData();

		/// <summary>
		/// Copies every parsed field into the new test. Phase text goes through
		/// ConversionUtil.ConvertPhase, and both rating strings go through ConvertLegacyRating.
		/// </summary>
		public override CapacitorTest ConvertObject() {
			// Each initializer entry writes a separate property, so the entries can be reordered
			// freely. The child is converted inside the initializer, so each call converts it
			// again and returns a new CapacitorTest.
			CapacitorTest oTest = new CapacitorTest() {
				NPCap = m_dNPCap,
				NPPFPct=m_dNPPfct,
				Phase = ConversionUtil.ConvertPhase(m_sPhase),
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
			return oTest;
		}

		override public CapacitorTest ConvertObject(string sExeFolder) { 
			return new CapacitorTest();
		}

		[XmlAttribute(Constants.Xml.CapacitorTest_NPCap)]
		public string NPCap {
			// The getter formats with the current culture, so under a culture that uses a comma as
			// the decimal separator 0.5 is written as "0,5". Reading it back depends on
			// obsaro_data.ConvertToDouble.
			get { return Convert.ToString(m_dNPCap); }
			set { m_dNPCap = obsaro_data.ConvertToDouble(value); }
		}
		/// <summary>
		/// The attribute name is a literal rather than a Constants.Xml entry, so it must match the
		/// legacy files exactly.
		/// </summary>
		[XmlAttribute("np_pfct")]
		public string NPPFPct {
			get { return Convert.ToString(m_dNPPfct); }
			set { m_dNPPfct = obsaro_data.ConvertToDouble(value); }
		}
		[XmlAttribute(Constants.Xml.CapacitorSerialNumberAttribute)]
		public string SerialNumber {
			get { return m_sSerialNumber; }
			set { m_sSerialNumber = value; }
		}
		[XmlAttribute(Constants.Xml.PhaseAttribute)]
		public string Phase {
			// Returns the raw phase text, not the converted phase, so writing this object back
			// reproduces the legacy value.
			get { return m_sPhase; }
			set { m_sPhase = value; }
		}
		[XmlAttribute(Constants.Xml.TestkVAttribute)]
		public string TestkV {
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
		/// Bound as an element rather than an attribute because OldIwcData is a complex type.
		/// </summary>
		[XmlElement("iwc_data")]
		public OldIwcData IwcData {
			get { return m_oIwcData; }
			set { m_oIwcData = value; }
		}
	}
}
