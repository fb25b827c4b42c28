/*
 * Records one visual-inspection item as a position attribute and a checked flag. Copy always keeps
 * the position but carries Checked only when bIncludeResults is set, so otherwise the copy comes
 * back unchecked.
 */
using System.Xml.Serialization;

namespace Obsaro.SFRA6DataModel
{
	public class VisualInspection: ICopyApparatus<VisualInspection>
	{

		[XmlAttribute("position")]
		public int Position
		{
			get { return m_iPosition; }
			set { m_iPosition = value; }
		}

		[XmlAttribute("checked")]
		public bool Checked
		{
			get { return m_bChecked; }
			set { m_bChecked = value; }
		}

		private int m_iPosition;
		private bool m_bChecked;

		#region "ICopyApparatus<VisualInspection> Members"

		public VisualInspection Copy(DataModel oModel, bool bIncludeResults)
		{
			VisualInspection oReturn = new VisualInspection();
			oReturn.Position = this.Position;
			if (bIncludeResults)
			{
				oReturn.Checked = this.Checked;
			}

			return oReturn;

		}
		#endregion
	}
}
