/*
 * Data model for a demagnetization test: DemagnetizationTest holds one DemagConnections object
 * with terminal labels and lead settings, plus a list of DemagTestSet entries, and each set places
 * a DemagTestResult between two ExcitingTest records. DemagTestResult carries the requested DC
 * current, AC voltage and voltage limit, the measured frequency, three per-phase completion flags
 * and the test date. Each class is mapped to XML attributes and elements. Copy walks the same tree
 * top-down and passes the model and the include-results flag to the parts that take them; in
 * DemagTestResult, requested settings are always copied and measured values only on request.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;

using Obsaro.DtaCommon;
using Obsaro.IO;

namespace Obsaro.SFRA6DataModel
{
    #region DemagTestResult class
    public class DemagTestResult : ICopyApparatus<DemagTestResult>
    {
        /// <summary>
        /// Initial requested values for a new result. The DC current starts as a whole number, so
        /// it already matches what the rounding setter would store. Frequency starts at
        /// double.MinValue, the unset marker.
        /// </summary>
        private double m_dCurrentDC = 10;
        private double m_dVoltageAC = 0.15;
        private double m_dVoltageLimit = 0.1;
        private double m_dFrequency = double.MinValue;
        /// <summary>
        /// One completion flag per phase, indexed 0, 1 and 2 for A, B and C by the three
        /// PhaseXTestCompleted properties. The array is created here and no member assigns a new
        /// one.
        /// </summary>
        private bool[] m_cTestsCompleted = new bool[3];
        /// <summary>
        /// DateTime.MinValue means no test date; it is still written to XML through the string
        /// property below, which has no default marker.
        /// </summary>
        private DateTime m_oDateTested = DateTime.MinValue;


        #region Attributes

        [XmlAttribute("voltage-ac")]
        public double RequestedACVoltage
        {
            get
            {
                return m_dVoltageAC;
            }
            set
            {
                m_dVoltageAC = value;
            }
        }


        [XmlAttribute("current-dc")]
        public double RequestedDCCurrent
        {
            get
            {
                return m_dCurrentDC;
            }
            set
            {
                // A real value is rounded half-to-even to a whole number and raised to at least 1
                // (0.3 becomes 1, 7.5 becomes 8, 6.5 becomes 6), while double.MinValue is stored
                // as is.
                double dValue = value;
                if (dValue != double.MinValue)
                {
                    dValue = Math.Round(dValue, 0);

                    if (dValue < 1)
                    {
                        dValue = 1;
                    }
                }
                m_dCurrentDC = dValue;
            }
        }

        [XmlAttribute("dc-voltage-limit")]
        public double DCVoltageLimit
        {
            get
            {
                return m_dVoltageLimit;
            }
            set
            {
                m_dVoltageLimit = value;
            }
        }


        [XmlAttribute("frequency")]
        public double Frequency
        {
            get
            {
                return m_dFrequency;
            }
            set
            {
                m_dFrequency = value;
            }
        }


        /// <summary>
        /// The three flags are serialized as separate attributes; TestsCompleted, which exposes the
        /// array, is kept out of XML.
        /// </summary>
        [XmlAttribute("phase-a-test-completed")]
        public bool PhaseATestCompleted
        {
            get
            {
                return m_cTestsCompleted[0];
            }
            set
            {
                m_cTestsCompleted[0] = value;
            }
        }

        [XmlAttribute("phase-b-test-completed")]
        public bool PhaseBTestCompleted
        {
            get
            {
                return m_cTestsCompleted[1];
            }
            set
            {
                m_cTestsCompleted[1] = value;
            }
        }

        [XmlAttribute("phase-c-test-completed")]
        public bool PhaseCTestCompleted
        {
            get
            {
                return m_cTestsCompleted[2];
            }
            set
            {
                m_cTestsCompleted[2] = value;
            }
        }

        /// <summary>
        /// gets or sets the date the demagnetization test was completed
        /// </summary>
        [XmlIgnore]
        public DateTime DateTested_UTC
        {
            get
            {
                return m_oDateTested;
            }
            set
            {
                m_oDateTested = value;
            }
        }

        /// <summary>
        /// Gets or sets the XML serializable string for the test date
        /// </summary>
        [XmlAttribute("date-tested-utc")]
        public string XML_DateTestedString_UTC
        {
            get
            {
                // The format has no offset or kind, so the value is written as given and is
                // read back with DateTimeKind.Unspecified.
                return m_oDateTested.ToString("yyyy-MM-dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
            }
            set
            {
                // An empty or malformed attribute throws during deserialization.
                m_oDateTested = ConversionUtil.ParseXmlDate(value);
            }
        }

        /// <summary>
        /// Returns the backing array itself, so writing an element changes the matching
        /// PhaseXTestCompleted value. With no setter the array cannot be swapped.
        /// </summary>
        [XmlIgnore]
        public bool[] TestsCompleted
        {
            get
            {
                return m_cTestsCompleted;
            }
        }

        #endregion attributes


        #region Methods

        /// <summary>
        /// The DC current, the AC voltage and the voltage limit are carried over to the copy; the
        /// measured frequency only with the results.
        /// </summary>
        public DemagTestResult Copy(DataModel oModel, bool bIncludeResults)
        {
            DemagTestResult oTest = new DemagTestResult();

            // The requested values go through the same setters, so the DC current is rounded
            // again, which leaves a whole value unchanged.
            oTest.RequestedDCCurrent = RequestedDCCurrent;
            oTest.RequestedACVoltage = RequestedACVoltage;
            oTest.DCVoltageLimit = DCVoltageLimit;

            // Without results the copy keeps its defaults: frequency double.MinValue, all three
            // phases not completed and DateTime.MinValue as test date.
            if (bIncludeResults)
            {
                oTest.Frequency = Frequency;
                oTest.PhaseATestCompleted = PhaseATestCompleted;
                oTest.PhaseBTestCompleted = PhaseBTestCompleted;
                oTest.PhaseCTestCompleted = PhaseCTestCompleted;
                oTest.DateTested_UTC = DateTested_UTC;
            }

            return oTest;
        }


        public ECircuitDescription GetDemagCircuitDescription(EHVMode eHVMode)
        {
            // Takes the second circuit the factory lists for demagnetization on the SFRA apparatus
            // in this HV mode; a list with zero or one entry gives Unknown. The result depends on
            // eHVMode only, not on any value in this object.
            ECircuitDescription[] eArr = CircuitFactory.GetCircuits(EApparatus.SFRA, ETest.Demagnetization, eHVMode);
            if (eArr.Length > 1)
            {
                return eArr[1];
            }
            return ECircuitDescription.Unknown;
        }

        #endregion
    }

    #endregion DemagTestResult class

    /// <summary>
    /// This class is intended to hold all the data needed to fullfill a Demag Test.
    /// </summary>
    public class DemagnetizationTest : ICopyApparatus<DemagnetizationTest>
    {
        /// <summary>
        /// Both are created with the object, so callers find an empty connection set and an empty
        /// list rather than null.
        /// </summary>
        private DemagConnections m_oDemagConnections = new DemagConnections();
        private List<DemagTestSet> m_cDemagTestSet = new List<DemagTestSet>();

        #region Attributes

        [XmlElement("demagnetization-connections")]
        public DemagConnections Connections
        {
            get
            {
                return m_oDemagConnections;
            }
            set
            {
                m_oDemagConnections = value;
            }
        }


        /// <summary>
        /// XmlArray wraps the list in one demagnetization-test-results-set element, with one
        /// demagnetization-test-results element for each DemagTestSet.
        /// </summary>
        [XmlArray("demagnetization-test-results-set"), XmlArrayItem("demagnetization-test-results")]
        public List<DemagTestSet> DemagTestSetList
        {
            get
            {
                return m_cDemagTestSet;
            }
            set
            {
                m_cDemagTestSet = value;
            }
        }

        #endregion Attributes

        #region ICopyApparatus<DemagnetizationTest> Members

        /// <summary>
        /// Connections are copied field by field and need no model; the set list goes through
        /// DataModel.CopyApparatusList with the same model and results flag.
        /// </summary>
        public DemagnetizationTest Copy(DataModel oModel, bool bIncludeResults)
        {
            DemagnetizationTest oTest = new DemagnetizationTest();

            oTest.Connections = Connections.Copy();
            oTest.DemagTestSetList = DataModel.CopyApparatusList(DemagTestSetList, oModel, bIncludeResults);

            return oTest;
        }

        #endregion

        /// <summary>
        /// Same rule as DemagTestResult.GetDemagCircuitDescription: the second factory entry, or
        /// Unknown when there is none.
        /// </summary>
        public ECircuitDescription GetDemagCircuitDescription(EHVMode eHVMode)
        {
            ECircuitDescription[] eArr = CircuitFactory.GetCircuits(EApparatus.SFRA, ETest.Demagnetization, eHVMode);
            if (eArr.Length > 1)
            {
                return eArr[1];
            }
            return ECircuitDescription.Unknown;
        }
    }

    /// <summary>
    /// Terminal labels and lead assignments for a demagnetization hookup. The six connection
    /// strings start empty, the six leads start at None and RatedVolts at double.MinValue, so an
    /// untouched object reads as no hookup defined.
    /// </summary>
    public class DemagConnections
    {
        private string m_sConnection1 = string.Empty;
        private string m_sConnection2 = string.Empty;
        private string m_sConnection3 = string.Empty;
        private string m_sConnection4 = string.Empty;
        private string m_sConnection5 = string.Empty;
        private string m_sConnection6 = string.Empty;
        private EDemagLeads m_eEnergizeLead1 = EDemagLeads.None;
        private EDemagLeads m_eEnergizeLead2 = EDemagLeads.None;
        private EDemagLeads m_eEnergizeLead3 = EDemagLeads.None;
        private EDemagLeads m_eMeasureLead1 = EDemagLeads.None;
        private EDemagLeads m_eMeasureLead2 = EDemagLeads.None;
        private EDemagLeads m_eMeasureLead3 = EDemagLeads.None;
        private double m_dRatedVolts = double.MinValue;

        #region Attributes

        [XmlAttribute("conn-1")]
        public string Connection1
        {
            get
            {
                return m_sConnection1;
            }
            set
            {
                m_sConnection1 = value;
            }
        }
        [XmlAttribute("conn-2")]
        public string Connection2
        {
            get
            {
                return m_sConnection2;
            }
            set
            {
                m_sConnection2 = value;
            }
        }
        [XmlAttribute("conn-3")]
        public string Connection3
        {
            get
            {
                return m_sConnection3;
            }
            set
            {
                m_sConnection3 = value;
            }
        }
        [XmlAttribute("conn-4")]
        public string Connection4
        {
            get
            {
                return m_sConnection4;
            }
            set
            {
                m_sConnection4 = value;
            }
        }
        [XmlAttribute("conn-5")]
        public string Connection5
        {
            get
            {
                return m_sConnection5;
            }
            set
            {
                m_sConnection5 = value;
            }
        }
        [XmlAttribute("conn-6")]
        public string Connection6
        {
            get
            {
                return m_sConnection6;
            }
            set
            {
                m_sConnection6 = value;
            }
        }


        /// <summary>
        /// Lead assignments are written as EDemagLeads member names in their own attributes, three
        /// for energizing and three for measuring.
        /// </summary>
        [XmlAttribute("demag-energize-lead-1")]
        public EDemagLeads EnergizeLead1
        {
            get
            {
                return m_eEnergizeLead1;
            }
            set
            {
                m_eEnergizeLead1 = value;
            }
        }

        [XmlAttribute("demag-energize-lead-2")]
        public EDemagLeads EnergizeLead2
        {
            get
            {
                return m_eEnergizeLead2;
            }
            set
            {
                m_eEnergizeLead2 = value;
            }
        }

        [XmlAttribute("demag-energize-lead-3")]
        public EDemagLeads EnergizeLead3
        {
            get
            {
                return m_eEnergizeLead3;
            }
            set
            {
                m_eEnergizeLead3 = value;
            }
        }

        [XmlAttribute("demag-measure-lead-1")]
        public EDemagLeads MeasureLead1
        {
            get
            {
                return m_eMeasureLead1;
            }
            set
            {
                m_eMeasureLead1 = value;
            }
        }

        [XmlAttribute("demag-measure-lead-2")]
        public EDemagLeads MeasureLead2
        {
            get
            {
                return m_eMeasureLead2;
            }
            set
            {
                m_eMeasureLead2 = value;
            }
        }

        [XmlAttribute("demag-measure-lead-3")]
        public EDemagLeads MeasureLead3
        {
            get
            {
                return m_eMeasureLead3;
            }
            set
            {
                m_eMeasureLead3 = value;
            }
        }


        [XmlAttribute("rated-volts")]
        public double RatedVolts
        {
            get
            {
                return m_dRatedVolts;
            }
            set
            {
                m_dRatedVolts = value;
            }
        }

        #endregion Attributes


        #region Methods
        /// <summary>
        /// Copies all thirteen values one at a time and needs no model; a field added to the class
        /// must also be added here or the copy drops it.
        /// </summary>
        public DemagConnections Copy()
        {
            DemagConnections oConnections = new DemagConnections();

            oConnections.Connection1 = Connection1;
            oConnections.Connection2 = Connection2;
            oConnections.Connection3 = Connection3;
            oConnections.Connection4 = Connection4;
            oConnections.Connection5 = Connection5;
            oConnections.Connection6 = Connection6;
            oConnections.EnergizeLead1 = EnergizeLead1;
            oConnections.EnergizeLead2 = EnergizeLead2;
            oConnections.EnergizeLead3 = EnergizeLead3;
            oConnections.MeasureLead1 = MeasureLead1;
            oConnections.MeasureLead2 = MeasureLead2;
            oConnections.MeasureLead3 = MeasureLead3;
            oConnections.RatedVolts = RatedVolts;

            return oConnections;
        }
        #endregion
    }


    /// <summary>
    /// Holds the comprehensive data needed for a demagnetization test.  It contains all the contacts defined and all the equipment connections.  Also included is the test object that contains properties for setting individual phase Demagnetization Test properties and results.
    /// </summary>
    public class DemagTestSet : ICopyApparatus<DemagTestSet>
    {
        /// <summary>
        /// The three parts are created up front, so a new set has both excitation records and a
        /// result ready to fill in.
        /// </summary>
        private ExcitingTest m_oExcitingTest1 = new ExcitingTest();
        private DemagTestResult m_oDemagTest = new DemagTestResult();
        private ExcitingTest m_oExcitingTest2 = new ExcitingTest();

        [XmlElement("demagnetization-excitation-test1")]
        public ExcitingTest ExcitingTest1
        {
            get
            {
                return m_oExcitingTest1;
            }
            set
            {
                m_oExcitingTest1 = value;
            }
        }

        [XmlElement("demagnetization-demag-test")]
        public DemagTestResult DemagTest
        {
            get
            {
                return m_oDemagTest;
            }
            set
            {
                m_oDemagTest = value;
            }
        }

        [XmlElement("demagnetization-excitation-test2")]
        public ExcitingTest ExcitingTest2
        {
            get
            {
                return m_oExcitingTest2;
            }
            set
            {
                m_oExcitingTest2 = value;
            }
        }

        #region ICopyApparatus<DemagTestSet> Members

        /// <summary>
        /// Each part is copied with the same model and results flag, reading the backing fields
        /// directly, and each copy goes back into the same slot. A part set to null makes this
        /// throw.
        /// </summary>
        public DemagTestSet Copy(DataModel oModel, bool bIncludeResults)
        {
            DemagTestSet oTest = new DemagTestSet();

            oTest.ExcitingTest1 = m_oExcitingTest1.Copy(oModel, bIncludeResults);
            oTest.ExcitingTest2 = m_oExcitingTest2.Copy(oModel, bIncludeResults);
            oTest.DemagTest = m_oDemagTest.Copy(oModel, bIncludeResults);

            return oTest;
        }

        #endregion
    }
}
