/*
 * Holds one visual-inspection answer; OldRotatingMachinery treats exactly "Y" as checked.
 */
using System.Xml.Serialization;

namespace Obsaro.SFRA6DataModel
{
	public class OldVisualInspection
	{
		[XmlAttribute("vi_data")]
		public string VIData
		{
			get { return m_sData; }
			set { m_sData = value; }
		}
		
		private string		m_sData = string.Empty;
	}
}
