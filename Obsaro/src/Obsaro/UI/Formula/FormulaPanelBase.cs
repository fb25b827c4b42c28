using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Windows.Forms;

namespace Obsaro.UI.Formula
{
    /// <summary>
    /// Base of the formula editors that pop up over a grid cell: a text box holding the formula
    /// being edited, shown in its own FormulaPopupContainer. Enter closes the popup as Done,
    /// Escape as Canceled.
    /// </summary>
    public class FormulaPanelBase : UserControl
    {
        protected TextBox m_txtFormula;
        private FormulaPopupContainer m_oPopupContainer;

        public FormulaPanelBase()
        {
            m_txtFormula = new TextBox();
            m_txtFormula.Dock = DockStyle.Fill;
            m_txtFormula.KeyDown += new KeyEventHandler(txtFormula_KeyDown);
            Controls.Add(m_txtFormula);
            Size = new Size(300, 24);
            m_oPopupContainer = new FormulaPopupContainer();
            m_oPopupContainer.Add(this);
        }

        public FormulaPopupContainer PopupContainer
        {
            get { return m_oPopupContainer; }
        }

        /// <summary>
        /// The formula text as the user has edited it.
        /// </summary>
        public virtual string EditableFormula
        {
            get { return m_txtFormula.Text; }
            set { m_txtFormula.Text = value; }
        }

        public void ShowPopup(Point oScreenLocation)
        {
            m_oPopupContainer.ShowPopup(oScreenLocation);
        }

        /// <summary>
        /// Closes the popup, as Done when the change is accepted.
        /// </summary>
        public virtual void ClosePopupAndChildren(bool bAcceptChange)
        {
            if (m_oPopupContainer.IsShowing())
                m_oPopupContainer.HidePopup(bAcceptChange ? PopupCloseType.Done : PopupCloseType.Canceled);
        }

        private void txtFormula_KeyDown(object oSender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                ClosePopupAndChildren(true);
            else if (e.KeyCode == Keys.Escape)
                ClosePopupAndChildren(false);
        }
    }
}
