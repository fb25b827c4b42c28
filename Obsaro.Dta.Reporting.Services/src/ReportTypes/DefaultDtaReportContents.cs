/*
 * Declares every section the default DTA report can show, each as a toggle object whose
 * construction registers a ReportContent entry with these contents. DisplayTestData holds that
 * entry and exposes Include as a direct view of its IsIncluded flag, so changing Include changes
 * the registered entry. Subclasses add IncludeNotes and IncludeIwc switches; notes start on and
 * Iwc starts off. The constructor creates the sections in a fixed order, which is the order in
 * which entries are passed to Add, and then adjusts a few defaults.
 */
using Obsaro.Reporting.Services;
using System;

namespace Obsaro.Dta.Reporting.Services.ReportTypes
{
    public class DefaultDtaReportContents : ReportContents
    {
        internal DefaultDtaReportContents()
        {
            // Every section uses category Main. The last two strings are the display name and the
            // parameter name, and most of the core test sections below share the display name
            // OverallTests.
            this.OverallTests = new DisplayTestDataWithNotesAndIwc(this, "Main", "OverallTests", "OverallTests");
            // Outage conditions and several other groups use the plain type, so they can only be
            // included or left out, with no notes or Iwc switch.
            this.OutageConditions = new DisplayTestData(this, "Main", "OverallTests", "OutageConditions");
            this.BushingTests = new DisplayTestDataWithNotesAndIwc(this, "Main", "OverallTests", "BushingTests");
            this.HotCollarTests = new DisplayTestDataWithNotesAndIwc(this, "Main", "OverallTests", "HotCollarTests");
            this.DielectricAbsorptionTests = new DisplayTestDataWithNotes(this, "Main", "OverallTests", "DielectricAbsorptionTests");
            this.ElectricMagneticProbeTests = new DisplayTestDataWithNotes(this, "Main", "OverallTests", "ElectricMagneticProbeTests");
            this.HighPotentialTests = new DisplayTestData(this, "Main", "OverallTests", "HighPotentialTests");
            this.GasTests = new DisplayTestData(this, "Main", "OverallTests", "GasTests");
            this.ContactResistenceTests = new DisplayTestData(this, "Main", "OverallTests", "ContactResistenceTests");
            this.OilQualityTests = new DisplayTestData(this, "Main", "OverallTests", "OilQualityTests");
            this.WindingResistenceTests = new DisplayTestDataWithNotes(this, "Main", "OverallTests", "WindingResistenceTests");
            this.DiagnosticTests = new DisplayTestDataWithNotesAndIwc(this, "Main", "OverallTests", "DiagnosticTests");
            this.SurgeArresterTests = new DisplayTestDataWithNotesAndIwc(this, "Main", "OverallTests", "SurgeArresterTests");
            this.ExcitingCurrentTests = new DisplayTestDataWithIwc(this, "Main", "OverallTests", "ExcitingCurrentTests");
            this.LeakageReactanceTests = new DisplayTestDataWithNotes(this, "Main", "OverallTests", "LeakageReactanceTests");
            this.ObsaroRatioTests = new DisplayTestDataWithNotesAndIwc(this, "Main", "OverallTests", "ObsaroRatioTests");
            this.TurnsRatioTests = new DisplayTestDataWithNotes(this, "Main", "OverallTests", "TurnsRatioTests");
            this.CoreGroundTests = new DisplayTestDataWithNotes(this, "Main", "OverallTests", "CoreGroundTests");
            this.InsulationResistenceTests = new DisplayTestDataWithNotesAndIwc(this, "Main", "OverallTests", "InsulationResistenceTests");
            
            // Plot sections use the same string for display name and parameter name and carry no
            // extra switches.
            this.CapBankPlot = new DisplayTestData(this, "Main", "CapBankPlot", "CapBankPlot");
            
            this.CapBankTests = new DisplayTestDataWithNotes(this, "Main", "CapBankTest", "CapBankTest");
            
            this.IexPlot = new DisplayTestData(this, "Main", "IexPlot", "IexPlot");
            
            this.RmPlot = new DisplayTestData(this, "Main", "RmPlot", "RmPlot");

            this.NewWindingResistancePlot = new DisplayTestData(this, "Main", "NewWindingResistancePlot", "NewWindingResistancePlot");

            this.BushingAdditionalNameplateDetails = new DisplayTestData(this, "Main", "BushingAdditionalNameplateDetails", "BushingAdditionalNameplateDetails");

            // From here on, display names are readable titles that differ from the parameter
            // names, e.g. "Dissolved Gas Analysis" against DGATests.
            this.DGATests = new DisplayTestData(this, "Main", "Dissolved Gas Analysis", "DGATests");
            // The base constructor has already turned Include on; this assignment keeps it on.
            this.DGATests.Include = true;

            this.GasSpaceTests = new DisplayTestData(this, "Main", "Gas Space Test", "GasSpaceTest");
            this.GasSpaceTests.Include = true;

            this.WaterContentTest = new DisplayTestData(this, "Main", "Water Content Test", "WaterContentTest");
            this.WaterContentTest.Include = true;

            // Insulation fluid tests use the Iwc variant, whose Iwc switch starts off and is not
            // changed here.
            this.InsulationFluidTests = new DisplayTestDataWithIwc(this, "Main", "Insulation Fluid Test", "InsulationFluidTest");
            this.InsulationFluidTests.Include = true;

            this.ExternalReferenceTests = new DisplayTestDataWithNotes(this, "Main", "External Reference Tests", "ExternalReferenceTests");
            this.ExternalReferenceTests.Include = true;
            // Notes are already on from the DisplayTestDataWithNotes constructor; this line keeps
            // them on.
            this.ExternalReferenceTests.IncludeNotes = true;

            this.CurrentTransformerTests = new DisplayTestDataWithNotes(this, "Main", "Current Transformer Tests", "CurrentTransformerTests");
            this.CurrentTransformerTests.Include = true;
            this.CurrentTransformerTests.IncludeNotes = true;

            this.VisualInspection = new DisplayTestData(this, "Main", "Visual Inspection", "VisualInspection");
            this.VisualInspection.Include = true;

            this.CapacitorTests = new DisplayTestDataWithNotesAndIwc(this, "Main", "Capacitor Tests", "CapacitorTests");
            this.CapacitorTests.Include = true;
            // Capacitor tests are the only section here whose Iwc switch is turned on, so they
            // start with both notes and Iwc enabled.
            this.CapacitorTests.IncludeIwc = true;
            this.CapacitorTests.IncludeNotes = true;

            this.CapacitorBankTests = new DisplayTestDataWithNotes(this, "Main", "Capacitor Bank Tests", "CapacitorBankTests");
            this.CapacitorBankTests.Include = true;
            this.CapacitorBankTests.IncludeNotes = true;

            this.LVTTRTests = new DisplayTestData(this, "Main", "LVTTR Tests", "LVTTRTests");
            this.LVTTRTests.Include = true;

            this.ConfigurableContactResistanceTests = new DisplayTestData(this, "Main", "Configurable Contact Resistance Tests", "ConfigurableContactResistanceTests");
            this.ConfigurableContactResistanceTests.Include = true;

            this.DFRTests = new DisplayTestData(this, "Main", "DFR Tests", "DFRTests");
            this.DFRTests.Include = true;

            this.VFPFTests = new DisplayTestData(this, "Main", "VFPF Tests", "VFPFTests");
            this.VFPFTests.Include = true;
            // Created after the titled sections, so its entry is registered after them but before
            // the entries whose display name is ReportContents.
            this.NewWindingResistenceTests = new DisplayTestData(this, "Main", "OverallTests", "NewWindingResistenceTests");

            // These general report parts use the display name ReportContents and stay included by
            // default, like every other section.
            this.ConfigurableTests = new DisplayTestData(this, "Main", "ReportContents", "ConfigurableTest");
            this.Notes = new DisplayTestData(this, "Main", "ReportContents", "Notes");
            this.FrankRatings = new DisplayTestData(this, "Main", "ReportContents", "FrankRatings");
            this.FrankMessages = new DisplayTestData(this, "Main", "ReportContents", "FrankMessages");
            this.GoodFrankMessages = new DisplayTestData(this, "Main", "ReportContents", "GoodFrankMessages");
            this.MainNameplate = new DisplayTestData(this, "Main", "ReportContents", "MainNameplate");
            this.InstalledAssetNameplate = new DisplayTestData(this, "Main", "ReportContents", "InstalledAssetNameplate");
            this.AllNameplates = new DisplayTestData(this, "Main", "ReportContents", "AllNameplates");
            this.ReferencedTo10kV = new DisplayTestData(this, "Main", "ReportContents", "ReferencedTo10kV");
            this.LSR_LFM_Details = new DisplayTestData(this, "Main", "ReportContents", "LSR_LFM_Details");

        }

        /// <summary>
        /// Each property's declared type decides which switches callers can reach: plain sections
        /// offer only Include, and the others add IncludeNotes, IncludeIwc or both.
        /// </summary>
        public DisplayTestDataWithNotesAndIwc OverallTests { get; set; }
        public DisplayTestData OutageConditions { get; set; }
        public DisplayTestDataWithNotesAndIwc BushingTests { get; set; }
        public DisplayTestDataWithNotesAndIwc HotCollarTests { get; set; }
        public DisplayTestDataWithNotes DielectricAbsorptionTests { get; set; }
        public DisplayTestDataWithNotes ElectricMagneticProbeTests { get; set; }
        public DisplayTestDataWithNotes CoreGroundTests { get; set; }
        public DisplayTestDataWithNotesAndIwc InsulationResistenceTests { get; set; }
        public DisplayTestDataWithIwc InsulationFluidTests { get; set; }
        public DisplayTestData HighPotentialTests { get; set; }
        public DisplayTestData GasTests { get; set; }
        public DisplayTestData ContactResistenceTests { get; set; }
        public DisplayTestData OilQualityTests { get; set; }
        public DisplayTestDataWithNotes WindingResistenceTests { get; set; }
        public DisplayTestDataWithNotesAndIwc DiagnosticTests { get; set; }
        public DisplayTestDataWithNotesAndIwc SurgeArresterTests { get; set; }
        public DisplayTestDataWithIwc ExcitingCurrentTests { get; set; }
        public DisplayTestDataWithNotes CurrentTransformerTests { get; set; }
        public DisplayTestDataWithNotes LeakageReactanceTests { get; set; }        
        public DisplayTestDataWithNotesAndIwc ObsaroRatioTests { get; set; }
        public DisplayTestDataWithNotes TurnsRatioTests { get; set; }
        public DisplayTestData DGATests { get; set; }
        public DisplayTestData WaterContentTest { get; set; }
        public DisplayTestData GasSpaceTests { get; set; }
        public DisplayTestDataWithNotesAndIwc CapacitorTests { get; set; }
        public DisplayTestDataWithNotes CapacitorBankTests { get; set; }
        public DisplayTestData ConfigurableTests { get; set; }
        public DisplayTestData Notes { get; set; }
        public DisplayTestData FrankRatings { get; set; }
        public DisplayTestData FrankMessages { get; set; }
        public DisplayTestData GoodFrankMessages { get; set; }
        public DisplayTestData MainNameplate { get; set; }
        public DisplayTestData InstalledAssetNameplate { get; set; }
        public DisplayTestData AllNameplates { get; set; }
        public DisplayTestData ReferencedTo10kV { get; set; }
        public DisplayTestData LSR_LFM_Details { get; set; }
        public DisplayTestData VisualInspection { get; set; }
        public DisplayTestData CapBankPlot { get; set; }
        public DisplayTestDataWithNotes CapBankTests { get; set; }
        public DisplayTestData IexPlot { get; set; }
        public DisplayTestData RmPlot { get; set; }
        public DisplayTestData NewWindingResistancePlot { get; set; }
        public DisplayTestData BushingAdditionalNameplateDetails { get; set; }
        public DisplayTestDataWithNotes ExternalReferenceTests { get; set; }
        public DisplayTestData LVTTRTests { get; set; }
        public DisplayTestData ConfigurableContactResistanceTests { get; set; }
        public DisplayTestData DFRTests { get; set; }
        public DisplayTestData VFPFTests { get; set; }
        public DisplayTestData NewWindingResistenceTests { get; set; }
        public DisplayTestData NewWindingResistencePlot { get; set; }

        /// <summary>
        /// Base toggle for one report section; Name keeps the parameter name and Parent keeps the
        /// owning contents.
        /// </summary>
        public class DisplayTestData
        {
            protected String Name;
            protected DefaultDtaReportContents Parent;
            /// <summary>
            /// Initialised with an empty ReportContent so that the protected parameterless
            /// constructor used by subclasses still leaves Include usable.
            /// </summary>
            protected Obsaro.Reporting.Services.ReportContent IncludeTestDataContent = new Obsaro.Reporting.Services.ReportContent();
            protected DisplayTestData() { }
            /// <summary>
            /// Registers the section with its parent at construction and turns Include on, so a new
            /// section is included until a caller turns it off. A non-null parent is required.
            /// </summary>
            internal DisplayTestData(DefaultDtaReportContents parent, String category, String displayName, String parameterName)
            {
                this.Name = parameterName;
                this.Parent = parent;
                this.IncludeTestDataContent = new Obsaro.Reporting.Services.ReportContent()
                {
                    Category = category,
                    DisplayName = displayName,
                    ParameterName = parameterName
                };
                // Registration happens before Include is set, so the entry handed to Add already
                // carries its category and names, and Include then changes that same object.
                this.Parent.Add(this.IncludeTestDataContent);
                this.Include = true;
            }

            /// <summary>
            /// Holds no state of its own: reads and writes go straight to the registered
            /// ReportContent, so anything reading that entry sees the change at once.
            /// </summary>
            public Boolean Include
            {
                get
                {
                    return this.IncludeTestDataContent.IsIncluded;
                }
                set
                {
                    this.IncludeTestDataContent.IsIncluded = value;
                }
            }
        }

        /// <summary>
        /// Adds a notes switch that starts on for every section built through this constructor.
        /// </summary>
        public class DisplayTestDataWithNotes : DisplayTestData
        {
            protected DisplayTestDataWithNotes() { }
            internal DisplayTestDataWithNotes(DefaultDtaReportContents parent, String category, String displayName, String parameterName)
                : base(parent, category, displayName, parameterName)
            {
                this.IncludeNotes = true;
            }
            public Boolean IncludeNotes { get; set; }
        }

        /// <summary>
        /// Adds an Iwc switch that starts off for every section built through this constructor.
        /// </summary>
        public class DisplayTestDataWithIwc : DisplayTestData
        {
            protected DisplayTestDataWithIwc() { }
            internal DisplayTestDataWithIwc(DefaultDtaReportContents parent, String category, String displayName, String parameterName)
                : base(parent, category, displayName, parameterName)
            {
                this.IncludeIwc = false;
            }
            public Boolean IncludeIwc { get; set; }
        }

        /// <summary>
        /// Inherits the notes switch, which starts on, and adds its own Iwc switch, which starts
        /// off. It does not derive from DisplayTestDataWithIwc, so a type check against that class
        /// does not match these sections.
        /// </summary>
        public class DisplayTestDataWithNotesAndIwc : DisplayTestDataWithNotes
        {
            protected DisplayTestDataWithNotesAndIwc() { }
            internal DisplayTestDataWithNotesAndIwc(DefaultDtaReportContents parent, String category, String displayName, String parameterName)
                : base(parent, category, displayName, parameterName)
            {
                this.IncludeIwc = false;
            }
            public Boolean IncludeIwc { get; set; }
        }
    }
}
