/*
 * Adds the keyboard-support hook and a small nested record that groups the sub-types of the three
 * windings with a phase configuration.
 */
using System.Windows.Forms;
using Obsaro.UI.Grid;
using Obsaro.SFRA6DataModel;
using log4net;
using Obsaro.SFRA6DataModel.kb;

namespace Obsaro.ObsaroTestAssistant.UI
{
    public partial class ThreeWindingOverallPanel : DtaInnerTestRunPanelBase, ICellChangeListener, IKbSupport
    {
        /// <summary>
        /// Explicit implementation, so it is reachable only through an IKbSupport reference; it
        /// returns the panel's own TopLevelControl.
        /// </summary>
        Control IKbSupport.TopLevelControl => TopLevelControl;

        /// <summary>
        /// All four values are settable, so an instance can be changed after it is built.
        /// </summary>
        private class WindingMappings
        {
            private EWindingSubType m_eHVSubType;
            private EWindingSubType m_eLVSubType;
            private EWindingSubType m_eTVSubType;
            private EPhaseConfiguration m_ePhaseConfiguration;

            public EWindingSubType HVWindingSubType { get => m_eHVSubType; set => m_eHVSubType = value; }
            public EWindingSubType LVWindingSubType { get => m_eLVSubType; set => m_eLVSubType = value; }
            public EWindingSubType TVWindingSubType { get => m_eTVSubType; set => m_eTVSubType = value; }
            public EPhaseConfiguration PhaseConfiguration { get => m_ePhaseConfiguration; set => m_ePhaseConfiguration = value; }

            /// <summary>
            /// Assigns through the property setters without checks, so any enum value is stored as
            /// given.
            /// </summary>
            public WindingMappings(EWindingSubType eHV, EWindingSubType eLV, EWindingSubType eTV, EPhaseConfiguration ePhaseConfig)
            {
                HVWindingSubType = eHV;
                LVWindingSubType = eLV;
                TVWindingSubType = eTV;
                PhaseConfiguration = ePhaseConfig;
            }
        }
    }
}
