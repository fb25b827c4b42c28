using Obsaro.IO;
using System.Collections.Generic;

namespace Obsaro.SFRA6DataModel
{
    /// <summary>
    /// Class to help in nameplate v the tap selection test point nameplate
    /// </summary>
    public class TurnsRatioSetupHelper
    {
        /// <summary>
        /// _oModel
        /// </summary>
        private DataModel m_oModel;

        /// <summary>
        /// TurnsRatioSetupHelper
        /// </summary>
        /// <param name="oModel"></param>
        public TurnsRatioSetupHelper(DataModel oModel)
        {
            m_oModel = oModel;
        }

        /// <summary>
        /// InitializeObsaroTTRNameplateValues
        /// </summary>
        /// <param name="oDRTest"></param>
        /// <param name="eWindingPairs"></param>
        public void InitializeObsaroTTRNameplateValues(ObsaroRatioTest oDRTest, EWindingPairs eWindingPairs)
        {
            // double.MinValue marks a value as unset throughout; it is never written as a real
            // voltage.
            double dAppNameplateRated1kV = double.MinValue;
            double dAppNameplateRated2kV = double.MinValue;
            double dNPVoltage1 = double.MinValue;
            double dNPVoltage2 = double.MinValue;

            List<CustomTap> fromCustomTaps = new List<CustomTap>();

            List<CustomTap> toCustomTaps = new List<CustomTap>();

            List<TapChangerRefFields> fromTCRefs = new List<TapChangerRefFields>();

            List<TapChangerRefFields> toTCRefs = new List<TapChangerRefFields>();

            TapChangerNameplates oNameplateTapChangers = m_oModel.GetTapChangerNameplates();

            switch (m_oModel.ApparatusType)
            {
                case EApparatus.AUTOTRANSFORMER:
                case EApparatus.GENERATOR_TRANSFORMER:
                case EApparatus.STATION_TRANSFORMER:
                case EApparatus.DISTRIBUTION_TRANSFORMER:
                case EApparatus.PHASE_SHIFTING_TRANSFORMER:
                    {
                        TransformerNameplate oTransNameplate = (TransformerNameplate)m_oModel.Nameplate;

                        switch (eWindingPairs)
                        {
                            case EWindingPairs.HighToLow:
                                fromTCRefs = oDRTest.RatioFields.TapChangers.ReferencesByWinding(m_oModel, EWinding.High);
                                toTCRefs = oDRTest.RatioFields.TapChangers.ReferencesByWinding(m_oModel, EWinding.Low);
                                dAppNameplateRated1kV = oTransNameplate.KV0;
                                dAppNameplateRated2kV = oTransNameplate.KV1;
                                fromCustomTaps = oNameplateTapChangers.GetCustomTapsForWinding(EWinding.High);
                                toCustomTaps = oNameplateTapChangers.GetCustomTapsForWinding(EWinding.Low);
                                break;

                            case EWindingPairs.HighToTertiary:
                                fromTCRefs = oDRTest.RatioFields.TapChangers.ReferencesByWinding(m_oModel, EWinding.High);
                                toTCRefs = oDRTest.RatioFields.TapChangers.ReferencesByWinding(m_oModel, EWinding.Tertiary);
                                dAppNameplateRated1kV = oTransNameplate.KV0;
                                dAppNameplateRated2kV = oTransNameplate.KV2;
                                fromCustomTaps = oNameplateTapChangers.GetCustomTapsForWinding(EWinding.High);
                                toCustomTaps = oNameplateTapChangers.GetCustomTapsForWinding(EWinding.Tertiary);
                                break;

                            case EWindingPairs.LowToTertiary:
                                fromTCRefs = oDRTest.RatioFields.TapChangers.ReferencesByWinding(m_oModel, EWinding.Low);
                                toTCRefs = oDRTest.RatioFields.TapChangers.ReferencesByWinding(m_oModel, EWinding.Tertiary);
                                dAppNameplateRated1kV = oTransNameplate.KV1;
                                dAppNameplateRated2kV = oTransNameplate.KV2;
                                fromCustomTaps = oNameplateTapChangers.GetCustomTapsForWinding(EWinding.Low);
                                toCustomTaps = oNameplateTapChangers.GetCustomTapsForWinding(EWinding.Tertiary);
                                break;

                            default:
                                break;
                        }

                        //using the nameplate taps with matching tap changer ref positions as this test row
                        dNPVoltage1 = FindCustomTapkV(fromCustomTaps, fromTCRefs);
                        // Custom nameplate taps take priority; boost and buck is only the fallback
                        // when none matches this row's tap positions.
                        if (dNPVoltage1 == double.MinValue)
                        {
                            //if no nameplate taps are found we need to calculate the kV that will be used as the nameplate kV using boost and buck
                            dNPVoltage1 = CalculatekVForTapPosition(dAppNameplateRated1kV, fromTCRefs);
                        }
                        // Only a winding with no tap selection falls back to the rated kV; a
                        // selection that could not be resolved stays unset.
                        if (dNPVoltage1 == double.MinValue && fromTCRefs.Count == 0)
                        {
                            //NAM rated ckt and option of Neutral position should default
                            dNPVoltage1 = dAppNameplateRated1kV;
                        }

                        dNPVoltage2 = FindCustomTapkV(toCustomTaps, toTCRefs);
                        if (dNPVoltage2 == double.MinValue)
                        {
                            dNPVoltage2 = CalculatekVForTapPosition(dAppNameplateRated2kV, toTCRefs);
                        }
                        if (dNPVoltage2 == double.MinValue && toTCRefs.Count == 0)
                        {
                            //NAM rated ckt and option of Neutral position should default
                            dNPVoltage2 = dAppNameplateRated2kV;
                        }
                    }
                    break;

                case EApparatus.VoltageRegulator:
                    {
                        VoltageRegulatorNameplate oRegNameplate = (VoltageRegulatorNameplate)m_oModel.Nameplate;

                        fromTCRefs = oDRTest.RatioFields.TapChangers.ReferencesByWinding(m_oModel, EWinding.High);
                        fromCustomTaps = oNameplateTapChangers.GetCustomTapsForWinding(EWinding.High);

                        // A regulator has one winding, so side 1 is always the rated kV and side 2
                        // is the tapped voltage of the same winding.
                        dNPVoltage1 = oRegNameplate.KV;
                        dNPVoltage2 = FindCustomTapkV(fromCustomTaps, fromTCRefs);
                        if (dNPVoltage2 == double.MinValue)
                        {
                            dNPVoltage2 = CalculatekVForTapPosition(oRegNameplate.KV, fromTCRefs);
                        }
                        // With no tap selection both sides equal the rated kV, giving a 1:1 ratio.
                        if (dNPVoltage2 == double.MinValue && fromTCRefs.Count == 0)
                        {
                            //NAM rated ckt and option of Neutral position should default
                            dNPVoltage2 = dNPVoltage1;
                        }
                    }
                    break;

                default:
                    break;
            }

            // Zero or negative kV is stored as unset rather than scaled.
            if (dNPVoltage1 != double.MinValue && dNPVoltage1 > 0)
            {
                // Stored in volts, so 13.8 kV becomes 13800.
                oDRTest.RatioFields.NPVolt1 = dNPVoltage1 * 1000.0; //the FE is taking the nameplate kV that can be saved as different kV depending upon tap selection
            }
            else
            {
                oDRTest.RatioFields.NPVolt1 = double.MinValue;
            }

            if (dNPVoltage2 != double.MinValue && dNPVoltage2 > 0)
            {
                oDRTest.RatioFields.NPVolt2 = dNPVoltage2 * 1000.0; //the FE is taking the nameplate kV that can be saved as different kV depending upon tap selection
            }
            else
            {
                oDRTest.RatioFields.NPVolt2 = double.MinValue;
            }
        }

        /// <summary>
        /// InitializeLVTTRNameplateValues
        /// </summary>
        /// <param name="oLVTTRTest"></param>
        /// <param name="eWindingPairs"></param>
        public void InitializeLVTTRNameplateValues(LV_TTRatioTest oLVTTRTest, EWindingPairs eWindingPairs)
        {
            double dAppNameplateRated1kV = double.MinValue;
            double dAppNameplateRated2kV = double.MinValue;
            double dNPVoltage1 = double.MinValue;
            double dNPVoltage2 = double.MinValue;

            List<CustomTap> fromCustomTaps = new List<CustomTap>();

            List<CustomTap> toCustomTaps = new List<CustomTap>();

            List<TapChangerRefFields> fromTCRefs = new List<TapChangerRefFields>();

            List<TapChangerRefFields> toTCRefs = new List<TapChangerRefFields>();

            TapChangerNameplates oNameplateTapChangers = m_oModel.GetTapChangerNameplates();

            switch (m_oModel.ApparatusType)
            {
                case EApparatus.AUTOTRANSFORMER:
                case EApparatus.GENERATOR_TRANSFORMER:
                case EApparatus.STATION_TRANSFORMER:
                case EApparatus.DISTRIBUTION_TRANSFORMER:
                case EApparatus.PHASE_SHIFTING_TRANSFORMER:
                    {
                        TransformerNameplate oTransNameplate = (TransformerNameplate)m_oModel.Nameplate;

                        switch (eWindingPairs)
                        {
                            case EWindingPairs.HighToLow:
                                fromTCRefs = oLVTTRTest.LV_TTRatioFields.TapChangers.ReferencesByWinding(m_oModel, EWinding.High);
                                toTCRefs = oLVTTRTest.LV_TTRatioFields.TapChangers.ReferencesByWinding(m_oModel, EWinding.Low);
                                dAppNameplateRated1kV = oTransNameplate.KV0;
                                dAppNameplateRated2kV = oTransNameplate.KV1;
                                fromCustomTaps = oNameplateTapChangers.GetCustomTapsForWinding(EWinding.High);
                                toCustomTaps = oNameplateTapChangers.GetCustomTapsForWinding(EWinding.Low);
                                break;

                            case EWindingPairs.HighToTertiary:
                                fromTCRefs = oLVTTRTest.LV_TTRatioFields.TapChangers.ReferencesByWinding(m_oModel, EWinding.High);
                                toTCRefs = oLVTTRTest.LV_TTRatioFields.TapChangers.ReferencesByWinding(m_oModel, EWinding.Tertiary);
                                dAppNameplateRated1kV = oTransNameplate.KV0;
                                dAppNameplateRated2kV = oTransNameplate.KV2;
                                fromCustomTaps = oNameplateTapChangers.GetCustomTapsForWinding(EWinding.High);
                                toCustomTaps = oNameplateTapChangers.GetCustomTapsForWinding(EWinding.Tertiary);
                                break;

                            case EWindingPairs.LowToTertiary:
                                fromTCRefs = oLVTTRTest.LV_TTRatioFields.TapChangers.ReferencesByWinding(m_oModel, EWinding.Low);
                                toTCRefs = oLVTTRTest.LV_TTRatioFields.TapChangers.ReferencesByWinding(m_oModel, EWinding.Tertiary);
                                dAppNameplateRated1kV = oTransNameplate.KV1;
                                dAppNameplateRated2kV = oTransNameplate.KV2;
                                fromCustomTaps = oNameplateTapChangers.GetCustomTapsForWinding(EWinding.Low);
                                toCustomTaps = oNameplateTapChangers.GetCustomTapsForWinding(EWinding.Tertiary);
                                break;

                            default:
                                break;
                        }

                        //using the nameplate taps with matching tap changer ref positions as this test row
                        dNPVoltage1 = FindCustomTapkV(fromCustomTaps, fromTCRefs);
                        // Same order as the Obsaro test: custom tap, then boost and buck, then
                        // rated kV only when no tap is selected.
                        if (dNPVoltage1 == double.MinValue)
                        {
                            //if no nameplate taps are found we need to calculate the kV that will be used as the nameplate kV using boost and buck
                            dNPVoltage1 = CalculatekVForTapPosition(dAppNameplateRated1kV, fromTCRefs);
                        }
                        if (dNPVoltage1 == double.MinValue && fromTCRefs.Count == 0)
                        {
                            //NAM rated ckt and option of Neutral position should default
                            dNPVoltage1 = dAppNameplateRated1kV;
                        }

                        dNPVoltage2 = FindCustomTapkV(toCustomTaps, toTCRefs);
                        if (dNPVoltage2 == double.MinValue)
                        {
                            dNPVoltage2 = CalculatekVForTapPosition(dAppNameplateRated2kV, toTCRefs);
                        }
                        if (dNPVoltage2 == double.MinValue && toTCRefs.Count == 0)
                        {
                            //NAM rated ckt and option of Neutral position should default
                            dNPVoltage2 = dAppNameplateRated2kV;
                        }
                    }
                    break;

                case EApparatus.VoltageRegulator:
                    {
                        VoltageRegulatorNameplate oRegNameplate = (VoltageRegulatorNameplate)m_oModel.Nameplate;

                        fromTCRefs = oLVTTRTest.LV_TTRatioFields.TapChangers.ReferencesByWinding(m_oModel, EWinding.High);
                        fromCustomTaps = oNameplateTapChangers.GetCustomTapsForWinding(EWinding.High);

                        dNPVoltage1 = oRegNameplate.KV;
                        dNPVoltage2 = FindCustomTapkV(fromCustomTaps, fromTCRefs);
                        if (dNPVoltage2 == double.MinValue)
                        {
                            dNPVoltage2 = CalculatekVForTapPosition(oRegNameplate.KV, fromTCRefs);
                        }
                        if (dNPVoltage2 == double.MinValue && fromTCRefs.Count == 0)
                        {
                            //NAM rated ckt and option of Neutral position should default
                            dNPVoltage2 = dNPVoltage1;
                        }
                    }
                    break;

                default:
                    break;
            }

            // Same rules as the Obsaro test, written to the HV and LV winding volts instead.
            if (dNPVoltage1 != double.MinValue && dNPVoltage1 > 0)
            {
                oLVTTRTest.LV_TTRatioFields.HVWindingVolts = dNPVoltage1 * 1000.0; //the FE is taking the nameplate kV that can be saved as different kV depending upon tap selection
            }
            else
            {
                oLVTTRTest.LV_TTRatioFields.HVWindingVolts = double.MinValue;
            }

            if (dNPVoltage2 != double.MinValue && dNPVoltage2 > 0)
            {
                oLVTTRTest.LV_TTRatioFields.LVWindingVolts = dNPVoltage2 * 1000.0; //the FE is taking the nameplate kV that can be saved as different kV depending upon tap selection
            }
            else
            {
                oLVTTRTest.LV_TTRatioFields.LVWindingVolts = double.MinValue;
            }
        }

        /// <summary>
        /// GetTapChangerNameplates
        /// </summary>
        /// <param name="cTCRefs"></param>
        /// <returns></returns>
        private List<TapChangerNameplate> GetTapChangerNameplates(List<TapChangerRefFields> cTCRefs)
        {
            List<TapChangerNameplate> cTCNPlates = new List<TapChangerNameplate>();

            foreach (TapChangerRefFields oTCRef in cTCRefs)
            {
                //find the related tap changers nameplate
                TapChangerNameplate oTC = m_oModel.FindTapChanger(oTCRef.TCId);
                // Tap changer refs whose id has no nameplate in the model are dropped, so the
                // result may be shorter than the input.
                if (oTC != null)
                {
                    cTCNPlates.Add(oTC);
                }
            }

            return cTCNPlates;
        }

        /// <summary>
        /// FindCustomTapkV
        /// </summary>
        /// <param name="cCustomTaps"></param>
        /// <param name="cTestRowTCRefs"></param>
        /// <returns></returns>
        private double FindCustomTapkV(List<CustomTap> cCustomTaps, List<TapChangerRefFields> cTestRowTCRefs)
        {
            int iTestTCRefCount = cTestRowTCRefs.Count;

            // With no test refs a count of zero would match any tap, so return early instead.
            if (iTestTCRefCount == 0)
            {
                //this winding has no tap selection so no nameplate tap will be found
                return double.MinValue;
            }

            int iCount = 0;
            foreach (CustomTap oCustomTap in cCustomTaps)
            {
                //for each nameplate tap compare the tap changer refs to the tests tap changer refs
                //if a match is found we need to return that nameplate tap

                //we will assume a nameplate tap does not have more tap changers than the test tap selection
                //this was tested with the user interface it did not allow more tap changers than what are currently in the model
                //this is being  because we currently only check the first winding pair selected for each test, and most transformers
                //have one or two tap changers at the most, but we will not include logic in the code to support that assumption
                //therefore we know the count of the tap refs might be different from the tap changers on the tap

                //so check the tap changer refs of the tap for all tap changers that are in the tests tap selection
                iCount = 0;
                // Refs on the tap that are not in the test selection add nothing, so a tap with
                // extra tap changers can still match.
                foreach (TapChangerRefFields oCustomTapRef in oCustomTap.TapChangers.References)
                {
                    foreach (TapChangerRefFields oTestTCRef in cTestRowTCRefs)
                    {
                        if (oCustomTapRef.TCId == oTestTCRef.TCId &&
                            oCustomTapRef.Position == oTestTCRef.Position)
                        {
                            // Break so one custom tap ref counts at most once against the test
                            // refs.
                            iCount++;
                            break;
                        }
                    }
                }
                // A tap matches only when every test tap changer ref has the same id and position
                // on it; taps with 0 or unset kV are skipped so the search can fall through to the
                // boost and buck calculation.
                if (iCount == iTestTCRefCount && oCustomTap.kV != 0 && oCustomTap.kV != double.MinValue)
                {
                    return oCustomTap.kV;
                }
            }

            return double.MinValue;
        }

        /// <summary>
        /// CalculatekVForTapPosition
        /// </summary>
        /// <param name="dAppNameplateRatedkV"></param>
        /// <param name="cTestRowTCRefs"></param>
        /// <returns></returns>
        private double CalculatekVForTapPosition(double dAppNameplateRatedkV, List<TapChangerRefFields> cTestRowTCRefs)
        {
            // Only a single tap selection is converted; with none or several the caller keeps
            // double.MinValue.
            if (cTestRowTCRefs.Count != 1)
            {
                //currently we calculate kV for only one tap selection
                //we could calculate for multiple tap selections but first we would need to determine how to show it on 
                //COMTRADE and in the summary report
                return double.MinValue;
            }

            TapChangerNameplate oTC = m_oModel.FindTapChanger(cTestRowTCRefs[0].TCId);
            if (oTC == null)
            {
                return double.MinValue;
            }

            int iTapPos = cTestRowTCRefs[0].Position;
            // Positions run boost first, then the neutral positions, then buck; e.g. 16 up, 1
            // neutral and 16 down give positions 0 to 32 with 16 as neutral.
            int iTotalSteps = oTC.StepsUp + oTC.StepsDown + oTC.NeutralPositions;

            // A missing rated kV, an unset position of -1 or a position past the last step gives
            // no value rather than a wrong kV.
            if (dAppNameplateRatedkV == double.MinValue || iTapPos == (int)ETapDefaultIndex.NotActive || iTapPos >= iTotalSteps)
            {
                return double.MinValue;
            }

            //boost goes from low to high, so the first tap up is at the beginning of the tap selections
            int iBoostStart = 0;

            //boost ends at the tap position before neutral so we have to subtract 1 from StepsUp
            int iBoostEnd = oTC.StepsUp - 1;

            //buck begins at the tap position after neutral
            int iBuckStart = oTC.StepsUp + oTC.NeutralPositions;

            //buck ends at the end of the tap position list
            int iBuckEnd = iTotalSteps - 1;

            // Starting at 1 with zero steps means a neutral position never reaches the percent
            // formula.
            double dPercentChange = 1;
            int iNumSteps = 0;

            if (iTapPos <= iBoostEnd && iTapPos >= iBoostStart)
            {
                dPercentChange = oTC.Boost;
                // Boost steps count back from neutral, so the last boost position is one step and
                // position 0 is StepsUp steps; e.g. StepsUp 16 makes position 15 one step and
                // position 0 sixteen.
                iNumSteps = iBoostEnd - iTapPos + 1;
            }
            else if (iTapPos >= iBuckStart && iTapPos <= iBuckEnd)
            {
                // Buck is negated so the same formula below lowers the voltage for positions after
                // neutral.
                dPercentChange = -1 * oTC.Buck;
                // Buck steps count forward from neutral, so the first position after the neutral
                // positions is one step of buck.
                iNumSteps = iTapPos - iBuckStart + 1;
            }

            //we need the number of steps and the nameplate setting for this tap position uses the opposite order
            if (iNumSteps > 0 && dPercentChange != double.MinValue && dPercentChange != double.MaxValue)
            {
                double dDecimalPercentChange = (dPercentChange / 100.0);

                // Each step moves the rated kV by Boost or Buck percent of rated, e.g. 100 kV with
                // Boost 1.25 at two steps gives 100 * 0.0125 * 2 = 2.5, so 102.5 kV.
                double dVoltChange = dAppNameplateRatedkV * dDecimalPercentChange * iNumSteps;

                return dAppNameplateRatedkV + dVoltChange;
            }
            else if (iNumSteps == 0)
            {
                //neutral position that nameplate equates as 0 adjustment (boost = 0 and buck = 0)
                return dAppNameplateRatedkV;
            }

            return double.MinValue;
        }
    }
}
