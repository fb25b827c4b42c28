using Obsaro.FormulaEngine;
using Obsaro.Units;

namespace Obsaro.UI.Formula
{
    /// <summary>
    /// The formula bar of one grid cell: edits the formula of its formula holder.
    /// </summary>
    public class FormulaBarPanel : FormulaPanelBase
    {
        private FormulaHolderBase m_oFormulaHolder;

        /// <summary>
        /// The units the edited formula is written in; the holder's own units, null for a holder
        /// without units.
        /// </summary>
        public object UnitsScale { get; private set; }

        public void SetFormulaHolder(FormulaHolderBase oFormulaHolder)
        {
            m_oFormulaHolder = oFormulaHolder;
            FormulaHolderUnitsBase oUnitsHolder = oFormulaHolder as FormulaHolderUnitsBase;
            UnitsScale = oUnitsHolder != null ? oUnitsHolder.FormulaUnitsObject : null;
            EditableFormula = oFormulaHolder.Formula ?? string.Empty;
        }
    }
}
