/*
 * Describes one SFRA test setup: frequency range, lead connections, target voltage, tap changer
 * references and the list of results, all mapped to XML. The test identifier falls back to a name
 * built from the four lead fields, and LeadConnections exposes that same name. FrequencyPoints
 * reads the frequencies of the first result, and FormattedFrequency shortens a frequency with a k
 * or M suffix. BaseCopy duplicates the setup and, when asked, rebuilds each result against the new
 * test. Static tables supply termination designators and default frequencies.
 */
using System;
using System.Collections.Specialized;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Text;
using System.Linq;
using Obsaro.SFRA6DataModel.LocalizedStrings;

namespace Obsaro.SFRA6DataModel
{
    public class SFRATestBase
    {
        /// <summary>
        /// The last entry of DefaultFrequencies; FormattedFrequency shows 25,000,000 as "25 M".
        /// </summary>
        public const double MAX_FREQUENCY = 25000000;
        public const double MIN_VANGUARD_FREQUENCY = 0.1;
        public const double MIN_M52_M53_M54_FREQUENCY = 10;
        private String m_sTestIdentifier = String.Empty;
        [XmlArray("sfra-test-result-set")]
        [XmlArrayItem("sfra-test-result")]
        public List<SFRATestResult> SFRATestResults { get; set; } = new List<SFRATestResult>();

        [XmlAttribute("test-identifier")]
        public string TestIdentifier
        {
            get 
            { 
                // A null or empty stored identifier falls back to the lead-based name, so
                // serialization writes that derived name when none was set, and assigning an empty
                // string restores the fallback.
                return string.IsNullOrEmpty(m_sTestIdentifier) ? _TestIdentifier() : m_sTestIdentifier; 
            }
            set 
            { 
                m_sTestIdentifier = value; 
            }
        }
        [XmlIgnore]
        public string LeadConnections => _TestIdentifier();

        // Determine based on _StartFrequency & _StopFrequency
        [XmlIgnore]
        public double LowFrequency => Math.Min(StartFrequency, StopFrequency);

        // Determine based on _StartFrequency & _StopFrequency
        [XmlIgnore]
        public double HighFrequency => Math.Max(StartFrequency, StopFrequency);

        [XmlIgnore]
        public double[] FrequencyPoints
        {
            get
            {
                // Returns null when there are no results; otherwise it returns the frequencies of
                // the first result only, in its stored order.
                var result = SFRATestResults.FirstOrDefault();
                return result?.InstrumentResults.InstrumentResults.Select(x => x.Frequency).ToArray();
            }
        }

        // Use Engineering notation to round the displayed frequency
        public string FormattedFrequency(double dFrequency)
        {
            // Log10 truncated toward zero chooses the unit. Examples: 999 gives order 2 and "999";
            // 2500 gives 3.39 → 3 and "2.5 k"; 2,000,000 gives 6 and "2 M". Values below 1 give a
            // zero or negative order and stay unscaled, so 0.1 gives "0.1". The patterns keep at
            // most three decimals and use the current culture's separator.
            int iFreqOrder = (int)Math.Log10(dFrequency);
            string sDisplayedFreq = string.Empty;
            if (iFreqOrder < 3)
            {
                sDisplayedFreq = dFrequency.ToString("0.###");
            }
            else if (iFreqOrder < 6)   // thousands to millions
            {
                sDisplayedFreq = (dFrequency / 1e3).ToString("0.### k");
            }
            else // millions
            {
                sDisplayedFreq = (dFrequency / 1e6).ToString("0.### M");
            }
            return sDisplayedFreq;
        }


        /// <summary>
        /// A public static list in the order shown. Upper-case and lower-case letters such as "U"
        /// and "u" are separate entries, and StringCollection compares them case-sensitively.
        /// </summary>
        public static StringCollection TerminationDesignators = new StringCollection()
    {
        "H1",
        "H2",
        "H3",
        "H0",
        "X1",
        "X2",
        "X3",
        "X0",
        "Y1",
        "Y2",
        "Y3",
        "Y0",
        "Z1",
        "Z2",
        "Z3",
        "Z0",
        "A",
        "B",
        "C",
        "X",
        "Y",
        "Z",
        "1",
        "2",
        "3",
        "U",
        "V",
        "W",
        "N",
        "u",
        "v",
        "w",
        "n",
        "S",
        "L",
        "S0L0",
        "SL",
        "T1",
        "T2",
        "T3",
        "T4",
        "T5",
        "T6",
        "R1",
        "R2"
    };
        [XmlElement("tc-references")]
        public TapChangerReferences TapChangers { get; set; } = new TapChangerReferences();

        /// <summary>
        /// The default range is 20 to 2,000,000. StartFrequency may be set above StopFrequency,
        /// because LowFrequency and HighFrequency take the minimum and maximum.
        /// </summary>
        [XmlAttribute("start-frequency")]
        public double StartFrequency { get; set; } = 20.0;

        [XmlAttribute("stop-frequency")]
        public double StopFrequency { get; set; } = 2000000.0;

        /// <summary>
        /// Sixteen entries ascending from 10 to MAX_FREQUENCY. As a public static array, any change
        /// to an element is seen by every user.
        /// </summary>
        public static double[] DefaultFrequencies = new double[]
{
        10.0,
        20.0,
        50.0,
        100.0,
        500.0,
        1000.0,
        5000.0,
        10000.0,
        50000.0,
        100000.0,
        500000.0,
        1000000.0,
        2000000.0,
        10000000.0,
        20000000.0,        
             MAX_FREQUENCY


};

        [XmlAttribute("red-lead")]
        public string RedLead { get; set; } = String.Empty;

        [XmlAttribute("black-lead")]
        public string BlackLead { get; set; } = String.Empty;

        [XmlAttribute("shorted")]
        public string Shorted { get; set; } = String.Empty;

        [XmlAttribute("grounded")]
        public string Grounded { get; set; } = String.Empty;

        [XmlAttribute("target-voltage")]
        public double TargetVoltage { get; set; } = 10;

        // MetaData Related
        [XmlIgnore]
        public SFRAMetaData MetaData { get; set; } = new SFRAMetaData();

        /// <summary>
        /// Setup fields are copied every time, and results only when bIncludeResults is true. The
        /// identifier is copied as the getter returns it, so a lead-derived name becomes a stored
        /// value on the copy and no longer follows later lead changes there.
        /// </summary>
        public void BaseCopy(SFRATestBase oNewTest, DataModel oModel, bool bIncludeResults)
        {
            oNewTest.TapChangers = this.TapChangers.Copy();
            oNewTest.StartFrequency = this.StartFrequency;
            oNewTest.StopFrequency = this.StopFrequency;
            oNewTest.RedLead = this.RedLead;
            oNewTest.BlackLead = this.BlackLead;
            oNewTest.Shorted = this.Shorted;
            oNewTest.Grounded = this.Grounded;
            oNewTest.TargetVoltage = this.TargetVoltage;
            oNewTest.TestIdentifier = string.IsNullOrEmpty(this.TestIdentifier) ? this._TestIdentifier() : this.TestIdentifier;
            // Copy test results
            if (bIncludeResults)
            {
                // Each result is rebuilt into a new SFRATestResult with oNewTest passed in, then
                // appended, so any results already in oNewTest stay ahead of the copied ones.
                foreach (SFRATestResult oSFRATestResult in this.SFRATestResults)
                {
                    SFRATestResult oNewSFRATestResult = new SFRATestResult();
                    oSFRATestResult.BaseCopy(oNewSFRATestResult, oNewTest, oModel, bIncludeResults);
                    oNewTest.SFRATestResults.Add(oNewSFRATestResult);
                }
            }
        }

        /// <summary>
        /// Joins the non-empty lead fields in the order red, black, shorted, grounded, with "_"
        /// between them. Example: RedLead H1, BlackLead H2, empty Shorted and Grounded X0 give
        /// "H1_H2_X0"; four empty fields give "".
        /// </summary>
        protected string _TestIdentifier()
        {
            StringBuilder sbLeadConnections = new StringBuilder();
            if (!String.IsNullOrEmpty(this.RedLead))
            {
                sbLeadConnections.Append(this.RedLead);
            }
            if (!String.IsNullOrEmpty(this.BlackLead))
            {
                if (sbLeadConnections.Length > 0)
                {
                    sbLeadConnections.Append("_");
                }
                sbLeadConnections.Append(this.BlackLead);
            }
            if (!String.IsNullOrEmpty(this.Shorted))
            {
                if (sbLeadConnections.Length > 0)
                {
                    sbLeadConnections.Append("_");
                }
                sbLeadConnections.Append(this.Shorted);
            }
            if (!String.IsNullOrEmpty(this.Grounded))
            {
                if (sbLeadConnections.Length > 0)
                {
                    sbLeadConnections.Append("_");
                }
                sbLeadConnections.Append(this.Grounded);
            }
            return sbLeadConnections.ToString();
        }
    }
}
