/*
 * Holds a coupling capacitor nameplate read from XML attributes as strings and copies it into a
 * CouplingCapacitorNameplate. The XmlSerializer sets the string properties, whose setters parse
 * text into private int, double and string fields. Every numeric field starts at its type's
 * MinValue, and ConvertCapNameplate treats that value as "not given". ConvertObject then fills the
 * new object in a fixed order: scalar values and units first, then the arrangement, then the
 * capacitance and power-factor rows built for that arrangement, and last the two magnetic units.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using Obsaro.DtaCommon;

namespace Obsaro.SFRA6DataModel
{
    public class OldCouplingCapacitorNameplate
    {
        /// <summary>
        /// Fills an object the caller already created rather than returning a new one. sExeFolder
        /// is used only by OldNPHelpers.ConvertMfr together with the manufacturer text. Numeric
        /// fields are copied as stored, so any value never read from XML reaches oNew as
        /// int.MinValue or double.MinValue.
        /// </summary>
        public void ConvertObject(CouplingCapacitorNameplate oNew, string sExeFolder)
        {
            
            oNew.Mfr = OldNPHelpers.ConvertMfr(sExeFolder, m_sMfg);
            oNew.Type = m_sType;
            oNew.YearOfMfg = m_iYearOfMfg;
            oNew.MfgLocation = m_sMfgLocation;
            oNew.kV = m_dkV;
            oNew.Amps = m_dAmps;
            oNew.BIL = m_dBIL;
            oNew.Weight = m_dWeight;
            // The weight units stay raw text in this class and are turned into the new model's
            // type only here.
            oNew.WeightUnits = OldNPHelpers.ConvertToWeightUnits(m_sWeightUnits);
            oNew.Impedance = m_dImpedence;
            oNew.LineToGnd = m_dLineToGnd;
            oNew.MaxRatedBIL = m_dMaxRTBIL;
            
            // This must run before ConvertCapNameplate, which builds its rows from
            // oNew.CapArrangement. Moved later, the rows would be built for whatever arrangement
            // oNew held before.
            oNew.CapArrangement = ConvertArrangement(m_iCapLoc);

            ConvertCapNameplate(oNew);
            ConvertMagUnits(oNew);
        }

        /// <summary>
        /// Copies up to eight stored capacitance and power-factor pairs into the rows that
        /// BuildCapacitorNameplateRows creates for the chosen arrangement. Pair n always targets
        /// row n-1. Pairs beyond the row count are dropped, and rows beyond the eighth keep
        /// whatever the build call put there.
        /// </summary>
        private void ConvertCapNameplate(CouplingCapacitorNameplate oNew)
        {

            // The row count comes from this call, not from how many pairs were read. An
            // arrangement that yields two rows therefore uses only pairs 1 and 2.
            oNew.BuildCapacitorNameplateRows(oNew.CapArrangement);

            int iNumRows = oNew.CapNameplateList.Count;
            int iCurRow = 0;

            if(iCurRow < iNumRows)
            {
                // A row is replaced only if at least one value of its pair was set. If both are
                // still double.MinValue, the built row stays as is. If only the capacitance was
                // given, the new row gets double.MinValue as its power factor.
                if(m_dNpCap1 != double.MinValue || m_dNpPf1 != double.MinValue)
                {
                    oNew.CapNameplateList[iCurRow] = new CapNameplate(m_dNpCap1, m_dNpPf1);
                }
            }
            // The index advances even when the row above was skipped, which keeps pair numbers and
            // row positions aligned. For example, with three rows and only pairs 1 and 3 set, rows
            // 0 and 2 are replaced and row 1 keeps its built value.
            ++iCurRow;
            if (iCurRow < iNumRows)
            {
                if (m_dNpCap2 != double.MinValue || m_dNpPf2 != double.MinValue)
                {
                    oNew.CapNameplateList[iCurRow] = new CapNameplate(m_dNpCap2, m_dNpPf2);
                }
            }
            ++iCurRow;
            if (iCurRow < iNumRows)
            {
                if (m_dNpCap3 != double.MinValue || m_dNpPf3 != double.MinValue)
                {
                    oNew.CapNameplateList[iCurRow] = new CapNameplate(m_dNpCap3, m_dNpPf3);
                }
            }
            ++iCurRow;
            if (iCurRow < iNumRows)
            {
                if (m_dNpCap4 != double.MinValue || m_dNpPf4 != double.MinValue)
                {
                    oNew.CapNameplateList[iCurRow] = new CapNameplate(m_dNpCap4, m_dNpPf4);
                }
            }
            ++iCurRow;
            if (iCurRow < iNumRows)
            {
                if (m_dNpCap5 != double.MinValue || m_dNpPf5 != double.MinValue)
                {
                    oNew.CapNameplateList[iCurRow] = new CapNameplate(m_dNpCap5, m_dNpPf5);
                }
            }
            ++iCurRow;
            if (iCurRow < iNumRows)
            {
                if (m_dNpCap6 != double.MinValue || m_dNpPf6 != double.MinValue)
                {
                    oNew.CapNameplateList[iCurRow] = new CapNameplate(m_dNpCap6, m_dNpPf6);
                }
            }
            ++iCurRow;
            if (iCurRow < iNumRows)
            {
                if (m_dNpCap7 != double.MinValue || m_dNpPf7 != double.MinValue)
                {
                    oNew.CapNameplateList[iCurRow] = new CapNameplate(m_dNpCap7, m_dNpPf7);
                }
            }
            ++iCurRow;
            if (iCurRow < iNumRows)
            {
                if (m_dNpCap8 != double.MinValue || m_dNpPf8 != double.MinValue)
                {
                    oNew.CapNameplateList[iCurRow] = new CapNameplate(m_dNpCap8, m_dNpPf8);
                }
            }
        }

        /// <summary>
        /// Always adds exactly two entries, even when all four values are still double.MinValue. It
        /// appends to the existing list without clearing it, so any entries already in
        /// oNew.MagneticUnits stay ahead of these two.
        /// </summary>
        private void ConvertMagUnits(CouplingCapacitorNameplate oNew)
        {
            oNew.MagneticUnits.Add(new MagUnit(m_dMagVolts1, m_dMagAmps1));
            oNew.MagneticUnits.Add(new MagUnit(m_dMagVolts2, m_dMagAmps2));
        }

        /// <summary>
        /// Turns the stored cap_loc number into the enum member with that underlying value. For
        /// example, 5 gives (ECapArrangement)5, while 13 or -1 gives Undefined.
        /// </summary>
        private ECapArrangement ConvertArrangement(int iIdx)
        {
            ECapArrangement eResult = ECapArrangement.Undefined;
            // A missing cap_loc attribute leaves m_iCapLoc at int.MinValue, which falls outside
            // this range and yields Undefined.
            if (iIdx >= 00 && iIdx <= 12)
            {
                eResult = (ECapArrangement)iIdx;
            }
            return eResult;
        }

        #region _Properties_
        /// <summary>
        /// XmlAttribute attached
        /// </summary>
        [XmlAttribute("mfr")]
        public string Mfr
        {
            get { return m_sMfg; }
            set { m_sMfg = value; }
        }

        [XmlAttribute("year_mfg")]
        public string YearOfMfg 
        {
            // If the year was never read, the getter writes the text of int.MinValue,
            // "-2147483648", back to XML rather than omitting the attribute.
            get { return Convert.ToString(m_iYearOfMfg); }
            set { m_iYearOfMfg = obsaro_data.ConvertToInt(value); }
        }

        [XmlAttribute("diagram_id")]
        public string DiagramId 
        {
            get { return Convert.ToString(m_iDiagramId); }
            set { m_iDiagramId = obsaro_data.ConvertToInt(value); }
        }

        /// <summary>
        /// The number read here is the only input ConvertArrangement uses to choose the
        /// arrangement, and through it the number of capacitor rows.
        /// </summary>
        [XmlAttribute("cap_loc")]
        public string CapLoc 
        {
            get { return Convert.ToString(m_iCapLoc); }
            set { m_iCapLoc = obsaro_data.ConvertToInt(value); }
        }

        [XmlAttribute("type")]
        public string Type
        {
            get { return m_sType; }
            set { m_sType = value; }
        }

        [XmlAttribute("mfr_location")]
        public string MfgLocation 
        {
            get { return m_sMfgLocation; }
            set { m_sMfgLocation = value; }
        }

        [XmlAttribute("weight")]
        public string Weight 
        {
            // Convert.ToString on a double formats with the current culture. The decimal separator
            // written here therefore depends on the machine's settings, as in every numeric getter
            // below.
            get { return Convert.ToString(m_dWeight); }
            set { m_dWeight = obsaro_data.ConvertToDouble(value); }
        }

        [XmlAttribute("wt_units")]
        public string WeightUnits 
        {
            get { return m_sWeightUnits; }
            set { m_sWeightUnits = value; }
        }

        [XmlAttribute("kV")]
        public string kV 
        {
            get { return Convert.ToString(m_dkV); }
            set { m_dkV = obsaro_data.ConvertToDouble(value); }
        }

        [XmlAttribute("amps")]
        public string Amps 
        {
            get { return Convert.ToString(m_dAmps); }
            set { m_dAmps = obsaro_data.ConvertToDouble(value); }
        }

        [XmlAttribute("BIL")]
        public string BIL 
        {
            get { return Convert.ToString(m_dBIL); }
            set { m_dBIL = obsaro_data.ConvertToDouble(value); }
        }

        [XmlAttribute("cap_loc_name")]
        public string CapLocName 
        {
            get { return m_sCapLocName; }
            set { m_sCapLocName = value; }
        }

        [XmlAttribute("line_to_gnd")]
        public string LineToGnd 
        {
            get { return Convert.ToString(m_dLineToGnd); }
            set { m_dLineToGnd = obsaro_data.ConvertToDouble(value); }
        }

        [XmlAttribute("impedance")]
        public string Impedence 
        {
            get { return Convert.ToString(m_dImpedence); }
            set { m_dImpedence = obsaro_data.ConvertToDouble(value); }
        }

        [XmlAttribute("max_rtd_BIL")]
        public string MaxRtdBIL 
        {
            get { return Convert.ToString(m_dMaxRTBIL); }
            set { m_dMaxRTBIL = obsaro_data.ConvertToDouble(value); }
        }

        /// <summary>
        /// Volts and amps with the same suffix are paired into one MagUnit by ConvertMagUnits: 1
        /// with 1, 2 with 2.
        /// </summary>
        [XmlAttribute("mag_volts_1")]
        public string MagVolts1 
        {
            get { return Convert.ToString(m_dMagVolts1); }
            set { m_dMagVolts1 = obsaro_data.ConvertToDouble(value); }
        }

        [XmlAttribute("mag_amps_1")]
        public string MagAmps1 
        {
            get { return Convert.ToString(m_dMagAmps1); }
            set { m_dMagAmps1 = obsaro_data.ConvertToDouble(value); }
        }

        [XmlAttribute("mag_volts_2")]
        public string MagVolts2 
        {
            get { return Convert.ToString(m_dMagVolts2); }
            set { m_dMagVolts2 = obsaro_data.ConvertToDouble(value); }
        }

        [XmlAttribute("mag_amps_2")]
        public string MagAmps2 
        {
            get { return Convert.ToString(m_dMagAmps2); }
            set { m_dMagAmps2 = obsaro_data.ConvertToDouble(value); }
        }

        /// <summary>
        /// Each np_cap_n value is paired with np_pfct_n of the same n and written to row n-1 by
        /// ConvertCapNameplate.
        /// </summary>
        [XmlAttribute("np_cap_1")]
        public string NpCap1 
        {
            get { return Convert.ToString(m_dNpCap1); }
            set { m_dNpCap1 = obsaro_data.ConvertToDouble(value); }
        }
    
        [XmlAttribute("np_cap_2")]
        public string NpCap2 
        {
            get { return Convert.ToString(m_dNpCap2); }
            set { m_dNpCap2 = obsaro_data.ConvertToDouble(value); }
        }

        [XmlAttribute("np_cap_3")]
        public string NpCap3 
        {
            get { return Convert.ToString(m_dNpCap3); }
            set { m_dNpCap3 = obsaro_data.ConvertToDouble(value); }
        }

        [XmlAttribute("np_cap_4")]
        public string NpCap4 
        {
            get { return Convert.ToString(m_dNpCap4); }
            set { m_dNpCap4 = obsaro_data.ConvertToDouble(value); }
        }

        [XmlAttribute("np_cap_5")]
        public string NpCap5 
        {
            get { return Convert.ToString(m_dNpCap5); }
            set { m_dNpCap5 = obsaro_data.ConvertToDouble(value); }
        }

        [XmlAttribute("np_cap_6")]
        public string NpCap6 
        {
            get { return Convert.ToString(m_dNpCap6); }
            set { m_dNpCap6 = obsaro_data.ConvertToDouble(value); }
        }

        [XmlAttribute("np_cap_7")]
        public string NpCap7 
        {
            get { return Convert.ToString(m_dNpCap7); }
            set { m_dNpCap7 = obsaro_data.ConvertToDouble(value); }
        }

        [XmlAttribute("np_cap_8")]
        public string NpCap8 
        {
            get { return Convert.ToString(m_dNpCap8); }
            set { m_dNpCap8 = obsaro_data.ConvertToDouble(value); }
        }

        [XmlAttribute("np_pfct_1")]
        public string NpPf1 
        {
            get { return Convert.ToString(m_dNpPf1); }
            set { m_dNpPf1 = obsaro_data.ConvertToDouble(value); }
        }

        [XmlAttribute("np_pfct_2")]
        public string NpPf2 
        {
            get { return Convert.ToString(m_dNpPf2); }
            set { m_dNpPf2 = obsaro_data.ConvertToDouble(value); }
        }

        [XmlAttribute("np_pfct_3")]
        public string NpPf3 
        {
            get { return Convert.ToString(m_dNpPf3); }
            set { m_dNpPf3 = obsaro_data.ConvertToDouble(value); }
        }

        [XmlAttribute("np_pfct_4")]
        public string NpPf4 
        {
            get { return Convert.ToString(m_dNpPf4); }
            set { m_dNpPf4 = obsaro_data.ConvertToDouble(value); }
        }

        [XmlAttribute("np_pfct_5")]
        public string NpPf5 
        {
            get { return Convert.ToString(m_dNpPf5); }
            set { m_dNpPf5 = obsaro_data.ConvertToDouble(value); }
        }

        [XmlAttribute("np_pfct_6")]
        public string NpPf6 
        {
            get { return Convert.ToString(m_dNpPf6); }
            set { m_dNpPf6 = obsaro_data.ConvertToDouble(value); }
        }

        [XmlAttribute("np_pfct_7")]
        public string NpPf7 
        {
            get { return Convert.ToString(m_dNpPf7); }
            set { m_dNpPf7 = obsaro_data.ConvertToDouble(value); }
        }

        [XmlAttribute("np_pfct_8")]
        public string NpPf8 
        {
            get { return Convert.ToString(m_dNpPf8); }
            set { m_dNpPf8 = obsaro_data.ConvertToDouble(value); }
        }

    #endregion //_Properties_

        #region _Fields_
        /// <summary>
        /// Each int starts at int.MinValue, so an attribute absent from the XML keeps that value
        /// through ConvertObject.
        /// </summary>
        private int m_iCapLoc = int.MinValue;
        private int m_iDiagramId = int.MinValue;
        private int m_iYearOfMfg = int.MinValue;

        /// <summary>
        /// double.MinValue is the "not given" marker that ConvertCapNameplate checks for the np_cap
        /// and np_pfct pairs. Other doubles carry it unchanged into the new object.
        /// </summary>
        private double m_dAmps = double.MinValue;
        private double m_dBIL = double.MinValue;
        private double m_dImpedence = double.MinValue;
        private double m_dkV = double.MinValue;
        private double m_dLineToGnd = double.MinValue;
        private double m_dMagAmps1 = double.MinValue;
        private double m_dMagAmps2 = double.MinValue;
        private double m_dMagVolts1 = double.MinValue;
        private double m_dMagVolts2 = double.MinValue;
        private double m_dMaxRTBIL = double.MinValue;
        private double m_dNpCap1 = double.MinValue;
        private double m_dNpCap2 = double.MinValue;
        private double m_dNpCap3 = double.MinValue;
        private double m_dNpCap4 = double.MinValue;
        private double m_dNpCap5 = double.MinValue;
        private double m_dNpCap6 = double.MinValue;
        private double m_dNpCap7 = double.MinValue;
        private double m_dNpCap8 = double.MinValue;
        private double m_dNpPf1 = double.MinValue;
        private double m_dNpPf2 = double.MinValue;
        private double m_dNpPf3 = double.MinValue;
        private double m_dNpPf4 = double.MinValue;
        private double m_dNpPf5 = double.MinValue;
        private double m_dNpPf6 = double.MinValue;
        private double m_dNpPf7 = double.MinValue;
        private double m_dNpPf8 = double.MinValue;
        private double m_dWeight = double.MinValue;

        /// <summary>
        /// Strings default to empty, so helper conversions and the new object receive an empty
        /// string, not null, when the attribute is missing.
        /// </summary>
        private string m_sCapLocName = string.Empty;
        private string m_sMfg = string.Empty;
        private string m_sMfgLocation = string.Empty;
        private string m_sType = string.Empty;
        private string m_sWeightUnits = string.Empty;
        #endregion
    }
}
