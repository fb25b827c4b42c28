/*
 * Holds the settings and measured curve of a current transformer kneepoint test and maps them to
 * XML. Each CTKneepointResults is one kilovolt/amp point in the Results list. Terminal, source,
 * max kV and max A are settings. The IEEE/IEC kV values, the four index fields and the points
 * travel only with results. Copy follows that split, copying the result values only when
 * bIncludeResults is true. TestConnections takes the source as an argument, while
 * GetCircuitDescription reads the Source property; both match "HV" or "LV" against the HV mode.
 */
using System;
using System.Xml.Serialization;

using System.ComponentModel;
using System.Collections.Generic;
using Obsaro.DtaCommon;
using Obsaro.SFRA6DataModel.LocalizedStrings;
using Obsaro.IO;

namespace Obsaro.SFRA6DataModel
{
    /// <summary>
    /// One measured point of the kneepoint curve. Slope is not serialized, and Copy leaves it at
    /// double.MinValue.
    /// </summary>
    [Serializable()]
    public class CTKneepointResults
    {
        double m_dMeasuredkV1 = double.MinValue;
        double m_dMeasuredAmps = double.MinValue;
        double m_dCalculatedSlope = double.MinValue;

        /// <summary>
        /// Neither attribute has a DefaultValue, so each point always writes both values to the
        /// XML, even when a value is still double.MinValue.
        /// </summary>
        [XmlAttribute("amps")]
        public double Amps
        {
            get { return m_dMeasuredAmps; }
            set { m_dMeasuredAmps = value; }
        }

        [XmlAttribute("kilovolts")]
        public double KiloVolts
        {
            get { return m_dMeasuredkV1; }
            set { m_dMeasuredkV1 = value; }
        }

        [XmlIgnore]
        public double Slope
        {
            get { return m_dCalculatedSlope; }
            set { m_dCalculatedSlope = value; }
        }

        /// <summary>
        /// The copy is a new object holding only plain doubles, so editing a copied point never
        /// changes the source point.
        /// </summary>
        public CTKneepointResults Copy()
        {
            return new CTKneepointResults() 
                { 
                    m_dMeasuredAmps = m_dMeasuredAmps, 
                    m_dMeasuredkV1 = m_dMeasuredkV1 
                };
        }
    }


    [Serializable()]
    public class CurrentTransformerKneepointTest : TestBase, ICopyApparatus<CurrentTransformerKneepointTest>
    {
        string m_sTerminal = string.Empty;
        string m_sSource = string.Empty;
        /// <summary>
        /// double.MinValue means not set; together with DefaultValue it keeps unset values out of
        /// the XML.
        /// </summary>
        double m_dMaxkV = double.MinValue;
        /// <summary>
        /// MaxA and the three kV fields below use the same double.MinValue marker and DefaultValue
        /// pairing as MaxkV.
        /// </summary>
        double m_dMaxA = double.MinValue;
        /// <summary>
        /// These three kV values are copied only when results are included.
        /// </summary>
        double m_dIEEE30kV = double.MinValue;
        double m_dIEEE45kV = double.MinValue;
        double m_dIEC1050kV = double.MinValue;
        /// <summary>
        /// The index fields start at 0, which matches their DefaultValue(0). A zero index is left
        /// out of the XML, and reading it back leaves the field at 0 again.
        /// </summary>
        int m_nIEEE30idx;
        int m_nIEEE45idx;
        int m_nIEC10idx;
        int m_nIEC50idx;

        /// <summary>
        /// Created once per instance; Copy adds points to the new test's own list rather than
        /// assigning a list.
        /// </summary>
        List<CTKneepointResults> m_oCTKneepointResults = new List<CTKneepointResults>();

        #region Attributes
        [XmlAttribute("terminal")]
        [DefaultValue("")]
        public string Terminal
        {
            get { return m_sTerminal; }
            set { m_sTerminal = value; }
        }

        [XmlAttribute("source")]
        [DefaultValue("")]
        public string Source
        {
            get { return m_sSource; }
            set { m_sSource = value; }
        }

        [XmlAttribute("max-kV")]
        [DefaultValue(double.MinValue)]
        public double MaxkV
        {
            get { return m_dMaxkV; }
            set { m_dMaxkV = value; }
        }

        [XmlAttribute("max-A")]
        [DefaultValue(double.MinValue)]
        public double MaxA
        {
            get { return m_dMaxA; }
            set { m_dMaxA = value; }
        }
        #endregion

        [XmlAttribute("IEEE30-kV")]
        [DefaultValue(double.MinValue)]
        public double IEEE30kV
        {
            get { return m_dIEEE30kV; }
            set { m_dIEEE30kV = value; }
        }

        [XmlAttribute("IEEE45-kV")]
        [DefaultValue(double.MinValue)]
        public double IEEE45kV
        {
            get { return m_dIEEE45kV; }
            set { m_dIEEE45kV = value; }
        }

        [XmlAttribute("IEC1050-kV")]
        [DefaultValue(double.MinValue)]
        public double IEC1050kV
        {
            get { return m_dIEC1050kV; }
            set { m_dIEC1050kV = value; }
        }
        #region Subsections

        [XmlAttribute("IEEE30-idx")]
        [DefaultValue(0)]
        public int IEEE30idx
        {
            get { return m_nIEEE30idx; }
            set { m_nIEEE30idx = value; }
        }

        [XmlAttribute("IEEE45-idx")]
        [DefaultValue(0)]
        public int IEEE45idx
        {
            get { return m_nIEEE45idx; }
            set { m_nIEEE45idx = value; }
        }

        [XmlAttribute("IEC10-idx")]
        [DefaultValue(0)]
        public int IEC10idx
        {
            get { return m_nIEC10idx; }
            set { m_nIEC10idx = value; }
        }

        [XmlAttribute("IEC50-idx")]
        [DefaultValue(0)]
        public int IEC50idx
        {
            get { return m_nIEC50idx; }
            set { m_nIEC50idx = value; }
        }

        /// <summary>
        /// This list has a getter only. XmlSerializer fills the existing list when reading, so the
        /// list must never be replaced.
        /// </summary>
        [XmlElement("kneepoint-test-results")]
        public List<CTKneepointResults> Results
        {
            get { return m_oCTKneepointResults; }
        }

        #endregion

        /// <summary>
        /// BasicCopy runs first, then the fields of this class are set on the new object.
        /// </summary>
        public CurrentTransformerKneepointTest Copy(DataModel oModel, bool bIncludeResults)
        {
           CurrentTransformerKneepointTest oNew = new CurrentTransformerKneepointTest();
            BasicCopy(oNew, oModel, bIncludeResults);

            oNew.m_sTerminal = m_sTerminal;
            oNew.m_sSource = m_sSource;
            oNew.m_dMaxkV = m_dMaxkV;
            oNew.m_dMaxA = m_dMaxA;

            // Without results, the kV and index fields keep the new object's initial
            // double.MinValue and 0, and its Results list stays empty.
            if (bIncludeResults)
            {
                // Each point goes through CTKneepointResults.Copy, so the two lists share no point
                // objects, and every copied point's Slope is double.MinValue.
                foreach (CTKneepointResults oTest in m_oCTKneepointResults)
                    oNew.m_oCTKneepointResults.Add(oTest.Copy());

                oNew.m_dIEEE30kV = m_dIEEE30kV;
                oNew.m_dIEEE45kV = m_dIEEE45kV;
                oNew.m_dIEC1050kV = m_dIEC1050kV;
                oNew.m_nIEEE30idx = m_nIEEE30idx;
                oNew.m_nIEEE45idx = m_nIEEE45idx;
                oNew.m_nIEC10idx = m_nIEC10idx;
                oNew.m_nIEC50idx = m_nIEC50idx;
            }

            return oNew;
        }

        /// <summary>
        /// Returns the energize lead then the measure lead. Any source other than "HV" or "LV", or
        /// any other mode, leaves both entries null.
        /// </summary>
        public string[] TestConnections(EHVMode eHVMode, string sSource)
        {
            // Both entries start as null and stay null unless a case below fills them.
            string[] asConnections = new string[2];

            // A null sSource matches neither case, so both entries are returned as null.
            switch (sSource)
            {
                case "HV":
                    if (eHVMode == EHVMode.Dual || eHVMode == EHVMode.Single || eHVMode == EHVMode.None)
                    {
                        asConnections[0] = SR.Connection_HV1;
                        asConnections[1] = SR.Connection_M1;
                    }
                    break;
                // Example: source "LV" in Single mode gives { LV1, LVN }, while "LV" in any mode
                // outside Dual, Single or None gives { null, null }.
                case "LV":
                    if (eHVMode == EHVMode.Dual || eHVMode == EHVMode.Single || eHVMode == EHVMode.None)
                    {
                        asConnections[0] = SR.Connection_LV1;
                        asConnections[1] = SR.Connection_LVN;
                    }
                    break;
            }

            return asConnections;
        }

        /// <summary>
        /// For Dual and Single, the circuit list from CircuitFactory must hold the HV circuit at
        /// index 0 and the LV circuit at index 1. Any other mode or source gives Undefined.
        /// </summary>
        public ECircuitDescription GetCircuitDescription(EHVMode eHVMode)
        {
            ECircuitDescription eCircuit = ECircuitDescription.Undefined;
            // The circuit list is fetched for every mode, before the mode check decides whether it
            // is used.
            ECircuitDescription[] aeCircuits = CircuitFactory.GetCircuits(EApparatus.M7, ETest.CurrentTransformerKneepoint, eHVMode);

            if (eHVMode == EHVMode.Dual || eHVMode == EHVMode.Single)
            {
                // The comparison is exact and case-sensitive, so "hv" gives Undefined. Example:
                // Source "LV" in Dual mode returns aeCircuits[1].
                if (Source == "HV")
                    eCircuit = aeCircuits[0];
                else if (Source == "LV")
                    eCircuit = aeCircuits[1];
            }

            return eCircuit;
        }
    }
}
