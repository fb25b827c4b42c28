using System.Collections.Generic;

namespace Obsaro.SFRA6DataModel
{
    /// <summary>
    /// The tap position names of each naming preference, in position order: the index of a name
    /// is its tap position. The 33 load tap changer positions run from the lowest (16L or -16)
    /// through neutral (N) to the highest (16R or 16); numbered, they are 1 to 33.
    /// </summary>
    public static class LReactanceCollections
    {
        private const int LTC_STEPS = 16;
        private const int DETC_POSITIONS = 33;

        public static readonly List<string> LTC16Letters = BuildLTC16("{0}L", "{0}R");
        public static readonly List<string> LTC16Numbers = BuildLTC16("-{0}", "{0}");
        public static readonly List<string> LTCNumbers = BuildNumbers(2 * LTC_STEPS + 1);
        public static readonly List<string> DETCNumbers = BuildNumbers(DETC_POSITIONS);
        public static readonly List<string> DETCLetters = BuildLetters();

        private static List<string> BuildLTC16(string sLowerFormat, string sRaiseFormat)
        {
            List<string> cNames = new List<string>();
            for (int i = LTC_STEPS; i >= 1; i--)
                cNames.Add(string.Format(sLowerFormat, i));
            cNames.Add("N");
            for (int i = 1; i <= LTC_STEPS; i++)
                cNames.Add(string.Format(sRaiseFormat, i));
            return cNames;
        }

        private static List<string> BuildNumbers(int iCount)
        {
            List<string> cNames = new List<string>();
            for (int i = 1; i <= iCount; i++)
                cNames.Add(i.ToString());
            return cNames;
        }

        private static List<string> BuildLetters()
        {
            List<string> cNames = new List<string>();
            for (char c = 'A'; c <= 'Z'; c++)
                cNames.Add(c.ToString());
            return cNames;
        }
    }
}
