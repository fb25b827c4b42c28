/*
 * Static helpers that move imported session data into the data model. They link bushings,
 * arresters, capacitors and their tests to nameplate records by serial number or designation, and
 * mark nameplates Replaced when a unit is missing from the current session. They also map text
 * labels onto enums and wrap plain notes in RTF. Each Set...Ids_Status method matches session
 * items to nameplates first, then runs its Check...Status pass, which finds nameplates through the
 * Ids just assigned; the test-linking methods copy those Ids onto tests, so they belong after it.
 * Hot collar linking creates missing bushings and nameplates, drawing generated names from the
 * shared static counter iLastHotCollarDesignation, which nothing here resets.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

using Obsaro.Preferences;
using Obsaro.IO;
using Obsaro.SFRA6DataModel.LocalizedStrings;

namespace Obsaro.SFRA6DataModel {
    public class ConversionUtil {
        /// <summary>
        /// Shared by every call and every DataModel in the process. CreateBushing reads it for each
        /// generated designation or serial number and increments it after each use, so generated
        /// names keep counting up from wherever the previous conversion stopped. Starting at 1, the
        /// first generated name is built from 1, the next from 2, and so on.
        /// </summary>
        public static int iLastHotCollarDesignation = 1;

        /// <summary>
        /// Fixed RTF header holding a font table, colour table, stylesheet and page setup. It ends
        /// with "\plain\f0\" so that ConvertRawString can append "fs&lt;n&gt; " to complete the \fs
        /// font-size control word. Its first 20 characters are also the marker ConvertRawString
        /// compares against to decide whether text is already RTF, so changing how it starts
        /// changes that test.
        /// </summary>
        const string s_sBareRtfPrefix = "{\\rtf1\\ansi\\ansicpg1252\\uc1\\deff0{\\fonttbl\r\n{\\f0\\fswiss\\fcharset0\\fprq2Arial;}\r\n{\\f1\\froman\\fcharset2\\fprq2Symbol;}}\r\n{\\colortbl;\\red0\\green0\\blue0;\\red255\\green255\\blue255;}\r\n{\\stylesheet{\\s0\\itap0\\nowidctlpar\\f0\\fs24[Normal];}{\\*\\cs10\\additive Default ParagraphFont;}}\r\n{\\*\\generator TX_RTF3214.0.520.501;}\r\n\\deftab1134\\paperw12240\\paperh15840\\margl1440\\margt1440\\margr1440\\margb1440\\widowctrl\\formshade\\sectd\r\n\\headery720\\footery720\\pgwsxn12240\\pghsxn15840\\marglsxn1440\\margtsxn1440\\margrsxn1440\\margbsxn1440\\pard\\itap0\\nowidctlpar\\plain\\f0\\";
        /// <summary>
        /// Ends the last paragraph and closes the outer group opened by the header's first brace;
        /// ConvertRawString appends it after the converted text.
        /// </summary>
        const string s_sBareRtfSuffix = "\\par }";
        /// <summary>
        /// RTF paragraph break, inserted for each blank line, which is a double linefeed.
        /// </summary>
        const string s_sParagraphbreak = "\\par ";
        /// <summary>
        /// RTF line break within a paragraph, inserted for each single linefeed left after
        /// paragraph breaks are replaced.
        /// </summary>
        const string s_sLinebreak = "\\line ";

        //++++++++++++++++++++++++++++++++++++++++++++++++++++++
        //  SetOneId_Status
        //      Used for setting SerialNumber used as the match key
        //++++++++++++++++++++++++++++++++++++++++++++++++++++++
        public static void SetOneId_Status(List<Bushing> newBushingList, string sSerialNumber, BushingNameplate oBNP) {
            // Assigns the nameplate's Id to every bushing in the list whose SerialNumber equals
            // sSerialNumber exactly (ordinal, case-sensitive), and the loop goes on after a hit. A
            // matched bushing with an empty Designation is marked Replaced, and so is the
            // nameplate, stamped with the current UTC time. When nothing matches, neither side
            // changes.
            foreach (Bushing b in newBushingList) {
                if (b.SerialNumber.Equals(sSerialNumber)) {
                    b.Id = oBNP.Id;
                    //  If no designation, set Replaced status
                    if (b.Designation.Length == 0) {
                        b.Status = EBushingStatus.Replaced;
                        oBNP.Status = EBushingStatus.Replaced;
                        oBNP.ReplacementDate_UTC = DateTime.UtcNow;
                    }
                }
            }
        }

        //++++++++++++++++++++++++++++++++++++++++++++++++++++++
        //  CheckBushingStatus
        //
        //      Check the Id of a bushing to see if it was 
        //      used in an earlier test_collection.
        //
        //      A match will happen if the designation of a 
        //      bushing exists in an earlier collection.
        //++++++++++++++++++++++++++++++++++++++++++++++++++++++
        public static void CheckBushingStatus(DataModel oModel) {
            // For each bushing in the current session, this scans sessions from index 1 onward for
            // a bushing with the same designation but a different serial number. If no current
            // bushing carries that other serial number, the nameplate found by the other bushing's
            // Id becomes Replaced. Example: current H1 has serial 200, session 1 had H1 with
            // serial 100, and no current bushing has 100, so the serial-100 nameplate becomes
            // Replaced. The Ids must already be set, which SetBushingIds_Status does first.
            List<Bushing> oList = oModel.CurrentSessionApparatus.Bushings;
            if (oList != null) {
                foreach (Bushing b in oList) {
                    List<DtaSession> oSessions = oModel.DtaSession;
                    // With fewer than two sessions there is nothing from index 1 on to compare
                    // against, so the loops are skipped.
                    if (oSessions.Count > 1) {
                        for (int j = 1; j < oSessions.Count; j++) {
                            DtaSession oSession = oSessions[j];
                            foreach (Bushing b2 in oSession.Apparatus.Bushings) {
                                // The designation compare is exact and case-sensitive; the
                                // serial-number check skips pairs that are the same physical
                                // bushing seen in two sessions.
                                if (b.Designation.Equals(b2.Designation) && !b.SerialNumber.Equals(b2.SerialNumber)) {
                                    bool match = false;
                                    //  See if we have the same serial number in the latest session
                                    foreach (Bushing b3 in oModel.CurrentSessionApparatus.Bushings) {
                                        if (b2.SerialNumber.Equals(b3.SerialNumber)) {
                                            match = true;
                                            break;
                                        }
                                    }
                                    //  not found in the new set, so set nameplate status to Replaced.
                                    if (!match) {
                                        // This looks up a nameplate by the older bushing's Id and
                                        // skips the older bushing when no nameplate exists for
                                        // that Id.
                                        BushingNameplate oBNP = oModel.GetNameplateBushing(b2.Id);
                                        if (oBNP == null)
                                            continue;
                                        oBNP.Status = EBushingStatus.Replaced;
                                        // The date recorded is when the earlier session was
                                        // created, not the current time as in SetOneId_Status.
                                        oBNP.ReplacementDate_UTC = oSession.SessionCreatedDate_UTC;
                                    }
                                }
                            }
                        }
                    }
                }
            }

        }

        //++++++++++++++++++++++++++++++++++++++++++++++++++++++
        //  SetOneTestId
        //      Used for setting newSerialNumber using old
        //      saved SerialNumber as the match key
        //++++++++++++++++++++++++++++++++++++++++++++++++++++++
        public static void SetOneTestId(List<Bushing> newBushingList, BushingTest oBushingTest) {
            // Links the test to the first bushing whose SerialNumber equals the test's exactly;
            // later duplicates are ignored. With no match, BushingId keeps whatever value it had.
            // The bushings' Ids must be set beforehand for the link to carry nameplate Ids.
            foreach (Bushing b in newBushingList) {
                if (oBushingTest.SerialNumber.Equals(b.SerialNumber)) {
                    oBushingTest.BushingId = b.Id;
                    break;
                }
            }
        }

        //----------------------------------------------------------------------
        //  SetOneTestId
        //      Used for setting newSerialNumber using old saved SerialNumber as the match key
        public static void SetOneTestId(List<Capacitor> newCapacitorList, CapacitorTest oCapacitorTest) {
            // Same first-match rule as the bushing overload, copying the capacitor's Id onto the
            // test; with no match CapacitorId is left unchanged.
            foreach (Capacitor oCapacitor in newCapacitorList) {
                if (oCapacitorTest.SerialNumber.Equals(oCapacitor.SerialNumber)) {
                    oCapacitorTest.CapacitorId = oCapacitor.Id;
                    break;
                }
            }

        }

        //++++++++++++++++++++++++++++++++++++++++++++++++++++++
        //  SetOneHotCollarId
        //  
        //      Try to set the Hot Collar's "BushingId".
        //      Used for setting newSerialNumber using old saved SerialNumber as preferred match key
        //      If no match is found with SerialNumber, use Designation
        //      
        //      If no match is found, set the BushingId to an empty Guid. 
        //      When no match is found, a new bushing will be created
        //      later with the SerialNumber or Designation
        //
        //  Returns: true if a match was found
        //++++++++++++++++++++++++++++++++++++++++++++++++++++++
        public static bool SetOneHotCollarId(List<Bushing> newBushingList, HotCollarTest oHotCollarTest, DataModel oNew) {
            // Matching is case-insensitive under the current culture and stops at the first hit.
            // For cables and terminations, the test's Designation is compared with each bushing's
            // SerialNumber. For other apparatus, the test's SerialNumber is tried first, and its
            // Designation is compared with the bushing's Designation only as a fallback. An empty
            // key skips its pass. Example: a non-cable test with empty serial and designation "h1"
            // matches a bushing designated "H1".
            bool matchFound = false;

            if (oNew.ApparatusType == EApparatus.CablesAndTerminations) {
                if (oHotCollarTest.Designation.Length > 0) {
                    foreach (Bushing b in newBushingList) {
                        if (oHotCollarTest.Designation.Equals(b.SerialNumber, StringComparison.CurrentCultureIgnoreCase)) {
                            oHotCollarTest.BushingId = b.Id;
                            matchFound = true;
                            break;
                        }
                    }
                }
            } else {
                if (oHotCollarTest.SerialNumber.Length > 0) {
                    foreach (Bushing b in newBushingList) {
                        if (oHotCollarTest.SerialNumber.Equals(b.SerialNumber, StringComparison.CurrentCultureIgnoreCase)) {
                            oHotCollarTest.BushingId = b.Id;
                            matchFound = true;
                            break;
                        }
                    }
                }

                if (!matchFound) {
                    if (oHotCollarTest.Designation.Length > 0) {
                        foreach (Bushing b in newBushingList) {
                            if (oHotCollarTest.Designation.Equals(b.Designation, StringComparison.CurrentCultureIgnoreCase)) {
                                oHotCollarTest.BushingId = b.Id;
                                matchFound = true;
                                break;
                            }
                        }
                    }
                }
            }

            //  If not found, hook to an empty Id. Later routines will create a Bushing with these identifiers
            if (!matchFound) {
                // Guid.Empty marks an unlinked test. SetHotCollarTestIds then calls CreateBushing,
                // which overwrites it with the new nameplate's Id.
                oHotCollarTest.BushingId = Guid.Empty;
            }

            return matchFound;
        }
        //  CreateBushing
        //      Create a new bushing based on the Hot Collar Nameplate info
        public static Bushing CreateBushing(List<Bushing> newBushingList, HotCollarTest oHotCollarTest, DataModel oNew) {
            // Adds one bushing to newBushingList and links both it and the test to a nameplate in
            // oNew.Nameplate.BushingNameplateList. For cables and terminations it reuses a
            // nameplate found by TerminationID, then by location, and creates one only when both
            // lookups fail. For other apparatus it always creates a new nameplate. Example for
            // non-cables with the counter at 1 and both test fields empty: the serial is built
            // from 1, the designation from 2, and the counter ends at 3.
            BushingNameplate oBNP = null;
            Bushing oNewBushing = new Bushing();

            //  If Cables, hook to BushingNameplate via the Designation. Create a Designation if there is none
            if (oNew.ApparatusType == EApparatus.CablesAndTerminations) {
                //  Look up bushing based on the Designation
                if (oHotCollarTest.Designation.Length > 0) {
                    foreach (BushingNameplate bNP in oNew.Nameplate.BushingNameplateList) {
                        // TerminationID is compared with the test's Designation case-insensitively
                        // under the current culture, and the first matching nameplate wins.
                        if (bNP.TerminationID.Equals(oHotCollarTest.Designation, StringComparison.CurrentCultureIgnoreCase)) {
                            oBNP = bNP;
                            break;
                        }
                    }
                }

                //  Try to match bushing on Location IF no match found
                if (oBNP == null && oHotCollarTest.SerialNumber.Length > 0) {
                    // Reached only when the designation search found nothing; here the test's
                    // SerialNumber is passed as the location to look up.
                    oBNP = oNew.GetNameplateBushingByLocation(oHotCollarTest.SerialNumber);
                }

                //  If no match on the Location, then append a new bushing, and use oHotCollarSerialNum for the
                //  Bushing.Location
                if (oBNP == null) {
                    oBNP = new BushingNameplate();
                    oBNP.Location = oHotCollarTest.SerialNumber;
                    // The nameplate is added before its TerminationID is filled in; the list holds
                    // the same object, so the assignments below show up there too.
                    oNew.Nameplate.BushingNameplateList.Add(oBNP);

                    //  Set the designation of the nameplate and the bushing to the new Designation
                    StringBuilder sb1 = new StringBuilder();
                    sb1.Append(SR.AppBushing_HotCollarDefaultDesignator(iLastHotCollarDesignation));
                    oBNP.TerminationID = sb1.ToString();
                    // The test takes the generated designation, so the test and the bushing
                    // created below carry the same name.
                    oHotCollarTest.Designation = oBNP.TerminationID;

                    //  Use next designation value
                    iLastHotCollarDesignation++;
                }

                //  Hook test to the Event Nameplate bushing
                oNewBushing.Id = oBNP.Id;
                // On this path the bushing's Id is the nameplate's Id and its Designation is the
                // test's, possibly just generated; its SerialNumber is not set.
                oNewBushing.Designation = oHotCollarTest.Designation;
            } else {
                //  Create new Nameplate bushing
                oBNP = new BushingNameplate();
                // Unlike the cables path, no existing nameplate is searched for: each call on this
                // path adds a new nameplate.
                oNew.Nameplate.BushingNameplateList.Add(oBNP);

                //  If no Serial number given, make one up.
                if (oHotCollarTest.SerialNumber.Length == 0) {
                    // The test's SerialNumber is overwritten with the generated value, so the
                    // test, the nameplate and the bushing all share it.
                    oHotCollarTest.SerialNumber = SR.AppBushing_HotCollarSerialNumberCreator(iLastHotCollarDesignation);
                    iLastHotCollarDesignation++;
                }

                //  Set up nameplate bushing
                oBNP.SerialNumber = oHotCollarTest.SerialNumber;

                //  Populate a new bushing on the DtaSession Apparatus with properties from the nameplate
                oNewBushing.Id = oBNP.Id;
                // Id and SerialNumber come from the new nameplate, which ties this session bushing
                // to it.
                oNewBushing.SerialNumber = oBNP.SerialNumber;

                //  Set the Designation on the apparatus. Use oHotCollarTest.Designation if set, otherwise make one up.
                if (oHotCollarTest.Designation.Length > 0) {
                    oNewBushing.Designation = oHotCollarTest.Designation;
                } else {
                    // The generated designation goes only on the bushing; on this path the test's
                    // Designation stays empty.
                    StringBuilder sb1 = new StringBuilder();
                    sb1.Append(SR.AppBushing_HotCollarDefaultDesignator(iLastHotCollarDesignation));                 
                    oNewBushing.Designation = sb1.ToString();

                    //  Use next designation value
                    iLastHotCollarDesignation++;
                }
            }

            //  Append new Bushing using oHotCollarTest data
            newBushingList.Add(oNewBushing);

            //  Set the Hot Collar test Id to the Nameplate
            oHotCollarTest.BushingId = oBNP.Id;

            // The returned bushing's Id equals the nameplate Id and the test's BushingId;
            // SetHotCollarTestIds collects it from here.
            return oNewBushing;
        }

        //  Outputs to DataModel.Nameplate.BushingNameplateList[n].Voltage
        public static void SetBushingVoltage(DataModel oNew) {
            //  "oNew.Nameplate.BushingNameplateList" has all bushings for this operation.
            foreach (BushingNameplate b in oNew.Nameplate.BushingNameplateList) {

                //  Get the Designation for the bushing
                EBushingVoltage vV = EBushingVoltage.Undefined;
                // Sets each nameplate's voltage class from the first designation found for its Id
                // across sessions. Examples: "h1" gives High, "X2" gives Low, "T1" or no
                // designation at all gives Undefined. Every nameplate's Voltage is overwritten,
                // including with Undefined.
                String sID = FindBushingDesignation(b.Id, oNew);

                if (sID.Length > 0) {
                    // Upper-casing under the current culture lets lower-case designations match
                    // the upper-case letters tested below; "x1" becomes "X1" and counts as Low.
                    sID = sID.ToUpper();

                    if (sID.Equals("H0X0") || sID.Equals("H2X2"))
                        vV = EBushingVoltage.CommonHL;
                    // "H0X0" and "H2X2" are checked first because they also contain H. Any other
                    // id with H and X counts as High. Y counts as Tertiary only for the two
                    // apparatus types named; otherwise it counts as Low.
                    else if (sID.Contains("H"))                          //  H
                        vV = EBushingVoltage.High;
                    else if (sID.Contains("X") || sID.Contains("L"))    // L or X
                        vV = EBushingVoltage.Low;
                    else if (sID.Contains("Y"))                     // Tertiary bushings
                    {
                        if (oNew.ApparatusType == EApparatus.AutotransformerWithoutTertiary || oNew.ApparatusType == EApparatus.ThreeWindingTransformer)
                            vV = EBushingVoltage.Tertiary;
                        else
                            vV = EBushingVoltage.Low;
                    }
                }
                //  Store the Voltage on the nameplate
                b.Voltage = vV;
            }
        }

        /// <summary>
        /// Tries each session in list order and stops at the first one whose lookup gives a
        /// non-empty designation. With no sessions the result is string.Empty. SetBushingVoltage
        /// treats an empty result as an unknown voltage class.
        /// </summary>
        public static String FindBushingDesignation(Guid oBushingId, DataModel oNew) {
            //  Look up the first occurence of the bushing designation for this phase and transformer
            String sBushingDesignation = string.Empty;
            foreach (DtaSession oSession in oNew.DtaSession) {
                sBushingDesignation = oNew.FindBushingDesignation(oBushingId, oSession);
                if (sBushingDesignation.Length > 0)
                    break;
            }

            return sBushingDesignation;
        }
        /// <summary>
        /// Matching is exact and case-sensitive, so only the listed spellings count; "yes" or "Nc"
        /// give Undefined. "NC" is treated as No.
        /// </summary>
        public static EYesNo ConvertToEYesNo(string sValue) {
            EYesNo enumValue = EYesNo.Undefined;

            switch (sValue) {
                case "YES":
                case "Yes":
                case "Y":
                    enumValue = EYesNo.Yes;
                    break;
                case "NO":
                case "No":
                case "N":
                case "NC":
                    enumValue = EYesNo.No;
                    break;
            }
            return enumValue;
        }

        /// <summary>
        /// Splits text like "30s" into a number part and a unit. Characters are copied until the
        /// first s, S, m or M, which sets the unit, and the rest is dropped. Example: " 5 min "
        /// trims to "5 min" and gives sNewTime "5 " (the space is kept) with Min. With no unit
        /// letter, the whole trimmed text comes back with Undefined. Empty text, or text starting
        /// with a unit letter, returns without touching either ref argument.
        /// </summary>
        public static void ConvertTime(ref ETimeUnits oUnit, ref string sNewTime, string sTime) {
            string sTemp = sTime.Trim();

            //  No time - return
            if (sTemp.Length == 0)
                return;

            char[] acT = sTemp.ToCharArray();
            StringBuilder sb = new StringBuilder();
            ETimeUnits eCurUnit = ETimeUnits.Undefined;

            for (int j = 0, q = acT.Length; j < q; j++) {
                if (IsTime(acT[j])) {
                    if (j == 0) //  Value cannot start w/ time unit
                        return;
                    eCurUnit = GetTimeUnit(acT[j]);
                    break;
                } else {
                    sb.Append(acT[j]);
                }
            }

            // Both outputs are assigned together, and only here, so a caller's prior values
            // survive the early returns.
            oUnit = eCurUnit;
            sNewTime = sb.ToString();
        }

        /// <summary>
        /// Only the letters for seconds and minutes count as unit markers; an 'h' would be copied
        /// into the number part.
        /// </summary>
        static bool IsTime(char c) {
            return (c == 's' || c == 'S' || c == 'm' || c == 'M');
        }

        /// <summary>
        /// Any character other than the four that IsTime accepts yields Undefined, though
        /// ConvertTime calls this only after IsTime succeeds.
        /// </summary>
        static ETimeUnits GetTimeUnit(char c) {
            ETimeUnits unit = ETimeUnits.Undefined;
            switch (c) {
                case 's':
                case 'S':
                    unit = ETimeUnits.Sec;
                    break;
                case 'm':
                case 'M':
                    unit = ETimeUnits.Min;
                    break;
            }
            return unit;
        }

        /// <summary>
        /// Upper-cases with the current culture, then accepts a digit, a letter or a "PHASE x"
        /// label. For example, "b", "2", "y" and "Phase B" all give PhaseB, and X, Y and Z map to
        /// phases A, B and C. Anything else, including text with surrounding spaces, gives
        /// Undefined.
        /// </summary>
        public static EPhaseDesignations ConvertPhase(string sPhase) {
            EPhaseDesignations oPhase = EPhaseDesignations.Undefined;

            switch (sPhase.ToUpper()) {
                case "1":
                case "A":
                case "X":
                case "PHASE A":
                    oPhase = EPhaseDesignations.PhaseA;
                    break;
                case "2":
                case "B":
                case "Y":
                case "PHASE B":
                    oPhase = EPhaseDesignations.PhaseB;
                    break;
                case "3":
                case "C":
                case "Z":
                case "PHASE C":
                    oPhase = EPhaseDesignations.PhaseC;
                    break;
            }

            return oPhase;
        }

        //  Turns all arresters to Replaced, unless the id is in the sessionList
        //  This routine enables the later list to be flagged as InService
        public static void SetArrestersNameplateStatus(DataModel oModel) {
            // A nameplate becomes InService only when the current session holds an arrester with
            // the same Id and a non-blank Location. A null current arrester list leaves every
            // nameplate Replaced. Replaced nameplates get the current UTC time on each call, so
            // repeated calls move that date forward.
            List<ArresterNameplate> npList = oModel.Nameplate.ArresterNameplateList;
            List<Arrester> currentApp = oModel.CurrentSessionApparatus.Arresters;

            foreach (ArresterNameplate oNameplate in npList) {
                EArresterStatus status = EArresterStatus.Replaced;

                if (currentApp != null) {
                    foreach (Arrester oArr in currentApp) {
                        // Trim makes a whitespace-only Location count as blank, matching the
                        // arrester SetOneId_Status.
                        if (oNameplate.Id == oArr.Id && oArr.Location.Trim().Length != 0) {
                            status = EArresterStatus.InService;
                            break;
                        }
                    }
                }
                oNameplate.Status = status;
                if (status == EArresterStatus.Replaced) {
                    oNameplate.ReplacementDate_UTC = DateTime.UtcNow;
                }
            }
        }

        /// <summary>
        /// Gives the first arrester with this exact serial number the Id passed in, then stops; a
        /// blank or whitespace-only Location marks that arrester Replaced. Unlike the bushing and
        /// capacitor overloads, no nameplate status or date is changed here;
        /// SetArrestersNameplateStatus sets those.
        /// </summary>
        public static void SetOneId_Status(List<Arrester> newArresterList, string sSerialNumber, Guid id, ArresterNameplate oArresterNP) {
            foreach (Arrester oArrester in newArresterList) {
                if (oArrester.SerialNumber.Equals(sSerialNumber)) {
                    oArrester.Id = id;
                    //  If no designation, set Replaced status
                    if (oArrester.Location.Trim().Length == 0) {
                        oArrester.Status = EArresterStatus.Replaced;
                    }
                    break;
                }
            }
        }
        /// <summary>
        /// Gives the first capacitor with this exact serial number the nameplate's Id, then stops.
        /// An empty Designation marks both the capacitor and the nameplate Replaced, with the
        /// current UTC time.
        /// </summary>
        public static void SetOneId_Status(List<Capacitor> newCapacitorList, string sSerialNumber, CapacitorNameplate oCNP) {
            foreach (Capacitor b in newCapacitorList) {
                if (b.SerialNumber.Equals(sSerialNumber)) {
                    b.Id = oCNP.Id;
                    //  If no designation, set Replaced status
                    if (b.Designation.Length == 0) {
                        b.Status = ECapacitorStatus.Replaced;
                        oCNP.Status = ECapacitorStatus.Replaced;
                        oCNP.ReplacementDate_UTC = DateTime.UtcNow;
                    }
                    break;
                }
            }
        }
        /// <summary>
        /// Capacitor version of CheckBushingStatus. A capacitor from a session at index 1 or later
        /// shares a designation with a current capacitor but has a different serial number. If no
        /// current capacitor carries that serial number, its nameplate is marked Replaced with that
        /// session's creation date. Sessions whose CapacitorList is null are skipped.
        /// </summary>
        public static void CheckCapacitorStatus(DataModel oModel) {
            List<Capacitor> oList = oModel.CurrentSessionApparatus.CapacitorList;
            if (oList != null) {
                foreach (Capacitor b in oList) {
                    List<DtaSession> oSessions = oModel.DtaSession;
                    if (oSessions.Count > 1) {
                        for (int j = 1; j < oSessions.Count; j++) {
                            DtaSession oSession = oSessions[j];
                            List<Capacitor> bL = oSession.Apparatus.CapacitorList;
                            if (bL != null) {
                                foreach (Capacitor b2 in bL) {
                                    if (b.Designation.Equals(b2.Designation) && !b.SerialNumber.Equals(b2.SerialNumber)) {
                                        bool match = false;
                                        //  See if we have the same serial number in the latest session
                                        foreach (Capacitor b3 in oModel.CurrentSessionApparatus.CapacitorList) {
                                            if (b2.SerialNumber.Equals(b3.SerialNumber)) {
                                                match = true;
                                                break;
                                            }
                                        }
                                        //  not found in the new set, so set nameplate status to Replaced.
                                        if (!match) {
                                            CapacitorNameplate oNP = oModel.GetNameplateCapacitor(b2.Id);
                                            oNP.Status = ECapacitorStatus.Replaced;
                                            oNP.ReplacementDate_UTC = oSession.SessionCreatedDate_UTC;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Runs over the first DtaDataCount sessions, so DtaDataCount must not exceed
        /// DtaSession.Count or the indexer throws. Each nameplate's serial number is matched
        /// against that session's bushings to copy Ids and set Replaced status. CheckBushingStatus
        /// runs only after all sessions are done, since it finds nameplates through those Ids.
        /// </summary>
        public static void SetBushingIds_Status(DataModel oNew, int DtaDataCount) {
            for (int i = 0; i < DtaDataCount; i++) {
                List<Bushing> bL = oNew.DtaSession[i].Apparatus.Bushings;
                if (bL != null) {
                    for (int j = 0; j < oNew.Nameplate.BushingNameplateList.Count; j++) {
                        string sSerialNumber = oNew.Nameplate.BushingNameplateList[j].SerialNumber;
                        BushingNameplate oBNP = oNew.Nameplate.BushingNameplateList[j];
                        ConversionUtil.SetOneId_Status(bL, sSerialNumber, oBNP);
                    }
                }
            }

            ConversionUtil.CheckBushingStatus(oNew);
        }
        /// <summary>
        /// Links each bushing test in the first DtaDataCount sessions to a bushing of the same
        /// session by serial number, relying on SetBushingIds_Status having set the bushing Ids. A
        /// session with bushing tests must have a non-null Bushings list, because SetOneTestId
        /// enumerates it.
        /// </summary>
        public static void SetBushingTestId(DataModel oNew, int DtaDataCount) {
            for (int i = 0; i < DtaDataCount; i++) {
                List<BushingTest> bTL = oNew.DtaSession[i].Apparatus.BushingTests;
                List<Bushing> bL = oNew.DtaSession[i].Apparatus.Bushings;
                if (bTL != null) {
                    for (int j = 0; j < bTL.Count; j++) {
                        ConversionUtil.SetOneTestId(bL, bTL[j]);
                    }
                }
            }
        }
        /// <summary>
        /// Works from the last session index down to 0. Each non-empty hot collar test is linked to
        /// a bushing of its own session, and an unmatched test gets a new bushing from
        /// CreateBushing, whose Id goes into the returned list. A session with a null test list or
        /// a null bushing list is skipped entirely, including the carry-over step below.
        /// </summary>
        public static List<Guid> SetHotCollarTestIds(DataModel oNew) {
            List<Guid> blist = new List<Guid>();

            for (int i = oNew.DtaSession.Count - 1; i >= 0; i--) {
                List<HotCollarTest> hL = oNew.DtaSession[i].Apparatus.HotCollarTests;
                List<Bushing> bL = oNew.DtaSession[i].Apparatus.Bushings;
                if (hL != null && bL != null) {
                    for (int j = 0; j < hL.Count; j++) {
                        HotCollarTest h = hL[j];
                        // A test with an empty Designation, an empty SerialNumber and mA left at
                        // double.MinValue counts as empty and stays unlinked.
                        if (h.Designation.Length != 0 || h.SerialNumber.Length != 0 || h.mA != double.MinValue) {
                            if (!ConversionUtil.SetOneHotCollarId(bL, h, oNew)) {
                                Bushing oNewBushing = ConversionUtil.CreateBushing(bL, h, oNew);
                                blist.Add(oNewBushing.Id);
                            }
                        }
                    }

                    //  copy any new bushings into the next session
                    if (i != 0) {
                        // Each bushing of session i is carried into session i-1 unless a bushing
                        // there already has its Id. If session i-1 has a bushing with the same
                        // designation (case-insensitive), a Replaced copy with a blank designation
                        // is added, and the copied bushing's nameplate becomes Replaced with
                        // session i-1's date. Otherwise the bushing object itself is added.
                        // Example: session 2 has H1 with Id A and session 1 has H1 with Id B, so a
                        // Replaced copy of A goes into session 1.
                        List<Bushing> next_bL = oNew.DtaSession[i - 1].Apparatus.Bushings;
                        foreach (Bushing b in bL) {
                            bool match = false;
                            foreach (Bushing b2 in next_bL) {
                                if (b.Id == b2.Id) {
                                    match = true;
                                    break;
                                }
                            }
                            if (!match) {
                                foreach (Bushing b2 in next_bL) {
                                    if (b.Designation.Equals(b2.Designation, StringComparison.CurrentCultureIgnoreCase)) {
                                        Bushing oNewBushing = new Bushing();
                                        oNewBushing = b.Duplicate();
                                        oNewBushing.Status = EBushingStatus.Replaced;
                                        oNewBushing.Designation = string.Empty;
                                        // next_bL is the list being enumerated, and adding to it
                                        // works only because every path after this Add leaves the
                                        // loop with break before the enumerator advances. A
                                        // further iteration would throw InvalidOperationException.
                                        next_bL.Add(oNewBushing);
                                        match = true;

                                        BushingNameplate oBNP = oNew.GetNameplateBushing(b.Id);
                                        // When no nameplate exists for the Id, the copy stays
                                        // added and the loop still ends; only the nameplate update
                                        // is skipped.
                                        if (oBNP == null)
                                            break;
                                        oBNP.Status = EBushingStatus.Replaced;
                                        oBNP.ReplacementDate_UTC = oNew.DtaSession[i - 1].SessionCreatedDate_UTC;
                                        break;
                                    }
                                }
                            }
                            if (!match) {
                                // The same Bushing instance is now held by sessions i and i-1, so
                                // a later change to it through either list shows in both.
                                next_bL.Add(b);
                            }
                        }
                    }
                }

            }
            // Holds one Id per bushing created, gathered from the last session index to the first.
            // On the cables path two tests can resolve to one nameplate, so the same Id can appear
            // twice.
            return blist;
        }
        /// <summary>
        /// For each of the first DtaDataCount sessions with arresters, matches every arrester
        /// nameplate by serial number and copies its Id. SetArrestersNameplateStatus runs inside
        /// the loop, once per session index, including sessions with a null list. Each run checks
        /// only the current session's arresters, so the statuses left after the loop come from the
        /// last run, with its Replaced dates.
        /// </summary>
        public static void SetArresterIds_Status(DataModel oNew, int DtaDataCount) {
            for (int i = 0; i < DtaDataCount; i++) {
                List<Arrester> bL = oNew.DtaSession[i].Apparatus.Arresters;
                if (bL != null) {
                    for (int j = 0; j < oNew.Nameplate.ArresterNameplateList.Count; j++) {
                        string sSerialNumber = oNew.Nameplate.ArresterNameplateList[j].SerialNumber;
                        Guid ArrId = oNew.Nameplate.ArresterNameplateList[j].Id;
                        ConversionUtil.SetOneId_Status(bL, sSerialNumber, ArrId, oNew.Nameplate.ArresterNameplateList[j]);
                    }
                }
                ConversionUtil.SetArrestersNameplateStatus(oNew);
            }
        }
        /// <summary>
        /// Capacitor version of SetBushingIds_Status. It copies each capacitor nameplate's Id onto
        /// same-serial capacitors in the first DtaDataCount sessions, then runs
        /// CheckCapacitorStatus once, which needs those Ids.
        /// </summary>
        public static void SetCapacitorIds_Status(DataModel oNew, int DtaDataCount) {
            for (int i = 0; i < DtaDataCount; i++) {
                List<Capacitor> bL = oNew.DtaSession[i].Apparatus.CapacitorList;
                if (bL != null) {
                    // The cast throws InvalidCastException unless the model's Nameplate is a
                    // BreakerNameplate; it is reached only for sessions with a capacitor list.
                    BreakerNameplate oBNP = (BreakerNameplate)oNew.Nameplate;
                    for (int j = 0; j < oBNP.CapacitorNameplateList.Count; j++) {
                        string sSerialNumber = oBNP.CapacitorNameplateList[j].SerialNumber;
                        CapacitorNameplate oCNP = oBNP.CapacitorNameplateList[j];
                        ConversionUtil.SetOneId_Status(bL, sSerialNumber, oCNP);
                    }
                }
            }

            ConversionUtil.CheckCapacitorStatus(oNew);
        }
        /// <summary>
        /// Links capacitor tests, read from each session's Breaker rather than its Apparatus, to
        /// capacitors by serial number. Nameplate must be a BreakerNameplate, or the cast on the
        /// first line throws InvalidCastException before any session is read.
        /// </summary>
        public static void SetCapacitorTestId(DataModel oNew, int DtaDataCount) {
            BreakerNameplate oBNP = (BreakerNameplate)oNew.Nameplate;
            for (int i = 0; i < DtaDataCount; i++) {
                List<CapacitorTest> bTL = oNew.DtaSession[i].Breaker.CapacitorTest;
                List<Capacitor> bL = oNew.DtaSession[i].Apparatus.CapacitorList;
                if (bTL != null) {
                    for (int j = 0; j < bTL.Count; j++) {
                        ConversionUtil.SetOneTestId(bL, bTL[j]);
                    }
                }
            }
        }
        /// <summary>
        /// Links surge arrester tests in the first DtaDataCount sessions to arresters of the same
        /// session by serial number; a session with tests needs a non-null Arresters list.
        /// </summary>
        public static void SetArresterTestIds(DataModel oNew, int DtaDataCount) {
            for (int i = 0; i < DtaDataCount; i++) {
                List<SurgeArresterTest> bTL = oNew.DtaSession[i].Apparatus.SurgeArresterTests;
                List<Arrester> bL = oNew.DtaSession[i].Apparatus.Arresters;
                if (bTL != null) {
                    for (int j = 0; j < bTL.Count; j++) {
                        ConversionUtil.SetOneArresterTestId(bL, bTL[j]);
                    }
                }
            }
        }
        /// <summary>
        /// The first exact serial-number match wins; without one, ArresterId keeps its previous
        /// value.
        /// </summary>
        static void SetOneArresterTestId(List<Arrester> newArresterList, SurgeArresterTest oSurgeArresterTest) {
            foreach (Arrester oArrester in newArresterList) {
                if (oSurgeArresterTest.SerialNumber.Equals(oArrester.SerialNumber)) {
                    oSurgeArresterTest.ArresterId = oArrester.Id;
                    break;
                }
            }

        }
        /// <summary>
        /// Exact, case-sensitive match against three upper-case labels per value; "On" or "on"
        /// gives Undefined.
        /// </summary>
        public static EOnOff ConvertOnOff(string sValue) {
            EOnOff enumValue = EOnOff.Undefined;

            switch (sValue) {
                case "ON":
                case "LIGA":
                case "ENCEN":
                    enumValue = EOnOff.On;
                    break;
                case "OFF":
                case "DESL":
                case "APAG":
                    enumValue = EOnOff.Off;
                    break;
            }
            return enumValue;
        }
        /// <summary>
        /// Returns how far dRatio falls short of dCalculatedRatio, as a percent of the calculated
        /// value. Either input at the double.MinValue marker for missing data gives
        /// double.MinValue. Example: calculated 10.0 and measured 9.9 give (0.1 / 10.0) * 100,
        /// about 1.0; measured 10.2 gives about -2.0. A calculated ratio of 0 gives infinity or NaN
        /// under double arithmetic rather than an exception.
        /// </summary>
        public static double CalculateRatioDeviation(double dCalculatedRatio, double dRatio) {
            double dRatioResult = double.MinValue;
            if (dCalculatedRatio != double.MinValue && dRatio != double.MinValue) {
                dRatioResult = ((dCalculatedRatio - dRatio) / dCalculatedRatio) * 100;
            }
            return dRatioResult;
        }
        /// <summary>
        /// Exact, case-sensitive match against upper-case English, Portuguese and Spanish labels,
        /// so accents must match too. "OTHER" has only its English label, and any other text gives
        /// Undefined.
        /// </summary>
        public static EInterruptMedium ConvertIntMedium(string sValue) {
            EInterruptMedium eEnum = EInterruptMedium.Undefined;

            switch (sValue) {
                case "AIR BLAST":
                case "SOPRO DE AIR":
                case "RÁFAGA DE AIRE":
                    eEnum = EInterruptMedium.AirBlast;
                    break;
                case "MINIMUM OIL":
                case "PVO":
                case "PEQÑO VOL. DE ACEITE":
                    eEnum = EInterruptMedium.MinimumOil;
                    break;
                case "SF6 PUFFER":
                case "SOPRO DE SF6":
                case "SOPLADO DE SF6":
                    eEnum = EInterruptMedium.SF6Puffer;
                    break;
                case "VACUUM":
                case "VÁCUO":
                case "VACÍO":
                    eEnum = EInterruptMedium.Vacuum;
                    break;
                case "SF6 BLAST":
                case "JATO SF6":
                case "RÁFAGA DE SF6":
                    eEnum = EInterruptMedium.SF6Blast;
                    break;
                case "SF6-N2 MIX":
                case "MIS. SF6-N2":
                case "MEXCLA DE SF6-N2":
                    eEnum = EInterruptMedium.SF6_N2Mix;
                    break;
                case "SF6-2 PRESS":
                case "SF6-2 PRES":
                case "PRESIÓN DE SF6":
                    eEnum = EInterruptMedium.SF6_2Press;
                    break;
                case "OTHER":
                    eEnum = EInterruptMedium.Other;
                    break;
            }
            return eEnum;
        }
        /// <summary>
        /// Only the first character counts, upper-cased with the current culture, so "Good", "g"
        /// and "garbage" all give Good. Empty text gives Unrated, and null throws on Length.
        /// </summary>
        public static ETestRatings ConvertLegacyRating(string s) {
            if (s.Length < 1)
                return ETestRatings.Unrated;

            switch (Char.ToUpper(s[0])) {
                case 'G':
                    return ETestRatings.Good;
                case 'B':
                    return ETestRatings.Bad;
                case 'D':
                    return ETestRatings.Deteriorated;
                case 'I':
                    return ETestRatings.Investigate;
                case 'X':
                    return ETestRatings.Ignore;
                default:
                    return ETestRatings.Unrated;
            }
        }

        /// <summary>
        /// Exact, case-sensitive label match in the same style as ConvertIntMedium; unmatched text,
        /// including lower-case text, gives Undefined.
        /// </summary>
        public static EInsulationType ConvertInsulationType(string sValue) {
            EInsulationType eEnum = EInsulationType.Undefined;

            switch (sValue) {
                case "OIL-FILLED":
                case "OLEO":
                case "INMERSO EN ACEITE":
                    eEnum = EInsulationType.OilFilled;
                    break;
                case "EPOXY":
                case "EPÓXICO":
                    eEnum = EInsulationType.Epoxy;
                    break;
                case "BUTYL-R":
                case "BOR-BUTYL":
                case "GOMA BUTÍLICA":
                    eEnum = EInsulationType.ButylR;
                    break;
                case "RUBBER":
                case "BORRACHA":
                case "GOMA":
                    eEnum = EInsulationType.Rubber;
                    break;
                case "COMPOUND":
                case "COMPOSTO":
                case "COMPUESTO":
                    eEnum = EInsulationType.Compound;
                    break;
                case "POLY-U":
                case "POLIURETANO":
                    eEnum = EInsulationType.PolyU;
                    break;
                case "DRY":
                case "SECO":
                    eEnum = EInsulationType.Dry;
                    break;
                case "ASKAREL":
                case "ASCAREL":
                    eEnum = EInsulationType.Askarel;
                    break;
                case "OTHER":
                    eEnum = EInsulationType.Other;
                    break;
            }
            return eEnum;
        }
        /// <summary>
        /// Hyphenated labels must match exactly, so "IN SERVICE" without the hyphen gives
        /// Undefined.
        /// </summary>
        public static ESpareBushingStatus ConvertSpareBushingStatus(string sValue) {
            ESpareBushingStatus eEnum = ESpareBushingStatus.Undefined;

            switch (sValue) {
                case "SPARE":
                case "SOBRESSALENTE":
                case "DE REPUESTO":
                    eEnum = ESpareBushingStatus.Spare;
                    break;
                case "IN-SERVICE":
                case "EM-SERVIÇO":
                case "EN-SERVICIO":
                    eEnum = ESpareBushingStatus.InService;
                    break;
            }
            return eEnum;
        }
        /// <summary>
        /// Only these two upper-case English labels are recognised; "Metric" gives Undefined.
        /// </summary>
        public static EMeasurmentStd ConvertMeasurementStd(string sValue) {
            EMeasurmentStd eEnum = EMeasurmentStd.Undefined;

            switch (sValue) {
                case "METRIC":
                    eEnum = EMeasurmentStd.Metric;
                    break;
                case "ENGLISH":
                    eEnum = EMeasurmentStd.English;
                    break;
            }
            return eEnum;
        }
        /// <summary>
        /// Unlike the other label converters, these labels are in title case, so "STEP" gives
        /// Undefined.
        /// </summary>
        public static EVRDesign ConvertVoltageRegulatorDesign(string sValue) {
            EVRDesign eEnum = EVRDesign.Undefined;

            switch (sValue) {
                case "Step":
                case "Paso":
                case "Passo":
                    eEnum = EVRDesign.Step;
                    break;
                case "Induction":
                case "Indução":
                case "Inducción":
                    eEnum = EVRDesign.Induction;
                    break;
            }
            return eEnum;
        }
        /// <summary>
        /// Same first-letter rule as ConvertLegacyRating, giving the same result for every input.
        /// </summary>
        public static ETestRatings ConvertConversionUtilyRating(string s) {
            if (s.Length < 1)
                return ETestRatings.Unrated;

            switch (Char.ToUpper(s[0])) {
                case 'G':
                    return ETestRatings.Good;
                case 'B':
                    return ETestRatings.Bad;
                case 'D':
                    return ETestRatings.Deteriorated;
                case 'I':
                    return ETestRatings.Investigate;
                case 'X':
                    return ETestRatings.Ignore;
                default:
                    return ETestRatings.Unrated;
            }
        }
        /// <summary>
        /// Upper-cases first, so "ac" and "Dc" are accepted; a null value throws on ToUpper.
        /// </summary>
        public static ECurrent ConvertToECurrent(string sValue) {
            ECurrent eEnum = ECurrent.Undefined;

            switch (sValue.ToUpper()) {
                case "AC":
                    eEnum = ECurrent.AC;
                    break;
                case "DC":
                    eEnum = ECurrent.DC;
                    break;
            }
            return eEnum;
        }
        [Obsolete("Use DataModel.CreateInsulationResistconnection instead.")]
        /// <summary>
        /// Solid insulation tests values
        /// </summary>
        /// <param name="sValue"> value of the status</param>
        /// <returns>enum value</returns>
        public static EInsResConnection ConvertToEInsResConnection(string sValue) {
            // Upper-cases with the current culture and matches the full connection label,
            // including spaces and slashes. For example, "Hi to Lo/Earth" gives HiToLoEarth, and
            // any unlisted label gives Undefined.
            EInsResConnection eEnum = EInsResConnection.Undefined;

            switch (sValue.ToUpper()) {

                //----Two-Winding and Three-Winding----
                case "HI TO LO/EARTH":
                    eEnum = EInsResConnection.HiToLoEarth;
                    break;
                case "HI TO EARTH GUARD LO":
                    eEnum = EInsResConnection.HiToEarthGuardLo;
                    break;
                case "LO TO HI/EARTH":
                    eEnum = EInsResConnection.LoToHiEarth;
                    break;
                case "LO TO EARTH GUARD HI":
                    eEnum = EInsResConnection.LoToEarthGuardHi;
                    break;
                case "HI TO LO GUARD EARTH":
                    eEnum = EInsResConnection.HiToLoGuardEarth;
                    break;
                case "CORE TO EARTH":
                    eEnum = EInsResConnection.CoreToEarth;
                    break;
                case "HI TO EARTH":
                    eEnum = EInsResConnection.HiToEarth;
                    break;

                //----Three-Winding OR Autotransformer with tertiary----
                case "HI TO TERT/EARTH":
                    eEnum = EInsResConnection.HiToTertEarth;
                    break;
                case "HI TO EARTH GUARD TERT":
                    eEnum = EInsResConnection.HiToEarthGuardTert;
                    break;
                case "TERT TO HI/EARTH":
                    eEnum = EInsResConnection.TertToHiEarth;
                    break;
                case "TERT TO EARTH GUARD HI":
                    eEnum = EInsResConnection.TertToEarthGuardHi;
                    break;
                case "HI TO TERT GUARD EARTH":
                    eEnum = EInsResConnection.HiToTertGuardEarth;
                    break;
                case "LO TO TERT/EARTH":
                    eEnum = EInsResConnection.LoToTertEarth;
                    break;
                case "LO TO EARTH GUARD TERT":
                    eEnum = EInsResConnection.LoToEarthGuardTert;
                    break;
                case "TERT TO LO/EARTH":
                    eEnum = EInsResConnection.TertToLoEarth;
                    break;
                case "LO TO TERT GUARD EARTH":
                    eEnum = EInsResConnection.LoToTertGuardEarth;
                    break;
                case "TERT TO EARTH GUARD LO":
                    eEnum = EInsResConnection.TertToEarthGuardLo;
                    break;
                case "1 TO 2/EARTH":
                    eEnum = EInsResConnection.OneTo2Earth;
                    break;
                case "1 TO EARTH GUARD 2":
                    eEnum = EInsResConnection.OneToEarthGuard2;
                    break;
                case "2 TO 1/EARTH":
                    eEnum = EInsResConnection.TwoTo1Earth;
                    break;
                case "2 TO EARTH GUARD 1":
                    eEnum = EInsResConnection.TwoToEarthGuard1;
                    break;
                case "1 TO 2 GUARD EARTH":
                    eEnum = EInsResConnection.OneTo2GuardEarth;
                    break;
                case "1 TO 3/EARTH":
                    eEnum = EInsResConnection.OneTo3Earth;
                    break;
                case "1 TO EARTH GUARD 3":
                    eEnum = EInsResConnection.OneToEarthGuard3;
                    break;
                case "3 TO 1/EARTH":
                    eEnum = EInsResConnection.ThreeTo1Earth;
                    break;

                //----Reactors----
                case "SRC/LOAD TO EARTH":
                    eEnum = EInsResConnection.SrcToEarth;
                    break;
                //----Single-phase BCT & CCVT----
                case "PHASE A TO GND":
                    eEnum = EInsResConnection.PhaseAtoGND;
                    break;
                case "PHASE B TO GND":
                    eEnum = EInsResConnection.PhaseBtoGND;
                    break;
                case "PHASE C TO GND":
                    eEnum = EInsResConnection.PhaseCtoGND;
                    break;

                default:
                    break;
            }
            return eEnum;
        }




        /// <summary>
        /// Case-sensitive match on lower-case type keys, except "SF6_dead_tank_breaker", whose
        /// prefix must stay upper-case. Unknown keys, and any change of case, give
        /// EApparatus.Unknown.
        /// </summary>
        public static EApparatus StringToEApparatus(string sTypeString) {
            switch (sTypeString) {
                case "two_winding_transformer":
                    return EApparatus.TwoWindingTransformer;
                case "three_winding_transformer":
                    return EApparatus.ThreeWindingTransformer;
                case "dry_type_transformer":
                    return EApparatus.DryTypeTransformer;
                case "current_transformer":
                    return EApparatus.CurrentTransformer;
                case "potential_transformer":
                    return EApparatus.PotentialTransformer;
                case "surge_arrester":
                    return EApparatus.SurgeArrester;
                case "coupling_capacitor_potential_device":
                    return EApparatus.CouplingCapacitor;
                case "autotransformer_without_tertiary":
                    return EApparatus.AutotransformerWithoutTertiary;
                case "autotransformer_with_tertiary":
                    return EApparatus.AutotransformerWithTertiary;
                case "cables_and_pot_heads":
                    return EApparatus.CablesAndTerminations;
                case "miscellaneous":
                    return EApparatus.Miscellaneous;
                case "reactor":
                    return EApparatus.Reactor;
                case "spare_bushing":
                    return EApparatus.SpareBushing;
                case "voltage_regulator":
                    return EApparatus.VoltageRegulator;
                case "air_magnetic_breaker":
                    return EApparatus.AirMagneticBreaker;
                case "SF6_dead_tank_breaker":
                    return EApparatus.SF6DeadTankBreaker;
                case "rotating_machinery":
                    return EApparatus.RotatingMachinery;
                case "low_voltage_breaker":
                    return EApparatus.LowVoltageBreaker;
                case "live_tank_breaker":
                    return EApparatus.LiveTankBreaker;
                case "oil_circuit_breaker":
                    return EApparatus.OilCircuitBreaker;
                case "recloser":
                    return EApparatus.Recloser;
                case "vacuum_breaker":
                    return EApparatus.VacuumBreaker;
                default:
                    break;

            }
            return EApparatus.Unknown;
        }
        /// <summary>
        /// Computes C = (F - 32) * 5/9 and rounds to two decimals with Math.Round's default to-even
        /// midpoint rule. Example: 212 gives 100, 98.6 gives 37, and 0 gives -17.78.
        /// </summary>
        public static double FahrenheitToCelsius(double dFTemp) {
            return Math.Round(((5d / 9d) * (dFTemp - 32)), 2);
        }

        /// <summary>
        /// Reads a stored "yyyy-MM-dd HH:mm:ss" date with the invariant culture. Text it cannot read,
        /// such as a date saved with another culture's time separator, is read with the current
        /// culture as before, and text neither can read throws.
        /// </summary>
        public static DateTime ParseXmlDate(string sValue) {
            DateTime oDate;
            if (DateTime.TryParse(sValue, CultureInfo.InvariantCulture, DateTimeStyles.None, out oDate))
                return oDate;
            return DateTime.Parse(sValue);
        }

        //  Create ApparatusNote out of Session notes

        public static void CreateApparatusNotesFromNameplateNotes(DataModel oNew) {
            // Gathers session notes, from the last session index down to 0, into one apparatus
            // note, each under a header numbered by iSessionCount. The counter rises for every
            // session, with or without a note, so the numbers follow position. With three sessions
            // and notes only at indexes 2 and 0, the headers are 1 and 3. Every session's note is
            // cleared. When no session had a note, ApparatusNote is left as it was.
            int iSessionCount = 1;
            StringBuilder sbNotes = new StringBuilder();
            for (int i = oNew.DtaSession.Count - 1; i >= 0; i--) {
                DtaSession oSession = oNew.DtaSession[i];

                //  Append SessionNote to Apparatus note
                string sSessionNote = oSession.SessionNote.Trim();
                if (sSessionNote.Length > 0) {
                    if (sbNotes.Length > 0) {
                        // With the trailing "\n\n" of the previous note, this puts four linefeeds
                        // between notes, which ConvertRawString turns into two paragraph breaks.
                        sbNotes.Append("\n\n");
                    }
                    sbNotes.Append(SR.NotesSessionHeader(iSessionCount) + "\n");
                    sbNotes.Append(sSessionNote);
                    sbNotes.Append("\n\n");
                }

                ++iSessionCount;

                //  Clear the session note
                oSession.SessionNote = string.Empty;
            }

            //  Combine notes into a single apparatus note if notes were found
            if (sbNotes.Length > 0) {
                string sNotes = sbNotes.ToString();
                // The combined text goes through ConvertRawString, which wraps it in RTF unless it
                // already begins with the RTF header.
                oNew.ApparatusNote = ConversionUtil.ConvertRawString(sNotes);
            }
        }

        #region RTF Conversion Methods

        //  Converts any plain-text ASCII to RTF
        public static string ConvertRawString(string sRawString) {
            // Text that already begins with the same 20 characters as s_sBareRtfPrefix is returned
            // unchanged. Otherwise backslashes and braces are escaped, linefeeds become RTF
            // breaks, and the result is wrapped in the fixed header and suffix. Null is treated as
            // empty, giving an RTF document with no text. Example: "a\r\n\r\nb\nc" becomes "a\par
            // b\line c" inside the wrapper.
            if (sRawString == null)
                sRawString = string.Empty;

            //  If the string appears to be RTF, just use it
            if (sRawString.Length >= 20 && sRawString.Substring(0, 20).Equals(s_sBareRtfPrefix.Substring(0, 20)))
                return sRawString;

            //  It's not RTF, convert it

            //  Replace RTF special charactes
            StringBuilder sbRawString = new StringBuilder(sRawString);
            sbRawString.Replace("\\", "\\\\");     //  Escape backslashes before any RTF control words are added
            // Carriage returns are dropped before linefeeds so "\r\n\r\n" collapses to "\n\n" and is then
            // seen as a paragraph break.
            sbRawString.Replace("\r", "");     //  Get rid of carriage returns
            // Paragraph breaks must be replaced before single linefeeds, or every linefeed would
            // already be a line break. Three linefeeds in a row give one paragraph break and then
            // one line break.
            sbRawString.Replace("\n\n", ConversionUtil.s_sParagraphbreak);     //  Convert double linefeeds to paragraph breaks
            sbRawString.Replace("\n", ConversionUtil.s_sLinebreak);     //  Convert single linefeeds to line breaks

            //  Escape any curly branches for RTF
            sbRawString.Replace("{", "\\{");
            // Each brace becomes \{ or \}, so it shows as text rather than opening or closing an
            // RTF group; \par and \line contain no braces, so escaping after them leaves them
            // intact.
            sbRawString.Replace("}", "\\}");

            //  Build global RTF prefix
            string sPrefix = ConversionUtil.s_sBareRtfPrefix;
            // 12 points is the fallback when reading the preference throws; the catch takes any
            // exception and keeps this value.
            float fFontSize = 12;
            try {
                fFontSize = SessionDtaPreferences.Current.DefaultRtfEditorFontSize;
            } catch { }
            // RTF sizes fonts in half-points, so 12 points becomes 24; the cast drops any
            // fraction, so 10.75 points gives 21.
            int iFontSize = (int)(fFontSize * 2);
            // Completes the trailing "\f0\" of the header into "\f0\fs24", with the space that
            // ends the control word.
            sPrefix += String.Format("fs{0} ", iFontSize);

            //  Paste RTF prefix
            sbRawString.Insert(0, sPrefix);

            //  Append RTF suffix
            sbRawString.Append(ConversionUtil.s_sBareRtfSuffix);

            return sbRawString.ToString();
        }

        #endregion
    }
}
