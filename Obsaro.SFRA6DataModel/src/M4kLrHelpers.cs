/*
 * Finds or creates, inside a MiscellaneousNameplate, the tap changer nameplates and the
 * L-reactance nameplate that an LR test belongs to, then records the test's tap positions on that
 * nameplate. Tap changers are looked up by type first, because a newly created L-reactance
 * nameplate needs their ids. A missing tap changer is added only when the test's position for it
 * is valid, and each addition also adds a TapChanger with the same id to the apparatus. The
 * L-reactance nameplate is matched on its three benchmark values, and both objects passed in are
 * changed in place.
 */
using System.Collections.Generic;
using BelreLio;

namespace Obsaro.SFRA6DataModel
{
    public class M4kLrHelpers
    {
        /// <summary>
        /// Converts the LR test through the DETC and LTC to the L-Reactance nameplate format
        /// </summary>
        /// <param name="oMiscNameplate"></param>
        /// <param name="oMiscApparatus"></param>
        /// <param name="oLrBenchmark"></param>
        /// <param name="sDETC"></param>
        /// <param name="sLTC"></param>
        /// <returns></returns>
        public static LReactanceNameplate GetLReactanceNameplate(
            MiscellaneousNameplate oMiscNameplate, 
            MiscellaneousApparatus oMiscApparatus, 
            M4kLrBenchmark oLrBenchmark,
            string sDETC, 
            string sLTC)
        {
            // Arguments go in LTC, DETC order; the one-element list below feeds the
            // naming-preference helpers for any tap changer created here.
            OldTapChangerPosition oTapChangerPosition = new OldTapChangerPosition(sLTC, sDETC);

            List<OldTapChangerPosition> listPositions = new List<OldTapChangerPosition>();
            listPositions.Add(oTapChangerPosition);

            // see if the tap changers exist
            TapChangerNameplate oDETC = FindTapChanger(oMiscNameplate, Obsaro.SFRA6DataModel.ETapChangerType.DETC);
            TapChangerNameplate oLTC = FindTapChanger(oMiscNameplate, Obsaro.SFRA6DataModel.ETapChangerType.LTC);

            // if the tap changer does not exist during a valid position then add the tap changer
            if (oDETC == null && oTapChangerPosition.IsValidDETCPosition)
            {
                oDETC = new TapChangerNameplate(ETapChangerType.DETC);
                oDETC.NamingPreference = obsaro_data.DetermineDETCNamingPreference(listPositions);
                oMiscNameplate.TapChangerNameplateList.Add(oDETC);
                TapChanger oChanger = new TapChanger();
                oChanger.Id = oDETC.Id;
                oMiscApparatus.TapChangers.Add(oChanger);
            }
            if (oLTC == null && oTapChangerPosition.IsValidOLTCPosition)
            {
                oLTC = new TapChangerNameplate(ETapChangerType.LTC);
                oLTC.NamingPreference = obsaro_data.DetermineOLTCNamingPreference(listPositions);
                oMiscNameplate.TapChangerNameplateList.Add(oLTC);
                TapChanger oChanger = new TapChanger();
                oChanger.Id = oLTC.Id;
                oMiscApparatus.TapChangers.Add(oChanger);
            }

            // get the L reactance fields
            LReactanceFields oLReactanceFields = oLrBenchmark.ConvertObject();
            // see if the nameplate exists
            LReactanceNameplate oLReactanceNameplate = FindLRNameplate(oMiscNameplate, oLReactanceFields);
            // Only a newly created nameplate is linked to the tap changers; an existing match
            // keeps whatever DETCId and LTCId it already had.
            if (oLReactanceNameplate == null)
            {
                oLReactanceNameplate = new LReactanceNameplate();
                oLReactanceNameplate.LReactanceFields = oLReactanceFields;
                if (oDETC != null)
                {
                    oLReactanceNameplate.DETCId = oDETC.Id;
                }
                if (oLTC != null)
                {
                    oLReactanceNameplate.LTCId = oLTC.Id;
                }
                // LReactanceHLNameplate is also the list FindLRNameplate searches, so a later test
                // with the same benchmark values reuses this nameplate.
                oMiscNameplate.LReactanceHLNameplate.Add(oLReactanceNameplate);
            }

            // Runs for both found and new nameplates, so a reused nameplate's DETCPosition and
            // LTCPosition are overwritten with this test's positions. For a new nameplate, the
            // fields object is the one ConvertObject has just built.
            if (oDETC != null)
            {
                oLReactanceNameplate.LReactanceFields.DETCPosition = oDETC.GetTapPosition(sDETC);
            }
            if (oLTC != null)
            {
                oLReactanceNameplate.LReactanceFields.LTCPosition = oLTC.GetTapPosition(sLTC);
            }

            return oLReactanceNameplate;
        }

        /// <summary>
        /// FindTapChanger
        /// </summary>
        /// <param name="oMiscNameplate"></param>
        /// <param name="eTCType"></param>
        /// <returns></returns>
        private static TapChangerNameplate FindTapChanger(MiscellaneousNameplate oMiscNameplate, ETapChangerType eTCType)
        {
            // Returns the first nameplate of the requested type, or null when none matches or the
            // list is empty.
            foreach (TapChangerNameplate oTapNameplate in oMiscNameplate.TapChangerNameplateList)
            {
                if (oTapNameplate.TapChangerType == eTCType)
                {
                    return oTapNameplate;
                }
            }
            return null;
        }

        /// <summary>
        /// FindLRNameplate
        /// </summary>
        /// <param name="oMiscNameplate"></param>
        /// <param name="oLReactanceFields"></param>
        /// <returns></returns>
        private static LReactanceNameplate FindLRNameplate(MiscellaneousNameplate oMiscNameplate, LReactanceFields oLReactanceFields)
        {
            foreach (LReactanceNameplate oLRNameplate in oMiscNameplate.LReactanceHLNameplate)
            {
                // A match needs exact double equality on all three values. For example, 13.8, 20
                // and 7.5 match only a nameplate holding exactly 13.8, 20 and 7.5, and two
                // benchmarks that were never set both hold Double.MinValue and so match each
                // other.
                if (oLRNameplate.LReactanceFields.BasekV == oLReactanceFields.BasekV
                    && oLRNameplate.LReactanceFields.BaseMVA == oLReactanceFields.BaseMVA
                    && oLRNameplate.LReactanceFields.Impedance == oLReactanceFields.Impedance)
                {
                    return oLRNameplate;
                }
            }
            return null;
        }
    }
}
