using System;

namespace Obsaro.Util
{
    /// <summary>
    /// Orders text so that runs of digits compare by numeric value, so "item2" sorts before
    /// "item10".
    /// </summary>
    public static class NaturalStringSorter
    {

        /// <summary>
        /// Compares two strings and returns a value indicating whether one is less than, 
        /// equal to, or greater than the other in a natural sort.
        /// </summary>
        /// <param name="strA">The first string to compare</param>
        /// <param name="strB">The second string to compare</param>
        /// <returns>
        /// A signed number indicating the relative values of A and B.
        /// </returns>
        public static int Compare(string strA, string strB)
        {
            //Counters for A and B  
            int iA = 0;
            int iB = 0;
            //Temporarly storage for comparison results  
            int ZeroResult = 0;

            // Null and whitespace-only strings are treated as empty, so they sort before any
            // non-empty string.
            if (string.IsNullOrWhiteSpace(strA))
                strA = string.Empty;
            if (string.IsNullOrWhiteSpace(strB))
                strB = string.Empty;


            //Iterate through every character in both strings  
            while (iA < strA.Length && iB < strB.Length)
            {
                //Check if both are Digits  
                bool IsDigitA = IsDigit(strA[iA]);
                // When one string has a digit and the other a letter at the very start, an
                // ordinary culture-aware compare decides the whole order.
                bool IsDigitB = IsDigit(strB[iB]);

                //Check if only one of them is a digit  
                if (IsDigitA != IsDigitB)
                {
                    //If A is the first one in the string we use regular compare  
                    if (iA == 0 && iB == 0)
                        return string.Compare(strA, strB, StringComparison.CurrentCultureIgnoreCase);

                    //If the first digit is not in A then it must come before B  
                    else if (!IsDigitA)
                        return 1;
                    else
                        return -1;
                }

                //If both are non-numeric, do a normal comparison of just that character
                //Since they are equal, a normal compare would WORK
                else if (IsDigitA == false && IsDigitB == false)
                {
                    //Find a place in both strings where there is a non-numeric character  
                    int iIndexA = iA + 1;
                    //find end  
                    while (iIndexA < strA.Length)
                        if (IsDigit(strA[iIndexA]) == true) break;
                        else ++iIndexA;
                    // Each non-digit run reaches up to the next digit or the end of the string,
                    // and the runs are compared as whole pieces without regard to case.
                    int iIndexB = iB + 1;
                    //find end  
                    while (iIndexB < strB.Length)
                        if (IsDigit(strB[iIndexB]) == true) break;
                        else ++iIndexB;

                    //Compare it to find a film result  
                    int Temp = string.Compare(strA.Substring(iA, iIndexA - iA), strB.Substring(iB, iIndexB - iB), StringComparison.CurrentCultureIgnoreCase);
                    //If result is not equal, return it, otherwise continue  
                    if (Temp != 0)
                        return Temp;

                    //Set our starting positions just after the non-numberic text  
                    iA = iIndexA;
                    iB = iIndexB;
                }
                //Otherwise they are both numbers. 
                else
                {
                    //Fast forward so that they start on real numbers. 
                    bool WasA = false;
                    bool WasB = false;

                    //Fast-forward any zeros in A
                    do
                    {
                        // Skips leading zeros, so "007" and "7" are compared on "7".
                        if (strA[iA] != '0')
                            WasA = true;
                        else
                            ++iA;
                    } while (!WasA && iA < strA.Length && IsDigit(strA[iA]));

                    //Fast-forward any zeros in B
                    do
                    {
                        // A run made only of zeros ends with WasB false.
                        if (strB[iB] != '0')
                            WasB = true;
                        else
                            ++iB;
                    } while (!WasB && iB < strB.Length && IsDigit(strB[iB]));

                    //Handle when one number has trailing zeros (because the one 
                    //that did will be sorted before the other that didn't
                    if (WasA != WasB)
                    {
                        //One of them does not have trailing zeros so it is bigger
                        if (!WasA)
                            return -1;
                        else
                            return 1;
                    }

                    // The first differing digit is remembered, but a longer run of significant
                    // digits still wins, so "99" sorts before "100".
                    if (WasA && WasB)
                    {
                        int CompareResult = 0;
                        while (iA < strA.Length && iB < strB.Length
                            && IsDigit(strA[iA]) && IsDigit(strB[iB]))
                        {
                            if (strA[iA] != strB[iB] && CompareResult == 0)
                                CompareResult = strA[iA] < strB[iB] ? -1 : 1;
                            ++iA;
                            ++iB;
                        }

                        //OK, we are either out of digits, or there was a digit mismatch
                        IsDigitA = iA < strA.Length && IsDigit(strA[iA]);
                        // If one number has more significant digits it is the larger one, whatever
                        // the first differing digit was.
                        IsDigitB = iB < strB.Length && IsDigit(strB[iB]);
                        if (IsDigitA != IsDigitB)
                        {
                            //One is bigger
                            if (!IsDigitA)
                                return -1;
                            else
                                return 1;
                        }
                        // Equal lengths mean the first differing digit decides.
                        if (CompareResult != 0)
                            return CompareResult;
                    }

                    //For sure that iA and iB are now on actual numbers 
                    //Determine which is bigger. 

                    if (iA != iB)
                    {
                        //Keep the first one that isn't 0? 
                        if (ZeroResult == 0)
                            ZeroResult = iA > iB ? -1 : 1;
                    }
                }
            }

            //If they didn't end at the same time, one of them must be greater. 
            if (iA < strA.Length || iB < strB.Length)
            {
                // When one string runs out first, the shorter string sorts first.
                if (iA >= strA.Length)
                    return -1;
                else
                    return 1;
            }
                
            //Use the first non-zero difference...if length is the same, and no other differences were found
            if (ZeroResult != 0)
                return ZeroResult;

            //Otherwise, all of the strings are identical...or all of the digits match. 
            return 0;

        }
        /// <summary>
        /// Only ASCII '0' to '9' count as digits; other Unicode digits are treated as text.
        /// </summary>
        private static bool IsDigit(char c)
        {
            if (c >= '0' && c <= '9') return true;
            return false;
        }


    }
}
