/*
 * Holds a fixed pair of circuit description values, one to map from and one to map to, which the
 * constructor sets and the two properties only read.
 */
namespace Obsaro.DtaCommon
{
    public class CircDescMapping
    {
        //-----------------------------------------------------------//
        #region Private Data Members

        private readonly ECircuitDescription m_eFromDesc;
        private readonly ECircuitDescription m_eToDesc;

        #endregion
        //-----------------------------------------------------------//
        #region Constructor

        public CircDescMapping(ECircuitDescription eFromDesc, ECircuitDescription eToDesc)
        {
            // No check is made that the two values differ, so a mapping from a description to
            // itself is accepted.
            m_eFromDesc = eFromDesc;
            m_eToDesc = eToDesc;
        }

        #endregion
        //-----------------------------------------------------------//
        #region Properties

        public ECircuitDescription FromDesc
        {
            get
            {
                return m_eFromDesc;
            }
        }

        public ECircuitDescription ToDesc
        {
            get
            {
                return m_eToDesc;
            }
        }

        #endregion
    }
}
