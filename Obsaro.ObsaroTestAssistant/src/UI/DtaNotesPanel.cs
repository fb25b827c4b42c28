using Obsaro.SFRA6DataModel;
using Obsaro.UI.LeafPanels;
using Syncfusion.Windows.Forms.Tools;
namespace Obsaro.ObsaroTestAssistant.UI
{
    /// <summary>
    /// I am the Notes panel for the application.  
    /// </summary>
    public partial class DtaNotesPanel : NotesPanel
    {
        /// <summary>
        /// Tracks whether or not this is an apparatus or session note.  Guides SanitizeRtfEditor
        /// </summary>
        private EDTANotesType m_eNotesType;

        /// <summary>
        /// Index of the session whose note was last shown; -1 until the constructor reads the
        /// model. ResyncToModel compares against it to detect a session switch.
        /// </summary>
        private int m_iCurrentSession = -1;

        /// <summary>
        /// Constructor.  Creates instance of DtaNotesPanel.
        /// </summary>
        public DtaNotesPanel(EDTANotesType eNotesType)
        {
            m_eNotesType = eNotesType;
            // Captured before InitializeComponent so the first resync does not treat the starting
            // session as a change.
            m_iCurrentSession = DtaDispatcher.Model.CurrentDtaSessionIndex;
            InitializeComponent();
        }

        /// <summary>
        /// Given the model, decide which field out of the model I should display.  Could be the
        /// general session note or, if I know what I am displaying, I can give back the appropriate
        /// apparatus note.
        /// </summary>
        /// <returns>The RTF contained in the field of the model corresponding to my bindings.</returns>
        protected override string PullRtfFromModel()
        {
            string sRtfInDb = string.Empty;
            switch (m_eNotesType)
            {
                case EDTANotesType.Apparatus:  // get apparatus note
                    sRtfInDb = DtaDispatcher.Model.ApparatusNote;
                    break;
                case EDTANotesType.Session:  // get session note
                    sRtfInDb = DtaDispatcher.Model.CurrentDtaSession.SessionNote;
                    break;
                default:
                    // A notes type other than Apparatus or Session has no model field, so null is
                    // returned instead of converting an empty string.
                    return null;
            }

            return ConversionUtil.ConvertRawString(sRtfInDb);
        }

        /// <summary>
        /// Analagous to PullRtfFromModel, given the model, decides which field to send the given RTF
        /// to so that the model reflects what the user has changed the RTF to in this panel.
        /// </summary>
        /// <param name="sRtf">The RTF that is needed by the model to reflect the user's changes</param>
        protected override void PushRtfToModel(string sRtf)
        {
            // Only known types write to the model; any other type leaves the model unchanged and
            // does not flag a save.
            switch (m_eNotesType)
            {
                case EDTANotesType.Apparatus:  // push to apparatus note
                    DtaDispatcher.Model.ApparatusNote = sRtf;
                    this.Dispatcher.ModelNeedsSave = true;
                    break;
                case EDTANotesType.Session:  // push to session note
                    // Writes to whichever session is current at push time, not necessarily the one
                    // whose note was first loaded.
                    DtaDispatcher.Model.CurrentDtaSession.SessionNote = sRtf;
                    this.Dispatcher.ModelNeedsSave = true;
                    break;
            }
        }

        /// <summary>
        /// Resyncs this panel. For a session note, checks for an update when the current
        /// session has changed.
        /// </summary>
        protected override void ResyncToModel()
        {
            base.ResyncToModel();

            // Apparatus notes do not depend on the session, so only session notes react to a
            // session switch.
            if(m_eNotesType == EDTANotesType.Session)
            {
                int iCurrentSession = DtaDispatcher.Model.CurrentDtaSessionIndex;
                if(iCurrentSession != m_iCurrentSession)
                {
                    // Update is checked before storing the new index, so a later resync for the
                    // same session does not trigger it again.
                    CheckNeedsUpdate();
                    m_iCurrentSession = iCurrentSession;
                }
            }
        }
    }
}
