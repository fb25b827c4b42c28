/*
 * Holds one legacy stator coil test row, read from XML attributes plus a nested iwc_data element,
 * and converts it to a StatorCoilsTestRow. Text attributes pass through as strings. Numeric ones
 * are parsed into doubles and exposed again as strings for serialization. Ratings come from the
 * IR_auto and IR_man strings through ConversionUtil.ConvertLegacyRating. OldRotatingMachinery
 * converts its sc_60_test list of these through ConvertList.
 */
using System.Xml.Serialization;

namespace Obsaro.SFRA6DataModel
{
	public class OldSCTest : Convertible<StatorCoilsTestRow>
	{
		[XmlAttribute("line_id")]
		public string LineId
		{
			get { return m_sLineId; }
			set { m_sLineId = value; }
		}
		
		[XmlAttribute("connection")]
		public string Connection
		{
			get { return m_sConnection; }
			set { m_sConnection = value; }
		}
		
		[XmlAttribute("test_kV")]
		public string TestkV
		{
			// Writing back uses System.Convert.ToString in the current culture, so a value that
			// was never set is serialized as double.MinValue instead of being left out.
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
		
		/// <summary>
		/// Numeric attributes parse through obsaro_data.ConvertToDouble; an absent attribute leaves
		/// double.MinValue, which is carried unchanged into the new row.
		/// </summary>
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
		
		/// <summary>
		/// The tip-up value from the pfm_tipup attribute is parsed like the other numbers and
		/// copied to PFMTipup in the converted row.
		/// </summary>
		[XmlAttribute("pfm_tipup")]
		public string PFMTipup
		{
			get { return System.Convert.ToString(m_dPFMTipup); }
			set { m_dPFMTipup = obsaro_data.ConvertToDouble(value); }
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
		/// Builds the row with an object initializer for most fields and assigns PFMTipup, TestkV
		/// and Watts afterwards, so every value ends up copied unchanged. The iwc_data goes through
		/// its own ConvertObject and uses the default OldIwcData when the element was absent.
		/// </summary>
		public override StatorCoilsTestRow ConvertObject ()
		{
			StatorCoilsTestRow oRetVal =  new StatorCoilsTestRow()
			{
				Connection = m_sConnection,
				ExpertSystemRating = ConversionUtil.ConvertLegacyRating( m_sIRAuto),
				TesterRating = ConversionUtil.ConvertLegacyRating( m_sIRMan),
				IwcData = m_oIwcData.ConvertObject(),
				LineId = m_sLineId,
				mA = m_dmA,
				MeasuredCapacitance = m_dMeasuredCapacitance,
				Note = m_sNote,
				Pfm = m_dPfm
			};

			oRetVal.PFMTipup = m_dPFMTipup;
			oRetVal.TestkV = m_dTestkV;
			oRetVal.Watts = m_dWatts;
			return oRetVal;
		}
		
		public override StatorCoilsTestRow ConvertObject (string sExeFolder)
		{
			return new StatorCoilsTestRow();
		}
		
		/// <summary>
		/// Strings start empty and doubles start at double.MinValue, which is what a converted row
		/// receives for any attribute missing from the XML.
		/// </summary>
		private string				m_sLineId = string.Empty;
		private string				m_sConnection = string.Empty;
		private double				m_dTestkV = double.MinValue;
		private double				m_dmA = double.MinValue;
		private double				m_dWatts = double.MinValue;
		private double				m_dPfm = double.MinValue;
		private double				m_dMeasuredCapacitance = double.MinValue;
		private double				m_dPFMTipup = double.MinValue;
		private string				m_sIRAuto = string.Empty;
		private string				m_sIRMan = string.Empty;
		private string				m_sMsgKeys = string.Empty;
		private string				m_sNote = string.Empty;
		private OldIwcData			m_oIwcData = new OldIwcData();
	}
}
