/*
 * Holds a legacy capacitor's serial number and designation, read from XML attributes, and
 * ConvertObject copies both into a new Capacitor.
 */
using System.Xml.Serialization;
using Obsaro.DtaCommon;

namespace Obsaro.SFRA6DataModel {
	public class OldCapacitor : Convertible<Capacitor> {
		private string m_sSerialNumber = string.Empty;
		private string m_sDesignation = string.Empty;

		public override Capacitor ConvertObject() {
			// Unlike the bushing conversion, the designation keeps its original casing, so "c1"
			// stays "c1". Missing attributes stay as empty strings.
			return new Capacitor() { SerialNumber = m_sSerialNumber, Designation = m_sDesignation };
		}

		override public Capacitor ConvertObject(string sExeFolder) { 
			return new Capacitor();
		}

		[XmlAttribute(Constants.Xml.CapacitorSerialNumberAttribute)]
		public string SerialNumber {
			get { return m_sSerialNumber; }
			set { m_sSerialNumber = value; }
		}
		[XmlAttribute(Constants.Xml.CapacitorDesignation)]
		public string Designation {
			get { return m_sDesignation; }
			set { m_sDesignation = value; }
		}
	}
}
