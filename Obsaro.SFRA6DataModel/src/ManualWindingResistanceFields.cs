/*
 * Stores a manual winding-resistance record as XML attributes: three slots each of current,
 * voltage, resistance, Rtcf and ohm unit, plus a phase designation. Numeric slots start at
 * double.MinValue to mean not entered, and since DefaultValue names that same value XmlSerializer
 * omits them from the XML. Units are omitted when they equal EOhmUnits.Undefined. Fields of the
 * RatedBaseWithNote base are not handled here; Copy fills its own fields first and then hands the
 * new object to the inherited BasicCopy with the same model and results flag.
 */
using System.ComponentModel;
using System.Xml.Serialization;

namespace Obsaro.SFRA6DataModel
{
    public class ManualWindingResistanceFields : RatedBaseWithNote, ICopyApparatus<ManualWindingResistanceFields>
    {
        #region Private Variables
        
        /// <summary>
        /// The numeric suffix groups the fields: each group has slots 1 to 3, and Copy moves every
        /// slot of every group inside one block, so a copy never holds some slots of a reading
        /// without the others.
        /// </summary>
        private double m_dAmps1 = double.MinValue;
        private double m_dAmps2 = double.MinValue;
        private double m_dAmps3 = double.MinValue;
        
        private double m_dVolts1 = double.MinValue;
        private double m_dVolts2 = double.MinValue;
        private double m_dVolts3 = double.MinValue;

        private double m_dResistance1 = double.MinValue;
        private double m_dResistance2 = double.MinValue;
        private double m_dResistance3 = double.MinValue;
        private double m_dRtcf1 = double.MinValue;
        private double m_dRtcf2 = double.MinValue;
        private double m_dRtcf3 = double.MinValue;

        /// <summary>
        /// Not initialized, so each unit starts at the enum's zero value; the XML attribute is
        /// skipped only when the value equals EOhmUnits.Undefined.
        /// </summary>
        private EOhmUnits m_eUnits1;
        private EOhmUnits m_eUnits2;
        private EOhmUnits m_eUnits3;

        /// <summary>
        /// Has no DefaultValue, so it is written on every save, and Copy carries it over whether or
        /// not results are included.
        /// </summary>
        private EPhaseDesignations m_ePhaseDesignation;

        #endregion

        #region Record Fields

        [XmlAttribute("amps1")]
        [DefaultValue(double.MinValue)]
        public double Amps1
        {
            get { return m_dAmps1; }
            set { m_dAmps1 = value; }
        }
        
        [XmlAttribute("amps2")]
        [DefaultValue(double.MinValue)]
        public double Amps2
        {
            get { return m_dAmps2; }
            set { m_dAmps2 = value; }
        }

        [XmlAttribute("amps3")]
        [DefaultValue(double.MinValue)]
        public double Amps3
        {
            get { return m_dAmps3; }
            set { m_dAmps3 = value; }
        }

        [XmlAttribute("volts1")]
        [DefaultValue(double.MinValue)]
        public double Volts1
        {
            get { return m_dVolts1; }
            set { m_dVolts1 = value; }
        }

        [XmlAttribute("volts2")]
        [DefaultValue(double.MinValue)]
        public double Volts2
        {
            get { return m_dVolts2; }
            set { m_dVolts2 = value; }
        }

        [XmlAttribute("volts3")]
        [DefaultValue(double.MinValue)]
        public double Volts3
        {
            get { return m_dVolts3; }
            set { m_dVolts3 = value; }
        }

        [XmlAttribute("resistance1")]
        [DefaultValue(double.MinValue)]
        public double Resistance1
        {
            get { return m_dResistance1; }
            set { m_dResistance1 = value; }
        }

        [XmlAttribute("resistance2")]
        [DefaultValue(double.MinValue)]
        public double Resistance2
        {
            get { return m_dResistance2; }
            set { m_dResistance2 = value; }
        }

        [XmlAttribute("resistance3")]
        [DefaultValue(double.MinValue)]
        public double Resistance3
        {
            get { return m_dResistance3; }
            set { m_dResistance3 = value; }
        }

        [XmlAttribute("rtcf1")]
        [DefaultValue(double.MinValue)]
        public double Rtcf1
        {
            get { return m_dRtcf1; }
            set { m_dRtcf1 = value; }
        }

        [XmlAttribute("rtcf2")]
        [DefaultValue(double.MinValue)]
        public double Rtcf2
        {
            get { return m_dRtcf2; }
            set { m_dRtcf2 = value; }
        }

        [XmlAttribute("rtcf3")]
        [DefaultValue(double.MinValue)]
        public double Rtcf3
        {
            get { return m_dRtcf3; }
            set { m_dRtcf3 = value; }
        }

        [XmlAttribute("units1")]
        [DefaultValue(EOhmUnits.Undefined)]
        public EOhmUnits Units1
        {
            get { return m_eUnits1; }
            set { m_eUnits1 = value; }
        }

        [XmlAttribute("units2")]
        [DefaultValue(EOhmUnits.Undefined)]
        public EOhmUnits Units2
        {
            get { return m_eUnits2; }
            set { m_eUnits2 = value; }
        }

        [XmlAttribute("units3")]
        [DefaultValue(EOhmUnits.Undefined)]
        public EOhmUnits Units3
        {
            get { return m_eUnits3; }
            set { m_eUnits3 = value; }
        }

        [XmlAttribute("phase")]
        public EPhaseDesignations PhaseDesignations
        {
            get { return m_ePhaseDesignation; }
            set { m_ePhaseDesignation = value; }
        }

        #endregion

        #region ICopyApparatus<ManualWindingResistanceFields> Members

        /// <summary>
        /// Builds a new record from this one. With bIncludeResults true, all three slots of amps,
        /// volts, resistance, Rtcf and units are copied. With false they keep the new object's
        /// initial values, so every numeric reading in the copy is double.MinValue. The oModel
        /// argument is used only by being passed on to BasicCopy.
        /// </summary>
        public ManualWindingResistanceFields Copy(DataModel oModel, bool bIncludeResults)
        {
            ManualWindingResistanceFields oNewManualWindingResistanceFields = new ManualWindingResistanceFields();

            if (bIncludeResults)
            {
                oNewManualWindingResistanceFields.m_ePhaseDesignation = m_ePhaseDesignation;
                oNewManualWindingResistanceFields.m_eUnits1 = m_eUnits1;
                oNewManualWindingResistanceFields.m_eUnits2 = m_eUnits2;
                oNewManualWindingResistanceFields.m_eUnits3 = m_eUnits3;
                oNewManualWindingResistanceFields.m_dAmps1 = m_dAmps1;
                oNewManualWindingResistanceFields.m_dAmps2 = m_dAmps2;
                oNewManualWindingResistanceFields.m_dAmps3 = m_dAmps3;
                oNewManualWindingResistanceFields.m_dVolts1 = m_dVolts1;
                oNewManualWindingResistanceFields.m_dVolts2 = m_dVolts2;
                oNewManualWindingResistanceFields.m_dVolts3 = m_dVolts3;
                oNewManualWindingResistanceFields.m_dResistance1 = m_dResistance1;
                oNewManualWindingResistanceFields.m_dResistance2 = m_dResistance2;
                oNewManualWindingResistanceFields.m_dResistance3 = m_dResistance3;
                oNewManualWindingResistanceFields.m_dRtcf1 = m_dRtcf1;
                oNewManualWindingResistanceFields.m_dRtcf2 = m_dRtcf2;
                oNewManualWindingResistanceFields.m_dRtcf3 = m_dRtcf3;
            }

            // Set outside the results block so the phase designation is kept even for a copy made
            // without results.
            oNewManualWindingResistanceFields.m_ePhaseDesignation = m_ePhaseDesignation;

            // Runs last, on the already filled object, so the base-class fields are copied by the
            // inherited logic using the same model and results flag as this class's fields.
            BasicCopy(oNewManualWindingResistanceFields, oModel, bIncludeResults);

            return oNewManualWindingResistanceFields;
        }

        #endregion
    }
}
