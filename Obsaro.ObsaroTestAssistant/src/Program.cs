using System;
using System.Windows.Forms;

namespace Obsaro.ObsaroTestAssistant
{
  /// <summary>
  /// The program's start: the licence check, splash, start screen and main form all run through
  /// Dta.Start.
  /// </summary>
  internal static class Program
  {
    [STAThread]
    private static void Main()
    {
      Application.EnableVisualStyles();
      Application.SetCompatibleTextRenderingDefault(false);
      new Dta().Start(false);
    }
  }
}
