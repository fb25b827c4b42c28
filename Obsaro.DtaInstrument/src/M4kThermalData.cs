/*
 * Plain holder for the temperature, humidity, current and timing readings from a results reply.
 * Two properties give second names to the over-temperature and cooldown values.
 */
namespace Obsaro.DtaInstrument
{
    public class M4kThermalData
    {
        public float fExtTemperature;
        public float fExtHumidity;
        public float fEstXfmrTemp;
        public float fCurrentR2;
        public float fCardCageTemp;
        public float fXfmrCurrent;
        public float fAmpInputCurrent;
        public float fAmplifierTemp;
        public float fMainRefTemp;
        public float fCalRefTemp;
        public float fOvertempVal;
        public float fCooldownTemp;
        public short iHeatingStatus;
        public ushort iXfmrOverheatTime;
        public ushort iXfmrCooldownTime;
        public short iExtSensorInserted;
        public ushort iIntCurrentCounter;

        public float Chnl1MeasurementRangeFullScale
        {
            // Reading or writing this property uses the same storage as fOvertempVal, so a change
            // through either name shows through the other.
            get { return fOvertempVal; }
            set { fOvertempVal = value; }
        }

        public float Chnl2MeasurementRangeFullScale
        {
            // Likewise shares storage with fCooldownTemp.
            get { return fCooldownTemp; }
            set { fCooldownTemp = value; }
        }
    }
}
