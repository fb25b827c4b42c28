/*
 * Holds the stator coil test's type, procedure and circuit strings from XML attributes.
 * OldRotatingMachinery copies each one directly onto its SCTest, and each stays empty when its
 * attribute is absent.
 */
using System.Xml.Serialization;

namespace Obsaro.SFRA6DataModel
{
	public class OldSCAux
	{
		[XmlAttribute("type")]
		public string Type
		{
			get { return m_sType; }
			set { m_sType = value; }
		}
		
		[XmlAttribute("test_proc")]
		public string TestProcedure
		{
			get { return m_sTestProcedure; }
			set { m_sTestProcedure = value; }
		}
		
		[XmlAttribute("circuit")]
		public string Circuit
		{
			get { return m_sCircuit; }
			set { m_sCircuit = value; }
		}
		
		private string	m_sType = string.Empty;
		private string	m_sTestProcedure = string.Empty;
		private string	m_sCircuit = string.Empty;
	}
}
