/*
 * Loads an XML overall test file into this root object and converts it into a data model with one
 * miscellaneous apparatus session. Deserialize reads the file through the shared serializer.
 * ConvertObject(string) then maps the nameplate onto the model, the administration and test
 * conditions onto the apparatus, every testData entry onto an obsolete overall test, and testDate
 * onto the session dates.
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
    /// Root of an overall test file. Each testData entry becomes one obsolete overall test on a
    /// miscellaneous apparatus.
    /// </summary>
    [XmlRoot]
    public class obsaroM4k : Convertible<DataModel>
    {
        #region Private Attributes

        private string m_sXMLNS = string.Empty;
        /// <summary>
        /// Holds the construction time until the TestDate setter assigns a parsed value.
        /// </summary>
        private DateTime m_oTestDate = DateTime.UtcNow;
        private M4kNameplate m_oM4kNameplate = new M4kNameplate();
        private List<M4kData> m_cM4kData = new List<M4kData>();

        #endregion Private Attributes

        #region Public Properties

        [XmlAttribute("xmlns")]
        public string XMLNS { get { return m_sXMLNS; } set { m_sXMLNS = value; } }
        [XmlAttribute("testDate")]
        public string TestDate
        {
            // Written with the invariant culture, millisecond precision and no zone suffix.
            get { return m_oTestDate.ToString("yyyy-MM-ddTHH:mm:ss.fff", CultureInfo.InvariantCulture); }
            // AdjustToUniversal converts a value carrying a zone or offset to UTC; a value without
            // them is kept as written.
            set
            {
                // A testDate that fails to parse yields DateTime.MinValue rather than the load
                // time.
                DateTime.TryParse(value, CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal,
                                  out m_oTestDate);

            }
        }
        [XmlElement("nameplate")]
        public M4kNameplate M4kNameplate { get { return m_oM4kNameplate; } set { m_oM4kNameplate = value; } }
        /// <summary>
        /// Each testData element becomes one list item.
        /// </summary>
        [XmlElement("testData")]
        public List<M4kData> M4kDataList { get { return m_cM4kData; } set { m_cM4kData = value; } }

        #endregion Public Properties

        #region Private Methods

        /// <summary>
        /// One serializer shared by all instances, for both reading and writing.
        /// </summary>
        private static XMLModelSerializer<obsaroM4k> s_oOldM4kModelSerializer = new XMLModelSerializer<obsaroM4k>();
        public static ILog s_oLog = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        #endregion Private Methods

        #region Serialization & Deserialization

        /// <summary>
        /// Returns false on any failure and, unlike Deserialize, logs nothing.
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
        /// Returns null on failure and logs the path with the outer and inner messages.
        /// </summary>
        public static obsaroM4k Deserialize(string sFilePath)
        {
            try
            {
                return s_oOldM4kModelSerializer.Deserialize(sFilePath);
            }
            catch (Exception oException)
            {
                string sMessage = oException.Message;
                if (oException.InnerException != null && oException.InnerException.Message.Length > 0)
                    sMessage += " " + oException.InnerException.Message;
                s_oLog.Error("Deserialize Failed: " + sFilePath + ": " + sMessage);
                return null;
            }
        }
        #endregion Serialization & Deserialization

        #region Public Methods

        public override DataModel ConvertObject(string sExeFolder)
        {
            // The model is created as Unknown and its apparatus type is set to Miscellaneous
            // afterwards, matching the session built below.
            DataModel oDataModel = new DataModel(EApparatus.Unknown);
            oDataModel.ApparatusType = EApparatus.Miscellaneous;
            // The cast holds because M4kNameplate.ConvertObject(string) always builds a
            // MiscellaneousNameplate.
            oDataModel.Nameplate = (MiscellaneousNameplate)M4kNameplate.ConvertObject(sExeFolder);
            MiscellaneousApparatus oMisc = new MiscellaneousApparatus();
            oMisc.AdminData = M4kNameplate.M4kAdministration.ConvertObject();
            oMisc.TestConditions = M4kNameplate.M4kTestConditions.ConvertObject();
            foreach (M4kData oM4kData in M4kDataList)
            {
                // Tests keep the order of the testData entries in the file.
                oMisc.ObsoleteOverallTest.Add(oM4kData.ConvertObject());
            }
            DtaSession oSession = new DtaSession(EApparatus.Miscellaneous);
            oSession.Apparatus = oMisc;
            oSession.Company = M4kNameplate.Company;
            oSession.Location = M4kNameplate.Location;
            // The created, first and last dates all start at testDate.
            oSession.SessionCreatedDate_UTC = m_oTestDate;
            oSession.FirstTestDate_UTC = m_oTestDate;
            oSession.LastTestDate_UTC = m_oTestDate;
            // The last test date is taken from the first converted test, not the latest one; an
            // empty list keeps testDate.
            if (oMisc.ObsoleteOverallTest.Count > 0)
                oSession.LastTestDate_UTC = oMisc.ObsoleteOverallTest[0].DateTested_UTC;
            oSession.SessionNote = ConversionUtil.ConvertRawString(M4kNameplate.SheetNote);

            oDataModel.DtaSession.Add(oSession);
            return oDataModel;
        }

        /// <summary>
        /// No nameplate is converted here; this overload returns an empty Unknown model.
        /// </summary>
        public override DataModel ConvertObject()
        {
            return new DataModel(EApparatus.Unknown);
        }

        #endregion Public Methods
    }
}
