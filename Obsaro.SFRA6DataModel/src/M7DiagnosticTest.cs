/*
 * Holds the M7 instrument settings and two measured values for a diagnostic test, stored as XML
 * attributes on the test element. Copy builds a fresh instance and always copies the settings. It
 * copies the resistance and angle results only when asked, then hands the base-class part to
 * BasicCopy.
 */
using Obsaro.DtaCommon;
using Obsaro.IO;
using Obsaro.SFRA6DataModel.LocalizedStrings;
using System;
using System.Xml.Serialization;

namespace Obsaro.SFRA6DataModel
{
    /// <summary>
    /// M7 instrument settings for a diagnostic test. M7Resistance and M7Angle use Double.MinValue
    /// to mean "not measured", while the enums and the bool default to their zero values.
    /// </summary>
    public class M7DiagnosticTest : DiagnosticTest, ICopyApparatus<M7DiagnosticTest>
    {
        /// <summary>
        /// The attribute strings are the stored XML names, so changing one stops existing files
        /// from loading that value, while renaming the C# property does not.
        /// </summary>
        [XmlAttribute("m7-output-source")]
        public EM7OutputSource M7OutputSource
        {
            get { return m_eM7OutputSource; }
            set { m_eM7OutputSource = value; }
        }

        [XmlAttribute("m7-output-frequency")]
        public EM7OutputFrequency M7OutputFrequency
        {
            get { return m_eM7OutputFrequency; }
            set { m_eM7OutputFrequency = value; }
        }

        [XmlAttribute("m7-output-lead")]
        public EM7OutputLead M7OutputLead
        {
            get { return m_eM7OutputLead; }
            set { m_eM7OutputLead = value; }
        }

        [XmlAttribute("m7-measure-lead")]
        public EM7MeasureLead M7MeasureLead
        {
            get { return m_eM7MeasureLead; }
            set { m_eM7MeasureLead = value; }
        }

        [XmlAttribute("m7-measure-units")]
        public EM7MeasureUnits M7MeasureUnits
        {
            get { return m_eM7MeasureUnits; }
            set { m_eM7MeasureUnits = value; }
        }

        [XmlAttribute("m7-measure-return")]
        public EM7MeasureReturn M7MeasureReturn
        {
            get { return m_eM7MeasureReturn; }
            set { m_eM7MeasureReturn = value; }
        }

        [XmlAttribute("m7-mode-guard")]
        public EM7Mode M7ModeGuard
        {
            get { return m_eM7ModeGuard; }
            set { m_eM7ModeGuard = value; }
        }

        [XmlAttribute("m7-mode-ground")]
        public EM7Mode M7ModeGround
        {
            get { return m_eM7ModeGround; }
            set { m_eM7ModeGround = value; }
        }

        /// <summary>
        /// An uninitialized bool is false, so a file that lacks this attribute loads with the 10 kV
        /// equivalent switched off.
        /// </summary>
        [XmlAttribute("m7-10kv-equivalent")]
        public bool M7_10kVEquivalent
        {
            get { return m_b10kVEquivalent; }
            set { m_b10kVEquivalent = value; }
        }

        [XmlAttribute("m7-resistance")]
        public double M7Resistance
        {
            get { return m_dResistance; }
            set { m_dResistance = value; }
        }

        [XmlAttribute("m7-angle")]
        public double M7Angle
        {
            get { return m_dAngle; }
            set { m_dAngle = value; }
        }

        private EM7OutputSource m_eM7OutputSource;
        private EM7OutputFrequency m_eM7OutputFrequency;
        private EM7OutputLead m_eM7OutputLead;
        private EM7MeasureLead m_eM7MeasureLead;
        private EM7MeasureUnits m_eM7MeasureUnits;
        private EM7MeasureReturn m_eM7MeasureReturn;
        private EM7Mode m_eM7ModeGuard;
        private EM7Mode m_eM7ModeGround;
        private Boolean m_b10kVEquivalent;
        /// <summary>
        /// Because a new instance starts at Double.MinValue, a copy made with bIncludeResults false
        /// reads as unmeasured for both values instead of taking the source's numbers.
        /// </summary>
        private double m_dResistance = Double.MinValue;
        private double m_dAngle = Double.MinValue;

        /// <summary>
        /// The default constructor must be available for the XmlSerializer.
        /// </summary>
        public M7DiagnosticTest()
        {
        }

        /// <summary>
        /// Copies the apparatus.
        /// </summary>
        /// <param name="bIncludeResults">if set to <c>true</c> [b include results].</param>
        /// <returns></returns>
        public M7DiagnosticTest Copy(DataModel oModel, Boolean bIncludeResults)
        {
            // The parameterless constructor is used here, so every field starts at its default
            // before the assignments below overwrite it.
            M7DiagnosticTest oCopy = new M7DiagnosticTest();
            // Specimen and M4100CircuitDescription belong to the base class but are assigned here
            // by hand, before BasicCopy runs.
            oCopy.Specimen = this.Specimen;
            oCopy.M4100CircuitDescription = this.M4100CircuitDescription;
            oCopy.M7OutputSource = this.M7OutputSource;
            oCopy.M7OutputFrequency = this.M7OutputFrequency;
            oCopy.M7OutputLead = this.M7OutputLead;
            oCopy.M7MeasureLead = this.M7MeasureLead;
            oCopy.M7MeasureUnits = this.M7MeasureUnits;
            oCopy.M7MeasureReturn = this.M7MeasureReturn;
            oCopy.M7ModeGuard = this.M7ModeGuard;
            oCopy.M7ModeGround = this.M7ModeGround;
            // All the settings above are copied whatever bIncludeResults is, so a copy without
            // results keeps the same instrument setup.
            oCopy.M7_10kVEquivalent = this.M7_10kVEquivalent;
            // Resistance and angle are copied only when bIncludeResults is true.
            if (bIncludeResults)
            {
                oCopy.M7Resistance = this.M7Resistance;
                oCopy.M7Angle = this.M7Angle;
            }

            // BasicCopy is passed the same model and flag, so the base-class part of the copy
            // follows the same choice about results.
            base.BasicCopy(oCopy, oModel, bIncludeResults);

            // The caller gets a new object, so later changes to these fields on the copy do not
            // reach the source.
            return oCopy;
        }
    }
}
