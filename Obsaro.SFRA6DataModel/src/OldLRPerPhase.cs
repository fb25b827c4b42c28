/*
 * Maps a legacy per-phase LR record onto an LRPerPhase; the record holds identity attributes and
 * three nested OldLRTest elements. ConvertObject copies the identity strings into LRIdFields,
 * converts each nested test through its own ConvertObject, and then labels the three results with
 * phases A, B and C.
 */
using System.Xml.Serialization;

namespace Obsaro.SFRA6DataModel
{
    public class OldLRPerPhase : Convertible<LRPerPhase>
    {
        /// <summary>
        /// The phase designations are written after the three tests are converted and assigned, so
        /// they replace whatever OldLRTest.ConvertObject left in PhaseDesignations. Element
        /// lr_test_a always becomes PhaseA, lr_test_b PhaseB and lr_test_c PhaseC.
        /// </summary>
        public override LRPerPhase ConvertObject()
        {
            LRPerPhase converted = new LRPerPhase();

            converted.LRIdFields.LineId = m_sLineId;
            converted.LRIdFields.V5DETCPosition = m_sDETC;
            converted.LRIdFields.V5LTCPosition = m_sLTC;
            converted.LRTestA = m_oLRTestA.ConvertObject();
            converted.LRTestB = m_oLRTestB.ConvertObject();
            converted.LRTestC = m_oLRTestC.ConvertObject();
            converted.LRTestA.LRResultsFields.PhaseDesignations = EPhaseDesignations.PhaseA;
            converted.LRTestB.LRResultsFields.PhaseDesignations = EPhaseDesignations.PhaseB;
            converted.LRTestC.LRResultsFields.PhaseDesignations = EPhaseDesignations.PhaseC;

            return converted;
        }

        public override LRPerPhase ConvertObject(string sExeFolder)
        {
            return new LRPerPhase();
        }

        [XmlAttribute("line_id")]
        public string LineId
        {
            get { return m_sLineId; }
            set { m_sLineId = value; }
        }

        [XmlAttribute("detc")]
        public string DETC
        {
            get { return m_sDETC; }
            set { m_sDETC = value; }
        }

        [XmlAttribute("ltc")]
        public string LTC
        {
            get { return m_sLTC; }
            set { m_sLTC = value; }
        }

        [XmlElement("lr_test_a")]
        public OldLRTest LRTestA
        {
            get { return m_oLRTestA; }
            set { m_oLRTestA = value; }
        }

        [XmlElement("lr_test_b")]
        public OldLRTest LRTestB
        {
            get { return m_oLRTestB; }
            set { m_oLRTestB = value; }
        }

        [XmlElement("lr_test_c")]
        public OldLRTest LRTestC
        {
            get { return m_oLRTestC; }
            set { m_oLRTestC = value; }
        }

        string m_sLineId = string.Empty;
        string m_sDETC = string.Empty;
        string m_sLTC = string.Empty;
        /// <summary>
        /// Each nested test starts as an empty OldLRTest. A file missing lr_test_b, for example,
        /// still gives ConvertObject an object for that phase, built from default field values.
        /// </summary>
        OldLRTest m_oLRTestA = new OldLRTest();
        OldLRTest m_oLRTestB = new OldLRTest();
        OldLRTest m_oLRTestC = new OldLRTest();
    }
}
