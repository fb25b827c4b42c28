/*
 * Describes an overall potential transformer test: a line id and a circuit description, both
 * serialized as XML attributes, on top of the inherited corrected power factor test data. Copy
 * builds a new instance, copies those two values, then passes the copy, the model and the results
 * flag to BasicCopy.
 */
using System.Xml.Serialization;
using Obsaro.DtaCommon;

namespace Obsaro.SFRA6DataModel
{
    /// <summary>
    /// Overall Potential Transformer TestObject
    /// </summary>
    public class PotentialTransformerOverallTest : CorrectedPowerFactorTestBase, ICopyApparatus<PotentialTransformerOverallTest>
    {
        private string m_sLineId = string.Empty;

        /// <summary>
        /// Gets or sets line id string.
        /// </summary>
        [XmlAttribute("line-id")]
        public string LineId
        {
            get { return m_sLineId; }
            set { m_sLineId = value; }
        }

        /// <summary>
        /// Starts as Undefined, and stays Undefined after XML loading when the circuit-description
        /// attribute is missing.
        /// </summary>
        private ECircuitDescription m_eCircuitDescription = ECircuitDescription.Undefined;

        /// <summary>
        /// Gets or sets SecondaryTestBase::ECircuit circuitDesignator
        /// </summary>
        [XmlAttribute("circuit-description")]
        public ECircuitDescription CircuitDescription
        {
            get { return m_eCircuitDescription; }
            set { m_eCircuitDescription = value; }
        }

        /// <summary>
        /// LineId and CircuitDescription are copied whatever bIncludeResults says; oModel and the
        /// flag only reach BasicCopy.
        /// </summary>
        public PotentialTransformerOverallTest Copy(DataModel oModel, bool bIncludeResults)
        {
            PotentialTransformerOverallTest oCopy = new PotentialTransformerOverallTest();
            oCopy.LineId = LineId;
            oCopy.CircuitDescription = CircuitDescription;

            BasicCopy(oCopy, oModel, bIncludeResults);

            return oCopy;
        }
    }
}
