using System.ComponentModel;
using System.Xml.Serialization;

namespace Obsaro.SFRA6DataModel
{
    /// <summary>
    /// Leakage Reactance Test (LR) 
    /// This test is carried out on transformers and is also known as short circuit Impedance.
    /// </summary> 
    public class LRTest : RatedBase
    {
        #region Serialized Properties

        /// <summary>
        /// Sets or gets formula fields for the result:
        /// Warning Limit, Percent Deviation, Evaluation Faults
        /// These are hard-coded to application/ICD spec requirements
        /// </summary>
        [XmlElement("lr-results-fields")]
        public LRResultsFields LRResultsFields
        {
            get { return m_oLRResultsFields; }
            set { m_oLRResultsFields = value; }
        }

        /// <summary>
        /// Sets or gets the formula containing impedance parameters
        /// </summary>
        [XmlElement("lr-impedance-fields")]
        public LRImpedanceFields LRImpedanceFields
        {
            get { return m_oLRImpFields; }
            set { m_oLRImpFields = value; }
        }
        
        /// <summary>
        /// sets or gets the formula containing Reactance parameters
        /// </summary>
        [XmlElement("lr-reactance-fields")]
        public LRReactanceFields LRReactanceFields
        {
            get { return m_oLRReaFields; }
            set { m_oLRReaFields = value; }
        }

        /// <summary>
        /// Sets or gets the average deviation of phase lines from their results on impedance feild
        /// </summary>
		[XmlAttribute("delta-avg-impedance"), DefaultValue(double.MinValue)]
        public double DeltaAvgImp
        {
            get { return m_dDeltaAvgImp; }
            set { m_dDeltaAvgImp = value; }
        }

        /// <summary>
        /// Sets or gets the average deviation of phase lines from their results on reactance feild
        /// </summary>
		[XmlAttribute("delta-avg-reactance"), DefaultValue(double.MinValue)]
        public double DeltaAvgReac
        {
            get { return m_dDeltaAvgReac; }
            set { m_dDeltaAvgReac = value; }
        }

        #endregion Serialized Properties

        #region Public Methods

        /// <summary>
        /// Returns a new LRTest whose three field groups are copied through their own Copy methods,
        /// so the copy shares no field object with this test. The deltas are copied only when
        /// results are included.
        /// </summary>
        public LRTest Copy(DataModel oModel, bool bIncludeResults)
        {
            LRTest oEntry = new LRTest();

            // These three calls need non-null field groups, so a null assigned through a property
            // or left by deserialization makes Copy throw.
            oEntry.m_oLRResultsFields = m_oLRResultsFields.Copy(oModel, bIncludeResults);
            oEntry.m_oLRImpFields = m_oLRImpFields.Copy(oModel, bIncludeResults);
            oEntry.m_oLRReaFields = m_oLRReaFields.Copy(oModel, bIncludeResults);

            // Without results, both averages keep the double.MinValue default, the sentinel used
            // for "no value".
            if (bIncludeResults)
            {
                oEntry.m_dDeltaAvgImp = m_dDeltaAvgImp;
                oEntry.m_dDeltaAvgReac = m_dDeltaAvgReac;
            }
            return oEntry;
        }

        #endregion Public Methods

        #region Private Data

        private LRResultsFields m_oLRResultsFields = new LRResultsFields();
        private LRImpedanceFields m_oLRImpFields = new LRImpedanceFields();
        private LRReactanceFields m_oLRReaFields = new LRReactanceFields();
        /// <summary>
        /// double.MinValue marks "not measured". It matches the DefaultValue attribute, so
        /// XmlSerializer leaves the attribute out of the XML while the value is still unset.
        /// </summary>
        private double m_dDeltaAvgImp = double.MinValue;
        private double m_dDeltaAvgReac = double.MinValue;

        #endregion Private Data
    }
}
