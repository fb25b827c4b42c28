/*
 * Stores one column of readings named by IwcCol. For each of a left and a right side it holds
 * three mtr values (M, W, P) and three mul values. The mtr values are plain doubles hidden from
 * XML; string shadow properties write them with the invariant culture and parse them back
 * leniently, so unparsable text becomes double.MinValue, the unset marker. The mul values default
 * to 1, and a -1, whether read or assigned, becomes 1. Copy clones the column label and, on
 * request, every reading and multiplier.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Timers;
using System.Xml.Serialization;
using Obsaro.DtaCommon;

namespace Obsaro.SFRA6DataModel
{
    public class IwcData:ICopyApparatus<IwcData>
    {
        //Mimics DTA VALUE Flag
        private const string NO_VAL_DBL_STR = "-1.79769313486232E+308";

        private string m_sIwcCol = String.Empty;
        private double m_dMmtrL = double.MinValue;
        private double m_dWmtrL = double.MinValue;
        private double m_dPmtrL = double.MinValue;
        private double m_dMmtrR = double.MinValue;
        private double m_dWmtrR =double.MinValue;
        private double m_dPmtrR = double.MinValue;
        /// <summary>
        /// The multipliers start at 1, the same value their DefaultValue attributes name.
        /// </summary>
        private double m_dMulL = 1;
        private double m_dWulL = 1;
        private double m_dPulL = 1;
        private double m_dMulR = 1;
        private double m_dWulR = 1;
        private double m_dPulR = 1;
        [XmlAttribute("iwc-col")]
        public string IwcCol
        {
            get { return m_sIwcCol; }
            set { m_sIwcCol = value; }
        }

        /// <summary>
        /// Hidden from XmlSerializer. Each of these six readings is persisted through its matching
        /// _XML string property instead.
        /// </summary>
        [XmlIgnore()]
        public double MmtrL
        {
            get { return m_dMmtrL; }
            set { m_dMmtrL = value; }
        }

        [XmlIgnore()]
        public double WmtrL
        {
            get { return m_dWmtrL; }
            set { m_dWmtrL = value; }
        }

        [XmlIgnore()]
        public double PmtrL
        {
            get { return m_dPmtrL; }
            set { m_dPmtrL = value; }
        }

        [XmlIgnore()]
        public double MmtrR
        {
            get { return m_dMmtrR; }
            set { m_dMmtrR = value; }
        }

        [XmlIgnore()]
        public double WmtrR
        {
            get { return m_dWmtrR; }
            set { m_dWmtrR = value; }
        }

        [XmlIgnore()]
        public double PmtrR
        {
            get { return m_dPmtrR; }
            set { m_dPmtrR = value; }
        }

        [DefaultValue(1)]
        [XmlAttribute("m-mulL")]
        public double MmulL
        {
            get { return m_dMulL; }
            // FromOldDbl maps -1 to 1, so XML holding -1 and code assigning -1 both yield a
            // multiplier of 1. Any other value, including 0, is stored as given.
            set { m_dMulL = FromOldDbl(value); }
        }

        [DefaultValue(1)]
        [XmlAttribute("w-mulL")]
        public double WmulL
        {
            get { return m_dWulL; }
            set { m_dWulL = FromOldDbl(value); }
        }

        [DefaultValue(1)]
        [XmlAttribute("p-mulL")]
        public double PmulL
        {
            get { return m_dPulL; }
            set { m_dPulL = FromOldDbl(value); }
        }

        [DefaultValue(1)]
        [XmlAttribute("m-mulR")]
        public double MmulR
        {
            get { return m_dMulR; }
            set { m_dMulR = FromOldDbl(value); }
        }

        [DefaultValue(1)]
        [XmlAttribute("w-mulR")]
        public double WmulR
        {
            get { return m_dWulR; }
            set { m_dWulR = FromOldDbl(value); }
        }

        [DefaultValue(1)]
        [XmlAttribute("p-mulR")]
        public double PmulR
        {
            get { return m_dPulR; }
            set { m_dPulR = FromOldDbl(value); }
        }


        [DefaultValue(NO_VAL_DBL_STR)]
        [XmlAttribute("m-mtrL")]
        public string MmtrL_XML
        {
            // Written with the invariant culture so the decimal separator does not depend on the
            // machine's locale. The text is read back through FromString.
            get { return m_dMmtrL.ToString(CultureInfo.InvariantCulture);}
            set { m_dMmtrL = FromString(value); }
        }

        [DefaultValue(NO_VAL_DBL_STR)]
        [XmlAttribute("w-mtrL")]
        public string WmtrL_XML
        {
            get { return m_dWmtrL.ToString(CultureInfo.InvariantCulture); }
            set { m_dWmtrL = FromString(value); }
        }

        [DefaultValue(NO_VAL_DBL_STR)]
        [XmlAttribute("p-mtrL")]
        public string PmtrL_XML
        {
            get { return m_dPmtrL.ToString(CultureInfo.InvariantCulture); }
            set { m_dPmtrL = FromString(value); }
        }

        [DefaultValue(NO_VAL_DBL_STR)]
        [XmlAttribute("m-mtrR")]
        public string MmtrR_XML
        {
            get { return m_dMmtrR.ToString(CultureInfo.InvariantCulture); }
            set { m_dMmtrR = FromString(value); }
        }

        [DefaultValue(NO_VAL_DBL_STR)]
        [XmlAttribute("w-mtrR")]
        public string WmtrR_XML
        {
            get { return m_dWmtrR.ToString(CultureInfo.InvariantCulture); }
            set { m_dWmtrR = FromString(value); }
        }

        [DefaultValue(NO_VAL_DBL_STR)]
        [XmlAttribute("p-mtrR")]
        public string PmtrR_XML
        {
            get { return m_dPmtrR.ToString(CultureInfo.InvariantCulture); }
            set { m_dPmtrR = FromString(value); }
        }

        #region Functions

        #region ICopyApparatus Interface
        /// <summary>
        /// Without results, the copy keeps only its column label: unset readings and multipliers
        /// of 1.
        /// </summary>
        public IwcData Copy(DataModel oModel, bool bIncludeResults)
        {
            IwcData oNew = new IwcData();
            oNew.IwcCol = IwcCol;

            if (bIncludeResults)
            {
                // These assignments go through the public setters, so the multipliers pass
                // FromOldDbl again. That leaves them unchanged, because a stored multiplier can
                // never be -1.
                oNew.MmtrL = MmtrL;
                oNew.MmtrR = MmtrR;
                oNew.MmulL = MmulL;
                oNew.MmulR = MmulR;
                oNew.PmtrL = PmtrL;
                oNew.PmtrR = PmtrR;
                oNew.PmulL = PmulL;
                oNew.PmulR = PmulR;
                oNew.WmtrL = WmtrL;
                oNew.WmtrR = WmtrR;
                oNew.WmulL = WmulL;
                oNew.WmulR = WmulR;
            }
            return oNew;
        }
        #endregion

        /// <summary>
        /// Parses with NumberStyles.Any and the invariant culture. Any text that fails, including
        /// null or an empty string, yields double.MinValue instead of throwing, so a malformed
        /// attribute reads as unset. For example, "12.5" gives 12.5 and "abc" gives
        /// double.MinValue.
        /// </summary>
        private double FromString(string sValue)
        {
            double dValue;
            if (Double.TryParse(sValue, NumberStyles.Any, CultureInfo.InvariantCulture, out dValue))
            {
                return dValue;
            }
            return double.MinValue;
        }

        private double FromOldDbl(double dfValue)
        {
            // Only an exact -1 is replaced: "-1" or "-1.0" in XML parses to -1 and becomes 1,
            // while -0.999 passes through unchanged.
            if (dfValue == -1) return 1;
            return dfValue;
        }

        #endregion
        
    }
}
