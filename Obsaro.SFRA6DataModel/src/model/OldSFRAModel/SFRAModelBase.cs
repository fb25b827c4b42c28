using Obsaro.SFRA6DataModel.model;
using log4net;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Obsaro.SFRA6DataModel.model.OldSFRAModel
{
    /// <summary>
    /// Shared helpers for converting measured magnitude (dB) and phase (degrees) into impedance and
    /// admittance.
    /// </summary>
    public class SFRAModelBase
    {
        /// <summary>
        /// Returned by CalculateAdmittance in place of 1/0 when impedance is zero or negative, so
        /// plots stay finite.
        /// </summary>
        protected const double MAX_ADMITTANCE = 50000000;


        protected static readonly ILog _log = LogManager.GetLogger(
                   System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        ///<summary>
        /// Internal strucure returned when calculating max values.
        ///</summary>
        protected struct MinMaxContainer
        {
            public double min;
            public double max;
        }



        /// <summary>
        /// Clean up a string to make it friendly for use as a file name.
        /// </summary>
        /// <param name="sRaw">The raw string.</param>
        /// <returns>The input string safe for conversion to a file name.</returns>
        /// <remarks>This function will convert the input string to obtain only valid filename characters and
        /// return the resulting string.</remarks>
        protected string CleanedUpFilename(string sRaw)
        {
            // scrub off unsupported file name characters.
            sRaw = sRaw.Replace(".", "");
            // Dots are removed rather than replaced, so "a.b" becomes "ab"; the other illegal
            // characters below become '-'.
            sRaw = sRaw.Replace(":", "");
            sRaw = sRaw.Replace(' ', '-');
            sRaw = sRaw.Replace('/', '-');
            sRaw = sRaw.Replace('\\', '-');
            sRaw = sRaw.Replace('*', '-');
            sRaw = sRaw.Replace('?', '-');
            sRaw = sRaw.Replace('"', '-');
            sRaw = sRaw.Replace('<', '-');
            sRaw = sRaw.Replace('>', '-');
            sRaw = sRaw.Replace('|', '-');
            return sRaw;
        }

        /// <summary>
        /// Magnitude is in dB and phase in degrees. Example: Rin 50, 0 dB, 0° gives x = 50 - 50 =
        /// 0, so impedance 0.
        /// </summary>
        public static double CalculateImpedance(double dfInputR, double dfMagnitude, double dfPhase)
        {
            // Response resistance Rin / 10^(dB/20); -20 dB gives 50 / 0.1 = 500.
            double dfResponseR = dfInputR / Math.Pow(10, dfMagnitude / 20.0);
            double dfRadPhase = dfPhase * (Math.PI / 180.0); // convert phase to radians

            // Ztf = sqrt( (Rin(p)cos(Ph) – Rin)^2 + (Rin(p)sin(Ph))^2)

            // x = Rin(p)cos(Phase) – Rin
            double dfEx = (dfResponseR * Math.Cos(dfRadPhase)) - dfInputR;
            // y = Rin(p)sin(Phase)
            double dfWhy = (dfInputR / Math.Pow(10, dfMagnitude / 20.0)) * Math.Sin(dfRadPhase);
            // Ztf = sqrt( x^2 + y^2 )
            return Math.Sqrt(Math.Pow(dfEx, 2) + Math.Pow(dfWhy, 2));
        }

        /// <summary>
        /// Converts each dB value back to a linear ratio: -20 dB becomes 0.1, 0 dB becomes 1. Empty
        /// input gives an empty array.
        /// </summary>
        public static double[] CalculateInverseLogRatio(double[] adfTraceToInvert)
        {
            Double[] adfInvertedTrace = new Double[adfTraceToInvert.Length];
            for (int i = 0; i < adfTraceToInvert.Length; i++)
            {
                double dfConvertedNumber = Math.Pow(10, adfTraceToInvert[i] / 20.0);
                adfInvertedTrace[i] = dfConvertedNumber;
            }
            return adfInvertedTrace;
        }

        /// <summary>
        /// Element-wise form of CalculateImpedance; the length comes from dfMagnitude, so a shorter
        /// dfPhase throws IndexOutOfRangeException.
        /// </summary>
        public static double[] CalculateImpedanceVector(double dfInputR, double[] dfMagnitude, double[] dfPhase)
        {
            int icount = dfMagnitude.Count(); // Should equal dfPhase Count
            double[] dfImpedance = new double[icount];
            for (int i = 0; i < icount; i++)
            {
                // Rx(p) = Rin / 10 ^ Mag(p)/20
                double dfResponseR = dfInputR / Math.Pow(10, dfMagnitude[i] / 20.0);
                // Convert phase to radians
                double dfRadPhase = dfPhase[i] * (Math.PI / 180.0); // convert phase to radians

                // x = Rin(p)cos(Phase) – Rin
                double dfEx = (dfResponseR * Math.Cos(dfRadPhase)) - dfInputR;
                // y = Rin(p)sin(Phase)
                double dfWhy = (dfInputR / Math.Pow(10, dfMagnitude[i] / 20.0)) * Math.Sin(dfRadPhase);
                // Ztf = sqrt( x^2 + y^2 )
                dfImpedance[i] = Math.Sqrt(Math.Pow(dfEx, 2) + Math.Pow(dfWhy, 2));
            }
           return dfImpedance;
        }

        ///<summary>
        /// Calculate the admittance from impedance.
        ///</summary>
        ///<param name="dfImpedance">The impedance value.</param>
        ///<value>A value for admittance in Siemens.</value>
        public static double CalculateAdmittance(double dfImpedance)
        {
            // Zero or negative impedance maps to MAX_ADMITTANCE instead of dividing; 50 ohms gives
            // 0.02 S.
            return dfImpedance > 0.0 ? 1 / dfImpedance : MAX_ADMITTANCE;
        }
        /// <summary>
        /// Min and Max throw InvalidOperationException on an empty array.
        /// </summary>
        protected MinMaxContainer MaxMin(double[] array)
        {
            List<double> newList = array.OfType<double>().ToList();
            return new MinMaxContainer
            {
                min = newList.Min(),
                max = newList.Max()
            };
        }

    }
}
