/*
 * Holds process-wide instrument state: the instrument chosen at startup (SelectedInstrument) and
 * the one that matches the current session (SessionInstrument), which SetSessionInstrument builds
 * from the session's stored test set type. The two type getters map each concrete instrument class
 * back to an ETestSetType. InstrumentConfiguration and the limit properties are derived from that
 * mapping or from SessionInstrument's capabilities, with fixed fallbacks when there is no
 * instrument. A static mutex serializes instrument use,
 * SetSessionEndDateUtcAndInstrumentTypeAndSerNum stamps test set details into a session, and
 * CreateSimulatedInstrument builds simulated instruments whose channels are already open. The
 * limits only reflect the session after SetSessionInstrument has run.
 */
using System;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

using log4net;

using BelreLio;
using Obsaro.Infrastructure;
using Obsaro.Preferences;
using Obsaro.SFRA6DataModel;

using Obsaro.DtaCommon;
using Obsaro.DtaInstrument;

using Obsaro.SfraInstrument;
using Obsaro.ObsaroTestAssistant;

namespace Obsaro.ObsaroTestAssistant.Test
{
    /// <summary>
    /// Provides DTA-specific logic that does not belon in either the Common/Shared Application Startup
    /// or in a specific product (M5300/M5400/M5500/M4200/M7200).
    /// </summary>
    public static class DTAInstrument
    {
        #region Constants
        /// <summary>
        /// IsFirmwareCompatibleWithDTA returns only the first three values; POST_FAILURE is never
        /// produced there.
        /// </summary>
        public enum FirmwareStatus                                // Assigned values:
        {
            OlderThanPreferredVersion = 0,
            OK = 1,
            NewerThanPreferredVersion = 2,
            POST_FAILURE = 3
        }
        #endregion
        #region Attributes
        /// <summary>
        /// A single class-level logger, used for the session-instrument trace in
        /// SetSessionInstrument.
        /// </summary>
        private static readonly ILog s_oLog = log4net.LogManager.GetLogger(typeof(DTAInstrument));
        /// <summary>
        /// SetSessionInstrument can copy this same reference into the session field, so the two
        /// fields may point to one object.
        /// </summary>
        private static MInstrument m_oSelectedInstrument = null;   // ** The instrument model that the User selects in Application Startup.
        private static MInstrument m_oSessionInstrument = null;    // ** This is the instrument used to test Current session.  The instrument
                                                                   //     being test in the field may have a different firmware version and could have features
                                                                   //     that are NOT supported in the SelectedInstrument (for testing)
        #endregion
        #region Events
        #endregion
        #region Properties
        static Mutex InstrumentInUse = new Mutex();
        /// <summary>
        /// The instrument model that the User selects in Application Startup.
        /// </summary>
        public static MInstrument SelectedInstrument
        {
            get
            {
                return m_oSelectedInstrument;
            }

            set
            {
                m_oSelectedInstrument = value;
            }
        }

        /// <summary>
        /// This is the instrument used to test the current session.  The instrument being test in the field may have a different firmware
        /// version and could have features that are NOT supported in the SelectedInstrument (for testing)
        /// </summary>
        public static MInstrument SessionInstrument
        {
            get
            {
                return m_oSessionInstrument;
            }

            set
            {
                m_oSessionInstrument = value;
            }
        }

        /// <summary>
        /// WaitOne with no timeout blocks until the mutex is acquired, so in practice this returns
        /// true. The mutex belongs to the calling thread and can be taken again by that thread, so
        /// every call needs a matching UnlockInstrument from the same thread.
        /// </summary>
        public static bool LockInstrument( )
        {
            bool bRetVal = true;
            if (!InstrumentInUse.WaitOne())
            {
                bRetVal = false;
            }
            return bRetVal;
        }

        public static void UnlockInstrument( )
        {
            try
            {
                // ReleaseMutex throws if the calling thread does not own the mutex; the empty
                // catch makes an unmatched or cross-thread unlock a silent no-op.
                InstrumentInUse.ReleaseMutex();
            }
            catch { }       // Ignore any failures
        }
		/// <summary>
		/// Sets the content of SessionInstrument based on the test set type of the current session.
		/// </summary>
		/// <param name="oModel">
		/// if null, SessionInstrument = SelectedInstrument;
		/// otherwise, SessionInstrument is setup with the appropriate instrument for the current session.
		/// </param>
        public static void SetSessionInstrument(DataModel oModel)
        {
            // With no model, the session shares the selected instrument object itself, and nothing
            // is logged.
            if (oModel == null)
            {
                SessionInstrument = SelectedInstrument;
                return;
            }

            // The type comes from the apparatus of the session at CurrentDtaSessionIndex, so that
            // index must be valid before this call.
            ETestSetType InstrumentType = oModel.DtaSession[oModel.CurrentDtaSessionIndex].Apparatus.AdminData.TestSetType;
            // A session with no stored type reuses the selected instrument. If none is selected,
            // the preference default type is used and falls through to the switch.
            if (InstrumentType == ETestSetType.eTestSetNone)
            {
                if (SelectedInstrument != null )
                {
                    SessionInstrument = SelectedInstrument;
                    return;
                }
                else
                {
                    InstrumentType = Dta.SessionPreferences.NewSessionDefaultInstrumentType;
                }
            }           

            // Each case creates a fresh instrument with default capabilities. A type not listed
            // here leaves SessionInstrument holding whatever it held before.
            switch (InstrumentType)
            {
                case ETestSetType.eTestSetM7200_100kV:
                {
                    SessionInstrument = new M7x00Instrument();
                    SessionInstrument.Capabilities = 
                        new InstrumentCapabilities(InstrumentCapabilities.DefaultCapacilities.M7200);
                    // The HV lead count is what the type getters read back to tell the 100kV
                    // variant (2 leads) from the 10kV variant (any other count).
                    SessionInstrument.Capabilities.UserSpecifiedHVLeads = 2;
                    break;
                }
                case ETestSetType.eTestSetM7200_10kV:
                {
                    SessionInstrument = new M7x00Instrument();
                    SessionInstrument.Capabilities = 
                        new InstrumentCapabilities(InstrumentCapabilities.DefaultCapacilities.M7200);
                    SessionInstrument.Capabilities.UserSpecifiedHVLeads = 1;
                    break;
                }

                // The M7220 cases build the same objects as the M7200 cases. Which family
                // SessionInstrumentType then reports depends on Capabilities.IsM7100 of the M7200
                // defaults, not on this case label.
                case ETestSetType.eTestSetSingleSource_M7220_100kV:
                {
                    SessionInstrument = new M7x00Instrument();
                    SessionInstrument.Capabilities = 
                        new InstrumentCapabilities(InstrumentCapabilities.DefaultCapacilities.M7200);
                    SessionInstrument.Capabilities.UserSpecifiedHVLeads = 2;
                    break;
                }


                case ETestSetType.eTestSetSingleSource_M7220_10kV:
                {
                    SessionInstrument = new M7x00Instrument();
                    SessionInstrument.Capabilities = 
                        new InstrumentCapabilities(InstrumentCapabilities.DefaultCapacilities.M7200);
                    SessionInstrument.Capabilities.UserSpecifiedHVLeads = 1;
                    break;
                }

                // eTestSetNone gets here only when the preference default is also none; it and
                // these types all become an M4100.
                case ETestSetType.eTestSetNone:
                case ETestSetType.eTestSetM3200_180kV:
                case ETestSetType.eTestSetM1000:
                case ETestSetType.eTestSetM1000_DC:
                case ETestSetType.eTestSetM4100_MainUnit:
                {
                    SessionInstrument = new M4100Instrument();
                    SessionInstrument.Capabilities = 
                        new InstrumentCapabilities(InstrumentCapabilities.DefaultCapacilities.M4100);
                    break;
                }
                case ETestSetType.eTestSetM5400:
                {
                    SessionInstrument = new M5400Instrument();
                    SessionInstrument.Capabilities = 
                        new InstrumentCapabilities(InstrumentCapabilities.DefaultCapacilities.M5400);
                    break;
                }
                case ETestSetType.eTestSetM5500:
                {
                    SessionInstrument = new M5500Instrument();
                    SessionInstrument.Capabilities = 
                        new InstrumentCapabilities(InstrumentCapabilities.DefaultCapacilities.M5500);
                    break;
                }
                case ETestSetType.eTestSetM5300 :
                {
                    // The M5300 type is served by the simulated M5 instrument class, and
                    // SessionInstrumentType maps that class back to eTestSetM5300.
                    SessionInstrument = new Obsaro.SfraInstrument.M5.M5SimulatedInstrument();
                    SessionInstrument.Capabilities = 
                        new InstrumentCapabilities(InstrumentCapabilities.DefaultCapacilities.M5300);
                    break;
                }

            }
            // Runs only for a non-null model, after SessionInstrument has been set or left as it
            // was.
            s_oLog.Debug(string.Format("SessionIdx: {0}, SessionInstrumentType: {1}, SelectedInstrumentType: {2}",
                                        oModel.CurrentDtaSessionIndex, 
                                        SessionInstrumentType, 
                                        SelectedInstrumentType));
        }

        /// <summary>
        /// Returns eTestSetNone for no instrument and for any class not matched below. An M7x00
        /// splits first on IsM7100 (M7200 types, otherwise M7220 types) and then on lead count:
        /// exactly 2 gives 100kV, and any other count, including 0, gives 10kV.
        /// </summary>
        public static ETestSetType SelectedInstrumentType
        {
            get
            {
                if (SelectedInstrument == null)
                {
                    return ETestSetType.eTestSetNone;
                }                
                else if (SelectedInstrument is M4100Instrument)
                {
                    return ETestSetType.eTestSetM4100_MainUnit;
                }
                else if (SelectedInstrument is M7x00Instrument)
                {
                    M7x00Instrument InstrM7 = (M7x00Instrument)SelectedInstrument;
                    if (InstrM7.Capabilities.IsM7100)
                    {
                        if (InstrM7.Capabilities.UserSpecifiedHVLeads == 2)     // HV2/Return mode
                        {
                            return ETestSetType.eTestSetM7200_100kV;
                        }
                        else
                        {
                            return ETestSetType.eTestSetM7200_10kV;
                        }
                    }
                    else
                    {
                        if (InstrM7.Capabilities.UserSpecifiedHVLeads == 2)     // HV2/Return mode
                        {
                            return ETestSetType.eTestSetSingleSource_M7220_100kV;
                        }
                        else
                        {
                            return ETestSetType.eTestSetSingleSource_M7220_10kV;
                        }
                    }
                }
                else if (SelectedInstrument is M5400Instrument)
                {
                    return ETestSetType.eTestSetM5400;
                }
                else if (SelectedInstrument is M5500Instrument)
                {
                    return ETestSetType.eTestSetM5500;
                }
                else if (SelectedInstrument is Obsaro.SfraInstrument.M5.M5SimulatedInstrument)
                {
                    return ETestSetType.eTestSetM5300;
                }
                else
                {
                    return ETestSetType.eTestSetNone;
                }
            }
        }
        /// <summary>
        /// Same mapping as SelectedInstrumentType but applied to SessionInstrument; the two can
        /// differ when the session was recorded with another test set.
        /// </summary>
        public static ETestSetType SessionInstrumentType
        {
            get
            {
                if (SessionInstrument == null)
                {
                    return ETestSetType.eTestSetNone;
                }                
                else if (SessionInstrument is M4100Instrument)
                {
                    return ETestSetType.eTestSetM4100_MainUnit;
                }
                else if (SessionInstrument is M7x00Instrument)
                {
                    M7x00Instrument InstrM7 = (M7x00Instrument)SessionInstrument;
                    if (InstrM7.Capabilities.IsM7100)
                    {
                        if (InstrM7.Capabilities.UserSpecifiedHVLeads == 2)     // HV2/Return mode
                        {
                            return ETestSetType.eTestSetM7200_100kV;
                        }
                        else
                        {
                            return ETestSetType.eTestSetM7200_10kV;
                        }
                    }
                    else
                    {
                        if (InstrM7.Capabilities.UserSpecifiedHVLeads == 2)     // HV2/Return mode
                        {
                            return ETestSetType.eTestSetSingleSource_M7220_100kV;
                        }
                        else
                        {
                            return ETestSetType.eTestSetSingleSource_M7220_10kV;
                        }
                    }
                }
                else if (SessionInstrument is M5400Instrument)
                {
                    return ETestSetType.eTestSetM5400;
                }
                else if (SessionInstrument is M5500Instrument)
                {
                    return ETestSetType.eTestSetM5500;
                }
                else if (SessionInstrument is Obsaro.SfraInstrument.M5.M5SimulatedInstrument)
                {
                    return ETestSetType.eTestSetM5300;
                }
                else
                {
                    return ETestSetType.eTestSetNone;
                }
            }
        }
        /// <summary>
        /// The last-test date is always overwritten. The first-test date is set only while it still
        /// holds the null date, so the first call fills both with the same time.
        /// </summary>
        public static void SetSessionEndDateUtcAndInstrumentTypeAndSerNum(DtaSession oSession, DateTime oEndTime_UTC)
        {
            oSession.LastTestDate_UTC = oEndTime_UTC;
            if ( oSession.FirstTestDate_UTC == DataModel.NullDate())
            {
                oSession.FirstTestDate_UTC = oEndTime_UTC;
            }

            // A null SelectedInstrument is treated as not simulated. Test set details are written
            // only for real instruments or the
            // simulated M5300. Other simulated sessions keep their stored test set type and serial
            // number.
            if ((SelectedInstrument == null)                    ||
                (SelectedInstrument.IsSimulated == false)       ||
                (SessionInstrumentType == ETestSetType.eTestSetM5300))
            {
                // SessionInstrumentType yields only the listed values or eTestSetM4100_MainUnit,
                // so the default branch below reassigns that same value.
                ETestSetType eTestSetType = SessionInstrumentType;
                switch (SessionInstrumentType)
                {
                    // These test set types are stored as they are
                    case ETestSetType.eTestSetNone:				// default value
                    case ETestSetType.eTestSetM7200_100kV:		// M7200 TestSet
                    case ETestSetType.eTestSetM7200_10kV:
                    case ETestSetType.eTestSetSingleSource_M7220_100kV:
                    case ETestSetType.eTestSetSingleSource_M7220_10kV:
                    case ETestSetType.eTestSetM5400:           // SFRA 5400
                    case ETestSetType.eTestSetM5500:           // SFRA 5500
                    case ETestSetType.eTestSetM5300:           // SFRA 5300
                        break;

                    // All other test sets are stored as an M4100
                    default:
                        eTestSetType = ETestSetType.eTestSetM4100_MainUnit;
                        break;
                }
                // The test set type is written even when no instrument is selected.
                oSession.Apparatus.AdminData.TestSetType = eTestSetType;
                // Serial number, calibration dates, line frequency, firmware and model come from
                // SelectedInstrument rather than SessionInstrument; with none selected, these
                // fields keep their stored values.
                if (SelectedInstrument != null)
                {
                    oSession.Apparatus.AdminData.TestSetSerialNumber = SelectedInstrument.SerialNumber;
                    oSession.Apparatus.AdminData.FactoryCalibrationDate = SelectedInstrument.FactoryCalibrationDate;
                    oSession.Apparatus.AdminData.FactoryRecalibrationDueDate = SelectedInstrument.FactoryRecalibrationDueDate;
                    oSession.Apparatus.AdminData.FieldCalibrationDate = SelectedInstrument.FieldCalibrationDate;
                    oSession.Apparatus.AdminData.LineFrequency = SelectedInstrument.StandarizedLineFrequency;
                    oSession.Apparatus.AdminData.FirmwareVersion = SelectedInstrument.FirmwareRevision;
                    oSession.Apparatus.AdminData.TestSetModel = SelectedInstrument.Capabilities.InstrumentType;
                }

                // The application version string is stamped whenever test set details are written.
                oSession.Apparatus.AdminData.DTAVersion = AttributesHelper.VersionString;
            }

            return;
        }
        /// <summary>
        /// Maps the session type to the HV wiring mode: 100kV M7200/M7220 gives source-return, 10kV
        /// gives source only, the SFRA types get their own modes, and anything else (including none
        /// and M4100) gives TypicalHV.
        /// </summary>
        public static EHVMode InstrumentConfiguration
        {
            get
            {
                switch (SessionInstrumentType)
                {
                    case ETestSetType.eTestSetM7200_100kV:		// M7200 TestSet
                    case ETestSetType.eTestSetSingleSource_M7220_100kV:
                        return EHVMode.SourceReturn;           // Source-Return

                    case ETestSetType.eTestSetM7200_10kV:
                    case ETestSetType.eTestSetSingleSource_M7220_10kV:
                        return EHVMode.OneHV;         // Source only;

                    case ETestSetType.eTestSetM5400:              // M5400
                        return EHVMode.NoHV;
                    case ETestSetType.eTestSetM5500:              // M5500
                        return EHVMode.NoHV_M5500;
                    case ETestSetType.eTestSetM5300:           // M5300
                        return EHVMode.TestOnHV1;
                    default:
                        return EHVMode.TypicalHV;
                }
            }
        }
        /// <summary>
        /// Null instruments and M4100, M5400 and M5500 instruments pass without a version check.
        /// Others compare M7FirmwareCompatibilityIndex against the minimum and maximum assembly
        /// attributes, both bounds inclusive. Example: with bounds 3 and 5, index 2 gives Older, 6
        /// gives Newer, and 3 through 5 give OK.
        /// </summary>
        public static FirmwareStatus IsFirmwareCompatibleWithDTA(MInstrument oInstrument)
        {
            if (oInstrument == null || oInstrument.Capabilities.IsM4100)
            {
                return FirmwareStatus.OK;
            }
            if (oInstrument.Capabilities.IsM5400)
            {
                return FirmwareStatus.OK;
            }
            if (oInstrument.Capabilities.IsM5500)
            {
                return FirmwareStatus.OK;
            }
            //Get firmware compatibility settings from preferences.
            ushort usMinimumCompatibilityIndex =
            System.Convert.ToUInt16(AttributesHelper.GetAttribute<M7100FirmwareCompatibilityMinimumIndex>().Version);
            ushort usMaximumCompatibilityIndex =
            System.Convert.ToUInt16(AttributesHelper.GetAttribute<M7100FirmwareCompatibilityMaximumIndex>().Version);

            //test firmware revision
            if (oInstrument.M7FirmwareCompatibilityIndex < usMinimumCompatibilityIndex)
            {
                return FirmwareStatus.OlderThanPreferredVersion;
            }
            else if (oInstrument.M7FirmwareCompatibilityIndex > usMaximumCompatibilityIndex)
            {
                return FirmwareStatus.NewerThanPreferredVersion;
            }
            else
            {
                return FirmwareStatus.OK;
            }
        }
        /// <summary>
        /// Reads the session instrument's capability; the 0.0001 fallback applies when there is no
        /// session instrument or it has no capabilities.
        /// </summary>
        public static double MinimumLV_Frequency
        {
            get
            {
                if ((SessionInstrument != null) &&
                    (SessionInstrument.Capabilities != null))
                {
                    return SessionInstrument.Capabilities.MinFrequency;
                }
                else
                {
                    return (0.0001);
                }
            }
        }
        /// <summary>
        /// Same pattern as the minimum, with 1000.0 as the fallback maximum.
        /// </summary>
        public static double MaximumLV_Frequency
        {
            get
            {
                if ((SessionInstrument != null) &&
                    (SessionInstrument.Capabilities != null))
                {
                    return SessionInstrument.Capabilities.MaxFrequency;
                }
                else
                {
                    return (1000.0);
                }
            }
        }
        /// <summary>
        /// Always 1.0; the instrument type read here does not change the result.
        /// </summary>
        public static double MinimumVFLR_LV_Frequency
        {
            get
            {
                ETestSetType InstrumentType = SessionInstrumentType;
                return (1.0);
            }
        }

        /// <summary>
        /// The fallback depends on type: the two M7200 types give 0.25 kV, and every other type,
        /// M7220 included, gives 0.025 kV.
        /// </summary>
        public static double MinimumHV_kV
        {
            get
            {
                if ((SessionInstrument != null) &&
                    (SessionInstrument.Capabilities != null))
                {
                    return SessionInstrument.Capabilities.MinHV_ACVoltage_kV;
                }
                else
                {
                    ETestSetType InstrumentType = SessionInstrumentType;
                    switch (InstrumentType)
                    {
                        case ETestSetType.eTestSetM7200_100kV:		// M7200 TestSet source-return
                        case ETestSetType.eTestSetM7200_10kV:		// M7200 TestSet source-only
                        return (0.25);

                        default:
                        return (0.025);
                    }
                }
            }
        }
        /// <summary>
        /// Always 0.25 kV, whatever the session type.
        /// </summary>
        public static double MinimumHV_kV_InterimVFPF
        {
            get
            {
                ETestSetType InstrumentType = SessionInstrumentType;
                return (0.25);
            }
        }
        /// <summary>
        /// The switch has only a default, so the fallback is 12.0 kV for every type.
        /// </summary>
        public static double MaximumHV_kV
        {
            get
            {
                if ((SessionInstrument != null) &&
                    (SessionInstrument.Capabilities != null))
                {
                    return SessionInstrument.Capabilities.MaxHV_ACVoltage_kV;
                }
                else
                {
                    ETestSetType InstrumentType = SessionInstrumentType;
                    switch (InstrumentType)
                    {
                        default:
                            return (12.0);
                    }
                }
            }
        }
        /// <summary>
        /// Always 4.0 kV, whatever the session type.
        /// </summary>
        public static double MaximumHV_kV_ConfigurablePF
        {
            get
            {
                ETestSetType InstrumentType = SessionInstrumentType;
                return (4.0);
            }
        }
        /// <summary>
        /// Capability value when available, otherwise 25.0 volts; the type read in the fallback
        /// does not affect the result.
        /// </summary>
        public static double MinimumAC_LV_Volts
        {
            get
            {
                if ((SessionInstrument != null) &&
                    (SessionInstrument.Capabilities != null))
                {
                    return SessionInstrument.Capabilities.MinLV_ACVoltage;
                }
                else
                {
                    ETestSetType InstrumentType = SessionInstrumentType;
                    return (25.0);
                }
            }
        }
        /// <summary>
        /// Capability value when available, otherwise 250.0 volts.
        /// </summary>
        public static double MaximumAC_LV_Volts
        {
            get
            {
                if ((SessionInstrument != null) &&
                    (SessionInstrument.Capabilities != null))
                {
                    return SessionInstrument.Capabilities.MaxLV_ACVoltage;
                }
                else
                {
                    ETestSetType InstrumentType = SessionInstrumentType;
                    return (250.0);
                }
            }
        }
        /// <summary>
        /// DC counterpart of the AC minimum, with the same 25.0-volt fallback.
        /// </summary>
        public static double MinimumDC_LV_Volts
        {
            get
            {
                if ((SessionInstrument != null) &&
                    (SessionInstrument.Capabilities != null))
                {
                    return SessionInstrument.Capabilities.Min_DCVoltage;
                }
                else
                {
                    ETestSetType InstrumentType = SessionInstrumentType;
                    return (25.0);
                }
            }
        }
        /// <summary>
        /// DC counterpart of the AC maximum, with the same 250.0-volt fallback.
        /// </summary>
        public static double MaximumDC_LV_Volts
        {
            get
            {
                if ((SessionInstrument != null) &&
                    (SessionInstrument.Capabilities != null))
                {
                    return SessionInstrument.Capabilities.Max_DCVoltage;
                }
                else
                {
                    ETestSetType InstrumentType = SessionInstrumentType;
                    return (250.0);
                }
            }
        }

        /// <summary>
        /// Uses the DC amp capability; the 10.0 fallback equals
        /// ContactResistanceTestPlan.Maximum_Amps.
        /// </summary>
        public static double MaximumLV_Amps
        {
            get
            {
                if ((SessionInstrument != null) &&
                    (SessionInstrument.Capabilities != null))
                {
                    return SessionInstrument.Capabilities.Max_DCAmps;
                }
                else
                {
                    ETestSetType InstrumentType = SessionInstrumentType;
                    return(10.0);
                }
            }
        }
        /// <summary>
        /// The fallback of 0.0 is lower than the fixed 1.0 minimum in ContactResistanceTestPlan.
        /// </summary>
        public static double MinimumLV_Amps
        {
            get
            {
                if ((SessionInstrument != null) &&
                    (SessionInstrument.Capabilities != null))
                {
                    return SessionInstrument.Capabilities.Min_DCAmps;
                }
                else
                {
                    ETestSetType InstrumentType = SessionInstrumentType;
                    return(0.0);
                }
            }
        }

        #endregion
        #region Methods
        /// <summary>
        /// Creates instruments based on the EInstrument enum
        /// </summary>
        /// <param name="eInstrument"></param>
        /// <returns></returns>
        public static MInstrument CreateSimulatedInstrument ( EInstrument eInstrument )
        {
            // Every branch marks the instrument simulated, opens its channel and calls CanConnect,
            // whose result is discarded. The caller receives an instrument whose channel is
            // already open.
            MInstrument oInstrument;
            switch (eInstrument)
            {
                case DtaInstrument.EInstrument.INSTR7200_100kV:
                    oInstrument = new M7x00Instrument();
                    oInstrument.Capabilities = new InstrumentCapabilities(InstrumentCapabilities.DefaultCapacilities.M7200);
                    // The lead count comes from the M7100HVSourceMode preference (SourceReturn
                    // gives 2, anything else 1), not from which M7200 enum value was passed, so
                    // both M7200 cases build identical instruments.
                    oInstrument.Capabilities.UserSpecifiedHVLeads = (SessionDtaPreferences.Current.M7100HVSourceMode == EHVMode.SourceReturn) ? 2 : 1;
                    oInstrument.IsSimulated = true;
                    // The simulation script name is taken from preferences at creation time; later
                    // preference changes do not reach this instance.
                    oInstrument.SimScriptFilename = SessionDtaPreferences.Current.SimulationScript;
                    IPAddress oSimIpAddr = IPAddress.Parse("0.0.0.0");		// "0.0.0.0" is the simulated M7100 IP address
                    // Port 0 with the M7x00 packet size and timeout; the retry count comes from
                    // preferences.
                    oInstrument.Channel = new MChannelNetwork(oSimIpAddr, 0, M7x00Instrument.s_iM7x00MaxDataPacketSize, 
                                                              SessionDtaPreferences.Current.MaxCommFailureRetries, M7x00Instrument.s_iM7x00DefaultChannelTimeout);
                    oInstrument.Channel.Open();
                    oInstrument.CanConnect();
                    break;
                case DtaInstrument.EInstrument.INSTR7200_10kV:
                    oInstrument = new M7x00Instrument();
                    oInstrument.Capabilities = new InstrumentCapabilities(InstrumentCapabilities.DefaultCapacilities.M7200);
                    oInstrument.Capabilities.UserSpecifiedHVLeads = (SessionDtaPreferences.Current.M7100HVSourceMode == EHVMode.SourceReturn) ? 2 : 1;
                    oInstrument.IsSimulated = true;
                    oInstrument.SimScriptFilename = SessionDtaPreferences.Current.SimulationScript;
                    oSimIpAddr = IPAddress.Parse("0.0.0.0");		// "0.0.0.0" is the simulated M7100 IP address
                    oInstrument.Channel = new MChannelNetwork(oSimIpAddr, 0, M7x00Instrument.s_iM7x00MaxDataPacketSize, 
                                                              SessionDtaPreferences.Current.MaxCommFailureRetries, M7x00Instrument.s_iM7x00DefaultChannelTimeout);
                    oInstrument.Channel.Open();
                    oInstrument.CanConnect();
                    break;
                case DtaInstrument.EInstrument.INSTR5400:
                    oInstrument = new M5400Instrument();
                    oInstrument.Capabilities = new InstrumentCapabilities(InstrumentCapabilities.DefaultCapacilities.M5400);
                    oInstrument.IsSimulated = true;
                    // M5400 uses the USB serial channel class, while M5500, M5300 and M4100 use
                    // the plain serial class, all on COM3 at 115200 baud.
                    oInstrument.Channel = new SfraInstrument.MChannelSerialUsb("COM3", 115200, MSfraInstrument.s_iMaxDataPacketSize,
                                                             SessionDtaPreferences.Current.MaxCommFailureRetries, MSfraInstrument.s_iDefaultChannelTimeout);
                    oInstrument.Channel.Open();
                    oInstrument.CanConnect();
                    break;
                case DtaInstrument.EInstrument.INSTR5500:
                    oInstrument = new M5500Instrument();
                    oInstrument.Capabilities = new InstrumentCapabilities(InstrumentCapabilities.DefaultCapacilities.M5500);
                    oInstrument.IsSimulated = true;
                    oInstrument.Channel = new MChannelSerial("COM3", 115200, MSfraInstrument.s_iMaxDataPacketSize,
                                                             SessionDtaPreferences.Current.MaxCommFailureRetries, MSfraInstrument.s_iDefaultChannelTimeout);
                    oInstrument.Channel.Open();
                    oInstrument.CanConnect();
                    break;
                case DtaInstrument.EInstrument.INSTR5300:
                    oInstrument = new Obsaro.SfraInstrument.M5.M5SimulatedInstrument();
                    oInstrument.Capabilities = new InstrumentCapabilities(InstrumentCapabilities.DefaultCapacilities.M5300);
                    oInstrument.IsSimulated = true;
                    oInstrument.Channel = new MChannelSerial("COM3", 115200, MSfraInstrument.s_iMaxDataPacketSize,
                                                             SessionDtaPreferences.Current.MaxCommFailureRetries, MSfraInstrument.s_iDefaultChannelTimeout);
                    oInstrument.Channel.Open();
                    oInstrument.CanConnect();
                    break;
                // Any value not matched above, as well as INSTR4100, produces a simulated M4100.
                case DtaInstrument.EInstrument.INSTR4100:
                default:
                    oInstrument = new M4100Instrument();
                    oInstrument.Capabilities = new InstrumentCapabilities(InstrumentCapabilities.DefaultCapacilities.M4100);
                    oInstrument.IsSimulated = true;
                    oInstrument.Channel = new MChannelSerial("COM3", 115200, M4100Instrument.s_iM4100MaxDataPacketSize,
                                                             SessionDtaPreferences.Current.MaxCommFailureRetries, M4100Instrument.s_iM4100DefaultChannelTimeout);
                    oInstrument.Channel.Open();
                    oInstrument.CanConnect();
                    break;
            }
            // A 50 or 60 Hz preference is copied as it is; any other setting becomes
            // LINE50_AND_60_HZ. This runs after the channel is opened and connected.
            switch (Dta.SessionPreferences.LineFrequency)
            {
                case ELineFrequency.Hertz50:
                    oInstrument.StandarizedLineFrequency = ELineFrequency.Hertz50;
                    break;
                case ELineFrequency.Hertz60:
                    oInstrument.StandarizedLineFrequency = ELineFrequency.Hertz60;
                    break;
                default:
                    oInstrument.StandarizedLineFrequency = ELineFrequency.LINE50_AND_60_HZ;
                    break;
            }
            return oInstrument;
        }
        #endregion
    }
}
