namespace Obsaro.SFRA6DataModel
{
    using System.Collections.Generic;
    using System.Xml.Serialization;

    /// <summary>
    /// Read the M4000 LR xml files. Inherits from the base class <see cref="M4kLrHelpers"/>.
    /// </summary>
    public class M4kLr1 : M4kLrHelpers
    {
        #region Members

        /// <summary>
        /// The test number
        /// </summary>
        private int m_iTestNumber = -1;

        /// <summary>
        /// The value of DETC (De-Energized Tap Changer)
        /// </summary>
        private string m_sDETC = string.Empty;

        /// <summary>
        /// The value of LTC (Load Tap Changer)
        /// </summary>
        private string m_sLTC = string.Empty;

        /// <summary>
        /// All test descriptions of Reactor tests
        /// </summary>
        private List<M4kLrSingleTest> m_cLrSingle = new List<M4kLrSingleTest>();

        #endregion


        #region Properties

        /// <summary>
        /// Gets or sets the test number as xml attribute of LR xml files
        /// </summary>
        [XmlAttribute("testNumber")]
        public string TestNumber
        {
            // Falls back to "-1" when no testNumber attribute was read. The value passes through
            // an int, so it is not always the text that was read in.
            get { return m_iTestNumber.ToString(); }
            set
            {
                // The attribute text is kept only as the number M4kHelpers.StringToInt returns.
                m_iTestNumber = M4kHelpers.StringToInt(value);
            }
        }

        /// <summary>
        /// Gets or sets the test DETC (De-Energized Tap Changer) connection as xml attribute
        /// of LR xml files
        /// </summary>
        [XmlAttribute("DETC")]
        public string DETC
        {
            get { return m_sDETC; }
            set { m_sDETC = value; }
        }

        /// <summary>
        /// Gets or sets the test LTC (Load Tap Changer) connection as xml attribute of LR xml files
        /// </summary>
        [XmlAttribute("LTC")]
        public string LTC
        {
            get { return m_sLTC; }
            set { m_sLTC = value; }
        }

        /// <summary>
        /// Gets or sets a list of <see cref="M4kLrSingleTest"/>,
        /// read from the 'testSingle' elements of LR xml files.
        /// </summary>
        [XmlElement("testSingle")]
        public List<M4kLrSingleTest> SingleTests
        {
            // Starts as an empty list, so a record with no testSingle elements converts to
            // nothing.
            get { return m_cLrSingle; }
            set { m_cLrSingle = value; }
        }

        #endregion

        /// <summary>
        /// Converts the Reactor 1 format to the environment object model. 
        /// </summary>
        /// <param name="oMiscNameplate">Miscellaneous Nameplate object.</param>
        /// <param name="oMiscApparatus">Miscellaneous Apparatus object.</param>
        public void ConvertObject(MiscellaneousNameplate oMiscNameplate, MiscellaneousApparatus oMiscApparatus)
        {
            foreach (M4kLrSingleTest oSingleTest in SingleTests)
            {
                // Each test looks up its nameplate from its own Benchmark plus the record-wide
                // DETC and LTC values. This must run before the conversion, which needs the
                // nameplate Id.
                LReactanceNameplate oLrNameplate = GetLReactanceNameplate(oMiscNameplate, oMiscApparatus,
                                                oSingleTest.Benchmark, DETC, LTC);
                // Appends every time, so converting the same record twice adds its tests twice.
                oMiscApparatus.LRSinglePhase
                    .Add(oSingleTest.ConvertObject(oLrNameplate.Id));
            }
        }
    }
}
