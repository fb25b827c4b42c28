/*
 * Represents one coupling capacitor overall test as a corrected power factor test that also
 * carries a line id and an insulation value, both written as XML attributes.
 */
using Obsaro.IO;
using System;
using System.Xml.Serialization;
using Obsaro.SFRA6DataModel.LocalizedStrings;

namespace Obsaro.SFRA6DataModel
{
    public class CouplingCapacitorOverallTest : CorrectedPowerFactorTestBase, ICopyApparatus<CouplingCapacitorOverallTest>
    {
        [XmlAttribute("line_id")]
        public String LineId
        {
            get { return m_sLineId; }
            set { m_sLineId = value; }
        }

        [XmlAttribute("insulation")]
        public EInsulation Insulation
        {
            get { return m_eInsulation; }
            set { m_eInsulation = value; }
        }

        private String m_sLineId = String.Empty;
        private EInsulation m_eInsulation;

        /// <summary>
        /// Copies the line id and insulation first, then lets BasicCopy fill the data shared with
        /// other corrected power factor tests, passing bIncludeResults through so the base decides
        /// whether results are carried over.
        /// </summary>
        public CouplingCapacitorOverallTest Copy(DataModel oModel, bool bIncludeResults)
        {
            CouplingCapacitorOverallTest oCopy = new CouplingCapacitorOverallTest();
            oCopy.LineId = this.LineId;
            oCopy.Insulation = this.m_eInsulation;

            this.BasicCopy(oCopy, oModel, bIncludeResults);

            return oCopy;
        }
    }
}
