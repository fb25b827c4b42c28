/*
 * Represents one row of external-reference test results, keyed by a test type and built on a
 * shared power-factor results base that adds a dissipation factor. Copy makes a row of the same
 * type and lets the base BasicCopy fill the inherited fields. It then keeps the dissipation factor
 * only when results are wanted, and otherwise clears TestkV so the copy reads as unmeasured.
 * HasResults treats a row as measured only when TestkV is positive.
 */
using System;
using System.ComponentModel;
using Obsaro.DtaCommon;

namespace Obsaro.SFRA6DataModel
{
    public class ExtRefResultsFields : CorrectedPowerFactorTestBase, ICopyApparatus<ExtRefResultsFields>
    {
        private EExtRefTestType m_eExtRefTestType;

        [System.Xml.Serialization.XmlAttribute("extref-test-type")]
        public EExtRefTestType ExtRefTestType
        {
            get { return m_eExtRefTestType; }
            set { m_eExtRefTestType = value; }
        }

        [System.Xml.Serialization.XmlAttribute("diss-factor")]
        [DefaultValue( Double.MinValue  )]
        public double DissFactor
        {
            get { return m_dDissFactor; }
            set { m_dDissFactor = value; }
        }
        double m_dDissFactor = Double.MinValue;

        public ExtRefResultsFields( EExtRefTestType eExtRefTestType )
        {
            ExtRefTestType = eExtRefTestType;  
            // Only this constructor sets CorrectionFactor to 1.0; the parameterless one leaves it
            // as the base sets it.
            CorrectionFactor = 1.0; 
        }

        public ExtRefResultsFields( )
        { ExtRefTestType = EExtRefTestType.Undefined; }

        public ExtRefResultsFields Copy( DataModel oModel, bool bIncludeResults )
        {
            ExtRefResultsFields oNewFields = new ExtRefResultsFields(this.m_eExtRefTestType);
            BasicCopy(oNewFields, oModel, bIncludeResults);
            oNewFields.m_eExtRefTestType = this.m_eExtRefTestType;
            if (bIncludeResults)
            {
                oNewFields.m_dDissFactor = m_dDissFactor;
            }
            else
            {
                // Clears TestkV even if BasicCopy copied it, so HasResults on the copy returns
                // false.
                oNewFields.TestkV = Double.MinValue;
            }
            return oNewFields;
        }

        public bool HasResults()
        {
            // Example: TestkV 10 gives true, while 0, −3 or the Double.MinValue mark give false.
            if ((TestkV != double.MinValue) && (TestkV > 0))
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }

   
}
