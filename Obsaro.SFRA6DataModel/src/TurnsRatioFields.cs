/*
 * Keeps the manufacturer, serial number and accuracy text of a turns-ratio instrument as XML
 * attributes. Copy produces a new instance that always carries the first two values and takes the
 * accuracy only when results are included.
 */
using System;
using System.Xml.Serialization;

namespace Obsaro.SFRA6DataModel
{
    public class TurnsRatioFields
    {
        #region Private Variables
        
        private String m_sManufacturer = String.Empty;
        private String m_sSerialNumber = String.Empty;
        private String m_sRttAccuracy = String.Empty;

        #endregion

        #region Records Fields

        [XmlAttribute("mfr")]
        public String Manufacturer
        {
            get { return m_sManufacturer; }
            set { m_sManufacturer = value; }
        }

        [XmlAttribute("serial-num")]
        public String SerialNumber
        {
            get { return m_sSerialNumber; }
            set { m_sSerialNumber = value; }
        }
        
        [XmlAttribute("rtt-accuracy")]
        public String Accuracy
        {
            get { return m_sRttAccuracy; }
            set { m_sRttAccuracy = value; }
        }

        #endregion

        #region Copy

        /// <summary>
        /// Strings are immutable, so sharing the references with the source is enough. Without
        /// results, the copy's Accuracy stays String.Empty.
        /// </summary>
        public TurnsRatioFields Copy(DataModel oModel, bool bIncludeResults)
        {
            TurnsRatioFields oNewTurnsRatioFields = new TurnsRatioFields();

            oNewTurnsRatioFields.m_sManufacturer = m_sManufacturer;
            oNewTurnsRatioFields.m_sSerialNumber = m_sSerialNumber;

            if (bIncludeResults)
            {
                oNewTurnsRatioFields.m_sRttAccuracy = m_sRttAccuracy;
            }

            return oNewTurnsRatioFields;
        }

        #endregion
    }
}
