using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using Obsaro.DtaCommon;
using Obsaro.IO;
using Obsaro.SFRA6DataModel.LocalizedStrings;

namespace Obsaro.SFRA6DataModel
{
    /// <summary>
    /// Autotransformer with tertiary winding (element "autotransformer-with-tertiary"): the
    /// common high/low winding against the tertiary.
    /// </summary>
    public class AutoTransformerWithTertiary : Transformer
    {
        /// <summary>
        /// Insulation of the eight overall rows by position: the common winding (CH) and the tertiary (CT) each energized, with the interwinding CHT measured.
        /// </summary>
        public static EInsulation[] AutoTranformerWithTertiaryInsulationDefs =
        {
            EInsulation.CH_CHT,
            EInsulation.CH,
            EInsulation.CHT_UST,
            EInsulation.CHT,
            EInsulation.CT_CHT,
            EInsulation.CT,
            EInsulation.CHT_UST,
            EInsulation.CHT
        };

        public AutoTransformerWithTertiary()
            : base()
        {
            m_oM7WRTestsWinding3 = new M7WRTestAndConnections() { Winding = EWinding.Tertiary };
            InitOverallTestRowCircuits(EApparatus.AutotransformerWithTertiary);
        }

        /// <summary>
        /// A copy of this transformer for oModel, with its results when bIncludeResults is set.
        /// </summary>
        public AutoTransformerWithTertiary Copy(DataModel oModel, bool bIncludeResults)
        {
            AutoTransformerWithTertiary oNew = new AutoTransformerWithTertiary();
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
            BuildOverallTestList(AutoTranformerWithTertiaryInsulationDefs);
        }

        /// <summary>
        /// The common winding against the tertiary, each way with and without guard, and the core.
        /// </summary>
        protected override EInsResConnection[] ManualDataConnectionDefs
        {
            get
            {
                return new EInsResConnection[] { EInsResConnection.HiToTertEarth, EInsResConnection.HiToEarthGuardTert, EInsResConnection.TertToHiEarth, EInsResConnection.TertToEarthGuardHi, EInsResConnection.HiToTertGuardEarth, EInsResConnection.CoreToEarth };
            }
        }
    }
}
