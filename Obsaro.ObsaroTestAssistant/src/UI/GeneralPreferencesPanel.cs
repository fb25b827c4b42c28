#region

using System;
using System.Windows.Forms;
using BelreLio;
using Obsaro.ObsaroTestAssistant.LocalizedStrings;
using Obsaro.Preferences;
using Obsaro.UI.LeafPanels;

#endregion

namespace Obsaro.ObsaroTestAssistant.UI
{
    public partial class GeneralPreferencesPanel : LeafPanelBase
    {
        #region Construction / Destruction

        public GeneralPreferencesPanel()
        {
            InitializeComponent();

            InitializeLiterals();

            btnSelectLanguage.BackColor =
                StylePreferences.CommandBtnEnabledBGColor;
            btnSelectLanguage.ForeColor =
                StylePreferences.CommandBtnEnabledFGColor;

            //Event Handler to Show Function Selector on Exit..
            chkShowFunctionSelectorOnExit.CheckedChanged +=
                chkShowFunctionSelectorOnExit_CheckedChanged;

            chkAlwaysConfirmExit.CheckedChanged +=
                chkAlwaysConfirmExit_CheckedChanged;

            chkShowFunctionSelectorOnStartup.CheckedChanged +=
                chkShowFunctionSelectorOnStartup_CheckedChanged;

            chkShowLangDlg.Click += chkShowLangDlg_Click;

            btnSelectLanguage.Click += btnSelectLanguage_Click;

            chkCommunicationLogging.CheckedChanged +=
                 chkCommunicationsLogging_CheckChanged;

            this.grpLogging.Visible = false;
            this.chkCommunicationLogging.Visible = false;
            this.chkCommunicationLogging.Enabled = false;
            this.lblLoggingFootnote.Visible = false;
        }

        #endregion

        #region Implementation

        private void InitializeLiterals()
        {
            grpExit.Text = SR.PrefsExit_WhenLastWindowCloses;
            chkAlwaysConfirmExit.Text = SR.PrefsExit_AlwaysConfirmExit;
            chkShowFunctionSelectorOnExit.Text = SR.PrefsExit_ShowFunctionSelector;
            grpStart.Text = SR.PrefGen_WhenApplicationStarts;
            chkShowFunctionSelectorOnStartup.Text = SR.PrefGen_ShowFunctionSelector;
            chkShowLangDlg.Text = SR.PrefGen_LanguageDialogStartup;
            grpLanguage.Text = SR.PrefGen_Language;
            btnSelectLanguage.Text = SR.PrefGen_SelectLanguage;
            var dialogOwner = "DTA";

#if SFRA
            dialogOwner = "SFRA";
#endif
            lblLanguageFootnote.Text = SR.PrefGen_LanguageFootnote(dialogOwner);
            grpLogging.Text = SR.PrefGen_Logging;
            chkCommunicationLogging.Text = SR.PrefGen_CommunicationLogging;
            lblLoggingFootnote.Text = SR.PrefGen_LoggingFootnote(dialogOwner);
            grpDefaultNotesFontSize.Text = SR.PrefGen_DefaultNotesFontSize;
            lbl_FontSize.Text = SR.PrefGen_FontSize;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            FillForm();
        }

        void FillForm()
        {
            chkShowFunctionSelectorOnExit.Checked =
                Dta.SessionPreferences.ShowMeatballOnLastFormClose;

            chkShowFunctionSelectorOnStartup.Checked =
                Dta.SessionPreferences.ShowMeatballOnStartup;

            chkAlwaysConfirmExit.Checked =
                Dta.SessionPreferences.AlwaysConfirmExit;

            chkCommunicationLogging.Checked =
                Dta.SessionPreferences.CommunicationsLogging;

            spinner_FontSize.Value = (decimal)Dta.SessionPreferences.DefaultRtfEditorFontSize;

            bool bShowLangDlg =
                bool.Parse(
                           (string)
                           Application.UserAppDataRegistry.
                                       GetValue(Dta.SUPPRESS_LANGUAGE_DIALOG_KEY,
                                                "false"));

            chkShowLangDlg.Checked = !bShowLangDlg;
        }

        void chkShowFunctionSelectorOnExit_CheckedChanged(object sender,
                                                          EventArgs e)
        {
            Dta.SessionPreferences.ShowMeatballOnLastFormClose =
                chkShowFunctionSelectorOnExit.Checked;
            m_bRegistryUpdateRequired = true;
        }

        void chkAlwaysConfirmExit_CheckedChanged(object sender, EventArgs e)
        {
            if (chkAlwaysConfirmExit.Checked)
            {
                Dta.SessionPreferences.AlwaysConfirmExit = true;
            }
            else
            {
                Dta.SessionPreferences.AlwaysConfirmExit = false;
            }

            m_bRegistryUpdateRequired = true;
        }

        private void ExitBehaviorPanel_Leave(object sender, EventArgs e)
        {
            if (m_bRegistryUpdateRequired)
            {
                Dta.SessionPreferences.SaveAllRegistrySettings(true);
                m_bRegistryUpdateRequired = false;
            }
        }

        void chkShowFunctionSelectorOnStartup_CheckedChanged(object sender,
                                                             EventArgs e)
        {
            Dta.SessionPreferences.ShowMeatballOnStartup =
                chkShowFunctionSelectorOnStartup.Checked;
            m_bRegistryUpdateRequired = true;
        }
        private void chkShowLangDlg_Click(object sender, EventArgs e)
        {
            Application.UserAppDataRegistry.SetValue(
                            Dta.SUPPRESS_LANGUAGE_DIALOG_KEY,
                            !(chkShowLangDlg.Checked));
        }

        private void btnSelectLanguage_Click(object sender, EventArgs e)
        {
            if (Dta.SetupLocale(doDialog: true))
            {
                var dialogOwner = "DTA";
#if SFRA
                dialogOwner = "SFRA";
#endif
                MessageBox.Show(TopLevelControl, SR.PrefGen_LanguageFootnote(dialogOwner), dialogOwner,
                                MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void chkCommunicationsLogging_CheckChanged(object sender,
                                                    EventArgs e)
        {
            SetLoggerLevelToDebug(chkCommunicationLogging.Checked);
        }

        static public void SetLoggerLevelToDebug(bool bDebug)
        {
            string strLevel = "OFF";
            string strLoggerM7100NAK = string.Empty;
            string strLoggerM7100RelayControl = string.Empty;

            bool haveM7100NAKLogger = LogHelper.GetLoggerLevel(
                                                        "Obsaro.DtaInstrument.M7100NAK",
                                                        ref strLoggerM7100NAK);

            bool haveM7100RelayControlLogger = LogHelper.GetLoggerLevel(
                                                            "Obsaro.DtaInstrument.M7RelayControl",
                                                            ref strLoggerM7100RelayControl);

            if (bDebug)
            {
                strLevel = "DEBUG";
            }

            LogHelper.SetAllLoggerLevels(strLevel);

            if (haveM7100NAKLogger)
            {
                LogHelper.SetLoggerLevel("Obsaro.DtaInstrument.M7100NAK",
                                         strLoggerM7100NAK);
            }

            if (haveM7100RelayControlLogger)
            {
                LogHelper.SetLoggerLevel("Obsaro.DtaInstrument.M7RelayControl",
                                         strLoggerM7100RelayControl);
            }
        }

        private void spinner_FontSize_ValueChanged(object sender, EventArgs e)
        {
            Dta.SessionPreferences.DefaultRtfEditorFontSize = (float)spinner_FontSize.Value;
            m_bRegistryUpdateRequired = true;
        }
        #endregion
    }
}
