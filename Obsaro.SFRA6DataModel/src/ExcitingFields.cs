/*
 * Holds one exciting-field test record as XML attributes. It has the requested test kV, the high
 * and low voltage, and the winding id and tap. For each of three phases it also has a circuit
 * description, mA, watts, actual kV and L-or-C text. Numeric values start at double.MinValue as
 * the unset marker, so XmlSerializer leaves them out while unset. Read-only properties kept out of
 * XML report whether a phase has a reading, and rescale mA and watts by that phase's actual kV
 * through two private helpers. Copy clones the setup values, and the readings only when results
 * are requested, then calls the base class's BasicCopy.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel;
using Obsaro.DtaCommon;

namespace Obsaro.SFRA6DataModel
{
    /// <summary>
    /// Represents an Exciting Field test.
    /// </summary>
    public class ExcitingFields : RatedBaseWithNote, ICopyApparatus<ExcitingFields>
    {
        /// <summary>
        /// Every numeric field starts at double.MinValue, the marker for a value not yet entered.
        /// The matching DefaultValue attributes let XmlSerializer omit such values, and the derived
        /// properties below test for this exact marker.
        /// </summary>
        private double m_dRequestedTestkV = double.MinValue;

        /// <summary>
        /// Suffixes 1, 2 and 3 select the phase throughout the class. The completion checks map 1,
        /// 2 and 3 to phases A, B and C, and each recalculation pairs an mA or watts field with the
        /// actual kV of the same suffix.
        /// </summary>
        private ECircuitDescription m_eTestCircuitDescription1 = ECircuitDescription.eUnknown;
        private ECircuitDescription m_eTestCircuitDescription2 = ECircuitDescription.eUnknown;
        private ECircuitDescription m_eTestCircuitDescription3 = ECircuitDescription.eUnknown;

        /// <summary>
        /// The mA reading of a phase alone decides whether that phase counts as tested.
        /// </summary>
        private double m_dmA1 = double.MinValue;
        private double m_dmA2 = double.MinValue;
        private double m_dmA3 = double.MinValue;

        private double m_dWatts1 = double.MinValue;
        private double m_dWatts2 = double.MinValue;
        private double m_dWatts3 = double.MinValue;

        private double m_dActualkV1 = double.MinValue;
        private double m_dActualkV2 = double.MinValue;
        private double m_dActualkV3 = double.MinValue;

        /// <summary>
        /// HighVoltage and LowVoltage take no part in the recalculations; only the per-phase actual
        /// kV values are used there.
        /// </summary>
        private double m_dHighVoltage = double.MinValue;
        private double m_dLowVoltage = double.MinValue;

        /// <summary>
        /// These strings start empty and carry no DefaultValue attribute, so XmlSerializer writes
        /// them even while they are empty.
        /// </summary>
        private String m_sLorC1 = String.Empty;
        private String m_sLorC2 = String.Empty;
        private String m_sLorC3 = String.Empty;

        private String m_sWindingId = String.Empty;
        private String m_sWindingTap = String.Empty;
        
        /// <summary>
        /// REQUESTED KITLO VOLT TEST VALUE
        /// </summary>
        [XmlAttribute("test-kV")]
        [DefaultValue(double.MinValue)]
        public double RequestedTestkV
        {
            get { return m_dRequestedTestkV; }
            set { m_dRequestedTestkV = value; }
        }

        /// <summary>
        /// TEST CIRCUIT DESCRIPTION 1
        /// </summary>
        [XmlAttribute("test-circuit-1")]
        [DefaultValue(ECircuitDescription.eUnknown)]
        public ECircuitDescription TestCircuitDescription1
        {
            get { return m_eTestCircuitDescription1; }
            set { m_eTestCircuitDescription1 = value; }
        }

        /// <summary>
        /// TEST CIRCUIT DESCRIPTION 2
        /// </summary>
        [XmlAttribute("test-circuit-2")]
        [DefaultValue(ECircuitDescription.eUnknown)]
        public ECircuitDescription TestCircuitDescription2
        {
            get { return m_eTestCircuitDescription2; }
            set { m_eTestCircuitDescription2 = value; }
        }

        /// <summary>
        /// TEST CIRCUIT DESCRIPTION 3
        /// </summary>
        [XmlAttribute("test-circuit-3")]
        [DefaultValue(ECircuitDescription.eUnknown)]
        public ECircuitDescription TestCircuitDescription3
        {
            get { return m_eTestCircuitDescription3; }
            set { m_eTestCircuitDescription3 = value; }
        }

        /// <summary>
        /// mA-1
        /// </summary>
        [XmlAttribute("mA-1")]
        [DefaultValue(double.MinValue)]
        public double mA1
        {
            get { return m_dmA1; }
            set { m_dmA1 = value; }
        }

        /// <summary>
        /// mA-2
        /// </summary>
        [XmlAttribute("mA-2")]
        [DefaultValue(double.MinValue)]
        public double mA2
        {
            get { return m_dmA2; }
            set { m_dmA2 = value; }
        }

        /// <summary>
        /// mA-3
        /// </summary>
        [XmlAttribute("mA-3")]
        [DefaultValue(double.MinValue)]
        public double mA3
        {
            get { return m_dmA3; }
            set { m_dmA3 = value; }
        }

        /// <summary>
        /// W-1
        /// </summary>
        [XmlAttribute("watts-1")]
        [DefaultValue(double.MinValue)]
        public double Watts1
        {
            get { return m_dWatts1; }
            set { m_dWatts1 = value; }
        }

        /// <summary>
        /// W-2
        /// </summary>
        [XmlAttribute("watts-2")]
        [DefaultValue(double.MinValue)]
        public double Watts2
        {
            get { return m_dWatts2; }
            set { m_dWatts2 = value; }
        }

        /// <summary>
        /// W-3
        /// </summary>
        [XmlAttribute("watts-3")]
        [DefaultValue(double.MinValue)]
        public double Watts3
        {
            get { return m_dWatts3; }
            set { m_dWatts3 = value; }
        }

        /// <summary>
        /// Actual kV
        /// </summary>
        [XmlAttribute("actualkv-1")]
        [DefaultValue(double.MinValue)]
        public double ActualkV1
        {
            get { return m_dActualkV1; }
            set { m_dActualkV1 = value; }
        }

        /// <summary>
        /// Actual kV
        /// </summary>
        [XmlAttribute("actualkv-2")]
        [DefaultValue(double.MinValue)]
        public double ActualkV2
        {
            get { return m_dActualkV2; }
            set { m_dActualkV2 = value; }
        }

        /// <summary>
        /// Actual kV
        /// </summary>
        [XmlAttribute("actualkv-3")]
        [DefaultValue(double.MinValue)]
        public double ActualkV3
        {
            get { return m_dActualkV3; }
            set { m_dActualkV3 = value; }
        }

        /// <summary>
        /// L OR C AMPS
        /// </summary>
        [XmlAttribute("l-or-c-1")]
        public String LorC1
        {
            get { return m_sLorC1; }
            set { m_sLorC1 = value; }
        }

        /// <summary>
        /// L OR C AMPS
        /// </summary>
        [XmlAttribute("l-or-c-2")]
        public String LorC2
        {
            get { return m_sLorC2; }
            set { m_sLorC2 = value; }
        }

        /// <summary>
        /// L OR C AMPS
        /// </summary>
        [XmlAttribute("l-or-c-3")]
        public String LorC3
        {
            get { return m_sLorC3; }
            set { m_sLorC3 = value; }
        }

        /// <summary>
        /// High volatge
        /// </summary>
        [XmlAttribute("high-voltage")]
        [DefaultValue(double.MinValue)]
        public double HighVoltage
        {
            get { return m_dHighVoltage; }
            set { m_dHighVoltage = value; }
        }

        /// <summary>
        /// Low volatge
        /// </summary>
        [XmlAttribute("low-voltage")]
        [DefaultValue(double.MinValue)]
        public double LowVoltage
        {
            get { return m_dLowVoltage; }
            set { m_dLowVoltage = value; }
        }

        /// <summary>
        /// Winding ID
        /// </summary>
        [XmlAttribute("winding-id")]
        public String WindingId
        {
            get { return m_sWindingId; }
            set { m_sWindingId = value; }
        }

        /// <summary>
        /// Winding tap
        /// </summary>
        [XmlAttribute("winding-tap")]
        public String WindingTap
        {
            get { return m_sWindingTap; }
            set { m_sWindingTap = value; }
        }

        /// <summary>
        /// Return true if the Phase A Test has been completed.
        /// </summary>
        [XmlIgnore]
        public bool PhaseATestCompleted
        {
            get
            {
                // Watts and actual kV are not checked here, so a phase with an mA reading but no
                // watts still reports true.
                if (mA1 == double.MinValue) return false;
                return true;
            }
        }

        /// <summary>
        /// Return true if the Phase B Test has been completed.
        /// </summary>
        [XmlIgnore]
        public bool PhaseBTestCompleted
        {
            get
            {
                if (mA2 == double.MinValue) return false;
                return true;
            }
        }

        /// <summary>
        /// Return true if the Phase C Test has been completed.
        /// </summary>
        [XmlIgnore]
        public bool PhaseCTestCompleted
        {
            get
            {
                if (mA3 == double.MinValue) return false;
                return true;
            }
        }

        /// <summary>
        /// Recalculates amps based on the actual kV
        /// </summary>
        [XmlIgnore]
        public double ActualmA1
        {
            get
            {
               // Uses the mA and actual kV of the same phase. The result stays double.MinValue
               // while actual kV is unset, so callers must check for the marker before display or
               // arithmetic.
               return RecalculateForActualAmps(m_dmA1, m_dActualkV1);
            }
        }

        /// <summary>
        /// Recalculates amps based on the actual kV
        /// </summary>
        [XmlIgnore]
        public double ActualmA2
        {
            get
            {
                return RecalculateForActualAmps(m_dmA2, m_dActualkV2);
            }
        }

        /// <summary>
        /// Recalculates amps based on the actual kV
        /// </summary>
        [XmlIgnore]
        public double ActualmA3
        {
            get
            {
                return RecalculateForActualAmps(m_dmA3, m_dActualkV3);
            }
        }

        /// <summary>
        /// Recalculates watts based on the actual kV
        /// </summary>
        [XmlIgnore]
        public double ActualWatts1
        {
            get
            {
                // Watts use the squared ratio in their helper, so they change faster with actual
                // kV than the mA values do.
                return RecalculateForActualWatts(m_dWatts1, m_dActualkV1);
            }
        }

        /// <summary>
        /// Recalculates watts based on the actual kV
        /// </summary>
        [XmlIgnore]
        public double ActualWatts2
        {
            get
            {
                return RecalculateForActualWatts(m_dWatts2, m_dActualkV2);
            }
        }

        /// <summary>
        /// Recalculates watts based on the actual kV
        /// </summary>
        [XmlIgnore]
        public double ActualWatts3
        {
            get
            {
                return RecalculateForActualWatts(m_dWatts3, m_dActualkV3);
            }
        }

        /// <summary>
        /// Requested test kV, high and low voltage, and winding id and tap are always copied.
        /// Readings are copied only when bIncludeResults is true. A copy made without results keeps
        /// the marker in every reading, so its completion checks all return false and its Actual
        /// properties return the marker.
        /// </summary>
        public ExcitingFields Copy(DataModel oModel, bool bIncludeResults)
        {
            ExcitingFields oNewField = new ExcitingFields();
            oNewField.m_dRequestedTestkV = m_dRequestedTestkV;
            oNewField.HighVoltage = this.HighVoltage;
            oNewField.LowVoltage = this.LowVoltage;
            oNewField.WindingId = this.WindingId;
            oNewField.WindingTap = this.WindingTap;
            if (bIncludeResults)
            {
                // Results are the circuit descriptions, mA, watts, actual kV and L-or-C text of
                // all three phases.
                oNewField.m_eTestCircuitDescription1 = m_eTestCircuitDescription1;
                oNewField.m_eTestCircuitDescription2 = m_eTestCircuitDescription2;
                oNewField.m_eTestCircuitDescription3 = m_eTestCircuitDescription3;
                oNewField.m_dmA1 = m_dmA1;
                oNewField.m_dmA2 = m_dmA2;
                oNewField.m_dmA3 = m_dmA3;
                oNewField.m_dWatts1 = m_dWatts1;
                oNewField.m_dWatts2 = m_dWatts2;
                oNewField.m_dWatts3 = m_dWatts3;
                oNewField.m_dActualkV1 = m_dActualkV1;
                oNewField.m_dActualkV2 = m_dActualkV2;
                oNewField.m_dActualkV3 = m_dActualkV3;
                oNewField.m_sLorC1 = m_sLorC1;
                oNewField.m_sLorC2 = m_sLorC2;
                oNewField.m_sLorC3 = m_sLorC3;
            }
            // The fields above are set first. The new object is then passed to the base class's
            // BasicCopy with the same model and flag, and is returned only after that call.
            BasicCopy(oNewField, oModel, bIncludeResults);
            return oNewField;
        }

        /// <summary>
        /// A reading of 0 is returned unchanged before the kV check, so it stays 0 even while
        /// actual kV is unset. An actual kV of 0 makes the ratio infinite, and the result is 0.
        /// </summary>
        private double RecalculateForActualAmps(double mA, double dActualkV)
        {
            if (mA == double.MinValue || mA == 0) return mA;
            // This scales linearly with voltage. For example, 5 mA read with 8 kV actual gives a
            // ratio of 10/8 = 1.25, and 5 / 1.25 = 4 mA. If actual kV is still double.MinValue,
            // the marker is returned instead.
            if (dActualkV == double.MinValue) return double.MinValue;
            double dkVRatio = 10 / dActualkV;
            return mA / dkVRatio;
        }

        /// <summary>
        /// Uses the same guards as the amps helper, but divides by the square of the ratio. For
        /// example, 100 W with 5 kV actual gives a ratio of 10 / 5 = 2, and 100 / (2 * 2) = 25 W. A
        /// reading of 0 stays 0, and an actual kV of 0 gives 0.
        /// </summary>
        private double RecalculateForActualWatts(double dWatts, double dActualkV)
        {
            if (dWatts == double.MinValue || dWatts == 0) return dWatts;
            if (dActualkV == double.MinValue) return double.MinValue;
            double dkVRatio = 10 / dActualkV;

            return dWatts / (dkVRatio * dkVRatio);
        }
    }
}
