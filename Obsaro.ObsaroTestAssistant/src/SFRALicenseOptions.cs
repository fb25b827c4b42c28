/*
 * Static edition gates built on the licensed features. Instrument use, leakage analysis, the M5500
 * instrument and test administration all follow the professional check.
 */
using System;
using BelreLio;
using Obsaro.Licensing;

namespace Obsaro.ObsaroTestAssistant
{
  public class SFRALicenseOptions
  {
   
    /// <summary>
    /// True for alpha or beta builds.
    /// </summary>
    static bool IsNotRC
    {
      get
      {

        return AttributesHelper.IsBeta || AttributesHelper.IsAlpha;
          
      }
    }


    /// <summary>
    /// Professional when the Professional feature is licensed, or for alpha or beta builds started
    /// with " -PROFESSIONAL", matched in any case and preceded by a space.
    /// </summary>
    public static bool IsProfessionalEdition
      {
          get
          {
              return  NewLicensing.IsFeatureEnabled((int)SFRALicense.SFRAFeatures.Professional) ||
                  (IsNotRC && Environment.CommandLine.ToUpper().Contains(" -PROFESSIONAL"));
          }
      }
      /// <summary>
      /// Reflects only the licensed Viewer feature.
      /// </summary>
      public static bool IsOfficeEdition
      {
          get
          {
              return NewLicensing.IsFeatureEnabled((int)SFRALicense.SFRAFeatures.Viewer);
          }
      }
    
    
    public static bool EnableInstrumentUse
    {
      get
      {
        return IsProfessionalEdition;
      }
    }

    public static bool EnableLeakageAnalysis
    {
      get
      {
        return IsProfessionalEdition;
      }
    }
    public static bool EnableM5500Instrument
    {
      get
      {
        return EnableInstrumentUse;
      }
    }

    public static bool CanAdministerTests
    {
      get
      {
        return IsProfessionalEdition;
      }
    }
  }
}
