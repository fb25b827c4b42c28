/*
 * Reads a legacy air magnetic breaker overall record from XML attributes and one iwc_data child
 * element, then builds an AirMagneticBreakerOverallTest from it. Text attributes are stored as
 * they arrive. Numeric attributes are parsed into doubles by obsaro_data.ConvertToDouble on set
 * and turned back into text by Convert.ToString on get. ConvertObject copies the fields into a
 * test constructed with EOnOff.On and maps both legacy ratings and the arc-chute flag through
 * ConversionUtil. It also converts the nested data through that object's own ConvertObject.
 * Conversion reads the backing fields directly, so it only reflects the record once
 * deserialization has filled them.
 */
using System;
using System.Xml;
using System.Xml.Serialization;

namespace Obsaro.SFRA6DataModel
{
    public class OldAirMagneticBreakerOverall : Convertible<AirMagneticBreakerOverallTest>
    {
        public override AirMagneticBreakerOverallTest ConvertObject()
        {
            // This variant constructs the test with EOnOff.On.
            // OldAirMagneticBreakerOverallInvestigate's conversion differs only by passing Off
            // here and by checking the opposite arc-chute value below.
            AirMagneticBreakerOverallTest objNew = new AirMagneticBreakerOverallTest(SFRA6DataModel.EOnOff.On);
            objNew.LineId = LineId;
            objNew.Energize = Energize;
            objNew.Guard = Guard;
            // Numeric values come from the double fields, not the string properties, so there is
            // no text round trip. An attribute that was absent arrives in the new test as
            // double.MinValue.
            objNew.TestkV = m_dTestkV;
            objNew.mA = m_dmA;
            objNew.Watts = m_dWatts;
            objNew.Pfm = m_dPfm;
            objNew.Pfc = m_dPfc;
            objNew.CorrectionFactor = m_dCorrectionFactor;
            objNew.MeasuredCapacitance = m_dMeasuredCapacitance;
            // The IR_auto text feeds the expert system rating and the IR_man text feeds the tester
            // rating, each mapped by the same legacy-rating conversion.
            objNew.ExpertSystemRating = ConversionUtil.ConvertLegacyRating(IRAuto);
            objNew.TesterRating = ConversionUtil.ConvertLegacyRating(IRMan);
            objNew.Note = Note;
            // The field starts as a new OldIwcData, so this call has an object to run on when no
            // iwc_data element was read. A null assigned through the IwcData setter would make
            // this line throw NullReferenceException.
            objNew.IwcData = this.IwcData.ConvertObject();
            objNew.ArcChutes = ConversionUtil.ConvertOnOff(ArcChutes);
            // Since the constructor was given On, an arc-chute value that maps to Off gets a
            // marker appended to the copied note. With an empty note the result begins with the
            // marker's leading space.
            if (objNew.ArcChutes == SFRA6DataModel.EOnOff.Off)
            {
                objNew.Note += " Arc Chutes was set to 'OFF' using earlier version of DTA";
            }
            return objNew;
        }

        /// <summary>
        /// The folder-path overload returns a new On test and copies none of this record's values.
        /// </summary>
        public override AirMagneticBreakerOverallTest ConvertObject(string sExeFolder)
        {
            return new AirMagneticBreakerOverallTest(SFRA6DataModel.EOnOff.On);
        }

        [XmlAttribute("line_id")]
        public string LineId
        {
            get { return m_sLineId; }
            set { m_sLineId = value; }
        }
        [XmlAttribute("test_mode")]
        public string TestMode
        {
            get { return m_sTestMode; }
            set { m_sTestMode = value; }
        }
        [XmlAttribute("eng")]
        public string Energize
        {
            get { return m_sEnergize; }
            set { m_sEnergize = value; }
        }
        [XmlAttribute("gar")]
        public string Guard
        {
            get { return m_sGuard; }
            set { m_sGuard = value; }
        }
        [XmlAttribute("phase")]
        public string Phase
        {
            get { return m_sPhase; }
            set { m_sPhase = value; }
        }
        [XmlAttribute("test_kV")]
        public string TestkV
        {
            // Convert.ToString formats with the current culture, so under a comma-decimal culture
            // 10.5 is written as "10,5". An unset field writes the text of double.MinValue.
            get { return System.Convert.ToString(m_dTestkV); }
            set { m_dTestkV = obsaro_data.ConvertToDouble(value); }
        }
        [XmlAttribute("mA")]
        public string mA
        {
            get { return System.Convert.ToString(m_dmA); }
            set { m_dmA = obsaro_data.ConvertToDouble(value); }
        }
        [XmlAttribute("watts")]
        public string Watts
        {
            get { return System.Convert.ToString(m_dWatts); }
            set { m_dWatts = obsaro_data.ConvertToDouble(value); }
        }
        [XmlAttribute("pfm")]
        public string Pfm
        {
            get { return System.Convert.ToString(m_dPfm); }
            set { m_dPfm = obsaro_data.ConvertToDouble(value); }
        }
        [XmlAttribute("pfc")]
        public string Pfc
        {
            get { return System.Convert.ToString(m_dPfc); }
            set { m_dPfc = obsaro_data.ConvertToDouble(value); }
        }
        [XmlAttribute("corr_fctr")]
        public string CorrectionFactor
        {
            get { return System.Convert.ToString(m_dCorrectionFactor); }
            set { m_dCorrectionFactor = obsaro_data.ConvertToDouble(value); }
        }
        [XmlAttribute("meas_cap")]
        public string MeasuredCapacitance
        {
            get { return System.Convert.ToString(m_dMeasuredCapacitance); }
            set { m_dMeasuredCapacitance = obsaro_data.ConvertToDouble(value); }
        }
        [XmlAttribute("arc_chutes")]
        public string ArcChutes
        {
            get { return m_sArcChutes; }
            set { m_sArcChutes = value; }
        }
        [XmlAttribute("IR_auto")]
        public string IRAuto
        {
            get { return m_sIRAuto; }
            set { m_sIRAuto = value; }
        }
        [XmlAttribute("IR_man")]
        public string IRMan
        {
            get { return m_sIRMan; }
            set { m_sIRMan = value; }
        }
        [XmlAttribute("msg_keys")]
        public string MsgKeys
        {
            get { return m_sMsgKeys; }
            set { m_sMsgKeys = value; }
        }
        [XmlAttribute("note")]
        public string Note
        {
            get { return m_sNote; }
            set { m_sNote = value; }
        }
        [XmlElement("iwc_data")]
        public OldIwcData IwcData
        {
            get { return m_oIwcData; }
            set { m_oIwcData = value; }
        }

        /// <summary>
        /// Text fields start empty, so an attribute missing from the XML reads back as an empty
        /// string rather than null.
        /// </summary>
        private string m_sLineId = string.Empty;
        private string m_sTestMode = string.Empty;
        private string m_sEnergize = string.Empty;
        private string m_sGuard = string.Empty;
        private string m_sPhase = string.Empty;
        private string m_sArcChutes = string.Empty;
        private string m_sIRAuto = string.Empty;
        private string m_sIRMan = string.Empty;
        private string m_sMsgKeys = string.Empty;
        private string m_sNote = string.Empty;
        /// <summary>
        /// Numeric fields start at double.MinValue, which stays in place for any attribute not
        /// present and is copied unchanged by ConvertObject.
        /// </summary>
        private double m_dTestkV = double.MinValue;
        private double m_dmA = double.MinValue;
        private double m_dWatts = double.MinValue;
        private double m_dPfm = double.MinValue;
        private double m_dPfc = double.MinValue;
        private double m_dCorrectionFactor = double.MinValue;
        private double m_dMeasuredCapacitance = double.MinValue;
        private OldIwcData m_oIwcData = new OldIwcData();
    }
}
