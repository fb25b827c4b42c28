/*
 * Holds one M7 winding-resistance test: tap-changer references, result fields, requested current,
 * plot inclusion and a DC voltage limit, serialized to XML on top of TestBase. Copy duplicates the
 * test's own fields and then lets the base class copy its part. The static GetCircuits works out
 * from the model's nameplate and the chosen winding which winding-resistance test variant applies,
 * then asks CircuitFactory for the M7 circuits of that variant and HV mode.
 */
using System;
using Obsaro.IO;
using System.Xml.Serialization;
using Obsaro.DtaCommon;


namespace Obsaro.SFRA6DataModel
{
    [Serializable()]
    public class M7WindingResistanceTest : TestBase, ICopyApparatus<M7WindingResistanceTest>
    {
        #region Fields

        TapChangerReferences m_oTCReferences = new TapChangerReferences();
        M7WindingResistanceFields m_oFields = new M7WindingResistanceFields();
        /// <summary>
        /// The defaults are 10 A and a 0.1 DC voltage limit.
        /// </summary>
        double m_dTestAmps = 10;
        /// <summary>
        /// This field has no public property, so it is not written to XML; Copy carries it to the
        /// new instance.
        /// </summary>
        EWindingSwitch m_eSwitch = EWindingSwitch.Serial;
        bool m_bIncludeInPlot;
        double m_dVoltageLimit = .1;

        #endregion

        #region Properties

        #region Subsections
        [XmlElement("tc-references")]
        public TapChangerReferences TapChangers
        {
            get { return m_oTCReferences; }
            set { m_oTCReferences = value; }
        }

        [XmlElement("winding-resistance-fields")]
        public M7WindingResistanceFields WindingResistanceFields
        {
            get { return m_oFields; }
            set { m_oFields = value; }
        }
        #endregion

        #region Attributes
        [XmlAttribute("requested-test-amps")]
        public double RequestedTestAmps
        {
            get { return m_dTestAmps; }
            set
            {
                // The value is rounded to whole amps, so 10.4 becomes 10, and Math.Round's default
                // round-to-even rule turns 2.5 into 2 and 3.5 into 4. double.MinValue is passed
                // through unrounded.
                double dTestAmps = value;
                if (dTestAmps != double.MinValue)
                    dTestAmps = Math.Round(dTestAmps, 0);

                m_dTestAmps = dTestAmps;
            }
        }

        [XmlAttribute("include-in-plot")]
        public bool IncludeInPlot
        {
            get { return m_bIncludeInPlot; }
            set { m_bIncludeInPlot = value; }
        }

        [XmlAttribute("dc-voltage-limit")]
        public double DCVoltageLimit
        {
            get { return m_dVoltageLimit; }
            set { m_dVoltageLimit = value; }
        }
        #endregion

        #endregion

        public M7WindingResistanceTest Copy(DataModel oModel, bool bIncludeResults)
        {
            M7WindingResistanceTest oWATest = new M7WindingResistanceTest();
            oWATest.TapChangers = TapChangers.Copy();

            // The fields are assigned directly, so the rounding in the RequestedTestAmps setter is
            // not applied again.
            oWATest.m_dTestAmps = m_dTestAmps;
            oWATest.m_bIncludeInPlot = m_bIncludeInPlot;
            oWATest.m_eSwitch = m_eSwitch;
            oWATest.m_dVoltageLimit = m_dVoltageLimit;
            oWATest.WindingResistanceFields = m_oFields.Copy(oModel, bIncludeResults);

            // The base-class state is copied last, onto the new object, through BasicCopy.
            BasicCopy(oWATest, oModel, bIncludeResults);

            return oWATest;
        }

        public static ECircuitDescription[] GetCircuits(EHVMode eHVMode, DataModel oModel, EWinding eWinding)
        {
            EWindingType type = EWindingType.Undefined;
            EWindingSubType subtype = EWindingSubType.Undefined;
            bool bNeutralInaccessible = false;

            if (oModel.Nameplate is TransformerNameplate)
            {
                TransformerNameplate oNameplate = (TransformerNameplate)(oModel.Nameplate);

                // A single-phase transformer skips the per-winding lookup, so its neutral access
                // is never checked.
                if (oNameplate.Phases == ENumPhases.Single)
                    type = EWindingType.Single;
                else
                {
                    // A winding other than High, Low or Tertiary leaves the type Undefined, and
                    // the switch below then matches no case.
                    if (eWinding == EWinding.High)
                    {
                        type = TransformerNameplate.GetHVConfiguration(oNameplate.Configuration);
                        subtype = oNameplate.HVWindingDetails.WindingSubType;
                    }
                    else if (eWinding == EWinding.Low)
                    {
                        type = TransformerNameplate.GetLVConfiguration(oNameplate.Configuration);
                        subtype = oNameplate.LVWindingDetails.WindingSubType;
                    }
                    else if (eWinding == EWinding.Tertiary)
                    {
                        type = TransformerNameplate.GetTVConfiguration(oNameplate.Configuration);
                        subtype = oNameplate.TVWindingDetails.WindingSubType;
                    }

                    // Only Wye and the two ZigZag types can have an inaccessible neutral; Delta
                    // and all other types keep false.
                    switch (type)
                    {
                        case EWindingType.Wye:
                            bNeutralInaccessible = subtype == EWindingSubType.Wye_InaccessibleNeutral;
                            break;
                        case EWindingType.ZigZagLeft:
                            bNeutralInaccessible = subtype == EWindingSubType.ZigZagLeft_InaccessibleNeutral;
                            break;
                        case EWindingType.ZigZagRight:
                            bNeutralInaccessible = subtype == EWindingSubType.ZigZagRight_InaccessibleNeutral;
                            break;
                    }
                }
            }
            else if (oModel.Nameplate is VoltageRegulatorNameplate)
            {
                if (((VoltageRegulatorNameplate)(oModel.Nameplate)).Phases == ENumPhases.Single)
                    type = EWindingType.Single;
                else
                    type = EWindingType.Wye;
            }
            else if (oModel.Nameplate is RMNameplate)
            {
                if (((RMNameplate)(oModel.Nameplate)).Configuration == ERMConfiguration.SinglePhase)
                    type = EWindingType.Single;
                else
                    type = EWindingType.Wye;
            }

            ETest etest = ETest.WINDINGRESISTANCE;

            // A single-phase type or a model that is not 3-phase selects the single test.
            // Otherwise an inaccessible neutral or a Delta winding selects
            // WindingResistanceWithNeutral, and everything else, including Undefined, keeps
            // WINDINGRESISTANCE. For example, a 3-phase transformer whose HV winding is Wye with
            // an inaccessible neutral gets WindingResistanceWithNeutral.
            if (type == EWindingType.Single || !oModel.Is3Phase())
                etest = ETest.WindingResistanceSingle;
            else if (bNeutralInaccessible || type == EWindingType.Delta)
                etest = ETest.WindingResistanceWithNeutral;

            return CircuitFactory.GetCircuits(EApparatus.M7, etest, eHVMode);
        }
    }
}
