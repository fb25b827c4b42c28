/*
 * Holds one sub-test reading of an extended-reference test and converts it into an
 * ExtRefResultsFields entry. Numeric values arrive as XML text and are parsed into double fields.
 * Double.MinValue stands for a value that was not supplied, and conversion carries it through
 * unchanged. The parent test calls ConvertObject with the nameplate's loss-factor kind and units.
 * Those are needed to normalise the measured and corrected loss values to a power factor in
 * percent before they are stored. Capacitance is scaled by 10^12, while inductance and the
 * remaining readings are copied as read.
 */
using System;
using System.Globalization;
using System.Xml.Serialization;

namespace Obsaro.SFRA6DataModel
{
    public class M4kExtSubTest
    {
        #region Variables

        /// <summary>
        /// Matched verbatim in ConvertExtRefTestType. The parent uses the resulting enum to find
        /// which result slot this sub-test fills.
        /// </summary>
        private string m_sExtRefTestType = string.Empty;

        private double m_dKiloVolts = Double.MinValue;
        private double m_dMilliAmps = Double.MinValue;
        private double m_dWatts = Double.MinValue;
        private double m_dMeasuredPF = Double.MinValue;
        private double m_dCorrectionFactor = Double.MinValue;
        private double m_dCorrectedPF = Double.MinValue;
        private double m_dCapacitance = Double.MinValue;
        private double m_dInductance = Double.MinValue;
        private string m_sRating = string.Empty;
        private string m_sNote = string.Empty;
        /// <summary>
        /// Defaults to construction time if no testTime element is read.
        /// </summary>
        private DateTime m_oTestTime = DateTime.UtcNow;
        private double m_dAirTemperature = Double.MinValue;
        private double m_dHumidity = Double.MinValue;

        #endregion

        #region Methods

        public ExtRefResultsFields ConvertObject(EExtRefLossFactor eLossFactor, EExtRefLossFactorUnits eLossUnits)
        {
            ExtRefResultsFields oExtRefResultsFields = new ExtRefResultsFields();
            oExtRefResultsFields.ExtRefTestType = ConvertExtRefTestType(m_sExtRefTestType);
            oExtRefResultsFields.TestkV = m_dKiloVolts;
            oExtRefResultsFields.mA = m_dMilliAmps;
            oExtRefResultsFields.Watts = m_dWatts;
            // The measured and corrected values go through the same normalisation;
            // CorrectionFactor is copied as read.
            oExtRefResultsFields.Pfm = ConvertLossFactor(m_dMeasuredPF, eLossFactor, eLossUnits);
            oExtRefResultsFields.Pfc = ConvertLossFactor(m_dCorrectedPF, eLossFactor, eLossUnits);
            oExtRefResultsFields.CorrectionFactor = m_dCorrectionFactor;

            oExtRefResultsFields.MeasuredCapacitance = m_dCapacitance;

            // The sentinel check keeps an unset capacitance at Double.MinValue, since multiplying
            // it would overflow to negative infinity. A set value such as 2.2e-9 becomes 2200.
            if (m_dCapacitance != Double.MinValue)
            {
                oExtRefResultsFields.MeasuredCapacitance *= 1e12;
            }

            oExtRefResultsFields.Inductance = m_dInductance;
            oExtRefResultsFields.TesterRating = ConversionUtil.ConvertLegacyRating(m_sRating);
            oExtRefResultsFields.Note = m_sNote;
            oExtRefResultsFields.DateTested_UTC = m_oTestTime;

            return oExtRefResultsFields;
        }

        /// <summary>
        /// Works in two steps. First the value is scaled by its units to a percentage. Then, for a
        /// dissipation factor, that percentage is turned into a power factor. An unset input comes
        /// out as Double.MinValue.
        /// </summary>
        private double ConvertLossFactor(double dLossFactor, EExtRefLossFactor eLossFactor, EExtRefLossFactorUnits eLossUnits)
        {
            double dLF = Double.MinValue;

            switch (eLossUnits)
            {
                case EExtRefLossFactorUnits.Actual:

                    // Multiplies by 100, so 0.005 becomes 0.5.
                    if (dLossFactor != Double.MinValue)
                    {
                        dLF = dLossFactor * 100;
                    }
                    break;
                case EExtRefLossFactorUnits.Percent:

                    // Copied unchanged, so an unset value stays Double.MinValue without a check.
                    dLF = dLossFactor;

                    break;
                case EExtRefLossFactorUnits.MW_VAR:
                    {
                        if (dLossFactor != Double.MinValue)
                        {
                            // Multiplies by 0.1, so 5 becomes 0.5.
                            dLF = dLossFactor * 0.1;
                        }
                        break;
                    }
            }

            // Skipped for unset values, and for any unit not listed above since dLF is still
            // Double.MinValue, so the sentinel never reaches the trigonometry.
            if (dLF != Double.MinValue)
            {
                switch (eLossFactor)
                {
                    case EExtRefLossFactor.PowerFactor:
                        {
                            break;
                        }
                    case EExtRefLossFactor.DissipationFactor:
                        {
                            // cos(π/2 − atan(x)) equals sin(atan(x)) = x/√(1+x²), with x the
                            // fraction. DF 10% gives x = 0.1 and about 9.95%. 1% gives about
                            // 0.99995%, so small values barely change.
                            dLF = Math.Cos((Math.PI / 2) - Math.Atan(dLF * 0.01)) * 100;
                            break;
                        }
                }
            }

            return dLF;
        }

        private EExtRefTestType ConvertExtRefTestType(string sExtRefTestType)
        {
            // Exact, case-sensitive match with no trimming. Any other text, including empty, gives
            // Undefined, which the parent can only place if some result slot has that type.
            switch (sExtRefTestType)
            {
                case "Normal":
                    return EExtRefTestType.Normal;
                case "Reverse":
                    return EExtRefTestType.Reverse;
                case "Normal Correction":
                    return EExtRefTestType.NormalCorrection;
                case "Reverse Correction":
                    return EExtRefTestType.ReverseCorrection;
                case "Combined":
                    return EExtRefTestType.Combined;
                case "Corrected":
                    return EExtRefTestType.Corrected;
            }

            return EExtRefTestType.Undefined;
        }

        #endregion

        #region Fields

        [XmlAttribute("testType")]
        public string ExtRefTestType
        {
            get => m_sExtRefTestType;
            set => m_sExtRefTestType = value;
        }

        [XmlElement("kiloVolts")]
        public string KiloVolts
        {
            get => m_dKiloVolts.ToString();
            // Parsing is handed to M4kHelpers.StringToDouble; the getter formats with the current
            // culture.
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

        [XmlElement("capacitance")]
        public string Capacitance
        {
            get => m_dCapacitance.ToString();
            set => m_dCapacitance = M4kHelpers.StringToDouble(value);
        }

        [XmlElement("inductance")]
        public string Inductance
        {
            get => m_dInductance.ToString();
            set => m_dInductance = M4kHelpers.StringToDouble(value);
        }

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
            get => m_oTestTime.ToString("yyyy-MM-ddTHH:mm:ss.fff", CultureInfo.InvariantCulture);
            set
            {
                DateTime dt;

                // A failed parse leaves dt at DateTime.MinValue, which replaces the
                // construction-time default. A zone or offset in the text is shifted to UTC.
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
