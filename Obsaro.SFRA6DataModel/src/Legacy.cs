/*
 * Maps the elements and attributes of an older XML layout onto classes that XmlSerializer can read
 * and write, and turns several of them into the newer model types. Each measured quantity is held
 * in a double that starts at double.MinValue and is exposed as a string property. On the way in,
 * values are parsed by obsaro_data.ConvertToDouble; on the way out, they are formatted by
 * Convert.ToString. Text values start as string.Empty. Five of the ten classes derive from
 * Convertible<T>: once deserialization has filled them, their parameterless ConvertObject copies
 * the parsed fields into a new model object, sending ratings and ratios through ConversionUtil.
 * The other five only carry data for XML.
 */
using System;

namespace Obsaro.SFRA6DataModel
{
    /// <summary>
    /// Holds one phase row of the older moisture data: four numeric readings plus a phase label and
    /// a dew-point unit text. It has no conversion method, so callers read its string properties
    /// directly.
    /// </summary>
    public class OldMiPhase
    {
        /// <summary>
        /// double.MinValue marks a reading whose attribute never appeared, because XmlSerializer
        /// calls a setter only for attributes present in the input. Every numeric field in this
        /// file uses the same starting value, so the same test tells whether any reading was set.
        /// </summary>
        private double m_dCTRes = double.MinValue;
        private double m_dPressure = double.MinValue;
        private double m_dMoisture = double.MinValue;
        private double m_dDewPoint = double.MinValue;
        /// <summary>
        /// Strings start empty rather than null, so a missing attribute reads back as empty text.
        /// When the object is written again, the field appears as an empty attribute instead of
        /// being left out.
        /// </summary>
        private string m_sPhase = string.Empty;
        private string m_sDPUnits = string.Empty;

        /// <summary>
        /// The getter formats with Convert.ToString, which follows the current culture, so 2.5 is
        /// written as "2.5" or "2,5" depending on the thread's culture. An unset reading is written
        /// as the text of double.MinValue rather than skipped.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("ct_res")]
        public string CTRes
        {
            get { return Convert.ToString(m_dCTRes); }
            // The setter passes the raw attribute text to obsaro_data.ConvertToDouble, and that
            // converter decides what empty or malformed text becomes. Every other numeric setter
            // in this file goes through the same call.
            set { m_dCTRes = obsaro_data.ConvertToDouble(value); }
        }

        [System.Xml.Serialization.XmlAttribute("pressure")]
        public string Pressure
        {
            get { return Convert.ToString(m_dPressure); }
            set { m_dPressure = obsaro_data.ConvertToDouble(value); }
        }

        [System.Xml.Serialization.XmlAttribute("moisture")]
        public string Moisture
        {
            get { return Convert.ToString(m_dMoisture); }
            set { m_dMoisture = obsaro_data.ConvertToDouble(value); }
        }

        [System.Xml.Serialization.XmlAttribute("dew_point")]
        public string DewPoint
        {
            get { return Convert.ToString(m_dDewPoint); }
            set { m_dDewPoint = obsaro_data.ConvertToDouble(value); }
        }

        [System.Xml.Serialization.XmlAttribute("phase")]
        public string Phase
        {
            get { return m_sPhase; }
            set { m_sPhase = value; }
        }

        /// <summary>
        /// dpt_units is stored exactly as read; nothing in this class ties it to the DewPoint value
        /// or checks it.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("dpt_units")]
        public string DPUnits
        {
            get { return m_sDPUnits; }
            set { m_sDPUnits = value; }
        }
    }

    /// <summary>
    /// Reads the older turns-ratio nameplate attributes (accuracy, display, manufacturer and serial
    /// number) and converts them into a TurnsRatioNameplate through ConvertObject.
    /// </summary>
    public class OldTR35Np : Convertible<TurnsRatioNameplate>
    {
        private string m_sRttAccuracy = string.Empty;
        private string m_sRTTDisplay = string.Empty;
        private string m_sMfg = string.Empty;
        private string m_sSerialNumber = string.Empty;

        /// <summary>
        /// Builds a fresh nameplate and copies only the manufacturer, serial number and accuracy
        /// text into its TurnsRatioFields. Every other nameplate field keeps whatever default
        /// TurnsRatioNameplate gives it, and each call returns a new object.
        /// </summary>
        public override TurnsRatioNameplate ConvertObject()
        {
            var newNameplate = new TurnsRatioNameplate();
            newNameplate.TurnsRatioFields.Manufacturer = m_sMfg;
            newNameplate.TurnsRatioFields.SerialNumber = m_sSerialNumber;
            newNameplate.TurnsRatioFields.Accuracy = m_sRttAccuracy;

            return newNameplate;
        }

        public override TurnsRatioNameplate ConvertObject(string sExeFolder)
        {
            return new TurnsRatioNameplate();
        }

        /// <summary>
        /// rtt_accuracy stays text here and is copied into TurnsRatioFields.Accuracy without being
        /// parsed as a number.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("rtt_accuracy")]
        public string Accuracy
        {
            get { return m_sRttAccuracy; }
            set { m_sRttAccuracy = value; }
        }

        [System.Xml.Serialization.XmlAttribute("rtt_display")]
        public string Display
        {
            get { return m_sRTTDisplay; }
            set { m_sRTTDisplay = value; }
        }

        [System.Xml.Serialization.XmlAttribute("mfr")]
        public string Mfg
        {
            get { return m_sMfg; }
            set { m_sMfg = value; }
        }

        [System.Xml.Serialization.XmlAttribute("serial_num")]
        public string SerialNumber
        {
            get { return m_sSerialNumber; }
            set { m_sSerialNumber = value; }
        }
    }

    /// <summary>
    /// Holds one older turns-ratio test row: two nameplate currents, a calculated ratio, up to
    /// three measured ratios with min and max limits, two legacy ratings, winding identifiers, a
    /// note and any nested iwc_data elements. ConvertObject maps it to a TurnsRatioTest.
    /// </summary>
    public class OldTR35Test : Convertible<TurnsRatioTest>
    {
        private double m_dNpAmps1 = double.MinValue;
        private double m_dNpAmps2 = double.MinValue;
        private double m_dCalculatedRatio = double.MinValue;
        private double m_dRatio1 = double.MinValue;
        private double m_dRatio2 = double.MinValue;
        private double m_dRatio3 = double.MinValue;
        private double m_dMinLimit = double.MinValue;
        private double m_dMaxLimit = double.MinValue;
        /// <summary>
        /// These three hold the values read from the ratio_dev_n attributes. ConvertObject does not
        /// read them; it computes deviations again from the ratios, so they only matter when the
        /// object is written back to XML.
        /// </summary>
        private double m_dDeviation1 = double.MinValue;
        private double m_dDeviation2 = double.MinValue;
        private double m_dDeviation3 = double.MinValue;

        /// <summary>
        /// Raw legacy rating codes from IR_auto and IR_man. They stay as text until ConvertObject
        /// maps each one with ConversionUtil.ConvertLegacyRating.
        /// </summary>
        private string m_sIRAuto = string.Empty;
        private string m_sIRMan = string.Empty;
        private string m_sMsgKeys = string.Empty;
        private string m_sNote = string.Empty;
        private string m_sWindingId = string.Empty;
        private string m_sWindingTap = string.Empty;

        /// <summary>
        /// Starts as an empty list, so the property is never null unless something assigns null.
        /// XmlSerializer adds one OldIwcData to it for each iwc_data child element.
        /// </summary>
        private System.Collections.Generic.List<OldIwcData> m_cIwcData = new System.Collections.Generic.List<OldIwcData>();

        /// <summary>
        /// Copies the two currents, the calculated ratio, the three measured ratios and both limits
        /// straight across, so any value that was never set reaches RatioFields as double.MinValue.
        /// The two ratings go through ConversionUtil.ConvertLegacyRating, and the winding id,
        /// winding tap and note are copied as text.
        /// </summary>
        public override TurnsRatioTest ConvertObject()
        {
            var newTest = new TurnsRatioTest();
            newTest.RatioFields.NPAmp1 = m_dNpAmps1;
            newTest.RatioFields.NPAmp2 = m_dNpAmps2;
            newTest.RatioFields.CalculatedRatio = m_dCalculatedRatio;
            newTest.RatioFields.Ratio1 = m_dRatio1;
            newTest.RatioFields.Ratio2 = m_dRatio2;
            newTest.RatioFields.Ratio3 = m_dRatio3;
            newTest.RatioFields.MinLimit = m_dMinLimit;
            newTest.RatioFields.MaxLimit = m_dMaxLimit;
            newTest.RatioFields.ExpertSystemRating = ConversionUtil.ConvertLegacyRating(m_sIRAuto);
            newTest.RatioFields.TesterRating = ConversionUtil.ConvertLegacyRating(m_sIRMan);
            newTest.RatioFields.Note = m_sNote;
            newTest.RatioFields.WindingId = m_sWindingId;
            newTest.RatioFields.WindingTap = m_sWindingTap;
            // Each deviation is built from the calculated ratio and the measured ratio with the
            // same number, so all three depend on calratio having been read. If that attribute was
            // absent, ConversionUtil receives double.MinValue as the reference for every
            // deviation.
            newTest.RatioFields.Deviation1 = ConversionUtil.CalculateRatioDeviation(m_dCalculatedRatio, m_dRatio1);
            newTest.RatioFields.Deviation2 = ConversionUtil.CalculateRatioDeviation(m_dCalculatedRatio, m_dRatio2);
            newTest.RatioFields.Deviation3 = ConversionUtil.CalculateRatioDeviation(m_dCalculatedRatio, m_dRatio3);

            return newTest;
        }

        public override TurnsRatioTest ConvertObject(string sExeFolder)
        {
            return new TurnsRatioTest();
        }

        [System.Xml.Serialization.XmlAttribute("wdg_id")]
        public string WindingId
        {
            get { return m_sWindingId; }
            set { m_sWindingId = value; }
        }

        [System.Xml.Serialization.XmlAttribute("wdg_tap")]
        public string WindingTap
        {
            get { return m_sWindingTap; }
            set { m_sWindingTap = value; }
        }

        /// <summary>
        /// XmlElement on a list writes each item as its own iwc_data element directly under the
        /// test element, with no wrapping element around the group.
        /// </summary>
        [System.Xml.Serialization.XmlElement("iwc_data")]
        public System.Collections.Generic.List<OldIwcData> IwcData
        {
            get { return m_cIwcData; }
            set { m_cIwcData = value; }
        }

        /// <summary>
        /// np_amps1 and np_amps2 use the same parse and the same culture-dependent format as every
        /// other numeric attribute, and they land in NPAmp1 and NPAmp2 unchanged.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("np_amps1")]
        public string NpAmps1
        {
            get { return Convert.ToString(m_dNpAmps1); }
            set { m_dNpAmps1 = obsaro_data.ConvertToDouble(value); }
        }

        [System.Xml.Serialization.XmlAttribute("np_amps2")]
        public string NpAmps2
        {
            get { return Convert.ToString(m_dNpAmps2); }
            set { m_dNpAmps2 = obsaro_data.ConvertToDouble(value); }
        }

        /// <summary>
        /// calratio is the reference ratio that all three deviations in ConvertObject are computed
        /// against, so changing how it is parsed changes every derived deviation.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("calratio")]
        public string CalculatedRatio
        {
            get { return Convert.ToString(m_dCalculatedRatio); }
            set { m_dCalculatedRatio = obsaro_data.ConvertToDouble(value); }
        }

        [System.Xml.Serialization.XmlAttribute("ratio_1")]
        public string Ratio1
        {
            get { return Convert.ToString(m_dRatio1); }
            set { m_dRatio1 = obsaro_data.ConvertToDouble(value); }
        }

        [System.Xml.Serialization.XmlAttribute("ratio_2")]
        public string Ratio2
        {
            get { return Convert.ToString(m_dRatio2); }
            set { m_dRatio2 = obsaro_data.ConvertToDouble(value); }
        }

        [System.Xml.Serialization.XmlAttribute("ratio_3")]
        public string Ratio3
        {
            get { return Convert.ToString(m_dRatio3); }
            set { m_dRatio3 = obsaro_data.ConvertToDouble(value); }
        }

        /// <summary>
        /// Both limits are copied as-is to MinLimit and MaxLimit. Nothing in this class compares
        /// them with the measured ratios or checks that min is below max.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("min_limit")]
        public string MinLimit
        {
            get { return Convert.ToString(m_dMinLimit); }
            set { m_dMinLimit = obsaro_data.ConvertToDouble(value); }
        }

        [System.Xml.Serialization.XmlAttribute("max_limit")]
        public string MaxLimit
        {
            get { return Convert.ToString(m_dMaxLimit); }
            set { m_dMaxLimit = obsaro_data.ConvertToDouble(value); }
        }

        [System.Xml.Serialization.XmlAttribute("IR_auto")]
        public string IRAuto
        {
            get { return m_sIRAuto; }
            set { m_sIRAuto = value; }
        }

        [System.Xml.Serialization.XmlAttribute("IR_man")]
        public string IRMan
        {
            get { return m_sIRMan; }
            set { m_sIRMan = value; }
        }

        /// <summary>
        /// msg_keys is held as one undivided string; this class does not split or interpret it.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("msg_keys")]
        public string MsgKeys
        {
            get { return m_sMsgKeys; }
            set { m_sMsgKeys = value; }
        }

        [System.Xml.Serialization.XmlAttribute("note")]
        public string Note
        {
            get { return m_sNote; }
            set { m_sNote = value; }
        }

        /// <summary>
        /// Setting ratio_dev_n fills the stored deviation fields. Those fields are written back out
        /// as XML, but ConvertObject derives its own deviations instead of using them.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("ratio_dev_1")]
        public string Deviation1
        {
            get { return Convert.ToString(m_dDeviation1); }
            set { m_dDeviation1 = obsaro_data.ConvertToDouble(value); }
        }

        [System.Xml.Serialization.XmlAttribute("ratio_dev_2")]
        public string Deviation2
        {
            get { return Convert.ToString(m_dDeviation2); }
            set { m_dDeviation2 = obsaro_data.ConvertToDouble(value); }
        }

        [System.Xml.Serialization.XmlAttribute("ratio_dev_3")]
        public string Deviation3
        {
            get { return Convert.ToString(m_dDeviation3); }
            set { m_dDeviation3 = obsaro_data.ConvertToDouble(value); }
        }
    }

    /// <summary>
    /// Carries twelve connection labels, conn_1 through conn_12, and copies each one into the
    /// TurnsRatioConnections field with the same number.
    /// </summary>
    public class OldTRConns : Convertible<TurnsRatioConnections>
    {
        private string m_sConn1 = string.Empty;
        private string m_sConn2 = string.Empty;
        private string m_sConn3 = string.Empty;
        private string m_sConn4 = string.Empty;
        private string m_sConn5 = string.Empty;
        private string m_sConn6 = string.Empty;
        private string m_sConn7 = string.Empty;
        private string m_sConn8 = string.Empty;
        private string m_sConn9 = string.Empty;
        private string m_sConn10 = string.Empty;
        private string m_sConn11 = string.Empty;
        private string m_sConn12 = string.Empty;

        /// <summary>
        /// The mapping goes by position: ConnN goes to ConnectionN, so renumbering either side
        /// shifts every label. Any attribute missing from the input reaches the new object as an
        /// empty string.
        /// </summary>
        public override TurnsRatioConnections ConvertObject()
        {
            var newConnections = new TurnsRatioConnections();
            newConnections.ConnectionFields.Connection1 = m_sConn1;
            newConnections.ConnectionFields.Connection2 = m_sConn2;
            newConnections.ConnectionFields.Connection3 = m_sConn3;
            newConnections.ConnectionFields.Connection4 = m_sConn4;
            newConnections.ConnectionFields.Connection5 = m_sConn5;
            newConnections.ConnectionFields.Connection6 = m_sConn6;
            newConnections.ConnectionFields.Connection7 = m_sConn7;
            newConnections.ConnectionFields.Connection8 = m_sConn8;
            newConnections.ConnectionFields.Connection9 = m_sConn9;
            newConnections.ConnectionFields.Connection10 = m_sConn10;
            newConnections.ConnectionFields.Connection11 = m_sConn11;
            newConnections.ConnectionFields.Connection12 = m_sConn12;

            return newConnections;
        }

        public override TurnsRatioConnections ConvertObject(string sExeFolder)
        {
            return new TurnsRatioConnections();
        }

        [System.Xml.Serialization.XmlAttribute("conn_1")]
        public string Conn1
        {
            get { return m_sConn1; }
            set { m_sConn1 = value; }
        }

        [System.Xml.Serialization.XmlAttribute("conn_2")]
        public string Conn2
        {
            get { return m_sConn2; }
            set { m_sConn2 = value; }
        }

        [System.Xml.Serialization.XmlAttribute("conn_3")]
        public string Conn3
        {
            get { return m_sConn3; }
            set { m_sConn3 = value; }
        }

        [System.Xml.Serialization.XmlAttribute("conn_4")]
        public string Conn4
        {
            get { return m_sConn4; }
            set { m_sConn4 = value; }
        }

        [System.Xml.Serialization.XmlAttribute("conn_5")]
        public string Conn5
        {
            get { return m_sConn5; }
            set { m_sConn5 = value; }
        }

        [System.Xml.Serialization.XmlAttribute("conn_6")]
        public string Conn6
        {
            get { return m_sConn6; }
            set { m_sConn6 = value; }
        }

        [System.Xml.Serialization.XmlAttribute("conn_7")]
        public string Conn7
        {
            get { return m_sConn7; }
            set { m_sConn7 = value; }
        }

        [System.Xml.Serialization.XmlAttribute("conn_8")]
        public string Conn8
        {
            get { return m_sConn8; }
            set { m_sConn8 = value; }
        }

        [System.Xml.Serialization.XmlAttribute("conn_9")]
        public string Conn9
        {
            get { return m_sConn9; }
            set { m_sConn9 = value; }
        }

        [System.Xml.Serialization.XmlAttribute("conn_10")]
        public string Conn10
        {
            get { return m_sConn10; }
            set { m_sConn10 = value; }
        }

        [System.Xml.Serialization.XmlAttribute("conn_11")]
        public string Conn11
        {
            get { return m_sConn11; }
            set { m_sConn11 = value; }
        }

        [System.Xml.Serialization.XmlAttribute("conn_12")]
        public string Conn12
        {
            get { return m_sConn12; }
            set { m_sConn12 = value; }
        }
    }

    /// <summary>
    /// Holds one mi_21_closed row: a connection label, a voltage, two readings and a pi value, plus
    /// a ct_res value that OldMI21Open does not have. It has no conversion method.
    /// </summary>
    public class OldMI21Closed
    {
        private double m_dIRVolts = double.MinValue;
        private double m_dIRT1 = double.MinValue;
        private double m_dIRT2 = double.MinValue;
        private double m_dPi = double.MinValue;
        private double m_dCTRes = double.MinValue;
        private string m_sConnection = string.Empty;

        [System.Xml.Serialization.XmlAttribute("connection")]
        public string Connection
        {
            get { return m_sConnection; }
            set { m_sConnection = value; }
        }

        [System.Xml.Serialization.XmlAttribute("ir_volts")]
        public string IRVolts
        {
            get { return Convert.ToString(m_dIRVolts); }
            set { m_dIRVolts = obsaro_data.ConvertToDouble(value); }
        }

        [System.Xml.Serialization.XmlAttribute("ir_t1")]
        public string IRT1
        {
            get { return Convert.ToString(m_dIRT1); }
            set { m_dIRT1 = obsaro_data.ConvertToDouble(value); }
        }

        [System.Xml.Serialization.XmlAttribute("ir_t2")]
        public string IRT2
        {
            get { return Convert.ToString(m_dIRT2); }
            set { m_dIRT2 = obsaro_data.ConvertToDouble(value); }
        }

        [System.Xml.Serialization.XmlAttribute("ir_pi")]
        public string IRPi
        {
            get { return Convert.ToString(m_dPi); }
            set { m_dPi = obsaro_data.ConvertToDouble(value); }
        }

        [System.Xml.Serialization.XmlAttribute("ct_res")]
        public string CTRes
        {
            get { return Convert.ToString(m_dCTRes); }
            set { m_dCTRes = obsaro_data.ConvertToDouble(value); }
        }
    }

    /// <summary>
    /// Has the same attributes as OldMI21Closed except ct_res. It is a separate type, so renaming
    /// an attribute here does not affect the closed rows.
    /// </summary>
    public class OldMI21Open
    {
        private double m_dIRVolts = double.MinValue;
        private double m_dIRT1 = double.MinValue;
        private double m_dIRT2 = double.MinValue;
        private double m_dPi = double.MinValue;
        private string m_sConnection = string.Empty;

        [System.Xml.Serialization.XmlAttribute("connection")]
        public string Connection
        {
            get { return m_sConnection; }
            set { m_sConnection = value; }
        }

        [System.Xml.Serialization.XmlAttribute("ir_volts")]
        public string IRVolts
        {
            get { return Convert.ToString(m_dIRVolts); }
            set { m_dIRVolts = obsaro_data.ConvertToDouble(value); }
        }

        [System.Xml.Serialization.XmlAttribute("ir_t1")]
        public string IRT1
        {
            get { return Convert.ToString(m_dIRT1); }
            set { m_dIRT1 = obsaro_data.ConvertToDouble(value); }
        }

        [System.Xml.Serialization.XmlAttribute("ir_t2")]
        public string IRT2
        {
            get { return Convert.ToString(m_dIRT2); }
            set { m_dIRT2 = obsaro_data.ConvertToDouble(value); }
        }

        [System.Xml.Serialization.XmlAttribute("ir_pi")]
        public string IRPi
        {
            get { return Convert.ToString(m_dPi); }
            set { m_dPi = obsaro_data.ConvertToDouble(value); }
        }
    }

    /// <summary>
    /// Groups the mi_21_open and mi_21_closed rows of one test with two manufacturer and
    /// serial-number pairs and a note. It is only read and written as XML and has no conversion
    /// method.
    /// </summary>
    public class OldMI21Test
    {
        private string m_sNote = string.Empty;
        private string m_sIrMfg = string.Empty;
        private string m_sCRSerialNumber = string.Empty;
        private string m_sCRMfg = string.Empty;
        private string m_sIRSerialNumber = string.Empty;
        /// <summary>
        /// Both lists start empty, so a test with no rows of either kind still gives non-null lists
        /// after deserialization.
        /// </summary>
        private System.Collections.Generic.List<OldMI21Open> m_oMI21Open = new System.Collections.Generic.List<OldMI21Open>();
        private System.Collections.Generic.List<OldMI21Closed> m_oMI21Closed = new System.Collections.Generic.List<OldMI21Closed>();

        /// <summary>
        /// Each mi_21_open child element becomes one OldMI21Open in this list. Each mi_21_closed
        /// element fills the list below in the same way.
        /// </summary>
        [System.Xml.Serialization.XmlElement("mi_21_open")]
        public System.Collections.Generic.List<OldMI21Open> MI21Open
        {
            get { return m_oMI21Open; }
            set { m_oMI21Open = value; }
        }

        [System.Xml.Serialization.XmlElement("mi_21_closed")]
        public System.Collections.Generic.List<OldMI21Closed> MI21Closed
        {
            get { return m_oMI21Closed; }
            set { m_oMI21Closed = value; }
        }

        [System.Xml.Serialization.XmlAttribute("ir_mfr")]
        public string IRMfg
        {
            get { return m_sIrMfg; }
            set { m_sIrMfg = value; }
        }

        [System.Xml.Serialization.XmlAttribute("ir_sn")]
        public string IRSerialNumber
        {
            get { return m_sIRSerialNumber; }
            set { m_sIRSerialNumber = value; }
        }

        [System.Xml.Serialization.XmlAttribute("cr_mfr")]
        public string CRMfg
        {
            get { return m_sCRMfg; }
            set { m_sCRMfg = value; }
        }

        [System.Xml.Serialization.XmlAttribute("cr_sn")]
        public string CRSerialNumber
        {
            get { return m_sCRSerialNumber; }
            set { m_sCRSerialNumber = value; }
        }

        [System.Xml.Serialization.XmlAttribute("note")]
        public string Note
        {
            get { return m_sNote; }
            set { m_sNote = value; }
        }
    }

    /// <summary>
    /// Declares the same five attributes as OldMI21Open under a separate type. A change to the
    /// attribute names of one class has to be repeated in the other if both are meant to match.
    /// </summary>
    public class OldMIIRFields
    {
        private double m_dIRVolts = double.MinValue;
        private double m_dIRT1 = double.MinValue;
        private double m_dIRT2 = double.MinValue;
        private double m_dPi = double.MinValue;
        private string m_sConnection = string.Empty;

        [System.Xml.Serialization.XmlAttribute("connection")]
        public string Connection
        {
            get { return m_sConnection; }
            set { m_sConnection = value; }
        }

        [System.Xml.Serialization.XmlAttribute("ir_volts")]
        public string IRVolts
        {
            get { return Convert.ToString(m_dIRVolts); }
            set { m_dIRVolts = obsaro_data.ConvertToDouble(value); }
        }

        [System.Xml.Serialization.XmlAttribute("ir_t1")]
        public string IRT1
        {
            get { return Convert.ToString(m_dIRT1); }
            set { m_dIRT1 = obsaro_data.ConvertToDouble(value); }
        }

        [System.Xml.Serialization.XmlAttribute("ir_t2")]
        public string IRT2
        {
            get { return Convert.ToString(m_dIRT2); }
            set { m_dIRT2 = obsaro_data.ConvertToDouble(value); }
        }

        [System.Xml.Serialization.XmlAttribute("ir_pi")]
        public string IRPi
        {
            get { return Convert.ToString(m_dPi); }
            set { m_dPi = obsaro_data.ConvertToDouble(value); }
        }
    }

    /// <summary>
    /// Reads one older overall-test row and converts it to an OcbOverallTest, including its single
    /// nested iwc_data element, which is converted through its own ConvertObject.
    /// </summary>
    public class OldOilCircuitOverall : Convertible<OcbOverallTest>
    {
        private double m_dTestkV = double.MinValue;
        private double m_dmA = double.MinValue;
        private double m_dWatts = double.MinValue;
        private double m_dPfm = double.MinValue;
        private double m_dPfc = double.MinValue;
        private double m_dCorrectionFactor = double.MinValue;
        private double m_dBusFt = double.MinValue;
        private double m_dInsNum = double.MinValue;
        private double m_dTli = double.MinValue;
        private string m_sNo = string.Empty;
        private string m_sIRAuto = string.Empty;
        private string m_sIRMan = string.Empty;
        private string m_sMsgKeys = string.Empty;
        private string m_sNote = string.Empty;
        private string m_sPhase = string.Empty;
        /// <summary>
        /// A single nested element, unlike the list in OldTR35Test. It starts as a new instance, so
        /// ConvertObject has an object to convert even when the input has no iwc_data element.
        /// </summary>
        private OldIwcData m_oIwcData = new OldIwcData();

        /// <summary>
        /// Copies the numeric fields straight across, renaming some on the way: ins_num becomes
        /// InsulatorCount and bus_ft becomes BusLength. The ratings go through
        /// ConversionUtil.ConvertLegacyRating, and the nested element is converted by its own
        /// ConvertObject. The no, phase and msg_keys values have no target in this mapping.
        /// </summary>
        public override OcbOverallTest ConvertObject()
        {
            var newTest = new OcbOverallTest();
            newTest.InsulatorCount = m_dInsNum;
            newTest.Tli = m_dTli;
            newTest.BusLength = m_dBusFt;
            newTest.TestkV = m_dTestkV;
            newTest.mA = m_dmA;
            newTest.Watts = m_dWatts;
            newTest.Pfm = m_dPfm;
            newTest.Pfc = m_dPfc;
            newTest.CorrectionFactor = m_dCorrectionFactor;
            newTest.ExpertSystemRating = ConversionUtil.ConvertLegacyRating(m_sIRAuto);
            newTest.TesterRating = ConversionUtil.ConvertLegacyRating(m_sIRMan);
            newTest.Note = m_sNote;
            // Reads the property rather than the field, so whatever was last assigned to IwcData,
            // whether by the serializer or by a caller, is what gets converted.
            newTest.IwcData = IwcData.ConvertObject();

            return newTest;
        }

        public override OcbOverallTest ConvertObject(string sExeFolder)
        {
            return new OcbOverallTest();
        }

        [System.Xml.Serialization.XmlAttribute("no")]
        public string No
        {
            get { return m_sNo; }
            set { m_sNo = value; }
        }

        [System.Xml.Serialization.XmlAttribute("phase")]
        public string Phase
        {
            get { return m_sPhase; }
            set { m_sPhase = value; }
        }

        [System.Xml.Serialization.XmlAttribute("bus_ft")]
        public string BusFt
        {
            get { return Convert.ToString(m_dBusFt); }
            set { m_dBusFt = obsaro_data.ConvertToDouble(value); }
        }

        /// <summary>
        /// ins_num is parsed as a double even though it counts items, and it reaches InsulatorCount
        /// without rounding.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("ins_num")]
        public string InsNum
        {
            get { return Convert.ToString(m_dInsNum); }
            set { m_dInsNum = obsaro_data.ConvertToDouble(value); }
        }

        /// <summary>
        /// The attribute name is test_kV, with a capital V, and XmlSerializer matches attribute
        /// names by exact case, so an input using test_kv would leave this value at
        /// double.MinValue.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("test_kV")]
        public string TestkV
        {
            get { return Convert.ToString(m_dTestkV); }
            set { m_dTestkV = obsaro_data.ConvertToDouble(value); }
        }

        [System.Xml.Serialization.XmlAttribute("mA")]
        public string mA
        {
            get { return Convert.ToString(m_dmA); }
            set { m_dmA = obsaro_data.ConvertToDouble(value); }
        }

        [System.Xml.Serialization.XmlAttribute("watts")]
        public string Watts
        {
            get { return Convert.ToString(m_dWatts); }
            set { m_dWatts = obsaro_data.ConvertToDouble(value); }
        }

        [System.Xml.Serialization.XmlAttribute("pfm")]
        public string Pfm
        {
            get { return Convert.ToString(m_dPfm); }
            set { m_dPfm = obsaro_data.ConvertToDouble(value); }
        }

        [System.Xml.Serialization.XmlAttribute("pfc")]
        public string Pfc
        {
            get { return Convert.ToString(m_dPfc); }
            set { m_dPfc = obsaro_data.ConvertToDouble(value); }
        }

        [System.Xml.Serialization.XmlAttribute("corr_fctr")]
        public string CorrectionFactor
        {
            get { return Convert.ToString(m_dCorrectionFactor); }
            set { m_dCorrectionFactor = obsaro_data.ConvertToDouble(value); }
        }

        [System.Xml.Serialization.XmlAttribute("IR_auto")]
        public string IRAuto
        {
            get { return m_sIRAuto; }
            set { m_sIRAuto = value; }
        }

        [System.Xml.Serialization.XmlAttribute("IR_man")]
        public string IRMan
        {
            get { return m_sIRMan; }
            set { m_sIRMan = value; }
        }

        [System.Xml.Serialization.XmlAttribute("msg_keys")]
        public string MsgKeys
        {
            get { return m_sMsgKeys; }
            set { m_sMsgKeys = value; }
        }

        [System.Xml.Serialization.XmlAttribute("note")]
        public string Note
        {
            get { return m_sNote; }
            set { m_sNote = value; }
        }

        [System.Xml.Serialization.XmlAttribute("tli")]
        public string Tli
        {
            get { return Convert.ToString(m_dTli); }
            set { m_dTli = obsaro_data.ConvertToDouble(value); }
        }

        [System.Xml.Serialization.XmlElement("iwc_data")]
        public OldIwcData IwcData
        {
            get { return m_oIwcData; }
            set { m_oIwcData = value; }
        }
    }

    /// <summary>
    /// Reads one older oil-quality row and converts it to InsulatingFluidOilQuality. The row holds
    /// the ASTM D1816 and D877 values, a particle total, water content, neutral number, IFT, color
    /// and a free-text description.
    /// </summary>
    public class OldOilQuality : Convertible<InsulatingFluidOilQuality>
    {
        private double m_dAstm1816 = double.MinValue;
        private double m_dAstm877 = double.MinValue;
        private double m_dPartPerMl = double.MinValue;
        private double m_dWaterContent = double.MinValue;
        private double m_dNeutralNum = double.MinValue;
        private double m_dIFT = double.MinValue;
        private string m_sDescription = string.Empty;
        private string m_sColor = string.Empty;

        public override InsulatingFluidOilQuality ConvertObject()
        {
            var newOilQuality = new InsulatingFluidOilQuality();
            // The free-text description is translated into a location value by obsaro_data. Text
            // it does not recognize depends on that converter.
            newOilQuality.Description = obsaro_data.ConvertToEFluidLocations(m_sDescription);
            newOilQuality.Color = m_sColor;
            // The six numeric values are copied unchanged, so any value that was never set stays
            // double.MinValue in the new object; only the description is translated.
            newOilQuality.ASTMd1816 = m_dAstm1816;
            newOilQuality.ASTMd877 = m_dAstm877;
            newOilQuality.PartPerMl = m_dPartPerMl;
            newOilQuality.WaterContent = m_dWaterContent;
            newOilQuality.NeutralNum = m_dNeutralNum;
            newOilQuality.IFT = m_dIFT;

            return newOilQuality;
        }

        public override InsulatingFluidOilQuality ConvertObject(string sExeFolder)
        {
            return new InsulatingFluidOilQuality();
        }

        [System.Xml.Serialization.XmlAttribute("astm_d1816")]
        public string Astm1816
        {
            get { return Convert.ToString(m_dAstm1816); }
            set { m_dAstm1816 = obsaro_data.ConvertToDouble(value); }
        }

        [System.Xml.Serialization.XmlAttribute("astm_d877")]
        public string Astm877
        {
            get { return Convert.ToString(m_dAstm877); }
            set { m_dAstm877 = obsaro_data.ConvertToDouble(value); }
        }

        /// <summary>
        /// The value from total_part_per_10ml is stored and copied to PartPerMl exactly as read,
        /// with no unit scaling in this class.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("total_part_per_10ml")]
        public string PartPerMl
        {
            get { return Convert.ToString(m_dPartPerMl); }
            set { m_dPartPerMl = obsaro_data.ConvertToDouble(value); }
        }

        [System.Xml.Serialization.XmlAttribute("water_content")]
        public string WaterContent
        {
            get { return Convert.ToString(m_dWaterContent); }
            set { m_dWaterContent = obsaro_data.ConvertToDouble(value); }
        }

        [System.Xml.Serialization.XmlAttribute("neutral_num")]
        public string NeutralNum
        {
            get { return Convert.ToString(m_dNeutralNum); }
            set { m_dNeutralNum = obsaro_data.ConvertToDouble(value); }
        }

        /// <summary>
        /// Kept as the raw attribute text, so it is written back unchanged; only ConvertObject
        /// turns it into a location value.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("description")]
        public string Description
        {
            get { return m_sDescription; }
            set { m_sDescription = value; }
        }

        /// <summary>
        /// Color stays free text and is copied into the new object without translation, unlike the
        /// description.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("color")]
        public string Color
        {
            get { return m_sColor; }
            set { m_sColor = value; }
        }

        [System.Xml.Serialization.XmlAttribute("ift")]
        public string IFT
        {
            get { return Convert.ToString(m_dIFT); }
            set { m_dIFT = obsaro_data.ConvertToDouble(value); }
        }
    }
}
