/*
 * Holds a capacitor nameplate read from the older XML layout and converts it into a
 * CapacitorNameplate. Text attributes are stored as given, while np_pfct and np_cap are parsed
 * through obsaro_data.ConvertToDouble into double fields that start at double.MinValue. The
 * overload taking the exe folder does the copying: it runs the manufacturer through
 * OldNPHelpers.ConvertMfr with that folder and the type through
 * OldNPHelpers.ConvertToECapacitorType. The parameterless overload returns an empty object.
 */
using System;
using System.Xml.Serialization;

namespace Obsaro.SFRA6DataModel
{
    /// <summary>
    /// Old capacitor nameplate class.
    /// </summary>
    [Serializable()]
    public class OldCapacitorNameplate : Convertible<CapacitorNameplate>
    {
        /// <summary>
        /// Convert to new class.
        /// </summary>
        public override SFRA6DataModel.CapacitorNameplate ConvertObject()
        {
            return new CapacitorNameplate();
        }

        /// <summary>
        /// Convert to new class.
        /// </summary>
        /// <param name="sExeFolder">Folder where the exe is running from.</param>
        public override SFRA6DataModel.CapacitorNameplate ConvertObject(string sExeFolder)
        {
            var objNpCapacitor = new CapacitorNameplate();

            objNpCapacitor.SerialNumber = m_sSerialNumber;
            // The exe folder is passed on only for the manufacturer lookup; no other field uses
            // it.
            objNpCapacitor.Mfr = OldNPHelpers.ConvertMfr(sExeFolder, m_sMfr);
            // The type text is converted rather than copied, so the new object gets whatever
            // OldNPHelpers.ConvertToECapacitorType yields for this string, including for an empty
            // one when the attribute was absent.
            objNpCapacitor.Type = OldNPHelpers.ConvertToECapacitorType(m_sType);
            objNpCapacitor.ClassName = m_sClass;
            objNpCapacitor.CatalogNumber = m_sCatalogNumber;
            // Both numeric values pass through unchanged, keeping double.MinValue when their
            // attributes were missing.
            objNpCapacitor.NPPfct = m_dNpPfct;
            objNpCapacitor.NPCap = m_dNpCap;
            objNpCapacitor.Style = m_sStyle;
            objNpCapacitor.Drawing = m_sDrawing;
            objNpCapacitor.Other = m_sOther;
            return objNpCapacitor;
        }

        #region members
        /// <summary>
        /// The serial number comes from cap_serial_num, a different attribute name from the bushing
        /// nameplate's bh_serial_num.
        /// </summary>
        private string m_sSerialNumber = string.Empty;
        private string m_sMfr = string.Empty;
        private string m_sType = string.Empty;
        private string m_sClass = string.Empty;
        private string m_sCatalogNumber = string.Empty;
        /// <summary>
        /// double.MinValue marks a value not supplied, since XmlSerializer calls a setter only when
        /// the attribute is present.
        /// </summary>
        private double m_dNpPfct = double.MinValue;
        private double m_dNpCap = double.MinValue;
        private string m_sStyle = string.Empty;
        private string m_sDrawing = string.Empty;
        private string m_sOther = string.Empty;
        #endregion

        #region XML attributes
        /// <summary>
        /// Serial number attribute.
        /// </summary>
        [XmlAttribute("cap_serial_num")]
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
        /// NP pF attribute.
        /// </summary>
        [XmlAttribute("np_pfct")]
        public string NPPfct
        {
            get { return Convert.ToString(m_dNpPfct); }
            // Parsed on set by obsaro_data.ConvertToDouble and formatted on get by
            // Convert.ToString, which uses the current culture, so 0.5 may be written as 0,5 on
            // some machines.
            set { m_dNpPfct = obsaro_data.ConvertToDouble(value); }
        }

        /// <summary>
        /// NP cap attribute.
        /// </summary>
        [XmlAttribute("np_cap")]
        public string NPCap
        {
            get { return Convert.ToString(m_dNpCap); }
            set { m_dNpCap = obsaro_data.ConvertToDouble(value); }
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
            // Bound to the drwg attribute name, as in the bushing nameplate.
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
        #endregion
    }
}
