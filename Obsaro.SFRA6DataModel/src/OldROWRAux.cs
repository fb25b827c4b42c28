/*
 * Carries the rotor winding-resistance instrument maker, serial number and model plus the
 * conductor text from XML attributes; OldRotatingMachinery copies all four strings as they are,
 * and each defaults to empty.
 */
using System.Xml.Serialization;

namespace Obsaro.SFRA6DataModel
{
	public class OldROWRAux
	{
		[XmlAttribute("mfr")]
		public string Mfr
		{
			get { return m_sMfg; }
			set { m_sMfg = value; }
		}
		
		[XmlAttribute("serial_num")]
		public string SerialNumber
		{
			get { return m_sSerialNumber; }
			set { m_sSerialNumber = value; }
		}
		
		[XmlAttribute("model")]
		public string Model
		{
			get { return m_sModel; }
			set { m_sModel = value; }
		}
		
		[XmlAttribute("wr_conductor")]
		public string Conductor
		{
			get { return m_sConductor; }
			set { m_sConductor = value; }
		}
		
		private string		m_sMfg = string.Empty;
		private string		m_sSerialNumber = string.Empty;
		private string		m_sModel = string.Empty;
		private string		m_sConductor = string.Empty;
	}
}
