/*
 * Adds a bushing name, serialized as the bushing attribute, to the DFR test; Copy fills a new
 * instance through BasicCopy and then copies the name.
 */
using Obsaro.SFRA6DataModel.model.Tests;
using System.Xml.Serialization;

namespace Obsaro.SFRA6DataModel
{
	public class DfrTestBushing : DfrTestBase, ICopyApparatus<DfrTestBushing>
	{
		private string m_sBushing = "";

		[XmlAttribute("bushing")]
		public string Bushing
		{
			get
			{
				return (m_sBushing);
			}
			set
			{
				m_sBushing = value;
			}
		}

		public DfrTestBushing Copy(DataModel oModel, bool bIncludeResults)
		{
			DfrTestBushing oNewDfrTestBushing = new DfrTestBushing();
			BasicCopy (oNewDfrTestBushing, oModel, bIncludeResults);
			oNewDfrTestBushing.Bushing = this.Bushing;
			return oNewDfrTestBushing;
		}
	}


}
