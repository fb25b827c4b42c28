/*
 * Holds one current reading and one voltage reading, which XML serialization stores together as a
 * single "y" attribute by packing both floats into one comma-separated string. Single.MinValue
 * marks a value that was never set or was missing from the attribute. Copy builds a fresh instance
 * and transfers the readings only when results are requested.
 */
using System;
using System.Xml.Serialization;
using System.Globalization;
using Obsaro.DtaCommon;

namespace Obsaro.SFRA6DataModel
{
    public class OltcDRMMeasurement : ICopyApparatus<OltcDRMMeasurement>
    {
        /// <summary>
        /// Single.MinValue is the "no reading" sentinel for both fields, so a default-constructed
        /// or partially parsed measurement carries it.
        /// </summary>
        float m_fMeasuredAmps = System.Single.MinValue;
        float m_fMeasuredVolts = System.Single.MinValue;

        [XmlIgnore]
        public float MeasuredAmps
        {
            get { return m_fMeasuredAmps; }
            set { m_fMeasuredAmps = value; }
        }

        [XmlIgnore]
        public float MeasuredVolts
        {
            get { return m_fMeasuredVolts; }
            set { m_fMeasuredVolts = value; }
        }

        /// <summary>
        /// Writes "amps,volts" using the invariant culture, so the decimal separator never clashes
        /// with the comma between the two values.
        /// </summary>
        [XmlAttribute("y")]
        public string PackedResult
        {
            get
            {
                return string.Format(CultureInfo.InvariantCulture, "{0},{1}", MeasuredAmps, MeasuredVolts);

            }

            set
            {

                // Split on a non-null string yields at least one element. For example, "1.5,230"
                // sets amps to 1.5 and volts to 230, while "1.5" sets amps and leaves volts at
                // Single.MinValue. An empty attribute gives one empty element, which
                // Convert.ToSingle rejects with a FormatException.
                String[] lArr = value.Split(',');
                if (lArr.Length > 0)
                {
                    MeasuredAmps = Convert.ToSingle(lArr[0], CultureInfo.InvariantCulture);
                }
                else
                {
                    MeasuredAmps = Single.MinValue;
                }

                if (lArr.Length > 1)
                {
                    MeasuredVolts = Convert.ToSingle(lArr[1], CultureInfo.InvariantCulture);
                }
                else
                {
                    MeasuredVolts = Single.MinValue;
                }
            }
        }

        public OltcDRMMeasurement()
        {
        }

        /// <summary>
        /// The first argument goes to MeasuredVolts and the second to MeasuredAmps, which is the
        /// reverse of the order used in the packed string.
        /// </summary>
        public OltcDRMMeasurement(float fMeasuredkVolts, float fMeasuredMilliamps)
        {
            MeasuredVolts = fMeasuredkVolts;
            MeasuredAmps = fMeasuredMilliamps;
        }

        #region ICopyApparatus

        public OltcDRMMeasurement Copy(DataModel oModel, bool bIncludeResults)
        {
            OltcDRMMeasurement oObj = new OltcDRMMeasurement();

            if (bIncludeResults == true)
            {
                oObj.MeasuredVolts = this.MeasuredVolts;
                oObj.MeasuredAmps = this.MeasuredAmps;
            }

            return oObj;
        }
        #endregion //ICopyApparatus
    }
}
