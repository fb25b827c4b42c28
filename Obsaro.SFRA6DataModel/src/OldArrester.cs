/*
 * Maps the legacy XML attributes sa_serial_num and sa_location onto two string fields, and
 * ConvertObject copies both into a new Arrester. Both fields start as empty strings, so missing
 * attributes convert to empty values.
 */
using System.Xml.Serialization;
using Obsaro.DtaCommon;

namespace Obsaro.SFRA6DataModel {
	public class OldArrester : Convertible<Arrester> {
		private string m_sSerialNumber = string.Empty;
		private string m_sLocation = string.Empty;

		public override Arrester ConvertObject() {
			return new Arrester() {
				SerialNumber = m_sSerialNumber,
				Location = m_sLocation,
			};
		}

		override public Arrester ConvertObject(string sExeFolder) { 
			return new Arrester();
		}

		[XmlAttribute("sa_serial_num")]
		public string SerialNumber {
			get { return m_sSerialNumber; }
			set { m_sSerialNumber = value; }
		}
		[XmlAttribute("sa_location")]
		public string Location {
			get { return m_sLocation; }
			set { m_sLocation = value; }
		}
	}
}
