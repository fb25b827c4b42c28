/*
 * Groups an IwcData record and the DRCapWindingFields under the iwc-data and
 * obsaro-ratio-cap-winding-fields elements.
 */
using System.Xml.Serialization;

namespace Obsaro.SFRA6DataModel
{
  public class ObsaroRatioCapWindings
  {
    private IwcData m_oIwcData = new IwcData();
    private ObsaroRatioCapWindingFields m_oDRCapWindingFields = new ObsaroRatioCapWindingFields();

    [XmlElement("iwc-data")]
    public IwcData IwcData
    {
      get => this.m_oIwcData;
      set => this.m_oIwcData = value;
    }

    [XmlElement("obsaro-ratio-cap-winding-fields")]
    public ObsaroRatioCapWindingFields DRCapWindingFields
    {
      get => this.m_oDRCapWindingFields;
      set => this.m_oDRCapWindingFields = value;
    }

    /// <summary>
    /// Only the winding fields are copied, with the results flag passed on. The copy's IwcData is
    /// the new default instance from the field initializer, not this object's data.
    /// </summary>
    public ObsaroRatioCapWindings Copy(DataModel oModel, bool bIncludeResults) => new ObsaroRatioCapWindings()
    {
      m_oDRCapWindingFields = this.m_oDRCapWindingFields.Copy(oModel, bIncludeResults)
    };
  }
}
