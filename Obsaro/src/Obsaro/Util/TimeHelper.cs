using Obsaro.Infrastructure;
using Obsaro.Preferences;

namespace Obsaro.Util
{
    /// <summary>
    /// Microseconds per time unit, for display units and for the units a model stores.
    /// </summary>
    public static class TimeHelper
    {
        public static double DisplayTimeUnitsFactor(EDisplayUnitsTime eUnits, double dfCyclesRefFreq)
        {
            return SessionPreferences.UnitsConversionFactor(eUnits, dfCyclesRefFreq);
        }

        public static double ModelTimeUnitsFactor(ETimeBindingUnits eUnits, double dfCyclesRefFreq)
        {
            switch (eUnits)
            {
                case ETimeBindingUnits.Seconds: return 1.0e6;
                case ETimeBindingUnits.Milliseconds: return 1.0e3;
                case ETimeBindingUnits.Cycles: return 1.0e6 / dfCyclesRefFreq;
                default: return 1.0;
            }
        }
    }
}
