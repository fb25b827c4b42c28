/*
 * Holds the labels for a contact-resistance table. Each of its eight string properties is copied
 * once in the constructor from the SR member under the ContactResistence prefix that has a
 * matching suffix. The class keeps the Resistence spelling used by those member names.
 */
namespace Obsaro.Dta.Reporting.Services.LocalizedStrings
{
    public class DtaReportContactResistenceLabels
    {
        public string Serial { get; set; }
        public string Manufacturer { get; set; }
        public string Volts { get; set; }
        public string Connection { get; set; }
        public string T1Mohms { get; set; }
        public string T2Mohms { get; set; }
        public string PI { get; set; }
        public string ContactResUOhms { get; set; }

        /// <summary>
        /// Assignments run in declaration order, and none depends on another. Reordering them
        /// therefore changes nothing.
        /// </summary>
        public DtaReportContactResistenceLabels()
        {
            Serial = SR.DtaReport_ContactResistence_Serial;
            Manufacturer = SR.DtaReport_ContactResistence_Manufacturer;
            Volts = SR.DtaReport_ContactResistence_Volts;
            Connection = SR.DtaReport_ContactResistence_Connection;
            T1Mohms = SR.DtaReport_ContactResistence_T1Mohms;
            T2Mohms = SR.DtaReport_ContactResistence_T2Mohms;
            PI = SR.DtaReport_ContactResistence_PI;
            ContactResUOhms = SR.DtaReport_ContactResistence_ContactResUOhms;
        }
    }
}
