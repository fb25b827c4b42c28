using Obsaro.DtaCommon;

namespace Obsaro.DtaInstrument
{
    /// <summary>
    /// These fields hold values read from the extended address space.
    /// </summary>
    public class M4K_EXTENDED_DATA {
        // holds data read from extended address space
        public short vc_toggle;
        public short vc_stable;
        public float SpecimenPeakMin;
        public float SpecimenPeakMax;
    }
}
