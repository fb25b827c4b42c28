/*
 * Holds the ratio fields and a list of IwcData entries that can be padded so that columns 1 to 3
 * exist. Copy builds on a padded list, and TestConnections names the two connection labels for an
 * HV mode.
 */
using Obsaro.DtaCommon;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Obsaro.SFRA6DataModel
{
  public class ObsaroRatioTest : ICopyApparatus<ObsaroRatioTest>
  {
    private RatioFields m_oRatioFields = new RatioFields();
    private List<IwcData> m_cIwcData = new List<IwcData>();

    [XmlElement("iwc-data")]
    public List<IwcData> IwcData
    {
      get => this.m_cIwcData;
      set => this.m_cIwcData = value;
    }

    [XmlElement("ratio-test-fields")]
    public RatioFields RatioFields
    {
      get => this.m_oRatioFields;
      set => this.m_oRatioFields = value;
    }

    public ObsaroRatioTest()
    {
    }

    public ObsaroRatioTest(bool bInitializeIwcData)
      : this()
    {
      if (!bInitializeIwcData)
        return;
      this.InitializeIwcDataList();
    }

    /// <summary>
    /// Appends entries numbered from Count+1 up to 3. For example, with one entry it adds columns
    /// "2" and "3"; with three or more entries it adds nothing. Existing entries keep their IwcCol
    /// values.
    /// </summary>
    public void InitializeIwcDataList()
    {
      for (int index = this.IwcData.Count + 1; index <= 3; ++index)
      {
        IwcData iwcData = new IwcData();
        iwcData.IwcCol = index.ToString();
        this.IwcData.Add(iwcData);
      }
    }

    public ObsaroRatioTest Copy(DataModel oModel, bool bIncludeResults)
    {
      // Starts from a padded three-entry list. The loop then overwrites entries by index, so a
      // source with fewer entries leaves the rest as new defaults.
      ObsaroRatioTest obsaroRatioTest = new ObsaroRatioTest(true);
      obsaroRatioTest.m_oRatioFields = this.m_oRatioFields.Copy(oModel, bIncludeResults);
      for (int index = 0; index < this.IwcData.Count; ++index)
        obsaroRatioTest.IwcData[index] = this.IwcData[index].Copy(oModel, bIncludeResults);
      return obsaroRatioTest;
    }

    /// <summary>
    /// Returns a two-element array of connection labels; modes other than the three listed leave
    /// both elements null.
    /// </summary>
    public static string[] TestConnections(EHVMode eHVMode)
    {
      string[] strArray = new string[2];
      switch (eHVMode)
      {
        case EHVMode.DUALLEAD:
        case EHVMode.SINGLELEAD:
          strArray[0] = "HV1";
          strArray[1] = "M1";
          return strArray;
        case EHVMode.SINGLE:
          strArray[0] = "HV";
          strArray[1] = "Red";
          return strArray;
        default:
          return strArray;
      }
    }
  }
}
