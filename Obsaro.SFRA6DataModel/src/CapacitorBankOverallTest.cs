using System;
using System.Xml.Serialization;
using System.ComponentModel;

using Obsaro.DtaCommon;


namespace Obsaro.SFRA6DataModel
{
    /// <summary>
    /// Represnets an Overall Test performed on a CapacitorBank
    /// </summary>
    public class CapacitorBankOverallTest : CorrectedPowerFactorTestBase, ICopyApparatus<CapacitorBankOverallTest>
    {
        #region Constructors

        /// <summary>
        /// Constructs a CapacitorBankOverallTest object
        /// </summary>
        public CapacitorBankOverallTest()
        {
            // CorrectionFactor starts at -1 here, not at the double.MinValue used for the other
            // unset values in this file.
            CorrectionFactor = -1;
        }

        /// <summary>
        /// Constructs a Unit based Overall Test that includes phase, section, group and unit identification
        /// </summary>
        /// <param name="eDesignation">Valid phase designation {A, B, C}</param>
        /// <param name="iSection">The section number of the unit in the capacitor bank</param>
        /// <param name="iGroup">The group number of the unit in the section</param>
        /// <param name="iUnit">The unit number in the group</param>
        public CapacitorBankOverallTest(EPhaseDesignations eDesignation, int iSection, int iGroup, int iUnit)
            : this()
        {
            // Connections is already a new CapacitorBankConnections from its field initializer, so
            // these writes need no null check.
            Connections.PhaseDesignation = eDesignation;
            Connections.SectionNumber = iSection;
            Connections.GroupNumber = iGroup;
            Connections.UnitNumber = iUnit;
        }

        #endregion

        #region Members

        private Guid m_oId = Guid.Empty;
        /// <summary>
        /// double.MinValue means the delta capacitance is not yet measured; the DefaultValue
        /// attribute matches it, so an unmeasured value is left out of the XML.
        /// </summary>
        private double m_dDeltaCapacitance = double.MinValue;
        private CapacitorBankConnections m_oConnections = new CapacitorBankConnections();

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the Capacitor ID.  This identifies which capacitor is being tested in the Capacitor Bank
        /// </summary>
        [XmlElement("cap-id")]
        public Guid CapId
        {
            get { return m_oId; }
            set { m_oId = value; }
        }


        /// <summary>
        /// Gets or sets the SFRA test connections for the Capacitor Bank Overall Test
        /// </summary>
        [XmlElement("connections")]
        public CapacitorBankConnections Connections
        {
            get { return m_oConnections; }
            set { m_oConnections = value; }
        }


        /// <summary>
        /// Gets or sets the Delta-Capacitance value of the Capacitor Bank Overall Test
        /// </summary>
        [XmlAttribute("delta-cap")]
        [DefaultValue(double.MinValue)]
        public double DeltaCapacitance
        {
            get { return m_dDeltaCapacitance; }
            set { m_dDeltaCapacitance = value; }
        }

        #endregion

        #region ICopyApparatus<CapacitorBankOverallTest> Members

        /// <summary>
        /// Returns a copy of the CapacitorBankOverallTest object
        /// </summary>
        /// <param name="oModel">DataModel</param>
        /// <param name="bIncludeResults">True to include test results in the copy</param>
        /// <returns>CapacitorBankOverallTest</returns>
        public CapacitorBankOverallTest Copy(DataModel oModel, bool bIncludeResults)
        {
            // The copy starts with CorrectionFactor at -1 from the default constructor, unless
            // BasicCopy overwrites it.
            CapacitorBankOverallTest oTest = new CapacitorBankOverallTest();

            // The connections are copied, not shared, so later edits to the repeat test's leads do
            // not change this test.
            oTest.Connections = Connections.Copy(oModel, bIncludeResults);
            oTest.CapId = CapId;

            //
            // Basic test properties (temperature,pf,etc)
            //
            BasicCopy(oTest, oModel, bIncludeResults);

            // Without results, DeltaCapacitance stays double.MinValue and TestkV is set to
            // double.MinValue, so the repeat test starts unmeasured.
            if (bIncludeResults)
            {
                oTest.DeltaCapacitance = DeltaCapacitance;
            }
            else
            {
                oTest.TestkV = double.MinValue;
            }

            return oTest;
        }

        #endregion
    }


    /// <summary>
    /// Defines one instance of a capacitor bank overall test
    /// </summary>
    public class CapBankOverallTestExchange
    {
        private ECapBankOverallTestType m_eCapBankOverallTestType;
        private CapacitorBankOverallTest m_oTest;
        /// <summary>
        /// -1 means no grid row is assigned.
        /// </summary>
        private int m_iGridRowDisplayNumber = -1;

        /// <summary>
        /// The parameterless constructor leaves the test null and the row at -1.
        /// </summary>
        public CapBankOverallTestExchange()
        {
        }

        public CapBankOverallTestExchange(CapacitorBankOverallTest oOverallTest, ECapBankOverallTestType eCapBankOverallTestType, int iDisplayRowNumber)
        {
            CapBankOverallTest = oOverallTest;
            CapBankOverallTestType = eCapBankOverallTestType;
            GridRowDisplayNumber = iDisplayRowNumber;
        }

        /// <summary>
        /// Gets or sets type of overall test conducted
        /// </summary>
        public ECapBankOverallTestType CapBankOverallTestType
        {
            get
            {
                return m_eCapBankOverallTestType;
            }
            set
            {
                m_eCapBankOverallTestType = value;
            }
        }

        /// <summary>
        /// Gets or sets the capacitor bank data object
        /// </summary>
        public CapacitorBankOverallTest CapBankOverallTest
        {
            get
            {
                return m_oTest;
            }
            set
            {
                m_oTest = value;
            }
        }

        public int GridRowDisplayNumber
        {
            get
            {
                return m_iGridRowDisplayNumber;
            }
            set
            {
                m_iGridRowDisplayNumber = value;
            }
        }
    }
}
