/*
 * Describes a test instrument as three XML attributes for make, serial number and model, each an
 * empty string by default. Copy copies all three whatever bIncludeResults is.
 */
using System.Xml.Serialization;

namespace Obsaro.SFRA6DataModel
{
	public class TestInstrument: ICopyApparatus<TestInstrument>
	{
		[XmlAttribute("mfr")]
		public string Mfr
		{
			get {return m_sMfg;}
			set {m_sMfg = value;}
		}

		[XmlAttribute("serial-num")]
		public string SerialNumber
		{
			get {return m_sSerialNumber;}
			set {m_sSerialNumber = value;}
		}

		[XmlAttribute("model")]
		public string Model
		{
			get {return m_sModel;}
			set {m_sModel = value;}
		}

		#region "Variables"
		private string m_sMfg = string.Empty;
		private string m_sSerialNumber = string.Empty;
		private string m_sModel = string.Empty;
		#endregion
		#region "ICopyApparatus<TestInstrument> Members"

		/// <summary>
		/// The object initializer sets the private fields directly, which works because it runs
		/// inside this class.
		/// </summary>
		public TestInstrument Copy(DataModel oModel, bool bIncludeResults)
		{
			return new TestInstrument()
			{
				m_sMfg = this.m_sMfg,
				m_sSerialNumber = this.m_sSerialNumber,
				m_sModel = this.m_sModel
			};
		}
		#endregion
	}
}
