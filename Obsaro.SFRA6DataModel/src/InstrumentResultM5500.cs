/*
 * Represents a point measured as reference and signal channel amplitudes and phases, plus an
 * impedance amplitude and phase. It derives the inherited Magnitude and Phase from the two
 * channels. Each channel setter calls UpdateMagnitude or UpdatePhase. The derived Magnitude is the
 * dB ratio of signal to reference, and the derived Phase is their wrapped difference in radians.
 * The XML text holds all seven raw values, and Impedance returns the stored impedance amplitude
 * instead of computing one.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;


namespace Obsaro.SFRA6DataModel
{
    [Serializable]
    [XmlRoot("s")]
    public class InstrumentResultM5500 : InstrumentResult
    {

        private double m_referenceAmplitude;
        [XmlIgnore()]
        public double ReferenceAmplitude { get => m_referenceAmplitude; private set { m_referenceAmplitude = value; UpdateMagnitude(); } }

        private double m_referencePhase;
        [XmlIgnore()]
        public double ReferencePhase { get => m_referencePhase; set { m_referencePhase = value; UpdatePhase(); } }

        private double m_signalAmplitude;
        [XmlIgnore()]
        public double SignalAmplitude { get => m_signalAmplitude; set { m_signalAmplitude = value; UpdateMagnitude(); } }

        private double m_signalPhase;
        [XmlIgnore()]
        public double SignalPhase { get => m_signalPhase; private set { m_signalPhase = value; UpdatePhase(); } }
        [XmlIgnore()]
        public double ImpedanceAmplitude { get; private set; }
        [XmlIgnore()]
        public double ImpedancePhase { get; private set; }

        [XmlText()]
        public override string Data
        {
            get
            {
                // Frequency and phases are written with three decimals and amplitudes with nine,
                // in the same order the setter reads them.
                return string.Format(CultureInfo.InvariantCulture, "{0:F3},{1:F9},{2:F3},{3:F9},{4:F3},{5:F9},{6:F3}", Frequency, ReferenceAmplitude, ReferencePhase, SignalAmplitude, SignalPhase, ImpedanceAmplitude, ImpedancePhase);
            }

            set
            {
                try
                {
                    double[] data = (from x in value.Split(',') select double.Parse(x, CultureInfo.InvariantCulture)).ToArray();
                    // With fewer than seven fields nothing is set, and the point is marked
                    // invalid.
                    if (data.Length >= 7)
                    {
                        Frequency = data[0];
                        ReferenceAmplitude = data[1];
                        ReferencePhase = data[2];
                        SignalAmplitude = data[3];
                        SignalPhase = data[4];
                        ImpedanceAmplitude = data[5];
                        ImpedancePhase = data[6];
                        // The earlier property sets ran the update methods while some channel
                        // values were still unset, so both methods run again here on the complete
                        // set.
                        UpdateMagnitude();
                        UpdatePhase();
                    }
                    else
                    {
                        m_bInvalid = true;
                    }
                }
                catch
                {
                    m_bInvalid = true;
                }
            }
        }

        /// <summary>
        /// dfInputR is ignored, because the stored impedance amplitude is the result.
        /// </summary>
        public override double Impedance(double dfInputR)
        {
            return ImpedanceAmplitude;
        }

        private void UpdateMagnitude()
        {
            // For example, signal 0.5 over reference 1 gives 20·log10(0.5) ≈ −6.02 dB, and a zero
            // amplitude on either side gives −200. The RatioMag set by the Magnitude setter is
            // then overwritten on the next line.
            Magnitude = ((SignalAmplitude != 0) && (ReferenceAmplitude != 0)) ? 20 * Math.Log10(SignalAmplitude / ReferenceAmplitude) : -200;
            // For example, reference 1 over signal 0.5 gives 2, and a zero amplitude is replaced
            // by double.MinValue before the division.
            RatioMag = ((ReferenceAmplitude != 0) ? ReferenceAmplitude : double.MinValue) / ((SignalAmplitude != 0) ? SignalAmplitude : double.MinValue);
        }

        /// <summary>
        /// The difference is wrapped by a single step of 360 into −180…180 and stored in radians.
        /// For example, signal 170 and reference −170 give 340, which becomes −20 and then about
        /// −0.349.
        /// </summary>
        private void UpdatePhase()
        {
            double dif = m_signalPhase - m_referencePhase;
            if (dif > 180)
                dif = dif - 360;
            else if (dif < -180)
                dif = dif + 360;
            Phase = (Math.PI * dif) / 180;
        }
        /// <summary>
        /// Parse uses this constructor, and all channel values start at 0.
        /// </summary>
        protected InstrumentResultM5500() { }
        /// <summary>
        /// The 'new' hides the base Parse, so InstrumentResult.Parse still reads three fields. The
        /// collection chooses between the two by its own type.
        /// </summary>
        new public static InstrumentResultM5500 Parse(string s)
        {
            InstrumentResultM5500 oResult = new InstrumentResultM5500() { Data = s };
            return oResult.m_bInvalid ? null : oResult;
        }
        /// <summary>
        /// The base constructor's magnitude 0 and phase are placeholders. Each channel pair gets
        /// one field set directly and the other set through its property, so UpdatePhase and
        /// UpdateMagnitude each run once with both inputs present.
        /// </summary>
        public InstrumentResultM5500(int ixFrequency, double frequency, double referenceAmplitude, double referencePhase, double signalAmplitude, double signalPhase, double impedanceAmplitude, double impedancePhase) : base(ixFrequency, frequency, 0, signalPhase)
        {

            Index = ixFrequency;
            Frequency = frequency;
            ImpedanceAmplitude = impedanceAmplitude;
            ImpedancePhase = impedancePhase;

            this.m_referencePhase = referencePhase;
            SignalPhase = signalPhase;

            this.m_signalAmplitude = signalAmplitude;
            ReferenceAmplitude = referenceAmplitude;
        }

    }
}
