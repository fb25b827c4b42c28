/*
 * Describes what a test instrument can do: voltage and current limits for its sources, lead
 * counts, which source types it has, DFR support and the frequency span it allows. The
 * parameterless constructor leaves every value at its field default. The enum-driven constructor
 * fills in a preset for a known model through the property setters. Every stored value stays
 * writable afterwards, so a preset is only a starting point. Model checks such as IsM7100 compare
 * the InstrumentType string, so they follow whatever was last assigned to it rather than the enum
 * used at construction.
 */
using System;
using Obsaro.Infrastructure;

namespace Obsaro.DtaCommon
{
    public class InstrumentCapabilities
	{
        //-----------------------------------------------------------//

        #region Private Data Members

        private bool m_bHVPowerFactorCapable;
        /// <summary>
        /// The _kV properties divide these by 1000, so the stored values are in volts.
        /// </summary>
        private double m_dMaxHV_ACVoltage;
        private double m_dMinHV_ACVoltage;

        private double m_dMaxLV_DFR_ACVoltage;
        private double m_dMinLV_DFR_ACVoltage;

        private double m_dMaxLV_ACVoltage;
        private double m_dMinLV_ACVoltage;

        private double m_dMax_DCVoltage;
        private double m_dMin_DCVoltage;

        private double m_dMax_DCAmps;
        private double m_dMin_DCAmps;

        /// <summary>
        /// The two HV lead counts are kept apart: this one comes from the model preset, while the
        /// user-specified count below is never set by either constructor and alone decides
        /// IsDualHV.
        /// </summary>
        private int m_iCapabilitiesSpecifiedHVLeads;
        private int m_iUserSpecifiedHVLeads;

        private bool m_bHasLV_ACVoltageSource;
        private bool m_bHasLV_DCVoltageSource;
        private bool m_bHasLV_ACCurrentSource;
        private bool m_bHasLV_DCCurrentSource;
        private bool m_bHasLV_DFRSource;

        private bool m_bSupportsDFR;
        private bool m_bSupportsDFR_GST;

        private int m_iLVSourceLeads;
        private int m_iLVMeasurementLeads;

        /// <summary>
        /// Model checks compare against this exact string; it starts empty, so a
        /// default-constructed instance matches no model.
        /// </summary>
        private string m_sInstrumentType = String.Empty;

        /// <summary>
        /// Starts as a 120-byte block, but the FutureUse setter can swap in an array of any length.
        /// </summary>
        private byte[] m_abFutureUse = new byte[120];

        // DFR Settings
        private double m_dMinFrequency = 0.0001;  // Factory settings
        /// <summary>
        /// These initial values also apply to presets that never assign a frequency range, so
        /// M4100, M5400 and M5500 also report 0.0001 to 1000.
        /// </summary>
        private double m_dMaxFrequency = 1000.0;

        #endregion

        //-----------------------------------------------------------//
        #region Constructor

        public InstrumentCapabilities()
        {
        }

        /// <summary>
        /// Values with no case here (Undefined, M420, M5300) leave the instance as the
        /// parameterless constructor would, with an empty InstrumentType.
        /// </summary>
        public InstrumentCapabilities(DefaultCapacilities eDefaultCapabilities)
        {

            switch(eDefaultCapabilities)
            {
                // Sets only HV power factor and a single LV AC voltage source; the DC, current and
                // DFR values stay at zero or false.
                case DefaultCapacilities.M4100:
                    HVPowerFactorCapable = true;
                    MaxHV_ACVoltage = 12000.0;
                    MinHV_ACVoltage = 25.0;
                    CapabilitiesSpecifiedHVLeads = 1;
                    HasLV_ACVoltageSource = true;
                    LVMeasurementLeads = 2;
                    InstrumentType = "M4100";
                    break;

                // M7100 and M7200 share one preset and differ only in InstrumentType and the two
                // DFR flags below.
                case DefaultCapacilities.M7100:
                case DefaultCapacilities.M7200:
                    InstrumentType = (eDefaultCapabilities == DefaultCapacilities.M7100) ? "M7100" : "M7200";

                    HVPowerFactorCapable = true;
                    MaxHV_ACVoltage = 12000.0;
                    MinHV_ACVoltage = 250.0;
                    MaxLV_DFR_ACVoltage = 140.0;
                    MinLV_DFR_ACVoltage = 25.0;
                    MaxLV_ACVoltage = 250.0;
                    MinLV_ACVoltage = 25.0;
                    Max_DCVoltage = 175.0;
                    Min_DCVoltage = 25.0;
                    Max_DCAmps = 35.0;
                    Min_DCAmps = 4.0;

                    CapabilitiesSpecifiedHVLeads = 2;
                    HasLV_ACVoltageSource = true;
                    HasLV_DCVoltageSource = true;
                    HasLV_ACCurrentSource = true;
                    HasLV_DCCurrentSource = true;
                    // Only the M7200 gets a DFR source and DFR support; SupportsDFR_GST is left
                    // false for both models.
                    HasLV_DFRSource = (eDefaultCapabilities == DefaultCapacilities.M7200) ? true : false;
                    SupportsDFR = (eDefaultCapabilities == DefaultCapacilities.M7200) ? true : false;
                    LVSourceLeads = 4;
                    LVMeasurementLeads = 3;

                    // Restates the field initializers explicitly, so this preset always sets
                    // 0.0001 to 1000 whatever the field defaults are.
                    MinFrequency = 0.0001;
                    MaxFrequency = 1000;
                    break;

                // The M5400 and M5500 presets are identical apart from InstrumentType: a 0 to 25
                // HV AC range, no HV power factor and no LV AC source.
                case DefaultCapacilities.M5400:
                    HVPowerFactorCapable = false;
                    MaxHV_ACVoltage = 25.0;
                    MinHV_ACVoltage = 0.0;
                    CapabilitiesSpecifiedHVLeads = 1;
                    HasLV_ACVoltageSource = false;
                    LVMeasurementLeads = 2;
                    InstrumentType = "M5400";
                    break;

                case DefaultCapacilities.M5500:
                    HVPowerFactorCapable = false;
                    MaxHV_ACVoltage = 25.0;
                    MinHV_ACVoltage = 0.0;
                    CapabilitiesSpecifiedHVLeads = 1;
                    HasLV_ACVoltageSource = false;
                    LVMeasurementLeads = 2;
                    InstrumentType = "M5500";
                    break;
            }
        }



        #endregion

        //-----------------------------------------------------------//
        #region Properties
        
        #region Voltage/Current Capabilities
        public bool HVPowerFactorCapable
        {
            get { return m_bHVPowerFactorCapable; }
            set { m_bHVPowerFactorCapable = value; }
        }

        public double MaxHV_ACVoltage
        {
            get { return m_dMaxHV_ACVoltage; }
            set { m_dMaxHV_ACVoltage = value; }
        }

        /// <summary>
        /// Derived and read-only: 12000 in MaxHV_ACVoltage reads as 12.0 here.
        /// </summary>
        public double MaxHV_ACVoltage_kV
        {
            get { return (MaxHV_ACVoltage / 1000.0); }
        }
        
        public double MinHV_ACVoltage
        {
            get { return m_dMinHV_ACVoltage; }
            set { m_dMinHV_ACVoltage = value; }
        }

        /// <summary>
        /// Uses the same scaling as the maximum, so an M7x00 minimum of 250 reads as 0.25.
        /// </summary>
        public double MinHV_ACVoltage_kV
        {
            get { return (MinHV_ACVoltage / 1000.0); }
        }

        public double MaxLV_DFR_ACVoltage
        {
            get { return m_dMaxLV_DFR_ACVoltage; }
            set { m_dMaxLV_DFR_ACVoltage = value; }
        }

        public double MinLV_DFR_ACVoltage
        {
            get { return m_dMinLV_DFR_ACVoltage; }
            set { m_dMinLV_DFR_ACVoltage = value; }
        }

        public double MaxLV_ACVoltage
        {
            get { return m_dMaxLV_ACVoltage; }
            set { m_dMaxLV_ACVoltage = value; }
        }
        
        public double MinLV_ACVoltage
        {
            get { return m_dMinLV_ACVoltage; }
            set { m_dMinLV_ACVoltage = value; }
        }

        public double Max_DCVoltage
        {
            get { return m_dMax_DCVoltage; }
            set { m_dMax_DCVoltage = value; }
        }
       
        public double Min_DCVoltage
        {
            get { return m_dMin_DCVoltage; }
            set { m_dMin_DCVoltage = value; }
        }

        public double Max_DCAmps
        {
            get { return m_dMax_DCAmps; }
            set { m_dMax_DCAmps = value; }
        }

        public double Min_DCAmps
        {
            get { return m_dMin_DCAmps; }
            set { m_dMin_DCAmps = value; }
        }
        
        public int CapabilitiesSpecifiedHVLeads
        {
            get { return m_iCapabilitiesSpecifiedHVLeads; }
            set { m_iCapabilitiesSpecifiedHVLeads = value; }
        }

        public bool HasLV_ACVoltageSource
        {
            get { return m_bHasLV_ACVoltageSource; }
            set { m_bHasLV_ACVoltageSource = value; }
        }

        public bool HasLV_DCVoltageSource
        {
            get { return m_bHasLV_DCVoltageSource; }
            set { m_bHasLV_DCVoltageSource = value; }
        }

        public bool HasLV_ACCurrentSource
        {
            get { return m_bHasLV_ACCurrentSource; }
            set { m_bHasLV_ACCurrentSource = value; }
        }

        public bool HasLV_DCCurrentSource
        {
            get { return m_bHasLV_DCCurrentSource; }
            set { m_bHasLV_DCCurrentSource = value; }
        }

        public bool HasLV_DFRSource
        {
            get { return m_bHasLV_DFRSource; }
            set { m_bHasLV_DFRSource = value; }
        }

        public bool SupportsDFR
        {
            get { return m_bSupportsDFR; }
            set { m_bSupportsDFR = value; }
        }

        public bool SupportsDFR_GST
        {
            get { return m_bSupportsDFR_GST; }
            set { m_bSupportsDFR_GST = value; }
        }

        public int LVSourceLeads
        {
            get { return m_iLVSourceLeads; }
            set { m_iLVSourceLeads = value; }
        }

        public int LVMeasurementLeads
        {
            get { return m_iLVMeasurementLeads; }
            set { m_iLVMeasurementLeads = value; }
        }

        public string InstrumentType
        {
            get { return m_sInstrumentType; }
            set { m_sInstrumentType = value; }
        }

        /// <summary>
        /// Returns the live array, so callers that write into it change this instance's contents.
        /// </summary>
        public byte[] FutureUse
        {
            get { return m_abFutureUse; }
            set { m_abFutureUse = value; }
        }
        
        public double MinFrequency
        {
            get { return m_dMinFrequency; }
            set { m_dMinFrequency = value;}
        }

        public double MaxFrequency
        {
            get { return m_dMaxFrequency; }
            set { m_dMaxFrequency = value;}
        }
        public int UserSpecifiedHVLeads
        {
            get
            {
                return m_iUserSpecifiedHVLeads;
            }
            set
            {
                m_iUserSpecifiedHVLeads = value;
            }
        }

        public bool IsM4100
        {
            get
            {
                // String == is an ordinal, case-sensitive comparison, so "m4100" or a padded name
                // does not match.
                return InstrumentType == "M4100"; 
            }
        }

        public bool IsM5400
        {
            get
            {
                return InstrumentType == "M5400";
            }
        }

        public bool IsM5500
        {
            get
            {
                return InstrumentType == "M5500";
            }
        }

        public bool IsM7100
        {
            get
            {
                return InstrumentType == "M7100";
            }
        }

        public bool IsM7200
        {
            get
            {
                return InstrumentType == "M7200";
            }
        }

        /// <summary>
        /// True for either of the two models that share the M7x00 preset.
        /// </summary>
        public bool IsM7x00
        {
            get
            {
                return IsM7100 || IsM7200;
            }
        }
        /// <summary>
        /// Depends only on the user-specified count, not CapabilitiesSpecifiedHVLeads, so an M7x00
        /// preset with 2 capability leads still reads false until UserSpecifiedHVLeads is set to 2.
        /// </summary>
        public bool IsDualHV
        {
            get
            {
                return UserSpecifiedHVLeads == 2;
            }
        }
       
        #endregion

        #endregion

        /// <summary>
        /// Nested in the class, so callers write InstrumentCapabilities.DefaultCapacilities;
        /// Undefined is the first member and so is the value of default(DefaultCapacilities).
        /// </summary>
        public enum DefaultCapacilities
        {
            Undefined,
            M4100,
            M7100,
            M7200,
            M5400,
            M5500,
            M420,
            M5300,
        };
    }
}
