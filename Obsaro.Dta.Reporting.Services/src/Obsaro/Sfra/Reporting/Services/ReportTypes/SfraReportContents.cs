/*
 * Describes which sections an SFRA report includes. Each DisplayTestData property wraps one
 * ReportContent that is added to this contents object, so setting Include on a wrapper changes
 * that entry's IsIncluded flag. The constructor creates every wrapper with category "Main" and
 * display name "ReportContents", and each one starts excluded. The parameter name usually equals
 * the property name, but ApparatusNotes registers as "Notes".
 */
using Obsaro.Reporting.Services;

namespace Obsaro.Sfra.Reporting.Services.ReportTypes
{
    public class SfraReportContents : ReportContents
    {
        /// <summary>
        /// The setters are public, so assigning another wrapper to a property leaves the original
        /// ReportContent added to this object and still controlling its entry.
        /// </summary>
        public DisplayTestData TestSummary { get; set; }

        public DisplayTestData MainNameplate { get; set; }

        public DisplayTestData ApparatusNotes { get; set; }

        public DisplayTestData CompositePlot_Magnitude { get; set; }
        public DisplayTestData CompositePlot_Phase { get; set; }
        public DisplayTestData CompositePlot_Impedance { get; set; }
        public DisplayTestData CompositePlot_Ratio { get; set; }
        public DisplayTestData CompositePlot_Comparison { get; set; }

        public DisplayTestData Administration { get; set; }

        public DisplayTestData SessionNotes { get; set; }

        public DisplayTestData Plot_Magnitude { get; set; }
        public DisplayTestData Plot_Phase { get; set; }
        public DisplayTestData Plot_Impedance { get; set; }
        public DisplayTestData Plot_Ratio { get; set; }
        public DisplayTestData Plot_Comparison { get; set; }

        public DisplayTestData Tabulation { get; set; }

        public DisplayTestData Correlations { get; set; }

        public DisplayTestData LeakageChannel { get; set; }

        public DisplayTestData Plot_dBDifference { get; set; }


        public DisplayTestData InstalledAssetNameplate { get; set; }

        public DisplayTestData AllNameplates { get; set; }

        public DisplayTestData TapChangerNameplate { get; set; }

        #region ReportContents initialization

        /// <summary>
        ///     The main purpose of this constructor is to create all of the ReportContent objects and add them to the base class.
        /// </summary>
        internal SfraReportContents()
        {
            // Entries are added to this object in the order of these statements, not in the order
            // the properties are declared.
            ApparatusNotes = new DisplayTestData(this, "Main", "ReportContents", "Notes");
            MainNameplate = new DisplayTestData(this, "Main", "ReportContents", "MainNameplate");
            InstalledAssetNameplate = new DisplayTestData(this, "Main", "ReportContents", "InstalledAssetNameplate");
            AllNameplates = new DisplayTestData(this, "Main", "ReportContents", "AllNameplates");
            TapChangerNameplate = new DisplayTestData(this, "Main", "ReportContents", "TapChangerNameplate");
            TestSummary = new DisplayTestData(this, "Main", "ReportContents", "TestSummary");
            CompositePlot_Magnitude = new DisplayTestData(this, "Main", "ReportContents", "CompositePlot_Magnitude");
            CompositePlot_Phase = new DisplayTestData(this, "Main", "ReportContents", "CompositePlot_Phase");
            CompositePlot_Impedance = new DisplayTestData(this, "Main", "ReportContents", "CompositePlot_Impedance");
            CompositePlot_Ratio = new DisplayTestData(this, "Main", "ReportContents", "CompositePlot_Ratio");
            CompositePlot_Comparison = new DisplayTestData(this, "Main", "ReportContents", "CompositePlot_Comparison");
            Administration = new DisplayTestData(this, "Main", "ReportContents", "Administration");
            SessionNotes = new DisplayTestData(this, "Main", "ReportContents", "SessionNotes");
            Plot_Magnitude = new DisplayTestData(this, "Main", "ReportContents", "Plot_Magnitude");
            Plot_Phase = new DisplayTestData(this, "Main", "ReportContents", "Plot_Phase");
            Plot_Impedance = new DisplayTestData(this, "Main", "ReportContents", "Plot_Impedance");
            Plot_Ratio = new DisplayTestData(this, "Main", "ReportContents", "Plot_Ratio");
            Plot_Comparison = new DisplayTestData(this, "Main", "ReportContents", "Plot_Comparison");
            Tabulation = new DisplayTestData(this, "Main", "ReportContents", "Tabulation");
            Correlations = new DisplayTestData(this, "Main", "ReportContents", "Correlations");
            LeakageChannel = new DisplayTestData(this, "Main", "ReportContents", "LeakageChannel");
            Plot_dBDifference = new DisplayTestData(this, "Main", "ReportContents", "Plot_dBDifference");
        }

        #endregion ReportContents initialization

        #region Nested type: DisplayTestData

        /// <summary>
        /// A thin handle over one ReportContent. Include reads and writes that entry's IsIncluded
        /// flag directly, so the wrapper keeps no inclusion state of its own.
        /// </summary>
        public class DisplayTestData
        {
            /// <summary>
            /// The field starts as a bare ReportContent so that Include still works on instances
            /// made through the protected constructor. The internal constructor replaces it with a
            /// configured entry before adding it to the parent.
            /// </summary>
            protected ReportContent IncludeTestDataContent = new ReportContent();

            protected string Name;

            protected SfraReportContents Parent;

            /// <summary>
            /// An instance made this way is not added to any parent, so its Include flag affects no
            /// report contents.
            /// </summary>
            protected DisplayTestData()
            {
            }

            internal DisplayTestData(SfraReportContents parent, string category, string displayName,
                string parameterName)
            {
                Name = parameterName;
                Parent = parent;
                IncludeTestDataContent = new ReportContent
                {
                    Category = category,
                    DisplayName = displayName,
                    ParameterName = parameterName
                };

                Parent.Add(IncludeTestDataContent);
                // This runs after Add, so every section starts excluded whatever ReportContent's
                // own default for IsIncluded is.
                Include = false;
            }

            public bool Include
            {
                get => IncludeTestDataContent.IsIncluded;
                set => IncludeTestDataContent.IsIncluded = value;
            }
        }

        /// <summary>
        /// Adds an IncludeNotes flag that starts true through the internal constructor and false
        /// through the protected one. Unlike Include, it is a plain property and is not stored in
        /// the ReportContent.
        /// </summary>
        public class DisplayTestDataWithNotes : DisplayTestData
        {
            protected DisplayTestDataWithNotes()
            {
            }

            internal DisplayTestDataWithNotes(SfraReportContents parent, string category, string displayName,
                string parameterName) : base(parent, category, displayName, parameterName)
            {
                IncludeNotes = true;
            }

            public bool IncludeNotes { get; set; }
        }

        #endregion Nested type: DisplayTestData
    }
}
