/*
 * Holds one legacy rotor test record, read by XmlSerializer from attributes and a nested iwc_data
 * element, and turns it into the newer model in two shapes. One is a RotorTest; the other is an
 * RMOverallTestRow, which the machinery conversion places as the rotor row of its overall test.
 * Numeric attributes are kept as doubles behind string properties, so the XML reads and writes
 * text while the conversions copy numbers. The IR_auto and IR_man strings both pass through
 * ConversionUtil.ConvertLegacyRating and become the expert-system and tester ratings.
 */
using System.Xml.Serialization;

namespace Obsaro.SFRA6DataModel
{
	public class OldROTest : Convertible<RotorTest>
	{
		[XmlAttribute("connection")]
		public string Connection
		{
			get { return m_sConnection; }
			set { m_sConnection = value; }
		}
		
		[XmlAttribute("test_kV")]
		public string TestkV
		{
			// When serializing back, the double is written with System.Convert.ToString in the
			// current culture, so a value never read from XML is written out as double.MinValue.
			get { return System.Convert.ToString(m_dTestkV); }
			set { m_dTestkV = obsaro_data.ConvertToDouble(value); }
		}
		
		[XmlAttribute("mA")]
		public string mA
		{
			get { return System.Convert.ToString(m_dmA); }
			set { m_dmA = obsaro_data.ConvertToDouble(value); }
		}
		
		[XmlAttribute("watts")]
		public string Watts
		{
			get { return System.Convert.ToString(m_dWatts); }
			set { m_dWatts = obsaro_data.ConvertToDouble(value); }
		}
		
		[XmlAttribute("pfm")]
		public string Pfm
		{
			get { return System.Convert.ToString(m_dPfm); }
			set { m_dPfm = obsaro_data.ConvertToDouble(value); }
		}
		
		[XmlAttribute("meas_cap")]
		public string MeasuredCapacitance
		{
			get { return System.Convert.ToString(m_dMeasuredCapacitance); }
			set { m_dMeasuredCapacitance = obsaro_data.ConvertToDouble(value); }
		}
		
		[XmlAttribute("IR_auto")]
		public string IRAuto
		{
			get { return m_sIRAuto; }
			set { m_sIRAuto = value; }
		}
		
		[XmlAttribute("IR_man")]
		public string IRMan
		{
			get { return m_sIRMan; }
			set { m_sIRMan = value; }
		}
		
		[XmlAttribute("msg_keys")]
		public string MsgKeys
		{
			get { return m_sMsgKeys; }
			set { m_sMsgKeys = value; }
		}
		
		[XmlAttribute("note")]
		public string Note
		{
			get { return m_sNote; }
			set { m_sNote = value; }
		}
		
		[XmlElement("iwc_data")]
		public OldIwcData IwcData
		{
			get { return m_oIwcData; }
			set { m_oIwcData = value; }
		}
		
		/// <summary>
		/// Copies the parsed values field by field. The nested iwc_data goes through its own
		/// ConvertObject, so an absent element converts from the default OldIwcData the field
		/// starts with.
		/// </summary>
		public override RotorTest ConvertObject ()
		{
			return new RotorTest()
			{
				Connection = m_sConnection,
				ExpertSystemRating = ConversionUtil.ConvertLegacyRating(m_sIRAuto),
				TesterRating = ConversionUtil.ConvertLegacyRating(m_sIRMan),
				IwcData = m_oIwcData.ConvertObject(),
				mA = m_dmA,
				MeasuredCapacitance = m_dMeasuredCapacitance,
				Note = m_sNote,
				Pfm = m_dPfm,
				TestkV = m_dTestkV,
				Watts = m_dWatts
			};
		}

		/// <summary>
		/// Fills the measurement, rating, note and iwc_data values into the row type used by the
		/// overall test table; OldRotatingMachinery calls this rather than ConvertObject.
		/// </summary>
		public RMOverallTestRow ConvertToOverallRow()
		{
			return new RMOverallTestRow()
			{
				ExpertSystemRating = ConversionUtil.ConvertLegacyRating(m_sIRAuto),
				TesterRating = ConversionUtil.ConvertLegacyRating(m_sIRMan),
				IwcData = m_oIwcData.ConvertObject(),
				mA = m_dmA,
				MeasuredCapacitance = m_dMeasuredCapacitance,
				Note = m_sNote,
				Pfm = m_dPfm,
				TestkV = m_dTestkV,
				Watts = m_dWatts
			};
		}
		
		public override RotorTest ConvertObject (string sExeFolder)
		{
			return new RotorTest();
		}
		
		private string			m_sConnection = string.Empty;
		/// <summary>
		/// double.MinValue marks a value the XML never supplied, and both conversions pass it
		/// through unchanged.
		/// </summary>
		private double			m_dTestkV = double.MinValue;
		private double			m_dmA = double.MinValue;
		private double			m_dWatts = double.MinValue;
		private double			m_dPfm = double.MinValue;
		private double			m_dMeasuredCapacitance = double.MinValue;
		private string			m_sIRAuto = string.Empty;
		private string			m_sIRMan = string.Empty;
		private string			m_sMsgKeys = string.Empty;
		private string			m_sNote = string.Empty;
		private OldIwcData		m_oIwcData = new OldIwcData();
	}
}
