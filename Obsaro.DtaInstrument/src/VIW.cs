namespace Obsaro.DtaInstrument
{
    /// <summary>
    /// utility class to hold vitals
    /// </summary>
    public class VIW
    {
        /// <summary>
        /// vitals - volts
        /// </summary>
        public float Volts { get; set; }
        /// <summary>
        /// vitals - amps
        /// </summary>
        public float Amps { get; set; }
        /// <summary>
        /// vitals - watts
        /// </summary>
        public float Watts { get; set; }
        /// <summary>
        /// vitals - M4 state
        /// </summary>
        public ushort DataState { get; set; }
        /// <summary>
        /// vitals - max current during test
        /// </summary>
        public float MaxCurrent { get; set; }
    }
}
