using System;
using System.ComponentModel;
using System.Globalization;
using System.Xml.Serialization;
using Obsaro.DtaCommon;
using Obsaro.SFRA6DataModel.LocalizedStrings;

namespace Obsaro.SFRA6DataModel
{
    /// <summary>
    /// Defines a configurable Power Factor Test
    /// </summary>
    public class ConfigurablePowerFactorTest : PowerFactorTestBase, ICopyApparatus<ConfigurablePowerFactorTest>
    {
        #region Serialized Properties

        /// <summary>
        /// The description of the test.
        /// </summary>
        [XmlAttribute("description")]
		public string Description { 
			get { return m_sDescription; } 
			set { m_sDescription = value; }
		}


        /// <summary>
        /// Sets or gets the test mode of the M4100 machine.
        /// </summary>
        [XmlAttribute("test-mode")]
        public ECircuitDescription M4100CircuitDescription
        {
            get { return m_eM4CircuitDescription; }
            // Each set also rewrites every M7 cable in both the single and the dual cable states,
            // so cable edits made before this are overwritten.
            set
            {
                m_eM4CircuitDescription = value;
                // The value is mapped to the M7 single form here, and MapToM7CableStates maps it
                // again. This relies on the mapping giving the same result when applied twice.
                var eCircuitDescription = CircuitFactory.MapToM7SingleCircuitDescription(value);
                MapToM7CableStates(eCircuitDescription);
            }
        }

        /// <summary>
        /// Defines the dual cable configuration of the M7
        /// </summary>
        [XmlElement("m7dual-cablestates")]
        public M7CableStates M7DualCableStates
        {
            get { return m_oM7DualCableStates; }
            set { m_oM7DualCableStates = value; }
        }

        /// <summary>
        /// Defines the single cable configuration of the M7
        /// </summary>
        [XmlElement("m7single-cablestates")]
        public M7CableStates M7SingleCableStates
        {
            get { return m_oM7SingleCableStates; }
            set { m_oM7SingleCableStates = value; }
        }

        /// <summary>
        /// Defines if this configurable test is wye or delta configured
        /// </summary>
		[XmlAttribute("line-configuration")]
        public ELineConfiguration LineConfiguration
        {
            get { return m_eLineConfiguration; }
            set { m_eLineConfiguration = value; }
        }
        #endregion Serialized Properties

        #region Non serialized properties

        /// <summary>
        /// Overriden to format with measured inductance or capacitance.
        /// </summary>
		[XmlIgnore]
		public override string FormattedCapInd
		{
			get
			{
				double dCap = MeasuredCapacitance;

				// "*" is shown when neither capacitance nor inductance has been measured, both
				// being at the double.MinValue sentinel.
				if ((dCap == double.MinValue) && (Inductance == double.MinValue))
				{
					return "*";
				}

				// A capacitance of zero or more takes priority over inductance. A negative value,
				// including the unset sentinel, falls through to the inductance format.
				if (dCap >= 0)
				{
					//Convert from picofarads to farads
					dCap /= 1e12;

					if (dCap > 1e-7)
					{
						return string.Format(CultureInfo.CurrentCulture, SR.ExtRef_4DigitsMicroF, dCap * 1e+6);
					}
					else
					{
						if (MeasuredCapacitance != 0.0d)
						{
							// Multiplying by 1e12 turns the farads back into the original
							// picofarad value.
							return string.Format(CultureInfo.CurrentCulture, SR.ExtRef_2DigitsPicoF, dCap * 1.0e+12);
						}
						return "0";
					}
				}
				else
				{
					if (Inductance == double.MinValue)
					{
						return "*";
					}

					// For example, 2500000 H prints as 2.5 in the mega-henry format.
					if (Inductance >= 1000000.0d)
					{
						return string.Format(CultureInfo.CurrentCulture, SR.ExtRef_5DigitsMegaHenry,
							Inductance * 0.000001d);
					}
					else
					{
						if (Inductance != 0.0d)
						{
							return string.Format(CultureInfo.CurrentCulture, SR.ExtRef_2DigitsHenry, Inductance);
						}
						return "0";
					}
				}
			}
		}

        /// <summary>
        /// Sets or gets EHV1 of the dual and single cable states
        /// Gets returns True if EHV1 is 4 is False otherwise
        /// </summary>
        [XmlIgnore]
        public bool M7Dual_EHV1
        {
            get { return M7DualCableStates.HV1 == ECableStates.EV; }
            // The single cable state is set to the same value, so both states stay in step for
            // EHV1. M4100CircuitDescription is then derived again from the dual states.
            set
            {
                // MapToM4Circuit writes the backing field straight, not the
                // M4100CircuitDescription setter, so the cable states are not mapped back again.
                M7DualCableStates.HV1 = M7SingleCableStates.HV1 = value ? ECableStates.EV : ECableStates.IG;
                MapToM4Circuit(M7DualCableStates);
            }
        }

        /// <summary>
        /// Sets or gets EHV2 from the DualCable
        /// Gets returns True if EHV2 is 4 is False otherwise
        /// </summary>
        [XmlIgnore]
        public bool M7Dual_EHV2
        {
            get { return M7DualCableStates.HV2 == ECableStates.EV; }
            // Only the dual state has HV2 here. The single state is left unchanged.
            set
            {
                M7DualCableStates.HV2 = value ? ECableStates.EV : ECableStates.IG;
                MapToM4Circuit(M7DualCableStates);
            }
        }

        /// <summary>
        /// Sets or gets MHV1 from the DualCable
        /// Gets returns True if MHV1 is 128 is False otherwise
        /// </summary>
        [XmlIgnore]
        public bool M7Dual_MHV1
        {
            get { return M7DualCableStates.HV1 == ECableStates.MC; }
            set
            {
                M7DualCableStates.HV1 = value ? ECableStates.MC : ECableStates.IG;
                MapToM4Circuit(M7DualCableStates);
            }
        }

        /// <summary>
        /// Sets or gets MHV2 from the DualCable
        /// Gets returns True if MHV2 is 128 is False otherwise
        /// </summary>
        [XmlIgnore]
        public bool M7Dual_MHV2
        {
            get { return M7DualCableStates.HV2 == ECableStates.MC; }
            set
            {
                M7DualCableStates.HV2 = value ? ECableStates.MC : ECableStates.IG;
                MapToM4Circuit(M7DualCableStates);
            }
        }

        /// <summary>
        /// Sets or gets MM1 of the dual and single cable states
        /// Gets returns True if MM1 is 128 is False otherwise
        /// </summary>
        [XmlIgnore]
        public bool M7Dual_MM1
        {
            get { return M7DualCableStates.M1 == ECableStates.MC; }
            set
            {
                M7DualCableStates.M1 = M7SingleCableStates.M1 = value ? ECableStates.MC : ECableStates.IG;
                MapToM4Circuit(M7DualCableStates);
            }
        }

        /// <summary>
        /// Sets or gets MM2 of the dual and single cable states
        /// Gets returns True if MM2 is 128 is False otherwise
        /// </summary>
        [XmlIgnore]
        public bool M7Dual_MM2
        {
            get { return M7DualCableStates.M2 == ECableStates.MC; }
            set
            {
                M7DualCableStates.M2 = M7SingleCableStates.M2 = value ? ECableStates.MC : ECableStates.IG;
                MapToM4Circuit(M7DualCableStates);
            }
        }

        /// <summary>
        /// Sets or gets MM3 of the dual and single cable states
        /// Gets returns True if MM3 is 128 is False otherwise
        /// </summary>
        [XmlIgnore]
        public bool M7Dual_MM3
        {
            get { return M7DualCableStates.M3 == ECableStates.MC; }
            set
            {
                M7DualCableStates.M3 = M7SingleCableStates.M3 = value ? ECableStates.MC : ECableStates.IG;
                MapToM4Circuit(M7DualCableStates);
            }
        }

        /// <summary>
        /// Sets or gets MMG of the dual and single cable states
        /// Gets returns True if MMG is 128 is False otherwise
        /// </summary>
        [XmlIgnore]
        public bool M7Dual_MMG
        {
            get { return M7DualCableStates.MG == ECableStates.MC; }
            set
            {
                M7DualCableStates.MG = M7SingleCableStates.MG = value ? ECableStates.MC : ECableStates.IG;
                MapToM4Circuit(M7DualCableStates);
            }
        }

        /// <summary>
        /// Sets or gets EHV1 of the single and dual cable states
        /// Gets returns True if EHV1 is 4 is False otherwise
        /// </summary>
        [XmlIgnore]
        public bool M7Single_EHV1
        {
            get { return M7SingleCableStates.HV1 == ECableStates.EV; }
            // This is the single cable counterpart: both states change, but the M4 circuit is
            // derived from the single states.
            set
            {
                M7DualCableStates.HV1 = M7SingleCableStates.HV1 = value ? ECableStates.EV : ECableStates.IG;
                MapToM4Circuit(M7SingleCableStates);
            }
        }


        /// <summary>
        /// Sets or gets MM1 of the single and dual cable states
        /// Gets returns True if MM1 is 128 is False otherwise
        /// </summary>
        [XmlIgnore]
        public bool M7Single_MM1
        {
            get { return M7SingleCableStates.M1 == ECableStates.MC; }
            set
            {
                M7DualCableStates.M1 = M7SingleCableStates.M1 = value ? ECableStates.MC : ECableStates.IG;
                MapToM4Circuit(M7SingleCableStates);
            }
        }

        /// <summary>
        /// Sets or gets MM2 of the single and dual cable states
        /// Gets returns True if MM2 is 128 is False otherwise
        /// </summary>
        [XmlIgnore]
        public bool M7Single_MM2
        {
            get { return M7SingleCableStates.M2 == ECableStates.MC; }
            set
            {
                M7DualCableStates.M2 = M7SingleCableStates.M2 = value ? ECableStates.MC : ECableStates.IG;
                MapToM4Circuit(M7SingleCableStates);
            }
        }


        /// <summary>
        /// Sets or gets MM3 of the single and dual cable states
        /// Gets returns True if MM3 is 128 is False otherwise
        /// </summary>
        [XmlIgnore]
        public bool M7Single_MM3
        {
            get { return M7SingleCableStates.M3 == ECableStates.MC; }
            set
            {
                M7DualCableStates.M3 = M7SingleCableStates.M3 = value ? ECableStates.MC : ECableStates.IG;
                MapToM4Circuit(M7SingleCableStates);
            }
        }


        /// <summary>
        /// Sets or gets MMG of the single and dual cable states
        /// Gets returns True if MMG is 128 is False otherwise
        /// </summary>
        [XmlIgnore]
        public bool M7Single_MMG
        {
            get { return M7SingleCableStates.MG == ECableStates.MC; }
            set
            {
                M7DualCableStates.MG = M7SingleCableStates.MG = value ? ECableStates.MC : ECableStates.IG;
                MapToM4Circuit(M7SingleCableStates);
            }
        }

        /// <summary>
        /// Gets the circuit for the EHVMode specified
        /// </summary>
        /// <param name="eHVMode">Identifies the desired circuit configuration</param>
        /// <returns></returns>
        public ECircuitDescription GetCircuit(EHVMode eHVMode)
        {
            switch (eHVMode)
            {
                case EHVMode.M4100:
                    return M4100CircuitDescription;
                case EHVMode.M7Single:
                    return M7SingleCableStates.GetECircuitDescriptionFromLeads();
                case EHVMode.M7Dual:
                    return M7DualCableStates.GetECircuitDescriptionFromLeads();
                default:
                    return ECircuitDescription.Invalid;
            }
        }

        #endregion Non serialized properties

        #region Public Methods
        /// <summary>
        /// The order matters here. Setting M4100CircuitDescription rewrites the cable states of the
        /// new object, and then the copied single and dual states replace them. The base copy runs
        /// last.
        /// </summary>
        public ConfigurablePowerFactorTest Copy(DataModel oModel, bool bIncludeResults)
	    {
		    ConfigurablePowerFactorTest oEntry = new ConfigurablePowerFactorTest();
		    oEntry.Description = Description;
            oEntry.M4100CircuitDescription = M4100CircuitDescription;
            oEntry.M7SingleCableStates = M7SingleCableStates.Copy();
            oEntry.M7DualCableStates = M7DualCableStates.Copy();
            oEntry.LineConfiguration = LineConfiguration;
            BasicCopy(oEntry, oModel, bIncludeResults);
		    return oEntry;
	    }
        #endregion Public Methods

        #region Private Methods
        /// <summary>
        /// Sets the m7 cable states based on the specified M4 circuit description.
        /// </summary>
        /// <param name="eCircuitDescription">The circuit description to configure the Cable States</param>
        private void MapToM7CableStates(ECircuitDescription eCircuitDescription)
        {
            CircuitDescription oCircuitDescription = new CircuitDescription(CircuitFactory.MapToM7SingleCircuitDescription(eCircuitDescription));
            M7DualCableStates.HV1 = M7SingleCableStates.HV1 = oCircuitDescription.CableStateDictionary[ECables10.HV1];
            M7DualCableStates.HV2 = M7SingleCableStates.HV2 = oCircuitDescription.CableStateDictionary[ECables10.HV2];
            M7DualCableStates.LV1 = M7SingleCableStates.LV1 = oCircuitDescription.CableStateDictionary[ECables10.LV1];
            M7DualCableStates.LV2 = M7SingleCableStates.LV2 = oCircuitDescription.CableStateDictionary[ECables10.LV2];
            M7DualCableStates.LV3 = M7SingleCableStates.LV3 = oCircuitDescription.CableStateDictionary[ECables10.LV3];
            M7DualCableStates.LVN = M7SingleCableStates.LVN = oCircuitDescription.CableStateDictionary[ECables10.LVN];
            M7DualCableStates.M1 = M7SingleCableStates.M1 = oCircuitDescription.CableStateDictionary[ECables10.M1];
            M7DualCableStates.M2 = M7SingleCableStates.M2 = oCircuitDescription.CableStateDictionary[ECables10.M2];
            M7DualCableStates.M3 = M7SingleCableStates.M3 = oCircuitDescription.CableStateDictionary[ECables10.M3];
            M7DualCableStates.MG = M7SingleCableStates.MG = oCircuitDescription.CableStateDictionary[ECables10.MG];
        }

        /// <summary>
        /// Maps the specified (M7) cable states to the corresponding M4 circuit description.
        /// </summary>
        /// <param name="oCableStates">The cable states to serve as the configuration to use for conversion.</param>
        private void MapToM4Circuit(M7CableStates oCableStates)
        {
            var eCircuitDescription = oCableStates.GetECircuitDescriptionFromLeads();
            m_eM4CircuitDescription = CircuitFactory.MapToM4CircuitDescription(eCircuitDescription);
        }
        #endregion

        #region Private Data
		private string m_sDescription = string.Empty;
        /// <summary>
        /// The cable states start empty and are not mapped from this default until
        /// M4100CircuitDescription is set.
        /// </summary>
        private ECircuitDescription m_eM4CircuitDescription = ECircuitDescription.YgE_Grd;
        private M7CableStates m_oM7DualCableStates = new M7CableStates();
        private M7CableStates m_oM7SingleCableStates = new M7CableStates();
        private ELineConfiguration m_eLineConfiguration;
        #endregion Private Data
    }
}
