/*
 * Collects the measurements taken at one tap position. It is serialized as a tap-position
 * attribute followed by repeated "r" elements. TapPosition stays -1 until assigned. Copy copies
 * the position and the measurement list only when results are requested; otherwise the copy keeps
 * -1 and an empty list.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace Obsaro.SFRA6DataModel
{
    public class OltcDRMTapPositionResult : ICopyApparatus<OltcDRMTapPositionResult>
    {
        int m_ixTapPosition = -1;

        List<OltcDRMMeasurement> m_oMeasurements = new List<OltcDRMMeasurement>();
        List<OltcDRMMeasurement> m_oMeasurements_old = new List<OltcDRMMeasurement>();

        string m_sAmpsCompressed = String.Empty;
        string m_sVoltsCompressed = String.Empty;

        [XmlAttribute("tap-position")]
        public int TapPosition
        {
            get { return m_ixTapPosition; }
            set { m_ixTapPosition = value; }
        }

        [XmlElement("r")]
        public List<OltcDRMMeasurement> Measurements
        {
            get { return m_oMeasurements; }
            set { m_oMeasurements = value; }
        }

        /// <summary>
        /// Writes one "amps, volts" line per measurement to a file of the given name on the current
        /// user's desktop, replacing any existing file. Formatting uses the current culture, unlike
        /// the invariant-culture packed attribute.
        /// </summary>
        private void DumpMeasurements(String filename)
        {
            String sPath = Path.Combine(Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop), filename);
            FileInfo lTempInfo = new FileInfo(sPath);

            StreamWriter lOut = new StreamWriter(sPath);
            foreach (OltcDRMMeasurement lItem in this.Measurements)
            {
                lOut.WriteLine(string.Format("{0}, {1}", lItem.MeasuredAmps, lItem.MeasuredVolts));

            }

            lOut.Close();
        }

        #region ICopyApparatus
        public OltcDRMTapPositionResult Copy(DataModel oModel, bool bIncludeResults)
        {
            OltcDRMTapPositionResult oObj = new OltcDRMTapPositionResult();

            if (bIncludeResults == true)
            {
                oObj.TapPosition = this.TapPosition;
                // The model and the results flag are passed on so that each measurement goes
                // through its own Copy.
                oObj.Measurements = DataModel.CopyApparatusList<OltcDRMMeasurement>(Measurements, oModel, bIncludeResults);
            }

            return oObj;
        }
        #endregion //#region ICopyApparatus

    }
}
