#region using

using System;
using System.Xml.Serialization;

#endregion using

namespace Obsaro.SFRA6DataModel
{
    /// <summary>
    /// obsaro_test element represents single capacitive DR test result
    /// </summary>
    public class OldDRCapWinding : Convertible<ObsaroRatioCapWindings>
    {
        #region Public

        /// <summary>
        /// Converts object
        /// </summary>
        /// <returns>Possibly corrected root element</returns>
        public override ObsaroRatioCapWindings ConvertObject()
        {
            // Unlike the ratio test, this element holds a single iwc_data child, converted
            // directly without a count check.
            var oCapWindings = new ObsaroRatioCapWindings();
            // If the XML has no iwc_data element, the default instance created with the field is
            // converted instead.
            oCapWindings.IwcData = IwcData.ConvertObject();
            oCapWindings.DRCapWindingFields.TrueCap = m_dTrueCap;
            // The rtt_display value is read but not carried into the result.
            oCapWindings.DRCapWindingFields.Accuracy = m_sRttAccuracy;

            return oCapWindings;
        }

        /// <summary>
        /// Wrong implementation of the interface method
        /// </summary>
        /// <param name="sExeFolder">Name of the exe folder</param>
        /// <returns>New empty capacitive windings object</returns>
        public override ObsaroRatioCapWindings ConvertObject(string sExeFolder)
        {
            // Returns an empty object; none of the parsed attributes are used on this path.
            return new ObsaroRatioCapWindings();
        }
        #endregion Public

        #region Properties

        /// <summary>
        /// RTT accuracy
        /// </summary>
        [XmlAttribute("rtt_accuracy")]
        public string Accuracy
        {
            get { return m_sRttAccuracy; }
            set { m_sRttAccuracy = value; }
        }

        /// <summary>
        /// RTT display
        /// </summary>
        [XmlAttribute("rtt_display")]
        public string Display
        {
            get { return m_sRTTDisplay; }
            set { m_sRTTDisplay = value; }
        }

        /// <summary>
        /// IWC data
        /// </summary>
        [XmlElement("iwc_data")]
        public OldIwcData IwcData
        {
            get { return m_oIwcData; }
            set { m_oIwcData = value; }
        }

        /// <summary>
        /// True cap
        /// </summary>
        [XmlAttribute("true_cap")]
        public string TrueCap
        {
            get
            {
                return Convert.ToString(m_dTrueCap);
            }
            set
            {
                m_dTrueCap = obsaro_data.ConvertToDouble(value);
            }
        }

        #endregion Properties

        #region Private

        #region Data

        private double m_dTrueCap = Double.MinValue;
        private String m_sRttAccuracy = String.Empty;
        private String m_sRTTDisplay = String.Empty;
        /// <summary>
        /// Created eagerly so that the IwcData.ConvertObject call still has an instance to work on
        /// when the element is absent.
        /// </summary>
        private OldIwcData m_oIwcData = new OldIwcData();
        #endregion Data

        #endregion Private
    }
}
