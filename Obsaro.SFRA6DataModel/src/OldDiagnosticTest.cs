/*
 * Gathers one legacy diagnostic reading from XML attributes and a nested iwc_data element and
 * turns it into a DiagnosticTest. XmlSerializer writes through the string properties, and numeric
 * values are parsed into double fields as they arrive. ConvertObject then reads those fields, maps
 * the test mode text through ConvertM4CircuitDescription and converts the child in the same call.
 */
using System;
using System.Xml.Serialization;
using Obsaro.DtaCommon;

namespace Obsaro.SFRA6DataModel {
	/// <summary>
	/// Maps one legacy diagnostic reading, identified by specimen and test mode, onto a
	/// DiagnosticTest.
	/// </summary>
	public class OldDiagnosticTest : Convertible<DiagnosticTest> {
		/// <summary>
		/// The specimen text is copied to the DiagnosticTest unchanged, with no mapping or check.
		/// </summary>
		private string m_sSpecimen = string.Empty;
		/// <summary>
		/// The raw test mode text is the only input to the circuit description. ConvertObject reads
		/// it through the TestMode property, which returns this same field.
		/// </summary>
		private string m_sTestMode = string.Empty;
		/// <summary>
		/// An absent numeric attribute leaves double.MinValue, and that value is passed into the
		/// converted test unchanged.
		/// </summary>
		private double m_dTestkV = double.MinValue;
		private double m_dmA = double.MinValue;
		private double m_dWatts = double.MinValue;
		private double m_dPfm = double.MinValue;
		private double m_dPfc = double.MinValue;
		private double m_dCorrectionFactor = double.MinValue;
		private double m_dMeasuredCapacitance = double.MinValue;
		private string m_sIRMan = string.Empty;
		private string m_sMsgKeys = string.Empty;
		private string m_sNote = string.Empty;
		/// <summary>
		/// Non-null by default, so conversion still works for a file without an iwc_data element.
		/// </summary>
		private OldIwcData m_oIwcData = new OldIwcData();

		/// <summary>
		/// Builds the DiagnosticTest from the parsed fields. IRMan becomes the tester rating and
		/// the "iwc_data" child is converted as well.
		/// </summary>
		public override DiagnosticTest ConvertObject() {

			// The test mode is read through the TestMode getter, which returns m_sTestMode, so the
			// result is the same as passing the field directly, as the overall-test conversion
			// does.
			DiagnosticTest oTest = new DiagnosticTest() {
				Specimen = m_sSpecimen,
				M4100CircuitDescription = ConvertM4CircuitDescription(TestMode),
				TestkV = m_dTestkV,
				mA = m_dmA,
				Watts = m_dWatts,
				Pfm = m_dPfm,
				MeasuredCapacitance = m_dMeasuredCapacitance,
				TesterRating = ConversionUtil.ConvertLegacyRating(m_sIRMan),
				Note = m_sNote,
				IwcData = IwcData.ConvertObject()
			};
			return oTest;
		}

		override public DiagnosticTest ConvertObject(string sExeFolder) { 
			return new DiagnosticTest();
		}

		[XmlAttribute(Constants.Xml.DiagnosticTest_Specimen)]
		public string Specimen {
			get { return m_sSpecimen; }
			set { m_sSpecimen = value; }
		}
		/// <summary>
		/// Kept as text on read and on write. The circuit-description mapping happens only when
		/// ConvertObject runs.
		/// </summary>
		[XmlAttribute(Constants.Xml.TestMode)]
		public string TestMode {
			get { return m_sTestMode; }
			set { m_sTestMode = value; }
		}
		/// <summary>
		/// The getter formats with the current culture, and the setter parses through
		/// obsaro_data.ConvertToDouble.
		/// </summary>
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
		/// <summary>
		/// Only the manual rating is read for this test. It is stored as given and mapped through
		/// ConvertLegacyRating during conversion.
		/// </summary>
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
		/// Bound as an element because OldIwcData is a complex type. When the element is missing,
		/// the default instance from the field initializer stays in place.
		/// </summary>
		[XmlElement("iwc_data")]
		public OldIwcData IwcData {
			get { return m_oIwcData; }
			set { m_oIwcData = value; }
		}
	}
}
