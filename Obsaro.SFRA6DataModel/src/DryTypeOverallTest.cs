/*
 * Extends OverallTest with a tip-up value that XmlSerializer omits while it equals
 * double.MinValue, and copies that value only when results are included.
 */
using System.ComponentModel;
using System.Xml.Serialization;

namespace Obsaro.SFRA6DataModel
{
  public class DryTypeOverallTest : OverallTest, ICopyApparatus<DryTypeOverallTest>
  {
    private double m_dTipUp = double.MinValue;

    [XmlAttribute("tipup")]
    [DefaultValue(double.MinValue)]
    public double TipUp
    {
      get => this.m_dTipUp;
      set => this.m_dTipUp = value;
    }

    public DryTypeOverallTest Copy(DataModel oModel, bool bIncludeResults)
    {
      DryTypeOverallTest dryTypeOverallTest = new DryTypeOverallTest();
      if (bIncludeResults)
        dryTypeOverallTest.TipUp = this.TipUp;
      // LineId and Insulation are copied whatever bIncludeResults is, before the inherited
      // BasicCopy runs.
      dryTypeOverallTest.LineId = this.LineId;
      dryTypeOverallTest.Insulation = this.Insulation;
      this.BasicCopy(dryTypeOverallTest, oModel, bIncludeResults);
      return dryTypeOverallTest;
    }
  }
}
