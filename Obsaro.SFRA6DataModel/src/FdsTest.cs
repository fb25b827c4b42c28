/*
 * Holds the settings and results of one FDS test and maps them to and from XML. Two cable-state
 * sets, one for dual and one for single HV mode, can be read and written through boolean flags,
 * and most of those flags write both sets so they stay in step. GetCircuitDescription reads the
 * set that matches the HV mode. Copy makes an independent deep copy, adding the results only when
 * asked. GetMaximumTestkV orders the start and stop frequencies and looks up the allowed test
 * voltage for that sweep in a static range table.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel;

using Obsaro.DtaCommon;
using Obsaro.SFRA6DataModel.model.Tests;
using System.Collections.Generic;

namespace Obsaro.SFRA6DataModel
{
    [Serializable()]
    public class FdsTest : RatedBase, ICopyApparatus<FdsTest>
    {
        #region Fields

        /// <summary>
        /// The 15–400 Hz span of these bounds matches the last row of sMaxTestkvByFrequencyRange.
        /// </summary>
        public const double MAX_FREQUENCY = 400;
        public const double MIN_FREQUENCY = 15;

        string m_sInsulation = string.Empty;
        /// <summary>
        /// The dual and single cable sets are separate objects, and Copy duplicates each one
        /// through its own Copy.
        /// </summary>
        M7CableStates m_oM7DualCableStates = new M7CableStates();
        M7CableStates m_oM7SingleCableStates = new M7CableStates();
        /// <summary>
        /// The numeric settings start at double.MinValue; if start and stop are left at that value,
        /// GetMaximumTestkV finds no matching row and returns its 4 kV default.
        /// </summary>
        double m_dRequestedTestkV = double.MinValue;
        ECircuitDescription m_eTestCircuitDescription = ECircuitDescription.Undefined;
        double m_dStartFrequency = double.MinValue;
        double m_dStopFrequency = double.MinValue;
        double[] m_dFrequencyPoints = null;

        /// <summary>
        /// Whether this list has any entries decides TestCompleted.
        /// </summary>
        List<FdsResult> m_oVFPFResults = new List<FdsResult>();

        #endregion

        #region Properties

        #region Attributes

        [XmlAttribute("insulation")]
        public string Insulation
        {
            get { return m_sInsulation; }
            set { m_sInsulation = value; }
        }

        [XmlElement("m7dual-cablestates")]
        public M7CableStates M7DualCableStates
        {
            get { return m_oM7DualCableStates; }
            set { m_oM7DualCableStates = value; }
        }

        [XmlElement("m7single-cablestates")]
        public M7CableStates M7SingleCableStates
        {
            get { return m_oM7SingleCableStates; }
            set { m_oM7SingleCableStates = value; }
        }

        [XmlAttribute("requested-test-kV")]
        public double RequestedTestkV
        {
            get { return m_dRequestedTestkV; }
            set { m_dRequestedTestkV = value; }
        }

        [XmlAttribute("test-circuit")]
        [DefaultValue(ECircuitDescription.Undefined)]
        public ECircuitDescription TestCircuitDescription
        {
            get { return m_eTestCircuitDescription; }
            set { m_eTestCircuitDescription = value; }
        }

        [XmlAttribute("start-frequency")]
        public double StartFrequency
        {
            get { return m_dStartFrequency; }
            set { m_dStartFrequency = value; }
        }

        [XmlAttribute("stop-frequency")]
        public double StopFrequency
        {
            get { return m_dStopFrequency; }
            set { m_dStopFrequency = value; }
        }

        /// <summary>
        /// The whole array is written as one attribute; a null array is left out, and Copy keeps
        /// null as null.
        /// </summary>
        [XmlAttribute("user-frequency")]
        public double[] FrequencyPoints
        {
            get { return m_dFrequencyPoints; }
            set { m_dFrequencyPoints = value; }
        }

        #endregion

        #region Subsections

        [XmlArray("fds-test-results")]
        public List<FdsResult> VFPFTestResults
        {
            get { return m_oVFPFResults; }
            set { m_oVFPFResults = value; }
        }
        #endregion

        #region Extended Properties

        [XmlIgnore]
        public bool TestCompleted
        {
            get
            {
                // Only the number of results counts; their contents are not checked.
                if (m_oVFPFResults.Count == 0)
                    return false;
                else
                    return true;
            }
        }

        #region Dual Cables
        /// <summary>
        /// Setting this flag either way writes the same HV1 state into both the dual and the single
        /// cable sets, so the single-mode view follows.
        /// </summary>
        [XmlIgnore]
        public bool M7Dual_EHV1
        {
            get { return M7DualCableStates.HV1 == ECableStates.EV; }
            // Clearing the flag sets IG even when HV1 was set to MC.
            set
            {
                if (value)
                    M7DualCableStates.HV1 = M7SingleCableStates.HV1 = ECableStates.EV;
                else
                    M7DualCableStates.HV1 = M7SingleCableStates.HV1 = ECableStates.IG;
            }
        }
        /// <summary>
        /// Unlike HV1, HV2 changes only the dual set; false gives IG whether HV2 was EV or MC.
        /// </summary>
        [XmlIgnore]
        public bool M7Dual_EHV2
        {
            get { return M7DualCableStates.HV2 == ECableStates.EV; }
            set
            {
                if (value)
                    M7DualCableStates.HV2 = ECableStates.EV;
                else
                    M7DualCableStates.HV2 = ECableStates.IG;
            }
        }
        /// <summary>
        /// MC on HV1 changes only the dual states; clearing it sets IG even when HV1 was
        /// set to EV.
        /// </summary>
        [XmlIgnore]
        public bool M7Dual_MHV1
        {
            get { return M7DualCableStates.HV1 == ECableStates.MC; }
            set
            {
                if (value)
                    M7DualCableStates.HV1 = ECableStates.MC;
                else
                    M7DualCableStates.HV1 = ECableStates.IG;
            }
        }
        /// <summary>
        /// Only the dual set changes; clearing the flag gives IG even if HV2 was EV.
        /// </summary>
        [XmlIgnore]
        public bool M7Dual_MHV2
        {
            get { return M7DualCableStates.HV2 == ECableStates.MC; }
            set
            {
                if (value)
                    M7DualCableStates.HV2 = ECableStates.MC;
                else
                    M7DualCableStates.HV2 = ECableStates.IG;
            }
        }
        /// <summary>
        /// The M1, M2, M3 and MG measure flags write both cable sets, so a change made in dual mode
        /// also shows in the single-mode states.
        /// </summary>
        [XmlIgnore]
        public bool M7Dual_MM1
        {
            get { return M7DualCableStates.M1 == ECableStates.MC; }
            set
            {
                if (value)
                    M7DualCableStates.M1 = M7SingleCableStates.M1 = ECableStates.MC;
                else
                    M7DualCableStates.M1 = M7SingleCableStates.M1 = ECableStates.IG;
            }
        }
        [XmlIgnore]
        public bool M7Dual_MM2
        {
            get { return M7DualCableStates.M2 == ECableStates.MC; }
            set
            {
                if (value)
                    M7DualCableStates.M2 = M7SingleCableStates.M2 = ECableStates.MC;
                else
                    M7DualCableStates.M2 = M7SingleCableStates.M2 = ECableStates.IG;
            }
        }
        [XmlIgnore]
        public bool M7Dual_MM3
        {
            get { return M7DualCableStates.M3 == ECableStates.MC; }
            set
            {
                if (value)
                    M7DualCableStates.M3 = M7SingleCableStates.M3 = ECableStates.MC;
                else
                    M7DualCableStates.M3 = M7SingleCableStates.M3 = ECableStates.IG;
            }
        }
        [XmlIgnore]
        public bool M7Dual_MMG
        {
            get { return M7DualCableStates.MG == ECableStates.MC; }
            set
            {
                if (value)
                    M7DualCableStates.MG = M7SingleCableStates.MG = ECableStates.MC;
                else
                    M7DualCableStates.MG = M7SingleCableStates.MG = ECableStates.IG;
            }
        }
        #endregion

        #region Single Cables
        /// <summary>
        /// The single-mode flags also write both sets, so the matching dual flag reflects the
        /// change; there is no single-mode HV2 flag.
        /// </summary>
        [XmlIgnore]
        public bool M7Single_EHV1
        {
            get { return M7SingleCableStates.HV1 == ECableStates.EV; }
            set
            {
                if (value)
                    M7DualCableStates.HV1 = M7SingleCableStates.HV1 = ECableStates.EV;
                else
                    M7DualCableStates.HV1 = M7SingleCableStates.HV1 = ECableStates.IG;
            }
        }
        [XmlIgnore]
        public bool M7Single_MM1
        {
            get { return M7SingleCableStates.M1 == ECableStates.MC; }
            set
            {
                if (value)
                    M7DualCableStates.M1 = M7SingleCableStates.M1 = ECableStates.MC;
                else
                    M7DualCableStates.M1 = M7SingleCableStates.M1 = ECableStates.IG;
            }
        }
        [XmlIgnore]
        public bool M7Single_MM2
        {
            get { return M7SingleCableStates.M2 == ECableStates.MC; }
            set
            {
                if (value)
                    M7DualCableStates.M2 = M7SingleCableStates.M2 = ECableStates.MC;
                else
                    M7DualCableStates.M2 = M7SingleCableStates.M2 = ECableStates.IG;
            }
        }
        [XmlIgnore]
        public bool M7Single_MM3
        {
            get { return M7SingleCableStates.M3 == ECableStates.MC; }
            set
            {
                if (value)
                    M7DualCableStates.M3 = M7SingleCableStates.M3 = ECableStates.MC;
                else
                    M7DualCableStates.M3 = M7SingleCableStates.M3 = ECableStates.IG;
            }
        }
        [XmlIgnore]
        public bool M7Single_MMG
        {
            get { return M7SingleCableStates.MG == ECableStates.MC; }
            set
            {
                if (value)
                    M7DualCableStates.MG = M7SingleCableStates.MG = ECableStates.MC;
                else
                    M7DualCableStates.MG = M7SingleCableStates.MG = ECableStates.IG;
            }
        }
        #endregion

        #endregion

        #endregion
        /// <summary>
        /// The cable states are copied through their own Copy and the frequency points element by
        /// element, so the new test never shares a state object or an array with this one.
        /// </summary>
        public FdsTest Copy(DataModel oModel, bool bIncludeResults)
        {
            FdsTest oNewFDS = new FdsTest();
            oNewFDS.m_sInsulation = m_sInsulation;
            oNewFDS.m_oM7DualCableStates = m_oM7DualCableStates.Copy();
            oNewFDS.m_oM7SingleCableStates = m_oM7SingleCableStates.Copy();
            oNewFDS.m_dRequestedTestkV = m_dRequestedTestkV;
            oNewFDS.m_dStartFrequency = m_dStartFrequency;
            oNewFDS.m_dStopFrequency = m_dStopFrequency;

            if (FrequencyPoints != null)
            {
                oNewFDS.FrequencyPoints = new double[FrequencyPoints.Length];
                for (int i = 0; i < FrequencyPoints.Length; i++)
                    oNewFDS.FrequencyPoints[i] = FrequencyPoints[i];
            }

            // Without bIncludeResults, the copy keeps an Undefined circuit description and an
            // empty result list, so its TestCompleted is false.
            if (bIncludeResults)
            {
                oNewFDS.m_eTestCircuitDescription = m_eTestCircuitDescription;
                foreach (FdsResult oResult in m_oVFPFResults)
                {
                    // Each result is rebuilt into a fresh FdsResult through BasicCopy, so no
                    // result object is shared.
                    FdsResult oNewResult = new FdsResult();
                    oResult.BasicCopy(oNewResult, oModel, bIncludeResults);
                    oNewFDS.VFPFTestResults.Add(oNewResult);
                }
            }

            return oNewFDS;
        }

        /// <summary>
        /// Any mode other than Dual or Single returns Undefined.
        /// </summary>
        public ECircuitDescription GetCircuitDescription(EHVMode eHVMode)
        {
            ECircuitDescription eSource = ECircuitDescription.Undefined;

            if (eHVMode == EHVMode.Dual)
            {
                eSource = M7DualCableStates.GetECircuitDescriptionFromLeads();
            }
            else if (eHVMode == EHVMode.Single)
            {
                eSource = M7SingleCableStates.GetECircuitDescriptionFromLeads();
            }

            return eSource;
        }

        /// <summary>
        /// Each row is {lowest Hz, highest Hz, maximum kV}, searched in order; the last row covers
        /// the full 15–400 Hz span.
        /// </summary>
        public static double[,] sMaxTestkvByFrequencyRange = { {15,44,4}, {45,70,10}, {71,400,4}, {15,400,4} };

        public double GetMaximumTestkV(ref double dLowFrequency, ref double dHighFrequency)
        {
            // The ref arguments receive the sweep bounds from low to high, however start and stop
            // were entered: start 60 with stop 50, or start 50 with stop 60, both give 50 and 60.
            dLowFrequency = StopFrequency;
            dHighFrequency = StartFrequency;
            if (dLowFrequency > dHighFrequency)
            {
                dLowFrequency = StartFrequency;
                dHighFrequency = StopFrequency;
            }

            // 4 kV is returned when no row holds the whole sweep.
            double dMaxTestkV = 4;
            for (int i = 0; i < sMaxTestkvByFrequencyRange.GetLength(0); i++)
            {
                // A row matches only if the whole sweep fits inside it, and the first match wins.
                // For example, 50–60 Hz fails the first row (60 > 44) and fits the second, giving
                // 10 kV. 20–100 Hz fits only the last row, giving 4 kV, and 44.5–60 Hz fits
                // neither of the first two rows, so it also gets 4 kV.
                if (dLowFrequency >= sMaxTestkvByFrequencyRange[i, 0] && dHighFrequency <= sMaxTestkvByFrequencyRange[i, 1])
                {
                    dMaxTestkV = sMaxTestkvByFrequencyRange[i, 2];
                    break;
                }
            }

            return dMaxTestkV;
        }
    }
}
