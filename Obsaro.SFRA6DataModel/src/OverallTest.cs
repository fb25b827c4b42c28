using System.Xml.Serialization;

namespace Obsaro.SFRA6DataModel
{
    /// <summary>
    /// Defines a corrected neg seq overall test.
    /// </summary>
    public class OverallTest : CorrectedPowerFactorTestBase, ICopyApparatus<OverallTest>
    {
        #region Serialized Properties
        /// <summary>
        /// A userdefined identifier for the test.  Must not be null or empty, and must be unique within its context.
        /// </summary>
        [XmlAttribute("line-id")]
        public string LineId
        {
            get { return m_sLineId; }
            set { m_sLineId = value; }
        }

        /// <summary>
        /// Identifies the insulation of the transformer windings.
        /// Used to determin the winding factor.
        /// </summary>
        [XmlAttribute("insulation")]
        public EInsulation Insulation
        {
            get { return m_eInsulation; }
            set { m_eInsulation = value; }
        }
        #endregion Serialized Properties

        #region Public Methods

        /// <summary>
        /// The line ID and insulation are copied whether or not results are included. Only the base
        /// copy takes bIncludeResults into account.
        /// </summary>
        public OverallTest Copy(DataModel oModel, bool bIncludeResults)
        {
            OverallTest oEntry = new OverallTest();
            BasicCopy(oEntry, oModel, bIncludeResults);
            oEntry.m_sLineId = m_sLineId;
            oEntry.Insulation = m_eInsulation;
            return oEntry;
        }
        #endregion

        #region Private Data
        private string m_sLineId = string.Empty;
        private EInsulation m_eInsulation;
        #endregion Private Data
    }
}
