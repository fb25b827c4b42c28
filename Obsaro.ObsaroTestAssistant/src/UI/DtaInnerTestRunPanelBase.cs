using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BelreLio;
using Obsaro.DtaCommon;
using Obsaro.ObsaroTestAssistant.Test;
using Obsaro.SFRA6DataModel;
using Obsaro.UI.Grid;
using Obsaro.UI.Shared;
using Syncfusion.Windows.Forms.Tools.XPMenus;

namespace Obsaro.ObsaroTestAssistant.UI
{
    /// <summary>
    /// Base of the inner test-plan and instrument panels that run something: their Run hint
    /// button (tagged EButtonHint.Run) calls RunButton_Clicked, which each panel overrides with
    /// its test, and is enabled or disabled through SetRunButtonEnabled. The Run button is the
    /// panel's hint control unless the panel sets its own.
    /// </summary>
    public class DtaInnerTestRunPanelBase : DtaLeafPanelBase
    {
        public DtaInnerTestRunPanelBase()
        {
            HintControls = new Control[]
            {
                new HintPanelButton(LocalizedStrings.SR.HintButton_Run, new EventHandler(hintButton_Clicked), EButtonHint.Run)
            };
        }

        /// <summary>
        /// Runs the panel's test; panels that run one override it.
        /// </summary>
        protected virtual void RunButton_Clicked(Object oSender, EventArgs e)
        {
        }

        /// <summary>
        /// The hint buttons' click handler: Run runs the panel's test.
        /// </summary>
        protected void hintButton_Clicked(object oSender, EventArgs e)
        {
            if (((Control)oSender).Tag is EButtonHint eButton && eButton == EButtonHint.Run)
            {
                RunButton_Clicked(oSender, e);
            }
        }

        /// <summary>
        /// Enables or disables the hint buttons whose text is sButtonLabel.
        /// </summary>
        protected void SetButtonEnabled(string sButtonLabel, bool bEnabled)
        {
            if (HintControls == null)
            {
                return;
            }
            foreach (Control oControl in HintControls)
            {
                if (oControl is HintPanelButton && oControl.Text == sButtonLabel)
                {
                    oControl.Enabled = bEnabled;
                }
            }
        }

        /// <summary>
        /// Shows or hides the hint buttons tagged eButton.
        /// </summary>
        protected void ShowButton(EButtonHint eButton, bool bVisible)
        {
            foreach (Control oControl in HintButtons(eButton))
            {
                oControl.Visible = bVisible;
            }
        }

        /// <summary>
        /// Puts sText on the hint buttons tagged eButton.
        /// </summary>
        protected void SetHintButtonText(EButtonHint eButton, string sText)
        {
            foreach (Control oControl in HintButtons(eButton))
            {
                oControl.Text = sText;
            }
        }

        private System.Collections.Generic.List<Control> HintButtons(EButtonHint eButton)
        {
            System.Collections.Generic.List<Control> cButtons = new System.Collections.Generic.List<Control>();
            if (HintControls != null)
            {
                foreach (Control oControl in HintControls)
                {
                    if (oControl.Tag is EButtonHint eTag && eTag == eButton)
                    {
                        cButtons.Add(oControl);
                    }
                }
            }
            return cButtons;
        }

        /// <summary>
        /// Enables or disables the Run hint button.
        /// </summary>
        protected void SetRunButtonEnabled(bool bEnabled)
        {
            foreach (Control oControl in HintButtons(EButtonHint.Run))
            {
                oControl.Enabled = bEnabled;
            }
        }

        /// <summary>
        /// Enables the Run hint button when oGrid has rows selected for a test.
        /// </summary>
        protected void SetRunButtonEnabled(BoundGrid oGrid)
        {
            SetRunButtonEnabled(oGrid.SelectedRows.Count > 0);
        }

        /// <summary>
        /// The text of the run menu item; panels whose run does something more specific override it.
        /// </summary>
        public virtual string GetRunMenuText()
        {
            return LocalizedStrings.SR.HintButton_Run;
        }

        /// <summary>
        /// Adds the panel's extra run choices under the run menu item oTop; the base adds none.
        /// </summary>
        public virtual void AddSubMenuItems(ParentBarItem oTop, EventHandler evtMenuClick)
        {
        }

        /// <summary>
        /// A run menu item with the text sLabel, tagged with the run mode its click asks for.
        /// </summary>
        protected BarItem CreateBarItem(string sLabel, EventHandler evtMenuClick, ERunMode eRunMode)
        {
            BarItem oBarItem = new BarItem(sLabel, evtMenuClick);
            oBarItem.Tag = eRunMode;
            return oBarItem;
        }

        #region Grid helpers

        public const string FORMAT_0_000 = "0.000";
        public const string FORMAT_0_00 = "0.00";

        /// <summary>
        /// Recalculates the plan's results from the model's measured values and stores them back
        /// into the model, so a resync shows current results.
        /// </summary>
        protected void RecalculateResults(BaseTestPlan oTestPlan)
        {
            oTestPlan.RecalculateResults();
        }

        /// <summary>
        /// Numbers the rows from ixFirstRow down: iFirstNumber, iFirstNumber + 1, ... up to
        /// iLastNumber, in column ixCol.
        /// </summary>
        protected void FillRowNumbers(BoundGrid oGrid, int ixFirstRow, int ixCol, int iFirstNumber, int iLastNumber)
        {
            for (int iNumber = iFirstNumber; iNumber <= iLastNumber; iNumber++)
            {
                oGrid[ixFirstRow + iNumber - iFirstNumber, ixCol].Text = iNumber.ToString();
            }
        }

        /// <summary>
        /// Writes the measurement labels into column ixCol, one a row from ixFirstRow down.
        /// </summary>
        protected void FillTestMeasurementLabels(BoundGrid oGrid, int ixFirstRow, int ixCol, string[] asLabels)
        {
            for (int i = 0; i < asLabels.Length; i++)
            {
                oGrid[ixFirstRow + i, ixCol].Text = asLabels[i];
            }
        }

        /// <summary>
        /// Shows the test lead sLeadName in the cell; a lead that the circuit eCircuit energizes
        /// (read from the circuit's cable states where it has them; else the HV leads) is shown in bold red.
        /// </summary>
        protected void DisplayTestLead(BoundGrid oGrid, int ixRow, int ixColumn, string sLeadName, ECircuitDescription eCircuit)
        {
            bool bEnergized;
            ECables10 eCable;
            if (eCircuit > ECircuitDescription.HV1_MDV && Enum.TryParse(sLeadName, true, out eCable))
            {
                ECableStates eState = new CircuitDescription(eCircuit).Get(eCable);
                bEnergized = eState == ECableStates.EV || eState == ECableStates.EDV
                    || eState == ECableStates.EC || eState == ECableStates.EDC;
            }
            else
            {
                bEnergized = sLeadName.StartsWith("HV")
                    || sLeadName == Obsaro.SFRA6DataModel.LocalizedStrings.SR.Connection_HV
                    || sLeadName == Obsaro.SFRA6DataModel.LocalizedStrings.SR.Connection_HV1
                    || sLeadName == Obsaro.SFRA6DataModel.LocalizedStrings.SR.Connection_HV2;
            }
            oGrid[ixRow, ixColumn].TextColor = bEnergized ? Color.Red : SystemColors.WindowText;
            oGrid[ixRow, ixColumn].Font.Bold = bEnergized;
            oGrid[ixRow, ixColumn].Text = sLeadName;
        }

        /// <summary>
        /// Binds a combo cell whose choices are the values aoChoices (shown as their text),
        /// starting at oInitialValue.
        /// </summary>
        protected void SetChoiceListBinding(BoundGrid oGrid, int ixRow, int ixCol, ICellChangeListener oListener, object oTag,
            object oDataSource, string sDataMember, object[] aoChoices, object oInitialValue)
        {
            List<DataSourceElement> cChoices = new List<DataSourceElement>();
            foreach (object oChoice in aoChoices)
            {
                cChoices.Add(new DataSourceElement(oChoice, oChoice.ToString()));
            }
            oGrid.SetChoiceDatasourceBinding(ixRow, ixCol, oListener, oTag, oDataSource, sDataMember,
                cChoices, "Display", "Value", oInitialValue);
        }

        #endregion

        #region Expert system (IKbSupport of the panels that run it)

        /// <summary>
        /// The Java runtime the expert system runs on, kept in the preferences.
        /// </summary>
        public string JrePath
        {
            get { return Dta.SessionPreferences.JREPath; }
            set { Dta.SessionPreferences.JREPath = value; }
        }

        /// <summary>
        /// Whether the expert system shows its window and diagnostics (a preference).
        /// </summary>
        public bool EnableKbDiagnostics
        {
            get { return Dta.SessionPreferences.EnableKbDiagnostics; }
        }

        #endregion

        #region Quick help

        /// <summary>
        /// The places of the terms in the QuickHelpKeys array.
        /// </summary>
        protected static class QuickHelpTermIndex
        {
            public const int PAGE = 0;
            public const int UUT_CONFIGURATION = 1;
            public const int UUT_VOLTAGE_CONFIGURATION = 2;
            public const int FIELD_ID = 3;
            public const int COUNT = 4;
        }

        /// <summary>
        /// The keys under which the quick help of this panel is looked up: the page sPageKey, the
        /// apparatus, its voltage configuration and the field; panels refine them.
        /// </summary>
        protected virtual string[] QuickHelpKeys(string sPageKey)
        {
            string[] asKeys = new string[QuickHelpTermIndex.COUNT];
            asKeys[QuickHelpTermIndex.PAGE] = sPageKey;
            asKeys[QuickHelpTermIndex.UUT_CONFIGURATION] = m_oModel.ApparatusType.ToString();
            asKeys[QuickHelpTermIndex.UUT_VOLTAGE_CONFIGURATION] = string.Empty;
            asKeys[QuickHelpTermIndex.FIELD_ID] = string.Empty;
            return asKeys;
        }

        #endregion
    }
}
