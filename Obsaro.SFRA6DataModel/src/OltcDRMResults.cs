/*
 * Stores the measured resistance, test kV, amps and circuit of a DRM run, along with a list of
 * results per tap position. All of these are serialized as XML attributes and a "results-set"
 * array. HaveResults and SampleCount both walk the tap list and read each entry's Measurements
 * count. Copy returns either an empty object or a full copy, depending on its flag.
 */
using System.Collections.Generic;
using Obsaro.DtaCommon;
using Obsaro.IO;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Obsaro.SFRA6DataModel
{
    public class OltcDRMResults : ICopyApparatus<OltcDRMResults>
    {
        private ECircuitDescription m_eTestCircuitDescription = ECircuitDescription.Undefined;
        /// <summary>
        /// double.MinValue marks a number that has not been set. Where it is paired with
        /// DefaultValue(double.MinValue), XmlSerializer leaves the attribute out while the value is
        /// unset.
        /// </summary>
        private double m_dMeasuredResistance = double.MinValue;
        private double m_dTestkV = double.MinValue;
        private double m_dActualAmps = double.MinValue;  
        private List<OltcDRMTapPositionResult> m_oOltcDRMTapPositionResult = new List<OltcDRMTapPositionResult>();

        [XmlAttribute("test-circuit")]
        [DefaultValue(ECircuitDescription.Undefined)]
        public ECircuitDescription TestCircuitDescription
        {
            get { return m_eTestCircuitDescription; }
            set { m_eTestCircuitDescription = value; }
        }

        [XmlAttribute("winding-resistance")]
        [DefaultValue(double.MinValue)]
        public double MeasuredResistance
        {
            get { return m_dMeasuredResistance; }
            set { m_dMeasuredResistance = value; }
        }

        /// <summary>
        /// This has no DefaultValue, so the attribute is written even while it still holds
        /// double.MinValue. The same applies to ActualAmps1.
        /// </summary>
        [XmlAttribute("test-kV1")]
        public double TestkV
        {
            get { return m_dTestkV; }
            set { m_dTestkV = value; }
        }

        [XmlAttribute("actual-amps1")]
        public double ActualAmps1
        {
            get { return m_dActualAmps; }
            set { m_dActualAmps = value; }
        }

        [XmlArray("results-set")]
        [XmlArrayItem("results")]
        public List<OltcDRMTapPositionResult> OltcDRMTapPositionsResultsList
        {
            get { return m_oOltcDRMTapPositionResult; }
            set { m_oOltcDRMTapPositionResult = value; }
        }

        /// <summary>
        /// Stops at the first tap position with at least one measurement. An empty list, or one
        /// whose entries all have zero measurements, gives false.
        /// </summary>
        public bool HaveResults()
        {
            foreach (OltcDRMTapPositionResult Result in OltcDRMTapPositionsResultsList) 
            {
                if (Result.Measurements.Count > 0)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Adds up the measurement counts across all tap positions. For example, counts of 3, 0 and
        /// 5 give 8. An empty list gives 0.
        /// </summary>
        public int SampleCount()
        {
            int iSampleCount = 0;
            foreach (OltcDRMTapPositionResult Result in OltcDRMTapPositionsResultsList)
            {
                iSampleCount += Result.Measurements.Count;
            }
            return iSampleCount;
        }

        /// <summary>
        /// When bIncludeResults is false, nothing is copied: the result keeps its initial values
        /// (Undefined, double.MinValue and an empty list).
        /// </summary>
        public OltcDRMResults Copy(DataModel oModel, bool bIncludeResults)
        {
            OltcDRMResults CopiedSFRADRMResults = new OltcDRMResults();

            if (bIncludeResults)
            {
                CopiedSFRADRMResults.m_eTestCircuitDescription = m_eTestCircuitDescription;
                CopiedSFRADRMResults.m_dMeasuredResistance = m_dMeasuredResistance;
                CopiedSFRADRMResults.m_dTestkV = m_dTestkV;
                CopiedSFRADRMResults.m_dActualAmps = m_dActualAmps;
                // The tap list is copied through DataModel.CopyApparatusList with the same model
                // and flag, so the new object does not share the source list.
                CopiedSFRADRMResults.OltcDRMTapPositionsResultsList = 
                    DataModel.CopyApparatusList(m_oOltcDRMTapPositionResult, oModel, bIncludeResults);
            }
            return CopiedSFRADRMResults;
        }
    }
}
