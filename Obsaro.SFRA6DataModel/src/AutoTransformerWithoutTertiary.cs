using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using Obsaro.DtaCommon;
using Obsaro.IO;
using Obsaro.SFRA6DataModel.LocalizedStrings;

namespace Obsaro.SFRA6DataModel
{
    /// <summary>
    /// Autotransformer without tertiary winding (element "autotransformer-without-tertiary"):
    /// one winding, so one overall row.
    /// </summary>
    public class AutoTransformerWithoutTertiary : Transformer
    {
        /// <summary>
        /// The single overall row tests the winding to ground.
        /// </summary>
        public static EInsulation[] AutoTranformerWithoutTertiaryInsulationDefs =
        {
            EInsulation.CH
        };

        public AutoTransformerWithoutTertiary()
            : base()
        {
            InitOverallTestRowCircuits(EApparatus.AutotransformerWithoutTertiary);
        }

        /// <summary>
        /// A copy of this transformer for oModel, with its results when bIncludeResults is set.
        /// </summary>
        public AutoTransformerWithoutTertiary Copy(DataModel oModel, bool bIncludeResults)
        {
            AutoTransformerWithoutTertiary oNew = new AutoTransformerWithoutTertiary();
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
            BuildOverallTestList(AutoTranformerWithoutTertiaryInsulationDefs);
        }
    }
}
