using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Obsaro.SFRA6DataModel;
using System.ComponentModel;
using Obsaro.IO;

namespace Obsaro.SFRA6DataModel
{
    /// <summary>
    /// Encapsulate the information found on the Live Tank CT Nameplate. Thie includes
    /// the xml information and display override strings.
    /// </summary>
    public class LiveTankCTNameplate
    {
        #region Variables
        private string m_sMfg = string.Empty;
        private EClasses m_eClass;
        private string m_sType = string.Empty;
        private string m_sStyle = string.Empty;
        private EInsulationType m_eInsulationType;
        private string m_sSerial1 = string.Empty;
        private string m_sSerial2 = string.Empty;
        private string m_sSerial3 = string.Empty;
        /// <summary>
        /// int.MinValue and double.MinValue mark unset values, and DefaultValue omits them from the
        /// XML.
        /// </summary>
        private int m_iYearOfMfg = int.MinValue;
        private double m_dkV = double.MinValue;
        private double m_dAmps = double.MinValue;
        private double m_dC1Pf_1 = double.MinValue;
        private double m_dC1Pf_2 = double.MinValue;
        private double m_dC1Pf_3 = double.MinValue;
        private double m_dC1Cap_1 = double.MinValue;
        private double m_dC1Cap_2 = double.MinValue;
        private double m_dC1Cap_3 = double.MinValue;
        private double m_dC2Pf_1 = double.MinValue;
        private double m_dC2Pf_2 = double.MinValue;
        private double m_dC2Pf_3 = double.MinValue;
        private double m_dC2Cap_1 = double.MinValue;
        private double m_dC2Cap_2 = double.MinValue;
        private double m_dC2Cap_3 = double.MinValue;
        #endregion
        /// <summary>
        /// Xml location of manufacturer's name
        /// This is the format used in the XML. See display propertys for GUI format.
        /// </summary>
        [XmlAttribute("mfr")]
        public string Mfr
        {
            get { return m_sMfg; }
            // Unlike ArresterNameplate, the XML setter also runs the manufacturer through
            // SetManufacturer, so loaded values are rewritten the same way as entries typed in the
            // display.
            set { m_sMfg = ValueSubstitution.SetManufacturer(value); }
        }

        /// <summary>
        /// Provide an override for the xml Mfr string to convert type into another format 
        /// for the display.
        /// </summary>
        [XmlIgnore()]
        public string MfrForDisplay
        {
            get { return ValueSubstitution.GetManufacturer(m_sMfg); }
            set { m_sMfg = ValueSubstitution.SetManufacturer(value); }
        }
        /// <summary>
        /// Xml location of year when mfg'ed
        /// </summary>
        [XmlAttribute("year-mfg")]
        [DefaultValue(int.MinValue)]
        public int YearOfMfg
        {
            get { return m_iYearOfMfg; }
            set { m_iYearOfMfg = value; }
        }
        /// <summary>
        /// Rated kV.
        /// Xml location.
        /// </summary>
        [XmlAttribute("kV")]
        [DefaultValue(double.MinValue)]
        public double kV
        {
            get { return m_dkV; }
            set { m_dkV = value; }
        }
        /// <summary>
        /// Rated ampere. xml location.
        /// </summary>
        [XmlAttribute("amps")]
        [DefaultValue(double.MinValue)]
        public double Amps
        {
            get { return m_dAmps; }
            set { m_dAmps = value; }
        }
        /// <summary>
        /// Type of Live Tank CT. xml location.
        /// This is the format used in the XML. See display propertys for GUI format.
        /// </summary>
        [XmlAttribute("type")]
        public string Type
        {
            get { return m_sType; }
            set { m_sType = value; }
        }

        /// <summary>
        /// Provide an override for the xml Type string to convert type into another format 
        /// for the display.
        /// </summary>
        [XmlIgnore()]
        public string TypeForDisplay
        {
            get { return ValueSubstitution.GetType(m_sType); }
            set { m_sType = ValueSubstitution.SetType(value); }
        }

        [XmlAttribute("class")]
        public EClasses Class
        {
            get { return m_eClass; }
            set { m_eClass = value; }
        }

        /// <summary>
        /// Xml location of Z1 Stack Style Description.
        /// </summary>
        [XmlAttribute("style")]
        public string Style
        {
            get { return m_sStyle; }
            set { m_sStyle = value; }
        }
        /// <summary>
        /// XML attribute  insulation type.
        /// </summary>       
        [XmlAttribute("insulation-type")]
        public EInsulationType InsulationType
        {
            get { return m_eInsulationType; }
            set { m_eInsulationType = value; }
        }
        /// <summary>
        /// Xml location of CT Serial number 1
        /// </summary>
        [XmlAttribute("serial-1")]
        public string Serial1
        {
            get { return m_sSerial1; }
            set { m_sSerial1 = value; }
        }
        /// <summary>
        /// Xml location of CT Serial number 2
        /// </summary>
        [XmlAttribute("serial-2")]
        public string Serial2
        {
            get { return m_sSerial2; }
            set { m_sSerial2 = value; }
        }
        /// <summary>
        /// Xml location of CT Serial number 3
        /// </summary>
        [XmlAttribute("serial-3")]
        public string Serial3
        {
            get { return m_sSerial3; }
            set { m_sSerial3 = value; }
        }
        /// <summary>
        /// Xml location of CT Power Factor at 10kV for Test Tap 1.
        /// </summary>
        [XmlAttribute("c1-pf-1")]
        [DefaultValue(double.MinValue)]
        public double C1Pf1
        {
            get { return m_dC1Pf_1; }
            set { m_dC1Pf_1 = value; }
        }
        /// <summary>
        /// Xml location of CT Power Factor at 10kV for Test Tap 2.
        /// </summary>
        [XmlAttribute("c1-pf-2")]
        [DefaultValue(double.MinValue)]
        public double C1Pf2
        {
            get { return m_dC1Pf_2; }
            set { m_dC1Pf_2 = value; }
        }
        /// <summary>
        /// Xml location of CT Power Factor at 10kV for Test Tap 3.
        /// </summary>
        [XmlAttribute("c1-pf-3")]
        [DefaultValue(double.MinValue)]
        public double C1Pf3
        {
            get { return m_dC1Pf_3; }
            set { m_dC1Pf_3 = value; }
        }
        /// <summary>
        /// xml for CT Capacitance at 10kV for Test Tap 1
        /// </summary>
        [XmlAttribute("c1-cap-1")]
        [DefaultValue(double.MinValue)]
        public double C1Cap1
        {
            get { return m_dC1Cap_1; }
            set { m_dC1Cap_1 = value; }
        }
        /// <summary>
        /// xml for CT Capacitance at 10kV for Test Tap 2
        /// </summary>
        [XmlAttribute("c1-cap-2")]
        [DefaultValue(double.MinValue)]
        public double C1Cap2
        {
            get { return m_dC1Cap_2; }
            set { m_dC1Cap_2 = value; }
        }
        /// <summary>
        /// xml for CT Capacitance at 10kV for Test Tap 3
        /// </summary>
        [XmlAttribute("c1-cap-3")]
        [DefaultValue(double.MinValue)]
        public double C1Cap3
        {
            get { return m_dC1Cap_3; }
            set { m_dC1Cap_3 = value; }
        }
        /// <summary>
        /// CT Power Factor at 2kV for Test Tap 1.
        /// </summary>
        [XmlAttribute("c2-pf-1")]
        [DefaultValue(double.MinValue)]
        public double C2Pf1
        {
            get { return m_dC2Pf_1; }
            set { m_dC2Pf_1 = value; }
        }
        /// <summary>
        /// CT Power Factor at 2kV for Test Tap 2.
        /// </summary>
        [XmlAttribute("c2-pf-2")]
        [DefaultValue(double.MinValue)]
        public double C2Pf2
        {
            get { return m_dC2Pf_2; }
            set { m_dC2Pf_2 = value; }
        }
        /// <summary>
        /// CT Power Factor at 2kV for Test Tap 3.
        /// </summary>
        [XmlAttribute("c2-pf-3")]
        [DefaultValue(double.MinValue)]
        public double C2Pf3
        {
            get { return m_dC2Pf_3; }
            set { m_dC2Pf_3 = value; }
        }
        /// <summary>
        /// xml for CT Capacitance at 2kV for Test Tap 1
        /// </summary>
        [XmlAttribute("c2-cap-1")]
        [DefaultValue(double.MinValue)]
        public double C2Cap1
        {
            get { return m_dC2Cap_1; }
            set { m_dC2Cap_1 = value; }
        }

        /// <summary>
        /// xml for CT Capacitance at 2kV for Test Tap 2
        /// </summary>
        [XmlAttribute("c2-cap-2")]
        [DefaultValue(double.MinValue)]
        public double C2Cap2
        {
            get { return m_dC2Cap_2; }
            set { m_dC2Cap_2 = value; }
        }
        /// <summary>
        /// xml for CT Capacitance at 2kV for Test Tap 3
        /// </summary>
        [XmlAttribute("c2-cap-3")]
        [DefaultValue(double.MinValue)]
        public double C2Cap3
        {
            get { return m_dC2Cap_3; }
            set { m_dC2Cap_3 = value; }
        }

        #region Comparison & Merge functions

        /// <summary>
        /// Compare 2 nameplates to see if they can be merged
        /// </summary>
        /// <param name="oNPMaster"></param>
        /// <param name="oNPSlave"></param>
        /// <returns></returns>
        public static bool MergeCriteriaCheck(LiveTankCTNameplate oNPMaster, LiveTankCTNameplate oNPSlave, List<string> cMergeAnalysis)
        {
            bool bMergeMe = true;  // assume it can be done
            // both must have a nameplate.
            if ((oNPMaster == null) || (oNPSlave == null))
            {
                // The message text comes from the capacitor resource strings, not from a
                // CT-specific one.
                cMergeAnalysis.Add(string.Format(Obsaro.SFRA6DataModel.LocalizedStrings.SR.Merge_DifferentSetsOfxxx, LocalizedStrings.SR.Merge_Capacitors));
                bMergeMe = false;
            }
            return bMergeMe;
        }

        /// <summary>
        /// Merge fields of the 2 nameplates.
        /// </summary>
        /// <param name="oNPMaster"></param>
        /// <param name="oNPSlave"></param>
        public static void Merge( LiveTankCTNameplate oNPMaster,  LiveTankCTNameplate oNPSlave)
        {
            // A missing nameplate on either side makes this do nothing, so a CT nameplate that
            // exists only in the slave is not copied into the master.
            if (oNPMaster == null || oNPSlave == null)
                return;

            // merge the nameplate 
            oNPMaster.Mfr = Nameplate.Merge(oNPMaster.Mfr, oNPSlave.Mfr);
            oNPMaster.Type = Nameplate.Merge(oNPMaster.Type, oNPSlave.Type);
            oNPMaster.Style = Nameplate.Merge(oNPMaster.Style, oNPSlave.Style);
            // The three serial numbers are merged one by one, so the master can end up with
            // serials that came from different files.
            oNPMaster.Serial1 = Nameplate.Merge(oNPMaster.Serial1, oNPSlave.Serial1);
            oNPMaster.Serial2 = Nameplate.Merge(oNPMaster.Serial2, oNPSlave.Serial2);
            oNPMaster.Serial3 = Nameplate.Merge(oNPMaster.Serial3, oNPSlave.Serial3);
            oNPMaster.YearOfMfg = Nameplate.Merge(oNPMaster.YearOfMfg, oNPSlave.YearOfMfg);
            oNPMaster.Class = Nameplate.Merge(oNPMaster.Class, oNPSlave.Class);
            oNPMaster.InsulationType = Nameplate.Merge(oNPMaster.InsulationType, oNPSlave.InsulationType);
            oNPMaster.kV = Nameplate.Merge(oNPMaster.kV, oNPSlave.kV);
            oNPMaster.Amps = Nameplate.Merge(oNPMaster.Amps, oNPSlave.Amps);
            oNPMaster.C1Pf1 = Nameplate.Merge(oNPMaster.C1Pf1, oNPSlave.C1Pf1);
            oNPMaster.C1Pf2 = Nameplate.Merge(oNPMaster.C1Pf2, oNPSlave.C1Pf2);
            oNPMaster.C1Pf3 = Nameplate.Merge(oNPMaster.C1Pf3, oNPSlave.C1Pf3);
            oNPMaster.C1Cap1 = Nameplate.Merge(oNPMaster.C1Cap1, oNPSlave.C1Cap1);
            oNPMaster.C1Cap2 = Nameplate.Merge(oNPMaster.C1Cap2, oNPSlave.C1Cap2);
            oNPMaster.C1Cap3 = Nameplate.Merge(oNPMaster.C1Cap3, oNPSlave.C1Cap3);
            oNPMaster.C2Pf1 = Nameplate.Merge(oNPMaster.C2Pf1, oNPSlave.C2Pf1);
            oNPMaster.C2Pf2 = Nameplate.Merge(oNPMaster.C2Pf2, oNPSlave.C2Pf2);
            oNPMaster.C2Pf3 = Nameplate.Merge(oNPMaster.C2Pf3, oNPSlave.C2Pf3);
            oNPMaster.C2Cap1 = Nameplate.Merge(oNPMaster.C2Cap1, oNPSlave.C2Cap1);
            oNPMaster.C2Cap2 = Nameplate.Merge(oNPMaster.C2Cap2, oNPSlave.C2Cap2);
            oNPMaster.C2Cap3 = Nameplate.Merge(oNPMaster.C2Cap3, oNPSlave.C2Cap3);
        }
        #endregion
    }
}
