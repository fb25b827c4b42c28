using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using Obsaro.DtaCommon;
using Obsaro.IO;

namespace Obsaro.SFRA6DataModel
{
    /// <summary>
    /// Dry type transformer (element "drytype-transformer"). Its overall test is taken twice: at
    /// 2 kV (DryTypeOverallTest) and as a tip-up test at rising voltage (DryTypeTipUpTest), both
    /// with the same 26 rows.
    /// </summary>
    public class DryTypeTransformer : Transformer
    {
        /// <summary>
        /// Insulation of the 26 rows of each list by position: three blocks of the eight
        /// high/low rows, then the high and low prime rows.
        /// </summary>
        public static EInsulation[] DryTypeTranformerInsulationDefs =
        {
            EInsulation.CH_CHL, EInsulation.CH, EInsulation.CHL_UST, EInsulation.CHL,
            EInsulation.CL_CHL, EInsulation.CL, EInsulation.CHL_UST, EInsulation.CHL,
            EInsulation.CH_CHL, EInsulation.CH, EInsulation.CHL_UST, EInsulation.CHL,
            EInsulation.CL_CHL, EInsulation.CL, EInsulation.CHL_UST, EInsulation.CHL,
            EInsulation.CH_CHL, EInsulation.CH, EInsulation.CHL_UST, EInsulation.CHL,
            EInsulation.CL_CHL, EInsulation.CL, EInsulation.CHL_UST, EInsulation.CHL,
            EInsulation.CH_PRIME, EInsulation.CL_PRIME
        };

        private List<DryTypeOverallTest> m_cDryTypeOverallTest = new List<DryTypeOverallTest>();
        private List<DryTypeOverallTest> m_cDryTypeTipUpTest = new List<DryTypeOverallTest>();

        public DryTypeTransformer()
            : base()
        {
            InitOverallTestRowCircuits(EApparatus.DryTypeTransformer);
        }

        [XmlArray("drytype-overall-test-set")]
        [XmlArrayItem("drytype-overall-test")]
        public List<DryTypeOverallTest> DryTypeOverallTest { get { return m_cDryTypeOverallTest; } set { m_cDryTypeOverallTest = value; } }

        [XmlArray("drytype-tipup-test-set")]
        [XmlArrayItem("drytype-tipup-test")]
        public List<DryTypeOverallTest> DryTypeTipUpTest { get { return m_cDryTypeTipUpTest; } set { m_cDryTypeTipUpTest = value; } }

        /// <summary>
        /// The 2 kV rows as overall rows; a new list each read, sharing the row objects.
        /// </summary>
        [XmlIgnore]
        public List<OverallTest> BaseOverallTests
        {
            get { return m_cDryTypeOverallTest.Cast<OverallTest>().ToList(); }
        }

        /// <summary>
        /// The tip-up rows as overall rows; a new list each read, sharing the row objects.
        /// </summary>
        [XmlIgnore]
        public List<OverallTest> BaseOverallTipUpTests
        {
            get { return m_cDryTypeTipUpTest.Cast<OverallTest>().ToList(); }
        }

        public DryTypeTransformer Copy(DataModel oModel, bool bIncludeResults)
        {
            DryTypeTransformer oNew = new DryTypeTransformer();
            CopyTransformer(oNew, oModel, bIncludeResults);
            oNew.DryTypeOverallTest = DataModel.CopyApparatusList<DryTypeOverallTest>(this.DryTypeOverallTest, oModel, bIncludeResults);
            oNew.DryTypeTipUpTest = DataModel.CopyApparatusList<DryTypeOverallTest>(this.DryTypeTipUpTest, oModel, bIncludeResults);
            return oNew;
        }

        public override void InitializeTestLists()
        {
            base.InitializeTestLists();
            BuildOverallTestList();
            m_cDryTypeTipUpTest = BuildRows();
            BuildManualDataConnections();
        }

        /// <summary>
        /// Replaces the 2 kV overall rows with one empty row per insulation definition.
        /// </summary>
        public void BuildOverallTestList()
        {
            m_cDryTypeOverallTest = BuildRows();
        }

        private static List<DryTypeOverallTest> BuildRows()
        {
            List<DryTypeOverallTest> cRows = new List<DryTypeOverallTest>();
            for (int i = 0; i < DryTypeTranformerInsulationDefs.Length; i++)
            {
                DryTypeOverallTest oTest = new DryTypeOverallTest();
                oTest.LineId = (i + 1).ToString();
                oTest.Insulation = DryTypeTranformerInsulationDefs[i];
                cRows.Add(oTest);
            }
            return cRows;
        }

        /// <summary>
        /// The 2 kV rows a report shows for this nameplate: every row that has a LineId.
        /// </summary>
        public List<DryTypeOverallTest> ActiveDryTypeOverallTestRows(Nameplate oNameplate)
        {
            return m_cDryTypeOverallTest.Where(oTest => !string.IsNullOrEmpty(oTest.LineId)).ToList();
        }

        /// <summary>
        /// The tip-up rows a report shows for this nameplate: every row that has a LineId.
        /// </summary>
        public List<DryTypeOverallTest> ActiveDryTypeTipUpTestRows(Nameplate oNameplate)
        {
            return m_cDryTypeTipUpTest.Where(oTest => !string.IsNullOrEmpty(oTest.LineId)).ToList();
        }

        /// <summary>
        /// High against low winding, each way with and without guard, and the core.
        /// </summary>
        protected override EInsResConnection[] ManualDataConnectionDefs
        {
            get
            {
                return new EInsResConnection[] { EInsResConnection.HiToLoEarth, EInsResConnection.HiToEarthGuardLo, EInsResConnection.LoToHiEarth, EInsResConnection.LoToEarthGuardHi, EInsResConnection.HiToLoGuardEarth, EInsResConnection.CoreToEarth };
            }
        }
    }
}
