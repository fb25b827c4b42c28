/*
 * Supplies the Obsaro turns-ratio pieces of a winding-pair history grid by overriding hooks
 * declared in TTRHistoryPanelBase. It fetches the session's tests from the shared model m_oModel
 * and reads test values by property name through reflection. Aliases are first mapped to the
 * property names the Obsaro data uses. Which columns are hidden and which extra cells are bound
 * both depend on the apparatus type. The hard-coded column indexes in ConfigureColumnVisibility
 * and PopulateTestSpecificResults must stay in step, so that bound columns are the ones left
 * visible.
 */
using Obsaro.ObsaroTestAssistant.LocalizedStrings;
using Obsaro.IO;
using Obsaro.SFRA6DataModel;
using Obsaro.UI.Grid;
using System.Collections.Generic;
using GridRangeInfo = Syncfusion.Windows.Forms.Grid.GridRangeInfo;
using System.Collections.Specialized;

namespace Obsaro.ObsaroTestAssistant.UI
{
    /// <summary>
    /// History panel for Obsaro turns-ratio tests of one winding pair; grid column indexes used
    /// below must match the column layout the base class builds.
    /// </summary>
    public class ObsaroTTRHistoryPanel : TTRHistoryPanelBase
    {
        StringCollection m_cTestSelection = new StringCollection();
        string m_sCurrentDesignation = string.Empty;


        #region Constructor(s)

        public ObsaroTTRHistoryPanel(EWindingPairs eWindingPair) : base(eWindingPair)
        {
            
        }
        #endregion

        #region Protected Method(s)

        protected override void ThrowWhenApparatusDoesNotSupportTest() //Obsaro Tests are supported by all electrical apparatus.
        { }

        /// <summary>
        /// Copies each ObsaroRatioTest into an untyped list, keeping the model's order, because the
        /// base hook works with plain objects.
        /// </summary>
        protected override List<object> GetTestList(DtaSession oSession, EWindingPairs eWindingPair)
        {
            List<object> oTestList = new List<object>();
            List<ObsaroRatioTest> oTestRatioList = m_oModel.GetObsaroRatioTestList(oSession, eWindingPair);
            foreach (ObsaroRatioTest oTest in oTestRatioList)
            {
                oTestList.Add(oTest);
            }

            return oTestList;
        }

        /// <summary>
        /// oTest must not be null, because GetType is called on it first. A typical chain is
        /// GetTestProperty(test, "RatioFields"), which returns the test's RatioFields, followed by
        /// GetTestProperty(thoseFields, "Ratio"), which returns their CalculatedRatio.
        /// </summary>
        protected override object GetTestProperty(object oTest, string sProperty)
        {
            ObsaroRatioTest oObsaroRatioTest = null;
            RatioFields oObsaroRatioTestRatioField = null;
            // If the object is not of the ObsaroRatioTest type do nothing
            if(oTest.GetType() == typeof(ObsaroRatioTest))
            {
                // Exact type match only: a subclass of ObsaroRatioTest leaves both locals null, so
                // every property read returns null.
                oObsaroRatioTest = (ObsaroRatioTest)oTest;
            }
            // If the object is not of the RatioFields type do nothing
            else if(oTest.GetType() == typeof(RatioFields))
            {
                // Exact type match here too: only a RatioFields instance fills this local, so any
                // other type leaves both locals null.
                oObsaroRatioTestRatioField = (RatioFields)oTest;
            }

            switch (sProperty)
            {
                // Use different objects depending on the property being asked for
                // since the ratio fields are of different types
                case "RatioFields": return GetObsaroRatioTestProperty(oObsaroRatioTest, "RatioFields");
                // "Ratio" is an alias for CalculatedRatio on the ratio fields; passing an
                // ObsaroRatioTest here yields null.
                case "Ratio": return GetObsaroRatioTestProperty(oObsaroRatioTestRatioField, "CalculatedRatio");
                // Every other property is read from the ratio fields object; if oTest was an
                // ObsaroRatioTest, that object is null and the result is null.
                default: return GetObsaroRatioTestProperty(oObsaroRatioTestRatioField, sProperty);
            }
        }

        /// <summary>
        /// Unknown aliases pass through unchanged, so "WindingId", "WindingTap", "NPAmp1" and
        /// "NPAmp2" in PopulateTestSpecificResults bind to properties of those same names.
        /// </summary>
        protected override string GetTestPropertyNameString(string sAlias)
        {
            // Use different properties here, OBSARO provides the winding voltages
            switch(sAlias)
            {
                case "Ratio": return "CalculatedRatio";
                case "HVWindingVolts": return "NPVolt1";
                case "LVWindingVolts": return "NPVolt2";
                default: return sAlias;
            }
        }
        protected override string GetNotTestsFoundLabel()
        {
            return SR.TestHist_NoObsaroRatioTests;
        }
        /// <summary>
        /// Most cases only set columns to hidden, so columns not named for the current apparatus
        /// keep whatever visibility they already had; the default case changes nothing beyond
        /// columns 3 and 8.
        /// </summary>
        protected override void ConfigureColumnVisibility(BoundGrid oGrid)
        {
            // Hide the result column
            oGrid.HideCols[3] = true;

            // Hide the Dev% - 60Hz column
            oGrid.HideCols[8] = true;

            // The apparatus type is read from the global model here, whereas
            // PopulateTestSpecificResults receives it as a parameter; the two must agree for
            // hidden and bound columns to match.
            switch (DtaDispatcher.Model.ApparatusType)
            {
                case EApparatus.Power_Transformer:
                case EApparatus.Text_Auto_Transformer:
                case EApparatus.Test_Regulator:
                case EApparatus.Test_PhaseShifter:
                case EApparatus.DT2000_Series:
                    oGrid.HideCols[4] = true;
                    oGrid.HideCols[7] = true;
                    oGrid.HideCols[10] = true;
                    oGrid.HideCols[12] = true;
                    break;
                // Three-phase transformers hide 5, 6, 9 and 11 and keep 4, 7, 10 and 12, which are
                // exactly the winding id, current and tap columns bound for them in
                // PopulateTestSpecificResults.
                case EApparatus.PowerTransformer3Phase:
                    oGrid.HideCols[5] = true;
                    oGrid.HideCols[9] = true;
                    oGrid.HideCols[6] = true;
                    oGrid.HideCols[11] = true;
                    break;
                case EApparatus.Three_Phase_Text_Auto_Transformer:
                    oGrid.HideCols[5] = true;
                    oGrid.HideCols[9] = true;
                    oGrid.HideCols[6] = true;
                    oGrid.HideCols[11] = true;
                    // Unlike the other cases, this one forces columns 4 and 10 visible whatever
                    // their earlier state, since the winding id and tap are bound into them.
                    oGrid.HideCols[4] = false;
                    oGrid.HideCols[10] = false;
                    break;
                case EApparatus.Three_Phase_Test_Regulator:
                    oGrid.HideCols[5] = true;
                    oGrid.HideCols[9] = true;
                    oGrid.HideCols[7] = true;
                    oGrid.HideCols[12] = true;
                    break;
                case EApparatus.Three_Phase_Test_PhaseShifter:
                    oGrid.HideCols[5] = true;
                    oGrid.HideCols[9] = true;
                    oGrid.HideCols[7] = true;
                    oGrid.HideCols[12] = true;
                    break;
                // IVA_Plus leaves 6, 9 and 11 visible, which matches the voltage and tap-position
                // cells it fills per row.
                case EApparatus.IVA_Plus:
                    oGrid.HideCols[5] = true;

                    // Hide tap and voltage amp columns
                    oGrid.HideCols[4] = true;
                    oGrid.HideCols[7] = true;
                    oGrid.HideCols[10] = true;
                    oGrid.HideCols[12] = true;

                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Called per data row; binds cells to properties of oRatioFields using the alias-mapped
        /// names. HVWindingVolts becomes NPVolt1 and LVWindingVolts becomes NPVolt2. Apparatus
        /// types not listed bind nothing extra here. Column 16 is bound to RequestedTestkV after
        /// the switch for every type, the default included.
        /// </summary>
        protected override void PopulateTestSpecificResults(BoundGrid oGrid, int ixDataRow, EApparatus eApparatusType, object oTest, object oRatioFields)
        {
            string sHVWndVoltsRef = GetTestPropertyNameString("HVWindingVolts");
            string sLVWndVoltsRef = GetTestPropertyNameString("LVWindingVolts");

            string sWindingId = GetTestPropertyNameString("WindingId");
            string sWindingTap = GetTestPropertyNameString("WindingTap");

            string sHVCurrRef = GetTestPropertyNameString("NPAmp1");
            string sLVCurrRef = GetTestPropertyNameString("NPAmp2");

            switch (eApparatusType)
            {
                // Managed by base class
                default:
                    break;

                case EApparatus.PowerTransformer3Phase:
                case EApparatus.Three_Phase_Text_Auto_Transformer:
                    oGrid.SetTextBinding(ixDataRow, 4, this, null, oRatioFields, sWindingId);
                    oGrid.SetTextBinding(ixDataRow, 10, this, null, oRatioFields, sWindingTap);

                    // Currents are bound unscaled with two decimals, unlike the voltages, which go
                    // through the 1000 scale factor.
                    oGrid.SetDecimalBinding(ixDataRow, 7, this, null, oRatioFields, sHVCurrRef, "0.00");
                    oGrid.SetDecimalBinding(ixDataRow, 12, this, null, oRatioFields, sLVCurrRef, "0.00");
                    break;
                case EApparatus.Three_Phase_Test_Regulator:
                case EApparatus.Three_Phase_Test_PhaseShifter:
                {
                    oGrid.SetTextBinding(ixDataRow, 4, this, null, oRatioFields, sWindingId);
                    oGrid.SetTextBinding(ixDataRow, 10, this, null, oRatioFields, sWindingTap);

                    // Three-phase regulators and phase shifters use the same 1000 scale factor as
                    // single-phase apparatus but show two decimals instead of three.
                    oGrid.SetScaledBinding(ixDataRow, 6, this, null, oRatioFields, sHVWndVoltsRef, "0.00", 1000.0);
                    oGrid.SetScaledBinding(ixDataRow, 11, this, null, oRatioFields, sLVWndVoltsRef, "0.00", 1000.0);
                }
                break;
                case EApparatus.Power_Transformer:
                case EApparatus.Text_Auto_Transformer:
                case EApparatus.Test_Regulator:
                case EApparatus.Test_PhaseShifter:
                case EApparatus.DT2000_Series:
                {
                    // Round to kV
                    oGrid.SetScaledBinding(ixDataRow, 6, this, null, oRatioFields, sHVWndVoltsRef, "0.000", 1000.0);
                    oGrid.SetScaledBinding(ixDataRow, 11, this, null, oRatioFields, sLVWndVoltsRef, "0.000", 1000.0);
                }
                break;
                case EApparatus.IVA_Plus:
                    {
                        // Get the tap position
                        TapChangerReferences oHVTapChangerReferences = (TapChangerReferences)GetTestProperty(oRatioFields, "TapChangers");
                        // GetTestProperty reads TapChangers only when oRatioFields is exactly a
                        // RatioFields; any other type returns null, and the call here then throws.
                        TapChangerRefFields tapChangerRefFields = oHVTapChangerReferences.GetFirstLtc();

                        // Ensure that a tap position exists
                        if (tapChangerRefFields != null && tapChangerRefFields.Position != -1)
                        {
                            // Get the tap changer nameplate based on the ltc tap changer model and
                            // the name specified by the user
                            TapChangerNameplate tapChangerNameplate = tapChangerRefFields.GetTapChangerNameplate(m_oModel);

                            // Column 9 gets a fixed value rather than a binding: the nameplate's
                            // step position for the first LTC's recorded position.
                            oGrid.SetCellValue(ixDataRow, 9, tapChangerNameplate.GetStepPosition(tapChangerRefFields.Position, false));
                        }
                        else
                        {
                            // With no LTC or a position of -1, column 9 stays empty and only takes
                            // the Parameter base style.
                            oGrid.SetBaseStyle(EGridBaseStyle.Parameter, GridRangeInfo.Cell(ixDataRow, 9));
                        }

                        // Bind the Voltage
                        oGrid.SetScaledBinding(ixDataRow, 6, this, null, oRatioFields, sHVWndVoltsRef, "0.000", 1000.0);
                        oGrid.SetScaledBinding(ixDataRow, 11, this, null, oRatioFields, sLVWndVoltsRef, "0.000", 1000.0);
                    }
                    break;

            }
            // Display Voltage Used
            oGrid.SetDecimalBinding(ixDataRow, 16, this, null, oRatioFields, "RequestedTestkV", "0.000");

        }
        #endregion

        #region Private Method(s)

        /// <summary>
        /// Looks the property up on the runtime type, so properties declared by subclasses are
        /// found. A null object returns null, but a name with no matching public property makes
        /// GetProperty return null, and GetValue then throws.
        /// </summary>
        private object GetObsaroRatioTestProperty(object oTest, string sProperty)
        {
            if(oTest == null)
            {
                return null;
            }
            return oTest.GetType().GetProperty(sProperty).GetValue(oTest, null);
        }

        #endregion

        /// <summary>
        /// HighToLow selects a whole test tab, while the tertiary pairs open inner tabs of the test
        /// plan; any other winding-pair value does nothing.
        /// </summary>
        protected override void ShowTurnRatioTab(EWindingPairs eWindingPair)
        {
            switch (eWindingPair)
            {
                case EWindingPairs.HighToLow:
                    DtaDispatcher.TabSelector.SelectTab(ETestNames.TurnsRatioHighToLowWindingTest);
                    break;
                case EWindingPairs.HighToTertiary:
                    DtaDispatcher.TabSelector.ShowTestPlanInnerTab(EDtaTestPlanTabs.ObsaroRatioHT);
                    break;
                case EWindingPairs.LowToTertiary:
                    DtaDispatcher.TabSelector.ShowTestPlanInnerTab(EDtaTestPlanTabs.ObsaroRatioLT);
                    break;
            }
        }
    }
}
