/*
 * Wraps one ConnectionFields under the ratio-connection-fields element. Copy rebuilds it through
 * ConnectionFields.Copy, which takes the model but no results flag.
 */
using System.Xml.Serialization;

namespace Obsaro.SFRA6DataModel
{
  public class ObsaroRatioConnections
  {
    private ConnectionFields m_oConnectionFields = new ConnectionFields();

    [XmlElement("ratio-connection-fields")]
    public ConnectionFields ConnectionFields
    {
      get => this.m_oConnectionFields;
      set => this.m_oConnectionFields = value;
    }

    public ObsaroRatioConnections Copy(DataModel oModel) => new ObsaroRatioConnections()
    {
      ConnectionFields = this.ConnectionFields.Copy(oModel)
    };
  }
}
