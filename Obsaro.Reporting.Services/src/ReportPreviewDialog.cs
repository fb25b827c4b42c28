/*
 * Shows pre-rendered pages one at a time: a toolbar with Print, previous, next and a page counter
 * sits above a grey panel that paints the current page. ShowPage clamps the index and refreshes
 * the counter and buttons. Each repaint opens that page's stream from the collection and draws it
 * as a metafile on a white sheet.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

namespace Obsaro.Reporting.Services
{
	/// <summary>Shows the rendered pages of a report one at a time; its Print button is handled by the owner.</summary>
	internal class ReportPreviewDialog : Form
	{
		private readonly ReportPageCollection m_cPages;
		private readonly Panel m_oPage = new Panel { Dock = DockStyle.Fill, BackColor = Color.Gray };
		private readonly Label m_lblPage = new Label { AutoSize = true, Padding = new Padding(8, 8, 8, 0) };
		private readonly Button m_btnPrevious = new Button { Text = "<", Width = 40 };
		private readonly Button m_btnNext = new Button { Text = ">", Width = 40 };
		private int m_ixPage;

		public ReportPreviewDialog(string sTitle, ReportPageCollection cPages)
		{
			m_cPages = cPages;
			Text = sTitle;
			ClientSize = new Size(700, 850);
			StartPosition = FormStartPosition.CenterParent;
			ButtonPrint = new Button { Text = CysaRo.LocalizedStrings.SR.Reports_Print, AutoSize = true };

			var oBar = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true };
			oBar.Controls.AddRange(new Control[] { ButtonPrint, m_btnPrevious, m_btnNext, m_lblPage });
			Controls.Add(m_oPage);
			// The bar is added after the fill panel, so it is docked first and takes the top
			// strip, leaving the rest to the page panel.
			Controls.Add(oBar);

			m_btnPrevious.Click += (s, e) => ShowPage(m_ixPage - 1);
			m_btnNext.Click += (s, e) => ShowPage(m_ixPage + 1);
			m_oPage.Paint += Page_Paint;
			m_oPage.Resize += (s, e) => m_oPage.Invalidate();
			ShowPage(0);
		}

		public Button ButtonPrint { get; }

		private void ShowPage(int ixPage)
		{
			// Clamps the index to 0 through PageCount - 1, so the buttons may pass out-of-range
			// values. With no pages, the index settles at 0 and both buttons are disabled.
			m_ixPage = Math.Max(0, Math.Min(ixPage, m_cPages.PageCount - 1));
			m_lblPage.Text = (m_ixPage + 1) + " / " + m_cPages.PageCount;
			m_btnPrevious.Enabled = m_ixPage > 0;
			m_btnNext.Enabled = m_ixPage < m_cPages.PageCount - 1;
			m_oPage.Invalidate();
		}

		private void Page_Paint(object sender, PaintEventArgs e)
		{
			if (m_cPages.PageCount == 0)
				return;
			// A letter page, scaled to the height of the panel.
			int iHeight = m_oPage.ClientSize.Height - 20;
			// The multiply comes before the divide so integer maths keeps precision. For a sheet
			// height of 800 the width is 800*85/110 = 618, centred across the panel below a
			// 10-pixel top margin.
			var oRect = new Rectangle((m_oPage.ClientSize.Width - iHeight * 85 / 110) / 2, 10, iHeight * 85 / 110, iHeight);
			e.Graphics.FillRectangle(Brushes.White, oRect);
			using (Stream oPage = m_cPages.GetPage(m_ixPage))
			using (var oMetafile = new Metafile(oPage))
				e.Graphics.DrawImage(oMetafile, oRect);
		}
	}
}
