/*
 * Holds a DFR test set as XML: one LMWA value and three lists of test rows (overall, bushing and
 * misc). Copy builds a new set by copying LMWA and then asking every row in each list to copy
 * itself, passing the same model and results flag on to each row.
 */
using Obsaro.DtaCommon;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Obsaro.SFRA6DataModel
{
    public class DfrTestSet
    {
        /// <summary>
        /// Written as the "lmwa" XML attribute.
        /// </summary>
        private double m_dLmwa;
        /// <summary>
        /// The three lists start empty rather than null, so rows can be added to a new set at once.
        /// </summary>
        private List<DfrTestOverall> m_cDfrTestOverall = new List<DfrTestOverall>();
        private List<DfrTestBushing> m_cDfrTestBushing = new List<DfrTestBushing>();
        private List<DfrTestMisc> m_cDfrTestMisc = new List<DfrTestMisc>();

        [XmlAttribute("lmwa")]
        public double LMWA
        {
            get { return m_dLmwa; }
            set { m_dLmwa = value; }
        }

        [XmlElement("dfr-test-overall")]
        public List<DfrTestOverall> DfrTestRowsOverall
        {
            get { return m_cDfrTestOverall; }
            set { m_cDfrTestOverall = value; }
        }

        [XmlElement("dfr-test-bushing")]
        public List<DfrTestBushing> DfrTestRowsBushing
        {
            get { return m_cDfrTestBushing; }
            set { m_cDfrTestBushing = value; }
        }

        [XmlElement("dfr-test-misc")]
        public List<DfrTestMisc> DfrTestRowsMisc
        {
            get { return m_cDfrTestMisc; }
            set { m_cDfrTestMisc = value; }
        }

        public DfrTestSet()
        {

        }

        /// <summary>
        /// LMWA is copied whatever the flag says. Whether results come along is left to each row's
        /// own Copy. Rows keep their order, and the three lists stay separate.
        /// </summary>
        public DfrTestSet Copy(DataModel oModel, bool bIncludeResults)
        {
            DfrTestSet CopiedExcitationCurrentSet = new DfrTestSet();

            CopiedExcitationCurrentSet.LMWA = LMWA;

            foreach (DfrTestOverall tmpEx in DfrTestRowsOverall) 
                CopiedExcitationCurrentSet.DfrTestRowsOverall.Add(tmpEx.Copy(oModel, bIncludeResults));

            foreach (DfrTestBushing tmpEx in DfrTestRowsBushing)
                CopiedExcitationCurrentSet.DfrTestRowsBushing.Add(tmpEx.Copy(oModel, bIncludeResults));

            foreach (DfrTestMisc tmpEx in DfrTestRowsMisc)
                CopiedExcitationCurrentSet.DfrTestRowsMisc.Add(tmpEx.Copy(oModel, bIncludeResults));

            return CopiedExcitationCurrentSet;
        }
    }
}
