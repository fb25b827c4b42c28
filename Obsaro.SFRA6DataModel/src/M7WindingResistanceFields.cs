/*
 * Stores up to three numbered sets of winding resistance results, each with a circuit description,
 * a correction factor, calculated and corrected resistance, percent deviation, test kV and actual
 * amps, and maps every value to an XML attribute through System.Xml.Serialization. Each property
 * only reads or writes its private field. No property computes, validates or links one value to
 * another, so keeping corrected resistance or deviation consistent with the other values is up to
 * the callers. Copy builds a fresh instance, brings over the result fields only when asked, and
 * then passes the copy and the same flag to BasicCopy from RatedBaseWithNote.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using Obsaro.DtaCommon;

namespace Obsaro.SFRA6DataModel
{
    /// <summary>
    /// Holds three per-phase sets of winding resistance results; every numeric field starts at
    /// Double.MinValue, which marks a value that has not been set.
    /// </summary>
    public class M7WindingResistanceFields : RatedBaseWithNote, ICopyApparatus<M7WindingResistanceFields>
    {
        /// <summary>
        /// The suffix 1, 2 or 3 on a circuit description pairs it with the numeric fields of the
        /// same number.
        /// </summary>
        ECircuitDescription m_eTestCircuitDescription1 = ECircuitDescription.NOT_SET;
        ECircuitDescription m_eTestCircuitDescription2 = ECircuitDescription.NOT_SET;
        ECircuitDescription m_eTestCircuitDescription3 = ECircuitDescription.NOT_SET;

        /// <summary>
        /// Double.MinValue matches the DefaultValue attribute on each serialized property, so an
        /// unset value is left out of the XML and reads back as Double.MinValue.
        /// </summary>
        double m_dCorrFactor1 = Double.MinValue;
        /// <summary>
        /// Calculated and corrected resistance are separate fields, and nothing here derives one
        /// from the other.
        /// </summary>
        double m_dCalculatedResistance1 = Double.MinValue;
        double m_dCorrectedResistance1 = Double.MinValue;
        /// <summary>
        /// This field backs PercentDeviation1. The field name drops the word percent, so search by
        /// field name when tracing it.
        /// </summary>
        double m_dDeviation1 = Double.MinValue;
        double m_dCorrFactor2 = Double.MinValue;
        double m_dCalculatedResistance2 = Double.MinValue;
        double m_dCorrectedResistance2 = Double.MinValue;
        double m_dDeviation2 = Double.MinValue;
        double m_dCorrFactor3 = Double.MinValue;
        double m_dCalculatedResistance3 = Double.MinValue;
        double m_dCorrectedResistance3 = Double.MinValue;
        double m_dDeviation3 = Double.MinValue;
        /// <summary>
        /// Test kV and amps start at the same sentinel as the other numbers, but their properties
        /// have no DefaultValue, so an unset value is still written to the XML as the extreme
        /// negative number.
        /// </summary>
        double m_dTestkV1 = Double.MinValue;
        double m_dTestkV2 = Double.MinValue;
        double m_dTestkV3 = Double.MinValue;
        double m_dActualAmps1 = Double.MinValue;
        double m_dActualAmps2 = Double.MinValue;
        double m_dActualAmps3 = Double.MinValue;

        /// <summary>
        /// Left at NOT_SET, the circuit attribute is omitted from the XML because it equals the
        /// DefaultValue.
        /// </summary>
        [XmlAttribute("test-circuit-1")]
        [DefaultValue(ECircuitDescription.NOT_SET)]
        public ECircuitDescription TestCircuitDescription1
        {
            // Any enum value is accepted unchecked, including values outside the declared members.
            get { return m_eTestCircuitDescription1; }
            set { m_eTestCircuitDescription1 = value; }
        }

        /// <summary>
        /// Circuit 2 follows the same omission rule as circuit 1.
        /// </summary>
        [XmlAttribute("test-circuit-2")]
        [DefaultValue(ECircuitDescription.NOT_SET)]
        public ECircuitDescription TestCircuitDescription2
        {
            get { return m_eTestCircuitDescription2; }
            set { m_eTestCircuitDescription2 = value; }
        }

        [XmlAttribute("test-circuit-3")]
        [DefaultValue(ECircuitDescription.NOT_SET)]
        public ECircuitDescription TestCircuitDescription3
        {
            get { return m_eTestCircuitDescription3; }
            set { m_eTestCircuitDescription3 = value; }
        }

        /// <summary>
        /// XML attribute names differ from the property names, for example corr-factor1 versus
        /// CorrFactor1, so renaming a property keeps old files readable only if the attribute
        /// string stays the same.
        /// </summary>
        [XmlAttribute("corr-factor1")]
        [DefaultValue(Double.MinValue)]
        public double CorrFactor1
        {
            get { return m_dCorrFactor1; }
            // Setting Double.MinValue here is the same as clearing the value, because it equals
            // the DefaultValue and is then omitted on save.
            set { m_dCorrFactor1 = value; }
        }

        [XmlAttribute("calculated-resistance1")]
        [DefaultValue(Double.MinValue)]
        public double CalculatedResistance1
        {
            get { return m_dCalculatedResistance1; }
            set { m_dCalculatedResistance1 = value; }
        }

        [XmlAttribute("corrected-resistance1")]
        [DefaultValue(Double.MinValue)]
        public double CorrectedResistance1
        {
            get { return m_dCorrectedResistance1; }
            set { m_dCorrectedResistance1 = value; }
        }

        /// <summary>
        /// The attribute is named percent-deviation1, although the value is stored in
        /// m_dDeviation1.
        /// </summary>
        [XmlAttribute("percent-deviation1")]
        [DefaultValue(Double.MinValue)]
        public double PercentDeviation1
        {
            get { return m_dDeviation1; }
            // No range check applies, so a negative or very large deviation is stored as given.
            set { m_dDeviation1 = value; }
        }

        [XmlAttribute("corr-factor2")]
        [DefaultValue(Double.MinValue)]
        public double CorrFactor2
        {
            get { return m_dCorrFactor2; }
            set { m_dCorrFactor2 = value; }
        }

        [XmlAttribute("calculated-resistance2")]
        [DefaultValue(Double.MinValue)]
        public double CalculatedResistance2
        {
            get { return m_dCalculatedResistance2; }
            set { m_dCalculatedResistance2 = value; }
        }

        [XmlAttribute("corrected-resistance2")]
        [DefaultValue(Double.MinValue)]
        public double CorrectedResistance2
        {
            get { return m_dCorrectedResistance2; }
            set { m_dCorrectedResistance2 = value; }
        }

        [XmlAttribute("percent-deviation2")]
        [DefaultValue(Double.MinValue)]
        public double PercentDeviation2
        {
            get { return m_dDeviation2; }
            set { m_dDeviation2 = value; }
        }

        /// <summary>
        /// Set 3 repeats the attribute scheme of sets 1 and 2, with only the trailing digit
        /// changed.
        /// </summary>
        [XmlAttribute("corr-factor3")]
        [DefaultValue(Double.MinValue)]
        public double CorrFactor3
        {
            get { return m_dCorrFactor3; }
            set { m_dCorrFactor3 = value; }
        }

        [XmlAttribute("calculated-resistance3")]
        [DefaultValue(Double.MinValue)]
        public double CalculatedResistance3
        {
            get { return m_dCalculatedResistance3; }
            set { m_dCalculatedResistance3 = value; }
        }

        [XmlAttribute("corrected-resistance3")]
        [DefaultValue(Double.MinValue)]
        public double CorrectedResistance3
        {
            get { return m_dCorrectedResistance3; }
            set { m_dCorrectedResistance3 = value; }
        }

        [XmlAttribute("percent-deviation3")]
        [DefaultValue(Double.MinValue)]
        public double PercentDeviation3
        {
            get { return m_dDeviation3; }
            set { m_dDeviation3 = value; }
        }

        /// <summary>
        /// This property and the other test kV and amps properties carry no DefaultValue attribute,
        /// so they are always written, even while still Double.MinValue.
        /// </summary>
        [XmlAttribute("test-kV1")]
        public double TestkV1
        {
            // Unlike the resistance values, this value has no default to compare against, so a
            // stored Double.MinValue can only be recognized by testing it explicitly.
            get { return m_dTestkV1; }
            set { m_dTestkV1 = value; }
        }

        [XmlAttribute("test-kV2")]
        public double TestkV2
        {
            get { return m_dTestkV2; }
            set { m_dTestkV2 = value; }
        }

        [XmlAttribute("test-kV3")]
        public double TestkV3
        {
            get { return m_dTestkV3; }
            set { m_dTestkV3 = value; }
        }

        /// <summary>
        /// The amps attributes are written even when unset, just like the test kV attributes.
        /// </summary>
        [XmlAttribute("actual-amps1")]
        public double ActualAmps1
        {
            get { return m_dActualAmps1; }
            set { m_dActualAmps1 = value; }
        }

        [XmlAttribute("actual-amps2")]
        public double ActualAmps2
        {
            get { return m_dActualAmps2; }
            set { m_dActualAmps2 = value; }
        }

        [XmlAttribute("actual-amps3")]
        public double ActualAmps3
        {
            get { return m_dActualAmps3; }
            // Whatever is set here goes straight into the field and into the XML, with no unit
            // conversion.
            set { m_dActualAmps3 = value; }
        }

        #region ICopyApparatus

        /// <summary>
        /// Without results, the copy keeps every result field at its unset default and only
        /// BasicCopy carries state over.
        /// </summary>
        public M7WindingResistanceFields Copy(DataModel oModel, bool bIncludeResults)
        {
            // A new instance already holds NOT_SET and Double.MinValue in every result field, so
            // the path where results are not included needs no resets.
            M7WindingResistanceFields oCopy = new M7WindingResistanceFields();

            // This one flag gates all twenty-one result fields together, so either every result is
            // copied or none is.
            if (bIncludeResults == true)
            {
                // Assignments go straight to the fields and skip the setters. Every field is an
                // enum or a double, so the copy shares no references with this instance for these
                // values.
                oCopy.m_eTestCircuitDescription1 = this.m_eTestCircuitDescription1;
                oCopy.m_eTestCircuitDescription2 = this.m_eTestCircuitDescription2;
                oCopy.m_eTestCircuitDescription3 = this.m_eTestCircuitDescription3;
                oCopy.m_dCorrFactor1 = this.m_dCorrFactor1;
                oCopy.m_dCalculatedResistance1 = this.m_dCalculatedResistance1;
                oCopy.m_dCorrectedResistance1 = this.m_dCorrectedResistance1;
                oCopy.m_dCorrFactor2 = this.m_dCorrFactor2;
                oCopy.m_dCalculatedResistance2 = this.m_dCalculatedResistance2;
                oCopy.m_dCorrectedResistance2 = this.m_dCorrectedResistance2;
                oCopy.m_dCorrFactor3 = this.m_dCorrFactor3;
                oCopy.m_dCalculatedResistance3 = this.m_dCalculatedResistance3;
                oCopy.m_dCorrectedResistance3 = this.m_dCorrectedResistance3;
                // The deviations are copied after the resistances. No assignment reads another
                // field, so the order of these lines has no effect.
                oCopy.m_dDeviation1 = this.m_dDeviation1;
                oCopy.m_dDeviation2 = this.m_dDeviation2;
                oCopy.m_dDeviation3 = this.m_dDeviation3;
                // Test kV and amps are copied only when results are included, so without the flag
                // they stay at Double.MinValue and are still written out as that value.
                oCopy.m_dTestkV1 = this.m_dTestkV1;
                oCopy.m_dTestkV2 = this.m_dTestkV2;
                oCopy.m_dTestkV3 = this.m_dTestkV3;
                oCopy.m_dActualAmps1 = this.m_dActualAmps1;
                oCopy.m_dActualAmps2 = this.m_dActualAmps2;
                oCopy.m_dActualAmps3 = this.m_dActualAmps3;
            }

            // BasicCopy runs after the result fields are assigned and receives the same flag, so
            // the base class decides for itself which of its fields to copy.
            BasicCopy(oCopy, oModel, bIncludeResults);

            // oModel is never read in this method. It is only passed on to BasicCopy, so the
            // returned object carries whatever BasicCopy adds to the result fields set above.
            return oCopy;
        }
        #endregion
    }
}
