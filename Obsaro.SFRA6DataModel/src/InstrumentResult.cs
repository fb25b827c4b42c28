/*
 * Holds one frequency-response point as a frequency, a magnitude in dB and a phase in degrees, and
 * reads and writes that point as the XML text "frequency,magnitude,phase" through Data. Parse is
 * the checked way in from text: it runs the Data setter and returns null when that setter flagged
 * the text as invalid. The Magnitude setter keeps RatioMag in step with the dB value, so RatioMag
 * is only current when Magnitude is assigned through the property.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;


namespace Obsaro.SFRA6DataModel
{
    [Serializable]
    [XmlRoot("d")]
    public class InstrumentResult
    {
        /// <summary>
        /// This is a backing field, so the Magnitude setter can also refresh RatioMag.
        /// </summary>
        protected double m_magnitude = 0;
        /// <summary>
        /// This flag is set only by the Data setter and read by Parse to reject the point.
        /// </summary>
        protected bool m_bInvalid = false;
        [XmlIgnore()]
        public double Frequency { get; set; }
        [XmlIgnore()]
        public double Magnitude
        {
            get
            {
                return m_magnitude;
            }
            set
            {
                m_magnitude = value;
                // This is the linear inverse of the dB value: −20 dB gives 10^(−1) = 0.1, so
                // RatioMag is 10.
                RatioMag = 1 / Math.Pow(10, value / 20);
            }
        }
        [XmlIgnore()]
        public double Phase { get; set; }
        [XmlIgnore()]
        public double RatioMag { get; set; }
        [XmlIgnore()]
        public int Index { get; set; }

        /// <summary>
        /// Scales dfInputR by the inverse linear magnitude, turns the phase from degrees into a
        /// complex value, subtracts dfInputR from the real part and returns the modulus. For
        /// example, with dfInputR 50, magnitude −6.02 dB and phase 0, the scaled amplitude is 100,
        /// the real part is 50 and the imaginary part is 0, so the result is 50.
        /// </summary>
        public virtual double Impedance(double dfInputR)
        {
            double scaledInputAmp = dfInputR / Math.Pow(10, Magnitude / 20);
            double real = Math.Cos(Phase * (Math.PI / 180));
            double realRsEq = scaledInputAmp * real - dfInputR;
            double imaginary = (dfInputR / Math.Pow(10, Magnitude / 20)) * Math.Sin(Phase * (Math.PI / 180));
            return Math.Sqrt(Math.Pow(realRsEq, 2) + Math.Pow(imaginary, 2));
        }

        [XmlText()]
        public virtual string Data
        {
            get
            {
                // The invariant culture keeps the decimal point a '.', so the ',' field separator
                // stays unambiguous in any locale.
                return string.Format(CultureInfo.InvariantCulture, "{0:F6},{1:F6},{2:F6}", Frequency, Magnitude, Phase);
            }

            set
            {
                try
                {
                    // double.Parse uses the invariant culture, matching the "F6" text written by
                    // the getter.
                    double[] data = (from x in value.Split(',') select double.Parse(x, CultureInfo.InvariantCulture)).ToArray();
                    // With fewer than three fields nothing is set, and the point is marked invalid.
                    if (data.Length >= 3)
                    {
                        Frequency = data[0];
                        Magnitude = data[1];
                        Phase = data[2];
                    }
                    else
                    {
                        m_bInvalid = true;
                    }
                }
                catch
                {
                    // A null value, an empty field or a non-numeric field throws, and the
                    // exception is swallowed here so that Parse returns null instead.
                    m_bInvalid = true;
                }
            }
        }

        /// <summary>
        /// Magnitude is assigned through its setter so that RatioMag is computed at construction.
        /// </summary>
        public InstrumentResult(int ixFrequency, double frequency, double magnitude, double phase)
        {
            Index = ixFrequency;
            Frequency = frequency;
            Magnitude = magnitude;
            Phase = phase;
        }

        protected InstrumentResult()
        {
        }

        /// <summary>
        /// For example, "1000,-3.5,45" gives frequency 1000, magnitude −3.5 and phase 45, while
        /// "1000,-3.5" returns null. Fields after the third are ignored, and Index stays 0.
        /// </summary>
        public static InstrumentResult Parse(string s)
        {
            InstrumentResult oResult = new InstrumentResult() { Data = s };
            return oResult.m_bInvalid ? null : oResult;
        }

        /// <summary>
        /// The same text as Data, so a subclass that overrides Data is written the same way here.
        /// </summary>
        public override string ToString()
        {
            return Data;
        }

    }
}
