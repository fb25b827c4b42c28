/*
 * Provides sixteen caption strings, each set in the constructor from the SR property named
 * DtaReport_ExternalReferenceTests_ followed by the member name. No caption here is shared with
 * another class or computed by a method.
 */
namespace Obsaro.Dta.Reporting.Services.LocalizedStrings
{
    public class DtaReportExternalReferenceTestsLabels
    {
        public string Num { get; set; }
        public string TestID { get; set; }
        public string RefType { get; set; }
        public string ResCap { get; set; }
        public string PF { get; set; }
        public string MaxVolt { get; set; }
        public string CA { get; set; }
        public string TestMode { get; set; }
        public string CorrFctr { get; set; }
        public string TestType { get; set; }
        public string kV { get; set; }
        public string mA { get; set; }
        public string Watts { get; set; }
        public string PFMeas { get; set; }
        public string PFCorr { get; set; }
        public string CapInd { get; set; }

        /// <summary>
        /// The values are copied once, so an instance keeps the text SR gave at construction even
        /// if SR later returns other text. Build a new instance to refresh the captions, or set the
        /// public properties directly.
        /// </summary>
        public DtaReportExternalReferenceTestsLabels()
        {
            Num = SR.DtaReport_ExternalReferenceTests_Num;
            TestID = SR.DtaReport_ExternalReferenceTests_TestID;
            RefType = SR.DtaReport_ExternalReferenceTests_RefType;
            ResCap = SR.DtaReport_ExternalReferenceTests_ResCap;
            // PF, PFMeas and PFCorr each come from their own SR entry here. The dry-type and
            // insulation-fluid label classes instead get their PF-style captions from
            // DtaReportProvider.LossFactorDisplay.
            PF = SR.DtaReport_ExternalReferenceTests_PF;
            MaxVolt = SR.DtaReport_ExternalReferenceTests_MaxVolt;
            CA = SR.DtaReport_ExternalReferenceTests_CA;
            TestMode = SR.DtaReport_ExternalReferenceTests_TestMode;
            CorrFctr = SR.DtaReport_ExternalReferenceTests_CorrFctr;
            TestType = SR.DtaReport_ExternalReferenceTests_TestType;
            kV = SR.DtaReport_ExternalReferenceTests_kV;
            mA = SR.DtaReport_ExternalReferenceTests_mA;
            Watts = SR.DtaReport_ExternalReferenceTests_Watts;
            PFMeas = SR.DtaReport_ExternalReferenceTests_PFMeas;
            PFCorr = SR.DtaReport_ExternalReferenceTests_PFCorr;
            CapInd = SR.DtaReport_ExternalReferenceTests_CapInd;
        }
    }
}
