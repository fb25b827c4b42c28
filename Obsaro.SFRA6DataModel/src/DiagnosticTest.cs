/*
 * Holds one diagnostic power-factor test and keeps three views of its circuit in step: an M4
 * circuit description and two M7 cable-state sets, dual and single. Setting the circuit
 * description rewrites every cable in both sets. Each boolean lead flag changes one cable and then
 * re-derives the stored description from its own set, writing the field rather than the property
 * so the sets are not rewritten again. GetCircuit picks which view to report for an HV mode. Copy
 * and ConvertToConfigurablePowerFactorTest carry all three views into a new object before the
 * inherited BasicCopy runs.
 */
using Obsaro.DtaCommon;
using Obsaro.Preferences;
using System.Xml.Serialization;
using Obsaro.Infrastructure;
namespace Obsaro.SFRA6DataModel
{
    /// <summary>
    /// Serialized through the XmlAttribute and XmlElement names on its properties; the boolean
    /// flags are XmlIgnore and exist only as views over the two cable-state sets.
    /// </summary>
    public class DiagnosticTest : PowerFactorTestBase, ICopyApparatus<DiagnosticTest>
    {
        private string m_sSpecimen = string.Empty;
        /// <summary>
        /// Starts at NONE. It is changed either through the property setter, which also rewrites
        /// the cable states, or directly by MapToM4Circuit, which does not.
        /// </summary>
        private Obsaro.DtaCommon.ECircuitDescription m_eM4CircuitDescription = ECircuitDescription.NONE;
        /// <summary>
        /// Both sets start as new objects, so the flag getters and setters can dereference them on
        /// a fresh instance; the public setters can still replace them.
        /// </summary>
        private M7CableStates m_oM7DualCableStates = new M7CableStates();
        private M7CableStates m_oM7SingleCableStates = new M7CableStates();

        public DiagnosticTest()
        {
        }

        [XmlAttribute("specimen")]
        public string Specimen
        {
            get => this.m_sSpecimen;
            set => this.m_sSpecimen = value;
        }

        [XmlAttribute("circuit-description")]
        public Obsaro.DtaCommon.ECircuitDescription M4100CircuitDescription
        {
            get => this.m_eM4CircuitDescription;
            set
            {
                this.m_eM4CircuitDescription = value;
                // The value is mapped to its single-lead M7 form before MapToM7CableStates, which
                // applies the same mapping call again before looking up the cables.
                Obsaro.DtaCommon.ECircuitDescription eCircuitDescription = Obsaro.DtaCommon.CircuitFactory.MapToM7SingleCircuitDescription(value);
                // Overwrites all ten cables in both the dual and the single set, so any states set
                // earlier through the flags are lost.
                this.MapToM7CableStates(eCircuitDescription);
            }
        }

        [XmlElement("m7dual-cablestates")]
        public M7CableStates M7DualCableStates
        {
            get => this.m_oM7DualCableStates;
            set => this.m_oM7DualCableStates = value;
        }

        [XmlElement("m7single-cablestates")]
        public M7CableStates M7SingleCableStates
        {
            get => this.m_oM7SingleCableStates;
            set => this.m_oM7SingleCableStates = value;
        }

        /// <summary>
        /// True only when HV1 in the dual set is EV. M7Dual_MHV1 shares the same cable, so setting
        /// either flag true makes the other read false. Setting this flag also writes HV1 in the
        /// single set.
        /// </summary>
        [XmlIgnore]
        public bool M7Dual_EHV1
        {
            get => this.M7DualCableStates.HV1 == Obsaro.DtaCommon.ECableStates.EV;
            // Clearing this flag disconnects HV1 even when HV1 currently holds a different state,
            // such as MC. Each setter then re-derives the circuit description from the
            // dual set.
            set
            {
                if (value)
                    this.M7DualCableStates.HV1 = this.M7SingleCableStates.HV1 = Obsaro.DtaCommon.ECableStates.EV;
                else
                    this.M7DualCableStates.HV1 = this.M7SingleCableStates.HV1 = Obsaro.DtaCommon.ECableStates.IG;
                this.MapToM4Circuit(this.M7DualCableStates);
            }
        }

        /// <summary>
        /// Unlike the HV1 flags, the HV2 flags write only the dual set. After setting this, HV2 in
        /// the single set keeps whatever the last circuit-description mapping gave it.
        /// </summary>
        [XmlIgnore]
        public bool M7Dual_EHV2
        {
            get => this.M7DualCableStates.HV2 == Obsaro.DtaCommon.ECableStates.EV;
            set
            {
                if (value)
                    this.M7DualCableStates.HV2 = Obsaro.DtaCommon.ECableStates.EV;
                else
                    this.M7DualCableStates.HV2 = Obsaro.DtaCommon.ECableStates.IG;
                this.MapToM4Circuit(this.M7DualCableStates);
            }
        }

        /// <summary>
        /// Shares HV1 with M7Dual_EHV1. For example, with HV1 at EV, setting this true makes HV1
        /// MC, so M7Dual_EHV1 then reads false; setting it false makes HV1 IG whatever it held.
        /// </summary>
        [XmlIgnore]
        public bool M7Dual_MHV1
        {
            get => this.M7DualCableStates.HV1 == Obsaro.DtaCommon.ECableStates.MC;
            set
            {
                if (value)
                    this.M7DualCableStates.HV1 = this.M7SingleCableStates.HV1 = Obsaro.DtaCommon.ECableStates.MC;
                else
                    this.M7DualCableStates.HV1 = this.M7SingleCableStates.HV1 = Obsaro.DtaCommon.ECableStates.IG;
                this.MapToM4Circuit(this.M7DualCableStates);
            }
        }

        [XmlIgnore]
        public bool M7Dual_MHV2
        {
            get => this.M7DualCableStates.HV2 == Obsaro.DtaCommon.ECableStates.MC;
            set
            {
                if (value)
                    this.M7DualCableStates.HV2 = Obsaro.DtaCommon.ECableStates.MC;
                else
                    this.M7DualCableStates.HV2 = Obsaro.DtaCommon.ECableStates.IG;
                this.MapToM4Circuit(this.M7DualCableStates);
            }
        }

        /// <summary>
        /// The M1, M2, M3 and MG flags, dual or single, write the cable in both sets; only the set
        /// used to re-derive the description differs.
        /// </summary>
        [XmlIgnore]
        public bool M7Dual_MM1
        {
            get => this.M7DualCableStates.M1 == Obsaro.DtaCommon.ECableStates.MC;
            set
            {
                if (value)
                    this.M7DualCableStates.M1 = this.M7SingleCableStates.M1 = Obsaro.DtaCommon.ECableStates.MC;
                else
                    this.M7DualCableStates.M1 = this.M7SingleCableStates.M1 = Obsaro.DtaCommon.ECableStates.IG;
                this.MapToM4Circuit(this.M7DualCableStates);
            }
        }

        [XmlIgnore]
        public bool M7Dual_MM2
        {
            get => M7DualCableStates.M2 == Obsaro.DtaCommon.ECableStates.MC;
            set
            {
                if (value)
                    this.M7DualCableStates.M2 = this.M7SingleCableStates.M2 = Obsaro.DtaCommon.ECableStates.MC;
                else
                    this.M7DualCableStates.M2 = this.M7SingleCableStates.M2 = Obsaro.DtaCommon.ECableStates.IG;
                this.MapToM4Circuit(this.M7DualCableStates);
            }
        }

        [XmlIgnore]
        public bool M7Dual_MM3
        {
            get => M7DualCableStates.M3 == Obsaro.DtaCommon.ECableStates.MC;
            set
            {
                if (value)
                    this.M7DualCableStates.M3 = this.M7SingleCableStates.M3 = Obsaro.DtaCommon.ECableStates.MC;
                else
                    this.M7DualCableStates.M3 = this.M7SingleCableStates.M3 = Obsaro.DtaCommon.ECableStates.IG;
                this.MapToM4Circuit(this.M7DualCableStates);
            }
        }

        [XmlIgnore]
        public bool M7Dual_MMG
        {
            get => M7DualCableStates.MG == Obsaro.DtaCommon.ECableStates.MC;
            set
            {
                if (value)
                    this.M7DualCableStates.MG = this.M7SingleCableStates.MG = Obsaro.DtaCommon.ECableStates.MC;
                else
                    this.M7DualCableStates.MG = this.M7SingleCableStates.MG = Obsaro.DtaCommon.ECableStates.IG;
                this.MapToM4Circuit(this.M7DualCableStates);
            }
        }

        /// <summary>
        /// Single flags write the same cable in both sets but derive the stored circuit description
        /// from the single set rather than the dual one.
        /// </summary>
        [XmlIgnore]
        public bool M7Single_EHV1
        {
            get => this.M7SingleCableStates.HV1 == Obsaro.DtaCommon.ECableStates.EV;
            set
            {
                if (value)
                    this.M7DualCableStates.HV1 = this.M7SingleCableStates.HV1 = Obsaro.DtaCommon.ECableStates.EV;
                else
                    this.M7DualCableStates.HV1 = this.M7SingleCableStates.HV1 = Obsaro.DtaCommon.ECableStates.IG;
                this.MapToM4Circuit(this.M7SingleCableStates);
            }
        }

        [XmlIgnore]
        public bool M7Single_MHV1
        {
            get => this.M7SingleCableStates.HV1 == Obsaro.DtaCommon.ECableStates.MC;
            set
            {
                if (value)
                    this.M7DualCableStates.HV1 = this.M7SingleCableStates.HV1 = Obsaro.DtaCommon.ECableStates.MC;
                else
                    this.M7DualCableStates.HV1 = this.M7SingleCableStates.HV1 = Obsaro.DtaCommon.ECableStates.IG;
                this.MapToM4Circuit(this.M7SingleCableStates);
            }
        }

        [XmlIgnore]
        public bool M7Single_MM1
        {
            get => this.M7SingleCableStates.M1 == Obsaro.DtaCommon.ECableStates.MC;
            set
            {
                if (value)
                    this.M7DualCableStates.M1 = this.M7SingleCableStates.M1 = Obsaro.DtaCommon.ECableStates.MC;
                else
                    this.M7DualCableStates.M1 = this.M7SingleCableStates.M1 = Obsaro.DtaCommon.ECableStates.IG;
                this.MapToM4Circuit(this.M7SingleCableStates);
            }
        }

        [XmlIgnore]
        public bool M7Single_MM2
        {
            get => this.M7SingleCableStates.M2 == Obsaro.DtaCommon.ECableStates.MC;
            set
            {
                if (value)
                    this.M7DualCableStates.M2 = this.M7SingleCableStates.M2 = Obsaro.DtaCommon.ECableStates.MC;
                else
                    this.M7DualCableStates.M2 = this.M7SingleCableStates.M2 = Obsaro.DtaCommon.ECableStates.IG;
                this.MapToM4Circuit(this.M7SingleCableStates);
            }
        }

        [XmlIgnore]
        public bool M7Single_MM3
        {
            get => this.M7SingleCableStates.M3 == Obsaro.DtaCommon.ECableStates.MC;
            set
            {
                if (value)
                    this.M7DualCableStates.M3 = this.M7SingleCableStates.M3 = Obsaro.DtaCommon.ECableStates.MC;
                else
                    this.M7DualCableStates.M3 = this.M7SingleCableStates.M3 = Obsaro.DtaCommon.ECableStates.IG;
                this.MapToM4Circuit(this.M7SingleCableStates);
            }
        }

        [XmlIgnore]
        public bool M7Single_MMG
        {
            get => this.M7SingleCableStates.MG == Obsaro.DtaCommon.ECableStates.MC;
            set
            {
                if (value)
                    this.M7DualCableStates.MG = this.M7SingleCableStates.MG = Obsaro.DtaCommon.ECableStates.MC;
                else
                    this.M7DualCableStates.MG = this.M7SingleCableStates.MG = Obsaro.DtaCommon.ECableStates.IG;
                this.MapToM4Circuit(this.M7SingleCableStates);
            }
        }

        /// <summary>
        /// Sets the circuit description first, which fills the new object's fresh cable sets by
        /// mapping. It then replaces both sets with copies of this object's sets, so the copied
        /// lead states win over the mapped ones when the two disagree.
        /// </summary>
        public DiagnosticTest Copy(DataModel oModel, bool bIncludeResults)
        {
            DiagnosticTest oTest = new DiagnosticTest();
            oTest.Specimen = this.Specimen;
            oTest.M4100CircuitDescription = this.M4100CircuitDescription;
            oTest.M7SingleCableStates = this.M7SingleCableStates.Copy();
            oTest.M7DualCableStates = this.M7DualCableStates.Copy();
            // The inherited BasicCopy receives the new object, the model and the results flag only
            // after this class's own fields are set.
            this.BasicCopy(oTest, oModel, bIncludeResults);
            return oTest;
        }

        /// <summary>
        /// Builds a ConfigurablePowerFactorTest from this test. The specimen becomes its
        /// Description, and the circuit description and both cable-state sets are passed over as
        /// they are, without the Copy calls that Copy uses.
        /// </summary>
        public ConfigurablePowerFactorTest ConvertToConfigurablePowerFactorTest(
          DataModel oModel,
          bool bIncludeResults)
        {
            ConfigurablePowerFactorTest oTest = new ConfigurablePowerFactorTest();
            oTest.Description = this.Specimen;
            oTest.M4100CircuitDescription = this.M4100CircuitDescription;
            oTest.M7SingleCableStates = this.M7SingleCableStates;
            oTest.M7DualCableStates = this.M7DualCableStates;
            // Chooses the line configuration from the session's line frequency, not from this
            // test: 50 Hz gives Grounded, and any other frequency gives UnGrounded.
            oTest.LineConfiguration = SessionDtaPreferences.Current.LineFrequency != ELineFrequency.Hertz50 ? ELineConfiguration.UnGrounded : ELineConfiguration.Grounded;
            this.BasicCopy(oTest, oModel, bIncludeResults);
            return oTest;
        }

        /// <summary>
        /// Reports the circuit for an HV mode. SINGLE returns the stored description, the two lead
        /// modes derive one afresh from the matching cable set, and any other mode gives NONE. Lead
        /// results are not cached, so they follow the current cable states.
        /// </summary>
        public Obsaro.DtaCommon.ECircuitDescription GetCircuit(Obsaro.DtaCommon.EHVMode eHVMode)
        {
            switch (eHVMode)
            {
                case Obsaro.DtaCommon.EHVMode.SINGLE:
                    return this.M4100CircuitDescription;
                case Obsaro.DtaCommon.EHVMode.SINGLELEAD:
                    return this.M7SingleCableStates.GetECircuitDescriptionFromLeads();
                case Obsaro.DtaCommon.EHVMode.DUALLEAD:
                    return this.M7DualCableStates.GetECircuitDescriptionFromLeads();
                default:
                    return ECircuitDescription.NONE;
            }
        }

        /// <summary>
        /// Writes the backing field, not M4100CircuitDescription, because the property setter would
        /// map back and overwrite every cable in both sets, undoing the flag change that led here.
        /// </summary>
        private void MapToM4Circuit(M7CableStates oCableStates)
        {
            Obsaro.DtaCommon.ECircuitDescription eCircuitDescription = oCableStates.GetECircuitDescriptionFromLeads();
            // The lead-derived description is converted to its M4 form before it is stored.
            this.m_eM4CircuitDescription = Obsaro.DtaCommon.CircuitFactory.MapToM4CircuitDescription(eCircuitDescription);
        }

        /// <summary>
        /// Expands a circuit description into per-cable states and copies each of the ten cables
        /// (HV1, HV2, LV1 to LV3, LVN, M1 to M3 and MG) into both sets, leaving the dual and single
        /// sets identical.
        /// </summary>
        private void MapToM7CableStates(Obsaro.DtaCommon.ECircuitDescription eCircuitDescription)
        {
            // CircuitDescription supplies the cable-state dictionary; each assignment below reads
            // one ECables10 key from it.
            Obsaro.DtaCommon.CircuitDescription circuitDescription = new Obsaro.DtaCommon.CircuitDescription(Obsaro.DtaCommon.CircuitFactory.MapToM7SingleCircuitDescription(eCircuitDescription));
            this.M7DualCableStates.HV1 = this.M7SingleCableStates.HV1 = circuitDescription.CableStateDictionary[Obsaro.DtaCommon.ECables10.HV1];
            this.M7DualCableStates.HV2 = this.M7SingleCableStates.HV2 = circuitDescription.CableStateDictionary[Obsaro.DtaCommon.ECables10.HV2];
            this.M7DualCableStates.LV1 = this.M7SingleCableStates.LV1 = circuitDescription.CableStateDictionary[Obsaro.DtaCommon.ECables10.LV1];
            this.M7DualCableStates.LV2 = this.M7SingleCableStates.LV2 = circuitDescription.CableStateDictionary[Obsaro.DtaCommon.ECables10.LV2];
            this.M7DualCableStates.LV3 = this.M7SingleCableStates.LV3 = circuitDescription.CableStateDictionary[Obsaro.DtaCommon.ECables10.LV3];
            this.M7DualCableStates.LVN = this.M7SingleCableStates.LVN = circuitDescription.CableStateDictionary[Obsaro.DtaCommon.ECables10.LVN];
            this.M7DualCableStates.M1 = this.M7SingleCableStates.M1 = circuitDescription.CableStateDictionary[Obsaro.DtaCommon.ECables10.M1];
            this.M7DualCableStates.M2 = this.M7SingleCableStates.M2 = circuitDescription.CableStateDictionary[Obsaro.DtaCommon.ECables10.M2];
            this.M7DualCableStates.M3 = this.M7SingleCableStates.M3 = circuitDescription.CableStateDictionary[Obsaro.DtaCommon.ECables10.M3];
            this.M7DualCableStates.MG = this.M7SingleCableStates.MG = circuitDescription.CableStateDictionary[Obsaro.DtaCommon.ECables10.MG];
        }
    }
}
