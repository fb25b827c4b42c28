/*
 * Holds one low-voltage TT ratio test: its ratio fields, a label and a set of cable states, all
 * serialized to XML. Boolean flags treat the LV1–LV3 energize leads and the M1–M3 measure leads as
 * two groups in which setting one lead first returns the whole group to IG. The constructor sets
 * the neutral to EG and requests 0.1 kV, and Copy builds a deep copy.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using Obsaro.DtaCommon;


namespace Obsaro.SFRA6DataModel
{
    [Serializable()]
    public class LV_TTRatioTest : ICopyApparatus<LV_TTRatioTest>
    {
        #region Fields

        LV_TTRatioFields m_oRatioFields = new LV_TTRatioFields();
        string m_sLabel = string.Empty;
        M7CableStates m_oCableStates = new M7CableStates();

        #endregion

        #region Properties

        #region Subsections
        [XmlElement("ratio-test-fields")]
        public LV_TTRatioFields LV_TTRatioFields
        {
            get { return m_oRatioFields; }
            set { m_oRatioFields = value; }
        }
        #endregion

        #region Attributes
        [XmlAttribute("label")]
        public string Label
        {
            get { return m_sLabel; }
            set { m_sLabel = value; }
        }
        #endregion

        #region Extended Properties
        [XmlElement("cablestates")]
        public M7CableStates CableStates
        {
            get { return m_oCableStates; }
            set { m_oCableStates = value; }
        }

        /// <summary>
        /// Each energize setter first clears LV1–LV3 to IG, so at most one of them is EV
        /// afterwards, and setting false leaves all three at IG. For example, setting EV_LV2 true
        /// after EV_LV1 was true gives LV1 IG and LV2 EV.
        /// </summary>
        [XmlIgnore]
        public bool EV_LV1
        {
            get { return CableStates.LV1 == ECableStates.EV; }
            set
            {
                ResetEnergizeCables();
                if (value)
                    CableStates.LV1 = ECableStates.EV;
                else
                    CableStates.LV1 = ECableStates.IG;
            }
        }

        [XmlIgnore]
        public bool EV_LV2
        {
            get { return CableStates.LV2 == ECableStates.EV; }
            set
            {
                ResetEnergizeCables();
                if (value)
                    CableStates.LV2 = ECableStates.EV;
                else
                    CableStates.LV2 = ECableStates.IG;
            }
        }

        [XmlIgnore]
        public bool EV_LV3
        {
            get { return CableStates.LV3 == ECableStates.EV; }
            set
            {
                ResetEnergizeCables();
                if (value)
                    CableStates.LV3 = ECableStates.EV;
                else
                    CableStates.LV3 = ECableStates.IG;
            }
        }

        /// <summary>
        /// The getter always returns true, and any assignment, including false, sets LVN to EG, the
        /// same value the constructor sets.
        /// </summary>
        [XmlIgnore]
        public bool EV_LVN
        {
            get { return true; }
            set { CableStates.LVN = ECableStates.EG; }
        }

        /// <summary>
        /// The measure setters work the same way: M1–M3 are cleared to IG before the chosen lead is
        /// set to MV, so at most one of them holds MV.
        /// </summary>
        [XmlIgnore]
        public bool MV_M1
        {
            get { return CableStates.M1 == ECableStates.MV; }
            set
            {
                ResetMeasureCables();
                if (value)
                    CableStates.M1 = ECableStates.MV;
                else
                    CableStates.M1 = ECableStates.IG;
            }
        }

        [XmlIgnore]
        public bool MV_M2
        {
            get { return CableStates.M2 == ECableStates.MV; }
            set
            {
                ResetMeasureCables();
                if (value)
                    CableStates.M2 = ECableStates.MV;
                else
                    CableStates.M2 = ECableStates.IG;
            }
        }

        [XmlIgnore]
        public bool MV_M3
        {
            get { return CableStates.M3 == ECableStates.MV; }
            set
            {
                ResetMeasureCables();
                if (value)
                    CableStates.M3 = ECableStates.MV;
                else
                    CableStates.M3 = ECableStates.IG;
            }
        }

        /// <summary>
        /// MG always reports true, while any assignment sets it to IG.
        /// </summary>
        [XmlIgnore]
        public bool MV_MG
        {
            get { return true; }
            set { CableStates.MG = ECableStates.IG; }
        }
        #endregion

        #endregion

        /// <summary>
        /// The 0.1 kV default is written into the ratio-fields object created by the field
        /// initializer, and the neutral starts at EG.
        /// </summary>
        public LV_TTRatioTest()
        {
            CableStates.LVN = ECableStates.EG;
            this.LV_TTRatioFields.RequestedTestkV = 0.1;
        }

        void ResetEnergizeCables()
        {
            CableStates.LV2 = CableStates.LV3 = CableStates.LV1 = ECableStates.IG;
        }

        void ResetMeasureCables()
        {
            CableStates.M2 = CableStates.M3 = CableStates.M1 = ECableStates.IG;
        }

        /// <summary>
        /// The new instance runs the constructor first, but its ratio fields and cable states are
        /// then replaced by copies of this test's, so the source's requested kV and LVN state are
        /// the ones that remain.
        /// </summary>
        public LV_TTRatioTest Copy(DataModel oModel, bool bIncludeResults)
        {
            LV_TTRatioTest oNew = new LV_TTRatioTest();
            oNew.LV_TTRatioFields = LV_TTRatioFields.Copy(oModel, bIncludeResults);
            oNew.Label = Label;
            oNew.CableStates = CableStates.Copy();

            return oNew;
        }
    }
}
