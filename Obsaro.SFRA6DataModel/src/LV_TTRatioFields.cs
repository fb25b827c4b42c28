/*
 * Holds one turns-ratio test: setup values (winding voltages, benchmark ratio, tap changer
 * references, ids and positions) and results (limits, three sets of measured values and their
 * circuit descriptions). XmlSerializer maps each property to an attribute, except TapChangers,
 * which is a child element, and the circuit descriptions, which live only in memory.
 * Double.MinValue marks an unset double, and DefaultValue decides which unset values are left out
 * of the XML. Copy is the only logic: it always carries the setup values and adds the results only
 * when asked. None of the setters check their input, so any range rules must be kept by the
 * callers.
 */
using System;
using System.ComponentModel;
using Obsaro.DtaCommon;

namespace Obsaro.SFRA6DataModel
{
    /// <summary>
    /// Turns-ratio test record with up to three measurement sets, numbered 1 to 3. Double.MinValue
    /// marks any value as not set.
    /// </summary>
    public class LV_TTRatioFields : TestBase, ICopyApparatus<LV_TTRatioFields>
    {
        /// <summary>
        /// Any value is stored as given, with no range or unit check; to mark this as unset again a
        /// caller must assign Double.MinValue itself.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute( "hv-volt" )]
        public double HVWindingVolts
        {
            get { return m_dHVWindingVolts; }
            set { m_dHVWindingVolts = value; }
        }

        [System.Xml.Serialization.XmlAttribute( "lv-volt" )]
        public double LVWindingVolts
        {
            get { return m_dLVWindingVolts; }
            set { m_dLVWindingVolts = value; }
        }

        /// <summary>
        /// Copy carries this value with the setup values even when results are dropped, unlike
        /// Ratio1 to Ratio3, which are copied only with bIncludeResults.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute( "benchmark-ratio" )]
        public double BenchmarkRatio
        {
            get { return m_dBenchmarkRatio; }
            set { m_dBenchmarkRatio = value; }
        }

        /// <summary>
        /// A limit left at Double.MinValue is omitted from the XML and reads back as unset.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute( "min-limit" )]
        [DefaultValue( Double.MinValue )]
        public double MinLimit
        {
            get { return m_dMinLimit; }
            set { m_dMinLimit = value; }
        }

        /// <summary>
        /// Copy treats both limits as results, so a copy made without results has no limits even
        /// though its benchmark ratio is kept.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute( "max-limit" )]
        [DefaultValue( Double.MinValue )]
        public double MaxLimit
        {
            get { return m_dMaxLimit; }
            set { m_dMaxLimit = value; }
        }

        /// <summary>
        /// Each measurement set holds HV and LV kV, ratio, deviation, angle and power factor. A
        /// field still at its default of Double.MinValue is not written to the XML.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute( "hv-measuredkv-1" )]
        [DefaultValue( Double.MinValue )]
        public double HVMeasuredkV1
        {
            get { return m_dHVMeasuredkV1; }
            set { m_dHVMeasuredkV1 = value; }
        }

        [System.Xml.Serialization.XmlAttribute( "lv-measuredkv-1" )]
        [DefaultValue( Double.MinValue )]
        public double LVMeasuredkV1
        {
            get { return m_dLVMeasuredkV1; }
            set { m_dLVMeasuredkV1 = value; }
        }

        [System.Xml.Serialization.XmlAttribute( "ratio-1" )]
        [DefaultValue( Double.MinValue )]
        public double Ratio1
        {
            get { return m_dRatio1; }
            set { m_dRatio1 = value; }
        }

        [System.Xml.Serialization.XmlAttribute( "deviation-1" )]
        [DefaultValue( Double.MinValue )]
        public double Deviation1
        {
            get { return m_dDeviation1; }
            set { m_dDeviation1 = value; }
        }

        [System.Xml.Serialization.XmlAttribute( "angle-1" )]
        [DefaultValue( Double.MinValue )]
        public double Angle1
        {
            get { return m_dAngle1; }
            set { m_dAngle1 = value; }
        }

        [System.Xml.Serialization.XmlAttribute( "pf-1" )]
        [DefaultValue( Double.MinValue )]
        public double PF1
        {
            get { return m_dPF1; }
            set { m_dPF1 = value; }
        }

        /// <summary>
        /// The second set follows the same pattern as the first: every field is an independent
        /// double, and nothing checks that a whole set is filled in together.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute( "hv-measuredkv-2" )]
        [DefaultValue( Double.MinValue )]
        public double HVMeasuredkV2
        {
            get { return m_dHVMeasuredkV2; }
            set { m_dHVMeasuredkV2 = value; }
        }

        [System.Xml.Serialization.XmlAttribute( "lv-measuredkv-2" )]
        [DefaultValue( Double.MinValue )]
        public double LVMeasuredkV2
        {
            get { return m_dLVMeasuredkV2; }
            set { m_dLVMeasuredkV2 = value; }
        }

        [System.Xml.Serialization.XmlAttribute( "ratio-2" )]
        [DefaultValue( Double.MinValue )]
        public double Ratio2
        {
            get { return m_dRatio2; }
            set { m_dRatio2 = value; }
        }

        [System.Xml.Serialization.XmlAttribute( "deviation-2" )]
        [DefaultValue( Double.MinValue )]
        public double Deviation2
        {
            get { return m_dDeviation2; }
            set { m_dDeviation2 = value; }
        }

        [System.Xml.Serialization.XmlAttribute( "angle-2" )]
        [DefaultValue( Double.MinValue )]
        public double Angle2
        {
            get { return m_dAngle2; }
            set { m_dAngle2 = value; }
        }

        [System.Xml.Serialization.XmlAttribute( "pf-2" )]
        [DefaultValue( Double.MinValue )]
        public double PF2
        {
            get { return m_dPF2; }
            set { m_dPF2 = value; }
        }

        [System.Xml.Serialization.XmlAttribute( "hv-measuredkv-3" )]
        [DefaultValue( Double.MinValue )]
        public double HVMeasuredkV3
        {
            get { return m_dHVMeasuredkV3; }
            set { m_dHVMeasuredkV3 = value; }
        }

        [System.Xml.Serialization.XmlAttribute( "lv-measuredkv-3" )]
        [DefaultValue( Double.MinValue )]
        public double LVMeasuredkV3
        {
            get { return m_dLVMeasuredkV3; }
            set { m_dLVMeasuredkV3 = value; }
        }

        [System.Xml.Serialization.XmlAttribute( "ratio-3" )]
        [DefaultValue( Double.MinValue )]
        public double Ratio3
        {
            get { return m_dRatio3; }
            set { m_dRatio3 = value; }
        }

        [System.Xml.Serialization.XmlAttribute( "deviation-3" )]
        [DefaultValue( Double.MinValue )]
        public double Deviation3
        {
            get { return m_dDeviation3; }
            set { m_dDeviation3 = value; }
        }

        [System.Xml.Serialization.XmlAttribute( "angle-3" )]
        [DefaultValue( Double.MinValue )]
        public double Angle3
        {
            get { return m_dAngle3; }
            set { m_dAngle3 = value; }
        }

        [System.Xml.Serialization.XmlAttribute( "pf-3" )]
        [DefaultValue( Double.MinValue )]
        public double PF3
        {
            get { return m_dPF3; }
            set { m_dPF3 = value; }
        }

        /// <summary>
        /// Written as a child element rather than an attribute; Copy gives the new record its own
        /// copy of it.
        /// </summary>
        [System.Xml.Serialization.XmlElement( "tc-references" )]
        public TapChangerReferences TapChangers
        {
            get { return m_oTCReferences; }
            set { m_oTCReferences = value; }
        }

        /// <summary>
        /// There is no DefaultValue here, so Guid.Empty is still written to the XML when no DETC is
        /// linked, and it reads back as Guid.Empty.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute( "detc-id" )]
        public Guid DETCId
        {
            get { return m_oDETCId; }
            set { m_oDETCId = value; }
        }

        /// <summary>
        /// Both ids and both positions count as setup, so Copy carries them whether or not results
        /// are included.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute( "ltc-id" )]
        public Guid LTCId
        {
            get { return m_oLTCId; }
            set { m_oLTCId = value; }
        }

        /// <summary>
        /// A position of -1 means no tap position has been chosen and is left out of the XML.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute( "detc-position" )]
        [DefaultValue( -1 )]  
        public int DETCPosition
        {
            get { return m_iDETCPosition; }
            set { m_iDETCPosition = value; }
        }

        /// <summary>
        /// DefaultValue(-1) leaves the attribute out only when the value is exactly -1; any other
        /// value, including a start value taken from DataModel, is written.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute( "ltc-position" )]
        [DefaultValue( -1 )]
        public int LTCPosition
        {
            get { return m_iLTCPosition; }
            set { m_iLTCPosition = value; }
        }

        /// <summary>
        /// The circuit descriptions are not saved to XML, so after a reload they fall back to
        /// Explicit.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public ECircuitDescription CircuitDescription1
        {
            get { return m_eCircuitDescription1; }
            set { m_eCircuitDescription1 = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        public ECircuitDescription CircuitDescription2
        {
            get { return m_eCircuitDescription2; }
            set { m_eCircuitDescription2 = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        public ECircuitDescription CircuitDescription3
        {
            get { return m_eCircuitDescription3; }
            set { m_eCircuitDescription3 = value; }
        }

        /// <summary>
        /// The winding voltages and benchmark ratio have no DefaultValue, so Double.MinValue is
        /// written out for them when unset; the limits and results are omitted instead.
        /// </summary>
        private double m_dHVWindingVolts = Double.MinValue;
        private double m_dLVWindingVolts = Double.MinValue;
        private double m_dBenchmarkRatio = Double.MinValue;
        private double m_dMinLimit = Double.MinValue;
        private double m_dMaxLimit = Double.MinValue;

        private double m_dHVMeasuredkV1 = Double.MinValue;
        private double m_dLVMeasuredkV1 = Double.MinValue;
        private double m_dRatio1        = Double.MinValue;
        private double m_dDeviation1     = Double.MinValue;
        private double m_dAngle1        = Double.MinValue;
        private double m_dPF1           = Double.MinValue;

        private double m_dLVMeasuredkV2 = Double.MinValue;
        private double m_dHVMeasuredkV2 = Double.MinValue;
        private double m_dRatio2        = Double.MinValue;
        private double m_dDeviation2    = Double.MinValue;
        private double m_dAngle2        = Double.MinValue;
        private double m_dPF2           = Double.MinValue;

        private double m_dHVMeasuredkV3 = Double.MinValue;
        private double m_dLVMeasuredkV3 = Double.MinValue;
        private double m_dRatio3        = Double.MinValue;
        private double m_dDeviation3    = Double.MinValue;
        private double m_dAngle3        = Double.MinValue;
        private double m_dPF3           = Double.MinValue;

        /// <summary>
        /// A new record and any copy made without results both start at Explicit.
        /// </summary>
        private ECircuitDescription m_eCircuitDescription1 = ECircuitDescription.Explicit;
        private ECircuitDescription m_eCircuitDescription2 = ECircuitDescription.Explicit;
        private ECircuitDescription m_eCircuitDescription3 = ECircuitDescription.Explicit;

        /// <summary>
        /// Each record gets its own collection at construction, so TapChangers is not null unless a
        /// caller or the XML reader assigns null; Copy calls Copy on it without a null check.
        /// </summary>
        private TapChangerReferences m_oTCReferences = new TapChangerReferences();
        private Guid m_oDETCId = Guid.Empty;
        private Guid m_oLTCId = Guid.Empty;
        /// <summary>
        /// The start positions come from DataModel constants rather than a literal, so whether they
        /// match the DefaultValue of -1 depends on those constants.
        /// </summary>
        private int m_iDETCPosition = DataModel.NO_DETC_POSITION;
        private int m_iLTCPosition = DataModel.NO_LTC_POSITION;

        /// <summary>
        /// RequestedTestkV comes from TestBase; a new record starts at 0 rather than at the unset
        /// marker.
        /// </summary>
        public LV_TTRatioFields( ) 
        {
            // Because this is set to 0 and not Double.MinValue, a new record already has a
            // requested voltage that looks like a real value.
            RequestedTestkV = 0.00;
       }

        /// <summary>
        /// Setup fields are always carried over. Measured values, the limits worked out with them
        /// and circuit descriptions are copied only with bIncludeResults; otherwise they stay at
        /// their defaults.
        /// </summary>
        public LV_TTRatioFields Copy(DataModel oModel, bool bIncludeResults)
        {
            // The new record starts with every default: doubles at Double.MinValue, descriptions
            // at Explicit, and a fresh tap changer collection. Anything not assigned below keeps
            // that default.
            LV_TTRatioFields oNewRecord = new LV_TTRatioFields();
            // BasicCopy handles the TestBase fields and runs before the fields of this class are
            // set.
            BasicCopy(oNewRecord, oModel, bIncludeResults);
            // These fields are written directly, which has the same effect as going through their
            // setters, since the setters do nothing else.
            oNewRecord.m_iDETCPosition  = this.m_iDETCPosition;
            oNewRecord.m_iLTCPosition   = this.m_iLTCPosition;
            oNewRecord.m_oDETCId        = this.m_oDETCId;
            oNewRecord.m_oLTCId         = this.m_oLTCId;
            // The winding voltages and the benchmark ratio count as setup, so a copy made for a
            // new test keeps its ratings.
            oNewRecord.m_dHVWindingVolts  = this.m_dHVWindingVolts;
            oNewRecord.m_dBenchmarkRatio  = this.m_dBenchmarkRatio;
            oNewRecord.m_dLVWindingVolts = this.m_dLVWindingVolts;

            // A separate copy is made so that editing tap changers on the new record leaves this
            // one unchanged.
            oNewRecord.m_oTCReferences  = this.TapChangers.Copy();
            // For example, if this record has Ratio1 = 12.5 and MinLimit = 12.4, a copy without
            // results has both at Double.MinValue, while HVWindingVolts and the tap changer
            // references still match this record.
            if (bIncludeResults)
            {
                // The limits are set through their fields and the measured values through their
                // properties; both give the same result.
                oNewRecord.m_dMinLimit        = this.m_dMinLimit;
                oNewRecord.m_dMaxLimit        = this.m_dMaxLimit;
                oNewRecord.HVMeasuredkV1 = this.HVMeasuredkV1;
                oNewRecord.HVMeasuredkV2 = this.HVMeasuredkV2;
                oNewRecord.HVMeasuredkV3 = this.HVMeasuredkV3;
                oNewRecord.LVMeasuredkV1 = this.LVMeasuredkV1;
                oNewRecord.LVMeasuredkV2 = this.LVMeasuredkV2;
                oNewRecord.LVMeasuredkV3 = this.LVMeasuredkV3;
                oNewRecord.Ratio1        = this.Ratio1;
                oNewRecord.Ratio2        = this.Ratio2;
                oNewRecord.Ratio3        = this.Ratio3;
                oNewRecord.Deviation1     = this.Deviation1;
                oNewRecord.Deviation2     = this.Deviation2;
                oNewRecord.Deviation3     = this.Deviation3;
                oNewRecord.Angle1        = this.Angle1;
                oNewRecord.Angle2        = this.Angle2;
                oNewRecord.Angle3        = this.Angle3;
                oNewRecord.PF1           = this.PF1;
                oNewRecord.PF2           = this.PF2;
                oNewRecord.PF3           = this.PF3;

                // The circuit descriptions are not in the XML, so a record loaded from a file
                // passes Explicit on here, whatever description it had when it was saved.
                oNewRecord.CircuitDescription1 = this.CircuitDescription1;
                oNewRecord.CircuitDescription2 = this.CircuitDescription2;
                oNewRecord.CircuitDescription3 = this.CircuitDescription3;
            }
            // The caller owns the returned record; nothing in it is linked back to this one except
            // through the model passed to BasicCopy.
            return oNewRecord;
        }
    }
}
