using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using Obsaro.DtaCommon;
using Obsaro.IO;
using Obsaro.SFRA6DataModel.LocalizedStrings;

namespace Obsaro.SFRA6DataModel
{
    /// <summary>
    /// Two winding power transformer (element "two-winding-transformer").
    /// </summary>
    public class TwoWindingTransformer : Transformer
    {
        /// <summary>
        /// Insulation of the 28 overall rows by position: three blocks of the eight high/low rows, the high and low prime rows, and the two rows kept from the legacy layout (old rows 9 and 10), which have no insulation.
        /// </summary>
        public static EInsulation[] TwoWindingTranformerInsulationDefs =
        {
            EInsulation.CH_CHL,
            EInsulation.CH,
            EInsulation.CHL_UST,
            EInsulation.CHL,
            EInsulation.CL_CHL,
            EInsulation.CL,
            EInsulation.CHL_UST,
            EInsulation.CHL,
            EInsulation.CH_CHL,
            EInsulation.CH,
            EInsulation.CHL_UST,
            EInsulation.CHL,
            EInsulation.CL_CHL,
            EInsulation.CL,
            EInsulation.CHL_UST,
            EInsulation.CHL,
            EInsulation.CH_CHL,
            EInsulation.CH,
            EInsulation.CHL_UST,
            EInsulation.CHL,
            EInsulation.CL_CHL,
            EInsulation.CL,
            EInsulation.CHL_UST,
            EInsulation.CHL,
            EInsulation.CH_PRIME,
            EInsulation.CL_PRIME,
            EInsulation.Undefined,
            EInsulation.Undefined
        };

        public TwoWindingTransformer()
            : base()
        {
            InitOverallTestRowCircuits(EApparatus.TwoWindingTransformer);
        }

        /// <summary>
        /// A copy of this transformer for oModel, with its results when bIncludeResults is set.
        /// </summary>
        public TwoWindingTransformer Copy(DataModel oModel, bool bIncludeResults)
        {
            TwoWindingTransformer oNew = new TwoWindingTransformer();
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
            BuildOverallTestList(TwoWindingTranformerInsulationDefs);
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
            int iBlock = 8;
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
