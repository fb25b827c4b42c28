/*
 * Formats the connection of a capacitor bank test as section-group-unit, and shows any number that
 * is not set as the word All.
 */
namespace Obsaro.Dta.Reporting.Services.Extensions
{
    using System;
    using Obsaro.SFRA6DataModel;
    using LocalizedStrings;


    internal static class CapacitorBankOverallTestExtensions
    {
        /// <summary>
        /// Shown for any level whose number equals Int32.MinValue, which the code treats as not
        /// set.
        /// </summary>
        private static string sAll_or_N_Label = "All";

        internal static string GetConfiguration(this CapacitorBankOverallTest oTest)
        {
            int iSection = oTest.Connections.SectionNumber;
            int iGroup = oTest.Connections.GroupNumber;
            int iUnit = oTest.Connections.UnitNumber;
            
            string strConnectionSection = CapacitorBankOverallTestExtensions.sAll_or_N_Label;
            string strConnectionGroup = CapacitorBankOverallTestExtensions.sAll_or_N_Label;
            string strConnectionUnit = CapacitorBankOverallTestExtensions.sAll_or_N_Label;
            
            // Each level is checked on its own, so any mix of set and unset numbers is accepted.
            if (iSection != Int32.MinValue)
            {
                strConnectionSection = iSection.ToString();
            }

            if (iGroup != Int32.MinValue)
            {
                strConnectionGroup = iGroup.ToString();
            }

            if (oTest.Connections.UnitNumber != Int32.MinValue)
            {
                strConnectionUnit = iUnit.ToString();
            }

            // Example: section 2, group Int32.MinValue and unit 5 give "2-All-5"; all three unset
            // give "All-All-All".
            return String.Format("{0}-{1}-{2}", strConnectionSection, strConnectionGroup, strConnectionUnit);
        }
    }
}
