using System;

namespace Obsaro.SFRA6DataModel
{
    /// <summary>
    /// This class was copied from the SFRA 4.5 code base 8/2/22
    /// </summary>
    public class OldTapChangerPosition
    {
        // memo: The class normalizes the string representation of the OLTC and DETC positions into
        // an integer.  If the OLTC or DETC position strings are new to the normalization routines,
        // the position strings are also added to a new collection.  In either case, the normalized
        // position will be returned as an integer.

        // memo: For routine switches or changeovers, and if all else fails, use the
        // TapChangerTestMgr class to determine tap changer position from the underlying
        // test (object) type this class was created from.

        // memo: This class was created in version 5.4c 2/17/07.

        #region Properties - Public

        // memo: Added 8/4/22
        // SFRA.Test
        private object m_oTest = null;
        // SFRA.Tertiary.TertiaryTestType
        private OldTapChangerTestType m_eTestType;


        // memo: Added 8/2/22
        public object Test
        {
            get { return m_oTest; }
            set { m_oTest = value; }
        }

        // memo: Added 8/2/22
        public OldTapChangerTestType TestType
        {
            get { return m_eTestType; }
            set { m_eTestType = value; }
        }


        public bool IsDETCPositionModified
        {
            get { return m_bDETCPositionModified; }
        }

        public bool IsOLTCPositionModified
        {
            get { return m_bOLTCPositionModified; }
        }

        // memo: Renamed to clarify that this string has not been modified.
        public string OriginalDETCPositionString
        {
            get { return m_sOriginalDETCPositionString; }
        }

        public int DETCPosition
        {
            get { return m_iDETCPosition; }
            set { m_iDETCPosition = value; }
        }

        public int OLTCPosition
        {
            get { return m_iOLTCPosition; }
            set { m_iOLTCPosition = value; }
        }

        #endregion Properties - Public

        #region Properties - Private

        // memo: This member stores the LTC "raise" to "lower" pos (from N +16 to N -16).
        private bool m_bOLTC_LorRFound = false;

        private bool m_bOLTC_NFound = false;

        private bool m_bOLTC_Negative16to1Found = false;

        private bool m_bOLTC_Positive1to33Found = false;

        private bool m_bOLTC_Positive17to33Found = false;

        private bool m_bOLTC_NONEFound = false;


        private bool m_bDETC_AlphaFound = false;

        private bool m_bDETC_IntegerFound = false;

        private bool m_bDETC_NONEFound = false;


        private bool m_bIsValidDETCPosition = false;

        private bool m_bIsValidOLTCPosition = false;


        // memo: This flag is true if the detc/oltc tap position have been either been found
        // or labeled incorrectly and were swapped.
        private bool m_bDetcOltcPositionsSwapped = false;

        #endregion Properties - Private

        #region Member Variables - Public

        public bool OLTC_LorRFound
        {
            get { return m_bOLTC_LorRFound; }
            set { m_bOLTC_LorRFound = value; }
        }

        public bool OLTC_NFound
        {
            get { return m_bOLTC_NFound; }
            set { m_bOLTC_NFound = value; }
        }

        public bool OLTC_NegativeIntegerFound
        {
            get { return m_bOLTC_Negative16to1Found; }
            set { m_bOLTC_Negative16to1Found = value; }
        }

        public bool OLTC_PositiveIntegerFound
        {
            get { return m_bOLTC_Positive1to33Found; }
            set { m_bOLTC_Positive1to33Found = value; }
        }

        public bool OLTC_Positive17PlusIntegerFound
        {
            get { return m_bOLTC_Positive17to33Found; }
            set { m_bOLTC_Positive17to33Found = value; }
        }

        public bool OLTC_NONEFound
        {
            get { return m_bOLTC_NONEFound; }
            set { m_bOLTC_NONEFound = value; }
        }


        public bool DETC_AlphaFound
        {
            get { return m_bDETC_AlphaFound; }
            set { m_bDETC_AlphaFound = value; }
        }

        public bool DETC_IntegerFound
        {
            get { return m_bDETC_IntegerFound; }
            set { m_bDETC_IntegerFound = value; }
        }

        public bool DETC_NONEFound
        {
            get { return m_bDETC_NONEFound; }
            set { m_bDETC_NONEFound = value; }
        }


        public bool IsValidDETCPosition
        {
            get { return m_bIsValidDETCPosition; }
            set { m_bIsValidDETCPosition = value; }
        }

        public bool IsValidOLTCPosition
        {
            get { return m_bIsValidOLTCPosition; }
            set { m_bIsValidOLTCPosition = value; }
        }


        // memo: This flag will be set on this object if the OLTC and DETC tap position strings
        // were initially reversed and had to be swapped.

        // memo: This member was created for bugfix 5.4c 2/21/07.
        public bool DetcOltcPositionsSwapped
        {
            get { return m_bDetcOltcPositionsSwapped; }
            set { m_bDetcOltcPositionsSwapped = value; }
        }

        #endregion Member Variables - Public

        #region Member Variables - Private

        private bool m_bDETCPositionModified = false;
        private bool m_bOLTCPositionModified = false;

        private bool m_bUserCorrectedDETC = false;
        private bool m_bUserCorrectedOLTC = false;

        #endregion Member Variables

        #region Properties 5.5c 3/28/07

        public bool UserHasCorrectedOLTCPosition
        {
            get { return m_bUserCorrectedOLTC; }
            set { m_bUserCorrectedOLTC = value; }
        }

        public bool UserHasCorrectedDETCPosition
        {
            get { return m_bUserCorrectedDETC; }
            set { m_bUserCorrectedDETC = value; }
        }

        public int SessionIdx
        {
            get { return m_iSessionIdx; }
            set { m_iSessionIdx = value; }
        }

        public int NumSessions
        {
            get { return m_iNumSessions; }
            set { m_iNumSessions = value; }
        }

        #endregion Properties 5.5c 3/28/07

        #region Member Variables - Public

        public string DETCPositionString
        {
            get { return m_sDETCPositionString; }
            // Setting the raw string also overwrites the modified string but leaves the modified
            // flag as it was. The Original string is not changed here.
            set { m_sDETCPositionString = m_sModifiedDETCPositionString = value.Replace(" ", "").ToUpper(); }
        }

        public string OLTCPositionString
        {
            get { return m_sOLTCPositionString; }
            set { m_sOLTCPositionString = m_sModifiedOLTCPositionString = value.Replace(" ", "").ToUpper(); }
        }

        // memo: Renamed to clarify that this string has not been modified.
        public string OriginalOLTCPositionString
        {
            get { return m_sOriginalOLTCPositionString; }
        }

        public string ModifiedDETCPositionString
        {
            get { return m_sModifiedDETCPositionString; }
            set
            {
                m_sModifiedDETCPositionString = value.Replace(" ", "").ToUpper();
                // The flag compares against the current raw string, so its result depends on which
                // of the two was set last.
                m_bDETCPositionModified =
                    !(DETCPositionString.Equals(ModifiedDETCPositionString,
                    StringComparison.InvariantCultureIgnoreCase));
            }
        }

        public string ModifiedOLTCPositionString
        {
            get { return m_sModifiedOLTCPositionString; }
            set
            {
                m_sModifiedOLTCPositionString = value.Replace(" ", "").ToUpper();
                m_bOLTCPositionModified =
                    !(OLTCPositionString.Equals(ModifiedOLTCPositionString,
                    StringComparison.InvariantCultureIgnoreCase));
            }
        }

        #endregion Member Variables - Public

        #region Member Variables - Private

        private string m_sOriginalDETCPositionString = String.Empty;
        private string m_sDETCPositionString = String.Empty;
        private string m_sModifiedDETCPositionString = String.Empty;

        /// <summary>
        /// -1 means no position has been resolved yet. The Recalculate methods return to this value
        /// on failure.
        /// </summary>
        private int m_iDETCPosition = -1;


        private string m_sOriginalOLTCPositionString = String.Empty;
        private string m_sOLTCPositionString = String.Empty;
        private string m_sModifiedOLTCPositionString = String.Empty;

        private int m_iOLTCPosition = -1;

        #endregion Member Variables - Private

        #region Member Variables 5.5c 3/28/07

        /// <summary>
        /// Int32.MinValue marks the session index and count as not set.
        /// </summary>
        private int m_iSessionIdx = Int32.MinValue;
        private int m_iNumSessions = Int32.MinValue;

        #endregion Member Variables

        #region Class Constructors - Public

        /// <summary>
        /// Both arguments must be non-null, because Replace is called on them here and again in the
        /// setters. Spaces are stripped and the text is upper-cased before anything is compared, so
        /// later checks only need to match upper-case forms.
        /// </summary>
        public OldTapChangerPosition(string sOLTCPosition, string sDETCPosition)
        {
            // memo: Assign the position strings.
            DETCPositionString =
            m_sOriginalDETCPositionString =
            ModifiedDETCPositionString = sDETCPosition.Replace(" ", "").ToUpper();

            OLTCPositionString =
            m_sOriginalOLTCPositionString =
            ModifiedOLTCPositionString = sOLTCPosition.Replace(" ", "").ToUpper();

            // This normalisation must run after the chained assignments above. Those assign right
            // to left, so the Modified setter first compares against a DETCPositionString that is
            // still empty. The DETCPositionString setter then overwrites the modified string
            // without touching the modified flag. Setting the modified string again here is what
            // leaves the flag matching the real text.
            ModifiedDETCPositionString = NormalizeDETCPosition(5);
            ModifiedOLTCPositionString = NormalizeOLTCPosition(33,
                1);
        }

        #endregion Class Constructors

        #region Member Variables - Private

        // memo: These chars will be removed from each end of the detc/oltc tap position strings.
        private static char[] cTrimChars = { ',', '&', '`', '?',
            '#', '\\', '/', '@', ';', '.', };

        // memo: These characters will be replaced by spaces.  For OLTC tap position strings only.
        // memo: This member was created for bugfix 5.4c 3/1/07.
        private static char[] cSeparatorChars = {'&', '-', ',', '/', '\\', '+', '%', '@', '.'};

        #endregion Member Variables - Private

        #region NormalizeOLTCPosition and it's helper methods.

        private string NormalizeOLTCPosition(int iNumPositions, int iNumNeutralPositions)
        {
            // memo: Assumption: there are 16 + 1 + 16 tap positions on this tap changer.
            int iMaxPositions = (iNumPositions - iNumNeutralPositions) / 2;

            // memo: Assume a valid tap position.
            IsValidOLTCPosition = true;

            string sTapPosition;
            int iTapPositionLength;

            int iTapPosition = 0;

            char cFirstCharInTapPosition;
            char cLastCharInTapPosition;

            bool bLetterInFrontOfNumber;

            // memo: Reset flags.
            OLTC_LorRFound =
            OLTC_NFound =
            OLTC_NegativeIntegerFound =
            OLTC_PositiveIntegerFound =
            OLTC_Positive17PlusIntegerFound = false;


            // Punctuation is trimmed only from the ends. Inner punctuation is handled later by the
            // separator removal.
            sTapPosition = OLTCPositionString.Trim(cTrimChars);


            // memo: Check for 'NA', 'n/A', or other variations that mean 'no oltc information.'

            if (IsNONEVariant(sTapPosition))
            {
                OLTC_NONEFound = true;

                return String.Empty;
            }


            // memo: This is used a lot.

            iTapPositionLength = sTapPosition.Length;


            // memo: Check for 'N' or 'N0'.
            if (IsNVariant(sTapPosition))
            {
                OLTC_NFound = true;

                return "N";
            }


            // memo: Check for integer tap positions.
            iTapPosition = 0;

            sTapPosition = sTapPosition.Replace(" ", "");


            if (Int32.TryParse(sTapPosition, out iTapPosition))
            {
                // Negative integers are accepted only down to -iMaxPositions, for example -1 to
                // -16. The original text is returned, so "-05" keeps its leading zero.
                if (iTapPosition <= -1 && iTapPosition >= -iMaxPositions)
                {
                    OLTC_NegativeIntegerFound = true;

                    // memo: Return the entire negative integer value (it may not be a
                    // single character.)
                    return sTapPosition;
                }
                else if (iTapPosition >= 1 && iTapPosition <= iNumPositions)
                {
                    OLTC_PositiveIntegerFound = true;

                    // The 16 here is fixed and does not follow iMaxPositions. Values 17 to 33 set
                    // the extra flag whatever position count is passed.
                    if (iTapPosition > 16)
                    {
                        OLTC_Positive17PlusIntegerFound = true;
                    }

                    // memo: Return the entire positive integer value (it should not be a single
                    // character.)
                    return iTapPosition.ToString();
                }
                else
                {
                    // memo: The integer position was out of range.

                    IsValidOLTCPosition = false;

                    // memo: Return the entire positive integer value (it should not be a single
                    // character.)
                    return sTapPosition;
                }
            }


            // memo: A nonnegative tap position string must contain a tap position and at least
            // 2 chars for position + polarity.  The only other text allowed in a positive tap
            // position string is a one-character separator char, like a space, comma, slash,
            // etc.
            if (iTapPositionLength < 2)
            {
                IsValidOLTCPosition = false;

                return sTapPosition;
            }


            // memo: Assume polarity flag value defaults to N (weird, hunh?)
            cFirstCharInTapPosition = sTapPosition[0];
            cLastCharInTapPosition = sTapPosition[iTapPositionLength - 1];


            // memo: Default polarity (does polarity precede the number?).
            bLetterInFrontOfNumber = false;


            // memo: Determine the polarity (L, R, or N) letter and it's position.
            if (cFirstCharInTapPosition == 'L' || cFirstCharInTapPosition == 'R')
            {
                // memo: only prefix in the rendering to look for, I believe.
                bLetterInFrontOfNumber = true;
            }
            else if (cLastCharInTapPosition == 'L' || cLastCharInTapPosition == 'R')
            {
                bLetterInFrontOfNumber = false;
            }
            else
            {
                // memo: The 'L' or 'R' polarity letter was missing.
                IsValidOLTCPosition = false;

                return sTapPosition;
            }



            // memo: Remove any separator characters (space, comma, slash, plus, etc.)
            for (int pos = 0; pos < cSeparatorChars.Length; pos++)
            {
                // The separators include '-' and '+'. This means "12-L" becomes "12L". It also
                // means a sign inside a polarity form is dropped rather than kept.
                sTapPosition = sTapPosition.Replace(cSeparatorChars[pos].ToString(), "");
            }

            // This must be recomputed after separator removal. The substring below relies on the
            // shortened length, and the old length would run past the end of the string.
            iTapPositionLength = sTapPosition.Length;


            // memo: Pattern that follows this line: N + 11, for example.
            if (bLetterInFrontOfNumber == true)
            {
                // Moves a leading polarity letter to the end so both forms share one layout. For
                // example "L12" becomes "12L". The parse below can then always take everything
                // except the last character as the number.
                sTapPosition = String.Format("{0}{1}",
                    sTapPosition.Substring(1), sTapPosition.Substring(0, 1));
            }


            // Everything before the final polarity letter must parse as an integer. A value like
            // "1A2L" fails here and is returned unchanged, marked invalid.
            if (Int32.TryParse(sTapPosition.Substring(0, iTapPositionLength - 1),
                out iTapPosition))
            {
                // Polarity positions are only accepted from 1 to iMaxPositions. With the current
                // arguments "16R" is valid and "17R" is not.
                if (iTapPosition >= 1 && iTapPosition <= iMaxPositions)
                {
                    OLTC_LorRFound = true;

                    return sTapPosition;
                }
                else
                {
                    // memo: The position was an N + 17, for example (too low/high.)

                    IsValidOLTCPosition = false;

                    return sTapPosition;
                }
            }
            else
            {
                IsValidOLTCPosition = false;

                return sTapPosition;
            }
        }


        private string NormalizeDETCPosition(int iNumPositions)
        {
            // Builds the last letter allowed for a single-letter DETC position by counting from
            // 'A'. With 5 positions this gives 'A' + 5 - 1 = 'E', so only A through E count as
            // alpha positions.
            string sLastPosition =
                ((char)(((byte)'A') + ((byte)iNumPositions) - 1)).ToString();

            // memo: Assume a valid tap position.
            IsValidDETCPosition = true;

            string sTapPosition;

            int iTapPositionLength;

            int iTapPosition = 0;

            string[] aSeparatedSections;


            // memo: Reset flags.
            DETC_IntegerFound =
            DETC_NONEFound =
            DETC_AlphaFound = false;


            sTapPosition = DETCPositionString.Trim(cTrimChars);


            // memo: Check for 'NA', 'n/A', or other variations that mean 'no detc information.'
            if (IsNONEVariant(sTapPosition))
            {
                DETC_NONEFound = true;

                return String.Empty;
            }


            iTapPositionLength = sTapPosition.Length;


            // memo: Check for numeric DETC tap position representations first, like: 1, 13, 27
            if (Int32.TryParse(sTapPosition, out iTapPosition))
            {
                if (iTapPosition >= 1)
                {
                    DETC_IntegerFound = true;

                    return sTapPosition;
                }
                else
                {
                    // memo: Tap position was 0 or lower, which is not valid.
                    IsValidDETCPosition = false;

                    return sTapPosition;
                }
            }


            // memo: Check for alphabetic DETC tap position representations 2nd, like: A, D, M
            if (sTapPosition.Length == 1 && sTapPosition.CompareTo("A") >= 0 &&
                sTapPosition.CompareTo(sLastPosition) <= 0)
            {
                DETC_AlphaFound = true;

                return sTapPosition;
            }


            // memo: Perform some simple length and extremes tests for detecting bad positions.
            if (iTapPositionLength < 3 || !Char.IsLetterOrDigit(sTapPosition[0]) ||
                !Char.IsLetterOrDigit(sTapPosition[iTapPositionLength - 1]))
            {
                IsValidDETCPosition = false;

                return sTapPosition;
            }


            // memo: Attempt to separate the sTapPosition into 2 halves (numeric and alpha
            // halves).
            aSeparatedSections = sTapPosition.Split(cSeparatorChars);

            if (aSeparatedSections.Length != 2)
            {
                IsValidDETCPosition = false;

                return sTapPosition;
            }


            // memo: Check for complicated numeric-only DETC tap position representations first,
            // like: 71&5 (71 - 5), 13/26 (13 - 26), 27, 27&, 1-5 (1 - 5), etc.
            if (Int32.TryParse(aSeparatedSections[1], out iTapPosition) && iTapPosition >= 1)
            {
                DETC_IntegerFound = true;

                return aSeparatedSections[1];
            }


            // memo: Check for complicated alphabetic DETC tap position representations 2nd,
            // like: DA&3 (A - 3), A/B (A - B), MZ2 (M - 2), P/(IC)/Q (P - Q), 27, 27&, 1-5 (1
            // - 5), etc. All can include parenthesis and any alphanumeric char. The first and
            // last char set in the position string should /already/ be checked for validity.
            if (aSeparatedSections[1].Length == 1 &&
                aSeparatedSections[1].CompareTo("A") >= 0 &&
                aSeparatedSections[1].CompareTo(sLastPosition) <= 0)
            {
                DETC_AlphaFound = true;

                return aSeparatedSections[1];
            }


            // memo: Tap position not recognized as numeric or alpha.

            IsValidDETCPosition = false;

            return sTapPosition;
        }

        public void RecalculateDETCPosition(ETapNamingPreference eDETCNamingPreference)
        {
            // memo: Reset the position.
            DETCPosition = -1;

            // Invalid is the default. A naming preference not listed in the switch leaves the
            // position at -1 and invalid.
            IsValidDETCPosition = false;


            // An empty modified string, for example after a NONE variant, counts as valid with
            // position -1.
            if (ModifiedDETCPositionString.Length == 0)
            {
                IsValidDETCPosition = true;

                return;
            }


            switch (eDETCNamingPreference)
            {
                case ETapNamingPreference.DETCNumeric:

                    // The position is the index in the chosen collection. Text that is not in the
                    // collection gives -1 and stays invalid.
                    DETCPosition = LReactanceCollections.DETCNumbers.IndexOf(
                        ModifiedDETCPositionString);

                    break;

                case ETapNamingPreference.DETCAlpha:

                    DETCPosition = LReactanceCollections.DETCLetters.IndexOf(
                        ModifiedDETCPositionString);

                    break;

            }



            if (DETCPosition != -1)
            {
                IsValidDETCPosition = true;
            }
        }


        public void RecalculateOLTCPosition(ETapNamingPreference eOLTCNamingPreference)
        {
            // memo: Reset the position.
            OLTCPosition = -1;

            IsValidOLTCPosition = false;


            // An empty modified string is valid with position -1, the same as for DETC.
            if (ModifiedOLTCPositionString.Length == 0)
            {
                IsValidOLTCPosition = true;

                return;
            }


            switch (eOLTCNamingPreference)
            {
                // Only these three preferences set a position. Any other value, including DETC
                // preferences, leaves the position at -1 and invalid.
                case ETapNamingPreference.LTC16Alpha:

                    OLTCPosition = LReactanceCollections.LTC16Letters.IndexOf(
                        ModifiedOLTCPositionString);

                    break;

                case ETapNamingPreference.LTC16Numeric:

                    OLTCPosition = LReactanceCollections.LTC16Numbers.IndexOf(
                        ModifiedOLTCPositionString);

                    break;

                case ETapNamingPreference.LTCNumeric:

                    OLTCPosition = LReactanceCollections.LTCNumbers.IndexOf(
                        ModifiedOLTCPositionString);

                    break;

            }



            if (OLTCPosition != -1)
            {
                IsValidOLTCPosition = true;
            }
        }

        #endregion NormalizeOLTCPosition and it's helper methods.

        #region Helper Methods

        //A 'NA' variant can be a combination of blanks and 'NA' or 'NONE' in either the
        //position or the number field. This routine covers it all.
        private bool IsNONEVariant(string sTCPosition)
        {
            // Matching is exact and case-sensitive. It relies on callers passing upper-case,
            // space-free, trimmed text. An empty string counts as "no information".
            if(sTCPosition.Length == 0 ||
                sTCPosition.Equals("NA")   ||
                sTCPosition.Equals("N/A")  ||
                sTCPosition.Equals("N\\A") ||
                sTCPosition.Equals("N-A")  ||
                sTCPosition.Equals("NONE"))
            {
                return true;
            }

            return false;
        }

        private bool IsNVariant(string sTCPosition)
        {
            // All these forms, including "NN", normalise to the same neutral position.
            if(		sTCPosition.Equals("N")  ||
                sTCPosition.Equals("N0") ||
                sTCPosition.Equals("NEU") ||
                sTCPosition.Equals("NEUT") ||
                sTCPosition.Equals("NEUTR") ||
                sTCPosition.Equals("NEUTRAL") ||
                sTCPosition.Equals("NN"))
            {
                return true;
            }

            return false;
        }
        #endregion Helper Methods


        // memo: This routine is called by tap changers that are unable to find the detc or
        // oltc position information.

        // memo: This member was created for bugfix 5.4c 2/21/07.
        public void SwapDetcOltcPositions(ETapNamingPreference eDETCNamingPreference,
            ETapNamingPreference eOLTCNamingPreference)
        {
            // The swap uses the current, already upper-cased and space-stripped strings. The
            // Original strings are left as first given. Setting each position string also resets
            // its modified string.
            string sTemp = this.DETCPositionString;

            this.DETCPositionString = this.OLTCPositionString;
            this.OLTCPositionString = sTemp;


            // memo: DETC will always be numeric in the nameplate and normalized form.
            this.ModifiedDETCPositionString =
                NormalizeDETCPosition(5);


            // memo: LTC will always be numeric in the nameplate and normalized form.
            // memo: Sometimes based on Neutral position.
            this.ModifiedOLTCPositionString = NormalizeOLTCPosition(
                33, 1);


            // Recalculation must follow normalisation, because it looks up the modified strings in
            // the collections.
            this.RecalculateDETCPosition(eDETCNamingPreference);
            this.RecalculateOLTCPosition(eOLTCNamingPreference);


            // memo: Note that the original and modified strings for each tap position
            // is guaranteed to be unequal in this case.
            this.DetcOltcPositionsSwapped = !this.DetcOltcPositionsSwapped;
        }
    }
}
