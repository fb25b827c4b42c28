/*
 * Holds a rotor test made of an instrument and a list of RotorDATestRow rows, with Copy
 * duplicating both through their own Copy methods. It has no XML attributes, so XmlSerializer uses
 * the property names as element names.
 */
using System.Collections.Generic;


namespace Obsaro.SFRA6DataModel
{
    public class RotorDATest : ICopyApparatus<RotorDATest>
    {
        private TestInstrument m_oInstrument = new TestInstrument();
        public TestInstrument TestInstrument
        {
            get { return m_oInstrument; }
            set { m_oInstrument = value; }
        }

        private List<RotorDATestRow> m_cTestRows = new List<RotorDATestRow>();
        public List<RotorDATestRow> TestRows
        {
            get { return m_cTestRows; }
            set { m_cTestRows = value; }
        }

        /// <summary>
        /// The same bIncludeResults flag is passed down to the instrument and to every row.
        /// </summary>
        public RotorDATest Copy(DataModel oModel, bool bIncludeResults)
        {
            RotorDATest oTest = new RotorDATest()
            {
                TestInstrument = this.TestInstrument.Copy(oModel, bIncludeResults),
                TestRows = DataModel.CopyApparatusList<RotorDATestRow>(TestRows, oModel, bIncludeResults)
            };
            return oTest;
        }
    }
}
