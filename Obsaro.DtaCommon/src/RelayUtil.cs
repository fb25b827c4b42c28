/*
 * Maps circuit descriptions or a 16-bit cable mask to cable LEDs, and turns a required LED set
 * plus a cable status word into an expected On/Off state for each of sixteen positions. The
 * circuit path builds a CircuitDescription for each ECircuitDescription. It takes the LED of every
 * checked cable whose state is not IG, and merges the results without duplicates, optionally
 * appending the full strobe. The mask path and DetermineRequiredCablesELedStates both read bit n
 * of the ushort as position n, in the ECables order. Apart from the logger, nothing is kept
 * between calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Obsaro.DtaCommon
{
    public class RelayUtil
    {
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(RelayUtil));

        // Obtain a set of LEDs for a single circuit
        public static EM7NewLedSet[] GetLEDSet(ECircuitDescription CircDescEnum, bool bRequireStrobe)
        {
            // Wrapping the single circuit in a list lets the list overload do the merging and
            // strobe handling.
            List<ECircuitDescription> li = new List<ECircuitDescription>() { CircDescEnum };
            return GetLEDSet(li, bRequireStrobe);
        }
        public static EM7NewLedSet[] GetLEDSet(List<ECircuitDescription> CircDescEnumList, bool bRequireStrobe)
        {
            List<EM7NewLedSet> liReturn = new List<EM7NewLedSet>();
            foreach (ECircuitDescription cdCurrent in CircDescEnumList)
            {
                foreach (EM7NewLedSet eLed in GetLEDList(new CircuitDescription(cdCurrent)))
                {
                    // Contains keeps first-seen order and drops repeats; for example, LVGnd, which
                    // every circuit returns, appears only once however many circuits are passed.
                    if (!liReturn.Contains(eLed)) { liReturn.Add(eLed); }
                }
            }
            // StrobeFull is appended without a Contains check; GetLEDList never returns it, so it
            // appears at most once. An empty circuit list yields either an empty array or just
            // StrobeFull.
            if (bRequireStrobe) { liReturn.Add(EM7NewLedSet.StrobeFull); }
            return liReturn.ToArray();
        }
        public static List<EM7NewLedSet> GetLEDList(CircuitDescription CircDescObject)
        {
            //  Always keep LVGnd because it is common to everything used
            List<EM7NewLedSet> li = new List<EM7NewLedSet>();
            // Because of this, a circuit whose cables are all IG still returns a one-element list.
            li.Add(EM7NewLedSet.LVGnd);
            // Only the nine cables HV1 through M3 are checked, and MG and the later ECables10
            // members never produce an LED here. Any state other than IG counts as in use.
            if (CircDescObject.Get(ECables10.HV1) != ECableStates.IG) { li.Add(EM7NewLedSet.HVS1Red); }
            if (CircDescObject.Get(ECables10.HV2) != ECableStates.IG) { li.Add(EM7NewLedSet.HVS2Yel); }
            if (CircDescObject.Get(ECables10.LV1) != ECableStates.IG) { li.Add(EM7NewLedSet.LVS1Red); }
            if (CircDescObject.Get(ECables10.LV2) != ECableStates.IG) { li.Add(EM7NewLedSet.LVS2Yel); }
            if (CircDescObject.Get(ECables10.LV3) != ECableStates.IG) { li.Add(EM7NewLedSet.LVS3Blue); }
            if (CircDescObject.Get(ECables10.LVN) != ECableStates.IG) { li.Add(EM7NewLedSet.LVN); }
            if (CircDescObject.Get(ECables10.M1) != ECableStates.IG) { li.Add(EM7NewLedSet.LVM1Red); }
            if (CircDescObject.Get(ECables10.M2) != ECableStates.IG) { li.Add(EM7NewLedSet.LVM2Yel); }
            if (CircDescObject.Get(ECables10.M3) != ECableStates.IG) { li.Add(EM7NewLedSet.LVM3Blue); }
            // Each LED name is prefixed with a space for the debug trace.
            String outString = "";
            foreach (EM7NewLedSet n in li){
                outString += " " + n.ToString();
            }
            log.Debug("   GetLEDList():  " + outString);
            return li;
        }
        // Obtain a set of all cable LEDs for a given cable definition (cables + strobe + maybe temp/LTC)
        public static EM7NewLedSet[] GetLEDSet(ushort usCables)
        {
            // Bits are tested in ascending order, so the array follows bit order. 0x0010 and
            // 0x0800 have no LED and are ignored. For example, 0x8009 gives LVM1Red, LVGnd and
            // StrobeFull.
            List<EM7NewLedSet> li = new List<EM7NewLedSet>();

            if ((usCables & 0x0001) != 0) li.Add(EM7NewLedSet.LVM1Red);
            if ((usCables & 0x0002) != 0) li.Add(EM7NewLedSet.LVM2Yel);
            if ((usCables & 0x0004) != 0) li.Add(EM7NewLedSet.LVM3Blue);
            if ((usCables & 0x0008) != 0) li.Add(EM7NewLedSet.LVGnd);
            if ((usCables & 0x0020) != 0) li.Add(EM7NewLedSet.LVS1Red);
            if ((usCables & 0x0040) != 0) li.Add(EM7NewLedSet.LVS2Yel);
            if ((usCables & 0x0080) != 0) li.Add(EM7NewLedSet.LVS3Blue);
            if ((usCables & 0x0100) != 0) li.Add(EM7NewLedSet.LVN);
            if ((usCables & 0x0200) != 0) li.Add(EM7NewLedSet.HVS1Red);
            if ((usCables & 0x0400) != 0) li.Add(EM7NewLedSet.HVS2Yel);
            if ((usCables & 0x1000) != 0) li.Add(EM7NewLedSet.TempHumidity);
            if ((usCables & 0x2000) != 0) li.Add(EM7NewLedSet.LTC);
            if ((usCables & 0x4000) != 0) li.Add(EM7NewLedSet.StrobeDim);
            if ((usCables & 0x8000) != 0) li.Add(EM7NewLedSet.StrobeFull);
            return li.ToArray();
        }

        // Given the minimum set of cables needed for a particular test (if any), determine which relays
        // need to remain closed and which ones to open (that is, don't try to operate a relay that is
        // needed somewhere else (like LVGND). Return value array is sized the same as the cable ECable enum
        public static ELedState[] DetermineRequiredCablesELedStates(EM7NewLedSet[] oRequiredLedSet, ushort usCableStat)
        {
            // Slot i stands for bit 1 << i of usCableStat. Slots 11 to 13 are never written by the
            // switch, so they stay Off.
            ELedState[] oResult = new ELedState[16];
            //  Default is all cables off (not required)
            for (int iIndex = 0; iIndex < 16; iIndex++) { oResult[iIndex] = ELedState.Off; }

            //  Then set expected state for required leds
            for (int iIndex = 0; iIndex < oRequiredLedSet.Length; iIndex++)
            {
                // A slot is On only when its LED is required and its status bit is set, so Off
                // covers both cases, not required and required but bit clear. For example,
                // required {LVGnd, HVS1Red} with status 0x0008 sets slot 3 On and leaves slot 9
                // Off.
                switch (oRequiredLedSet[iIndex])
                {
                    case EM7NewLedSet.LVM1Red: oResult[0] = (((usCableStat & 0x01) > 0) ? ELedState.On : ELedState.Off); break;
                    case EM7NewLedSet.LVM2Yel: oResult[1] = (((usCableStat & 0x02) > 0) ? ELedState.On : ELedState.Off); break;
                    case EM7NewLedSet.LVM3Blue: oResult[2] = (((usCableStat & 0x04) > 0) ? ELedState.On : ELedState.Off); break;
                    case EM7NewLedSet.LVGnd: oResult[3] = (((usCableStat & 0x08) > 0) ? ELedState.On : ELedState.Off); break;
                    case EM7NewLedSet.nu0: oResult[4] = (((usCableStat & 0x10) > 0) ? ELedState.On : ELedState.Off); break;
                    case EM7NewLedSet.LVS1Red: oResult[5] = (((usCableStat & 0x20) > 0) ? ELedState.On : ELedState.Off); break;
                    case EM7NewLedSet.LVS2Yel: oResult[6] = (((usCableStat & 0x40) > 0) ? ELedState.On : ELedState.Off); break;
                    case EM7NewLedSet.LVS3Blue: oResult[7] = (((usCableStat & 0x80) > 0) ? ELedState.On : ELedState.Off); break;
                    case EM7NewLedSet.LVN: oResult[8] = (((usCableStat & 0x100) > 0) ? ELedState.On : ELedState.Off); break;
                    case EM7NewLedSet.HVS1Red: oResult[9] = (((usCableStat & 0x200) > 0) ? ELedState.On : ELedState.Off); break;
                    case EM7NewLedSet.HVS2Yel: oResult[10] = (((usCableStat & 0x400) > 0) ? ELedState.On : ELedState.Off); break;
                    case EM7NewLedSet.StrobeDim: oResult[14] = (((usCableStat & 0x4000) > 0) ? ELedState.On : ELedState.Off); break;
                    case EM7NewLedSet.StrobeFull: oResult[15] = (((usCableStat & 0x8000) > 0) ? ELedState.On : ELedState.Off); break;
                    // TempHumidity, LTC and any other member fall here and leave the result
                    // unchanged.
                    default: continue;
                }
            }
            return oResult;
        }
    }
}
