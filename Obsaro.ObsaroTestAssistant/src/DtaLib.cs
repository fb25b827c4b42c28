/*
 * Provides localized strings by key from the SR resources to one ListControlLocalizer shared
 * through the static Localizer property, which Dta uses to turn EBuildType values into display
 * text.
 */
using System.Text;
using BelreLio;
using Obsaro.SFRA6DataModel;
using Obsaro.SFRA6DataModel.kb;
using log4net;
using Obsaro.ObsaroTestAssistant.LocalizedStrings;
using Obsaro.Util;

namespace Obsaro.ObsaroTestAssistant
{
  public class DtaLib :  ILocalizedStringProvider
  {
    private static ListControlLocalizer s_oLocalizer = new ListControlLocalizer(new DtaLib());
    public static ListControlLocalizer Localizer { get { return s_oLocalizer; } }

    public string GetString(string sKey)
    {
      return SR.Keys_SR.GetString(sKey);
    }

}

}
