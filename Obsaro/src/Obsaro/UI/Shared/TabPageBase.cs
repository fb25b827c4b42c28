/*
 * Gives tab pages the preferred panel background, places a first child leaf panel that does not
 * fill the page at its preferred location during layout, and pads short tab titles with spaces.
 */
using System;
using System.Drawing;
using Obsaro.Preferences;
using Syncfusion.Windows.Forms.Tools;

namespace Obsaro.UI.Shared
{
	public class TabPageBase : TabPageAdv
	{
		private const int MIN_TITLE_WIDTH = 80;

		private static string SPACES_16 = new string(' ', 16);

		public TabPageBase()
		{
			BackColor = StylePreferences.DefaultPanelBackColor;
			return;
		}

		protected override void OnLayout(System.Windows.Forms.LayoutEventArgs e)
		{
			base.OnLayout(e);
			Obsaro.UI.LeafPanels.LeafPanelBase panel;
			if (Controls.Count != 0)
			{
				panel = Controls[0] as Obsaro.UI.LeafPanels.LeafPanelBase;
			}
			else
			{
				panel = null;
			}
			if (panel == null || panel.Dock == System.Windows.Forms.DockStyle.Fill)
			{
				return;
			}
			int top = panel.PreferredLocation.Y;
			int left = panel.PreferredLocation.X;
			int width = panel.Width;
			int height = panel.Height;
			// The panel is centred when it floats horizontally or when its left offset cannot also
			// fit as a right margin, e.g. page 500, left 100, width 350 gives 450 > 400, so left
			// becomes 75.
			if ((panel.FloatHorizontal || left + width > Width - left))
			{
				left = (this.Width - width) / 2;
			}
			if (top + height > Height - top)
			{
				top = (this.Height - height) / 2;
			}
			// Centring a panel larger than the page gives a negative offset, so it is pinned to
			// the edge instead.
			if (top < 0)
			{
				top = 0;
			}
			if (left < 0)
			{
				left = 0;
			}
			panel.Bounds = new Rectangle(left, top, width, height);
			return;
		}

		public static string AdjustedTabTitle(string sTitle, Font oFont)
		{
			if (!string.IsNullOrEmpty(sTitle))
			{
				int titleWidth = System.Windows.Forms.TextRenderer.MeasureText(sTitle, oFont).Width;
				// Doubling ampersands shows them literally rather than as mnemonic markers; width
				// was measured before doubling.
				sTitle = sTitle.Replace("&", "&&");
				if (titleWidth < MIN_TITLE_WIDTH)
				{
					int spaceWidth = System.Windows.Forms.TextRenderer.MeasureText(" ", oFont).Width;
					// Half the shortfall goes on each side, at least one space, e.g. a 40 px title
					// with 4 px spaces gets (80-40)/2/4 = 5.
					int count = System.Math.Max(1, (MIN_TITLE_WIDTH - titleWidth) / 2 / spaceWidth);
					string padding = TabPageBase.SPACES_16.Substring(0, count);
					return padding + sTitle + padding;
				}
			}
			return sTitle;
		}
	}
}
