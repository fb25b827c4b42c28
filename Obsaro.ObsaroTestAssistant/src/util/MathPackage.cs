/*
 * Wraps the dielectric frequency-response calculation in MathPackageInterface.DFRTest behind one
 * shared instance. Callers get the instance from Instance(), which resets a set of inputs to zero,
 * then set the remaining input properties and call Execute. Execute runs one of two DFRTest
 * overloads, chosen by the static UseV1 flag, and leaves the results in the Modelled and Assessed
 * properties and MoistureBestFit. The newer path also converts several results into fractions and
 * siemens before returning.
 */
using System;

namespace Obsaro.ObsaroTestAssistant.util
{
    public class MathPackage
    {
        /// <summary>
        /// Static, so the choice between the two calculation paths applies to every caller of the
        /// shared instance.
        /// </summary>
        private static bool bAlwaysUseV1 = false;
        public static bool UseV1
        {
            get { return MathPackage.bAlwaysUseV1; }
            set { bAlwaysUseV1 = value; }
        }

        /// <summary>
        /// Created on the first call to Instance() and reused afterwards.
        /// </summary>
        private static MathPackage s_oInstance;

        private double m_dMoistureBestFit;
        #region Model Data for Dielectrics, return value for Execute

        /// <summary>
        /// Filled by the out parameters of DFRTest. The V1 path replaces only adModelledPF, so the
        /// other arrays keep whatever an earlier run left.
        /// </summary>
        private double[] adModelledPF;
        private double[] adModelledTanD;
        private double[] adModelledEpsilonPrime;
        private double[] adModelledEpsilon2Prime;
        private double[] adModelledCapacitancePrime;
        private double[] adModelledCapacitance2Prime;
        #endregion

        #region  assed Data for Power Factor, return value for Execute

        /// <summary>
        /// Written only by ExecuteV2; the V1 path leaves these unchanged.
        /// </summary>
        private double m_dAssessedXBarrier;
        private double m_dAssessedYSpacers;
        private double m_dAssessedConductivity;
        private double m_dAssessedOilPFactor;
        private double m_dAssessedOilTanDelta;
        private double m_dAssessedCapacitance;
        #endregion


        #region Constructor

        /// <summary>
        /// Private, so Instance() is the only way to get an object; Instance() zeroes the same
        /// inputs again right after construction.
        /// </summary>
        private MathPackage()
        {
            InitUnknownValues();
        }

        /// <summary>
        /// Define 0 values for some items for calculation.
        /// </summary>
        private void InitUnknownValues()
        {
            // Only these ten inputs are reset. Frequency, MeasuredTanD, InsTemp, the bounds and
            // the other properties keep values from any earlier use of the instance, so callers
            // must set them again.
            CMeasureHighFreq = 0;
            XBarrier = 0;
            YSpacers = 0;
            KnownMoisture = 0;
            Conductivity = 0;
            AirVacuum = 0;

            OilTanDelta = 0;
            OilPowerFactor = 0;
            OilPFFrequency = 0;
            OilTemp = 0;
        }
      
        public static MathPackage Instance()
        {
            if (s_oInstance == null)
            {
                s_oInstance = new MathPackage();
            }
            // The reset runs on every call, not only the first, so any of the ten zeroed inputs
            // set before calling Instance() again is lost.
            s_oInstance.InitUnknownValues();
            return s_oInstance;
        }

        #endregion Constructor

        #region Public Property
        public double[] Frequency { get; set; }
        public double[] MeasuredTanD { get; set; } //measured 
        public double InsTemp { get; set; } //Temp. Celsius   --> insulation temperature
        public double Conductivity { get; set; } //pSiemens/m
        public double XBarrier { get; set; }
        public double YSpacers { get; set; }
        public double KnownMoisture { get; set; } //percentage  // Percient Oil Moisture
        /// <summary>
        /// Passed only to the V2 overload of DFRTest; the V1 call takes no mask.
        /// </summary>
        public int ParameterMask { get; set; }//The combination.

        //for Oil PERMITIVITY TemperatureCorrection
        public double OilTanDelta { get; set; }
        /// <summary>
        /// These oil values are zeroed by each Instance() call and are passed only on the V2 path.
        /// </summary>
        public double OilPowerFactor { get; set; }
        public double OilTemp { get; set; }
        public double OilPFFrequency { get; set; }
        public double OilRelativePermitity { get; set; }

        /// <summary>
        /// These bounds and OilActiveEnergy are passed only on the V2 path.
        /// </summary>
        public double XLowerBound { get; set; }
        public double XUpperBound { get; set; }
        public double YLowerBound { get; set; }
        public double YUpperBound { get; set; }
        public double OilCondLowerBound { get; set; }
        public double OilCondUpperBound { get; set; }
        public double OilActiveEnergy { get; set; }

        /// <summary>
        /// StartRandomNumber and CMeasureHighFreq also go only to the V2 call.
        /// </summary>
        public double StartRandomNumber { get; set; }//Start random Number. Known as kstart
        public double CMeasureHighFreq { get; set; }
        public double AirVacuumLowerBound { get; set; }
        public double AirVacuumUpperBound { get; set; }
        public double LMWA { get; set; }
        public double AirVacuum { get; set; }
        public double SubbandMin { get; set; }
        public double SubbandMax { get; set; }

        /// <summary>
        /// Model Data for Dielectrics
        /// </summary>
        public double[] ModelledPF
        {
            get { return this.adModelledPF; }
            set { this.adModelledPF = value; }
        }

        /// <summary>
        /// Model Data for Dielectrics
        /// </summary>
        public double[] ModelledTanD
        {
            get { return this.adModelledTanD; }
            set { this.adModelledTanD = value; }
        }

        /// <summary>
        /// Model Data for Dielectrics
        /// </summary>
        public double[] ModelledEpsilonPrime
        {
            get { return this.adModelledEpsilonPrime; }
            set { this.adModelledEpsilonPrime = value; }
        }

        /// <summary>
        /// Model Data for Dielectrics
        /// </summary>
        public double[] ModelledEpsilon2Prime
        {
            get { return this.adModelledEpsilon2Prime; }
            set { this.adModelledEpsilon2Prime = value; }
        }

        /// <summary>
        /// Model Data for Dielectrics
        /// </summary>
        public double[] ModelledCapacitancePrime
        {
            get { return this.adModelledCapacitancePrime; }
            set { this.adModelledCapacitancePrime = value; }
        }

        /// <summary>
        /// Model Data for Dielectrics
        /// </summary>
        public double[] ModelledCapacitance2Prime
        {
            get { return this.adModelledCapacitance2Prime; }
            set { this.adModelledCapacitance2Prime = value; }
        }

        #endregion Public Property

        //for additional assessment.

        #region Protected Get set
        //for Ouput result.
        public double MoistureBestFit
        {
            // Set through an out parameter by both DFRTest overloads.
            get { return m_dMoistureBestFit; }
            set { m_dMoistureBestFit = value; }
        }
        #endregion Protected Get set
       
        #region assed Data for Power Factor

        public double AssessedXBarrier
        {
            get { return this.m_dAssessedXBarrier; }
            set { this.m_dAssessedXBarrier = value; }
        }

        public double AssessedYSpacers
        {
            get { return this.m_dAssessedYSpacers; }
            set { this.m_dAssessedYSpacers = value; }
        }

        public double AssessedOilPFactor
        {
            get { return this.m_dAssessedOilPFactor; }
            set { this.m_dAssessedOilPFactor = value; }
        }

        public double AssessedOilTanDelta
        {
            get { return this.m_dAssessedOilTanDelta; }
            set { this.m_dAssessedOilTanDelta = value; }
        }

        public double GeometricalCapacitance
        {
            get { return this.m_dAssessedCapacitance; }
            set { this.m_dAssessedCapacitance = value; }
        }

        public double AssessedConductivity
        {
            get { return this.m_dAssessedConductivity; }
            set { this.m_dAssessedConductivity = value; }
        }
        #endregion


        #region Public Method  -- Start for calculat the electrical model data.

        /// <summary>
        /// Start for calculat the electrical model data.
        /// </summary>
        /// <returns>Bolean, success or To Fail </returns>
        public bool Execute()
        {
            bool bRet = false;
            // V2 is the default. Its exceptions are not caught here and reach the caller, while V1
            // failures are turned into false.
            if (bAlwaysUseV1 == false)
            {
                bRet = ExecuteV2();
            }
            else
            {
                try
                {
                    // Only the PF array and MoistureBestFit change on this path, and V1 results
                    // are stored without the scaling that V2 applies.
                    ModelledPF = ExecuteV1();
                    bRet = true;
                }
                catch (Exception)
                {
                    // Any exception from the V1 calculation ends here, and ModelledPF keeps its
                    // previous contents because the assignment never ran.
                    bRet = false;
                }
            }
            return bRet;
        }
        #endregion Public Method  -- Start for calculat the electrical model data.

        bool ExecuteV2()
        {
            // The out parameters write straight into the backing fields, so the properties hold
            // the raw results until the conversions below run.
            bool bSuccess = MathPackageInterface.DFRTest(ParameterMask, Frequency, MeasuredTanD, InsTemp, Conductivity, 
                                                        OilTanDelta, OilPowerFactor, OilTemp, OilPFFrequency,                                                                 //Set4  -- Oilpermitivity correction.
                                                        XBarrier, YSpacers, OilRelativePermitity,
                                                        KnownMoisture,
                                                        XLowerBound, XUpperBound, YLowerBound, YUpperBound,                                                                 //Set5
                                                        OilCondLowerBound, OilCondUpperBound, OilActiveEnergy,
                                                        StartRandomNumber, CMeasureHighFreq,
                                                        out adModelledPF,
                                                        out adModelledTanD,
                                                        out adModelledEpsilonPrime,
                                                        out adModelledEpsilon2Prime,
                                                        out adModelledCapacitancePrime,
                                                        out adModelledCapacitance2Prime,
                                                        out m_dMoistureBestFit,
                                                        out m_dAssessedXBarrier,
                                                        out m_dAssessedYSpacers,
                                                        out m_dAssessedConductivity,
                                                        out m_dAssessedOilPFactor,
                                                        out m_dAssessedOilTanDelta,
                                                        out m_dAssessedCapacitance
                                                        );

            // Example: a returned conductivity of 5 is stored as 5E-12.
            this.AssessedConductivity *= 1E-12;       //ToPicoSiemens. Siemens.

            // Percentages become fractions: a returned XBarrier of 35 is stored as 0.35.
            this.AssessedXBarrier /= 100;           //FromPercentageToFraction
            this.AssessedYSpacers /= 100;             //FromPercentageToFraction

            //adModelledPF
            for (int i = 0; i < adModelledPF.Length; i++)
            {
                // Each modelled PF value is divided by 100 in place, so 0.5 becomes 0.005; the
                // loop needs DFRTest to have returned a non-null array.
                adModelledPF[i] = adModelledPF[i] / 100.0;
            }

            // The success flag from DFRTest is returned as is, and the conversions above run
            // whether it is true or false.
            return bSuccess;
        }
        /// <summary>
        /// The older overload returns only the modelled PF array, plus the moisture best fit
        /// through its out parameter.
        /// </summary>
        double[] ExecuteV1()
        {
            double[] adModelled = MathPackageInterface.DFRTest(Frequency, MeasuredTanD, InsTemp, Conductivity,
                                            XBarrier, YSpacers, out m_dMoistureBestFit);

            return adModelled;
        }
    } //End of class
}//End of namespace
