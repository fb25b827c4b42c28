namespace Obsaro.FormulaEngine
{
    /// <summary>
    /// Implemented by a formula that belongs to a VectorFormula, on either its left or its right
    /// side.
    /// </summary>
    public interface IFormulaHolderVector
    {
        #region Interface

        //The wrapping Vector
        VectorFormula ParentVector { get; }

        //Sided membership in the vector
        bool IsLeftSideFormula { get; }
        /// <summary>
        /// Both flags are separate properties; nothing here stops both, or neither, from being
        /// true.
        /// </summary>
        bool IsRightSideFormula { get; }

        #endregion Interface
    }
}
