/*
 * Shared base for DFR tests. It holds the sweep settings, temperatures, lead assignments and
 * result list that XmlSerializer writes as attributes and elements, and it estimates run time from
 * a fixed table of frequency bands. The lead properties all edit the one M7CableStates object and
 * clear competing leads first, so at most one lead is left energized and the measure choices
 * exclude each other. CalculateTestTimeEstimateInHours builds the frequency list and sums
 * CalculateEstimatedTimeInSecondsForFrequency over it, and that method reads SettlingTime or
 * NumberOfCycles from the band table. Derived Copy methods create a fresh instance and fill it
 * through BasicCopy.
 */
using System;
using System.Collections.Generic;
using Obsaro.SFRA6DataModel.model.Tests;
using System.Xml.Serialization;
using Obsaro.DtaCommon;
using Obsaro.Preferences;

namespace Obsaro.SFRA6DataModel
{
    public abstract class DfrTestBase : TestBase
    {
        /// <summary>
        /// Outer frequency limits, in Hz, handed to DfrFrequencyHelper.GetDfrFrequencies together
        /// with the chosen start and stop values.
        /// </summary>
        public const double DEFAULT_START_FREQUENCY = (1.0 * 1000); // in Hz
        public const double DEFAULT_STOP_FREQUENCY = (0.0001); // in Hz
        public const int MINIMUM_PERCENTOFCYCLE = 10;
        public const int DFR_FULLCYCLE_COUNTER = 1024;
        public const int MAXIMUM_PERCENTOFCYCLE = 95;
        /// <summary>
        /// Initial PercentOfCycle; in bands whose cycle count is -1 it yields 25 / 100.0 = 0.25
        /// cycles.
        /// </summary>
        public const int DEFAULT_PERCENTOFCYCLE = 25;
        private const double DEFAULT_GEOMETRICALCAP = 106; // 106pF

        /// <summary>
        /// Band table read by SettlingTime, NumberOfCycles and the retry and continue lookups. The
        /// columns of each row are: lower bound (exclusive), upper bound (inclusive), full-sweep
        /// cycles, full-sweep settling seconds, fast cycles, fast settling seconds,
        /// continue-for-full-cycle flag, retry flag. The bands run without gaps from
        /// Double.MinValue to Double.MaxValue, so every finite frequency lands in exactly one row,
        /// and each lookup takes the first match. A cycle count of -1.0 means use PercentOfCycle
        /// instead. Bands above 1 Hz give settling seconds with zero cycles, and bands at or below
        /// 1 Hz give cycles with zero seconds.
        /// </summary>
        private List<DfrFrequencySlot> m_oDfrFrequencySlotList = new List<DfrFrequencySlot>
        {
                new DfrFrequencySlot (Double.MinValue, 0.00022,     1.0,   0,  -1.0,  0,  true,   false),
                new DfrFrequencySlot (0.00022, 0.00316,             1.0,   0,  -1.0,  0,  true,   true),
                new DfrFrequencySlot (0.00316, 0.01,                1.0,   0,  -1.0,  0,  true,   true),
                new DfrFrequencySlot (0.01, 0.0316,                 1.0,   0,  -1.0,  0,  true,   true),
                new DfrFrequencySlot (0.0316, 0.1,                  1.0,   0,   1.0,  0,  false,  true),
                new DfrFrequencySlot (0.1, 0.316,                   5.0,   0,   5.0,  0,  false,  true),
                new DfrFrequencySlot (0.316, 1.0,                   10.0,  0,   10.0, 0,  false,  true),
                new DfrFrequencySlot (1.0, 3.16,                    0.0,   20,  0.0,  20, false,  false),
                new DfrFrequencySlot (3.16, 10.0,                   0.0,   10,  0.0,  10, false,  false),
                new DfrFrequencySlot (10.0, 31.6,                   0.0,   6,   0.0,  6,  false,  false),
                new DfrFrequencySlot (31.6, 100.0,                  0.0,   6,   0.0,  6,  false,  false),
                new DfrFrequencySlot (100.0, 316.0,                 0.0,   6,   0.0,  6,  false,  false),
                new DfrFrequencySlot (316.0, Double.MaxValue,       0.0,   6,   0.0,  6,  false,  false)
        };


        /// <summary>
        /// Every lead property below edits this object; the M7CableStates setter and BasicCopy
        /// replace it rather than edit it.
        /// </summary>
        private M7CableStates m_oM7CableStates = new M7CableStates();
        private string m_sInsulation = "";
        /// <summary>
        /// The temperature and frequency fields start at Double.MinValue rather than 0, and since
        /// no DefaultValue attribute is set on them here, XmlSerializer writes that value out as
        /// well.
        /// </summary>
        private double m_dTemperature = Double.MinValue;
        private double m_dStartFrequency = Double.MinValue;
        private double m_dStopFrequency = Double.MinValue;
        /// <summary>
        /// Int32.MinValue is widened into these long fields as their starting value.
        /// </summary>
        private long m_lSecondsEstimated = Int32.MinValue;
        private long m_lSecondsCompleted = Int32.MinValue;
        /// <summary>
        /// Stays null until set, and is passed to the frequency helper as is.
        /// </summary>
        private double[] m_dFrequencyPoints;

        private double m_dGeometricCapacitance = DEFAULT_GEOMETRICALCAP;

        private DFRTestConditions m_oInitialTestConditions = new DFRTestConditions();
        private DFRTestConditions m_oFinalTestConditions = new DFRTestConditions();

        private List<model.Tests.DfrResultsBase> m_oDfrResults = new List<model.Tests.DfrResultsBase>();
        private bool m_bUseKnownGeometricCapacitance = false;

        /// <summary>
        /// Also overwritten whenever Temperature is set.
        /// </summary>
        private double m_dInsTemperature = Double.MinValue;
        private bool m_bUseInsulationTemp = false;
        private bool m_bUserCondOilTemp = false;
        private bool m_bUserPfDfOilTemp = false;
        private double m_dConductivityOilTemp = Double.MinValue;
        private double m_dPfDfOilTemp = Double.MinValue;
        /// <summary>
        /// Picks the fast columns of the band table in every estimate; true by default.
        /// </summary>
        private bool m_bFastDFR = true;
        private int m_iPercentOfCycle = DEFAULT_PERCENTOFCYCLE;
        /// <summary>
        /// Stored value only; CalculateTestTimeEstimateInHours returns its result without writing
        /// it here.
        /// </summary>
        private double m_dTestTimeEstimateInHours = 0;
        /// <summary>
        /// Holds -1 until a caller assigns a row, and is never serialized.
        /// </summary>
        [XmlIgnore]
        public int DisplayRowNum { get; set; } = -1;

        //
        // results getter/setters
        //

        [XmlElement("dfr-test-results")]
        public List<model.Tests.DfrResultsBase> DfrTestResults
        {
            get
            {
                return (m_oDfrResults);
            }
            set
            {
                m_oDfrResults = value;
            }
        }


        [XmlElement("initial-test-conditions")]
        public DFRTestConditions InitialTestConditions
        {
            get
            {
                return (m_oInitialTestConditions);
            }
            set
            {
                m_oInitialTestConditions = value;
            }
        }


        [XmlElement("final-test-conditions")]
        public DFRTestConditions FinalTestConditions
        {
            get
            {
                return (m_oFinalTestConditions);
            }
            set
            {
                m_oFinalTestConditions = value;
            }
        }


        [XmlElement("m7-cablestates")]
        public M7CableStates M7CableStates
        {
            get
            {
                return (m_oM7CableStates);
            }
            set
            {
                m_oM7CableStates = value;
            }
        }


        [XmlAttribute("insulation")]
        public string Insulation
        {
            get
            {
                return (m_sInsulation);
            }
            set
            {
                m_sInsulation = value;
            }
        }


        [XmlAttribute("temp")]
        public double Temperature
        {
            get
            {
                return m_dTemperature;
            }
            // Also sets InsulationTemperature. Since InsulationTemperature is XmlIgnore, reading
            // the temp attribute is the only way the XML restores it.
            set
            {
                m_dTemperature = m_dInsTemperature = value;
            }
        }


        [XmlAttribute("start-frequency")]
        public double StartFrequency
        {
            get
            {
                return m_dStartFrequency;
            }
            set
            {
                m_dStartFrequency = value;
            }
        }

        [XmlAttribute("stop-frequency")]
        public double StopFrequency
        {
            get
            {
                return m_dStopFrequency;
            }
            set
            {
                m_dStopFrequency = value;
            }
        }

        [XmlAttribute("user-frequency")]
        public double[] FrequencyPoints
        {
            get
            {
                return m_dFrequencyPoints;
            }
            set
            {
                m_dFrequencyPoints = value;
            }
        }


        [XmlAttribute("time-estimated")]
        public long TimeEstimated
        {
            get
            {
                return m_lSecondsEstimated;
            }
            set
            {
                m_lSecondsEstimated = value;
            }
        }


        [XmlAttribute("time-completed")]
        public long TimeCompleted
        {
            get
            {
                return m_lSecondsCompleted;
            }
            set
            {
                m_lSecondsCompleted = value;
            }
        }


        [XmlAttribute("use-known-geom-cap")]
        public bool UseKnownGeometricCapacitance
        {
            get
            {
                return (m_bUseKnownGeometricCapacitance);
            }
            set
            {
                m_bUseKnownGeometricCapacitance = value;
            }
        }

        [XmlAttribute("geometrical-capacitance")]
        public double GeometricalCapacitance
        {
            get
            {
                return (m_dGeometricCapacitance);
            }
            set
            {
                m_dGeometricCapacitance = value;
            }
        }

        [XmlAttribute("fast-dfr")]
        public bool FastDFR
        {
            get
            {
                return (m_bFastDFR);
            }
            set
            {
                m_bFastDFR = value;
            }
        }

        /// <summary>
        /// Stored as given; in -1 bands NumberOfCycles uses value / 100.0 as the cycle count, so 50
        /// means half a cycle.
        /// </summary>
        [XmlAttribute("percent-of-cycle")]
        public int PercentOfCycle
        {
            get
            {
                return (m_iPercentOfCycle);
            }
            set
            {
                m_iPercentOfCycle = value;
            }
        }

        [XmlAttribute("test-time-estimate-in-hours")]
        public double TestTimeEstimateInHours
        {
            get
            {
                return m_dTestTimeEstimateInHours;
            }
            set
            {
                m_dTestTimeEstimateInHours = value;
            }
        }

        /// <summary>
        /// True as soon as the list holds any entry, including the initialization entries that
        /// NonInitializationTestResultsCount leaves out.
        /// </summary>
        [XmlIgnore]
        public bool TestCompleted
        {
            get
            {
                if (DfrTestResults.Count > 0)
                    return true;
                return (false);
            }
        }

        public DfrTestBase()
        {
            // Every DFR test starts with the inherited RequestedTestkV at 0.14.
            RequestedTestkV = 0.14;
        }


        /// <summary>
        /// Copies this test's settings into oNewTest after the base class has copied its own
        /// fields, and returns oNewTest so derived Copy methods can fill a fresh instance.
        /// Temperatures, test conditions and results are copied only when bIncludeResults is true;
        /// otherwise oNewTest keeps its own values for them.
        /// </summary>
        public DfrTestBase BasicCopy (DfrTestBase oNewTest, DataModel oModel, bool bIncludeResults)
        {
            base.BasicCopy (oNewTest, oModel, bIncludeResults);

            // The cable states are copied through M7CableStates.Copy instead of assigning the
            // reference.
            oNewTest.m_oM7CableStates = m_oM7CableStates.Copy ();
            oNewTest.m_sInsulation = m_sInsulation;
            oNewTest.m_dStartFrequency = m_dStartFrequency;
            oNewTest.m_dStopFrequency = m_dStopFrequency;
            
            oNewTest.m_bUseKnownGeometricCapacitance = this.m_bUseKnownGeometricCapacitance;
            oNewTest.m_bUseInsulationTemp = this.m_bUseInsulationTemp;
            oNewTest.m_bUserCondOilTemp = this.m_bUserCondOilTemp;
            oNewTest.m_bUserPfDfOilTemp = this.m_bUserPfDfOilTemp;
            oNewTest.m_dGeometricCapacitance = this.m_dGeometricCapacitance;
            oNewTest.m_dConductivityOilTemp = this.m_dConductivityOilTemp;
            oNewTest.m_dPfDfOilTemp = this.m_dPfDfOilTemp;
            oNewTest.m_bFastDFR = this.m_bFastDFR;
            oNewTest.m_iPercentOfCycle = this.m_iPercentOfCycle;
            oNewTest.m_dTestTimeEstimateInHours = this.m_dTestTimeEstimateInHours;

            // A new array is filled element by element, so later edits to one test's points don't
            // reach the other; when FrequencyPoints is null the copy's array is left as it was.
            if (FrequencyPoints != null)
            {
                oNewTest.FrequencyPoints = new double[FrequencyPoints.Length];
                for (int x = 0; x < FrequencyPoints.Length; x++)
                    oNewTest.FrequencyPoints[x] = FrequencyPoints[x];
            }

            //
            // copy the Results if they asked
            //
            if (bIncludeResults)
            {
                // Both temperature fields are set directly, because assigning Temperature would
                // also overwrite the insulation temperature with the same value.
                oNewTest.m_dTemperature = m_dTemperature;
                oNewTest.m_dInsTemperature = m_dInsTemperature;
                oNewTest.InitialTestConditions = InitialTestConditions.Copy (oModel, bIncludeResults);
                oNewTest.FinalTestConditions = FinalTestConditions.Copy (oModel, bIncludeResults);

                // Each result is copied into a new DfrResultsBase and appended, so the copy's list
                // keeps the original order.
                foreach (var oResults in m_oDfrResults)
                {
                    var oNewDfrResults = new model.Tests.DfrResultsBase ();
                    oNewTest.m_oDfrResults.Add (oResults.BasicCopy (oNewDfrResults, oModel, bIncludeResults));
                }

            }

            return oNewTest;
        }


        public ECircuitDescription GetCircuitDescription (EHVMode eHVMode)
        {
            // Only ModeI and ModeII derive a circuit from the lead states; every other mode gives
            // UnknownCircuit.
            switch (eHVMode)
            {
                case EHVMode.ModeI:
                case EHVMode.ModeII:
                    return M7CableStates.GetECircuitDescriptionFromLeads ();

                default:
                    return ECircuitDescription.UnknownCircuit;
            }
        }


        [XmlIgnore]
        public bool UseInsulationTemperature
        {
            get
            {
                return m_bUseInsulationTemp;
            }
            set
            {
                m_bUseInsulationTemp = value;
            }
        }

        [XmlIgnore]
        public double InsulationTemperature
        {
            get
            {
                return m_dInsTemperature;
            }
            set
            {
                m_dInsTemperature = value;
            }
        }


        [XmlIgnore]
        public bool UserConductivityOilTemp
        {
            get
            {
                return m_bUserCondOilTemp;
            }
            set
            {
                m_bUserCondOilTemp = value;
            }
        }

        [XmlIgnore]
        public bool UserPfDfOilTemp
        {
            get
            {
                return m_bUserPfDfOilTemp;
            }
            set
            {
                m_bUserPfDfOilTemp = value;
            }
        }
        [XmlIgnore]
        public double ConductivityOilTemp
        {
            get
            {
                return m_dConductivityOilTemp;
            }
            set
            {
                m_dConductivityOilTemp = value;
            }
        }
        [XmlIgnore]
        public double PfDfOilTemp
        {
            get
            {
                return m_dPfDfOilTemp;
            }
            set
            {
                m_dPfDfOilTemp = value;
            }
        }


        [XmlIgnore]
        public string EnergizeLead
        {
            // Reports the first of LV1, LV2 and LV3 found energized, in that order, or an empty
            // string; an energized LVN also reads as empty.
            get
            {
                if (M7CableStates.LV1 == ECableStates.EV)
                    return "LV1";
                if (M7CableStates.LV2 == ECableStates.EV)
                    return "LV2";
                if (M7CableStates.LV3 == ECableStates.EV)
                    return "LV3";
                return "";
            }

            // Clears every energized lead, LVN included, then energizes the named one. Any other
            // string, such as "LVN" or "", leaves no lead energized, and a named lead that was in
            // measure state is switched to energize.
            set
            {
                ResetEnergizeCables ();

                if (value == "LV1")
                    M7CableStates.LV1 = ECableStates.EV;
                if (value == "LV2")
                    M7CableStates.LV2 = ECableStates.EV;
                if (value == "LV3")
                    M7CableStates.LV3 = ECableStates.EV;

            }
        }

        [XmlIgnore]
        public string MeasureLead
        {
            // Reads only M1 to M3, and the first match wins; LV leads in measure state and MG are
            // not reported.
            get
            {
                if (M7CableStates.M1 == ECableStates.MC)
                    return "M1";
                if (M7CableStates.M2 == ECableStates.MC)
                    return "M2";
                if (M7CableStates.M3 == ECableStates.MC)
                    return "M3";
                return "";
            }

            // ResetMeasureCables floats M1 to M3 and any LV lead in measure state but leaves MG,
            // so MG survives a change here.
            set
            {
                ResetMeasureCables ();

                if (value == "M1")
                    M7CableStates.M1 = ECableStates.MC;
                if (value == "M2")
                    M7CableStates.M2 = ECableStates.MC;
                if (value == "M3")
                    M7CableStates.M3 = ECableStates.MC;

            }
        }

        /// <summary>
        /// The four energize flags share this pattern: clear every energized lead, then mark this
        /// one energized or floating. Setting false floats the lead even when it was in measure
        /// state, and setting true overrides a measure state on it.
        /// </summary>
        [XmlIgnore]
        public bool M7_ELV1
        {
            get
            {
                return (M7CableStates.LV1 == ECableStates.EV);
            }
            set
            {
                ResetEnergizeCables ();
                if (value)
                    M7CableStates.LV1 = ECableStates.EV;
                else
                    M7CableStates.LV1 = ECableStates.FLT;
            }
        }

        [XmlIgnore]
        public bool M7_ELV2
        {
            get
            {
                return (M7CableStates.LV2 == ECableStates.EV);
            }
            set
            {
                ResetEnergizeCables ();
                if (value)
                    M7CableStates.LV2 = ECableStates.EV;
                else
                    M7CableStates.LV2 = ECableStates.FLT;
            }
        }

        [XmlIgnore]
        public bool M7_ELV3
        {
            get
            {
                return (M7CableStates.LV3 == ECableStates.EV);
            }
            set
            {
                ResetEnergizeCables ();
                if (value)
                    M7CableStates.LV3 = ECableStates.EV;
                else
                    M7CableStates.LV3 = ECableStates.FLT;
            }
        }

        [XmlIgnore]
        public bool M7_ELVN
        {
            get
            {
                return (M7CableStates.LVN == ECableStates.EV);
            }
            set
            {
                ResetEnergizeCables ();
                if (value)
                    M7CableStates.LVN = ECableStates.EV;
                else
                    M7CableStates.LVN = ECableStates.FLT;
            }
        }

        /// <summary>
        /// The LV measure flags clear M1 to M3, every LV lead in measure state and MG before
        /// setting their own lead, so an LV measure lead excludes every other measure choice. As
        /// with the energize flags, false floats the lead whatever its earlier state.
        /// </summary>
        [XmlIgnore]
        public bool M7_MLV1
        {
            get
            {
                return (M7CableStates.LV1 == ECableStates.MC);
            }
            set
            {
                ResetMeasureCables ();
                ResetMeasureGround ();
                if (value)
                    M7CableStates.LV1 = ECableStates.MC;
                else
                    M7CableStates.LV1 = ECableStates.FLT;
            }
        }

        [XmlIgnore]
        public bool M7_MLV2
        {
            get
            {
                return (M7CableStates.LV2 == ECableStates.MC);
            }
            set
            {
                ResetMeasureCables ();
                ResetMeasureGround ();
                if (value)
                    M7CableStates.LV2 = ECableStates.MC;
                else
                    M7CableStates.LV2 = ECableStates.FLT;
            }
        }

        [XmlIgnore]
        public bool M7_MLV3
        {
            get
            {
                return (M7CableStates.LV3 == ECableStates.MC);
            }
            set
            {
                ResetMeasureCables ();
                ResetMeasureGround ();
                if (value)
                    M7CableStates.LV3 = ECableStates.MC;
                else
                    M7CableStates.LV3 = ECableStates.FLT;
            }
        }

        [XmlIgnore]
        public bool M7_MLVN
        {
            get
            {
                return (M7CableStates.LVN == ECableStates.MC);
            }
            set
            {
                ResetMeasureCables ();
                ResetMeasureGround ();
                if (value)
                    M7CableStates.LVN = ECableStates.MC;
                else
                    M7CableStates.LVN = ECableStates.FLT;
            }
        }

        /// <summary>
        /// The M1 to M3 flags clear the other M leads and the LV measure leads but leave MG, so MG
        /// can stay selected alongside one M lead.
        /// </summary>
        [XmlIgnore]
        public bool M7_MM1
        {
            get
            {
                return (M7CableStates.M1 == ECableStates.MC);
            }
            set
            {
                ResetMeasureCables ();
                if (value)
                    M7CableStates.M1 = ECableStates.MC;
                else
                    M7CableStates.M1 = ECableStates.FLT;
            }
        }

        [XmlIgnore]
        public bool M7_MM2
        {
            get
            {
                return (M7CableStates.M2 == ECableStates.MC);
            }
            set
            {
                ResetMeasureCables ();
                if (value)
                    M7CableStates.M2 = ECableStates.MC;
                else
                    M7CableStates.M2 = ECableStates.FLT;
            }
        }

        [XmlIgnore]
        public bool M7_MM3
        {
            get
            {
                return (M7CableStates.M3 == ECableStates.MC);
            }
            set
            {
                ResetMeasureCables ();
                if (value)
                    M7CableStates.M3 = ECableStates.MC;
                else
                    M7CableStates.M3 = ECableStates.FLT;
            }
        }

        /// <summary>
        /// Clears only the LV measure leads, so an M1 to M3 selection remains; setting false floats
        /// MG.
        /// </summary>
        [XmlIgnore]
        public bool M7_MMG
        {
            get
            {
                return (M7CableStates.MG == ECableStates.MC);
            }
            set
            {
                ResetLVMeasureCables ();
                if (value)
                    M7CableStates.MG = ECableStates.MC;
                else
                    M7CableStates.MG = ECableStates.FLT;
            }
        }


        /// <summary>
        /// Floats only leads in the energize state and leaves any measure state in place.
        /// </summary>
        private void ResetEnergizeCables ()
        {
            if (M7CableStates.LV1 == ECableStates.EV)
                M7CableStates.LV1 = ECableStates.FLT;

            if (M7CableStates.LV2 == ECableStates.EV)
                M7CableStates.LV2 = ECableStates.FLT;

            if (M7CableStates.LV3 == ECableStates.EV)
                M7CableStates.LV3 = ECableStates.FLT;

            if (M7CableStates.LVN == ECableStates.EV)
                M7CableStates.LVN = ECableStates.FLT;
        }

        /// <summary>
        /// M1 to M3 are floated whatever their state, while LV leads are floated only when in
        /// measure state.
        /// </summary>
        private void ResetMeasureCables ()
        {
            M7CableStates.M1 = M7CableStates.M2 = M7CableStates.M3 = ECableStates.FLT;

            ResetLVMeasureCables ();
        }
        private void ResetMeasureGround ()
        {
            M7CableStates.MG = ECableStates.FLT;
        }
        private void ResetLVMeasureCables ()
        {
            if (M7CableStates.LV1 == ECableStates.MC)
                M7CableStates.LV1 = ECableStates.FLT;

            if (M7CableStates.LV2 == ECableStates.MC)
                M7CableStates.LV2 = ECableStates.FLT;

            if (M7CableStates.LV3 == ECableStates.MC)
                M7CableStates.LV3 = ECableStates.FLT;

            if (M7CableStates.LVN == ECableStates.MC)
                M7CableStates.LVN = ECableStates.FLT;
        }

        /// <summary>
        /// Returns hours without storing them in TestTimeEstimateInHours. Example with fast DFR and
        /// a helper list of [1000, 0.5]: 1000 is not below 20, so no 100 Hz point is added; 0.5 is
        /// at most 1, so 55 is put at the front. 55 and 1000 each take 6 + 6 = 12 s and 0.5 takes
        /// 48.5 s, for 72.5 s in total, or about 0.0201 h.
        /// </summary>
        public double CalculateTestTimeEstimateInHours()
        {
            // order the start and stop if we're on the wrong side
            double dStart = StartFrequency;
            double dEnd = StopFrequency;
            // The helper gets the higher frequency first, so a start below the stop is swapped.
            if (dStart < dEnd)
            {
                double dTemp = dStart;
                dStart = dEnd;
                dEnd = dTemp;
            }
            List<double> frequencyList = DtaCommon.DfrFrequencyHelper.GetDfrFrequencies(dStart, dEnd, DEFAULT_START_FREQUENCY, DEFAULT_STOP_FREQUENCY,
                SessionDtaPreferences.Current.LineFrequency, FrequencyPoints);
            // The helper must return at least one frequency, since indexing an empty list throws.
            // When the first point is below 20 Hz, an extra 100 Hz point is counted at the front.
            if (frequencyList[0] < 20.0)
            {
                frequencyList.Insert(0, 100.0);
            }

            // At most one 55 Hz point is added, however many points lie at or below 1 Hz. The
            // break right after Insert also stops the enumerator from moving on over a changed
            // list, which List<T> rejects.
            foreach (var freq in frequencyList)
            {
                if (freq <= 1)
                {
                    frequencyList.Insert(0, 55);
                    break;
                }
            }

            double SecondsEstimated = 0;
            foreach (var freq in frequencyList)
            {
                SecondsEstimated += CalculateEstimatedTimeInSecondsForFrequency(freq);
            }
            return (SecondsEstimated / 3600);
        }

        /// <summary>
        /// There are three regimes. Above 1 Hz the cost is 6 s plus the band's settling seconds, so
        /// 50 Hz gives 6 + 6 = 12 s and 2 Hz gives 6 + 20 = 26 s. Above 0.00316 Hz up to 1 Hz it is
        /// 26 s plus 1.125 × period × cycles. At or below 0.00316 Hz it is 80 s plus 1/32 of a
        /// period plus period × cycles. NaN matches no branch and gives 0.
        /// </summary>
        public double CalculateEstimatedTimeInSecondsForFrequency(double dFrequency)
        {
            double SecondsEstimated = 0;
            if (dFrequency > 1)
            {
                SecondsEstimated += 6 + SettlingTime(dFrequency, FastDFR);
            }
            else if (dFrequency <= 1 && dFrequency > 0.00316)
            {
                // Example with fast DFR at 0.5 Hz: a 2 s period times 10 cycles is 20 s, so 26 +
                // 2.5 + 20 = 48.5 s. At 0.01 Hz with PercentOfCycle 25: 100 s × 0.25 = 25 s, so
                // 54.125 s.
                double time = ((1 / dFrequency) * NumberOfCycles(dFrequency, FastDFR, PercentOfCycle));
                SecondsEstimated += 26 + (0.125 * time) + (1 * time);
            }
            else if (dFrequency <= .00316)
            {
                // Example at 0.001 Hz, a 1000 s period: fast DFR at 25 gives 80 + 31.25 + 250 =
                // 361.25 s, and a full sweep with 1 cycle gives 1111.25 s.
                double period = 1 / dFrequency;
                double cycleTime = period * NumberOfCycles(dFrequency, FastDFR, PercentOfCycle);
                SecondsEstimated += 80 + (0.03125 * period) + cycleTime;
            }
            return (SecondsEstimated);
        }

        /// <summary>
        /// Returns the band's settling seconds for the chosen mode. These are 0 at or below 1 Hz,
        /// and a frequency in no band, such as NaN or positive infinity, also gives 0.
        /// </summary>
        public int SettlingTime(double dFrequency, bool bFastDfr)
        {
            foreach (DfrFrequencySlot dfrSlot in m_oDfrFrequencySlotList)
            {
                if ((dFrequency > dfrSlot.MinValue) && (dFrequency <= dfrSlot.MaxValue))
                {
                    if (bFastDfr)
                        return (dfrSlot.FastDfrSeconds);
                    else
                        return (dfrSlot.FullSweepDfrSeconds);
                }
            }
            return (0);
        }
        /// <summary>
        /// A -1.0 in the table is replaced by dPercentOfCycle / 100.0, so fast DFR at 0.005 Hz with
        /// 25 gives 0.25 cycles while a full sweep gives 1.0. Above 1 Hz the table gives 0, as does
        /// a frequency in no band.
        /// </summary>
        public double NumberOfCycles(double dFrequency, bool bFastDfr, double dPercentOfCycle)
        {
            foreach (DfrFrequencySlot dfrSlot in m_oDfrFrequencySlotList)
            {
                if ((dFrequency > dfrSlot.MinValue) && (dFrequency <= dfrSlot.MaxValue))
                {
                    double cycles;
                    if (bFastDfr)
                        cycles = dfrSlot.FastDfrCycles;
                    else
                        cycles = dfrSlot.FullSweepDfrCycles;

                    if (cycles == -1.0)
                        cycles = (dPercentOfCycle / 100.0);

                    return (cycles);
                }
            }
            return (0);
        }
        /// <summary>
        /// True only in the bands above 0.00022 Hz up to 1 Hz; false elsewhere and for a frequency
        /// in no band.
        /// </summary>
        public bool RetryFrequencyIfVoltageNotAchieved(double dFrequency)
        {
            foreach (DfrFrequencySlot dfrSlot in m_oDfrFrequencySlotList)
            {
                if ((dFrequency > dfrSlot.MinValue) && (dFrequency <= dfrSlot.MaxValue))
                {
                    return (dfrSlot.RetryFrequency);
                }
            }
            return (false);
        }
        /// <summary>
        /// True in every band up to 0.0316 Hz, including zero and negative values, which land in
        /// the first band; false above that.
        /// </summary>
        public bool ContinueForFullCycleIfVoltageNotAchieved(double dFrequency)
        {
            foreach (DfrFrequencySlot dfrSlot in m_oDfrFrequencySlotList)
            {
                if ((dFrequency > dfrSlot.MinValue) && (dFrequency <= dfrSlot.MaxValue))
                {
                    return (dfrSlot.ContinueForFullCycle);
                }
            }
            return (false);
        }


        /// <summary>
        /// Counts results that are neither instrument-initialization entries nor marked NoResults;
        /// a null list gives 0.
        /// </summary>
        public int NonInitializationTestResultsCount()
        {
            int numResults = 0;
            if (DfrTestResults != null)
            {
                foreach (var results in DfrTestResults)
                {
                    if (!results.InitializingInstrument && results.ResultStatus != EDFRResultStatus.NoResults)
                    {
                        numResults++;
                    }
                }
            }
            return numResults;
        }

        /// <summary>
        /// One row of the band table: a frequency range open at MinValue and closed at MaxValue,
        /// with cycle counts and settling seconds for the full-sweep and fast modes, plus the flags
        /// that RetryFrequencyIfVoltageNotAchieved and ContinueForFullCycleIfVoltageNotAchieved
        /// return.
        /// </summary>
        public class DfrFrequencySlot
        {
            private double m_dMinValue;
            private double m_dMaxValue;
            private double m_dFullSweepDfrCycles;
            private int m_iFullSweepDfrSeconds;
            private double m_dFastDfrCycles;
            private int m_iFastDfrSeconds;
            private bool m_bContinueForFullCycle;
            private bool m_bRetryFrequency;

            public double MinValue
            {
                get
                {
                    return (m_dMinValue);
                }
                set
                {
                    m_dMinValue = value;
                }
            }
            public double MaxValue
            {
                get
                {
                    return (m_dMaxValue);
                }
                set
                {
                    m_dMaxValue = value;
                }
            }
            public double FullSweepDfrCycles
            {
                get
                {
                    return (m_dFullSweepDfrCycles);
                }
                set
                {
                    m_dFullSweepDfrCycles = value;
                }
            }
            public int FullSweepDfrSeconds
            {
                get
                {
                    return (m_iFullSweepDfrSeconds);
                }
                set
                {
                    m_iFullSweepDfrSeconds = value;
                }
            }
            public double FastDfrCycles
            {
                get
                {
                    return (m_dFastDfrCycles);
                }
                set
                {
                    m_dFastDfrCycles = value;
                }
            }
            public int FastDfrSeconds
            {
                get
                {
                    return (m_iFastDfrSeconds);
                }
                set
                {
                    m_iFastDfrSeconds = value;
                }
            }
            public bool ContinueForFullCycle
            {
                get
                {
                    return (m_bContinueForFullCycle);
                }
                set
                {
                    m_bContinueForFullCycle = value;
                }
            }
            public bool RetryFrequency
            {
                get
                {
                    return (m_bRetryFrequency);
                }
                set
                {
                    m_bRetryFrequency = value;
                }
            }
            /// <summary>
            /// The arguments follow the table's column order: full-sweep cycles and seconds come
            /// before fast cycles and seconds, and the continue flag comes before the retry flag.
            /// </summary>
            public DfrFrequencySlot(double dMinValue, double dMaxValue, double dFullSweepCycles, int iFullSweepSeconds,
                double dFastDfrCycles, int iFastDfrSeconds, bool bContinueForFullCycle, bool bRetryFrequency)
            {
                MinValue = dMinValue;
                MaxValue = dMaxValue;
                FullSweepDfrCycles = dFullSweepCycles;
                FullSweepDfrSeconds = iFullSweepSeconds;
                FastDfrCycles = dFastDfrCycles;
                FastDfrSeconds = iFastDfrSeconds;
                ContinueForFullCycle = bContinueForFullCycle;
                RetryFrequency = bRetryFrequency;
            }


        }

    }   // DfrTestBase class



}
