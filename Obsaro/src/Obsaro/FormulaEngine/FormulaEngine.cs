/*
 * Four formula holders each expose one scalar of a vector. Each passes its symbol and vector
 * unchanged to the FormulaHolderVector constructor and overrides Value to return one member of the
 * inherited DataSource: R, ThetaDeg, X or Y. Value reads DataSource on each access and stores
 * nothing.
 */
using BelreLio;
using System.Numerics;

namespace Obsaro.FormulaEngine
{ 
     public class FormulaHolderVectorMagnitude : FormulaHolderVector
    {
        public FormulaHolderVectorMagnitude( string sSymbol, VectorFormula oVector ) :
            base( sSymbol, oVector )
        {
        }
        protected override double Value
        {
            get
            {
                return DataSource.R;
            }
        }
    }

    public class FormulaHolderVectorAngle : FormulaHolderVector
    {
        public FormulaHolderVectorAngle( string sSymbol, VectorFormula oVector ) :
            base( sSymbol, oVector )
        {
        }
        /// <summary>
        /// ThetaDeg is returned exactly as DataSource holds it, with no unit conversion here.
        /// </summary>
        protected override double Value
        {
            get
            {
                return DataSource.ThetaDeg;
            }
        }
    }

    public class FormulaHolderVectorValueX : FormulaHolderVector
    {
        public FormulaHolderVectorValueX( string sSymbol, VectorFormula oVector ) :
            base( sSymbol, oVector )
        {
        }
        /// <summary>
        /// Same pattern as the magnitude holder, returning the X member.
        /// </summary>
        protected override double Value
        {
            get
            {
                return DataSource.X;
            }
        }
    }

    public class FormulaHolderVectorValueY : FormulaHolderVector
    {
        public FormulaHolderVectorValueY( string sSymbol, VectorFormula oVector ) :
            base( sSymbol, oVector )
        {
        }
        /// <summary>
        /// Same pattern, returning the Y member.
        /// </summary>
        protected override double Value
        {
            get
            {
                return DataSource.Y;
            }
        }
    }
}
