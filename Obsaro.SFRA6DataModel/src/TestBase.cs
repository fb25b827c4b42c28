/*
 * Holds the values shared by the measured tests: RequestedTestkV and TestkV, the circuit
 * description, mA, watts, capacitance, inductance and IwcData. Each numeric value uses
 * Double.MinValue for "not set", so XmlSerializer leaves it out. FormattedCapInd and
 * MeasuredCapacitanceInMicroFarads derive display values from the stored capacitance and
 * inductance. BasicCopy copies RequestedTestkV always and the other values only with results, then
 * runs RatedBaseWithNote.BasicCopy, so a copy chain started in a derived class ends in RatedBase.
 */
using System;
using System.ComponentModel;
using Obsaro.DtaCommon;
using Obsaro.SFRA6DataModel.LocalizedStrings;
using System.Xml.Serialization;

namespace Obsaro.SFRA6DataModel
{
    public abstract class TestBase : RatedBaseWithNote
    {
        // Member variables
        private double m_dRequestedTestkV = Double.MinValue;
        private double m_dTestkV = Double.MinValue;
        private ECircuitDescription m_eTestCircuitDescription = ECircuitDescription.Undefined;
        private double m_dmA = Double.MinValue;
        private double m_dWatts = Double.MinValue;
        private double m_dMeasuredCapacitance = Double.MinValue;
        private double m_dInductance = Double.MinValue;
        /// <summary>
        /// Starts as a new instance, so a copy made without results keeps the one from its own
        /// initializer.
        /// </summary>
        private IwcData m_oIwcData = new IwcData();
        //

        // Properties - Persisted
        [XmlAttribute("requested-test-kV")]
        [DefaultValue(Double.MinValue)]
        public double RequestedTestkV
        {
            get
            {
                // Lazily fills an unset requested value from TestkV rounded to one decimal and
                // stores it, so the first read fixes it. Example: TestkV 10.04 gives 10.0, and a
                // later TestkV of 12 leaves it at 10.0. Serializing reads this getter, so the
                // derived value is written out.
                if (m_dRequestedTestkV == Double.MinValue)
                {
                    if (m_dTestkV != Double.MinValue)
                    {
                        m_dRequestedTestkV = Math.Round( m_dTestkV, 1);
                    }
                }

                return m_dRequestedTestkV;
            }
            set
            {
                m_dRequestedTestkV = value;
            }
        }

        [XmlAttribute("test-kV")]
        [DefaultValue(Double.MinValue)]
        public double TestkV
        {
            get
            {
                return m_dTestkV;
            }
            set
            {
                m_dTestkV = value;
            }
        }

        [XmlAttribute("test-circuit")]
        [DefaultValue(ECircuitDescription.Undefined)]
        public ECircuitDescription TestCircuitDescription
        {
            get
            {
                return m_eTestCircuitDescription;
            }
            set
            {
                m_eTestCircuitDescription = value;
            }
        }


        [XmlAttribute("mA")]
        [DefaultValue(Double.MinValue)]
        public double mA
        {
            get
            {
                return m_dmA;
            }
            set
            {
                m_dmA = value;
            }
        }

        [XmlAttribute("watts")]
        [DefaultValue(Double.MinValue)]
        public double Watts
        {
            get
            {
                return m_dWatts;
            }
            set
            {
                m_dWatts = value;
            }
        }

        [XmlAttribute("measured-cap")]
        [DefaultValue(Double.MinValue)]
        public double MeasuredCapacitance
        {
            get
            {
                return m_dMeasuredCapacitance;
            }
            set
            {
                m_dMeasuredCapacitance = value;
            }
        }

        [XmlAttribute("inductance")]
        [DefaultValue(Double.MinValue)]
        public double Inductance
        {
            get
            {
                return m_dInductance;
            }
            set
            {
                m_dInductance = value;
            }
        }

        [XmlElement("iwc-data")]
        [DefaultValue(null)]
        public IwcData IwcData
        {
            get
            {
                return m_oIwcData;
            }
            set
            {
                m_oIwcData = value;
            }
        }

        //

        // Properties - Not persisted
        [XmlIgnore]
        public virtual string FormattedCapInd
        {
            get
            {
                // Order of choice: both values unset give "*". Any capacitance of zero or more
                // wins over inductance. Capacitance above 100000 is divided by 1e6 for the micro
                // format, so 2,200,000 shows as 2.2.
                String sCapInd = "*";   // Default

                if ((MeasuredCapacitance == Double.MinValue) && (Inductance == Double.MinValue))
                {
                    return "*";
                }
                else if (MeasuredCapacitance >= 0)
                {
                    if (MeasuredCapacitance > 100000.0)
                    {
                        sCapInd = String.Format(SR.ExtRef_4DigitsMicroF ,  MeasuredCapacitance/ 1e6);
                    }
                    else
                    {
                        if (MeasuredCapacitance != 0.0)
                        {
                            sCapInd = String.Format(SR.ExtRef_2DigitsPicoF ,  MeasuredCapacitance);
                        }
                        else
                        {
                            sCapInd = "0";  // Zero reads as zero, no point in formatting
                        }
                    }
                }
                else
                {
                    // Reached when capacitance is negative, including unset. Inductance of
                    // 1,000,000 or more is scaled by 1e-6, so 2,500,000 shows as 2.5. A negative
                    // inductance other than MinValue still goes to the plain format.
                    if (Inductance == Double.MinValue)
                    {
                        return "*";
                    }
                    else if (Inductance >= 1000000.0)
                    {
                        sCapInd = String.Format(SR.ExtRef_5DigitsMegaHenry , Inductance*0.000001);
                    }
                    else
                    {
                        if (Inductance != 0.0)
                        {
                            sCapInd = String.Format(SR.ExtRef_2DigitsHenry , Inductance);
                        }
                        else
                        {
                            sCapInd = "0";  // Zero reads as zero, no point in formatting
                        }
                    }
                }
                return sCapInd;
            }
        }

        [XmlIgnore]
        public virtual double MeasuredCapacitanceInMicroFarads
        {
            get
            {
                // MinValue passes through unscaled so callers can still test for "not set"; for
                // example, 4,700,000 becomes 4.7.
                double dRetVal = MeasuredCapacitance;
                if (dRetVal != Double.MinValue)
                {
                    dRetVal = dRetVal / 1000000.0;
                }
                return dRetVal;
            }
        }

        //

        protected void BasicCopy(TestBase oNewTest, DataModel oModel, bool bIncludeResults)
        {
            // Copied even without results. It copies the field rather than the getter, so an unset
            // value stays unset on the copy and, when results are included, is derived later from
            // the copied TestkV.
            oNewTest.m_dRequestedTestkV = this.m_dRequestedTestkV;
            if (bIncludeResults)
            {
                oNewTest.m_dTestkV = this.m_dTestkV;
                oNewTest.m_eTestCircuitDescription = this.m_eTestCircuitDescription;
                oNewTest.m_dmA = this.m_dmA;
                oNewTest.m_dWatts = this.m_dWatts;
                oNewTest.m_dMeasuredCapacitance = this.m_dMeasuredCapacitance;
                oNewTest.m_dInductance = this.m_dInductance;
                // IwcData goes through its own Copy with the same model and flag.
                oNewTest.m_oIwcData = this.m_oIwcData.Copy(oModel, bIncludeResults);
            }

            // Chains to RatedBaseWithNote.BasicCopy for the note, ratings, message and test date.
            base.BasicCopy(oNewTest, oModel, bIncludeResults);
        }
    }
}
