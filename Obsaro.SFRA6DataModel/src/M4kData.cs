/*
 * Holds one power-factor test record read by XmlSerializer and converts it into a
 * ConfigurablePowerFactorTest. Numeric XML elements arrive as text through string properties that
 * parse into double fields. Double.MinValue in a field marks a reading that never arrived. Integer
 * attributes and text elements are stored directly. The capacitanceInductance setter splits the
 * number from a trailing unit, so ConvertObject can only choose the right target field after
 * deserialization has filled both. ConvertObject then maps the integer circuit and line codes to
 * enums, and routes the capacitance/inductance number by its unit, or by its sign when the unit is
 * not recognised.
 */
using System;
using System.Globalization;
using System.Xml.Serialization;
using Obsaro.DtaCommon;

namespace Obsaro.SFRA6DataModel
{
    public class M4kData
    {
        #region Variables
        private int m_iTestNumber = -1;

        /// <summary>
        /// -1 is outside every code handled below, so a missing attribute converts to
        /// ConvertLineConfiguration's fallback and to ConvertCircuitDescription's NotApplicable.
        /// </summary>
        private int m_iLineConfiguration = -1;
        private int m_iCircuitDescription = -1;

        private string m_sTestId = string.Empty;

        /// <summary>
        /// ConvertObject copies these readings through unchanged, so an unset reading reaches the
        /// converted test as Double.MinValue.
        /// </summary>
        private double m_dKiloVolts = Double.MinValue;
        private double m_dMilliAmps = Double.MinValue;
        private double m_dWatts = Double.MinValue;
        private double m_dMeasuredPF = Double.MinValue;
        private double m_dCorrectionFactor = Double.MinValue;
        private double m_dCorrectedPF = Double.MinValue;
        private double m_dCapacitanceInductance = Double.MinValue;

        private string m_sRating = string.Empty;
        private string m_sNote = string.Empty;

        /// <summary>
        /// Defaults to the moment the object is built, so a record with no testTime element
        /// converts with its read time instead.
        /// </summary>
        private DateTime m_oTestTime = DateTime.UtcNow;

        private double m_dAirTemperature = Double.MinValue;
        private double m_dHumidity = Double.MinValue;

        /// <summary>
        /// Set only as a side effect of the CapacitanceInductance setter; stays empty when that
        /// element has no space-separated suffix.
        /// </summary>
        private string m_sCapacitanceInductanceUnits = string.Empty;
        #endregion

        /// <summary>
        /// Converts a M4kData object to a ConfigurablePowerFactorTest
        /// </summary>
        public ConfigurablePowerFactorTest ConvertObject()
        {
            ConfigurablePowerFactorTest oConfigurablePowerFactorTest = new ConfigurablePowerFactorTest();

            oConfigurablePowerFactorTest.Description = m_sTestId;

            oConfigurablePowerFactorTest.M4100CircuitDescription = ConvertCircuitDescription(m_iCircuitDescription);

            oConfigurablePowerFactorTest.LineConfiguration = ConvertLineConfiguration(m_iLineConfiguration);

            oConfigurablePowerFactorTest.TestkV = m_dKiloVolts;
            oConfigurablePowerFactorTest.mA = m_dMilliAmps;
            oConfigurablePowerFactorTest.Watts = m_dWatts;
            oConfigurablePowerFactorTest.Pfm = m_dMeasuredPF;
            oConfigurablePowerFactorTest.TesterRating = ConversionUtil.ConvertLegacyRating(m_sRating);
            oConfigurablePowerFactorTest.Note = m_sNote;
            oConfigurablePowerFactorTest.DateTested_UTC = m_oTestTime;

            // Any unit text other than the four known spellings, including an empty unit, falls
            // through to the default branch.
            switch (ConvertCapacitanceInductanceUnits(CapacitanceInductanceUnits))
            {
                case EM4K_CapIndUnits.pF:
                    {
                        oConfigurablePowerFactorTest.MeasuredCapacitance = m_dCapacitanceInductance;
                        break;
                    }
                case EM4K_CapIndUnits.uF:
                    {
                        // Scales by 10^6 so the value is stored in the same terms as the pF case:
                        // 0.0022 uF becomes 2200.
                        oConfigurablePowerFactorTest.MeasuredCapacitance = m_dCapacitanceInductance * 1000000;
                        break;
                    }
                case EM4K_CapIndUnits.H:
                    {
                        oConfigurablePowerFactorTest.Inductance = m_dCapacitanceInductance;
                        break;
                    }
                case EM4K_CapIndUnits.MH:
                    {
                        // Scaled by 10^6 like the uF case, so 0.5 becomes 500000.
                        oConfigurablePowerFactorTest.Inductance = m_dCapacitanceInductance * 1000000;
                        break;
                    }
                default:
                    {
                        // With no usable unit the sign decides. 1500 is stored as capacitance and
                        // -3.2 as inductance. An unset value (Double.MinValue) leaves both target
                        // fields untouched.
                        if (m_dCapacitanceInductance != Double.MinValue)
                        {
                            if (m_dCapacitanceInductance >= 0)
                            {
                                oConfigurablePowerFactorTest.MeasuredCapacitance = m_dCapacitanceInductance;
                            }
                            else
                            {
                                oConfigurablePowerFactorTest.Inductance = m_dCapacitanceInductance;
                            }
                        }
                        break;
                    }
            }

            return oConfigurablePowerFactorTest;
        }

        /// <summary>
        /// Matching is exact and case-sensitive after trimming, so "pf" or "mH" give Undefined. The
        /// field defaults to an empty string, which also gives Undefined.
        /// </summary>
        private EM4K_CapIndUnits ConvertCapacitanceInductanceUnits(string sUnits)
        {
            switch (sUnits.Trim())
            {
                case "pF":
                    return EM4K_CapIndUnits.pF;
                case "uF":
                    return EM4K_CapIndUnits.uF;
                case "H":
                    return EM4K_CapIndUnits.H;
                case "MH":
                    return EM4K_CapIndUnits.MH;
            }

            return EM4K_CapIndUnits.Undefined;
        }

        /// <summary>
        /// Codes 0 to 6 map one-to-one; any other value, including the -1 default, becomes
        /// NotApplicable.
        /// </summary>
        private ECircuitDescription ConvertCircuitDescription(int iCircuitDescription)
        {
            switch (iCircuitDescription)
            {
                case 0:
                    return ECircuitDescription.UST_U;
                case 1:
                    return ECircuitDescription.UST_Guard;
                case 2:
                    return ECircuitDescription.UST_R;
                case 3:
                    return ECircuitDescription.UST_GSTg;
                case 4:
                    return ECircuitDescription.UST_GSTgr;
                case 5:
                    return ECircuitDescription.GSTg_Modified;
                case 6:
                    return ECircuitDescription.GSTgr_Modified;
            }

            return ECircuitDescription.NotApplicable;
        }

        /// <summary>
        /// Codes 0 to 7 map one-to-one; anything else, including the unset -1, falls back to the
        /// same value as code 0.
        /// </summary>
        private ELineConfiguration ConvertLineConfiguration(int iLineConfiguration)
        {
            switch (iLineConfiguration)
            {
                case 0:
                    return ELineConfiguration.LineFreq_Ref10kV_60Hz;
                case 1:
                    return ELineConfiguration.LineFreq_Ref10kV_50Hz;
                case 2:
                    return ELineConfiguration.LineSync_Ref10kV_Reversal;
                case 3:
                    return ELineConfiguration.LineFreq_Actual_60Hz;
                case 4:
                    return ELineConfiguration.LineFreq_Actual_50Hz;
                case 5:
                    return ELineConfiguration.LineSync_Actual_Reversal;
                case 6:
                    return ELineConfiguration.LineSync_Actual;
                case 7:
                    return ELineConfiguration.LineSync_Ref10kV;
            }

            return ELineConfiguration.LineFreq_Ref10kV_60Hz;
        }

        #region Fields

        /// <summary>
        /// Integer attributes are parsed by XmlSerializer itself. The numeric elements below
        /// instead go through string properties and M4kHelpers.
        /// </summary>
        [XmlAttribute("testNumber")]
        public int TestNumber
        {
            get => m_iTestNumber;
            set => m_iTestNumber = value;
        }

        [XmlAttribute("lineConfiguration")]
        public int LineConfiguration
        {
            get => m_iLineConfiguration;
            set => m_iLineConfiguration = value;
        }

        [XmlAttribute("circuitDescription")]
        public int CircuitDescription
        {
            get => m_iCircuitDescription;
            set => m_iCircuitDescription = value;
        }

        [XmlElement("testID")]
        public string TestId
        {
            get => m_sTestId;
            set => m_sTestId = value;
        }

        /// <summary>
        /// The getter formats with the current culture, so an unset reading serialises as the text
        /// of Double.MinValue. The setter hands parsing to M4kHelpers.StringToDouble.
        /// </summary>
        [XmlElement("kiloVolts")]
        public string KiloVolts
        {
            get => m_dKiloVolts.ToString();
            set => m_dKiloVolts = M4kHelpers.StringToDouble(value);
        }

        [XmlElement("milliAmperes")]
        public string MilliAmps
        {
            get => m_dMilliAmps.ToString();
            set => m_dMilliAmps = M4kHelpers.StringToDouble(value);
        }

        [XmlElement("watts")]
        public string Watts
        {
            get => m_dWatts.ToString();
            set => m_dWatts = M4kHelpers.StringToDouble(value);
        }

        [XmlElement("measuredPowerFactor")]
        public string MeasuredPF
        {
            get => m_dMeasuredPF.ToString();
            set => m_dMeasuredPF = M4kHelpers.StringToDouble(value);
        }

        [XmlElement("correctionFactor")]
        public string CorrectionFactor
        {
            get => m_dCorrectionFactor.ToString();
            set => m_dCorrectionFactor = M4kHelpers.StringToDouble(value);
        }

        [XmlElement("correctedPowerFactor")]
        public string CorrectedPF
        {
            get => m_dCorrectedPF.ToString();
            set => m_dCorrectedPF = M4kHelpers.StringToDouble(value);
        }

        [XmlElement("capacitanceInductance")]
        public string CapacitanceInductance
        {
            get => m_dCapacitanceInductance.ToString();
            set
            {
                // Expects a non-null string. Trimming first ensures a leading space is never taken
                // as the separator, so any space found is at index 1 or later.
                string s = value.Trim();

                int iIndex = s.IndexOf(" ");

                // Only the first space splits: "1234.5 pF" gives units "pF" and number "1234.5".
                // With no space, the whole text is parsed as the number and any units from an
                // earlier assignment are kept.
                if (iIndex > 0)
                {
                    m_sCapacitanceInductanceUnits = s.Substring(iIndex + 1).Trim();

                    s = s.Substring(0, iIndex);
                }

                m_dCapacitanceInductance = M4kHelpers.StringToDouble(s);
            }
        }

        /// <summary>
        /// Excluded from XML. The CapacitanceInductance getter writes only the number, so the unit
        /// is not written back out.
        /// </summary>
        [XmlIgnore]
        public string CapacitanceInductanceUnits => m_sCapacitanceInductanceUnits;

        [XmlElement("rating")]
        public string Rating
        {
            get => m_sRating;
            set => m_sRating = value;
        }

        [XmlElement("note")]
        public string Note
        {
            get => m_sNote;
            set => m_sNote = value;
        }

        [XmlElement("testTime")]
        public string TestTime
        {
            // Uses a fixed invariant pattern to the millisecond with no zone suffix, so output
            // does not depend on the machine's culture.
            get => m_oTestTime.ToString("yyyy-MM-ddTHH:mm:ss.fff", CultureInfo.InvariantCulture);
            set
            {
                DateTime dt;

                // The return value is ignored. If parsing fails, dt is DateTime.MinValue and that
                // replaces the construction-time default. A string carrying a zone or offset is
                // shifted to UTC.
                DateTime.TryParse(value, CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal, out dt);

                m_oTestTime = dt;
            }
        }

        [XmlElement("airTemperature")]
        public string AirTemperature
        {
            get => m_dAirTemperature.ToString();
            set => m_dAirTemperature = M4kHelpers.StringToDouble(value);
        }

        [XmlElement("humidity")]
        public string Humidity
        {
            get => m_dHumidity.ToString();
            set => m_dHumidity = M4kHelpers.StringToDouble(value);
        }
        #endregion
    }
}
