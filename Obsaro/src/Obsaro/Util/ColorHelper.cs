/*
 * Supplies two fixed colour palettes: a general one with 29 entries, and a hot one with 25 entries
 * that leaves out Lime, SpringGreen, IndianRed and LightSkyBlue but otherwise keeps the same
 * colours in the same order.
 */
using System.Drawing;

namespace Obsaro.Util
{
    public static class ColorHelper
    {
        private static Color[] s_CUSTOM_COLORS = new Color[] { Color.Lime, Color.Sienna, Color.Goldenrod, Color.SpringGreen, Color.Coral,
            Color.DarkTurquoise, Color.Gold, Color.LightSalmon, Color.IndianRed, Color.GreenYellow, Color.YellowGreen, Color.CornflowerBlue,
            Color.Crimson, Color.Orchid, Color.LightSkyBlue, Color.HotPink, Color.Teal, Color.LawnGreen, Color.DarkSeaGreen, Color.Olive, 
            Color.Orange, Color.DarkBlue, Color.Magenta, Color.Cyan, Color.DarkRed, Color.Purple, Color.Orange, Color.Brown, Color.Plum };

        /// <summary>
        /// Returns the shared array itself, not a copy, so changing an element changes the palette
        /// for every caller.
        /// </summary>
        public static Color[] DefaultCustomColors
        {
            get { return s_CUSTOM_COLORS; }
        }

        private static Color[] s_CUSTOM_HOT_COLORS = new Color[] { Color.Sienna, Color.Goldenrod, Color.Coral,
            Color.DarkTurquoise, Color.Gold, Color.LightSalmon,  Color.GreenYellow, Color.YellowGreen,
            Color.CornflowerBlue,
            Color.Crimson, Color.Orchid, Color.HotPink, Color.Teal, Color.LawnGreen, Color.DarkSeaGreen, Color.Olive,
            Color.Orange, Color.DarkBlue, Color.Magenta, Color.Cyan, Color.DarkRed, Color.Purple, Color.Orange, Color.Brown, Color.Plum };

        public static Color[] DefaultHotColors
        {
            get { return s_CUSTOM_HOT_COLORS; }
        }
    }
}
