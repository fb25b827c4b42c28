/*
 * Reads a spare bushing's nameplate attributes and its bh_71_dimensions child from an older XML
 * layout, and writes them into a SpareBushingNameplate supplied by the caller. Numbers are parsed
 * from attribute text into double or int fields, which keep their MinValue when an attribute is
 * missing. During conversion the manufacturer text is resolved through OldNPHelpers using the
 * executable folder, and the tap flag becomes a yes/no enumeration. The nested dimensions object
 * then converts itself.
 */
using System;
using System.Xml.Serialization;

namespace Obsaro.SFRA6DataModel
{
    public class OldSpareBushingNameplate
    {
        /// <summary>
        /// Fills the caller's object instead of returning a new one, so oNew must already exist; a
        /// null argument fails at the first assignment. Any property of oNew not set here keeps the
        /// value the caller gave it.
        /// </summary>
        public void ConvertObject(SpareBushingNameplate oNew,string sExeFolder)
        {
            oNew.SerialNumber = m_sSerialNumber;

            // The manufacturer is the only value in this method that needs sExeFolder.
            // OldNPHelpers.ConvertMfr receives both the folder and the raw manufacturer text.
            oNew.Mfr = OldNPHelpers.ConvertMfr(sExeFolder, m_sMfr);
            oNew.MfgLocation = m_sMfrLocation;
            oNew.Type = m_sType;
            oNew.ClassName = m_sClass;
            oNew.CatalogNumber = m_sCatalogNumber;
            oNew.C1pF = m_dC1pF;
            oNew.C1Cap = m_dC1Cap;
            oNew.C2pF = m_dC2pF;
            oNew.C2Cap = m_dC2Cap;
            oNew.kV = m_dkV;
            oNew.Amps = m_dAmps;
            // The year is an int parsed by ConvertToInt, so when absent it keeps int.MinValue, not
            // double.MinValue.
            oNew.YearOfMfg = m_iYearOfMfg;
            // The tap text is mapped by ConversionUtil.ConvertToEYesNo, and an empty default is
            // passed to it unchanged.
            oNew.Tap = ConversionUtil.ConvertToEYesNo(m_sTap);
            oNew.Style = m_sStyle;
            oNew.Drawing = m_sDrawing;
            oNew.Other = m_sOther;
            oNew.SONumber = m_sSONumber;
            oNew.BIL = m_dBIL;
            oNew.StockNumber = m_sStockNum;
            // Uses the parameterless overload, because the overload of OldSpareBushingDimensions
            // that takes a folder produces only an empty object.
            oNew.BushingDimensions =BushingDimensions.ConvertObject();
        }

        [XmlAttribute("bh_serial_num")]
        public string SerialNumber { get => m_sSerialNumber; set => m_sSerialNumber = value; }
        [XmlAttribute("mfr")]
        public string Mfr { get => m_sMfr; set => m_sMfr = value; }
        [XmlAttribute("mfr_location")]
        public string MfrLocation { get => m_sMfrLocation; set => m_sMfrLocation = value; }
        [XmlAttribute("type")]
        public string Type { get => m_sType; set => m_sType = value; }
        [XmlAttribute("class")]
        public string ClassName { get => m_sClass; set => m_sClass = value; }
        [XmlAttribute("catalog_num")]
        public string CatalogNumber { get => m_sCatalogNumber; set => m_sCatalogNumber = value; }
        [XmlAttribute("c1_pf")]
        public string C1pF { get => Convert.ToString(m_dC1pF); set => m_dC1pF = obsaro_data.ConvertToDouble(value); }
        [XmlAttribute("c1_cap")]
        public string C1Cap { get => Convert.ToString(m_dC1Cap); set => m_dC1Cap = obsaro_data.ConvertToDouble(value); }
        [XmlAttribute("c2_pf")]
        public string C2pF { get => Convert.ToString(m_dC2pF); set => m_dC2pF = obsaro_data.ConvertToDouble(value); }
        [XmlAttribute("c2_cap")]
        public string C2Cap { get => Convert.ToString(m_dC2Cap); set => m_dC2Cap =  obsaro_data.ConvertToDouble(value); }
        [XmlAttribute("kV")]
        public string kV { get => Convert.ToString(m_dkV); set => m_dkV = obsaro_data.ConvertToDouble(value); }
        [XmlAttribute("amps")]
        public string Amps { get => Convert.ToString(m_dAmps); set => m_dAmps = obsaro_data.ConvertToDouble(value); }
        /// <summary>
        /// Written back with Convert.ToString, so an unset year appears as the text of
        /// int.MinValue.
        /// </summary>
        [XmlAttribute("year_mfg")]
        public string YearOfMfg { get => Convert.ToString(m_iYearOfMfg); set => m_iYearOfMfg = obsaro_data.ConvertToInt(value); }
        [XmlAttribute("tap")]
        public string Tap { get => m_sTap; set => m_sTap = value; }
        [XmlAttribute("style")]
        public string Style { get => m_sStyle; set => m_sStyle = value; }
        [XmlAttribute("drwg")]
        public string Drawing { get => m_sDrawing; set => m_sDrawing = value; }
        [XmlAttribute("other")]
        public string Other { get => m_sOther; set => m_sOther = value; }
        [XmlAttribute("so_num")]
        public string SONumber { get => m_sSONumber; set => m_sSONumber = value; }
        [XmlAttribute("BIL")]
        public string BIL { get => Convert.ToString(m_dBIL); set => m_dBIL = obsaro_data.ConvertToDouble(value); }
        [XmlAttribute("stock_num")]
        public string StockNumber { get => m_sStockNum; set => m_sStockNum = value; }
        [XmlAttribute("diagram_id")]
        public string DiagramId { get => Convert.ToString(m_iDiagramId); set => m_iDiagramId =obsaro_data.ConvertToInt(value); }
        /// <summary>
        /// Child element holding the dimensions. It starts as an empty instance, so ConvertObject
        /// can call it even when the element is absent.
        /// </summary>
        [XmlElement("bh_71_dimensions")]
        public OldSpareBushingDimensions BushingDimensions { get => m_oBushingDimensions; set => m_oBushingDimensions = value; }

        string m_sSerialNumber = string.Empty;
        string m_sMfr = string.Empty;
        string m_sMfrLocation = string.Empty;
        string m_sType = string.Empty;
        string m_sClass = string.Empty;
        string m_sCatalogNumber = string.Empty;
        string m_sTap = string.Empty;
        string m_sStyle = string.Empty;
        string m_sDrawing = string.Empty;
        string m_sOther = string.Empty;
        string m_sSONumber = string.Empty;
        string m_sStockNum = string.Empty;

        double m_dC1pF = double.MinValue;
        double m_dC1Cap = double.MinValue;
        double m_dC2pF = double.MinValue;
        double m_dC2Cap = double.MinValue;
        double m_dkV = double.MinValue;
        double m_dAmps = double.MinValue;
        int m_iYearOfMfg = int.MinValue;
        double m_dBIL = double.MinValue;
        int m_iDiagramId = int.MinValue;

        OldSpareBushingDimensions m_oBushingDimensions = new OldSpareBushingDimensions();
    }
}
