/*
 * Holds a legacy bushing's serial number and designation, read from XML attributes, and converts
 * them into a Bushing.
 */
using System;
using System.Xml.Serialization;
using Obsaro.DtaCommon;
namespace Obsaro.SFRA6DataModel {
	public class OldBushing : Convertible<Bushing> {
		private string m_sSerialNumber = string.Empty;
		private string m_sDesignation = string.Empty;

		public override Bushing ConvertObject() {
			// The designation is upper-cased using the current culture, so "h1" becomes "H1",
			// while the serial number is copied unchanged. The field starts as string.Empty, so a
			// missing designation gives an empty one.
			return new Bushing() { SerialNumber = m_sSerialNumber, Designation = m_sDesignation.ToUpper() };
		}

		override public Bushing ConvertObject(string sExeFolder) { 
			return new Bushing();
		}

		[XmlAttribute(Constants.Xml.BushingSerialNumberAttribute)]
		public string SerialNumber {
			get { return m_sSerialNumber; }
			set { m_sSerialNumber = value; }
		}
		[XmlAttribute(Constants.Xml.BushingDesignation)]
		public string Designation {
			get { return m_sDesignation; }
			set { m_sDesignation = value; }
		}
	}
}
