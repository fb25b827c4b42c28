/*
 * Defines formula holders tied to a VectorFormula. FormulaHolderVector is a read-only view whose
 * value comes from a derived class's Value property over DataSource. FormulaHolderVectorPart and
 * its four subclasses record which side of the vector a part sits on, X and R on the left and Y
 * and Theta on the right, and add no other behaviour of their own.
 */
using Obsaro.Infrastructure;
using Obsaro.Units;

namespace Obsaro.FormulaEngine
{
    /// <summary>
    /// One part of a VectorFormula under its own symbol, read from the vector and never entered.
    /// </summary>
    public abstract class FormulaHolderVector : FormulaHolderBase
    {
        protected FormulaHolderVector(string sSymbol, VectorFormula oVector) : base(sSymbol)
        {
            DataSource = oVector;
            Symbol = sSymbol;
        }

        protected VectorFormula DataSource { get; }

        /// <summary>
        /// Derived classes compute this from DataSource each time it is read.
        /// </summary>
        protected abstract double Value { get; }

        public override object CurrentValueObject => Value;

        /// <summary>
        /// The "R" round-trip format keeps enough digits for the text to parse back to the same
        /// double, with the current culture's decimal separator.
        /// </summary>
        public override string CurrentValueString => Value.ToString("R", System.Globalization.CultureInfo.CurrentCulture);
    }

    /// <summary>
    /// The holders a VectorFormula keeps for its two stored parts; X and R are its left side,
    /// Y and Theta its right.
    /// </summary>
    public abstract class FormulaHolderVectorPart : FormulaHolderPriSec, IFormulaHolderVector
    {
        protected FormulaHolderVectorPart(VectorFormula oVector, string sName, PelmeTraSecMode eStoredUnits, bool bIsLeftSide)
            : base(sName, eStoredUnits)
        {
            ParentVector = oVector;
            // The side is fixed by each subclass's constructor; IsRightSideFormula is always its
            // negation.
            IsLeftSideFormula = bIsLeftSide;
        }

        public VectorFormula ParentVector { get; }
        public bool IsLeftSideFormula { get; }
        public bool IsRightSideFormula => !IsLeftSideFormula;
    }

    public class FormulaHolderVectorX : FormulaHolderVectorPart
    {
        public FormulaHolderVectorX(VectorFormula oVector, string sName, PelmeTraSecMode eStoredUnits)
            : base(oVector, sName, eStoredUnits, true)
        {
        }
    }

    public class FormulaHolderVectorY : FormulaHolderVectorPart
    {
        public FormulaHolderVectorY(VectorFormula oVector, string sName, PelmeTraSecMode eStoredUnits)
            : base(oVector, sName, eStoredUnits, false)
        {
        }
    }

    public class FormulaHolderVectorR : FormulaHolderVectorPart
    {
        public FormulaHolderVectorR(VectorFormula oVector, string sName, PelmeTraSecMode eStoredUnits)
            : base(oVector, sName, eStoredUnits, true)
        {
        }
    }

    public class FormulaHolderVectorTheta : FormulaHolderVectorPart
    {
        public FormulaHolderVectorTheta(VectorFormula oVector, string sName, PelmeTraSecMode eStoredUnits)
            : base(oVector, sName, eStoredUnits, false)
        {
        }
    }
}
