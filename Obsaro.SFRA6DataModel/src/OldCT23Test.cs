/*
 * Holds one CT test record as XmlSerializer reads it from XML attributes and the iwc_data element,
 * then maps it onto a LiveTankCTTest. Numeric attributes arrive as text. Each setter parses its
 * value into a double field with obsaro_data.ConvertToDouble, and each getter formats it back with
 * Convert.ToString; an attribute absent from the XML leaves its field at the initial value.
 * ConvertObject() copies the fields across, translates the two rating strings through
 * ConversionUtil.ConvertLegacyRating, converts the nested IWC data and maps the test mode text to
 * a circuit description. Deserialization has to finish before ConvertObject() runs, because
 * conversion reads the fields as they stand.
 */
#region using

using Obsaro.DtaCommon;
using System;
using System.Xml.Serialization;

#endregion using

namespace Obsaro.SFRA6DataModel
{
    /// <summary>
    /// obsaro_test element represents single LiveTank CT test
    /// </summary>
    public class OldCT23Test : Convertible<LiveTankCTTest>
    {
        #region Public

        /// <summary>
        /// Converts object
        /// </summary>
        /// <returns>Possibly corrected root element</returns>
        public override LiveTankCTTest ConvertObject()
        {
            // A new target is created on every call; this method reads this object's fields but
            // assigns none of them.
            var oLiveTankCTTest = new LiveTankCTTest();

            // Numeric fields are copied as parsed. A value that never appeared in the XML reaches
            // the target as Double.MinValue, and there is no rounding or range check here.
            oLiveTankCTTest.TestkV = m_dTestkV;
            oLiveTankCTTest.mA = m_dmA;
            oLiveTankCTTest.Watts = m_dWatts;
            oLiveTankCTTest.Pfm = m_dPfm;
            oLiveTankCTTest.Pfc = m_dPfc;
            oLiveTankCTTest.CorrectionFactor = m_dCorrectionFactor;
            oLiveTankCTTest.MeasuredCapacitance = m_dMeasuredCapacitance;
            // Both ratings pass the raw IR_auto and IR_man strings through
            // ConversionUtil.ConvertLegacyRating; an absent attribute hands it an empty string.
            oLiveTankCTTest.ExpertSystemRating = ConversionUtil.ConvertLegacyRating(m_sIRAuto);
            oLiveTankCTTest.TesterRating = ConversionUtil.ConvertLegacyRating(m_sIRMan);
            oLiveTankCTTest.Note = m_sNote;
            // Goes through the IwcData property, which holds the default OldIwcData created with
            // the field unless the XML supplied an iwc_data element; if the property has been set
            // to null, this call throws NullReferenceException.
            oLiveTankCTTest.IwcData = IwcData.ConvertObject();
            // Phase, line id and cap id are copied as raw strings with no conversion.
            oLiveTankCTTest.Phase = m_sPhase;
            oLiveTankCTTest.LineId = m_sLineId;
            oLiveTankCTTest.CapId = m_sCapId;
            // The circuit description comes from the test_mode text; ConvertTestMode decides which
            // spellings are recognised.
            oLiveTankCTTest.CircuitDescription = ConvertTestMode(m_sTestMode);
           
            return oLiveTankCTTest;
        }

        /// <summary>
        /// Wrong implementation of the interface method
        /// </summary>
        /// <param name="sExeFolder">Name of the exe folder</param>
        /// <returns>New empty LiveTank CT test</returns>
        public override LiveTankCTTest ConvertObject(string sExeFolder)
        {
            // Ignores sExeFolder and every field of this object, so the result carries only the
            // defaults of a newly constructed LiveTankCTTest.
            return new LiveTankCTTest();
        }

        /// <summary>
        /// Converts test mode to the circuit description
        /// </summary>
        /// <param name="sTestMode">S test mode</param>
        /// <returns>Obsaro circuit description</returns>
        private ECircuitDescription ConvertTestMode(string sTestMode)
        {

            // Starting at NotApplicable means any text not matched below yields NotApplicable,
            // including the empty default of m_sTestMode.
            ECircuitDescription loECircuitDescription = ECircuitDescription.NotApplicable;

            // Matching is case-insensitive through ToUpper, so "ground", "Gnd" and "GND" all give
            // GndC; a null argument throws NullReferenceException here before any case is tested.
            switch (sTestMode.ToUpper())
            {
                case "GND":
                case "GROUND":
                    loECircuitDescription = ECircuitDescription.GndC;
                    break;
                // Example: test_mode="guard" becomes "GUARD" and maps to GrdC, and "gar" maps the
                // same way.
                case "GAR":
                case "GUARD":
                    loECircuitDescription = ECircuitDescription.GrdC;
                    break;
                // Only the text UST, in any letter case, gives UstC; "UST " with a trailing space
                // matches no case and stays NotApplicable.
                case "UST":
                    loECircuitDescription = ECircuitDescription.UstC;
                    break;
            }

            return loECircuitDescription;
        }

        #endregion Public

        #region Properties

        /// <summary>
        /// Phase
        /// </summary>
        [XmlAttribute("phase")]
        public string Phase
        {
            get { return m_sPhase; }
            set { m_sPhase = value; }
        }

        /// <summary>
        /// Test data
        /// </summary>
        [XmlAttribute("test_kV")]
        public string TestkV
        {
            get
            {
                // Formats with the current culture, so under a culture with a comma decimal
                // separator 1.5 is written as "1,5"; an unset field writes the text of
                // Double.MinValue rather than being omitted.
                return Convert.ToString(m_dTestkV);
            }
            set
            {
                // XmlSerializer calls this only when the test_kV attribute is present, so a
                // missing attribute leaves the Double.MinValue default in place.
                m_dTestkV = obsaro_data.ConvertToDouble(value);
            }
        }

        /// <summary>
        /// Test data
        /// </summary>
        [XmlAttribute("mA")]
        public string mA
        {
            get
            {
                return Convert.ToString(m_dmA);
            }
            set
            {
                m_dmA = obsaro_data.ConvertToDouble(value);
            }
        }

        /// <summary>
        /// Test data
        /// </summary>
        [XmlAttribute("watts")]
        public string Watts
        {
            get
            {
                return Convert.ToString(m_dWatts);
            }
            set
            {
                m_dWatts = obsaro_data.ConvertToDouble(value);
            }
        }

        /// <summary>
        /// Test data
        /// </summary>
        [XmlAttribute("pfm")]
        public string Pfm
        {
            get
            {
                return Convert.ToString(m_dPfm);
            }
            set
            {
                m_dPfm = obsaro_data.ConvertToDouble(value);
            }
        }

        /// <summary>
        /// Test data
        /// </summary>
        [XmlAttribute("pfc")]
        public string Pfc
        {
            get
            {
                return Convert.ToString(m_dPfc);
            }
            set
            {
                m_dPfc = obsaro_data.ConvertToDouble(value);
            }
        }

        /// <summary>
        /// Test data
        /// </summary>
        [XmlAttribute("corr_fctr")]
        public string CorrectionFactor
        {
            get
            {
                return Convert.ToString(m_dCorrectionFactor);
            }
            set
            {
                m_dCorrectionFactor = obsaro_data.ConvertToDouble(value);
            }
        }

        /// <summary>
        /// Test data
        /// </summary>
        [XmlAttribute("meas_cap")]
        public string MeasuredCapacitance
        {
            get
            {
                return Convert.ToString(m_dMeasuredCapacitance);
            }
            set
            {
                m_dMeasuredCapacitance = obsaro_data.ConvertToDouble(value);
            }
        }

        /// <summary>
        /// Expert system rating
        /// </summary>
        [XmlAttribute("IR_auto")]
        public string IRAuto
        {
            get
            {
                return m_sIRAuto;
            }
            set
            {
                m_sIRAuto = value;
            }
        }

        /// <summary>
        /// Tester rating
        /// </summary>
        [XmlAttribute("IR_man")]
        public string IRMan
        {
            get
            {
                return m_sIRMan;
            }
            set
            {
                m_sIRMan = value;
            }
        }

        /// <summary>
        /// Msg keys
        /// </summary>
        [XmlAttribute("msg_keys")]
        public string MsgKeys
        {
            get
            {
                return m_sMsgKeys;
            }
            set
            {
                m_sMsgKeys = value;
            }
        }

        /// <summary>
        /// Note
        /// </summary>
        [XmlAttribute("note")]
        public string Note
        {
            get
            {
                return m_sNote;
            }
            set
            {
                m_sNote = value;
            }
        }

        /// <summary>
        /// IWC data
        /// </summary>
        [XmlElement("iwc_data")]
        public OldIwcData IwcData
        {
            get { return m_oIwcData; }
            set { m_oIwcData = value; }
        }

        /// <summary>
        /// Line id
        /// </summary>
        [XmlAttribute("line_id")]
        public string LineId
        {
            get { return m_sLineId; }
            set { m_sLineId = value; }
        }

        /// <summary>
        /// Cap id
        /// </summary>
        [XmlAttribute("cap_id")]
        public string CapId
        {
            get { return m_sCapId; }
            set { m_sCapId = value; }
        }

        /// <summary>
        /// Eng
        /// </summary>
        [XmlAttribute("eng")]
        public string Eng
        {
            get { return m_sEng; }
            set { m_sEng = value; }
        }

        /// <summary>
        /// Gar
        /// </summary>
        [XmlAttribute("gar")]
        public string Gar
        {
            get { return m_sGar; }
            set { m_sGar = value; }
        }

        /// <summary>
        /// Ust
        /// </summary>
        [XmlAttribute("ust")]
        public string Ust
        {
            get { return m_sUst; }
            set { m_sUst = value; }
        }

        /// <summary>
        /// Test mode
        /// </summary>
        [XmlAttribute("test_mode")]
        public string TestMode
        {
            get { return m_sTestMode; }
            set { m_sTestMode = value; }
        }

        #endregion Properties

        #region Private

        #region Data

        /// <summary>
        /// Double.MinValue is the default for each numeric field and stands for a value the XML did
        /// not supply; it passes unchanged into the converted test.
        /// </summary>
        private double m_dTestkV = Double.MinValue;
        private double m_dmA = Double.MinValue;
        private double m_dWatts = Double.MinValue;
        private double m_dPfm = Double.MinValue;
        private double m_dPfc = Double.MinValue;
        private double m_dCorrectionFactor = Double.MinValue;
        private double m_dMeasuredCapacitance = Double.MinValue;
        /// <summary>
        /// String fields start empty rather than null, so a missing attribute reaches the converted
        /// test, and the test mode lookup, as an empty string.
        /// </summary>
        private String m_sIRAuto = String.Empty;
        private String m_sIRMan = String.Empty;
        private String m_sMsgKeys = String.Empty;
        private String m_sNote = String.Empty;
        private String m_sPhase = String.Empty;
        private String m_sLineId = string.Empty;
        private String m_sCapId = string.Empty;
        private String m_sEng = string.Empty;
        private String m_sGar = string.Empty;
        private String m_sUst = string.Empty;
        private String m_sTestMode = string.Empty;
        /// <summary>
        /// Created up front so that ConvertObject can call IwcData.ConvertObject even when the XML
        /// has no iwc_data element.
        /// </summary>
        private OldIwcData m_oIwcData = new OldIwcData();
        #endregion Data

        #endregion Private
    }
}
