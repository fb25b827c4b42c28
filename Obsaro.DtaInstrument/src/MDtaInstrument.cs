using CysaRo;

using Obsaro.DtaCommon;

namespace Obsaro.DtaInstrument
{
    /// <summary>
    /// The base class for a DTA instrument.
    /// </summary>
    public abstract class MDtaInstrument : MInstrument
    {
        /// <summary>
        /// All construction is left to MInstrument. Concrete DTA instruments derive from this
        /// class.
        /// </summary>
        protected MDtaInstrument() : base()
        {

        }
    }
}
