/*
 * Pairs a report source, stored in the inherited Source member, with two caller-supplied objects
 * held privately.
 */
using Obsaro.Reporting.Services;

namespace Obsaro.ObsaroTestAssistant.UI
{
  public class SfraSelectedItem : SelectedItem
  {
    private object tag;
    private object p;

    public SfraSelectedItem(ReportSource oCurSource, object tag, object p)
    {
        Source = oCurSource;
        this.tag = tag;
        this.p = p;
    }
  }
}
