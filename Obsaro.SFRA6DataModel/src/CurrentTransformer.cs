using System.Collections.Generic;
using System.Xml.Serialization;
using System.Xml;



namespace Obsaro.SFRA6DataModel
{
    /// <summary>
    /// Class for Curren Transformers
    /// </summary>
    public class CurrentTransformer : InstrumentTransformer,ICopyApparatus<CurrentTransformer>
    {
        #region Constants (1)
        /// <summary>
        /// Number of default overall test rows built by BuildCurrentTransformerOverallList; rows
        /// get LineId "1" to "4".
        /// </summary>
        public const int OVERALL_TESTROWCOUNT = 4;
        #endregion Constants
        
        #region Variables / Properties (4)
        /// <summary>
        /// Connections for overall test
        /// </summary>
        private ExcitingConnections m_oExcitingConnections = new ExcitingConnections();

        /// <summary>
        /// List of tests for CT
        /// </summary>
        private List<CurrentTransformerOverallTest> m_cOverallTest = new List<CurrentTransformerOverallTest>();

        /// <summary>
        /// List of tests for CT overalls
        /// </summary>
        [XmlArray("overall-test-set")]
        [XmlArrayItem("overall-test")]
        public List<CurrentTransformerOverallTest> OverallTest
        {
            get { return m_cOverallTest; }
            set { m_cOverallTest = value; }
        }

        /// <summary>
        /// Connections for overall test
        /// </summary>
        [XmlElement("exciting-current-connections")]
        public ExcitingConnections ExcitingConnections
        {
            get { return m_oExcitingConnections; }
            set { m_oExcitingConnections = value; }
        }
        #endregion Variables / Properties
        #region Constructors (1)
        /// <summary>
        /// Default Constructor. Initializes all required lists
        /// </summary>
        public CurrentTransformer() :
            base()
        {
            // These lists are replaced here, after the base constructor has run, so a CT starts
            // with empty exciting and kneepoint lists of its own.
            m_cExcitingTests = new List<ExcitingTest>();
            m_cKneepointTests = new List<CurrentTransformerKneepointTest>();
        }
        #endregion Constructors

        #region Methods (3)

        // Public Methods (3) 
        /// <summary>
        /// Makes a copy of the current transformer.
        /// </summary>
        /// <param name="oModel">Data Model</param>
        /// <param name="bIncludeResults">true - include results, false - don't</param>
        /// <returns>copied object</returns>
        public CurrentTransformer Copy(DataModel oModel, bool bIncludeResults)
        {
            CurrentTransformer oCopy = new CurrentTransformer();

            // Fills the shared instrument transformer state first; the CT-specific lists below are
            // then set on the same copy.
            CopyInstrumentTransformer(oCopy, oModel, bIncludeResults);
            oCopy.OverallTest = DataModel.CopyApparatusList<CurrentTransformerOverallTest>(this.OverallTest, oModel, bIncludeResults);
            // Connections are copied without the results flag, so they are carried over whether or
            // not results are included.
            oCopy.ExcitingConnections = this.ExcitingConnections.Copy(oModel);
            // Kneepoint tests are not copied here, so the copy keeps the empty list from its
            // constructor.
            oCopy.ExcitingTests = DataModel.CopyApparatusList<ExcitingTest>(ExcitingTests, oModel, bIncludeResults);      
            
            return oCopy;
        }


        /// <summary>
        /// Sets all required lists to empty lists
        /// </summary>
        public override void InitializeTestLists()
        {
            // The base call runs first, so the manual connection list is built before the CT
            // overall rows are added.
            base.InitializeTestLists();

            BuildCurrentTransformerOverallList();
        }

        /// <summary>
        /// Sets up Current Transformer overalls test list of tests
        /// </summary>
        public void BuildCurrentTransformerOverallList()
        {
            // Rows are appended, not replaced, so calling this on a list that already has rows
            // adds four more.
            for (int iTestNumber = 1; iTestNumber <= OVERALL_TESTROWCOUNT; iTestNumber++)
            {
                CurrentTransformerOverallTest oTest = new CurrentTransformerOverallTest();
                oTest.LineId = iTestNumber.ToString();

                // Only row 2 gets a requested test voltage of 2.0 kV; the other rows keep the
                // default of CurrentTransformerOverallTest.
                if (2 == iTestNumber)
                {
                    oTest.RequestedTestkV = 2.0;
                }

                this.OverallTest.Add(oTest);
            }
        }


        #region Static Members / Variables

        /// <summary>
        /// The definition of insulation names for Overall
        /// </summary>
        public static EInsulation[] CTOverallInsulationDefs =
        {
            EInsulation.CH, EInsulation.CH, EInsulation.C1, EInsulation.C2
        };
        #endregion Static Members / Variables

        #endregion Methods
    }
}
