using System.Collections.Generic;
using System.Xml.Serialization;
using Obsaro.DtaCommon;
using Obsaro.IO;
using Obsaro.SFRA6DataModel.LocalizedStrings;

namespace Obsaro.SFRA6DataModel
{
    /// <summary>
    /// Shunt or series reactor (element "reactor"). A reactor with separable phases has 13
    /// overall rows, four for each phase and one for all phases together; with inseparable phases
    /// only the all-phases row.
    /// </summary>
    public class Reactor : Transformer
    {
        /// <summary>
        /// Insulation of the 13 rows by position: per phase the winding with and without guard,
        /// its prime and its interphase row, then all phases to ground (entry 12, also the only
        /// row of an inseparable reactor).
        /// </summary>
        public static EInsulation[] ReactorInsulationDefs =
        {
            EInsulation.CH_C1, EInsulation.CH, EInsulation.CH_PRIME, EInsulation.CH1,
            EInsulation.CH_C1, EInsulation.CH, EInsulation.CH_PRIME, EInsulation.CH1,
            EInsulation.CH_C1, EInsulation.CH, EInsulation.CH_PRIME, EInsulation.CH1,
            EInsulation.CH
        };

        private const int ROWS_PER_PHASE = 4;

        public Reactor()
            : base()
        {
            InitOverallTestRowCircuits(EApparatus.Reactor);
        }

        public Reactor Copy(DataModel oModel, bool bIncludeResults)
        {
            Reactor oNew = new Reactor();
            CopyTransformer(oNew, oModel, bIncludeResults);
            return oNew;
        }

        public override void InitializeTestLists()
        {
            base.InitializeTestLists();
            BuildOverallTestList(EReactorConfig.Separable_Phases);
            BuildManualDataConnections();
        }

        /// <summary>
        /// Replaces the overall rows with the rows of the configuration: all 13 for separable
        /// phases, else the single all-phases row.
        /// </summary>
        public void BuildOverallTestList(EReactorConfig eConfig)
        {
            if (eConfig == EReactorConfig.Inseparable_Phases)
            {
                m_cOverallTest = new List<OverallTest>();
                m_cOverallTest.Add(new OverallTest() { LineId = "1", Insulation = ReactorInsulationDefs[ReactorInsulationDefs.Length - 1] });
                return;
            }
            BuildOverallTestList(ReactorInsulationDefs);
        }

        /// <summary>
        /// The leads of each overall row, keyed by LineId: the high voltage lead on the phase
        /// under test and the measuring lead on the next, the all-phases row to ground.
        /// </summary>
        public Dictionary<string, string[]> OverallTestConnections(EHVMode eHVMode)
        {
            Dictionary<string, string[]> cConnections = new Dictionary<string, string[]>();
            for (int i = 0; i < OverallTests.Count; i++)
            {
                string[] asLeads = new string[2];
                asLeads[0] = SR.Connection_HV1;
                asLeads[1] = ((i / ROWS_PER_PHASE) < 3 && OverallTests.Count > 1) ? SR.Connection_M1 : SR.Connection_GND;
                cConnections[OverallTests[i].LineId] = asLeads;
            }
            return cConnections;
        }
    }
}
