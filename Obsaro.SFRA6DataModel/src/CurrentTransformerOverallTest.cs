/*
 * Describes an overall current transformer test: a line id and a circuit description, both
 * serialized as XML attributes, on top of the inherited corrected power factor test data. Copy
 * builds a new instance, copies those two values, then passes the copy, the target model and the
 * results flag to BasicCopy.
 */
using System.Xml.Serialization;
using Obsaro.DtaCommon;
using Obsaro.IO;

namespace Obsaro.SFRA6DataModel
{
    /// <summary>
    /// Overall Current Transformer TestObject
    /// </summary>
    public class CurrentTransformerOverallTest : CorrectedPowerFactorTestBase, ICopyApparatus<CurrentTransformerOverallTest>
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
        /// attribute is absent.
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
        /// LineId and CircuitDescription are copied whatever bIncludeResults says; the flag and
        /// oModel are only passed on to BasicCopy.
        /// </summary>
        public CurrentTransformerOverallTest Copy(DataModel oModel, bool bIncludeResults)
        {
            CurrentTransformerOverallTest oCopy = new CurrentTransformerOverallTest();
            oCopy.LineId = LineId;
            oCopy.CircuitDescription = CircuitDescription;
            
            BasicCopy(oCopy, oModel, bIncludeResults);

            return oCopy;
        }
    }
}
