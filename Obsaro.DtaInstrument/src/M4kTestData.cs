/*
 * Plain holder for one decoded results reply: voltages, currents, power, the equivalent-circuit
 * values, waveform peaks and the status fields. M4RequestResults fills it during decoding and
 * leaves fields it does not receive as they are.
 */
namespace Obsaro.DtaInstrument
{
    public class M4kTestData
    {
        public float fkVoltageForMeters;
        /// <summary>
        /// M4RequestResults copies this into fkVoltageMeasured2, and it is zeroed while ranging.
        /// </summary>
        public float fkVoltageMeasured1;
        public float fAmpsForMeters;
        public float fAmpsMeasured1;
        public float fkVoltageMeasured2;
        public float fAmpsMeasured2;
        public float fWatts;
        public float fPowerFactor;
        public float fTangentDelta;
        public float fSineThetaX100;
        public float fVectorDotProduct;
        public float fVectorCrossProduct;
        public float fRefVoltageMag;
        public float fSpecCurrentMag;

        public float fVoltageR2;
        /// <summary>
        /// Stored in picofarads once M4RequestResults has scaled the received farads.
        /// </summary>
        public float fSeriesCap;
        public float fParallelCap;
        public float fSeriesInd;
        public float fParallelInd;
        public float fSeriesRes;
        public float fParallelRes;

        public float fFrequencyMeas;
        public float fSpecimenPeak;
        public float fReferencePeak;
        public float fSpecimenPeakMin;
        public float fSpecimenPeakMax;

        /// <summary>
        /// A set of flags. Test it with a mask, as CheckDataState does, rather than with equality.
        /// </summary>
        public DATA_STATE eDataState;
        public EPowerFactorTestPhase eNormRevStatus;
        public ushort iVoltageScale;
        public ECurrentRange eCurrentRange;
        public EFilter eFilterTypeIn;
        public short iSamplesAveraged;
    }
}
