using System;
using System.Xml.Serialization;


namespace Obsaro.SFRA6DataModel
{
    /// <summary>
    /// This Class holds old single phase LR test information
    /// </summary>
    public class OldLRSinglePhase : Convertible<LRSinglePhase>
    {
        /// <summary>
        /// Convert to new structure.
        /// </summary>
        /// <returns> Lr Single Test object in new model </returns>
        public override LRSinglePhase ConvertObject()
        {
            // The nested initializers have no "new". They set members on the sub-objects that
            // LRSinglePhase already holds, so each of those must be created by its constructor, or
            // this throws NullReferenceException.
            return new LRSinglePhase
            {
                LRIdFields    =
                {
                    LineId        = m_sLineId,
                    V5DETCPosition    = m_sDETC,
                    V5LTCPosition     = m_sLTC
                },
                LRTestA          =
                {
                    LRImpedanceFields =
                    {
                        BmpImpedance          = m_dBmpImpedance,
                        PercentImpedance      = m_dPercentImpedance,
                        DeltaBmpImpedance     = m_dDeltaBmpImp   
                    },
                    LRReactanceFields = {
                        BmpReactance          = m_dBmpReactance,
                        PercentReactance      = m_dPercentReactance,
                        DeltaBmpReactance     = m_dDeltaBmpRea },

                    LRResultsFields   =
                    {
                        Current           = ConvertCurrent(m_sCurrent),
                        Voltage           = ConvertVoltage(m_sVoltage),
                        Watts             = ConvertWatts(m_sWatts),
                        Pfm               = m_dPfm,
                        Inductance        = ConvertInductance(m_sInductance),
                        Resistance        = m_dResistance,
                        Impedance         = m_dImpedance,
                        Reactance         = m_dReactance,
                        Note              = m_sNote,
                        PhaseDesignations = EPhaseDesignations.PhaseA

                    }  
                }
            };
        }

        /// <summary>
        /// Convert to new structure.
        /// </summary>
        /// <returns>Lr Single Test object in new model</returns>
        public override LRSinglePhase ConvertObject(string sExeFolder)
        {
            // This overload ignores sExeFolder and carries no values across.
            return new LRSinglePhase();
        }

        /// <summary>
        /// Gets or sets the line id value
        /// </summary>
        [XmlAttribute("line_id")]
        public string LineId
        {
          get { return m_sLineId; }
          set { m_sLineId = value; }
        }

        /// <summary>
        /// Gets or sets the DETC value
        /// </summary>
        [XmlAttribute("detc")]
        public string DETC
        {
          get { return m_sDETC; }
          set { m_sDETC = value; }
        }

        /// <summary>
        /// Gets or sets the LTC value
        /// </summary>
        [XmlAttribute("ltc")]
        public string LTC
        {
          get { return m_sLTC; }
          set { m_sLTC = value; }
        }

        /// <summary>
        /// Gets or sets the bmp impedance value
        /// </summary>
        [XmlAttribute("bmp_impedance")]
        public string BmpImpedance
        {
          // Convert here is System.Convert, in scope through "using System"; it formats with the
          // current culture.
          get { return Convert.ToString(m_dBmpImpedance); }
          set { m_dBmpImpedance = obsaro_data.ConvertToDouble(value); }
        }

        /// <summary>
        /// Gets or sets the percent impedance value
        /// </summary>
        [XmlAttribute("percent_impedance")]
        public string PercentImpedance
        {
          get { return Convert.ToString(m_dPercentImpedance); }
          set { m_dPercentImpedance = obsaro_data.ConvertToDouble(value); }
        }

        /// <summary>
        /// Gets or sets the delta bmp impedance value
        /// </summary>
        [XmlAttribute("delta_bmp_impedance")]
        public string DeltaBmpImpedance
        {
          get { return Convert.ToString(m_dDeltaBmpImp); }
          set { m_dDeltaBmpImp = obsaro_data.ConvertToDouble(value); }
        }

        /// <summary>
        /// Gets or sets the bmp reactance value
        /// </summary>
        [XmlAttribute("bmp_reactance")]
        public string BmpReactance
        {
          get { return Convert.ToString(m_dBmpReactance); }
          set { m_dBmpReactance = obsaro_data.ConvertToDouble(value); }
        }

        /// <summary>
        /// Gets or sets the percent reactance value
        /// </summary>
        [XmlAttribute("percent_reactance")]
        public string PercentReactance
        {
          get { return Convert.ToString(m_dPercentReactance); }
          set { m_dPercentReactance = obsaro_data.ConvertToDouble(value); }
        }

        /// <summary>
        /// Gets or sets the delta bmp reactance value
        /// </summary>
        [XmlAttribute("delta_bmp_reactance")]
        public string DeltaBmpReactance
        {
          get { return Convert.ToString(m_dDeltaBmpRea); }
          set { m_dDeltaBmpRea = obsaro_data.ConvertToDouble(value); }
        }

        /// <summary>
        /// Gets or sets the Phase
        /// </summary>
        [XmlAttribute("phase")]
        public string Phase
        {
          // The phase is read but not used by ConvertObject.
          get { return m_sPhase; }
          set { m_sPhase = value; }
        }

        /// <summary>
        /// Gets or sets the current
        /// </summary>
        [XmlAttribute("current")]
        public string Current
        {
          // Kept as a string so that ConvertCurrent receives exactly the text found in the file.
          get { return m_sCurrent; }
          set { m_sCurrent = value; }
        }

        /// <summary>
        /// Gets or sets the voltage value
        /// </summary>
        [XmlAttribute("voltage")]
        public string Voltage
        {
          get { return m_sVoltage; }
          set { m_sVoltage = value; }
        }

        /// <summary>
        /// Gets or sets the watts value
        /// </summary>
        [XmlAttribute("watts")]
        public string Watts
        {
          get { return m_sWatts; }
          set { m_sWatts = value; }
        }

        /// <summary>
        /// Gets or sets the Pfm value
        /// </summary>
        [XmlAttribute("pfm")]
        public string Pfm
        {
          get { return Convert.ToString(m_dPfm); }
          set { m_dPfm = obsaro_data.ConvertToDouble(value); }
        }

        /// <summary>
        /// Gets or sets the inductance value
        /// </summary>
        [XmlAttribute("inductance")]
        public string Inductance
        {
          // Kept as a string for ConvertInductance, like current, voltage and watts.
          get { return m_sInductance; }
          set { m_sInductance = value; }
        }

        /// <summary>
        /// Gets or sets the resistance value
        /// </summary>
        [XmlAttribute("resistance")]
        public string Resistance
        {
          get { return Convert.ToString(m_dResistance); }
          set { m_dResistance = obsaro_data.ConvertToDouble(value); }
        }

        /// <summary>
        /// Gets or sets the impedance value
        /// </summary>
        [XmlAttribute("impedance")]
        public string Impedance
        {
          get { return Convert.ToString(m_dImpedance); }
          set { m_dImpedance = obsaro_data.ConvertToDouble(value); }
        }

        /// <summary>
        /// Gets or sets the reactance value
        /// </summary>
        [XmlAttribute("reactance")]
        public string Reactance
        {
          get { return Convert.ToString(m_dReactance); }
          set { m_dReactance = obsaro_data.ConvertToDouble(value); }
        }

        /// <summary>
        /// Gets or sets the note value
        /// </summary>
        [XmlAttribute("note")]
        public string Note
        {
          get { return m_sNote; }
          set { m_sNote = value; }
        }

        /// <summary>
        /// The fields mix raw strings with parsed doubles. Which kind a value is decides whether it
        /// is converted on read or at conversion.
        /// </summary>
        private string m_sLineId                  = string.Empty;
        private string m_sDETC                    = string.Empty;
        private string m_sLTC                     = string.Empty;
        private string m_sPhase                   = string.Empty;
        private string m_sCurrent                 = string.Empty;
        private string m_sVoltage                 = string.Empty;
        private string m_sWatts                   = string.Empty;
        /// <summary>
        /// A double field left at DOUBLENULL is copied into the new model as that sentinel.
        /// </summary>
        private double m_dPfm                     = obsaro_data.DOUBLENULL;
        private string m_sInductance              = string.Empty;
        private double m_dResistance              = obsaro_data.DOUBLENULL;
        private double m_dImpedance               = obsaro_data.DOUBLENULL;
        private double m_dReactance               = obsaro_data.DOUBLENULL;
        private string m_sNote                    = string.Empty;
        private double m_dBmpImpedance            = obsaro_data.DOUBLENULL;
        private double m_dPercentImpedance        = obsaro_data.DOUBLENULL;
        private double m_dDeltaBmpImp             = obsaro_data.DOUBLENULL;
        private double m_dBmpReactance            = obsaro_data.DOUBLENULL;
        private double m_dPercentReactance        = obsaro_data.DOUBLENULL;
        private double m_dDeltaBmpRea             = obsaro_data.DOUBLENULL;
    }
}
