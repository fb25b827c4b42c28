using System.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;

using Obsaro.FormulaEngine;

namespace Obsaro.UI.Formula
{
    /// <summary>
    /// The formula editor of a vector (two cells, such as R and theta): edits the formula of the
    /// side that was clicked, Formula1 for the left side and Formula2 for the right one. The
    /// grid's close handler reads the vector's new values.
    /// </summary>
    public class FormulaVectorPanel : FormulaPanelBase
    {
        private VectorFormula m_oVector;
        private bool m_bLeftSide;

        public void InitPopup(IFormulaHolderVector oFormulaHolder, bool bLeftSide, GridStyleInfo oSI)
        {
            m_oVector = oFormulaHolder.ParentVector;
            m_bLeftSide = bLeftSide;
            EditableFormula = (bLeftSide ? m_oVector.Formula1 : m_oVector.Formula2) ?? string.Empty;
        }

        public override void ClosePopupAndChildren(bool bAcceptChange)
        {
            if (bAcceptChange && m_oVector != null && PopupContainer.IsShowing())
            {
                if (m_bLeftSide)
                    m_oVector.Formula1 = EditableFormula;
                else
                    m_oVector.Formula2 = EditableFormula;
            }
            base.ClosePopupAndChildren(bAcceptChange);
        }
    }
}
