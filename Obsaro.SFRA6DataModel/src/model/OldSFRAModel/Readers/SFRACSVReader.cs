/*
 * Reads an SFRA CSV file through SfraCsvData, turns each trace into an SfraData record and hands
 * the records to SFRADataModel.ConvertSFRAObjectFactory. Read keeps the file name in sFileName,
 * runs the static ImportCsv and stores its result in oImportDataModel, which ConvertToSFRA then
 * passes on. The out-parameter ImportCsv loads the file, can ask the user to confirm, and fills
 * each record through the Convert helpers. Transformer, location, organization and setup fields
 * come from the one file-level nameplate, and the waveform comes from the trace at that index.
 * Nameplate text that cannot be parsed gets a fallback value and a localized note.
 */
namespace Obsaro.SFRA6DataModel.model.OldSFRAModel.Readers
{
    using TransformerNameplate = Obsaro.SFRA6DataModel.model.OldSFRAModel.EquipmentModels.TransformerNameplate;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.Text;

    using Obsaro.IO;
    using Obsaro.SFRA6DataModel.model.OldSFRAModel.EquipmentModels;
    using Obsaro.SFRA6DataModel.model.OldSFRAModel.TestModels;
    using Obsaro.SFRA6DataModel.model.OldSFRAModel.ConversionUI;
    using Obsaro.SFRA6DataModel.LocalizedStrings;

    /// <summary>
    /// The sfra CSV reader.
    /// </summary>
    public class SFRACSVReader : IFileReader
    {
        /// <summary>
        /// Gets the import data model.
        /// </summary>
        public CSVSFRAData oImportDataModel { get; private set; }

        /// <summary>
        /// Name of the file to import, shared by Read and ConvertToSFRA. The empty string means no
        /// file is set, and then Read returns null without reading.
        /// </summary>
        public string sFileName = "";

        public SFRACSVReader()
        {
        }

        /// <summary>
        /// Storing the name here lets Read() and ConvertToSFRA() be called with no arguments.
        /// </summary>
        public SFRACSVReader(string FileName)
        {
            this.sFileName = FileName;
        }

        /// <summary>
        /// Imports the CSV file passed in.
        /// </summary>
        /// <param name="fileName"> The filename of the sfra file to import.</param>
        /// <returns> An sfra object that represents the data in the CSV file.</returns>
        public ISFRAImportModel Read(string fileName = "")
        {
            // Only the empty string keeps the stored name, so Read() reuses the constructor's file
            // or the last one read. Any other value, null included, replaces it.
            this.sFileName = (fileName == "") ? this.sFileName : fileName;
            // The assignment inside the conditional both stores the model in oImportDataModel and
            // returns it. With no file name, null is returned and oImportDataModel keeps whatever
            // an earlier read left there.
            return (this.sFileName == "") ? null : this.oImportDataModel = SFRACSVReader.ImportCsv(this.sFileName);
        }

        /// <summary>
        /// Only the first entry of fileNames is used. oImportDataModel must already be set, either
        /// by this call's Read or by an earlier one. Its collection is passed on as it is: null
        /// when loading threw, and empty when the file had no traces.
        /// </summary>
        public SFRADataModel ConvertToSFRA(List<string> fileNames = null, EApparatus eApparatus = EApparatus.Bushing)
        {
            // A null list keeps the stored name. A non-null list must hold at least one entry,
            // since index 0 is read without a check.
            this.sFileName = fileNames == null ? this.sFileName : fileNames[0];
            if (this.sFileName != null)
            {
                this.Read(this.sFileName);
            }

            return SFRADataModel.ConvertSFRAObjectFactory(
                this.oImportDataModel.CSVSFRACollection,
                eApparatus,
                false,
                0);
        }
        
        /// <summary>
        /// Runs the full import with bNeedsConfirmation false, so no dialog is shown and the skip
        /// flags stay false; the success flag and message are dropped. The result wraps null when
        /// Load threw, an empty list when the file held no traces, and otherwise one SfraData per
        /// trace in index order.
        /// </summary>
        public static CSVSFRAData ImportCsv(string filename)
        {
            bool bNeedsConfirmation = false;
            bool skipOne;
            bool skipRemaining;
            bool success;
            string failReasonMessage;
            var csvTemp = SFRACSVReader.ImportCsv(
                filename,
                out success,
                out failReasonMessage,
                ref bNeedsConfirmation,
                out skipOne,
                out skipRemaining);

            // csvTemp is null when Load throws, and then the collection is left null.
            return new CSVSFRAData() { CSVSFRACollection = csvTemp == null ? null : csvTemp.ToList() };
        }
        
        /// <summary>
        /// Imports the CSV file passed in.
        /// </summary>
        /// <param name="filename"> The filename of the sfra file to import.</param>
        /// <returns> An sfra object that represents the data in the CSV file.</returns>
        public static SfraData[] ImportCsv(string filename, out bool success, out string Message, 
            ref bool bNeedsConfirmation, out bool bSkipOne, out bool bSkipRemaining)
        {
            ////Show dialog and determine if the import should be skipped. (Dialog is shown here instead of under the GUI)
            bSkipOne = bSkipRemaining = false;
            // Records are gathered untyped and turned into SfraData[] by
            // ToArray(typeof(SfraData)). On a skip this is still empty, so the caller gets an
            // empty array, while a failed load returns null instead.
            ArrayList dataCollection = new ArrayList();

            if (string.IsNullOrEmpty(filename))
            {
                success = false;
            }

            Message = "File Name Fail";
            var sfraCSV = new SfraCsvData();
            success = sfraCSV.Success;
            Message = sfraCSV.FailStatus;
            // Any exception from Load, ArgumentException or another kind, ends the import with
            // null, and the skip flags stay false.
            try
            {
                sfraCSV.Load(filename);
            }
            catch (ArgumentException)
            {
                return null;
            }
            catch
            {
                return null;
            }

            // Count is the number of traces read. With none, an empty array is returned and no
            // dialog is shown.
            if (sfraCSV.Count != 0)
            {
                //Show confirm dialog and wait for an answer
                if (bNeedsConfirmation)
                {
                    switch (sfraCSV.ConfirmImport(filename))
                    {
                        case ImportConfirmationForm.EConfirmation.ImportAll:
                            bNeedsConfirmation = false;
                            break;
                        case ImportConfirmationForm.EConfirmation.SkipFile:
                            bSkipOne = true;
                            break;
                        case ImportConfirmationForm.EConfirmation.SkipAll:
                            bSkipRemaining = true;
                            break;
                    }
                    //Check for skipping
                    if (bSkipOne | bSkipRemaining)
                    {
                        return dataCollection.ToArray(typeof(SfraData)) as SfraData[];
                    }
                }

                // One record is built per trace. On the first pass ConvertTransformerData may
                // write "0000" into a blank ManufactureYear on the shared nameplate, so later
                // traces read that value instead of the blank.
                for (int idx = 0; idx < sfraCSV.Count; idx++)
                {
                    SfraData sfra = new SfraData();
                    SFRACSVReader.ConvertTransformerData(sfra, sfraCSV);
                    SFRACSVReader.ConvertLocationData(sfra, sfraCSV);
                    SFRACSVReader.ConvertTestOrganizationData(sfra, sfraCSV);
                    SFRACSVReader.ConvertTestSetupData(sfra, sfraCSV);
                    // The bool from ConvertWaveformData is not checked, so a record whose waveform
                    // failed part way is still added.
                    SFRACSVReader.ConvertWaveformData(sfra, sfraCSV, idx);
                    sfra.IsCSVConversion = true;
                    sfra.Filename = filename;
                    dataCollection.Add(sfra);
                }
            }

            return dataCollection.ToArray(typeof(SfraData)) as SfraData[];
        }

        /// <summary>
        /// Copies the nameplate into sfra.Transformer. Each numeric field is parsed in its own try
        /// block, so one bad value affects only that field. That field takes the matching minimum
        /// from TransformerNameplate, and a message built from SR strings and the raw text is
        /// appended to Transformer.Notes, which grows with each failure. Exceptions not caught
        /// here, such as OverflowException, propagate through ImportCsv to its caller.
        /// </summary>
        private static void ConvertTransformerData(SfraData sfra, SfraCsvData csv)
        {
            sfra.Transformer.Manufacturer = csv.Nameplate.Manufacturer;
            sfra.Transformer.SerialNumber = csv.Nameplate.SerialNumber;
            sfra.Transformer.SpecialId = csv.Nameplate.SpecialID;
            try
            {
                // A blank year becomes "0000", which converts to 0 rather than falling back to
                // ManufactureYearMin. The value is written back into the nameplate itself.
                if (csv.Nameplate.ManufactureYear.Trim() == "")
                {
                    csv.Nameplate.ManufactureYear = "0000";
                }

                // Convert.ToInt32(string) parses with the current culture. Text such as "199x"
                // throws FormatException, and the year falls back to ManufactureYearMin.
                sfra.Transformer.ManufactureYear = Convert.ToInt32(csv.Nameplate.ManufactureYear);
            }
            catch (FormatException)
            {
                StringBuilder csvError = new StringBuilder();
                csvError.AppendFormat("{0}", SR.ConversionError, "{0}", Environment.NewLine);
                csvError.AppendFormat(
                    SR.UnableToConvert,
                    " '{0}' - ",
                    SR.ManufactureYearSetTo,
                    "{1}",
                    csv.Nameplate.ManufactureYear,
                    TransformerNameplate.ManufactureYearMin);
                sfra.Transformer.ManufactureYear = TransformerNameplate.ManufactureYearMin;
                sfra.Transformer.Notes += csvError.ToString();
            }

            // A blank config string leaves WindingConfig at its SfraData default instead of
            // copying the nameplate's value.
            if (csv.Nameplate.WindingConfigString.Trim() != "")
            {
                sfra.Transformer.WindingConfig = csv.Nameplate.WindingConfig;
            }

            try
            {
                sfra.Transformer.WindingCount = Convert.ToInt32(csv.Nameplate.WindingCount);
            }
            catch (FormatException)
            {
                StringBuilder csvError = new StringBuilder();
                csvError.AppendFormat("{0}", SR.ConversionError, "{0}", Environment.NewLine);
                csvError.AppendFormat(
                    SR.UnableToConvert,
                    " '{0}' - ",
                    SR.WindingCountSetTo,
                    "{1}",
                    csv.Nameplate.WindingCount,
                    TransformerNameplate.WindingCountMin);
                sfra.Transformer.WindingCount = TransformerNameplate.WindingCountMin;
                sfra.Transformer.Notes += csvError.ToString();
            }

            try
            {
                sfra.Transformer.PhaseCount = Convert.ToInt32(csv.Nameplate.PhaseCount);
            }
            catch (FormatException)
            {
                StringBuilder csvError = new StringBuilder();
                csvError.AppendFormat("{0}", SR.ConversionError, "{0}", Environment.NewLine);
                csvError.AppendFormat(
                    SR.UnableToConvert,
                    " '{0}' - ",
                    SR.PhaseCountSetTo,
                    "{1}",
                    csv.Nameplate.PhaseCount,
                    TransformerNameplate.PhaseCountMin);
                sfra.Transformer.PhaseCount = TransformerNameplate.PhaseCountMin;
                sfra.Transformer.Notes += csvError.ToString();
            }

            // The voltages and powers are numbers already (SfraCsvData sets text that is not a
            // number to 0), so only a range check fails here; a value too large for an int throws
            // OverflowException, which propagates to the caller.
            try
            {
                // A fractional nameplate value is rounded by Convert.ToInt32 with halves going to
                // the even integer: 132.5 becomes 132 and 133.5 becomes 134.
                sfra.Transformer.HV = Convert.ToInt32(csv.Nameplate.VoltagePrimary, CultureInfo.InvariantCulture);
            }
            catch (ArgumentOutOfRangeException)
            {
                sfra.Transformer.HV = TransformerNameplate.HVMin;
                StringBuilder csvError = new StringBuilder();
                csvError.AppendFormat("{0}", SR.ConversionError, "{0}", Environment.NewLine);
                csvError.AppendFormat(
                    SR.UnableToConvert,
                    " '{0}' - ",
                    SR.HVSetTo,
                    "{1}",
                    csv.Nameplate.VoltagePrimary,
                    TransformerNameplate.HVMin);
                sfra.Transformer.Notes += csvError.ToString();
            }

            try
            {
                sfra.Transformer.LV1 = Convert.ToInt32(csv.Nameplate.VoltageSecondary, CultureInfo.InvariantCulture);
            }
            catch (ArgumentOutOfRangeException)
            {
                sfra.Transformer.LV1 = TransformerNameplate.LVMin;
                StringBuilder csvError = new StringBuilder();
                csvError.AppendFormat("{0}", SR.ConversionError, "{0}", Environment.NewLine);
                csvError.AppendFormat(
                    SR.UnableToConvert,
                    " '{0}' - ",
                    SR.HVSetTo,
                    "{1}",
                    csv.Nameplate.VoltageSecondary,
                    TransformerNameplate.LVMin);
                sfra.Transformer.Notes += csvError.ToString();
            }

            try
            {
                sfra.Transformer.Tertiary = Convert.ToInt32(csv.Nameplate.VoltageTertiary, CultureInfo.InvariantCulture);
            }
            catch (ArgumentOutOfRangeException)
            {
                sfra.Transformer.Tertiary = TransformerNameplate.TertiaryMin;
                StringBuilder csvError = new StringBuilder();
                csvError.AppendFormat("{0}", SR.ConversionError, "{0}", Environment.NewLine);
                csvError.AppendFormat(
                    SR.UnableToConvert,
                    " '{0}' - ",
                    SR.HVSetTo,
                    "{1}",
                    csv.Nameplate.VoltageTertiary,
                    TransformerNameplate.TertiaryMin);
                sfra.Transformer.Notes += csvError.ToString();
            }

            try
            {
                // Unlike the other voltage and power fields, MVAMaximum also catches
                // FormatException, and both failures set it to MVAMin.
                sfra.Transformer.MVAMaximum = Convert.ToInt32(csv.Nameplate.PowerPrimary, CultureInfo.InvariantCulture);
            }
            catch (ArgumentOutOfRangeException)
            {
                sfra.Transformer.MVAMaximum = TransformerNameplate.MVAMin;
                StringBuilder csvError = new StringBuilder();
                csvError.AppendFormat("{0}", SR.ConversionError, "{0}", Environment.NewLine);
                csvError.AppendFormat(
                    SR.UnableToConvert,
                    " '{0}' - ",
                    SR.HVSetTo,
                    "{1}",
                    csv.Nameplate.PowerPrimary,
                    TransformerNameplate.MVAMin);
                sfra.Transformer.Notes += csvError.ToString();
            }
            catch (FormatException)
            {
                StringBuilder csvError = new StringBuilder();
                csvError.AppendFormat("{0}", SR.ConversionError, "{0}", Environment.NewLine);
                csvError.AppendFormat(
                    SR.UnableToConvert,
                    " '{0}' - ",
                    SR.MVAMaximumSetTo,
                    "{1}",
                    csv.Nameplate.PowerPrimary,
                    TransformerNameplate.MVAMin);
                sfra.Transformer.MVAMaximum = TransformerNameplate.MVAMin;
                sfra.Transformer.Notes += csvError.ToString();
            }

            try
            {
                sfra.Transformer.MVA1 = Convert.ToInt32(csv.Nameplate.PowerSecondary, CultureInfo.InvariantCulture);
            }
            catch (ArgumentOutOfRangeException)
            {
                sfra.Transformer.MVA1 = TransformerNameplate.MVAMin;
                StringBuilder csvError = new StringBuilder();
                csvError.AppendFormat("{0}", SR.ConversionError, "{0}", Environment.NewLine);
                csvError.AppendFormat(
                    SR.UnableToConvert,
                    " '{0}' - ",
                    SR.MVA1SetTo,
                    "{1}",
                    csv.Nameplate.PowerSecondary,
                    TransformerNameplate.MVAMin);
                sfra.Transformer.Notes += csvError.ToString();
            }

            try
            {
                sfra.Transformer.MVA2 = Convert.ToInt32(csv.Nameplate.PowerTertiary, CultureInfo.InvariantCulture);
            }
            catch (ArgumentOutOfRangeException)
            {
                sfra.Transformer.MVA2 = TransformerNameplate.MVAMin;
                StringBuilder csvError = new StringBuilder();
                csvError.AppendFormat("{0}", SR.ConversionError, "{0}", Environment.NewLine);
                csvError.AppendFormat(
                    SR.UnableToConvert,
                    " '{0}' - ",
                    SR.TertiarySetTo,
                    "{1}",
                    csv.Nameplate.PowerTertiary,
                    TransformerNameplate.MVAMin);
                sfra.Transformer.Notes += csvError.ToString();
            }

            try
            {
                // An empty impedance takes ImpedanceMin with no message. With a percent sign the
                // value is scaled: "7.5%" gives 0.075. Without one it is stored unchanged, so
                // "0.075" stays 0.075 and "7.5" stays 7.5. Invariant culture makes '.' the decimal
                // point on every machine.
                if (csv.Nameplate.Impedance.Length == 0)
                {
                    sfra.Transformer.ImpedanceHV_LV1 = TransformerNameplate.ImpedanceMin;
                }
                else
                {
                    string testString = csv.Nameplate.Impedance;
                    if (csv.Nameplate.Impedance.Contains("%"))
                    {
                        testString = csv.Nameplate.Impedance.Replace("%", "");
                        sfra.Transformer.ImpedanceHV_LV1 = Convert.ToDouble(testString, CultureInfo.InvariantCulture) * .01;
                    }
                    else
                    {
                        sfra.Transformer.ImpedanceHV_LV1 = Convert.ToDouble(csv.Nameplate.Impedance, CultureInfo.InvariantCulture);
                    }
                }
            }
            catch (FormatException)
            {
                StringBuilder csvError = new StringBuilder();
                csvError.AppendFormat("{0}", SR.ConversionError, "{0}", Environment.NewLine);
                csvError.AppendFormat(
                    SR.UnableToConvert,
                    " '{0}' - ",
                    SR.ImpedHV_LV1SetToMin,
                    csv.Nameplate.Impedance);
                sfra.Transformer.ImpedanceHV_LV1 = TransformerNameplate.ImpedanceMin;
                sfra.Transformer.Notes += csvError.ToString();
            }
            catch (ArgumentOutOfRangeException)
            {
                sfra.Transformer.ImpedanceHV_LV1 = TransformerNameplate.ImpedanceMin;
                StringBuilder csvError = new StringBuilder();
                csvError.AppendFormat("{0}", SR.ConversionError, "{0}", Environment.NewLine);
                csvError.AppendFormat(
                    SR.UnableToConvert,
                    " '{0}' - ",
                    SR.ImpedHV_LV1SetToMin,
                    csv.Nameplate.Impedance);
                sfra.TestSetup.Notes += csvError.ToString();
            }
        }

        /// <summary>
        /// These are plain copies with no parsing, so blank nameplate values carry over as they
        /// are.
        /// </summary>
        private static void ConvertLocationData(SfraData sfra, SfraCsvData csv)
        {
            sfra.Location.Location = csv.Nameplate.Location;
            sfra.Location.BayId = csv.Nameplate.Division;
        }

        private static void ConvertTestOrganizationData(SfraData sfra, SfraCsvData csv)
        {
            sfra.TestOrganization.Company = csv.Nameplate.Company;
            sfra.TestOrganization.CompanyId = csv.Nameplate.CompanyId;
            sfra.TestOrganization.Operator = csv.Nameplate.TestedBy;
        }

        /// <summary>
        /// Fills sfra.TestSetup. The date and time are parsed into separate DateTime fields, and on
        /// FormatException each falls back to TestSetup.TimeStampMinDate with a note. The plain
        /// fields, the reason and the notes are copied after that.
        /// </summary>
        private static void ConvertTestSetupData(SfraData sfra, SfraCsvData csv)
        {
            // This variable is reused for both date and time. A failed TryParse sets it to
            // DateTime.MinValue, so when both attempts in a branch below fail, TestDate becomes
            // DateTime.MinValue with no note.
            DateTime parsedDate = DateTime.Today;

            try
            {
                string testDate = csv.Nameplate.TestDate.Trim();  // gets string of date
                string sTrimmedDate = testDate;   // the fallbacks below start again from it

                // handle abbreviated date strings without separators by inserting them before parsing
                if (testDate.Length == 5 && !testDate.Contains(@"/"))
                {
                    // Five digits without '/' are first read as one month digit, two day digits
                    // and two year digits: "12524" becomes "01/25/24". TryParse here uses the
                    // current culture, unlike the invariant Parse below.
                    testDate = @"0" + testDate.Substring(0, 1) + @"/" + testDate.Substring(1, 2) + @"/" +testDate.Substring(3, 2);

                    if (!DateTime.TryParse(testDate, out parsedDate))  // want to anticipate the various combos of ambiguous dates in this format that will cause false reads because it assumes mm/dd (instead of dd/mm)
                    {
                        // If that fails, the split becomes two digits then one, so "12524" is
                        // retried as "12/05/24".
                        testDate = sTrimmedDate.Substring(0, 2) + @"/0" + sTrimmedDate.Substring(2, 1) + @"/" + sTrimmedDate.Substring(3, 2);
                        DateTime.TryParse(testDate, out parsedDate);  // ignores if the second attempt still fails
                    }
                }
                else if (testDate.Length == 7 && !testDate.Contains(@"/"))
                {
                    // The same two splits are used for a four-digit year: "1252024" is tried as
                    // "01/25/2024", then as "12/05/2024".
                    testDate = @"0" + testDate.Substring(0, 1) + @"/" + testDate.Substring(1, 2) + @"/" + testDate.Substring(3, 4);

                    if (!DateTime.TryParse(testDate, out parsedDate))
                    {
                        testDate = sTrimmedDate.Substring(0, 2) + @"/0" + sTrimmedDate.Substring(2, 1) + @"/" + sTrimmedDate.Substring(3, 4);
                        DateTime.TryParse(testDate, out parsedDate);
                    }
                }
                else if (testDate.Equals(string.Empty))
                {
                    parsedDate = DateTime.MinValue;
                }
                else
                {
                    // Everything else, including five- or seven-character dates that contain '/',
                    // goes through invariant parsing, which reads the month before the day:
                    // "03/04/2024" is 4 March 2024. Unreadable text throws FormatException and
                    // takes the fallback below.
                    parsedDate = DateTime.Parse(testDate, CultureInfo.InvariantCulture);
                }

                sfra.TestSetup.TestDate = parsedDate;
            }
            catch (FormatException)
            {
                StringBuilder csvError = new StringBuilder();
                csvError.AppendFormat("{0}", SR.ConversionError, "{0}", Environment.NewLine);
                csvError.AppendFormat(
                    SR.UnableToConvert,
                    " '{0}' - ",
                    SR.TestDateSetToMin,
                    csv.Nameplate.TestDate);
                sfra.TestSetup.TestDate = TestSetup.TimeStampMinDate;
                sfra.TestSetup.Notes += csvError.ToString();
            }

            try
            {
                // The time is normalized before parsing. It is upper-cased, an A/AM or P/PM suffix
                // is removed and kept as " AM" or " PM", colons are dropped, and the digits are
                // padded into h:mm form. Example: "2:15pm" becomes "2:15PM", then "2:15" with "
                // PM" kept, then "215", which has three digits and becomes "2:15", and finally
                // "2:15 PM".
                string testTime = csv.Nameplate.TestTime.Trim().ToUpper();
                string tod = "";
                if (testTime.EndsWith("P") || testTime.EndsWith("PM"))
                {
                    testTime = testTime.Replace("P", "").Replace("M", "");
                    tod = " PM";
                }

                if (testTime.EndsWith("A") || testTime.EndsWith("AM"))
                {
                    testTime = testTime.Replace("A", "").Replace("M", "");
                    tod = " AM";
                }

                testTime = testTime.Replace(":", "").Trim();
                // Digit counts map like this: "9" becomes "09:00", "14" becomes "14:00", "930"
                // becomes "9:30" and "1430" becomes "14:30". Five characters, and any other
                // length, are left unchanged.
                switch (testTime.Length)
                {
                    case 1:
                        testTime = "0" + testTime + ":00";
                        break;
                    case 2:
                        testTime = testTime + ":00";
                        break;
                    case 3:
                        testTime = testTime.Substring(0, 1) + ":" + testTime.Substring(1, 2);
                        break;
                    case 4:
                        testTime = testTime.Substring(0, 2) + ":" + testTime.Substring(2, 2);
                        break;
                    case 5:
                        break;
                }

                testTime = testTime + tod;

                // Only blank input reaches this, since a kept AM or PM suffix makes the string
                // non-empty. A blank time means noon.
                if (testTime.Equals(string.Empty))
                {
                    testTime = "12:00 PM";
                }

                // A time-only string parses to that time on the current day, so the date part of
                // TestTime is the day of the import.
                parsedDate = DateTime.Parse(testTime, CultureInfo.InvariantCulture);
                sfra.TestSetup.TestTime = parsedDate;
            }
            catch (FormatException)
            {
                StringBuilder csvError = new StringBuilder();
                csvError.AppendFormat("{0}", SR.ConversionError, "{0}", Environment.NewLine);
                csvError.AppendFormat(
                    SR.UnableToConvert,
                    " '{0}' - ",
                    SR.TestDateSetToMin,
                    csv.Nameplate.TestTime);
                sfra.TestSetup.TestTime = TestSetup.TimeStampMinDate;
                sfra.TestSetup.Notes += csvError.ToString();
            }

            sfra.TestSetup.TestingCompany = csv.Nameplate.Company;
            sfra.TestSetup.TestedBy = csv.Nameplate.TestedBy;
            sfra.TestSetup.TestSetting.LTCPosition = csv.Nameplate.LTC;
            sfra.TestSetup.TestSetting.DETCPosition = csv.Nameplate.DETC;

            try
            {
                // Only ArgumentNullException and ArgumentOutOfRangeException from
                // ConvertReasonStringToEnum are handled. Both set Routine and append a note naming
                // the exception's parameter. Any other exception propagates.
                sfra.TestSetup.Reason = sfra.TestSetup.ConvertReasonStringToEnum(csv.Nameplate.Reason);
            }
            catch (ArgumentNullException nullArgEx)
            {
                StringBuilder csvError = new StringBuilder();
                csvError.AppendFormat("{0}", SR.ConversionError, "{0}", Environment.NewLine);
                csvError.AppendFormat(
                    SR.UnableToConvert,
                    " '{0}' - ",
                    SR.TestReasonSetToDefault,
                    nullArgEx.ParamName);
                sfra.TestSetup.Reason = TestReason.Routine;
                sfra.TestSetup.Notes += csvError.ToString();
            }
            catch (ArgumentOutOfRangeException argOutRangeEx)
            {
                StringBuilder csvError = new StringBuilder();
                csvError.AppendFormat("{0}", SR.ConversionError, "{0}", Environment.NewLine);
                csvError.AppendFormat(
                    SR.UnableToConvert,
                    " '{0}' - ",
                    SR.TestReasonSetToDefault,
                    argOutRangeEx.ParamName);
                sfra.TestSetup.Reason = TestReason.Routine;
                sfra.TestSetup.Notes += csvError.ToString();
            }

            sfra.TestSetup.Notes = csv.Nameplate.Notes;
        }

        /// <summary>
        /// Loads the trace at index into sfra's frequency results. Returns true, or false on any
        /// exception; ImportCsv ignores the result.
        /// </summary>
        private static bool ConvertWaveformData(SfraData sfra, SfraCsvData csv, int index)
        {
            try
            {
                if (csv.Count != 0)
                {
                    sfra.TestSetup.TraceName = csv[index].Tracename;
                    // Storage is sized by the magnitude count. Frequency and Phase are read at the
                    // same indexes, so they must be at least as long.
                    sfra.Initialize(csv[index].MagnitudeRms.Count);
                    for (int idx = 0; idx < csv[index].MagnitudeRms.Count; idx++)
                    {
                        // NaN magnitudes are skipped, but the remaining points keep their original
                        // idx, so the stored points can have gaps.
                        if (!Double.IsNaN(csv[index].MagnitudeRms[idx]))
                        {
                            // Only version "3.x" files supply their own input resistance, and all
                            // others use 50.0. A value below 1E-9, such as 0, is also replaced by
                            // 50.0. The field is set only when at least one point is not NaN.
                            double inputRes = (csv.Version == "3.x") ? csv.InputResistance : 50.0;
                            if (inputRes < 1E-9)
                            {
                                inputRes = 50.0;
                            }
                            sfra.TestSetup.InputResistance = inputRes;
                            sfra.SetSingleResult(new SingleFrequencyResult(
                                idx,
                                csv[index].Frequency[idx],
                                csv[index].MagnitudeRms[idx],
                                csv[index].Phase[idx]));
                        }
                    }

                    // Start and stop frequencies come from the first and last entries of
                    // GetValues. When Length is 0 they are left unchanged.
                    int len = sfra.Length;
                    if (len > 0)
                    {
                        var freqs = sfra.GetValues(ESelector.Frequency);
                        sfra.TestSetup.StartFrequency = freqs[0];
                        sfra.TestSetup.StopFrequency = freqs[len - 1];
                    }
                }
                // Returns true even when no point was stored, for example when every magnitude is
                // NaN.
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
