/*
 * Shows the instrument-related session preferences as an editable form and writes each edit back
 * to Dta.SessionPreferences as soon as it is accepted. The constructor sets the labels and fills
 * the combo items. FillForm then copies the preferences into the controls on load and again on
 * every activation, with m_bIgnoreEvents set so that those writes are not read back as edits. The
 * change and Validated handlers store single values, turning a combo index into a bool (index !=
 * 0) or an enum by cast, and set m_bRegistryUpdateRequired. The Leave handler then persists
 * everything in one save. The HV source mode and default instrument type handlers also act on the
 * connected instrument or main form at once.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics.CodeAnalysis;

using Obsaro.Preferences;
using Obsaro.ObsaroTestAssistant.Test;

using LSR = Obsaro.ObsaroTestAssistant.LocalizedStrings;
using SFRALSR = Obsaro.SFRA6DataModel.LocalizedStrings;
using SHLSR = CysaRo.LocalizedStrings;

namespace Obsaro.ObsaroTestAssistant.UI
{
	/// <summary>
	/// An edit lands in the in-memory preferences the moment its handler runs, and a range-checked
	/// text box stores nothing until its Validated handler accepts the value. Only the registry
	/// write waits for the panel to lose focus.
	/// </summary>
	public class InstrumentConfigurationPanel : DtaLeafPanelBase
	{
		#region member variables

		/// <summary>
		/// Index 0 is No and index 1 is Yes. FillForm selects with Convert.ToInt32(bool), and the
		/// handlers read SelectedIndex != 0, so the order must stay No, Yes.
		/// </summary>
		protected string[] aYesNo = { LSR.SR.PrefsConfigNo, LSR.SR.PrefsConfigYes };
		/// <summary>
		/// The selected index is cast straight to ELineFrequency, so this order must match the
		/// enum's numeric values.
		/// </summary>
		protected string[] aFrequency = { SHLSR.SR.ELineFrequency_Hertz60, SHLSR.SR.ELineFrequency_Hertz50 };
		/// <summary>
		/// The handler casts the selected index to EFrequencyPCT, and FillForm selects by that
		/// enum's numeric value, so the order must match the enum.
		/// </summary>
		protected string[] aFrequencyRange = { LSR.SR.PrefsInstrument_FrequencyRange_PlusMinus5Percent,
											LSR.SR.PrefsInstrument_FrequencyRange_PlusMinus10Percent };

		/// <summary>
		/// This array is shared by the capacitance and inductance lists. Each index is cast
		/// straight to ECalculation, so the order must match that enum.
		/// </summary>
		protected string[] aCapIndModel = { LSR.SR.PrefsInstrument_SeriesModel,
										 LSR.SR.PrefsInstrument_ParallelModel };
		/// <summary>
		/// The selected index is cast to ERampMode, and FillForm selects with the enum's numeric
		/// value, so the order must match that enum.
		/// </summary>
		protected string[] aRampMode = { LSR.SR.PrefsInstrument_AutomaticallyRampVoltage, LSR.SR.PrefsInstrument_ManuallySetVoltage };

		/// <summary>
		/// Set by the change handlers and consumed in the Leave handler, which writes the
		/// preferences once when the panel loses focus.
		/// </summary>
		private bool m_bRegistryUpdateRequired;

		/// <summary>
		/// True while code fills the controls. Setting SelectedIndex or Value raises the change
		/// events, and without this guard those writes would echo back into the preferences and
		/// mark the panel dirty.
		/// </summary>
		private bool m_bIgnoreEvents;

		#endregion

		#region Constructor

		/// <summary>
		/// The order matters. InitializeComponent creates the controls that the next two calls set
		/// up. Selecting values waits for OnLoad, because the preferences are read through FillForm
		/// there.
		/// </summary>
		public InstrumentConfigurationPanel()
			: base()
		{
			InitializeComponent();

			InitializeLiterals();

			InitializeListBoxes();

			Dock = DockStyle.Fill;
		}

		/// <summary>
		/// Replaces the designer's placeholder texts, which start with "$", with localized strings.
		/// </summary>
		private void InitializeLiterals()
		{
			lblSafetySettings.Text = LSR.SR.PrefsInstrument_SafetySettings;
			lblLineFrequency.Text = LSR.SR.PrefsInstrument_Frequency;
			lblBeeperEnabled.Text = LSR.SR.PrefsInstrument_BeeperEnabled;
			lblSafetyProbeRequired.Text = LSR.SR.PrefsInstrument_SafetyStrobeRequired;
			lblLVLeadsEnforced.Text = LSR.SR.PrefsInstrument_LVLeadsRequired;
			lblInstrumentSettings.Text = LSR.SR.PrefsInstrument_InstrumentSettings;
			lblLineFrequency.Text = LSR.SR.PrefsInstrument_Frequency;
			lblFrequencyRange.Text = LSR.SR.PrefsInstrument_FrequencyRange;
			lblSettlingTime.Text = LSR.SR.PrefsInstrument_SettlingTimeDelay;
			lblDCTestTimeout.Text = LSR.SR.PrefsInstrument_WRTestTimeout;
			lblRampMode.Text = LSR.SR.PrefsInstrument_RampMode;
			lblM7HVSourceMode.Text = LSR.SR.PrefsInstrument_M7HVSourceMode;
			lblAutoRampVoltageStep.Text = LSR.SR.PrefsInstrument_AutoModeRampStep;
			lblManualSlowVoltageStep.Text = LSR.SR.PrefsInstrument_ManualModeSlowStep;
			lblManualFastVoltageStep.Text = LSR.SR.PrefsInstrument_ManualModeFastStep;
			lblAdvancedSettings.Text = LSR.SR.PrefsInstrument_AdvancedInstrumentSettings;
			lblCapacitanceModel.Text = LSR.SR.PrefsInstrument_CapacitanceModel;
			lblInductanceModel.Text = LSR.SR.PrefsInstrument_InductanceModel;
			lblCommRetries.Text = LSR.SR.PrefsInstrument_MaxCommRetries;
			lblTestingAllowedInOldSessions.Text = LSR.SR.PrefsInstrument_TestingAllowedInOldSessions;
			lblNewSessionDefaultInstrumentType.Text = LSR.SR.PrefsInstrument_NewSessionDefaultInstrumentType;
		}

		/// <summary>
		/// Adds items but selects none. Each list gets its selection later in FillForm.
		/// </summary>
		private void InitializeListBoxes()
		{
			m_bIgnoreEvents = true;

			cbBeeperEnabled.Items.AddRange(aYesNo);
			cbSafetyProbeRequired.Items.AddRange(aYesNo);
			cbLVLeadsEnforced.Items.AddRange(aYesNo);
			cbLineFrequency.Items.AddRange(aFrequency);
			cbFrequencyRange.Items.AddRange(aFrequencyRange);
			cbRampMode.Items.AddRange(aRampMode);

			// The item order must match DtaCommon.EHVMode, because the selected index is cast
			// directly to it.
			cbM7100HVSourceMode.Items.Add(LSR.SR.M7100HVSourceMode_DualHV);
			cbM7100HVSourceMode.Items.Add(LSR.SR.M7100HVSourceMode_SingleHV);

			// Both lists use the same strings, because both map to ECalculation. One array gives
			// the same labels in the same order.
			cbCapacitanceModel.Items.AddRange(aCapIndModel);
			cbInductanceModel.Items.AddRange(aCapIndModel);
			cbTestingAllowedInOldSessions.Items.AddRange(aYesNo);

			// These name the TestSetTypeChoice properties. The handler and FillForm read the
			// selection through SelectedItem and its Value, not through SelectedValue.
			cbNewSessionDefaultInstrumentType.DisplayMember = "Text";
			cbNewSessionDefaultInstrumentType.ValueMember = "Value";
			// Only the M4000 label comes from localized strings. The M7100 and M7200 entries show
			// their literal model names.
			cbNewSessionDefaultInstrumentType.Items.Add(
				new TestSetTypeChoice(SFRALSR.SR.ETestSetType_M4000, SFRA6DataModel.ETestSetType.M4000));
			cbNewSessionDefaultInstrumentType.Items.Add(
				new TestSetTypeChoice("M7100", SFRA6DataModel.ETestSetType.M7100));
			cbNewSessionDefaultInstrumentType.Items.Add(
				new TestSetTypeChoice("M7200", SFRA6DataModel.ETestSetType.M7200));

			m_bIgnoreEvents = false;
		}

		/// <summary>
		/// A combo item that pairs a display label with its test set type. ToString returns the
		/// label, so the list shows Text.
		/// </summary>
		private class TestSetTypeChoice
		{
			public string Text { get; set; }
			public SFRA6DataModel.ETestSetType Value { get; set; }
			public TestSetTypeChoice(string sLabel, SFRA6DataModel.ETestSetType eTestSetType)
			{
				Text = sLabel;
				Value = eTestSetType;
			}

			public override string ToString()
			{
				return Text;
			}
		}

		#endregion

		#region InstrumentConfigurationPanel Private Methods

		/// <summary>
		/// Enum.ToObject does not check that the number is a defined member. An index beyond the
		/// enum's members still produces a value.
		/// </summary>
		public T IntToEnum<T>(int number)
		{
			return (T)Enum.ToObject(typeof(T), number);
		}

		/// <summary>
		/// Copies the stored preferences into the controls. Every assignment runs with events
		/// suppressed.
		/// </summary>
		private void FillForm()
		{
			// The preferences object is fetched once, and all control values below are read from
			// it.
			SFRA6DataModel.SessionDtaPreferences prefs = Dta.SessionPreferences;

			m_bIgnoreEvents = true;
			// Each index must be within the item count, or the SelectedIndex setter throws
			// ArgumentOutOfRangeException.
			cbBeeperEnabled.SelectedIndex = Convert.ToInt32(prefs.BeeperEnabled);
			cbSafetyProbeRequired.SelectedIndex = Convert.ToInt32(prefs.RequireSafetyStrobe);
			cbLVLeadsEnforced.SelectedIndex = Convert.ToInt32(prefs.InsertEnforced);
			// The stored enum value is used as the index, so a value of 1 selects the second entry
			// of aFrequency.
			cbLineFrequency.SelectedIndex = Convert.ToInt32(prefs.LineFrequency);
			cbFrequencyRange.SelectedIndex = Convert.ToInt32(prefs.FrequencyRange);
			cbM7100HVSourceMode.SelectedIndex = Convert.ToInt32(prefs.M7100HVSourceMode);
			cbCapacitanceModel.SelectedIndex = Convert.ToInt32(prefs.CapacitanceModel);
			cbInductanceModel.SelectedIndex = Convert.ToInt32(prefs.InductanceModel);

			txSettlingTime.Text = prefs.SettlingTime.ToString();
			txAutoRampVoltageStep.Text = prefs.VoltageStep.ToString();
			txManualSlowVoltageStep.Text = prefs.ManualSlowVoltageStep.ToString();
			txManualFastVoltageStep.Text = prefs.ManualFastVoltageStep.ToString();
			txCommFailureRetries.Text = prefs.MaxCommFailureRetries.ToString();

			cbRampMode.SelectedIndex = Convert.ToInt32(prefs.RampMode);

			// NumericUpDown throws ArgumentOutOfRangeException unless the value is within the
			// spinner's 1 to 60 minimum and maximum.
			spinner_DCTimeout.Value = prefs.DCTestTimeout;

			cbTestingAllowedInOldSessions.SelectedIndex = Convert.ToInt32(prefs.TestingAllowedInOldTestSessions);

			// If no item matches the stored type, the current selection is left as it is.
			foreach (TestSetTypeChoice choice in cbNewSessionDefaultInstrumentType.Items)
			{
				if (choice.Value == prefs.NewSessionDefaultInstrumentType)
				{
					cbNewSessionDefaultInstrumentType.SelectedItem = choice;
					break;
				}
			}

			// The user cannot edit the frequency when the connected instrument reports its own
			// line frequency. With no instrument selected, the field stays editable.
			bool bCanChangeFrequency = true;
			if (DTAInstrument.SelectedInstrument != null)
				bCanChangeFrequency = !DTAInstrument.SelectedInstrument.InstrumentDeterminedLineFrequency;
			cbLineFrequency.Enabled = bCanChangeFrequency;

			m_bIgnoreEvents = false;
		}

		#endregion

		#region InstrumentConfigurationPanel Protected Methods

		/// <summary>
		/// The base OnLoad runs first, and the controls are filled after it.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

			// FillForm runs on load and again on every activation, so the panel shows preferences
			// that were changed elsewhere.
			FillForm();
		}

		/// <summary>
		/// After the base activation, the controls are filled again from the preferences.
		/// </summary>
		public override void OnActivated()
		{
			base.OnActivated();

			FillForm();
		}

		#endregion

		#region Event Handlers

		private void cbBeeperEnabled_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (m_bIgnoreEvents)
				return;

			// Index 0 is No, so any other index stores true. For example, selecting Yes (index 1)
			// enables the beeper.
			Dta.SessionPreferences.BeeperEnabled = cbBeeperEnabled.SelectedIndex != 0;
			m_bRegistryUpdateRequired = true;
		}

		private void cbSafetyProbeRequired_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (m_bIgnoreEvents)
				return;

			Dta.SessionPreferences.RequireSafetyStrobe = cbSafetyProbeRequired.SelectedIndex != 0;
			m_bRegistryUpdateRequired = true;
		}

		private void cbLVLeadsEnforced_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (m_bIgnoreEvents)
				return;

			Dta.SessionPreferences.InsertEnforced = cbLVLeadsEnforced.SelectedIndex != 0;
			m_bRegistryUpdateRequired = true;
		}

		private void cbLineFrequency_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (m_bIgnoreEvents)
				return;

			// IntToEnum turns the position into ELineFrequency. The list only allows a change
			// while the connected instrument does not report its own line frequency.
			Dta.SessionPreferences.LineFrequency = IntToEnum<Infrastructure.ELineFrequency>(cbLineFrequency.SelectedIndex);
			m_bRegistryUpdateRequired = true;
		}

		private void cbFrequencyRange_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (m_bIgnoreEvents)
				return;

			Dta.SessionPreferences.FrequencyRange = IntToEnum<SFRA6DataModel.EFrequencyPCT>(cbFrequencyRange.SelectedIndex);
			m_bRegistryUpdateRequired = true;
		}

		/// <summary>
		/// Runs after the text box loses focus. A rejected value is replaced with the stored
		/// preference, so the box never keeps an unsaved entry.
		/// </summary>
		private void txSettlingTime_Validated(object sender, EventArgs e)
		{
			if (m_bIgnoreEvents)
				return;

			try
			{
				{
					// For example, "2.5" is stored, "-1" shows the range message, and "abc" shows
					// the numeric message. In every rejected case the box is reset to the stored
					// value.
					double dValue = Convert.ToDouble(txSettlingTime.Text);
					// Zero is accepted. A bare Exception sends negative values to the range
					// message, while FormatException, including for empty text, gets the numeric
					// message.
					if (dValue < 0)
						throw new Exception();

					Dta.SessionPreferences.SettlingTime = dValue;
					m_bRegistryUpdateRequired = true;
				}
			}
			catch (Exception ex)
			{
				if (ex is FormatException)
					MessageBox.Show(LSR.SR.PrefsInstrument_SettlingTimeMustBeNumeric, LSR.SR.PrefsConfigError);
				else
					MessageBox.Show(LSR.SR.PrefsInstrument_SettlingTimeRange, LSR.SR.PrefsConfigError);

				// Setting Text here does not raise Validated again, because that event only
				// follows a loss of focus.
				txSettlingTime.Text = Dta.SessionPreferences.SettlingTime.ToString();
			}
		}

		private void cbRampMode_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (m_bIgnoreEvents)
				return;

			Dta.SessionPreferences.RampMode = IntToEnum<SFRA6DataModel.ERampMode>(cbRampMode.SelectedIndex);
			m_bRegistryUpdateRequired = true;
		}

		private void txAutoRampVoltageStep_Validated(object sender, EventArgs e)
		{
			if (m_bIgnoreEvents)
				return;

			try
			{
				{
					// Text with a fraction such as "2.5" fails to parse and shows the integer
					// message. "0" parses but fails the lower bound and shows the range message.
					int iValue = Convert.ToInt32(txAutoRampVoltageStep.Text);
					// Only a lower bound of 1 applies here. Overflowing text makes Convert throw
					// OverflowException, which shows the range message.
					if (iValue < 1)
						throw new Exception();

					Dta.SessionPreferences.VoltageStep = iValue;
					m_bRegistryUpdateRequired = true;
				}
			}
			catch (Exception ex)
			{
				if (ex is FormatException)
					MessageBox.Show(LSR.SR.PrefsInstrument_AutoModeRampStepMustBeInteger, LSR.SR.PrefsConfigError);
				else
					MessageBox.Show(LSR.SR.PrefsInstrument_AutoModeRampStepRange, LSR.SR.PrefsConfigError);

				// The box is reset to the last accepted step, and the preference keeps its old
				// value.
				txAutoRampVoltageStep.Text = Dta.SessionPreferences.VoltageStep.ToString();
			}
		}

		private void txManualSlowVoltageStep_Validated(object sender, EventArgs e)
		{
			if (m_bIgnoreEvents)
				return;

			try
			{
				{
					int iValue = Convert.ToInt32(txManualSlowVoltageStep.Text);
					// Accepts 1 to 1000 inclusive. For example, 0 or 1001 shows the range message
					// and restores the stored step.
					if (iValue < 1 || iValue > 1000)
						throw new Exception();

					Dta.SessionPreferences.ManualSlowVoltageStep = iValue;
					m_bRegistryUpdateRequired = true;
				}
			}
			catch (Exception ex)
			{
				if (ex is FormatException)
					MessageBox.Show(LSR.SR.PrefsInstrument_ManualModeSlowStepMustBeInteger, LSR.SR.PrefsConfigError);
				else
					MessageBox.Show(LSR.SR.PrefsInstrument_ManualModeSlowStepRange, LSR.SR.PrefsConfigError);

				txManualSlowVoltageStep.Text = Dta.SessionPreferences.ManualSlowVoltageStep.ToString();
			}
		}

		private void txManualFastVoltageStep_Validated(object sender, EventArgs e)
		{
			if (m_bIgnoreEvents)
				return;

			try
			{
				{
					// Uses the same 1 to 1000 inclusive range as the slow step, but the two steps
					// are not checked against each other.
					int iValue = Convert.ToInt32(txManualFastVoltageStep.Text);
					if (iValue < 1 || iValue > 1000)
						throw new Exception();

					Dta.SessionPreferences.ManualFastVoltageStep = iValue;
					m_bRegistryUpdateRequired = true;
				}
			}
			catch (Exception ex)
			{
				if (ex is FormatException)
					MessageBox.Show(LSR.SR.PrefsInstrument_ManualModeFastStepMustBeInteger, LSR.SR.PrefsConfigError);
				else
					MessageBox.Show(LSR.SR.PrefsInstrument_ManualModeFastStepRange, LSR.SR.PrefsConfigError);

				txManualFastVoltageStep.Text = Dta.SessionPreferences.ManualFastVoltageStep.ToString();
			}
		}

		private void txCommFailureRetries_Validated(object sender, EventArgs e)
		{
			if (m_bIgnoreEvents)
				return;

			try
			{
				{
					// For example, "10" is stored, "11" or "-1" shows the range message, and "x"
					// shows the integer message.
					int iValue = Convert.ToInt32(txCommFailureRetries.Text);
					// Accepts 0 to 10 inclusive, so 0 means no retries.
					if (iValue < 0 || iValue > 10)
						throw new Exception();

					Dta.SessionPreferences.MaxCommFailureRetries = iValue;
					m_bRegistryUpdateRequired = true;
				}
			}
			catch (Exception e2)
			{
				if (e2 is FormatException)
					MessageBox.Show(LSR.SR.PrefsInstrument_MaxCommFailureRetriesMustBeInteger, LSR.SR.PrefsConfigError);
				else
					MessageBox.Show(LSR.SR.PrefsInstrument_MaxCommFailureRetriesRange, LSR.SR.PrefsConfigError);

				txCommFailureRetries.Text = Dta.SessionPreferences.MaxCommFailureRetries.ToString();
			}
		}

		private void cbCapacitanceModel_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (m_bIgnoreEvents)
				return;

			// Uses the same index-to-ECalculation cast as the inductance handler, because both
			// lists hold aCapIndModel.
			Dta.SessionPreferences.CapacitanceModel = IntToEnum<SFRA6DataModel.ECalculation>(cbCapacitanceModel.SelectedIndex);
			m_bRegistryUpdateRequired = true;
		}

		private void cbInductanceModel_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (m_bIgnoreEvents)
				return;

			Dta.SessionPreferences.InductanceModel = IntToEnum<SFRA6DataModel.ECalculation>(cbInductanceModel.SelectedIndex);
			m_bRegistryUpdateRequired = true;
		}

		/// <summary>
		/// Edits made while the panel has focus are gathered and saved here in one call.
		/// </summary>
		private void InstrumentConfigurationPanel_Leave(object sender, EventArgs e)
		{
			// Nothing is written unless a handler changed a value since the last save.
			if (m_bRegistryUpdateRequired)
			{
				// The registry is written before the model is notified, so listeners see the saved
				// state.
				Dta.SessionPreferences.SaveAllRegistrySettings(true);
				// The flag is cleared before notifying, so a later Leave with no edits does not
				// save again.
				m_bRegistryUpdateRequired = false;
				NotifyModelChanged(true);
			}
		}

		private void cbM7100HVSourceMode_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (m_bIgnoreEvents)
				return;

			// The stored mode is written and flagged for saving, like the other settings, before
			// the instrument is updated.
			Dta.SessionPreferences.M7100HVSourceMode = IntToEnum<DtaCommon.EHVMode>(cbM7100HVSourceMode.SelectedIndex);
			m_bRegistryUpdateRequired = true;
			// The lead count is pushed to the connected instrument at once: 2 for DualHV and 1 for
			// any other mode.
			if (DTAInstrument.SelectedInstrument != null)
			{
				// For example, choosing SingleHV sets 1 lead on the selected instrument. With no
				// instrument selected, only the preference changes.
				DTAInstrument.SelectedInstrument.Capabilities.UserSpecifiedHVLeads = (Dta.SessionPreferences.M7100HVSourceMode == DtaCommon.EHVMode.DualHV) ? 2 : 1;
			}

			// Unlike most settings, this one notifies the model right away instead of waiting for
			// Leave.
			NotifyModelChanged(true);
		}

		private void spinner_DCTimeout_ValueChanged(object sender, EventArgs e)
		{
			if (m_bIgnoreEvents)
				return;

			// The spinner keeps whole numbers from 1 to 60, so the decimal-to-int cast drops
			// nothing.
			Dta.SessionPreferences.DCTestTimeout = (int)spinner_DCTimeout.Value;
			m_bRegistryUpdateRequired = true;
		}

		private void cbTestingAllowedInOldSessions_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (m_bIgnoreEvents)
				return;

			// Index 0 is No. Like the mode handler, this one notifies at once, but it passes
			// false.
			Dta.SessionPreferences.TestingAllowedInOldTestSessions = cbTestingAllowedInOldSessions.SelectedIndex != 0;
			m_bRegistryUpdateRequired = true;
			NotifyModelChanged(false);
		}

		private void cbNewSessionDefaultInstrumentType_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (m_bIgnoreEvents)
				return;

			// The cast is sound because this list only ever holds TestSetTypeChoice items.
			SFRA6DataModel.ETestSetType eSelectedValue = ((TestSetTypeChoice)cbNewSessionDefaultInstrumentType.SelectedItem).Value;
			// Reselecting the same type changes nothing and skips the instrument switch.
			if (eSelectedValue != Dta.SessionPreferences.NewSessionDefaultInstrumentType)
			{
				Dta.SessionPreferences.NewSessionDefaultInstrumentType = eSelectedValue;
				m_bRegistryUpdateRequired = true;

				// Changing the model means that a new type of instrument would be supported.
				DTAInstrument.SetSessionInstrument(DtaDispatcher.Model);
				DtaDispatcher.DtaMainForm.SetInstrumentSpecificTabVisibility(DTAInstrument.SelectedInstrumentType);

				NotifyModelChanged(false);
			}
		}
		#endregion

		#region Component Designer generated code

		/// <summary>
		/// Holds the components created with it, such as errorProvider1, and Dispose releases them.
		/// </summary>
		private IContainer components;
		private ErrorProvider errorProvider1;
		private TableLayoutPanel tableLayoutPanel1;
		private TextBox txManualSlowVoltageStep;
		private ComboBox cbLVLeadsEnforced;
		private Label lblLVLeadsEnforced;
		private Label lblBeeperEnabled;
		private Label lblSafetyProbeRequired;
		private Label lblLineFrequency;
		private Label lblFrequencyRange;
		private Label lblSettlingTime;
		private TextBox txSettlingTime;
		private ComboBox cbBeeperEnabled;
		private ComboBox cbSafetyProbeRequired;
		private Label lblCapacitanceModel;
		private Label lblInductanceModel;
		private Label lblSafetySettings;
		private Label lblInstrumentSettings;
		private Label lblAdvancedSettings;
		private ComboBox cbFrequencyRange;
		private ComboBox cbCapacitanceModel;
		private ComboBox cbInductanceModel;
		private Label lblAutoRampVoltageStep;
		private TextBox txAutoRampVoltageStep;
		private ComboBox cbLineFrequency;
		private Label lblManualSlowVoltageStep;
		private Label lblManualFastVoltageStep;
		private TextBox txManualFastVoltageStep;
		private Label lblRampMode;
		private ComboBox cbRampMode;
		private Label lblM7HVSourceMode;
		private ComboBox cbM7100HVSourceMode;
		private Label lblCommRetries;
		private TextBox txCommFailureRetries;
		private Label lblDCTestTimeout;
		/// <summary>
		/// This is the only NumericUpDown control. Its designer range of 1 to 60 limits both user
		/// input and the values FillForm may assign.
		/// </summary>
		private NumericUpDown spinner_DCTimeout;
		private Label lblTestingAllowedInOldSessions;
		private Label lblNewSessionDefaultInstrumentType;
		private ComboBox cbTestingAllowedInOldSessions;
		private ComboBox cbNewSessionDefaultInstrumentType;

		/// <summary>
		/// The container is disposed only on an explicit dispose, never on finalization, and the
		/// base class then releases the child controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds a 19-row, 4-column table. Column 0 holds the section headings (rows 0, 4 and 14),
		/// column 1 the right-anchored labels, column 2 the editors, and column 3 is a fixed
		/// 34-pixel margin. Rows 3 and 13 are fixed 7-pixel gaps between sections. The method also
		/// wires SelectedIndexChanged for each combo, Validated for each text box, ValueChanged for
		/// the spinner and the panel's Leave handler. Any of these wired handlers that is renamed
		/// must be renamed here too.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			this.errorProvider1 = new ErrorProvider(this.components);
			this.spinner_DCTimeout = new NumericUpDown();
			this.lblDCTestTimeout = new Label();
			this.txCommFailureRetries = new TextBox();
			this.lblCommRetries = new Label();
			this.cbM7100HVSourceMode = new ComboBox();
			this.lblM7HVSourceMode = new Label();
			this.cbRampMode = new ComboBox();
			this.lblRampMode = new Label();
			this.txManualFastVoltageStep = new TextBox();
			this.lblManualFastVoltageStep = new Label();
			this.lblManualSlowVoltageStep = new Label();
			this.cbLineFrequency = new ComboBox();
			this.txAutoRampVoltageStep = new TextBox();
			this.lblAutoRampVoltageStep = new Label();
			this.cbInductanceModel = new ComboBox();
			this.cbCapacitanceModel = new ComboBox();
			this.cbFrequencyRange = new ComboBox();
			this.lblAdvancedSettings = new Label();
			this.lblInstrumentSettings = new Label();
			this.lblSafetySettings = new Label();
			this.lblInductanceModel = new Label();
			this.lblCapacitanceModel = new Label();
			this.cbSafetyProbeRequired = new ComboBox();
			this.cbBeeperEnabled = new ComboBox();
			this.txSettlingTime = new TextBox();
			this.lblSettlingTime = new Label();
			this.lblFrequencyRange = new Label();
			this.lblLineFrequency = new Label();
			this.lblSafetyProbeRequired = new Label();
			this.lblBeeperEnabled = new Label();
			this.lblLVLeadsEnforced = new Label();
			this.cbLVLeadsEnforced = new ComboBox();
			this.txManualSlowVoltageStep = new TextBox();
			this.tableLayoutPanel1 = new TableLayoutPanel();
			this.lblTestingAllowedInOldSessions = new Label();
			this.lblNewSessionDefaultInstrumentType = new Label();
			this.cbTestingAllowedInOldSessions = new ComboBox();
			this.cbNewSessionDefaultInstrumentType = new ComboBox();
			((ISupportInitialize)(this.errorProvider1)).BeginInit();
			((ISupportInitialize)(this.spinner_DCTimeout)).BeginInit();
			this.tableLayoutPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// errorProvider1
			// 
			this.errorProvider1.ContainerControl = this;
			// 
			// spinner_DCTimeout
			// 
			this.spinner_DCTimeout.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.spinner_DCTimeout.ForeColor = Color.DarkBlue;
			this.spinner_DCTimeout.Location = new Point(514, 178);
			this.spinner_DCTimeout.Maximum = new decimal(new int[] { 60, 0, 0, 0 });
			this.spinner_DCTimeout.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.spinner_DCTimeout.Name = "spinner_DCTimeout";
			this.spinner_DCTimeout.Size = new Size(42, 22);
			this.spinner_DCTimeout.TabIndex = 63;
			this.spinner_DCTimeout.Value = new decimal(new int[] { 1, 0, 0, 0 });
			this.spinner_DCTimeout.ValueChanged += new EventHandler(this.spinner_DCTimeout_ValueChanged);
			// 
			// lblDCTestTimeout
			// 
			this.lblDCTestTimeout.Anchor = AnchorStyles.Right;
			this.lblDCTestTimeout.AutoSize = true;
			this.lblDCTestTimeout.Font = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lblDCTestTimeout.ForeColor = Color.DarkBlue;
			this.lblDCTestTimeout.Location = new Point(329, 182);
			this.lblDCTestTimeout.Name = "lblDCTestTimeout";
			this.lblDCTestTimeout.Size = new Size(179, 14);
			this.lblDCTestTimeout.TabIndex = 62;
			this.lblDCTestTimeout.Text = "$DC Test Timeout (minutes)";
			// 
			// txCommFailureRetries
			// 
			this.txCommFailureRetries.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.txCommFailureRetries.ForeColor = Color.DarkBlue;
			this.txCommFailureRetries.Location = new Point(514, 409);
			this.txCommFailureRetries.Name = "txCommFailureRetries";
			this.txCommFailureRetries.Size = new Size(100, 22);
			this.txCommFailureRetries.TabIndex = 15;
			this.txCommFailureRetries.Validated += new EventHandler(this.txCommFailureRetries_Validated);
			// 
			// lblCommRetries
			// 
			this.lblCommRetries.Anchor = AnchorStyles.Right;
			this.lblCommRetries.AutoSize = true;
			this.lblCommRetries.Font = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lblCommRetries.Location = new Point(239, 413);
			this.lblCommRetries.Name = "lblCommRetries";
			this.lblCommRetries.Size = new Size(269, 14);
			this.lblCommRetries.TabIndex = 61;
			this.lblCommRetries.Text = "$Max Retries after Communications Failure";
			// 
			// cbM7100HVSourceMode
			// 
			this.cbM7100HVSourceMode.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cbM7100HVSourceMode.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.cbM7100HVSourceMode.ForeColor = Color.DarkBlue;
			this.cbM7100HVSourceMode.FormattingEnabled = true;
			this.cbM7100HVSourceMode.Location = new Point(514, 318);
			this.cbM7100HVSourceMode.Name = "cbM7100HVSourceMode";
			this.cbM7100HVSourceMode.Size = new Size(121, 22);
			this.cbM7100HVSourceMode.TabIndex = 11;
			this.cbM7100HVSourceMode.SelectedIndexChanged += new EventHandler(this.cbM7100HVSourceMode_SelectedIndexChanged);
			// 
			// lblM7HVSourceMode
			// 
			this.lblM7HVSourceMode.Anchor = AnchorStyles.Right;
			this.lblM7HVSourceMode.AutoSize = true;
			this.lblM7HVSourceMode.Font = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lblM7HVSourceMode.ForeColor = Color.DarkBlue;
			this.lblM7HVSourceMode.Location = new Point(345, 322);
			this.lblM7HVSourceMode.Name = "lblM7100HVSourceMode";
			this.lblM7HVSourceMode.Size = new Size(163, 14);
			this.lblM7HVSourceMode.TabIndex = 60;
			this.lblM7HVSourceMode.Text = "$M7100 HV Source Mode";
			// 
			// cbRampMode
			// 
			this.cbRampMode.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cbRampMode.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.cbRampMode.ForeColor = Color.DarkBlue;
			this.cbRampMode.FormattingEnabled = true;
			this.cbRampMode.Location = new Point(514, 206);
			this.cbRampMode.Name = "cbRampMode";
			this.cbRampMode.Size = new Size(220, 22);
			this.cbRampMode.TabIndex = 7;
			this.cbRampMode.SelectedIndexChanged += new EventHandler(this.cbRampMode_SelectedIndexChanged);
			// 
			// lblRampMode
			// 
			this.lblRampMode.Anchor = AnchorStyles.Right;
			this.lblRampMode.AutoSize = true;
			this.lblRampMode.Font = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lblRampMode.ForeColor = Color.DarkBlue;
			this.lblRampMode.Location = new Point(420, 210);
			this.lblRampMode.Name = "lblRampMode";
			this.lblRampMode.Size = new Size(88, 14);
			this.lblRampMode.TabIndex = 58;
			this.lblRampMode.Text = "$Ramp Mode";
			// 
			// txManualFastVoltageStep
			// 
			this.txManualFastVoltageStep.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.txManualFastVoltageStep.ForeColor = Color.DarkBlue;
			this.txManualFastVoltageStep.Location = new Point(514, 290);
			this.txManualFastVoltageStep.Name = "txManualFastVoltageStep";
			this.txManualFastVoltageStep.Size = new Size(100, 22);
			this.txManualFastVoltageStep.TabIndex = 10;
			this.txManualFastVoltageStep.Validated += new EventHandler(this.txManualFastVoltageStep_Validated);
			// 
			// lblManualFastVoltageStep
			// 
			this.lblManualFastVoltageStep.Anchor = AnchorStyles.Right;
			this.lblManualFastVoltageStep.AutoSize = true;
			this.lblManualFastVoltageStep.Font = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lblManualFastVoltageStep.ForeColor = Color.DarkBlue;
			this.lblManualFastVoltageStep.Location = new Point(305, 294);
			this.lblManualFastVoltageStep.Name = "lblManualFastVoltageStep";
			this.lblManualFastVoltageStep.Size = new Size(203, 14);
			this.lblManualFastVoltageStep.TabIndex = 56;
			this.lblManualFastVoltageStep.Text = "$Manual Mode Fast Step (volts)";
			// 
			// lblManualSlowVoltageStep
			// 
			this.lblManualSlowVoltageStep.Anchor = AnchorStyles.Right;
			this.lblManualSlowVoltageStep.AutoSize = true;
			this.lblManualSlowVoltageStep.Font = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lblManualSlowVoltageStep.ForeColor = Color.DarkBlue;
			this.lblManualSlowVoltageStep.Location = new Point(300, 266);
			this.lblManualSlowVoltageStep.Name = "lblManualSlowVoltageStep";
			this.lblManualSlowVoltageStep.Size = new Size(208, 14);
			this.lblManualSlowVoltageStep.TabIndex = 55;
			this.lblManualSlowVoltageStep.Text = "$Manual Mode Slow Step (volts)";
			// 
			// cbLineFrequency
			// 
			this.cbLineFrequency.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cbLineFrequency.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.cbLineFrequency.ForeColor = Color.DarkBlue;
			this.cbLineFrequency.FormattingEnabled = true;
			this.cbLineFrequency.Location = new Point(514, 94);
			this.cbLineFrequency.Name = "cbLineFrequency";
			this.cbLineFrequency.Size = new Size(121, 22);
			this.cbLineFrequency.TabIndex = 4;
			this.cbLineFrequency.SelectedIndexChanged += new EventHandler(this.cbLineFrequency_SelectedIndexChanged);
			// 
			// txAutoRampVoltageStep
			// 
			this.txAutoRampVoltageStep.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.txAutoRampVoltageStep.ForeColor = Color.DarkBlue;
			this.txAutoRampVoltageStep.Location = new Point(514, 234);
			this.txAutoRampVoltageStep.Name = "txAutoRampVoltageStep";
			this.txAutoRampVoltageStep.Size = new Size(100, 22);
			this.txAutoRampVoltageStep.TabIndex = 8;
			this.txAutoRampVoltageStep.Validated += new EventHandler(this.txAutoRampVoltageStep_Validated);
			// 
			// lblAutoRampVoltageStep
			// 
			this.lblAutoRampVoltageStep.Anchor = AnchorStyles.Right;
			this.lblAutoRampVoltageStep.AutoSize = true;
			this.lblAutoRampVoltageStep.Font = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lblAutoRampVoltageStep.ForeColor = Color.DarkBlue;
			this.lblAutoRampVoltageStep.Location = new Point(304, 238);
			this.lblAutoRampVoltageStep.Name = "lblAutoRampVoltageStep";
			this.lblAutoRampVoltageStep.Size = new Size(204, 14);
			this.lblAutoRampVoltageStep.TabIndex = 52;
			this.lblAutoRampVoltageStep.Text = "$Auto. Mode Ramp Step (volts)";
			// 
			// cbInductanceModel
			// 
			this.cbInductanceModel.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cbInductanceModel.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.cbInductanceModel.ForeColor = Color.DarkBlue;
			this.cbInductanceModel.FormattingEnabled = true;
			this.cbInductanceModel.Location = new Point(514, 381);
			this.cbInductanceModel.Name = "cbInductanceModel";
			this.cbInductanceModel.Size = new Size(121, 22);
			this.cbInductanceModel.TabIndex = 14;
			this.cbInductanceModel.SelectedIndexChanged += new EventHandler(this.cbInductanceModel_SelectedIndexChanged);
			// 
			// cbCapacitanceModel
			// 
			this.cbCapacitanceModel.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cbCapacitanceModel.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.cbCapacitanceModel.ForeColor = Color.DarkBlue;
			this.cbCapacitanceModel.FormattingEnabled = true;
			this.cbCapacitanceModel.Location = new Point(514, 353);
			this.cbCapacitanceModel.Name = "cbCapacitanceModel";
			this.cbCapacitanceModel.Size = new Size(121, 22);
			this.cbCapacitanceModel.TabIndex = 13;
			this.cbCapacitanceModel.SelectedIndexChanged += new EventHandler(this.cbCapacitanceModel_SelectedIndexChanged);
			// 
			// cbFrequencyRange
			// 
			this.cbFrequencyRange.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cbFrequencyRange.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.cbFrequencyRange.ForeColor = Color.DarkBlue;
			this.cbFrequencyRange.FormattingEnabled = true;
			this.cbFrequencyRange.Location = new Point(514, 122);
			this.cbFrequencyRange.Name = "cbFrequencyRange";
			this.cbFrequencyRange.Size = new Size(121, 22);
			this.cbFrequencyRange.TabIndex = 5;
			this.cbFrequencyRange.SelectedIndexChanged += new EventHandler(this.cbFrequencyRange_SelectedIndexChanged);
			// 
			// lblAdvancedSettings
			// 
			this.lblAdvancedSettings.Anchor = AnchorStyles.Left;
			this.lblAdvancedSettings.AutoSize = true;
			this.lblAdvancedSettings.Location = new Point(3, 355);
			this.lblAdvancedSettings.Name = "lblAdvancedSettings";
			this.lblAdvancedSettings.Size = new Size(230, 17);
			this.lblAdvancedSettings.TabIndex = 24;
			this.lblAdvancedSettings.Text = "$Advanced Instrument Settings";
			// 
			// lblInstrumentSettings
			// 
			this.lblInstrumentSettings.Anchor = AnchorStyles.Left;
			this.lblInstrumentSettings.AutoSize = true;
			this.lblInstrumentSettings.Font = new Font("Tahoma", 10.2F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lblInstrumentSettings.ForeColor = Color.DarkBlue;
			this.lblInstrumentSettings.Location = new Point(3, 96);
			this.lblInstrumentSettings.Name = "lblInstrumentSettings";
			this.lblInstrumentSettings.Size = new Size(158, 17);
			this.lblInstrumentSettings.TabIndex = 15;
			this.lblInstrumentSettings.Text = "$Instrument Settings";
			// 
			// lblSafetySettings
			// 
			this.lblSafetySettings.Anchor = AnchorStyles.Left;
			this.lblSafetySettings.AutoSize = true;
			this.lblSafetySettings.Font = new Font("Tahoma", 10.2F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lblSafetySettings.ForeColor = Color.DarkBlue;
			this.lblSafetySettings.Location = new Point(3, 5);
			this.lblSafetySettings.Name = "lblSafetySettings";
			this.lblSafetySettings.Size = new Size(122, 17);
			this.lblSafetySettings.TabIndex = 0;
			this.lblSafetySettings.Text = "$Safety Settings";
			// 
			// lblInductanceModel
			// 
			this.lblInductanceModel.Anchor = AnchorStyles.Right;
			this.lblInductanceModel.AutoSize = true;
			this.lblInductanceModel.Font = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lblInductanceModel.Location = new Point(383, 385);
			this.lblInductanceModel.Name = "lblInductanceModel";
			this.lblInductanceModel.Size = new Size(125, 14);
			this.lblInductanceModel.TabIndex = 29;
			this.lblInductanceModel.Text = "$Inductance Model";
			// 
			// lblCapacitanceModel
			// 
			this.lblCapacitanceModel.Anchor = AnchorStyles.Right;
			this.lblCapacitanceModel.AutoSize = true;
			this.lblCapacitanceModel.Font = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lblCapacitanceModel.Location = new Point(379, 357);
			this.lblCapacitanceModel.Name = "lblCapacitanceModel";
			this.lblCapacitanceModel.Size = new Size(129, 14);
			this.lblCapacitanceModel.TabIndex = 27;
			this.lblCapacitanceModel.Text = "$Capacitance Model";
			// 
			// cbSafetyProbeRequired
			// 
			this.cbSafetyProbeRequired.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cbSafetyProbeRequired.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.cbSafetyProbeRequired.ForeColor = Color.DarkBlue;
			this.cbSafetyProbeRequired.FormattingEnabled = true;
			this.cbSafetyProbeRequired.Location = new Point(514, 31);
			this.cbSafetyProbeRequired.Name = "cbSafetyProbeRequired";
			this.cbSafetyProbeRequired.Size = new Size(121, 22);
			this.cbSafetyProbeRequired.TabIndex = 1;
			this.cbSafetyProbeRequired.SelectedIndexChanged += new EventHandler(this.cbSafetyProbeRequired_SelectedIndexChanged);
			// 
			// cbBeeperEnabled
			// 
			this.cbBeeperEnabled.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cbBeeperEnabled.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.cbBeeperEnabled.ForeColor = Color.DarkBlue;
			this.cbBeeperEnabled.FormattingEnabled = true;
			this.cbBeeperEnabled.Location = new Point(514, 3);
			this.cbBeeperEnabled.Name = "cbBeeperEnabled";
			this.cbBeeperEnabled.Size = new Size(121, 22);
			this.cbBeeperEnabled.TabIndex = 0;
			this.cbBeeperEnabled.SelectedIndexChanged += new EventHandler(this.cbBeeperEnabled_SelectedIndexChanged);
			// 
			// txSettlingTime
			// 
			this.txSettlingTime.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.txSettlingTime.ForeColor = Color.DarkBlue;
			this.txSettlingTime.Location = new Point(514, 150);
			this.txSettlingTime.Name = "txSettlingTime";
			this.txSettlingTime.Size = new Size(100, 22);
			this.txSettlingTime.TabIndex = 6;
			this.txSettlingTime.Validated += new EventHandler(this.txSettlingTime_Validated);
			// 
			// lblSettlingTime
			// 
			this.lblSettlingTime.Anchor = AnchorStyles.Right;
			this.lblSettlingTime.AutoSize = true;
			this.lblSettlingTime.Font = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lblSettlingTime.ForeColor = Color.DarkBlue;
			this.lblSettlingTime.Location = new Point(312, 154);
			this.lblSettlingTime.Name = "lblSettlingTime";
			this.lblSettlingTime.Size = new Size(196, 14);
			this.lblSettlingTime.TabIndex = 20;
			this.lblSettlingTime.Text = "$Settling Time Delay (seconds)";
			// 
			// lblFrequencyRange
			// 
			this.lblFrequencyRange.Anchor = AnchorStyles.Right;
			this.lblFrequencyRange.AutoSize = true;
			this.lblFrequencyRange.Font = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lblFrequencyRange.ForeColor = Color.DarkBlue;
			this.lblFrequencyRange.Location = new Point(388, 126);
			this.lblFrequencyRange.Name = "lblFrequencyRange";
			this.lblFrequencyRange.Size = new Size(120, 14);
			this.lblFrequencyRange.TabIndex = 18;
			this.lblFrequencyRange.Text = "$Frequency Range";
			// 
			// lblLineFrequency
			// 
			this.lblLineFrequency.Anchor = AnchorStyles.Right;
			this.lblLineFrequency.AutoSize = true;
			this.lblLineFrequency.Font = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lblLineFrequency.ForeColor = Color.DarkBlue;
			this.lblLineFrequency.Location = new Point(402, 98);
			this.lblLineFrequency.Name = "lblLineFrequency";
			this.lblLineFrequency.Size = new Size(106, 14);
			this.lblLineFrequency.TabIndex = 16;
			this.lblLineFrequency.Text = "$Line Frequency";
			// 
			// lblSafetyProbeRequired
			// 
			this.lblSafetyProbeRequired.Anchor = AnchorStyles.Right;
			this.lblSafetyProbeRequired.AutoSize = true;
			this.lblSafetyProbeRequired.Font = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lblSafetyProbeRequired.ForeColor = Color.DarkBlue;
			this.lblSafetyProbeRequired.Location = new Point(264, 35);
			this.lblSafetyProbeRequired.Name = "lblSafetyProbeRequired";
			this.lblSafetyProbeRequired.Size = new Size(244, 14);
			this.lblSafetyProbeRequired.TabIndex = 5;
			this.lblSafetyProbeRequired.Text = "$Safety Strobe Required To Run Tests";
			// 
			// lblBeeperEnabled
			// 
			this.lblBeeperEnabled.Anchor = AnchorStyles.Right;
			this.lblBeeperEnabled.AutoSize = true;
			this.lblBeeperEnabled.Font = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lblBeeperEnabled.ForeColor = Color.DarkBlue;
			this.lblBeeperEnabled.Location = new Point(384, 7);
			this.lblBeeperEnabled.Name = "lblBeeperEnabled";
			this.lblBeeperEnabled.Size = new Size(124, 14);
			this.lblBeeperEnabled.TabIndex = 3;
			this.lblBeeperEnabled.Text = "$Beeper Is Enabled";
			this.lblBeeperEnabled.TextAlign = ContentAlignment.MiddleRight;
			// 
			// lblLVLeadsEnforced
			// 
			this.lblLVLeadsEnforced.Anchor = AnchorStyles.Right;
			this.lblLVLeadsEnforced.AutoSize = true;
			this.lblLVLeadsEnforced.Font = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lblLVLeadsEnforced.ForeColor = Color.DarkBlue;
			this.lblLVLeadsEnforced.Location = new Point(267, 63);
			this.lblLVLeadsEnforced.Name = "lblLVLeadsEnforced";
			this.lblLVLeadsEnforced.Size = new Size(241, 14);
			this.lblLVLeadsEnforced.TabIndex = 42;
			this.lblLVLeadsEnforced.Text = "$Low Voltage Leads Must Be Inserted";
			// 
			// cbLVLeadsEnforced
			// 
			this.cbLVLeadsEnforced.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cbLVLeadsEnforced.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.cbLVLeadsEnforced.ForeColor = Color.DarkBlue;
			this.cbLVLeadsEnforced.FormattingEnabled = true;
			this.cbLVLeadsEnforced.Location = new Point(514, 59);
			this.cbLVLeadsEnforced.Name = "cbLVLeadsEnforced";
			this.cbLVLeadsEnforced.Size = new Size(121, 22);
			this.cbLVLeadsEnforced.TabIndex = 3;
			this.cbLVLeadsEnforced.SelectedIndexChanged += new EventHandler(this.cbLVLeadsEnforced_SelectedIndexChanged);
			// 
			// txManualSlowVoltageStep
			// 
			this.txManualSlowVoltageStep.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.txManualSlowVoltageStep.ForeColor = Color.DarkBlue;
			this.txManualSlowVoltageStep.Location = new Point(514, 262);
			this.txManualSlowVoltageStep.Name = "txManualSlowVoltageStep";
			this.txManualSlowVoltageStep.Size = new Size(100, 22);
			this.txManualSlowVoltageStep.TabIndex = 9;
			this.txManualSlowVoltageStep.Validated += new EventHandler(this.txManualSlowVoltageStep_Validated);
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.AutoSize = true;
			this.tableLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.tableLayoutPanel1.ColumnCount = 4;
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 34F));
			this.tableLayoutPanel1.Controls.Add(this.txManualSlowVoltageStep, 2, 10);
			this.tableLayoutPanel1.Controls.Add(this.cbLVLeadsEnforced, 2, 2);
			this.tableLayoutPanel1.Controls.Add(this.lblLVLeadsEnforced, 1, 2);
			this.tableLayoutPanel1.Controls.Add(this.lblBeeperEnabled, 1, 0);
			this.tableLayoutPanel1.Controls.Add(this.lblSafetyProbeRequired, 1, 1);
			this.tableLayoutPanel1.Controls.Add(this.lblLineFrequency, 1, 4);
			this.tableLayoutPanel1.Controls.Add(this.lblFrequencyRange, 1, 5);
			this.tableLayoutPanel1.Controls.Add(this.lblSettlingTime, 1, 6);
			this.tableLayoutPanel1.Controls.Add(this.txSettlingTime, 2, 6);
			this.tableLayoutPanel1.Controls.Add(this.cbBeeperEnabled, 2, 0);
			this.tableLayoutPanel1.Controls.Add(this.cbSafetyProbeRequired, 2, 1);
			this.tableLayoutPanel1.Controls.Add(this.lblCapacitanceModel, 1, 14);
			this.tableLayoutPanel1.Controls.Add(this.lblInductanceModel, 1, 15);
			this.tableLayoutPanel1.Controls.Add(this.lblSafetySettings, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.lblInstrumentSettings, 0, 4);
			this.tableLayoutPanel1.Controls.Add(this.cbFrequencyRange, 2, 5);
			this.tableLayoutPanel1.Controls.Add(this.cbCapacitanceModel, 2, 14);
			this.tableLayoutPanel1.Controls.Add(this.cbInductanceModel, 2, 15);
			this.tableLayoutPanel1.Controls.Add(this.lblAutoRampVoltageStep, 1, 9);
			this.tableLayoutPanel1.Controls.Add(this.txAutoRampVoltageStep, 2, 9);
			this.tableLayoutPanel1.Controls.Add(this.cbLineFrequency, 2, 4);
			this.tableLayoutPanel1.Controls.Add(this.lblManualSlowVoltageStep, 1, 10);
			this.tableLayoutPanel1.Controls.Add(this.lblManualFastVoltageStep, 1, 11);
			this.tableLayoutPanel1.Controls.Add(this.txManualFastVoltageStep, 2, 11);
			this.tableLayoutPanel1.Controls.Add(this.lblRampMode, 1, 8);
			this.tableLayoutPanel1.Controls.Add(this.cbRampMode, 2, 8);
			this.tableLayoutPanel1.Controls.Add(this.lblM7HVSourceMode, 1, 12);
			this.tableLayoutPanel1.Controls.Add(this.cbM7100HVSourceMode, 2, 12);
			this.tableLayoutPanel1.Controls.Add(this.lblCommRetries, 1, 16);
			this.tableLayoutPanel1.Controls.Add(this.txCommFailureRetries, 2, 16);
			this.tableLayoutPanel1.Controls.Add(this.lblDCTestTimeout, 1, 7);
			this.tableLayoutPanel1.Controls.Add(this.spinner_DCTimeout, 2, 7);
			this.tableLayoutPanel1.Controls.Add(this.lblAdvancedSettings, 0, 14);
			this.tableLayoutPanel1.Controls.Add(this.lblTestingAllowedInOldSessions, 1, 17);
			this.tableLayoutPanel1.Controls.Add(this.lblNewSessionDefaultInstrumentType, 1, 18);
			this.tableLayoutPanel1.Controls.Add(this.cbTestingAllowedInOldSessions, 2, 17);
			this.tableLayoutPanel1.Controls.Add(this.cbNewSessionDefaultInstrumentType, 2, 18);
			this.tableLayoutPanel1.Font = new Font("Tahoma", 10.2F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.tableLayoutPanel1.ForeColor = Color.DarkBlue;
			this.tableLayoutPanel1.Location = new Point(10, 10);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 19;
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 7F));
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 7F));
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
			this.tableLayoutPanel1.Size = new Size(771, 490);
			this.tableLayoutPanel1.TabIndex = 0;
			// 
			// lblTestingAllowedInOldSessions
			// 
			this.lblTestingAllowedInOldSessions.Anchor = AnchorStyles.Right;
			this.lblTestingAllowedInOldSessions.AutoSize = true;
			this.lblTestingAllowedInOldSessions.Font = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lblTestingAllowedInOldSessions.Location = new Point(270, 441);
			this.lblTestingAllowedInOldSessions.Name = "lblTestingAllowedInOldSessions";
			this.lblTestingAllowedInOldSessions.Size = new Size(238, 14);
			this.lblTestingAllowedInOldSessions.TabIndex = 64;
			this.lblTestingAllowedInOldSessions.Text = "$Testing Allowed in Old Test Sessions";
			// 
			// lblNewSessionDefaultInstrumentType
			// 
			this.lblNewSessionDefaultInstrumentType.Anchor = AnchorStyles.Right;
			this.lblNewSessionDefaultInstrumentType.AutoSize = true;
			this.lblNewSessionDefaultInstrumentType.Font = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lblNewSessionDefaultInstrumentType.Location = new Point(261, 469);
			this.lblNewSessionDefaultInstrumentType.Name = "lblNewSessionDefaultInstrumentType";
			this.lblNewSessionDefaultInstrumentType.Size = new Size(247, 14);
			this.lblNewSessionDefaultInstrumentType.TabIndex = 65;
			this.lblNewSessionDefaultInstrumentType.Text = "$New Session Default Instrument Type";
			// 
			// cbTestingAllowedInOldSessions
			// 
			this.cbTestingAllowedInOldSessions.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cbTestingAllowedInOldSessions.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.cbTestingAllowedInOldSessions.ForeColor = Color.DarkBlue;
			this.cbTestingAllowedInOldSessions.FormattingEnabled = true;
			this.cbTestingAllowedInOldSessions.Location = new Point(514, 437);
			this.cbTestingAllowedInOldSessions.Name = "cbTestingAllowedInOldSessions";
			this.cbTestingAllowedInOldSessions.Size = new Size(121, 22);
			this.cbTestingAllowedInOldSessions.TabIndex = 66;
			this.cbTestingAllowedInOldSessions.SelectedIndexChanged += new EventHandler(this.cbTestingAllowedInOldSessions_SelectedIndexChanged);
			// 
			// cbNewSessionDefaultInstrumentType
			// 
			this.cbNewSessionDefaultInstrumentType.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cbNewSessionDefaultInstrumentType.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.cbNewSessionDefaultInstrumentType.ForeColor = Color.DarkBlue;
			this.cbNewSessionDefaultInstrumentType.FormattingEnabled = true;
			this.cbNewSessionDefaultInstrumentType.Location = new Point(514, 465);
			this.cbNewSessionDefaultInstrumentType.Name = "cbNewSessionDefaultInstrumentType";
			this.cbNewSessionDefaultInstrumentType.Size = new Size(121, 22);
			this.cbNewSessionDefaultInstrumentType.TabIndex = 67;
			this.cbNewSessionDefaultInstrumentType.SelectedIndexChanged += new EventHandler(this.cbNewSessionDefaultInstrumentType_SelectedIndexChanged);
			// 
			// InstrumentConfigurationPanel
			// 
			this.AutoScaleMode = AutoScaleMode.None;
			this.AutoScroll = true;
			this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.Controls.Add(this.tableLayoutPanel1);
			this.Margin = new Padding(4);
			this.Name = "InstrumentConfigurationPanel";
			this.Size = new Size(868, 557);
			this.Leave += new EventHandler(this.InstrumentConfigurationPanel_Leave);
			this.Controls.SetChildIndex(this.tableLayoutPanel1, 0);
			((ISupportInitialize)(this.errorProvider1)).EndInit();
			((ISupportInitialize)(this.spinner_DCTimeout)).EndInit();
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
