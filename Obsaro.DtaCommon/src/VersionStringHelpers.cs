using System;

namespace Obsaro.DtaCommon
{
    public class VersionStringHelpers
    {
        public static void VersionParser(string sVersion, ref int iMajorVersion, ref int iMinorVersion, ref int iBugFixNumber, ref int iBuildNumber)
        {
            iMajorVersion = 5;
            iMinorVersion = 0;
            iBugFixNumber = 0;
            iBuildNumber = 0;

            if (sVersion == null) { return; }
            if (sVersion.Trim().Length == 0) { return; }

            string[] sSplit = sVersion.Split('.');
            int iLenSplit = (sSplit.Length <= 4) ? sSplit.Length : 4;
            for (int iIndex = 0; iIndex < iLenSplit; iIndex++)
            {
                int iVal = 0;
                if (!int.TryParse(sSplit[iIndex], out iVal))
                {
                    //  If we can't parse a tag, the remaining parts keep their initial values
                    break;
                }
                switch (iIndex)
                {
                    case 0: iMajorVersion = iVal; break;
                    case 1: iMinorVersion = iVal; break;
                    case 2: iBugFixNumber = iVal; break;
                    case 3: iBuildNumber = iVal; break;
                }
            }
        }

        /// <summary>
        /// True only when the modifying version is at least 6.2; a file with neither version string
        /// also counts as valid. The created-by version is otherwise ignored.
        /// </summary>
        public static bool IsValidVersion(string sCreatedByVersion, string sModifiedByVersion)
        {
            int iMajorVersion = 0;
            int iMinorVersion = 0;
            if ((sCreatedByVersion == null) && (sModifiedByVersion == null))
            {
                //  Its valid if it wasn't created (and maybe not modified either) as long as this isn't found in the file
                return true;
            }
            string sLocal = sModifiedByVersion;
            if (sLocal == null) { return false; }
            sLocal = sLocal.Trim();
            if (sLocal.Length == 0) { return false; }

            string[] sSplit = sLocal.Split('.');
            if (sSplit.Length == 3)
            {
                //  A version with only three parts may have the bugfix and build numbers run together in the third part
                int iIndex1 = sLocal.IndexOf('.');
                if (sLocal.Length > iIndex1)
                {
                    int iIndex2 = sLocal.IndexOf('.', iIndex1 + 1);
                    // A third part of a single digit is not expanded, so "6.2.3" still fails the
                    // four-part check below.
                    if (sLocal.Length > iIndex2 + 2)
                    {
                        //  Expand it with a '.' and split again for the comparison below
                        sLocal = sLocal.Substring(0, iIndex2 + 2) + "." + sLocal.Substring(iIndex2 + 2);
                        sSplit = sLocal.Split('.');
                    }
                }
            }
            // Only the first two parts are compared, but all four must parse as integers.
            if (sSplit.Length != 4) { return false; }
            for (int iIndex = 0; iIndex < sSplit.Length; iIndex++)
            {
                int iVal = 0;
                if (int.TryParse(sSplit[iIndex], out iVal))
                {
                    switch (iIndex)
                    {
                        case 0: iMajorVersion = iVal; break;
                        case 1: iMinorVersion = iVal; break;
                        case 2:
                        case 3:
                        default: break;
                    }
                }
                else
                {
                    return false;
                }
            }

            if (iMajorVersion < 6) { return false; }
            if ((iMajorVersion == 6) && (iMinorVersion < 2)) { return false; }

            return true;
        }

        public static long VersionToLong(string sVersion)
        {
            //  sVersion should be 2-4 parts. 
            //  4 parts (xx.xx.xx.xx) is major.minor.bugfix.revision
            //  3 parts (xxx.xx.xx) is major.minor.bugfix
            //  2 parts (xxx.xx) is major.minor
            //  We return a long value of major*1e9 + minor*1e6 + bugfix*1e3 + build such that comparing version identifiers is a lot easier

            int iMajorVersion = 5;
            int iMinorVersion = 0;
            int iBugFixNumber = 0;
            int iBuildNumber = 0;

            VersionParser(sVersion, ref iMajorVersion, ref iMinorVersion, ref iBugFixNumber, ref iBuildNumber);

            return (long)((iMajorVersion * 1e9) + (iMinorVersion * 1e6) + (iBugFixNumber * 1e3) + (iBuildNumber));

        }
    }
}
