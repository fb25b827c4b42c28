/*
 * Records which layout index a live tank uses and copies that single number, ignoring the model
 * and the results flag.
 */
using System.Xml.Serialization;
using Obsaro.Infrastructure;

namespace Obsaro.SFRA6DataModel
{
	public class LiveTankLayout : ICopyApparatus<LiveTankLayout>
	{
		/// <summary>
		/// Zero is the starting value, and it is always written to XML.
		/// </summary>
		private int m_iLayoutNumber = 0;

		[XmlAttribute("layout-index")]
		public int LayoutNumber
		{
			get { return m_iLayoutNumber; }
			set { m_iLayoutNumber = value; }
		}

		#region ICopyApparatus<LiveTankLayout> Members

		public LiveTankLayout Copy(DataModel oModel, bool bIncludeResults)
		{
			LiveTankLayout oCopy = new LiveTankLayout();
			oCopy.LayoutNumber = this.LayoutNumber;
			return oCopy;
		}

		#endregion
	}
}
