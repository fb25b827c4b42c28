/*
 * Models one contact-resistance measurement: what is tested (specimen, phase, two contact labels,
 * bus length, insulator count), the requested current, the measured resistance and the cable lead
 * states held in an M7CableStates object. The boolean E* and M* properties are views over those
 * lead states for binding: each getter compares one lead with a state, and each setter rewrites
 * leads, most of them through the private reset helpers, so only CableStates reaches the XML.
 * GetCircuit turns the lead pattern into a circuit description for the device's HV mode, and Copy
 * builds a new test for another model, with or without the measured resistance.
 */
using System;
using System.Xml.Serialization;

using Obsaro.DtaCommon;

namespace Obsaro.SFRA6DataModel
{
    public class ContactResistanceTest : TestBase, ICopyApparatus<ContactResistanceTest>
    {
        #region Constructors and Destructors
        public ContactResistanceTest()
        {
        }

        #endregion

        #region Fields

        private EPhaseDesignations m_ePhase;
        private string m_sSpecimen = string.Empty;
        /// <summary>
        /// double.MinValue and int.MinValue in these fields mean no value has been entered; Copy
        /// carries these markers across unchanged.
        /// </summary>
        private double m_dTestAmps = double.MinValue;
        private double m_dActualResistance = double.MinValue;

        private string contact1 = string.Empty, contact2 = string.Empty;

        private double m_dBusLength = double.MinValue;
        private int m_iNumInsulators = int.MinValue;
        /// <summary>
        /// Created here so the lead properties can read CableStates without a null check; assigning
        /// null, or a deserialized null, makes every E* and M* property throw.
        /// </summary>
        private M7CableStates m_oCableStates = new M7CableStates();

        #endregion


        #region Attributes

        [XmlAttribute("specimen")]
        public string Specimen
        {
            get
            {
                return m_sSpecimen;
            }
            set
            {
                m_sSpecimen = value;
            }
        }

        [XmlElement("cablestates")]
        public M7CableStates CableStates
        {
            get
            {
                return m_oCableStates;
            }
            set
            {
                m_oCableStates = value;
            }
        }

        [XmlAttribute("requested-test-amps")]
        public double RequestedTestAmps
        {
            get
            {
                return m_dTestAmps;
            }
            set
            {
                // Rounding runs only for real values, so the unset marker survives a round trip.
                // Math.Round rounds halves to even: 12.5 becomes 12 and 13.5 becomes 14, while 0.4
                // rounds to 0 and is raised to 1, as is any negative input. NaN fails the < 1 test
                // and is stored as NaN.
                double dValue = value;
                if (dValue != double.MinValue)
                {
                    dValue = Math.Round(dValue, 0);

                    if (dValue < 1)
                    {
                        dValue = 1;
                    }
                }
                m_dTestAmps = dValue;
            }
        }


        [XmlAttribute("resistance")]
        public double Resistance
        {
            get
            {
                return m_dActualResistance;
            }
            set
            {
                m_dActualResistance = value;
            }
        }


        [XmlAttribute("phase")]
        public EPhaseDesignations Phase
        {
            get
            {
                return m_ePhase;
            }
            set
            {
                m_ePhase = value;
            }
        }

        [XmlAttribute("bus-length")]
        public double BusLength
        {
            get
            {
                return m_dBusLength;
            }
            set
            {
                m_dBusLength = value;
            }
        }

        [XmlAttribute("num-insulators")]
        public int NumberOfInsulators
        {
            get
            {
                return m_iNumInsulators;
            }
            set
            {
                m_iNumInsulators = value;
            }
        }

        [XmlAttribute("contact-1")]
        public string Contact1
        {
            get
            {
                return contact1;
            }
            set
            {
                contact1 = value;
            }
        }

        [XmlAttribute("contact-2")]
        public string Contact2
        {
            get
            {
                return contact2;
            }
            set
            {
                contact2 = value;
            }
        }

        /// <summary>
        /// The setter first floats every lead that is in EDC, so through these setters at most one
        /// LV lead is energized: with LV2 in EDC, setting ELV1 to true leaves LV2 at FLT and LV1 at
        /// EDC. Setting it to false also floats any other energized lead and puts LV1 at FLT even
        /// if it was in MDVG.
        /// </summary>
        [XmlIgnore]
        public bool ELV1
        {
            get
            {
                return CableStates.LV1 == ECableStates.EDC;
            }
            set
            {
                ResetEnergizeCables();
                if (value)
                {
                    CableStates.LV1 = ECableStates.EDC;
                }
                else
                {
                    CableStates.LV1 = ECableStates.FLT;
                }
            }
        }


        /// <summary>
        /// Same energize rules as ELV1, applied to LV2.
        /// </summary>
        [XmlIgnore]
        public bool ELV2
        {
            get
            {
                return CableStates.LV2 == ECableStates.EDC;
            }
            set
            {
                ResetEnergizeCables();
                if (value)
                {
                    CableStates.LV2 = ECableStates.EDC;
                }
                else
                {
                    CableStates.LV2 = ECableStates.FLT;
                }
            }
        }


        [XmlIgnore]
        public bool ELV3
        {
            get
            {
                return CableStates.LV3 == ECableStates.EDC;
            }
            set
            {
                ResetEnergizeCables();
                if (value)
                {
                    CableStates.LV3 = ECableStates.EDC;
                }
                else
                {
                    CableStates.LV3 = ECableStates.FLT;
                }
            }
        }


        /// <summary>
        /// The neutral's energized view checks for IG rather than EDC, and this setter does not
        /// call ResetEnergizeCables, so it changes LVN alone and leaves LV1 to LV3 as they are.
        /// </summary>
        [XmlIgnore]
        public bool ELVN
        {
            get
            {
                return CableStates.LVN == ECableStates.IG;
            }
            set
            {
                if (value)
                {
                    CableStates.LVN = ECableStates.IG;
                }
                else
                {
                    CableStates.LVN = ECableStates.FLT;
                }
            }
        }


        /// <summary>
        /// The setter floats every lead currently in MDVG before placing LV1 there, so only one
        /// lead measures at a time, while EDC leads are kept. Setting it to false moves LV1 to FLT
        /// whatever its state, so an EDC on LV1 is dropped too.
        /// </summary>
        [XmlIgnore]
        public bool MLV1
        {
            get
            {
                return CableStates.LV1 == ECableStates.MDVG;
            }
            set
            {
                ResetLVMeasureCables();
                if (value)
                {
                    CableStates.LV1 = ECableStates.MDVG;
                }
                else
                {
                    CableStates.LV1 = ECableStates.FLT;
                }
            }
        }


        [XmlIgnore]
        public bool MLV2
        {
            get
            {
                return CableStates.LV2 == ECableStates.MDVG;
            }
            set
            {
                ResetLVMeasureCables();
                if (value)
                {
                    CableStates.LV2 = ECableStates.MDVG;
                }
                else
                {
                    CableStates.LV2 = ECableStates.FLT;
                }
            }
        }


        [XmlIgnore]
        public bool MLV3
        {
            get
            {
                return CableStates.LV3 == ECableStates.MDVG;
            }
            set
            {
                ResetLVMeasureCables();
                if (value)
                {
                    CableStates.LV3 = ECableStates.MDVG;
                }
                else
                {
                    CableStates.LV3 = ECableStates.FLT;
                }
            }
        }


        /// <summary>
        /// The neutral's measure view uses MDVG, unlike ELVN, and it shares the single-measure-lead
        /// rule of MLV1 to MLV3 because ResetLVMeasureCables includes LVN.
        /// </summary>
        [XmlIgnore]
        public bool MLVN
        {
            get
            {
                return CableStates.LVN == ECableStates.MDVG;
            }
            set
            {
                ResetLVMeasureCables();
                if (value)
                {
                    CableStates.LVN = ECableStates.MDVG;
                }
                else
                {
                    CableStates.LVN = ECableStates.FLT;
                }
            }
        }

        #endregion


        #region Methods

        /// <summary>
        /// RequestedTestAmps passes through the rounding setter again, which leaves an already
        /// rounded value unchanged. Without results the copy's Resistance stays at double.MinValue.
        /// All other fields are carried over before BasicCopy fills in the base-class part.
        /// </summary>
        public ContactResistanceTest Copy(DataModel oModel, bool bIncludeResults)
        {
            ContactResistanceTest oTest = new ContactResistanceTest();

            oTest.Specimen = Specimen;
            oTest.CableStates = CableStates.Copy();
            oTest.RequestedTestAmps = RequestedTestAmps;

            if (bIncludeResults)
            {
                oTest.Resistance = Resistance;
            }

            oTest.Phase = Phase;
            oTest.Contact1 = this.Contact1;
            oTest.Contact2 = this.Contact2;
            oTest.BusLength = BusLength;
            oTest.NumberOfInsulators = NumberOfInsulators;

            BasicCopy(oTest, oModel, bIncludeResults);

            return oTest;
        }


        /// <summary>
        /// Convenience property that derives the circuit being used, based on the connections
        /// </summary>
        /// <param name="eHVMode">HVMode of device</param>
        /// <returns>An ECircuitDescription "who's" values is indicative of the calculation to use</returns>
        public ECircuitDescription GetCircuit(EHVMode eHVMode)
        {
            switch (eHVMode)
            {
                case EHVMode.Breaker:
                case EHVMode.Regular:
                    {
                        // Breaker and Regular both derive the circuit from the lead pattern; every
                        // other HV mode returns Unknown without looking at the leads.
                        return CableStates.GetECircuitDescriptionFromLeads();
                    }
                default:
                    {
                        return ECircuitDescription.Unknown;
                    }
            }
        }

        /// <summary>
        /// Only leads in EDC are reset; leads in MDVG or other states are left as they
        /// are.
        /// </summary>
        private void ResetEnergizeCables()
        {
            // Each lead is checked on its own, so several energized leads are all floated in one
            // call.
            if (CableStates.LV1 == ECableStates.EDC)
            {
                CableStates.LV1 = ECableStates.FLT;
            }

            if (CableStates.LV2 == ECableStates.EDC)
            {
                CableStates.LV2 = ECableStates.FLT;
            }

            if (CableStates.LV3 == ECableStates.EDC)
            {
                CableStates.LV3 = ECableStates.FLT;
            }

            if (CableStates.LVN == ECableStates.EDC)
            {
                CableStates.LVN = ECableStates.FLT;
            }
        }

        private void ResetMeasureCables()
        {
            CableStates.M1 = CableStates.M2 = CableStates.M3 = ECableStates.FLT;
            ResetLVMeasureCables();
        }

        private void ResetMeasureGround()
        {
            CableStates.MG = ECableStates.FLT;
        }

        /// <summary>
        /// Only leads in MDVG are reset, so an energized lead keeps its state.
        /// </summary>
        private void ResetLVMeasureCables()
        {
            // LVN is included, which is what lets MLVN and MLV1 to MLV3 displace one another.
            if (CableStates.LV1 == ECableStates.MDVG)
            {
                CableStates.LV1 = ECableStates.FLT;
            }

            if (CableStates.LV2 == ECableStates.MDVG)
            {
                CableStates.LV2 = ECableStates.FLT;
            }

            if (CableStates.LV3 == ECableStates.MDVG)
            {
                CableStates.LV3 = ECableStates.FLT;
            }

            if (CableStates.LVN == ECableStates.MDVG)
            {
                CableStates.LVN = ECableStates.FLT;
            }
        }

        #endregion
    }
}
