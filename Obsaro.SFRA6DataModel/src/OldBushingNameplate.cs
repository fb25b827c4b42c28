/*
 * Holds a bushing nameplate read from the older XML layout and converts it, together with its
 * nested dimensions, into a BushingNameplate. Text attributes are stored as given. Numeric ones
 * are parsed through obsaro_data.ConvertToDouble or ConvertToInt into fields that start at a
 * MinValue marker, and the bh_dimensions child element is deserialized into an
 * OldBushingDimensions. The overload taking the exe folder is the one that copies data: it needs
 * that folder to map the manufacturer, then calls the dimensions' parameterless ConvertObject for
 * the nested object.
 */
using System;
using System.Xml.Serialization;

namespace Obsaro.SFRA6DataModel
{
    /// <summary>
    /// Old bushing nameplate class.
    /// </summary>
    [Serializable()]
    public class OldBushingNameplate : Convertible<BushingNameplate>
    {
        /// <summary>
        /// Convert to new class.
        /// </summary>
        public override SFRA6DataModel.BushingNameplate ConvertObject()
        {
            // Returns an empty BushingNameplate with none of the stored fields copied; the
            // overload taking sExeFolder carries the data.
            return new BushingNameplate();
        }

        /// <summary>
        /// Convert to new class.
        /// </summary>
        /// <param name="sExeFolder">Folder where the exe is running from.</param>
        public override SFRA6DataModel.BushingNameplate ConvertObject(string sExeFolder)
        {
            var objNpBushing = new BushingNameplate();
            objNpBushing.SerialNumber = m_sSerialNumber;
            // The manufacturer is the one text field not copied as stored: it is handed with the
            // exe folder to OldNPHelpers.ConvertMfr, and the result is used.
            objNpBushing.Mfr = OldNPHelpers.ConvertMfr(sExeFolder, m_sMfr);
            // Type is copied as raw text here, whereas the capacitor nameplate passes its type
            // through OldNPHelpers.ConvertToECapacitorType.
            objNpBushing.Type = m_sType;
            objNpBushing.ClassName = m_sClass;
            objNpBushing.CatalogNumber = m_sCatalogNumber;
            // Numeric fields are copied straight from the doubles, so an attribute missing from
            // the XML arrives as double.MinValue.
            objNpBushing.C1pF = m_dC1pF;
            objNpBushing.C1Cap = m_dC1Cap;
            objNpBushing.C2pF = m_dC2pF;
            objNpBushing.C2Cap = m_dC2Cap;
            objNpBushing.kV = m_dkV;
            objNpBushing.Amps = m_dAmps;
            // The year is copied as an int and carries int.MinValue when year_mfg was absent.
            objNpBushing.YearOfMfg = m_iYearOfMfg;
            objNpBushing.Tap = m_sTap;
            objNpBushing.Style = m_sStyle;
            objNpBushing.Drawing = m_sDrawing;
            objNpBushing.Other = m_sOther;
            objNpBushing.SONumber = m_sSONumber;
            objNpBushing.BIL = m_dBIL;
            // Converts the nested dimensions through their parameterless overload, which copies
            // the dimension fields. This needs m_oBushingDimensions to be non-null, which holds
            // unless the BushingDimensions setter was given null.
            objNpBushing.BushingDimensions = m_oBushingDimensions.ConvertObject();
            return objNpBushing;
        }

        #region fields member
        /// <summary>
        /// String fields start empty and double fields start at double.MinValue, so a nameplate
        /// deserialized from XML that lacks an attribute keeps these markers.
        /// </summary>
        private string m_sSerialNumber = string.Empty;
        private string m_sMfr = string.Empty;
        private string m_sType = string.Empty;
        private string m_sClass = string.Empty;
        private string m_sCatalogNumber = string.Empty;
        private double m_dC1pF = double.MinValue;
        private double m_dC1Cap = double.MinValue;
        private double m_dC2pF = double.MinValue;
        private double m_dC2Cap = double.MinValue;
        private double m_dkV = double.MinValue;
        private double m_dAmps = double.MinValue;
        private int m_iYearOfMfg = int.MinValue;
        private string m_sTap = string.Empty;
        private string m_sStyle = string.Empty;
        private string m_sDrawing = string.Empty;
        private string m_sOther = string.Empty;
        private string m_sSONumber = string.Empty;
        private double m_dBIL = double.MinValue;
        /// <summary>
        /// Created up front so that, when the XML has no bh_dimensions element and its setter is
        /// never called, conversion still has an object whose dimensions are all double.MinValue.
        /// </summary>
        private OldBushingDimensions m_oBushingDimensions = new OldBushingDimensions();
        #endregion

        #region XML Attributes
        /// <summary>
        /// Serial number attribute.
        /// </summary>
        [XmlAttribute("bh_serial_num")]
        public string SerialNumber
        {
            get { return m_sSerialNumber; }
            set { m_sSerialNumber = value; }
        }

        /// <summary>
        /// Mfr attribute.
        /// </summary>
        [XmlAttribute("mfr")]
        public string Mfr
        {
            get { return m_sMfr; }
            set { m_sMfr = value; }
        }

        /// <summary>
        /// Type attribute.
        /// </summary>
        [XmlAttribute("type")]
        public string Type
        {
            get { return m_sType; }
            set { m_sType = value; }
        }

        /// <summary>
        /// Class attribute.
        /// </summary>
        [XmlAttribute("class")]
        public string ClassName
        {
            get { return m_sClass; }
            set { m_sClass = value; }
        }

        /// <summary>
        /// Catalog number attribute.
        /// </summary>
        [XmlAttribute("catalog_num")]
        public string CatalogNumber
        {
            get { return m_sCatalogNumber; }
            set { m_sCatalogNumber = value; }
        }

        /// <summary>
        /// C1 pF attribute.
        /// </summary>
        [XmlAttribute("c1_pf")]
        public string C1pF
        {
            get { return Convert.ToString(m_dC1pF); }
            // Like every numeric attribute here, the text is parsed by obsaro_data.ConvertToDouble
            // on set and formatted back with Convert.ToString, which follows the current culture.
            set { m_dC1pF = obsaro_data.ConvertToDouble(value); }
        }

        /// <summary>
        /// C1 cap attribute.
        /// </summary>
        [XmlAttribute("c1_cap")]
        public string C1Cap
        {
            get { return Convert.ToString(m_dC1Cap); }
            set { m_dC1Cap = obsaro_data.ConvertToDouble(value); }
        }

        /// <summary>
        /// C2 pF attribute.
        /// </summary>
        [XmlAttribute("c2_pf")]
        public string C2pF
        {
            get { return Convert.ToString(m_dC2pF); }
            set { m_dC2pF = obsaro_data.ConvertToDouble(value); }
        }

        /// <summary>
        /// C2 cap attribute.
        /// </summary>
        [XmlAttribute("c2_cap")]
        public string C2Cap
        {
            get { return Convert.ToString(m_dC2Cap); }
            set { m_dC2Cap = obsaro_data.ConvertToDouble(value); }
        }

        /// <summary>
        /// kV attribute.
        /// </summary>
        [XmlAttribute("kV")]
        public string kV
        {
            get { return Convert.ToString(m_dkV); }
            set { m_dkV = obsaro_data.ConvertToDouble(value); }
        }

        /// <summary>
        /// Amps attribute.
        /// </summary>
        [XmlAttribute("amps")]
        public string Amps
        {
            get { return Convert.ToString(m_dAmps); }
            set { m_dAmps = obsaro_data.ConvertToDouble(value); }
        }

        /// <summary>
        /// Year of mfg attribute.
        /// </summary>
        [XmlAttribute("year_mfg")]
        public string YearOfMfg
        {
            // An unset year is written back as the text of int.MinValue, -2147483648, because the
            // getter formats the field whatever it holds.
            get { return Convert.ToString(m_iYearOfMfg); }
            // The year is parsed as an int, unlike the other numbers, so it takes
            // obsaro_data.ConvertToInt and int.MinValue as its missing marker.
            set { m_iYearOfMfg = obsaro_data.ConvertToInt(value); }
        }

        /// <summary>
        /// Tap attribute.
        /// </summary>
        [XmlAttribute("tap")]
        public string Tap
        {
            get { return m_sTap; }
            set { m_sTap = value; }
        }

        /// <summary>
        /// Style attribute.
        /// </summary>
        [XmlAttribute("style")]
        public string Style
        {
            get { return m_sStyle; }
            set { m_sStyle = value; }
        }

        /// <summary>
        /// Drawing attribute.
        /// </summary>
        [XmlAttribute("drwg")]
        public string Drawing
        {
            get { return m_sDrawing; }
            set { m_sDrawing = value; }
        }

        /// <summary>
        /// Other attribute.
        /// </summary>
        [XmlAttribute("other")]
        public string Other
        {
            get { return m_sOther; }
            set { m_sOther = value; }
        }

        /// <summary>
        /// SO num attribute.
        /// </summary>
        [XmlAttribute("so_num")]
        public string SONumber
        {
            get { return m_sSONumber; }
            set { m_sSONumber = value; }
        }

        /// <summary>
        /// BIL attribute.
        /// </summary>
        [XmlAttribute("BIL")]
        public string BIL
        {
            get { return Convert.ToString(m_dBIL); }
            // BIL follows the same parse-on-set, format-on-get pattern as the other numbers.
            set { m_dBIL = obsaro_data.ConvertToDouble(value); }
        }

        /// <summary>
        /// Bushing dimensions property.
        /// </summary>
        [XmlElement("bh_dimensions")]
        public OldBushingDimensions BushingDimensions
        {
            // Serialized as a child element rather than an attribute because it is a whole object;
            // replacing it here changes what the dimensions conversion reads.
            get { return m_oBushingDimensions; }
            set { m_oBushingDimensions = value; }
        }
        #endregion
    }
}
