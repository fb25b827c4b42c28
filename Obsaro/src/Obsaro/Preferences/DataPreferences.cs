/*
 * Sentinels meaning "no value": -1 for scaled int and long, otherwise each type's minimum. A real
 * value equal to a sentinel reads as no value.
 */
namespace Obsaro.Preferences
{
    public static class DataPreferences
    {
        public const   int NO_VALUE_SCALED_INT  = -1;
        public const  long NO_VALUE_SCALED_LONG = -1;

        public const int NO_VALUE_INT = int.MinValue;

        public const long NO_VALUE_LONG = long.MinValue;

        public const double NO_VALUE_DOUBLE = double.MinValue;

        public const float NO_VALUE_FLOAT = float.MinValue;
    }
}
