/*
 * Builds three controls that edit the external reference test preferences. Each control's change
 * handler writes its value straight into Dta.SessionPreferences and marks the panel dirty. OnLoad
 * copies the stored values into the controls with those handlers muted. Leave then saves to the
 * registry and notifies the model, but only if something changed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Obsaro.ObsaroTestAssistant.LocalizedStrings;
using Obsaro.SFRA6DataModel;

namespace Obsaro.ObsaroTestAssistant.UI
{
    /// <summary>
    /// Preferences of the external reference test: the test kV, and whether the loss factor is
    /// shown as power factor or dissipation factor and in which units. A change is written to the
    /// session preferences at once and saved to the registry when the panel is left.
    /// </summary>
    public class ExtRefPreferencesPanel : DtaLeafPanelBase
    {
        private NumericUpDown spinTestkV;
        private ComboBox cmbLossFactor;
        private ComboBox cmbLossFactorUnits;
        /// <summary>
        /// Set by any user edit and cleared after saving on Leave, so leaving the panel without
        /// edits never rewrites the registry.
        /// </summary>
        private bool m_bRegistryUpdateRequired;
        /// <summary>
        /// True only while OnLoad fills the controls, so that programmatic assignments neither
        /// write back to the preferences nor mark the panel dirty.
        /// </summary>
        private bool m_bIgnoreEvents;

        public ExtRefPreferencesPanel()
        {
            GroupBox grpExtRef = new GroupBox { Text = SR.ExtRef_ExternalReferenceTest, Location = new Point(20, 20), Size = new Size(360, 130) };
            // Minimum stays at the default 0, so the accepted range is 0 to 100 in steps of one
            // decimal place, matching the clamp in OnLoad.
            spinTestkV = new NumericUpDown { Location = new Point(200, 25), Width = 80, DecimalPlaces = 1, Maximum = 100 };
            // Binding to the enum values makes SelectedItem the boxed enum member, which the casts
            // in the handlers below rely on.
            cmbLossFactor = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(200, 55), Width = 140, DataSource = Enum.GetValues(typeof(EExtRefLossFactor)) };
            cmbLossFactorUnits = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(200, 85), Width = 140, DataSource = Enum.GetValues(typeof(EExtRefLossFactorUnits)) };
            grpExtRef.Controls.AddRange(new Control[] {
                new Label { Text = SR.ExtRef_MaxTestkV, Location = new Point(10, 28), AutoSize = true }, spinTestkV,
                new Label { Text = SR.ExtRef_LossFactor, Location = new Point(10, 58), AutoSize = true }, cmbLossFactor,
                new Label { Text = SR.ExtRef_LossFactorUnits, Location = new Point(10, 88), AutoSize = true }, cmbLossFactorUnits });
            Controls.Add(grpExtRef);

            spinTestkV.ValueChanged += (s, e) => { if (!m_bIgnoreEvents) { Dta.SessionPreferences.ExtRefTestkV = (double)spinTestkV.Value; m_bRegistryUpdateRequired = true; } };
            cmbLossFactor.SelectedIndexChanged += (s, e) => { if (!m_bIgnoreEvents) { Dta.SessionPreferences.ExtRefLossFactor = (EExtRefLossFactor)cmbLossFactor.SelectedItem; m_bRegistryUpdateRequired = true; } };
            cmbLossFactorUnits.SelectedIndexChanged += (s, e) => { if (!m_bIgnoreEvents) { Dta.SessionPreferences.ExtRefLossFactorUnits = (EExtRefLossFactorUnits)cmbLossFactorUnits.SelectedItem; m_bRegistryUpdateRequired = true; } };
            Leave += ExtRefPreferencesPanel_Leave;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            m_bIgnoreEvents = true;
            // Setting Value outside 0..100 would throw, so a stored 150 shows as 100 and -5 as 0.
            // The clamped value is not written back, because events are ignored here.
            spinTestkV.Value = (decimal)Math.Max(0, Math.Min(100, Dta.SessionPreferences.ExtRefTestkV));
            cmbLossFactor.SelectedItem = Dta.SessionPreferences.ExtRefLossFactor;
            cmbLossFactorUnits.SelectedItem = Dta.SessionPreferences.ExtRefLossFactorUnits;
            m_bIgnoreEvents = false;
        }

        private void ExtRefPreferencesPanel_Leave(object sender, EventArgs e)
        {
            if (m_bRegistryUpdateRequired)
            {
                Dta.SessionPreferences.SaveAllRegistrySettings(true);
                // The flag is cleared before notifying, so one batch of edits is saved only once.
                m_bRegistryUpdateRequired = false;
                NotifyModelChanged(true);
            }
        }
    }
}
