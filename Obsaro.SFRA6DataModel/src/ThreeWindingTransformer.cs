using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using Obsaro.DtaCommon;
using Obsaro.IO;
using Obsaro.SFRA6DataModel.LocalizedStrings;

namespace Obsaro.SFRA6DataModel
{
    /// <summary>
    /// Three winding power transformer (element "three-winding-transformer").
    /// </summary>
    public class ThreeWindingTransformer : Transformer
    {
        /// <summary>
        /// Insulation of the 34 overall rows by position: the twelve high/low/tertiary rows and the all-windings row of the legacy layout (rows 1 to 13), then the added rows 14 to 34, which repeat the twelve-row block.
        /// </summary>
        public static EInsulation[] ThreeWindingTranformerInsulationDefs =
        {
            EInsulation.CH_CHL,
            EInsulation.CH,
            EInsulation.CHL_UST,
            EInsulation.CHL,
            EInsulation.CL_CLT,
            EInsulation.CL,
            EInsulation.CLT_UST,
            EInsulation.CLT,
            EInsulation.CT_CHT,
            EInsulation.CT,
            EInsulation.CHT_UST,
            EInsulation.CHT,
            EInsulation.CH_CL_CT,
            EInsulation.CH_CHL,
            EInsulation.CH,
            EInsulation.CHL_UST,
            EInsulation.CHL,
            EInsulation.CL_CLT,
            EInsulation.CL,
            EInsulation.CLT_UST,
            EInsulation.CLT,
            EInsulation.CT_CHT,
            EInsulation.CT,
            EInsulation.CHT_UST,
            EInsulation.CHT,
            EInsulation.CH_CHL,
            EInsulation.CH,
            EInsulation.CHL_UST,
            EInsulation.CHL,
            EInsulation.CL_CLT,
            EInsulation.CL,
            EInsulation.CLT_UST,
            EInsulation.CLT,
            EInsulation.CT_CHT
        };

        public ThreeWindingTransformer()
            : base()
        {
            m_oM7WRTestsWinding3 = new M7WRTestAndConnections() { Winding = EWinding.Tertiary };
            InitOverallTestRowCircuits(EApparatus.ThreeWindingTransformer);
        }

        /// <summary>
        /// A copy of this transformer for oModel, with its results when bIncludeResults is set.
        /// </summary>
        public ThreeWindingTransformer Copy(DataModel oModel, bool bIncludeResults)
        {
            ThreeWindingTransformer oNew = new ThreeWindingTransformer();
            CopyTransformer(oNew, oModel, bIncludeResults);
            return oNew;
        }

        public override void InitializeTestLists()
        {
            base.InitializeTestLists();
            BuildOverallTestList();
            BuildManualDataConnections();
        }

        /// <summary>
        /// Replaces the overall rows with one empty row per insulation definition, LineId "1"
        /// upwards.
        /// </summary>
        public void BuildOverallTestList()
        {
            BuildOverallTestList(ThreeWindingTranformerInsulationDefs);
        }

        /// <summary>
        /// The overall rows a report shows for this nameplate: every row that has a LineId.
        /// </summary>
        public List<OverallTest> ActiveOverallTestRows(Nameplate oNameplate)
        {
            return OverallTests.Where(oTest => !string.IsNullOrEmpty(oTest.LineId)).ToList();
        }

        /// <summary>
        /// The leads of each overall row, keyed by LineId: rows that energize the high side
        /// (the first half of each block of rows) have the high voltage lead on the high winding
        /// and the measuring lead on the other; the rest are reversed.
        /// </summary>
        public Dictionary<string, string[]> OverallTestConnections(EHVMode eHVMode)
        {
            Dictionary<string, string[]> cConnections = new Dictionary<string, string[]>();
            int iBlock = 12;
            for (int i = 0; i < OverallTests.Count; i++)
            {
                string[] asLeads = new string[2];
                if ((i % iBlock) < iBlock / 2)
                {
                    asLeads[0] = SR.Connection_HV1;
                    asLeads[1] = SR.Connection_M1;
                }
                else
                {
                    asLeads[0] = SR.Connection_M1;
                    asLeads[1] = SR.Connection_HV1;
                }
                cConnections[OverallTests[i].LineId] = asLeads;
            }
            return cConnections;
        }

        /// <summary>
        /// High, low and tertiary windings against each other, each way with and without guard, and the core.
        /// </summary>
        protected override EInsResConnection[] ManualDataConnectionDefs
        {
            get
            {
                return new EInsResConnection[] { EInsResConnection.HiToLoEarth, EInsResConnection.HiToEarthGuardLo, EInsResConnection.LoToHiEarth, EInsResConnection.LoToEarthGuardHi, EInsResConnection.HiToLoGuardEarth, EInsResConnection.HiToTertEarth, EInsResConnection.HiToEarthGuardTert, EInsResConnection.TertToHiEarth, EInsResConnection.TertToEarthGuardHi, EInsResConnection.HiToTertGuardEarth, EInsResConnection.LoToTertEarth, EInsResConnection.LoToEarthGuardTert, EInsResConnection.TertToLoEarth, EInsResConnection.LoToTertGuardEarth, EInsResConnection.TertToEarthGuardLo, EInsResConnection.CoreToEarth };
            }
        }
    }
}
