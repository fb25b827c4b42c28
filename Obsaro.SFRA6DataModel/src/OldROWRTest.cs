/*
 * Holds one legacy rotor winding-resistance reading (measured milliohms, the 25 °C value and a
 * correction factor, plus ratings and a note) and converts it to a RotorWRTestRow. Numeric
 * attributes are stored as doubles through obsaro_data.ConvertToDouble and are written back with
 * System.Convert.ToString. It appears as a single element rather than a list, so the machinery
 * conversion calls ConvertObject once.
 */
using System.Xml.Serialization;

namespace Obsaro.SFRA6DataModel
{
	public class OldROWRTest : Convertible<RotorWRTestRow>
	{
		[XmlAttribute("mohms")]
		public string mOhms
		{
			get { return System.Convert.ToString(m_dmOhms); }
			set { m_dmOhms = obsaro_data.ConvertToDouble(value); }
		}
		
		[XmlAttribute("mohms25C")]
		public string mOhms25C
		{
			get { return System.Convert.ToString(m_dmOhms25C); }
			set { m_dmOhms25C = obsaro_data.ConvertToDouble(value); }
		}
		
		[XmlAttribute("corr_fctr")]
		public string CorrectionFactor
		{
			get { return System.Convert.ToString(m_dCorrectionFactor); }
			set { m_dCorrectionFactor = obsaro_data.ConvertToDouble(value); }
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

		/// <summary>
		/// IR_auto becomes ExpertSystemRating and IR_man becomes TesterRating, both through
		/// ConversionUtil.ConvertLegacyRating. Numbers are copied as parsed, including
		/// double.MinValue when an attribute was absent.
		/// </summary>
		public override RotorWRTestRow ConvertObject()
		{
			return new RotorWRTestRow()
			{
				CorrectionFactor = m_dCorrectionFactor,
				ExpertSystemRating = ConversionUtil.ConvertLegacyRating(m_sIRAuto),
				TesterRating = ConversionUtil.ConvertLegacyRating(m_sIRMan),
				mOhms = m_dmOhms,
				mOhms25C = m_dmOhms25C,
				Note = m_sNote
			};
		}

		public override RotorWRTestRow ConvertObject (string sExeFolder)
		{
			return new RotorWRTestRow();
		}
		
		private double			m_dCorrectionFactor = double.MinValue;
		private string			m_sIRAuto = string.Empty;
		private string			m_sIRMan = string.Empty;
		private string			m_sMsgKeys = string.Empty;
		private string			m_sNote = string.Empty;
		private double			m_dmOhms = double.MinValue;
		private double			m_dmOhms25C = double.MinValue;
	}
}
