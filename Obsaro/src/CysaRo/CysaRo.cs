/*
 * Exposes one shared ListControlLocalizer built around an instance of this class, whose GetString
 * forwards every key to SR.Keys_SR.GetString.
 */
using CysaRo.LocalizedStrings;
using Obsaro.Util;
using System.Text;


namespace CysaRo
{
    public class CysaRo : BelreLio.ILocalizedStringProvider
    {
        private static ListControlLocalizer s_oLocalizer = new ListControlLocalizer(new CysaRo()); 
        public static ListControlLocalizer Localizer { get { return s_oLocalizer; } }

        public string GetString(string sKey)
        {
            //LISTCONTROL NEEDS ACCESS TO THIS DICTIONARY!!!
            return SR.Keys_SR.GetString(sKey);
        }


    }//eoc

    
}//eons
