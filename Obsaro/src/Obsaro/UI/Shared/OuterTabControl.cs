/*
 * A Syncfusion tab control styled from StylePreferences when constructed. UI_REFRESH finds the
 * first tab whose text contains "Obsaro", gives it a logo image and selects the tab after it. Both
 * constructors run InitializeComponent before ApplyStyle, so the border setting is in place before
 * styling.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Obsaro.Preferences;
using CysaRo.Properties;
using Syncfusion.Windows.Forms.Tools;

namespace Obsaro.UI.Shared
{
	public class OuterTabControl : StyledTabControl
	{
		private System.ComponentModel.Container components;

		public OuterTabControl(System.ComponentModel.IContainer container)
		{
			// Registering with the container ties this control's disposal to the container's.
			container.Add(this);
			InitializeComponent();

			ApplyStyle();
		}

		public OuterTabControl()
		{
			InitializeComponent();

			ApplyStyle();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
					components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			this.SuspendLayout();
			// 
			// OuterTabControl
			// 
			base.BorderStyle = System.Windows.Forms.BorderStyle.None;
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
			this.ResumeLayout(false);

		}

		public void ApplyStyle()
		{
			this.Font = StylePreferences.OuterTabFont;
			base.HotTrack = true;
			base.RotateTabsWhenRTL = true;
			base.TabStyle = typeof(TabRendererOffice2016Black);

			this.ActiveTabColor = StylePreferences.OuterTabActiveBGColor;
			this.ActiveTabForeColor = StylePreferences.OuterTabActiveFGColor;
			this.InactiveTabColor = StylePreferences.OuterTabInactiveBGColor;
			this.InActiveTabForeColor = StylePreferences.OuterTabInactiveFGColor;
			this.TabPanelBackColor = StylePreferences.OuterTabPanelBackColor;
			this.TextAlignment = StringAlignment.Center;
			this.Padding = new Point(15, 10);
			this.DrawItem += new DrawTabEventHandler(StyledTabControlAdv.OuterTabControl_DrawItem);
		}

		public void UI_REFRESH()
		{
			int indexObsaro = -1;
			for (int i = 0; i < base.TabPages.Count; i++)
			{
				if (base.TabPages[i].Text.Contains("Obsaro"))
				{
					indexObsaro = i;

					Image doblelogo = Resources.Obsaro_logo_Au2015_transparent;
					// Without a logo the match index is still kept, so selection below is
					// unaffected.
					if (doblelogo == null)
						break;

					base.TabPages[indexObsaro].Image = doblelogo;
					break;
				}
			}
			// With a match at index 2, index 3 is selected. With no match, -1 becomes 0, selecting
			// the first tab.
			this.SelectedIndex = indexObsaro + 1;
		}

	}
}
