/*
 * Licensing subclass for this product: the constructor sets the product name, validation key and
 * license service settings path, then selects registry-based licensing. The override turns a
 * temporary license's edition into a feature-flag array indexed by SFRAFeatures.
 */
using System;
using Obsaro.Licensing;

namespace Obsaro.ObsaroTestAssistant
{
  public class SFRALicense : NewLicensing
  {
    public enum SFRAFeatures
    {
      Viewer = 1,
      Professional = 2
    }


    public SFRALicense()
    {
      ProductName = System.Windows.Forms.Application.ProductName;
      m_sValidationKey = "LICENSE_VALIDATION_KEY_PLACEHOLDER";
      m_sLicenseServiceFilePath = @"%AppDomainAppPath%App_Data\SFRA_V6.0_Settings.xml";
      SelectRegistryBasedLicensing();
    }

    protected override bool[] GetTemporaryLicenseProductDefinitionFeatures(int iTemporaryLicenseProductDefinition)
    {
      // All 2041 flags start false; at most one is set, Viewer at index 1 or Professional at index
      // 2.
      const int c_iDLFeatureCount = 2041;
      bool[] aiFeatureFlags = new bool[c_iDLFeatureCount];
      for (int i = 0; i < c_iDLFeatureCount; i++)
      {
        aiFeatureFlags[i] = false;
      }
      int iEdition = TemporaryLicense.GetEdition(
        TemporaryLicense.Product.SFRA,
        iTemporaryLicenseProductDefinition);

      // An edition value outside Edition_SFRA leaves every flag false.
      if (Enum.IsDefined(typeof(TemporaryLicense.Edition_SFRA), iEdition))
      {
        switch ((TemporaryLicense.Edition_SFRA)iEdition)
        {
          case TemporaryLicense.Edition_SFRA.Viewer:
            aiFeatureFlags[(int)SFRAFeatures.Viewer] = true;
            break;
          case TemporaryLicense.Edition_SFRA.Professional:
            aiFeatureFlags[(int)SFRAFeatures.Professional] = true;
            break;
          default:
            break;
        }
      }
      return aiFeatureFlags;
    }

  }
}
