/*
 * Holds an external-reference test file read from XML and turns it into the program's DataModel.
 * Deserialize reads a file through one shared static serializer and returns null on failure;
 * Serialize writes the object back and returns false on failure. ConvertObject(string) then builds
 * a single Miscellaneous session whose apparatus holds one converted test per data row. Every row
 * is converted against the same nameplate and test configuration, so both must be filled before
 * conversion. The testDate attribute is the only date source: it becomes the session's created,
 * first and last test dates.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Xml.Serialization;

using Obsaro.IO;
using Obsaro.Util;
using log4net;

namespace Obsaro.SFRA6DataModel
{
    /// <summary>
    /// Root of an external-reference test file: a nameplate, one shared test configuration, and a
    /// list of test data rows.
    /// </summary>
    [XmlRoot]
    public class obsaroM4kExt : Convertible<DataModel>
    {
        #region Private Attributes

        /// <summary>
        /// Kept as a plain string so the root's xmlns attribute value survives reading and
        /// rewriting the file.
        /// </summary>
        private string m_sXMLNS = string.Empty;
        /// <summary>
        /// Used as-is for all three session dates in ConvertObject; stays at the construction time
        /// when no testDate attribute is read.
        /// </summary>
        private DateTime m_oTestDate = DateTime.UtcNow;

        /// <summary>
        /// These three start non-null so ConvertObject on a newly constructed object reaches them
        /// without null checks.
        /// </summary>
        private M4kExtNameplate m_oM4kExtNameplate = new M4kExtNameplate();
        private M4kExtRefTestConfig m_oM4kExtTestConfig = new M4kExtRefTestConfig();
        private List<M4kExtData> m_cM4kExtData = new List<M4kExtData>();

        #endregion Private Attributes

        #region Public Properties

        [XmlAttribute("xmlns")]
        public string XMLNS { get { return m_sXMLNS; } set { m_sXMLNS = value; } }

        [XmlAttribute("testDate")]
        public string TestDate
        {
            // Written with millisecond precision and a T separator, the same on every machine
            // culture.
            get { return m_oTestDate.ToString("yyyy-MM-ddTHH:mm:ss.fff", CultureInfo.InvariantCulture); }
            set
            {
                // On a parse failure the date becomes DateTime.MinValue, not the UtcNow default.
                DateTime.TryParse(value, CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal,
                                  out m_oTestDate);
            }
        }

        [XmlElement("nameplate")]
        public M4kExtNameplate M4kExtNameplate { get { return m_oM4kExtNameplate; } set { m_oM4kExtNameplate = value; } }

        [XmlElement("testConfig")]
        public M4kExtRefTestConfig M4kExtRefTestConfig { get { return m_oM4kExtTestConfig; } set { m_oM4kExtTestConfig = value; } }

        [XmlElement("testData")]
        public List<M4kExtData> M4kExtData { get { return m_cM4kExtData; } set { m_cM4kExtData = value; } }

        #endregion Public Properties

        #region Private Methods

        /// <summary>
        /// One serializer shared by every instance; both Serialize and Deserialize go through it.
        /// </summary>
        private static XMLModelSerializer<obsaroM4kExt> s_oOldM4kModelSerializer = new XMLModelSerializer<obsaroM4kExt>();
        public static ILog s_oLog = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        #endregion Private Methods

        #region Serialization & Deserialization

        /// <summary>
        /// Returns false rather than throwing when writing fails; the exception is discarded, not
        /// logged as Deserialize does.
        /// </summary>
        public bool Serialize(string sFilePath)
        {
            try
            {
                s_oOldM4kModelSerializer.Serialize(this, sFilePath);
                return true;
            }
            catch (Exception)
            {
                // serialization failure
            }
            return false;
        }
        
        /// <summary>
        /// Returns null on any failure after logging the path and messages; callers must check for
        /// null.
        /// </summary>
        public static obsaroM4kExt Deserialize(string sFilePath)
        {
            try
            {
                return s_oOldM4kModelSerializer.Deserialize(sFilePath);
            }
            catch (Exception oException)
            {
                string sMessage = oException.Message;
                // The inner message, when present and non-empty, is appended after a space so the
                // log line carries both.
                if (oException.InnerException != null && oException.InnerException.Message.Length > 0)
                    sMessage += " " + oException.InnerException.Message;
                s_oLog.Error("Deserialize Failed: " + sFilePath + ": " + sMessage);
                return null;
            }
        }

        #endregion Serialization & Deserialization

        #region Public Methods

        /// <summary>
        /// Converts every data row using the shared nameplate and configuration. Rows whose
        /// conversion returns null are dropped.
        /// </summary>
        public override DataModel ConvertObject(string sExeFolder)
        {
            // The apparatus type given to the constructor is overwritten on the next line, so the
            // result is always Miscellaneous.
            DataModel oDataModel = new DataModel(EApparatus.Unknown);
            oDataModel.ApparatusType = EApparatus.Miscellaneous;
            // The nameplate is converted once for the model, and its administration and
            // test-condition parts are converted separately for the apparatus.
            oDataModel.Nameplate = M4kExtNameplate.ConvertObject();
            MiscellaneousApparatus oMisc = new MiscellaneousApparatus();
            oMisc.AdminData = M4kExtNameplate.M4kAdministration.ConvertObject();
            oMisc.TestConditions = M4kExtNameplate.M4kExtAndLRTestConditions.ConvertObject();

            foreach (M4kExtData oM4kExtData in M4kExtData)
            {
                // Each row gets the whole nameplate and the single test configuration; an empty
                // row list yields a session with no ExtRef tests.
                ExtRefTestBase oExtRefTestBase = oM4kExtData.ConvertObject(M4kExtNameplate, M4kExtRefTestConfig);
                if (oExtRefTestBase != null)
                    oMisc.ExtRefTest.ExtRefTestBase.Add(oExtRefTestBase);
            }
            DtaSession oSession = new DtaSession(EApparatus.Miscellaneous);
            oSession.Apparatus = oMisc;
            oSession.Company = M4kExtNameplate.Company;
            oSession.Location = M4kExtNameplate.Location;
            oSession.SessionCreatedDate_UTC = m_oTestDate;
            oSession.FirstTestDate_UTC = m_oTestDate;
            oSession.LastTestDate_UTC = m_oTestDate;
            // Nothing in this method adds to ObsoleteOverallTest, so LastTestDate_UTC stays at
            // testDate unless the apparatus already starts with entries.
            if (oMisc.ObsoleteOverallTest.Count > 0)
                oSession.LastTestDate_UTC = oMisc.ObsoleteOverallTest[0].DateTested_UTC;
            // The session note comes from the nameplate's sheet note, passed through
            // ConversionUtil.ConvertRawString.
            oSession.SessionNote = ConversionUtil.ConvertRawString(M4kExtNameplate.SheetNote);
            // The model always carries exactly one session.
            oDataModel.DtaSession.Add(oSession);
            return oDataModel;
        }

        /// <summary>
        /// Placeholder overload returning an empty undefined model.
        /// </summary>
        public override DataModel ConvertObject()
        {
            return new DataModel(EApparatus.Unknown);
        }

        #endregion Public Methods
    }
}
