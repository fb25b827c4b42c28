/*
 * Gives the trimmed text of a string, or "*" when it is null, empty or only whitespace.
 */
using System;


namespace Obsaro.SFRA6DataModel
{
    public static class SFRAExtensionHelpers
    {
        public static string StarString(this string str)
        {
            return !(str ?? "").Trim().Equals("")
                ? str.Trim()
                : @"*";
        }
    }
}
