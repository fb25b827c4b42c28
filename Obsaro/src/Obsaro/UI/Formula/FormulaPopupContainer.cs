/*
 * Hosts one formula panel inside a Syncfusion popup container and records how the popup last
 * closed. Add installs the panel and sizes the popup to match it. Formula reads the panel's
 * editable text, or an empty string if no panel was added. HidePopup and OnCloseUp both store the
 * close type before the base handling runs.
 */
using System;
using System.Windows.Forms;
using Syncfusion.Windows.Forms;

namespace Obsaro.UI.Formula
{
    public class FormulaPopupContainer : PopupControlContainer
    {
		/// <summary>
		/// Stays Deactivated until a close type is recorded.
		/// </summary>
		private PopupCloseType m_ePopupCloseType = PopupCloseType.Deactivated;
		private FormulaPanelBase m_oFormulaPanel = null;

		#region Properties
		public virtual string Formula {
			get {
				if (m_oFormulaPanel == null) {
					return String.Empty;
				}
				return m_oFormulaPanel.EditableFormula;
			}
		}

		public FormulaPanelBase FormulaPanel {
			get {
				return m_oFormulaPanel;
			}
		}

		public PopupCloseType CloseType {
			get {
				return m_ePopupCloseType;
			}
		}
		#endregion

		#region Public Methods
		public void Add(FormulaPanelBase oFormulaPanel) {
			m_oFormulaPanel = oFormulaPanel;
			Controls.Add(oFormulaPanel);
			Size = oFormulaPanel.Size;
		}
		#endregion

		#region Events
		public override void HidePopup(PopupCloseType eCloseType)
		{
			m_ePopupCloseType = eCloseType;
			base.HidePopup(eCloseType);
		}

		protected override void OnCloseUp(PopupClosedEventArgs e) {
			m_ePopupCloseType = e.PopupCloseType;
			base.OnCloseUp(e);
		}
		#endregion
	}
}
