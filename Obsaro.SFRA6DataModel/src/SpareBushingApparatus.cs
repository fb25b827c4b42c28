using System.Collections.Generic;
using System.Xml.Serialization;

namespace Obsaro.SFRA6DataModel
{
    /// <summary>
    /// A spare bushing tested on its own (element "spare-bushing"): the group 1 overall rows
    /// (C1, C2, C1+C2, inverted UST, overall) and its hot collar rows.
    /// </summary>
    public class SpareBushing : Apparatus
    {
        /// <summary>
        /// Insulation of the group 1 rows by position; the legacy converter places the old
        /// C1, C2, C1+C2, Inverted-UST and Overall measurements at these indexes.
        /// </summary>
        public static EBushingInsulation[] Group1InsulationDefs =
        {
            EBushingInsulation.C1,
            EBushingInsulation.C2,
            EBushingInsulation.C1_PLUS_C2,
            EBushingInsulation.C1_INV,
            EBushingInsulation.OVERALL
        };

        private List<SpareBushingOverallTest> m_cGroup1OverallTest = new List<SpareBushingOverallTest>();
        private List<SpareBushingOverallTest> m_cHotCollarOverallTest = new List<SpareBushingOverallTest>();

        [XmlArray("group1-overall-test-set")]
        [XmlArrayItem("overall-test")]
        public List<SpareBushingOverallTest> Group1OverallTest { get { return m_cGroup1OverallTest; } set { m_cGroup1OverallTest = value; } }

        [XmlArray("hotcollar-overall-test-set")]
        [XmlArrayItem("overall-test")]
        public List<SpareBushingOverallTest> HotCollarOverallTest { get { return m_cHotCollarOverallTest; } set { m_cHotCollarOverallTest = value; } }

        public SpareBushing()
            : base()
        {
            m_cHotCollarTests = new List<HotCollarTest>();
        }

        public SpareBushing Copy(DataModel oModel, bool bIncludeResults)
        {
            SpareBushing oNew = new SpareBushing();
            CopyApparatus(oNew, oModel, bIncludeResults);
            oNew.HotCollarTests = DataModel.CopyApparatusList<HotCollarTest>(this.HotCollarTests, oModel, bIncludeResults);
            oNew.Group1OverallTest = DataModel.CopyApparatusList<SpareBushingOverallTest>(this.Group1OverallTest, oModel, bIncludeResults);
            oNew.HotCollarOverallTest = DataModel.CopyApparatusList<SpareBushingOverallTest>(this.HotCollarOverallTest, oModel, bIncludeResults);
            return oNew;
        }

        public override void InitializeTestLists()
        {
            base.InitializeTestLists();
            BuildGroup1OverallTestList();
        }

        /// <summary>
        /// Replaces the group 1 rows with one empty row per insulation definition, LineId "1"
        /// upwards.
        /// </summary>
        public void BuildGroup1OverallTestList()
        {
            m_cGroup1OverallTest = new List<SpareBushingOverallTest>();
            for (int i = 0; i < Group1InsulationDefs.Length; i++)
            {
                SpareBushingOverallTest oTest = new SpareBushingOverallTest();
                oTest.LineId = (i + 1).ToString();
                oTest.Insulation = Group1InsulationDefs[i];
                m_cGroup1OverallTest.Add(oTest);
            }
        }
    }
}
