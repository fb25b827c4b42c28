/*
 * Defines more label holders for the report, covering rotating machinery, SF6 and vacuum breakers,
 * spare bushings, surge arresters, turns ratio, water content, winding resistance and the report
 * header. Each class has only string properties and a parameterless constructor that copies a
 * value into each of them. Most values come from SR members, but some loss factor headings come
 * from DtaReportProvider.LossFactorDisplay. Several members are read by more than one class,
 * namely the manual rating, IRAuto and DETC/LTC labels. Changing what such a member returns
 * therefore changes several tables, while changing a table-specific member affects only that
 * table.
 */
namespace Obsaro.Dta.Reporting.Services.LocalizedStrings
{
    /// <summary>
    /// Column labels for a rotating machinery overall test table. It holds thirteen labels,
    /// including separate measured and corrected PF columns plus TipUp and RIV columns.
    /// </summary>
    public class DtaReportRotatingMachineryOverallTestsLabels
    {
        public string Num { get; set; }
        public string Insulation { get; set; }
        public string TestKV { get; set; }
        public string ACWatts { get; set; }
        public string MA { get; set; }
        public string Watts { get; set; }
        public string CapPF { get; set; }
        public string PFMeas { get; set; }
        public string PFCorr { get; set; }
        public string TipUp { get; set; }
        public string RIV { get; set; }
        public string IRAuto { get; set; }
        public string IRMan { get; set; }

        public DtaReportRotatingMachineryOverallTestsLabels()
        {
            Num = SR.DtaReport_RotatingMachineryOverallTests_Num;
            Insulation = SR.DtaReport_RotatingMachineryOverallTests_Insulation;
            TestKV = SR.DtaReport_RotatingMachineryOverallTests_TestKV;
            ACWatts = SR.DtaReport_RotatingMachineryOverallTests_ACWatts;
            MA = SR.DtaReport_RotatingMachineryOverallTests_MA;
            Watts = SR.DtaReport_RotatingMachineryOverallTests_Watts;
            CapPF = SR.DtaReport_RotatingMachineryOverallTests_CapPF;
            // The measured and corrected PF headings come from
            // DtaReportProvider.LossFactorDisplay, called once with "MEAS" and once with "CORR".
            // Both calls run during construction, so any failure there stops the object from being
            // created.
            PFMeas = DtaReportProvider.LossFactorDisplay("MEAS");
            PFCorr = DtaReportProvider.LossFactorDisplay("CORR");
            TipUp = SR.DtaReport_RotatingMachineryOverallTests_TipUp;
            RIV = SR.DtaReport_RotatingMachineryOverallTests_RIV;
            // Unlike most classes here, IRAuto reads a member of this table's own group instead of
            // the shared DtaReport_AskFrankLabel. Edits to the shared member do not reach this
            // table.
            IRAuto = SR.DtaReport_RotatingMachineryOverallTests_IRAuto;
            IRMan = SR.DtaReport_ManualRatingLabel;
        }
    }

    /// <summary>
    /// Column labels for a rotating machinery winding resistance table. It has conductor, phase and
    /// temperature columns, a raw reading and a reading at 25 C, and a correction factor.
    /// </summary>
    public class DtaReportRotatingMachineryWindingResistenceLabels
    {
        public string Conductor { get; set; }
        public string Serial { get; set; }
        public string Model { get; set; }
        public string Manufacturer { get; set; }
        public string Phase { get; set; }
        public string Temperature { get; set; }
        public string Mohms { get; set; }
        public string Mohms25C { get; set; }
        public string CorrFactor { get; set; }
        public string IRAuto { get; set; }
        public string IRMan { get; set; }

        public DtaReportRotatingMachineryWindingResistenceLabels()
        {
            Conductor = SR.DtaReport_RotatingMachineryWindingResistence_Conductor;
            Serial = SR.DtaReport_RotatingMachineryWindingResistence_Serial;
            Model = SR.DtaReport_RotatingMachineryWindingResistence_Model;
            Manufacturer = SR.DtaReport_RotatingMachineryWindingResistence_Manufacturer;
            Phase = SR.DtaReport_RotatingMachineryWindingResistence_Phase;
            // The Temperature property reads the member ending in _Temp. Keep this pairing if
            // either name changes.
            Temperature = SR.DtaReport_RotatingMachineryWindingResistence_Temp;
            Mohms = SR.DtaReport_RotatingMachineryWindingResistence_Mohms;
            Mohms25C = SR.DtaReport_RotatingMachineryWindingResistence_Mohms25C;
            CorrFactor = SR.DtaReport_RotatingMachineryWindingResistence_CorrFactor;
            IRAuto = SR.DtaReport_AskFrankLabel;
            IRMan = SR.DtaReport_ManualRatingLabel;
        }
    }

    /// <summary>
    /// Column labels for an SF6 dead tank breaker overall test table. With eighteen labels it is
    /// the widest table in these files. Its connection columns (Breaker, HV, RML, BusFt, Ins, Ph,
    /// Bushing) come before the reading columns.
    /// </summary>
    public class DtaReportSF6DeadTankBreakerOverallTestsLabels
    {
        public string Num { get; set; }
        public string Connections { get; set; }
        public string Breaker { get; set; }
        public string HV { get; set; }
        public string RML { get; set; }
        public string BusFt { get; set; }
        public string Ins { get; set; }
        public string Ph { get; set; }
        public string Bushing { get; set; }
        public string TestKV { get; set; }
        public string MA { get; set; }
        public string Watts { get; set; }
        public string PFMeas { get; set; }
        public string PFCorr { get; set; }
        public string CorrFctr { get; set; }
        public string CapPF { get; set; }
        public string IRAuto { get; set; }
        public string IRMan { get; set; }

        public DtaReportSF6DeadTankBreakerOverallTestsLabels()
        {
            Num = SR.DtaReport_SF6DeadTankBreakerOverallTests_Num;
            Connections = SR.DtaReport_SF6DeadTankBreakerOverallTests_Connections;
            Breaker = SR.DtaReport_SF6DeadTankBreakerOverallTests_Breaker;
            HV = SR.DtaReport_SF6DeadTankBreakerOverallTests_HV;
            RML = SR.DtaReport_SF6DeadTankBreakerOverallTests_RML;
            BusFt = SR.DtaReport_SF6DeadTankBreakerOverallTests_BusFt;
            Ins = SR.DtaReport_SF6DeadTankBreakerOverallTests_Ins;
            Ph = SR.DtaReport_SF6DeadTankBreakerOverallTests_Ph;
            Bushing = SR.DtaReport_SF6DeadTankBreakerOverallTests_Bushing;
            TestKV = SR.DtaReport_SF6DeadTankBreakerOverallTests_TestKV;
            MA = SR.DtaReport_SF6DeadTankBreakerOverallTests_MA;
            Watts = SR.DtaReport_SF6DeadTankBreakerOverallTests_Watts;
            // As in the other overall test tables, measured and corrected PF come from
            // LossFactorDisplay, not SR. CorrFctr and CapPF still come from this table's own
            // members.
            PFMeas = DtaReportProvider.LossFactorDisplay("MEAS");
            PFCorr = DtaReportProvider.LossFactorDisplay("CORR");
            CorrFctr = SR.DtaReport_SF6DeadTankBreakerOverallTests_CorrFctr;
            CapPF = SR.DtaReport_SF6DeadTankBreakerOverallTests_CapPF;
            IRAuto = SR.DtaReport_AskFrankLabel;
            IRMan = SR.DtaReport_ManualRatingLabel;
        }
    }

    /// <summary>
    /// Labels for an SF6 gas test table: pressure, moisture and dew point. It has no IRAuto or
    /// IRMan labels.
    /// </summary>
    public class DtaReportSF6GasTestsLabels
    {
        public string PressurePsi { get; set; }
        public string MoisturePpm { get; set; }
        public string DewPoint { get; set; }

        public DtaReportSF6GasTestsLabels()
        {
            PressurePsi = SR.DtaReport_SF6GasTests_PressurePsi;
            MoisturePpm = SR.DtaReport_SF6GasTests_MoisturePpm;
            DewPoint = SR.DtaReport_SF6GasTests_DewPoint;
        }
    }

    /// <summary>
    /// Column labels for a spare bushing overall test table. The correction factor property here is
    /// spelled CorrFct, while the other classes use CorrFctr. Bind to the exact name when reading
    /// it.
    /// </summary>
    public class DtaReportSpareBushingOverallTestsLabels
    {
        public string Measure { get; set; }
        public string TestMode { get; set; }
        public string Skirt { get; set; }
        public string TestKV { get; set; }
        public string MA { get; set; }
        public string Watts { get; set; }
        public string CorrFct { get; set; }
        public string PFMeas { get; set; }
        public string PFCorr { get; set; }
        public string CapPF { get; set; }
        public string IRAuto { get; set; }
        public string IRMan { get; set; }

        public DtaReportSpareBushingOverallTestsLabels()
        {
            Measure = SR.DtaReport_SpareBushingOverallTests_Measure;
            TestMode = SR.DtaReport_SpareBushingOverallTests_TestMode;
            Skirt = SR.DtaReport_SpareBushingOverallTests_Skirt;
            TestKV = SR.DtaReport_SpareBushingOverallTests_TestKV;
            MA = SR.DtaReport_SpareBushingOverallTests_MA;
            Watts = SR.DtaReport_SpareBushingOverallTests_Watts;
            CorrFct = SR.DtaReport_SpareBushingOverallTests_CorrFct;
            // The measured and corrected PF labels come from the same LossFactorDisplay calls as
            // the other overall test tables, so they match across those tables.
            PFMeas = DtaReportProvider.LossFactorDisplay("MEAS");
            PFCorr = DtaReportProvider.LossFactorDisplay("CORR");
            CapPF = SR.DtaReport_SpareBushingOverallTests_CapPF;
            IRAuto = SR.DtaReport_AskFrankLabel;
            IRMan = SR.DtaReport_ManualRatingLabel;
        }
    }

    /// <summary>
    /// Column labels for a surge arrester test table: location, test mode, test kV, current and
    /// watts, plus the shared IRAuto and IRMan labels.
    /// </summary>
    public class DtaReportSurgeArresterTestsLabels
    {
        public string Location { get; set; }
        public string TestMode { get; set; }
        public string TestKV { get; set; }
        public string MA { get; set; }
        public string Watts { get; set; }
        public string IRAuto { get; set; }
        public string IRMan { get; set; }

        public DtaReportSurgeArresterTestsLabels()
        {
            Location = SR.DtaReport_SurgeArresterTests_Location;
            TestMode = SR.DtaReport_SurgeArresterTests_TestMode;
            TestKV = SR.DtaReport_SurgeArresterTests_TestKV;
            MA = SR.DtaReport_SurgeArresterTests_MA;
            Watts = SR.DtaReport_SurgeArresterTests_Watts;
            IRAuto = SR.DtaReport_AskFrankLabel;
            IRMan = SR.DtaReport_ManualRatingLabel;
        }
    }

    /// <summary>
    /// Column labels for a turns ratio test table. It shares the Tap, Cal, Ratio1 to Ratio3 and
    /// limit columns with the breaker ratio classes. It adds HV and LV winding, connection and
    /// NPVolt columns and has no manufacturer column, and its members come from its own
    /// TurnsRatioTests group.
    /// </summary>
    public class DtaReportTurnsRatioTestsLabels
    {
        public string SerialNumber { get; set; }
        public string HVWinding { get; set; }
        public string LVWinding { get; set; }
        public string Connections { get; set; }
        public string Tap { get; set; }
        public string NPVolt { get; set; }
        public string Cal { get; set; }
        public string Ratio1 { get; set; }
        public string Ratio2 { get; set; }
        public string Ratio3 { get; set; }
        public string MinLim { get; set; }
        public string MaxLim { get; set; }
        public string IRAuto { get; set; }
        public string IRMan { get; set; }

        public DtaReportTurnsRatioTestsLabels()
        {
            SerialNumber = SR.DtaReport_TurnsRatioTests_SerialNumber;
            HVWinding = SR.DtaReport_TurnsRatioTests_HVWinding;
            LVWinding = SR.DtaReport_TurnsRatioTests_LVWinding;
            Connections = SR.DtaReport_TurnsRatioTests_Connections;
            Tap = SR.DtaReport_TurnsRatioTests_Tap;
            NPVolt = SR.DtaReport_TurnsRatioTests_NPVolt;
            Cal = SR.DtaReport_TurnsRatioTests_Cal;
            Ratio1 = SR.DtaReport_TurnsRatioTests_Ratio1;
            Ratio2 = SR.DtaReport_TurnsRatioTests_Ratio2;
            Ratio3 = SR.DtaReport_TurnsRatioTests_Ratio3;
            MinLim = SR.DtaReport_TurnsRatioTests_MinLim;
            MaxLim = SR.DtaReport_TurnsRatioTests_MaxLim;
            IRAuto = SR.DtaReport_AskFrankLabel;
            IRMan = SR.DtaReport_ManualRatingLabel;
        }
    }

    /// <summary>
    /// Column labels for a vacuum breaker overall test table. It has a phase column but no PF
    /// columns, so it makes no LossFactorDisplay call.
    /// </summary>
    public class DtaReportVacuumBreakerOverallTestsLabels
    {
        public string TestMode { get; set; }
        public string Ph { get; set; }
        public string TestKV { get; set; }
        public string MA { get; set; }
        public string Watts { get; set; }
        public string IRAuto { get; set; }
        public string IRMan { get; set; }

        public DtaReportVacuumBreakerOverallTestsLabels()
        {
            TestMode = SR.DtaReport_VacuumBreakerOverallTests_TestMode;
            Ph = SR.DtaReport_VacuumBreakerOverallTests_Ph;
            TestKV = SR.DtaReport_VacuumBreakerOverallTests_TestKV;
            MA = SR.DtaReport_VacuumBreakerOverallTests_MA;
            Watts = SR.DtaReport_VacuumBreakerOverallTests_Watts;
            IRAuto = SR.DtaReport_AskFrankLabel;
            IRMan = SR.DtaReport_ManualRatingLabel;
        }
    }

    /// <summary>
    /// Labels for a water content test table: location, oil temperature, PPM and saturation.
    /// </summary>
    public class DtaReportWaterContentTestLabels
    {
        public string Location { get; set; }
        public string OilTemp { get; set; }
        public string PPM { get; set; }
        public string Saturation { get; set; }

        public DtaReportWaterContentTestLabels()
        {
            Location = SR.DtaReport_WaterContentTest_Location;
            OilTemp = SR.DtaReport_WaterContentTest_OilTemp;
            PPM = SR.DtaReport_WaterContentTest_PPM;
            Saturation = SR.DtaReport_WaterContentTest_Saturation;
        }
    }

    /// <summary>
    /// Header labels for a winding resistance section: test set, DC current range, connections and
    /// resistance. The class holds only these four labels.
    /// </summary>
    public class DtaReportWindingResistenceLabels
    {
        public string TestSet { get; set; }
        public string DCCurrentRange { get; set; }
        public string Connections { get; set; }
        public string Resistence { get; set; }

        public DtaReportWindingResistenceLabels()
        {
            TestSet = SR.DtaReport_WindingResistence_TestSet;
            DCCurrentRange = SR.DtaReport_WindingResistence_DCCurrentRange;
            Connections = SR.DtaReport_WindingResistence_Connections;
            Resistence = SR.DtaReport_WindingResistence_Resistence;
        }
    }

    /// <summary>
    /// Labels for the default winding resistance layout. It draws on several member groups:
    /// DefResistWindingTests for the table columns, MainNameplate for the configuration,
    /// temperature and factory values, and general members for winding, manufacturer and serial
    /// number.
    /// </summary>
    public class DtaReportDefaultWindingResistenceLabels
    {
        public string HighVolt { get; set; }
        public string LowVolt { get; set; }
        public string TertiaryVolt { get; set; }
        public string DetcLtc { get; set; }
        public string Resistance { get; set; }
        public string Units { get; set; }
        public string ResistanceCalc { get; set; }
        public string CorrFctr { get; set; }
        public string ResistanceCorr { get; set; }
        public string Deviation { get; set; }
        public string Phase { get; set; }
        public string WindingNameplate { get; set; }
        public string Manufacturer { get; set; }
        public string SerialNumber { get; set; }
        public string Configuration { get; set; }
        public string WindingTemp { get; set; }
        public string TempRise { get; set; }
        public string FactoryResistance { get; set; }
        public string FactoryTemp { get; set; }

        public DtaReportDefaultWindingResistenceLabels()
        {
            HighVolt = SR.DtaReport_DefResistWindingTests_HighVolt;
            LowVolt =SR.DtaReport_DefResistWindingTests_LowVolt;
            TertiaryVolt = SR.DtaReport_DefResistWindingTests_TertiaryVolt;
            // DtaReport_DETCLTC is also read by DtaReportNewWindingResistenceLabels, so both
            // winding resistance layouts show the same DETC/LTC heading.
            DetcLtc = SR.DtaReport_DETCLTC;
            Resistance = SR.DtaReport_DefResistWindingTests_Resistance;
            Units = SR.DtaReport_DefResistWindingTests_Units;
            ResistanceCalc = SR.DtaReport_DefResistWindingTests_ResistanceCalc;
            CorrFctr = SR.DtaReport_DefResistWindingTests_CorrFctr;
            ResistanceCorr = SR.DtaReport_DefResistWindingTests_ResistanceCorr;
            Deviation = SR.DtaReport_DefResistWindingTests_Deviation;
            Phase = SR.DtaReport_DefResistWindingTests_Phase;
            // WindingNameplate, Manufacturer and SerialNumber read general members with no table
            // prefix, so other parts of the report may share that text.
            WindingNameplate = SR.DtaReport_Winding;
            Manufacturer = SR.DtaReport_Manufacturer;
            SerialNumber = SR.DtaReport_SerialNumber;
            // The five labels from here down read MainNameplate members, so their text changes
            // with the main nameplate labels, not with this table's group.
            Configuration = SR.DtaReport_MainNameplate_Configuration;
            WindingTemp = SR.DtaReport_MainNameplate_WindingTemp;
            TempRise = SR.DtaReport_MainNameplate_TempRise;
            FactoryResistance = SR.DtaReport_MainNameplate_FactoryResistance;
            FactoryTemp = SR.DtaReport_MainNameplate_FactoryTemp;
        }
    }

    /// <summary>
    /// Labels for the newer winding resistance layout. It has requested versus measured current,
    /// measured versus corrected resistance, percentage deviation and a plot label. Apart from
    /// DetcLtc, its values come from the NewWindingResistTest group, separate from the default
    /// layout's members.
    /// </summary>
    public class DtaReportNewWindingResistenceLabels
    {
        public string DetcLtc { get; set; }
        public string Phase { get; set; }
        public string Plot { get; set; }
        public string CurrentRequested { get; set; }
        public string CurrentMeasured { get; set; }
        public string ResistanceMeasured { get; set; }
        public string ResistanceCorrected { get; set; }
        public string PercentageDeviation { get; set; }
        public string TempRise { get; set; }
        public string WindingMaterial { get; set; }
        public string HighVolt { get; set; }
        public string LowVolt { get; set; }
        public string TertiaryVolt { get; set; }

        public DtaReportNewWindingResistenceLabels()
        {
            DetcLtc = SR.DtaReport_DETCLTC;
            Phase = SR.DtaReport_NewWindingResistTest_Phase;
            Plot = SR.DtaReport_NewWindingResistTest_Plot;
            CurrentRequested = SR.DtaReport_NewWindingResistTest_CurrentReq;
            CurrentMeasured = SR.DtaReport_NewWindingResistTest_CurrentMeas;
            ResistanceMeasured = SR.DtaReport_NewWindingResistTest_ResistanceMeas;
            ResistanceCorrected = SR.DtaReport_NewWindingResistTest_ResistanceCorr;
            PercentageDeviation = SR.DtaReport_NewWindingResistTest_Deviation;
            TempRise = SR.DtaReport_NewWindingResistTest_TempRise;
            WindingMaterial = SR.DtaReport_NewWindingResistTest_WindingMaterial;
            HighVolt = SR.DtaReport_NewWindingResistTest_HighVolt;
            LowVolt = SR.DtaReport_NewWindingResistTest_LowVolt;
            TertiaryVolt = SR.DtaReport_NewWindingResistTest_TertiaryVolt;
        }
    }

    /// <summary>
    /// Report-level labels for the session test date and the report source, not tied to any test
    /// table.
    /// </summary>
    public class DtaReportLabels
    {
        public string SessionTestDate { get; set; }
        public string ReportSource { get; set; }

        public DtaReportLabels()
        {
            SessionTestDate = SR.DtaReport_SessionTestDate;
            ReportSource = SR.DtaReport_ReportSource;
        }
    }
}
