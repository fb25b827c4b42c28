/*
 * Holds static, reassignable style settings for link bars and the controls laid out after them:
 * fonts, back colors, position, height, minimum width and pixel offsets. The private constructor
 * prevents instances, so callers read and set these fields directly.
 */
using System.Drawing;

namespace Obsaro.ObsaroTestAssistant.UI.leaf_panels.preferences
{
   public class DtaStylePreferences
   {
      private DtaStylePreferences() { }

      public static Font LinkbarInactiveFont = new Font("Arial", 10);
      public static Font LinkbarSelectedFont = new Font("Arial", 10, FontStyle.Bold);
      public static Color LinkbarInactiveBackColor = Color.Transparent;
      /// <summary>
      /// The selected back color is LemonChiffon at alpha 100 of 255, so it is partly transparent.
      /// </summary>
      public static Color LinkbarSelectedBackColor = Color.FromArgb(100, Color.LemonChiffon);
      public static LinkbarPosition LinkbarDockStyle = LinkbarPosition.Center;
      public static int LinkBarHeight = 22;
      public static int LinkBarMinWidth = 80;

      public static int LinkbarLocationTop = 15;
      public static int LinkbarLocationLeft = 5;
      public static int LinkbarNextVControlSpacing = 5;

      public static int ControlLocationMaxTop = 45;
      public static int ControlLocationMinLeft = 5;

      public enum LinkbarPosition { Left, Center, GridJustified }
   }
}
