/*
 * Maps the root of an LR test XML file, which holds a nameplate, lists of single-phase and
 * three-phase test elements, and a test date attribute. The static Deserialize loads a file
 * through one shared XMLModelSerializer and returns null on failure. ConvertObject(string) then
 * builds a DataModel with one Miscellaneous session, whose apparatus carries the admin data, the
 * test conditions and the converted LR tests. The single parsed test date is used for all of the
 * session's dates.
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
    [XmlRoot]
    public class obsaroM4kLrt : Convertible<DataModel>
    {
        #region Private Attributes

        private string m_sXMLNS = string.Empty;
        /// <summary>
        /// Stays at UtcNow only when the file has no testDate attribute, since the TestDate setter
        /// overwrites it.
        /// </summary>
        private DateTime m_oTestDate = DateTime.UtcNow;
        private M4kLrtNameplate m_oM4kLrtNameplate = new M4kLrtNameplate();
        private List<M4kLr1> m_cM4kLr1 = new List<M4kLr1>();
        private List<M4kLr3> m_cM4kLr3 = new List<M4kLr3>();

        #endregion Private Attributes

        #region Public Properties

        [XmlAttribute("xmlns")]
        public string XMLNS { get { return m_sXMLNS; } set { m_sXMLNS = value; } }

        [XmlAttribute("testDate")]
        public string TestDate
        {
            // Formats to milliseconds in the invariant culture, with no zone suffix.
            get { return m_oTestDate.ToString("yyyy-MM-ddTHH:mm:ss.fff", CultureInfo.InvariantCulture); }
            set
            {
                // If TryParse cannot read the text, it writes DateTime.MinValue into the field,
                // and the session dates become MinValue. Times carrying a zone or offset are
                // converted to UTC, and times without one are kept as written.
                DateTime.TryParse(value, CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal,
                                  out m_oTestDate);
            }
        }

        [XmlElement("nameplate")]
        public M4kLrtNameplate LrNameplate { get { return m_oM4kLrtNameplate; } set { m_oM4kLrtNameplate = value; } }

        [XmlElement("testLr1")]
        public List<M4kLr1> LrSinglePhase { get { return m_cM4kLr1; } set { m_cM4kLr1 = value; } }

        [XmlElement("testLr3")]
        public List<M4kLr3> Lr3Phase { get { return m_cM4kLr3; } set { m_cM4kLr3 = value; } }

        #endregion Public Properties
        #region Private Methods

        /// <summary>
        /// Shared by Serialize and Deserialize across all instances.
        /// </summary>
        private static XMLModelSerializer<obsaroM4kLrt> s_oOldM4kModelSerializer = new XMLModelSerializer<obsaroM4kLrt>();
        public static ILog s_oLog = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        #endregion Private Methods

        #region Serialization & Deserialization

        /// <summary>
        /// Returns false on any exception from the serializer, without logging it.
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
        public static obsaroM4kLrt Deserialize(string sFilePath)
        {
            try
            {
                return s_oOldM4kModelSerializer.Deserialize(sFilePath);
            }
            catch (Exception oException)
            {
                // Adds the inner exception's message when it has one, so a wrapped cause is logged
                // as well before null is returned.
                string sMessage = oException.Message;
                if (oException.InnerException != null && oException.InnerException.Message.Length > 0)
                    sMessage += " " + oException.InnerException.Message;
                s_oLog.Error("Deserialize Failed: " + sFilePath + ": " + sMessage);
                return null;
            }
        }
        #endregion Serialization & Deserialization

        #region Public Methods

        /// <summary>
        /// LrNameplate, its M4kAdministration and its M4kExtAndLRTestConditions must all be
        /// non-null, or the calls below throw.
        /// </summary>
        public override DataModel ConvertObject(string sExeFolder)
        {
            MiscellaneousNameplate oMiscellaneousNameplate = LrNameplate.ConvertObject();
            // Built as Unknown and then set to Miscellaneous, the only apparatus type this method
            // produces.
            DataModel oDataModel = new DataModel(EApparatus.Unknown);
            oDataModel.ApparatusType = EApparatus.Miscellaneous;
            oDataModel.Nameplate = oMiscellaneousNameplate;
            MiscellaneousApparatus oMisc = new MiscellaneousApparatus();
            oMisc.AdminData = LrNameplate.M4kAdministration.ConvertObject();
            oMisc.TestConditions = LrNameplate.M4kExtAndLRTestConditions.ConvertObject();

            //per Route & select combo, each Route & Config pair has its own Benchmark, DETC, and LTC
            if (Lr3Phase.Count > 0)
            {
                // When at least one three-phase test exists, the single-phase list is skipped
                // entirely, even if it has entries.
                foreach (M4kLr3 oM4kLr3Test in Lr3Phase)
                {
                    // Each test gets an LReactanceNameplate for its Benchmark, DETC and LTC
                    // combination. That nameplate's Id links the three tests converted below to
                    // it.
                    LReactanceNameplate oLrNameplate = M4kLrHelpers.GetLReactanceNameplate(oMiscellaneousNameplate,
                                                                                           oMisc,
                                                                                           oM4kLr3Test.Benchmark,
                                                                                           oM4kLr3Test.DETC,
                                                                                           oM4kLr3Test.LTC);
                    oMisc.LR3PhaseEquiv.Add(
                        oM4kLr3Test.ConvertM4kLrEquivalentTest(oLrNameplate.Id));
                    oMisc.LRPerPhaseHi.Add(oM4kLr3Test.ConvertM4kLrPerPhaseHighTest(oLrNameplate.Id));
                    oMisc.LRPerPhaseLo.Add(oM4kLr3Test.ConvertM4kLrPerPhaseLowTest(oLrNameplate.Id));
                }
            }
            else if (LrSinglePhase.Count > 0)
                foreach (M4kLr1 oM4kLr1Test in LrSinglePhase)
                    oM4kLr1Test.ConvertObject(oMiscellaneousNameplate, oMisc);

            // One session holds all the tests, and the one parsed test date fills its created,
            // first and last test dates.
            DtaSession oSession = new DtaSession(EApparatus.Miscellaneous);
            oSession.Apparatus = oMisc;
            oSession.Location = LrNameplate.Location;
            oSession.SessionCreatedDate_UTC = m_oTestDate;
            oSession.FirstTestDate_UTC = m_oTestDate;
            oSession.LastTestDate_UTC = m_oTestDate;
            oSession.SessionNote = ConversionUtil.ConvertRawString(LrNameplate.SheetNote);
            oDataModel.DtaSession.Add(oSession);
            return oDataModel;
        }

        /// <summary>
        /// Without an executable folder, returns an empty Unknown model and converts none of this
        /// object's data.
        /// </summary>
        public override DataModel ConvertObject()
        {
            return new DataModel(EApparatus.Unknown);
        }

        #endregion Public Methods
    }
}
