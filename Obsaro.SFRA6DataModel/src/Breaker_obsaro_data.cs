/*
 * Reads a legacy breaker test file from XML into this object and converts it into a DataModel.
 * ConvertObject(string) drives the conversion. It first sets the apparatus type from the
 * nameplate's Apparatus_Type string, then converts the nameplate and the session list. Next it
 * fills each new session's insulation, contact-resistance, high-potential and gas fields from the
 * matching old manual-entry test, and finally applies layout, live-tank overall test and bushing
 * assignments. The static ApparatusType field carries the chosen type from SetApparatusType to the
 * later steps, so that call must come first. Serialize and the Deserialize overloads move the
 * object to and from XML files, readers and strings.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

using Obsaro.Infrastructure;
using Obsaro.IO;
using Obsaro.SFRA6DataModel.LocalizedStrings;
using Obsaro.Util;
using log4net;
using System.Reflection;


namespace Obsaro.SFRA6DataModel
{
    /// <summary>
    /// Maps the obsaro_data root element: the public properties below bind the nameplate element,
    /// the xmlns attribute and the repeated dta_data elements, one per old test session.
    /// </summary>
    [XmlRoot("obsaro_data")]
    public class Breaker_obsaro_data : Convertible<DataModel>
    {
        #region Static Fields

        /// <summary>
        /// One serializer shared by every instance and used by Serialize and Deserialize(string);
        /// Deserialize(TextReader) builds its own XmlSerializer instead.
        /// </summary>
        private static XMLModelSerializer<Breaker_obsaro_data> s_oOldBreakerDataModelSerializer = new XMLModelSerializer<Breaker_obsaro_data>();
        /// <summary>
        /// Class logger; Deserialize(string) writes its failures here.
        /// </summary>
        public static ILog s_oLog = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        #endregion

        #region Private Fields

        // There is only 1 nameplate per file
        private OldBreakerRootNameplate m_oNameplate = new OldBreakerRootNameplate();

        /// <summary>
        /// Holds the value of the root's xmlns attribute and starts empty.
        /// </summary>
        private string m_sXMLNS = string.Empty;

        /// <summary>
        /// Old sessions in file order; ConvertObject and its helpers pair entry i with new session
        /// i.
        /// </summary>
        private List<OldBreakerDtaData> m_cBreakerDtaData = new List<OldBreakerDtaData>();

        /// <summary>
        /// Static, so one value is shared by all instances: SetApparatusType writes it, and
        /// ConvertManualEntry and ConvertLiveTankOverallTest branch on it. When the nameplate type
        /// matches no known string it keeps whatever an earlier conversion stored, starting from
        /// Unknown.
        /// </summary>
        public static EApparatus ApparatusType = EApparatus.Unknown;

        #endregion
        #region XML Classes

        [XmlElement("nameplate")]
        public OldBreakerRootNameplate Nameplate
        {
            get { return m_oNameplate; }
            set { m_oNameplate = value; }
        }

        [XmlAttribute("xmlns")]
        public string XMLNS
        {
            get { return m_sXMLNS; }
            set { m_sXMLNS = value; }
        }

        /// <summary>
        /// Each dta_data element becomes one entry of this list; the setter replaces the whole
        /// list.
        /// </summary>
        [XmlElement("dta_data")]
        public List<OldBreakerDtaData> DtaData
        {
            get { return m_cBreakerDtaData; }
            set { m_cBreakerDtaData = value; }
        }

        #endregion

        /// <summary>
        /// Builds the new model in a fixed order. The type must be set before the nameplate is
        /// converted and before anything reads ApparatusType. ConvertLayout must run before
        /// ConvertLiveTankOverallTest, because the latter reads the live-tank layout number that
        /// ConvertLayout stores on the new nameplate.
        /// </summary>
        public override DataModel ConvertObject(string sExeFolder)
        {
            
            // Starts as Unknown; SetApparatusType replaces it only when the nameplate type string
            // is recognized.
            DataModel oNew = new DataModel(EApparatus.Unknown);
            SetApparatusType(oNew);
            oNew.Nameplate = Nameplate.ConvertObject(sExeFolder);
            // Later steps index this result by the same position as m_cBreakerDtaData, so new
            // session i stands for old session i.
            oNew.DtaSession = ConvertList<OldBreakerDtaData, DtaSession>(m_cBreakerDtaData);
            // With no old sessions, one empty session is added so the model has at least one
            // session to work on; its created date is DateTime.MinValue and its test lists are
            // initialised. The manual-entry and live-tank loops then run zero times, because they
            // iterate the old list, not this one.
            if (oNew.DtaSession.Count == 0)
            {
                DtaSession oSession = new DtaSession(oNew.ApparatusType);
                oSession.SessionCreatedDate_UTC = DateTime.MinValue;
                oNew.DtaSession.Add(oSession);
                oNew.CurrentSessionApparatus.InitializeTestLists();
            }

            //copy the nameplate notes to the base apparatus
            ConversionUtil.CreateApparatusNotesFromNameplateNotes(oNew);
            // Copies the old manual-entry readings into the matching new session, using the
            // converter chosen by ApparatusType.
            ConvertManualEntry(m_cBreakerDtaData, oNew.DtaSession);
            // The bushing, arrester and capacitor helpers each receive the number of old sessions.
            ConversionUtil.SetBushingIds_Status(oNew, DtaData.Count);
            ConversionUtil.SetBushingTestId(oNew, DtaData.Count);
            // The Ids returned here are kept so that AddBushingsToOverallTest leaves those
            // bushings out of the overall-test linking.
            List<Guid> cNewIds = ConversionUtil.SetHotCollarTestIds(oNew);
            ConversionUtil.SetArresterIds_Status(oNew, DtaData.Count);
            ConversionUtil.SetArresterTestIds(oNew, DtaData.Count);
            ConversionUtil.SetBushingVoltage(oNew);
            ConversionUtil.SetCapacitorIds_Status(oNew, DtaData.Count);
            ConversionUtil.SetCapacitorTestId(oNew, DtaData.Count);
            // Sets phase order, mechanism position and leading pole on each session or, for a live
            // tank breaker, only the layout number.
            ConvertLayout(oNew, m_oNameplate);
            ConvertLiveTankOverallTest(oNew, DtaData);

            AddBushingsToOverallTest(oNew, cNewIds);
            return oNew;
        }

        /// <summary>
        /// Acts only for live tank breakers. Walks the old sessions with a counter, so old session
        /// i converts its overall test into the breaker of new session i, passing the layout number
        /// that ConvertLayout already stored.
        /// </summary>
        private void ConvertLiveTankOverallTest(DataModel oNew, List<OldBreakerDtaData> cOldDtaData)
        {
            if (ApparatusType != EApparatus.LiveTankBreaker)
            {
                return;
            }
            // Read after ConvertLayout has set it to the old layout number minus one.
            int iLayout = ((LiveTankBreakerNameplate)oNew.Nameplate).LiveTankLayout.LayoutNumber;
            int iSession = 0;
            foreach (OldBreakerDtaData oOldSession in cOldDtaData)
            {
                OldLiveTankBreaker oOld = oOldSession.OldLiveTankBreaker;
                LiveTankBreaker oNewBreaker = (LiveTankBreaker)oNew.DtaSession[iSession].Apparatus;
                oOld.ConvertOverallTest(oNewBreaker, iLayout);
                iSession++;
            }
        }

        /// <summary>
        /// Maps the exact, case-sensitive nameplate type string to an EApparatus and writes it to
        /// both the new model and the static ApparatusType. The string low_voltage_breaker maps to
        /// AirBlastBreaker. A string that matches no case changes neither value.
        /// </summary>
        public void SetApparatusType(DataModel oNew)
        {
            string sApparatus = m_oNameplate.Apparatus_Type;
            switch (sApparatus)
            {
                case "air_magnetic_breaker":
                    oNew.ApparatusType = EApparatus.AirMagneticBreaker;
                    ApparatusType = EApparatus.AirMagneticBreaker;
                    break;
                case "live_tank_breaker":
                    oNew.ApparatusType = EApparatus.LiveTankBreaker;
                    ApparatusType = EApparatus.LiveTankBreaker;
                    break;
                case "recloser":
                    oNew.ApparatusType = EApparatus.Recloser;
                    ApparatusType = EApparatus.Recloser;
                    break;
                case "low_voltage_breaker":
                    oNew.ApparatusType = EApparatus.AirBlastBreaker;
                    ApparatusType = EApparatus.AirBlastBreaker;
                    break;
                case "oil_circuit_breaker":
                    oNew.ApparatusType = EApparatus.OilCircuitBreaker;
                    ApparatusType = EApparatus.OilCircuitBreaker;
                    break;
                case "vacuum_breaker":
                    oNew.ApparatusType = EApparatus.VacuumBreaker;
                    ApparatusType = EApparatus.VacuumBreaker;
                    break;
                case "SF6_dead_tank_breaker":
                    oNew.ApparatusType = EApparatus.SF6DeadTankBreaker;
                    ApparatusType = EApparatus.SF6DeadTankBreaker;
                    break;
            }

        }

        /// <summary>
        /// This overload returns an empty Unknown model without reading any of this object's data;
        /// the full conversion is in the overload that takes a folder.
        /// </summary>
        public override DataModel ConvertObject()
        {
            return new DataModel(EApparatus.Unknown);
        }

        /// <summary>
        /// Pairs old session i with new session i and hands the old session's apparatus-specific
        /// test to the converter for the current ApparatusType. For Unknown no case matches and
        /// nothing is copied.
        /// </summary>
        private void ConvertManualEntry(List<OldBreakerDtaData> cOldSessions, List<DtaSession> cNewSessions)
        {
            for (int i = 0; i < cOldSessions.Count; i++)
            {
                OldBreakerDtaData oOldSession = cOldSessions[i];
                switch (ApparatusType)
                {
                    case EApparatus.SF6DeadTankBreaker:
                        OldMI2BTest oOld2B = oOldSession.OldSF6Breaker.MI2BTest;
                        ConvertMI2bTest(oOld2B, cNewSessions[i]);
                        break;
                    case EApparatus.OilCircuitBreaker:
                        OldMI21Test oOld21 = oOldSession.OldOilCircuit.MI21Test;
                        ConvertMI21Test(oOld21, cNewSessions[i]);
                        break;
                    case EApparatus.VacuumBreaker:
                        OldMI27Test oOld27 = oOldSession.OldVacuumBreaker.MI27Test;
                        ConvertMI27Test(oOld27, cNewSessions[i]);
                        break;
                    case EApparatus.AirBlastBreaker:
                        OldMI26Test oOld26 = oOldSession.OldAirBlastBreaker.MI26Test;
                        ConvertMI26Test(oOld26, cNewSessions[i]);
                        break;
                    case EApparatus.AirMagneticBreaker:
                        OldMI25Test oOld25 = oOldSession.OldAirMagneticBreaker.MI25Test;
                        ConvertMI25Test(oOld25, cNewSessions[i]);
                        break;
                    case EApparatus.LiveTankBreaker:
                        OldMI23Test oOld23 = oOldSession.OldLiveTankBreaker.MI23Test;
                        ConvertMI23Test(oOld23, cNewSessions[i]);
                        break;
                    case EApparatus.Recloser:
                        OldMI29Test oOld29 = oOldSession.OldRecloser.MI29Test;
                        ConvertMI29Test(oOld29, cNewSessions[i]);
                        break;
                }
            }
        }

        /// <summary>
        /// Fills the SF6 model's fields after the Build calls create them. The six open readings go
        /// to insulation slots 0 to 5. Closed readings start at insulation slot 9 and at slot 0 of
        /// the gas and contact lists, and the indexes advance together. For example, the third
        /// closed row lands in insulation slot 11 and in gas and contact slot 2. Slots 6 to 8 are
        /// not written here.
        /// </summary>
        private void ConvertMI2bTest(OldMI2BTest oOldMi2BTest, DtaSession oSession)
        {
            SF6Breaker oNew = (SF6Breaker)oSession.Apparatus;
            // The Build calls must come before IRFields, CRFields and GasFields are read, since
            // the writes below index those lists directly.
            oNew.BuildInsulationResistanceFields();
            oNew.BuildContactResistanceFields();
            oNew.BuildGasTest();
            List<BreakerInsulationResistanceField> cNew = oNew.InsulationTest.IRFields;
            List<BreakerContactResistanceField> cNewCR = oNew.ContactResistanceTest.CRFields;
            List<BreakerGasField> cNewGas = oNew.GasTest.GasFields;
            cNew[0].MegOhms = obsaro_data.ConvertToDouble(oOldMi2BTest.MI2BOpen.InsRes1);
            cNew[1].MegOhms = obsaro_data.ConvertToDouble(oOldMi2BTest.MI2BOpen.InsRes2);
            cNew[2].MegOhms = obsaro_data.ConvertToDouble(oOldMi2BTest.MI2BOpen.InsRes3);
            cNew[3].MegOhms = obsaro_data.ConvertToDouble(oOldMi2BTest.MI2BOpen.InsRes4);
            cNew[4].MegOhms = obsaro_data.ConvertToDouble(oOldMi2BTest.MI2BOpen.InsRes5);
            cNew[5].MegOhms = obsaro_data.ConvertToDouble(oOldMi2BTest.MI2BOpen.InsRes6);

            int iIndex = 9;
            int iCRIndex = 0;
            foreach (OldMI2BClosed oOldMi2BClosed in oOldMi2BTest.MI2BClosed)
            {
                cNew[iIndex].MegOhms = obsaro_data.ConvertToDouble(oOldMi2BClosed.InsRes);
                cNewGas[iCRIndex].Pressure = obsaro_data.ConvertToDouble(oOldMi2BClosed.Pressure);
                cNewGas[iCRIndex].Moisture = obsaro_data.ConvertToDouble(oOldMi2BClosed.Moisture);
                // Dew point is converted to Celsius using the row's own unit string.
                cNewGas[iCRIndex].DewPoint = ConvertBreakerDewPoint(obsaro_data.ConvertToDouble(oOldMi2BClosed.DewPoint), oOldMi2BClosed.DPUnits);
                cNewCR[iCRIndex].MicroOhms = obsaro_data.ConvertToDouble(oOldMi2BClosed.CTRes);
                iCRIndex++;
                iIndex++;
            }
        }

        /// <summary>
        /// Copies instrument details and readings for an oil circuit breaker. Open rows are placed
        /// either by bushing label or in plain order. Closed rows fill insulation slots from 9 and
        /// contact slots from 0.
        /// </summary>
        private void ConvertMI21Test(OldMI21Test oOldMi21Test, DtaSession oSession)
        {
            OilCircuitBreaker oNew = (OilCircuitBreaker)oSession.Apparatus;
            oNew.BuildContactResistanceFields();
            List<BreakerContactResistanceField> cNewCR = oNew.ContactResistanceTest.CRFields;

            oNew.ContactResistanceTest.Manufacturer = oOldMi21Test.CRMfg;
            oNew.ContactResistanceTest.SerialNumber = oOldMi21Test.CRSerialNumber;

            oNew.BuildInsulationResistanceFields();
            BreakerInsulationTest oNewIR = oNew.InsulationTest;
            oNewIR.Manufacturer = oOldMi21Test.IRMfg;
            oNewIR.SerialNumber = oOldMi21Test.IRSerialNumber;
            List<BreakerInsulationResistanceField> cNewIR = oNewIR.IRFields;

            // Bushing format holds only if every open row's connection, upper-cased, starts with
            // "BUSHING "; a single row with another label switches the whole list to sequential
            // placement.
            bool bBushingFormat = true;
            foreach (OldMI21Open oOldMi21Open in oOldMi21Test.MI21Open)
            {
                if (!oOldMi21Open.Connection.ToUpper().StartsWith("BUSHING "))
                {
                    bBushingFormat = false;
                }
            }

            // Starts at -1 so that the first sequential row increments it to slot 0.
            int iOpenIndex = -1;
            foreach (OldMI21Open oOldMi21Open in oOldMi21Test.MI21Open)
            {
                if (bBushingFormat)
                {
                    // Bushing labels map to fixed slots: "Bushing 3" upper-cases to "BUSHING 3"
                    // and goes to slot 2. Any label outside BUSHING 1 to 6, such as "BUSHING 7",
                    // hits the default, and continue skips the row entirely because it applies to
                    // the enclosing foreach.
                    switch (oOldMi21Open.Connection.ToUpper())
                    {
                        case "BUSHING 1":
                            iOpenIndex = 0;
                            break;
                        case "BUSHING 2":
                            iOpenIndex = 1;
                            break;
                        case "BUSHING 3":
                            iOpenIndex = 2;
                            break;
                        case "BUSHING 4":
                            iOpenIndex = 3;
                            break;
                        case "BUSHING 5":
                            iOpenIndex = 4;
                            break;
                        case "BUSHING 6":
                            iOpenIndex = 5;
                            break;
                        default:
                            continue;
                    }
                }
                else
                {
                    // In sequential placement, the n-th open row goes to slot n-1 regardless of
                    // its label.
                    iOpenIndex++;
                }
                cNewIR[iOpenIndex].Volts = obsaro_data.ConvertToDouble(oOldMi21Open.IRVolts);
                cNewIR[iOpenIndex].T1 = obsaro_data.ConvertToDouble(oOldMi21Open.IRT1);
                cNewIR[iOpenIndex].T2 = obsaro_data.ConvertToDouble(oOldMi21Open.IRT2);
                cNewIR[iOpenIndex].Pi = obsaro_data.ConvertToDouble(oOldMi21Open.IRPi);
            }

            // Closed readings fill insulation slots from 9 and contact slots from 0, advancing in
            // step.
            int iIndex = 9;
            int iCrIndex = 0;
            foreach (OldMI21Closed oOldMi21Closed in oOldMi21Test.MI21Closed)
            {
                cNewCR[iCrIndex].MicroOhms = obsaro_data.ConvertToDouble(oOldMi21Closed.CTRes);
                cNewIR[iIndex].Volts = obsaro_data.ConvertToDouble(oOldMi21Closed.IRVolts);
                cNewIR[iIndex].T1 = obsaro_data.ConvertToDouble(oOldMi21Closed.IRT1);
                cNewIR[iIndex].T2 = obsaro_data.ConvertToDouble(oOldMi21Closed.IRT2);
                cNewIR[iIndex].Pi = obsaro_data.ConvertToDouble(oOldMi21Closed.IRPi);
                iCrIndex++;
                iIndex++;
            }

        }

        /// <summary>
        /// For a vacuum breaker, the test-level amps, insulation volts and high-pot volts come from
        /// the old test. Open rows fill insulation and high-pot slots from 0. Closed rows fill
        /// contact slots from 0, insulation from 9 and high-pot from 6; for example, the second
        /// closed row writes contact 1, insulation 10 and high-pot 7.
        /// </summary>
        private void ConvertMI27Test(OldMI27Test oOldMi27Test, DtaSession oSession)
        {
            VacuumBreaker oNew = (VacuumBreaker)oSession.Apparatus;
            oNew.BuildContactResistanceFields();
            List<BreakerContactResistanceField> cNewCR = oNew.ContactResistanceTest.CRFields;
            oNew.ContactResistanceTest.Amps = obsaro_data.ConvertToDouble(oOldMi27Test.CRAmps);
            int iIndex = 0;

            oNew.BuildInsulationResistanceFields();
            BreakerInsulationTest oNewIR = oNew.InsulationTest;
            List<BreakerInsulationResistanceField> cNewIR = oNewIR.IRFields;
            oNewIR.Volts = obsaro_data.ConvertToDouble(oOldMi27Test.IRVolts);

            oNew.BuildHighPotentialFields();
            BreakerHighPotentialTest oNewHp = oNew.HighPotTest;
            List<BreakerHighPotentialField> cNewHp = oNewHp.HPFields;
            oNewHp.Volts = obsaro_data.ConvertToDouble(oOldMi27Test.HPVolt);

            foreach (OldMI27Open oOldMi27Open in oOldMi27Test.MI27Open)
            {
                // Indexing MI27Open by iIndex reads the same row as the loop variable, because
                // iIndex counts iterations from 0.
                cNewIR[iIndex].MegOhms = obsaro_data.ConvertToDouble(oOldMi27Test.MI27Open[iIndex].InsRes);
                cNewHp[iIndex].AC = obsaro_data.ConvertToDouble(oOldMi27Test.MI27Open[iIndex].HpAc);
                cNewHp[iIndex].DC = obsaro_data.ConvertToDouble(oOldMi27Test.MI27Open[iIndex].HpDc);
                // PassFail comes from the row's text, matched case-insensitively; unrecognized
                // text gives Undefined.
                cNewHp[iIndex].PassFail = ConvertPassFail(oOldMi27Test.MI27Open[iIndex].HighPot);
                iIndex++;
            }

            // Separate counters are needed because the three lists start their closed readings at
            // different offsets.
            int iIRIndex = 9;
            int iHPIndex = 6;
            iIndex = 0;
            foreach (OldMI27Closed oOldMi27Closed in oOldMi27Test.MI27Closed)
            {
                cNewCR[iIndex].MicroOhms = obsaro_data.ConvertToDouble(oOldMi27Closed.CTRes);
                cNewIR[iIRIndex].MegOhms = obsaro_data.ConvertToDouble(oOldMi27Test.MI27Closed[iIndex].InsRes);
                cNewHp[iHPIndex].AC = obsaro_data.ConvertToDouble(oOldMi27Closed.HpAc);
                cNewHp[iHPIndex].DC = obsaro_data.ConvertToDouble(oOldMi27Closed.HpDc);
                cNewHp[iHPIndex].PassFail = ConvertPassFail(oOldMi27Closed.HighPot);
                iIndex++;
                iIRIndex++;
                iHPIndex++;
            }


        }
        /// <summary>
        /// For a live tank breaker, each old phase row writes gas pressure, moisture, dew point and
        /// contact resistance to the same slot, starting at 0. The test-level amps come from
        /// CTAmps.
        /// </summary>
        private void ConvertMI23Test(OldMI23Test oOldMi23Test, DtaSession oSession)
        {
            LiveTankBreaker oNew = (LiveTankBreaker)oSession.Apparatus;
            oNew.BuildContactResistanceFields();
            oNew.BuildGasTest();
            List<BreakerContactResistanceField> cNewCR = oNew.ContactResistanceTest.CRFields;
            List<BreakerGasField> cNewGas = oNew.GasTest.GasFields;
            oNew.ContactResistanceTest.Amps = obsaro_data.ConvertToDouble(oOldMi23Test.CTAmps);

            int iIndex = 0;
            foreach (OldMiPhase oOldMiPhase in oOldMi23Test.MIPhase)
            {
                cNewGas[iIndex].Pressure = obsaro_data.ConvertToDouble(oOldMiPhase.Pressure);
                cNewGas[iIndex].Moisture = obsaro_data.ConvertToDouble(oOldMiPhase.Moisture);
                cNewGas[iIndex].DewPoint = ConvertBreakerDewPoint(obsaro_data.ConvertToDouble(oOldMiPhase.DewPoint), oOldMiPhase.DPUnits);
                cNewCR[iIndex].MicroOhms = obsaro_data.ConvertToDouble(oOldMiPhase.CTRes);
                iIndex++;
            }

        }

        /// <summary>
        /// Returns the reading in Celsius. A double.MinValue input is returned unchanged, so that
        /// value is never run through the Fahrenheit conversion.
        /// </summary>
        private double ConvertBreakerDewPoint(double dOldDewPoint, string sUnits)
        {
            if (dOldDewPoint == double.MinValue)
            {
                return dOldDewPoint;
            }

            double Celsius;
            // Blank units or exactly "°C" mean the value is already in Celsius. Every other unit
            // string is treated as Fahrenheit, including "°C" with surrounding spaces, since the
            // comparison is not trimmed.
            if (sUnits.Trim().Length == 0 || sUnits.Equals("°C"))
            {
                Celsius = dOldDewPoint;
            }
            else
            {
                Celsius = ConversionUtil.FahrenheitToCelsius(dOldDewPoint);
            }

            return Celsius;
        }

        /// <summary>
        /// Lower-cases the text and maps three spellings each to Pass or Fail; any other value,
        /// including an empty one, stays Undefined.
        /// </summary>
        private EPassFail ConvertPassFail(string sValue)
        {
            EPassFail ePassFail = EPassFail.Undefined;

            switch (sValue.ToLower())
            {
                case "pass":
                case "passa":
                case "paso":
                    ePassFail = EPassFail.Pass;
                    break;

                case "fail":
                case "falha":
                case "falta":
                    ePassFail = EPassFail.Fail;
                    break;
            }

            return ePassFail;
        }

        /// <summary>
        /// Handles the air blast breaker (nameplate type low_voltage_breaker). Copies instrument
        /// details for the contact, insulation and high-pot tests, including high-pot minutes and
        /// the AC/DC setting. Then copies each reading with its expert-system and tester ratings,
        /// converted by ConvertLegacyRating. Open rows write insulation and high-pot slots from 0;
        /// closed rows write contact from 0, insulation from 9 and high-pot from 6.
        /// </summary>
        private void ConvertMI26Test(OldMI26Test oOldMi26Test, DtaSession oSession)
        {
            AirBlastBreaker oNew = (AirBlastBreaker)oSession.Apparatus;
            oNew.BuildContactResistanceFields();
            List<BreakerContactResistanceField> cNewCR = oNew.ContactResistanceTest.CRFields;
            BreakerContactResistanceTest oNewCT = oNew.ContactResistanceTest;
            oNewCT.Amps = obsaro_data.ConvertToDouble(oOldMi26Test.CRAmps);
            oNewCT.Manufacturer = oOldMi26Test.CRMfg;
            oNewCT.SerialNumber = oOldMi26Test.CRSerialNumber;
            int iIndex = 0;

            oNew.BuildInsulationResistanceFields();
            BreakerInsulationTest oNewIR = oNew.InsulationTest;
            List<BreakerInsulationResistanceField> cNewIR = oNewIR.IRFields;
            oNewIR.Volts = obsaro_data.ConvertToDouble(oOldMi26Test.IRVolts);
            oNewIR.Manufacturer = oOldMi26Test.IRMfg;
            oNewIR.SerialNumber = oOldMi26Test.IRSerialNumber;

            oNew.BuildHighPotentialFields();
            BreakerHighPotentialTest oNewHp = oNew.HighPotTest;
            List<BreakerHighPotentialField> cNewHp = oNewHp.HPFields;
            oNewHp.Volts = obsaro_data.ConvertToDouble(oOldMi26Test.HPVolt);
            oNewHp.Manufacturer = oOldMi26Test.HPMfg;
            oNewHp.SerialNumber = oOldMi26Test.HPSerialNumber;
            oNewHp.Minutes = obsaro_data.ConvertToDouble(oOldMi26Test.HPMinutes);
            oNewHp.Current = ConversionUtil.ConvertToECurrent(oOldMi26Test.HPAcDc);

            foreach (OldMI26Open oOldMi26Open in oOldMi26Test.MI26Open)
            {
                // Reads MI26Open by the iteration counter, which gives the same row as
                // oOldMi26Open.
                cNewIR[iIndex].MegOhms = obsaro_data.ConvertToDouble(oOldMi26Test.MI26Open[iIndex].InsRes);
                cNewIR[iIndex].ExpertSystemRating = ConversionUtil.ConvertLegacyRating(oOldMi26Test.MI26Open[iIndex].IRAuto_IR);
                cNewIR[iIndex].TesterRating = ConversionUtil.ConvertLegacyRating(oOldMi26Test.MI26Open[iIndex].IRMan_IR);
                // The old HighPot text is stored as the slot's microamp reading.
                cNewHp[iIndex].MicroAmps = obsaro_data.ConvertToDouble(oOldMi26Test.MI26Open[iIndex].HighPot);
                cNewHp[iIndex].ExpertSystemRating = ConversionUtil.ConvertLegacyRating(oOldMi26Test.MI26Open[iIndex].IRAuto_HP);
                cNewHp[iIndex].TesterRating = ConversionUtil.ConvertLegacyRating(oOldMi26Test.MI26Open[iIndex].IRMan_HP);
                iIndex++;
            }

            int iIRIndex = 9;
            int iHPIndex = 6;
            iIndex = 0;
            foreach (OldMI26Closed oOldMi26Closed in oOldMi26Test.MI26Closed)
            {
                cNewCR[iIndex].MicroOhms = obsaro_data.ConvertToDouble(oOldMi26Closed.CTRes);
                cNewCR[iIndex].ExpertSystemRating = ConversionUtil.ConvertLegacyRating(oOldMi26Closed.IRAuto_CR);
                cNewCR[iIndex].TesterRating = ConversionUtil.ConvertLegacyRating(oOldMi26Closed.IRMan_CR);
                cNewIR[iIRIndex].MegOhms = obsaro_data.ConvertToDouble(oOldMi26Closed.InsRes);
                cNewIR[iIRIndex].ExpertSystemRating = ConversionUtil.ConvertLegacyRating(oOldMi26Closed.IRAuto_IR);
                cNewIR[iIRIndex].TesterRating = ConversionUtil.ConvertLegacyRating(oOldMi26Closed.IRMan_IR);
                cNewHp[iHPIndex].MicroAmps = obsaro_data.ConvertToDouble(oOldMi26Closed.HighPot);
                cNewHp[iHPIndex].ExpertSystemRating = ConversionUtil.ConvertLegacyRating(oOldMi26Closed.IRAuto_HP);
                cNewHp[iHPIndex].TesterRating = ConversionUtil.ConvertLegacyRating(oOldMi26Closed.IRMan_HP);
                iIndex++;
                iIRIndex++;
                iHPIndex++;
            }

        }

        /// <summary>
        /// Handles the air magnetic breaker with the same slot layout as ConvertMI26Test, copying
        /// the high-pot time into Minutes. All three field lists are built first so the indexed
        /// writes below find them.
        /// </summary>
        private void ConvertMI25Test(OldMI25Test oOldMI25Test, DtaSession oSession)
        {
            AirMagneticBreaker oNew = (AirMagneticBreaker)oSession.Apparatus;

            oNew.BuildInsulationResistanceFields();
            oNew.BuildHighPotentialFields();
            oNew.BuildContactResistanceFields();

            BreakerInsulationTest oNewIR = oNew.InsulationTest;
            BreakerHighPotentialTest oNewHP = oNew.HighPotTest;
            BreakerContactResistanceTest oNewCR = oNew.ContactResistanceTest;

            List<BreakerInsulationResistanceField> cNewIR = oNewIR.IRFields;
            List<BreakerHighPotentialField> cNewHP = oNewHP.HPFields;
            List<BreakerContactResistanceField> cNewCR = oNewCR.CRFields;

            oNewIR.Manufacturer = oOldMI25Test.IRMfr;
            oNewIR.SerialNumber = oOldMI25Test.IRSN;
            oNewIR.Volts = obsaro_data.ConvertToDouble(oOldMI25Test.IRVolts);

            oNewHP.Manufacturer = oOldMI25Test.HPMfr;
            oNewHP.SerialNumber = oOldMI25Test.HPSN;
            oNewHP.Volts = obsaro_data.ConvertToDouble(oOldMI25Test.HPVolts);
            oNewHP.Current = ConversionUtil.ConvertToECurrent(oOldMI25Test.HPACDC);
            oNewHP.Minutes = obsaro_data.ConvertToDouble(oOldMI25Test.HPTime);

            oNewCR.Manufacturer = oOldMI25Test.CRMfr;
            oNewCR.SerialNumber = oOldMI25Test.CRSN;
            oNewCR.Amps = obsaro_data.ConvertToDouble(oOldMI25Test.CRAmps);


            int i = 0;
            foreach (OldMI25Open oOldOpen in oOldMI25Test.MI25Open)
            {
                cNewIR[i].MegOhms = obsaro_data.ConvertToDouble(oOldOpen.InsRes);
                cNewIR[i].ExpertSystemRating = ConversionUtil.ConvertLegacyRating(oOldOpen.IRAuto_IR);
                cNewIR[i].TesterRating = ConversionUtil.ConvertLegacyRating(oOldOpen.IRMan_IR);

                cNewHP[i].MicroAmps = obsaro_data.ConvertToDouble(oOldOpen.HighPot);
                cNewHP[i].ExpertSystemRating = ConversionUtil.ConvertLegacyRating(oOldOpen.IRAuto_HP);
                cNewHP[i].TesterRating = ConversionUtil.ConvertLegacyRating(oOldOpen.IRMan_HP);

                i++;
            }
            // Closed rows restart the counter for contact slots, while insulation and high-pot
            // start at 9 and 6. For example, the first closed row writes contact 0, insulation 9
            // and high-pot 6.
            int iIrIndex = 9;
            int iHPIndex = 6;
            i = 0;
            foreach (OldMI25Closed oOldMI25Closed in oOldMI25Test.MI25Closed)
            {

                cNewCR[i].MicroOhms = obsaro_data.ConvertToDouble(oOldMI25Closed.CTRes);
                cNewCR[i].ExpertSystemRating = ConversionUtil.ConvertLegacyRating(oOldMI25Closed.IRAuto_CR);
                cNewCR[i].TesterRating = ConversionUtil.ConvertLegacyRating(oOldMI25Closed.IRMan_CR);

                cNewIR[iIrIndex].MegOhms = obsaro_data.ConvertToDouble(oOldMI25Test.MI25Closed[i].InsRes);
                cNewIR[iIrIndex].ExpertSystemRating = ConversionUtil.ConvertLegacyRating(oOldMI25Closed.IRAuto_IR);
                cNewIR[iIrIndex].TesterRating = ConversionUtil.ConvertLegacyRating(oOldMI25Closed.IRMan_IR);

                cNewHP[iHPIndex].MicroAmps = obsaro_data.ConvertToDouble(oOldMI25Closed.HighPot);
                cNewHP[iHPIndex].ExpertSystemRating = ConversionUtil.ConvertLegacyRating(oOldMI25Closed.IRAuto_HP);
                cNewHP[iHPIndex].TesterRating = ConversionUtil.ConvertLegacyRating(oOldMI25Closed.IRMan_HP);

                i++;
                iIrIndex++;
                iHPIndex++;
            }
        }

        /// <summary>
        /// Handles the recloser with the ConvertMI25Test layout. It also sets the high-pot units
        /// and a pass/fail result for each high-pot slot, taken from HiRating.
        /// </summary>
        private void ConvertMI29Test(OldMI29Test oOldMI29Test, DtaSession oSession)
        {
            Recloser oNew = (Recloser)oSession.Apparatus;

            oNew.BuildInsulationResistanceFields();
            oNew.BuildHighPotentialFields();
            oNew.BuildContactResistanceFields();

            BreakerInsulationTest oNewIR = oNew.InsulationTest;
            BreakerHighPotentialTest oNewHP = oNew.HighPotTest;
            BreakerContactResistanceTest oNewCR = oNew.ContactResistanceTest;

            List<BreakerInsulationResistanceField> cNewIR = oNewIR.IRFields;
            List<BreakerHighPotentialField> cNewHP = oNewHP.HPFields;
            List<BreakerContactResistanceField> cNewCR = oNewCR.CRFields;

            oNewIR.Manufacturer = oOldMI29Test.IRMfr;
            oNewIR.SerialNumber = oOldMI29Test.IRSN;
            oNewIR.Volts = obsaro_data.ConvertToDouble(oOldMI29Test.IRVolts);
            oNewHP.Manufacturer = oOldMI29Test.HPMfr;
            oNewHP.SerialNumber = oOldMI29Test.HPSN;
            oNewHP.Volts = obsaro_data.ConvertToDouble(oOldMI29Test.HPVolts);
            oNewHP.Current = ConversionUtil.ConvertToECurrent(oOldMI29Test.HPACDC);
            oNewHP.Minutes = obsaro_data.ConvertToDouble(oOldMI29Test.HPTime);
            oNewHP.Units = ConvertOhms(oOldMI29Test.HPUnits);
            oNewCR.Manufacturer = oOldMI29Test.CRMfr;
            oNewCR.SerialNumber = oOldMI29Test.CRSN;
            oNewCR.Amps = obsaro_data.ConvertToDouble(oOldMI29Test.CRAmps);


            int i = 0;
            foreach (OldMI29Open oOldOpen in oOldMI29Test.MI29Open)
            {
                cNewIR[i].MegOhms = obsaro_data.ConvertToDouble(oOldOpen.InsRes);
                cNewIR[i].ExpertSystemRating = ConversionUtil.ConvertLegacyRating(oOldOpen.IRAuto_IR);
                cNewIR[i].TesterRating = ConversionUtil.ConvertLegacyRating(oOldOpen.IRMan_IR);

                cNewHP[i].MicroAmps = obsaro_data.ConvertToDouble(oOldOpen.HighPot);
                cNewHP[i].ExpertSystemRating = ConversionUtil.ConvertLegacyRating(oOldOpen.IRAuto_HP);
                cNewHP[i].TesterRating = ConversionUtil.ConvertLegacyRating(oOldOpen.IRMan_HP);
                cNewHP[i].PassFail = ConvertPassFail(oOldOpen.HiRating);
                i++;
            }
            int iIrIndex = 9;
            int iHPIndex = 6;
            i = 0;
            foreach (OldMI29Closed oOldMI29Closed in oOldMI29Test.MI29Closed)
            {

                cNewCR[i].MicroOhms = obsaro_data.ConvertToDouble(oOldMI29Closed.CTRes);
                cNewCR[i].ExpertSystemRating = ConversionUtil.ConvertLegacyRating(oOldMI29Closed.IRAuto_CR);
                cNewCR[i].TesterRating = ConversionUtil.ConvertLegacyRating(oOldMI29Closed.IRMan_CR);

                cNewIR[iIrIndex].MegOhms = obsaro_data.ConvertToDouble(oOldMI29Test.MI29Closed[i].InsRes);
                cNewIR[iIrIndex].ExpertSystemRating = ConversionUtil.ConvertLegacyRating(oOldMI29Closed.IRAuto_IR);
                cNewIR[iIrIndex].TesterRating = ConversionUtil.ConvertLegacyRating(oOldMI29Closed.IRMan_IR);

                cNewHP[iHPIndex].MicroAmps = obsaro_data.ConvertToDouble(oOldMI29Closed.HighPot);
                cNewHP[iHPIndex].ExpertSystemRating = ConversionUtil.ConvertLegacyRating(oOldMI29Closed.IRAuto_HP);
                cNewHP[iHPIndex].TesterRating = ConversionUtil.ConvertLegacyRating(oOldMI29Closed.IRMan_HP);
                cNewHP[iHPIndex].PassFail = ConvertPassFail(oOldMI29Closed.HiRating);
                i++;
                iIrIndex++;
                iHPIndex++;
            }
        }

        /// <summary>
        /// Returns the localized Unrated text for a blank or whitespace-only rating, otherwise the
        /// rating unchanged.
        /// </summary>
        private string Rating(string sRatingFromXMLFile)
        {
            if (sRatingFromXMLFile.Trim().Length == 0)
            { return SR.ETestRatings_Unrated; }
            else
            { return sRatingFromXMLFile; }
        }

        /// <summary>
        /// Reads the auxiliary leading-bushing number and mechanism position from the old nameplate
        /// section for the apparatus type, then writes phase order, mechanism position and leading
        /// pole into every session's layout. For a live tank breaker it only stores the layout
        /// number as zero-based, so "3" becomes 2. The live tank case leaves auxBh empty, so the
        /// layout block below is skipped for it.
        /// </summary>
        private void ConvertLayout(DataModel oNew, OldBreakerRootNameplate oOldNameplate)
        {
            string auxBh = string.Empty;
            string auxMech = string.Empty;
            // The default phase order, top to bottom, is A, B, C.
            EPhaseDesignations eTopPhase = EPhaseDesignations.PhaseA;
            EPhaseDesignations eMiddlePhase = EPhaseDesignations.PhaseB;
            EPhaseDesignations eBottomPhase = EPhaseDesignations.PhaseC;
            string sApparatus = oOldNameplate.Apparatus_Type;
            switch (sApparatus)
            {
                case "SF6_dead_tank_breaker":
                    OldSF6Nameplate oSF6 = oOldNameplate.SF6Nameplate;
                    // Only the SF6 values are trimmed; the other types use the strings as stored.
                    auxBh = oSF6.AuxLeadingBh.Trim();
                    auxMech = oSF6.AuxMechPos.Trim();
                    break;

                case "oil_circuit_breaker":
                    OldOilCircuitBreakerNameplate oOil = oOldNameplate.OilCircuitNameplate;
                    auxBh = oOil.AuxLeadingBh;
                    auxMech = oOil.AuxMechPos;
                    break;
                case "vacuum_breaker":
                    OldVacuumBreakerNameplate oVac = oOldNameplate.VacuumBreakerNameplate;
                    auxBh = oVac.AuxLeadingBh;
                    auxMech = oVac.AuxMechPos;
                    break;
                case "low_voltage_breaker":
                    OldAirBlastNameplate oAir = oOldNameplate.AirBlastNameplate;
                    auxBh = oAir.AuxLeadingBh;
                    auxMech = oAir.AuxMechPos;
                    break;
                case "air_magnetic_breaker":
                    OldAirMagneticBreakerNameplate oAirMag = oOldNameplate.AirMagneticNameplate;
                    auxBh = oAirMag.AuxLeadingBh;
                    auxMech = oAirMag.AuxMechPos;
                    break;
                case "live_tank_breaker":
                    OldLiveTankNameplate oLive = Nameplate.LiveTankNameplate;
                    LiveTankBreakerNameplate oNewLive = (LiveTankBreakerNameplate)oNew.Nameplate;
                    oNewLive.LiveTankLayout.LayoutNumber = (obsaro_data.ConvertToInt(oLive.LayoutNumber) - 1);
                    break;
                case "recloser":
                    OldRecloserNameplate oRecloser = oOldNameplate.RecloserNameplate;
                    auxBh = oRecloser.AuxLeadingBh;
                    auxMech = oRecloser.AuxMechPos;
                    break;
            }

            // The leading pole falls back to 1 when auxBh is not an integer or lies outside 1 to
            // 6: "4" gives 4, "7" gives 1 and "" gives 1.
            int iLeadingPole = int.MinValue;
            if (!int.TryParse(auxBh, out iLeadingPole) || (iLeadingPole < 1) || (iLeadingPole > 6))
                iLeadingPole = 1;

            // An empty auxBh leaves every session's layout unchanged.
            if (auxBh.Length > 0)
            {
                // A leading bushing of "5" or "6" reverses the default order to C, B, A; the
                // comparison is on the exact string.
                if (auxBh == "5" || auxBh == "6")
                {
                    eTopPhase = EPhaseDesignations.PhaseC;
                    eMiddlePhase = EPhaseDesignations.PhaseB;
                    eBottomPhase = EPhaseDesignations.PhaseA;
                }

                if (oNew.ApparatusType != EApparatus.LiveTankBreaker)
                {
                    foreach (DtaSession oSession in oNew.DtaSession)
                    {
                        BreakerLayout oLayout = oSession.Breaker.Layout;
                        // Phase positions already set on a session are kept, and only Undefined
                        // ones take the derived order. Mechanism position and leading pole are
                        // overwritten on every session.
                        if (oLayout.PhaseTop == EPhaseDesignations.Undefined)
                            oLayout.PhaseTop = eTopPhase;
                        if (oLayout.PhaseMiddle == EPhaseDesignations.Undefined)
                            oLayout.PhaseMiddle = eMiddlePhase;
                        if (oLayout.PhaseBottom == EPhaseDesignations.Undefined)
                            oLayout.PhaseBottom = eBottomPhase;
                        oLayout.MechanismPosition = ConvertMechanicalPosition(auxMech);
                        oLayout.LeadingPolePosition = iLeadingPole;
                    }
                }
            }
        }
        /// <summary>
        /// Exact, case-sensitive match of A to D; anything else, including lowercase or empty text,
        /// gives Undefined.
        /// </summary>
        private EMechanismPosition ConvertMechanicalPosition(string sPosition)
        {
            EMechanismPosition ePosition = EMechanismPosition.Undefined;
            switch (sPosition)
            {
                case "A": ePosition = EMechanismPosition.A;
                    break;
                case "B": ePosition = EMechanismPosition.B;
                    break;
                case "C": ePosition = EMechanismPosition.C;
                    break;
                case "D": ePosition = EMechanismPosition.D;
                    break;
            }

            return ePosition;
        }

        /// <summary>
        /// Only the exact strings Megohms and Microhms map to a unit; any other text, case variants
        /// included, gives Undefined.
        /// </summary>
        private EOhmUnits ConvertOhms(string sValue)
        {
            EOhmUnits eUnit = EOhmUnits.Undefined;
            switch (sValue)
            {
                case "Megohms":
                    eUnit = EOhmUnits.MegOhms;
                    break;
                case "Microhms":
                    eUnit = EOhmUnits.MicroOhms;
                    break;
            }
            return eUnit;
        }

        /// <summary>
        /// Links bushings to overall tests by position: bushing i goes to overall test i of each
        /// session, for i from 0 to 5. This happens only for sessions that have overall tests and
        /// only for bushings whose Id is not among those returned by SetHotCollarTestIds. With four
        /// in-service bushings, tests 0 to 3 are considered and tests 4 and 5 keep their BushingId.
        /// </summary>
        private void AddBushingsToOverallTest(DataModel oNew, List<Guid> cNewIds)
        {
            List<BushingNameplate> cBushings = oNew.InServiceBushings;
            List<BreakerOverallTestBase> cBOverallTests;
            // Each pass over the sessions works on that session's own breaker's overall tests.
            // Six slots, two bushings for each of three phases.
            int TWO_X_THREE = 6;

            // Nothing is linked when the model has no in-service bushings.
            if (cBushings.Count > 0)
            {
                foreach (DtaSession oSession in oNew.DtaSession)
                {
                    cBOverallTests = oSession.Breaker.BaseOverallTests;

                    if ((cBOverallTests != null) && (cBOverallTests.Count > 0))
                    {
                        for (int i = 0; i < TWO_X_THREE; i++)
                        {
                            if (i < cBushings.Count && !cNewIds.Contains(cBushings[i].Id))
                            {
                                cBOverallTests[i].BushingId = cBushings[i].Id;
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Writes this object to the path with the shared serializer. Returns true on success and
        /// false on any exception, which is discarded without logging.
        /// </summary>
        public bool Serialize(string sFilePath)
        {
            try
            {
                s_oOldBreakerDataModelSerializer.Serialize(this, sFilePath);
                return true;
            }
            catch (Exception)
            { }

            return false;
        }

        /// <summary>
        /// Reads a file with the shared serializer. On failure it logs the path with the exception
        /// message and returns null, so callers must check for null.
        /// </summary>
        public static Breaker_obsaro_data Deserialize(string sFilePath)
        {
            try
            {
                return s_oOldBreakerDataModelSerializer.Deserialize(sFilePath);
            }
            catch (Exception ex)
            {
                string sMessage = ex.Message;
                // Appends the inner exception's message when there is one and it is not empty.
                if (ex.InnerException != null && ex.InnerException.Message.Length > 0)
                {
                    sMessage += " " + ex.InnerException.Message;
                }
                s_oLog.Error("Deserialize Failed: " + sFilePath + ": " + sMessage);
            }

            return null;
        }

        /// <summary>
        /// Uses a new XmlSerializer for the reader. Unlike the file overload it does not catch, so
        /// parse errors reach the caller.
        /// </summary>
        public static Breaker_obsaro_data Deserialize(TextReader oReader)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(Breaker_obsaro_data));
            return (Breaker_obsaro_data)serializer.Deserialize(oReader);
        }

        /// <summary>
        /// Wraps the XML text in a StringReader and deserializes it; exceptions from Deserialize
        /// propagate to the caller.
        /// </summary>
        public static Breaker_obsaro_data DeserializeFromString(string sXML)
        {
            StringReader oReader = new StringReader(sXML);
            Breaker_obsaro_data oData = Deserialize(oReader);
            oReader.Close();
            return oData;
        }
    }
}
