/*
 * Carries one received text string as the payload for handlers of an EventArgs-based event.
 */
#region Using Statements
using System;
using System.Windows.Forms;
#endregion

namespace Obsaro.ObsaroTestAssistant.UI
{
  public class DataReceivedEventArgs : EventArgs
  {
    public string Text;

    public DataReceivedEventArgs(string text)
    {
      Text = text;
    }
  }
}
