// Stand-in for the Solvonex instrumentation/plot library (outside code, not served by any
// registry): the Plot control. It keeps its axes, channels, data views, labels, legends,
// annotations, limits and data cursors, lays them out around the data view and paints them with
// GDI+; it zooms with a mouse-dragged box, lets the user drag movable limits, copies, saves and
// prints its picture (WinForms dialogs, clipboard and PrintDocument). Written from the project's
// callers.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Solvonex.Classes;
using Solvonex.Delegates;
using Solvonex.Types;

namespace Solvonex.Instrumentation.Plotting
{
    /// <summary>The plot's object lists and grid color.</summary>
    public abstract class PlotBase : ControlBase
    {
        private readonly PlotCollection<PlotLabelBase> m_Labels;
        private readonly PlotCollection<PlotLegendBase> m_Legends;
        private Color m_DefaultGridLineColor = Color.Gray;

        protected PlotBase()
        {
            m_Labels = new PlotCollection<PlotLabelBase>((Plot)this);
            m_Legends = new PlotCollection<PlotLegendBase>((Plot)this);
        }

        public PlotCollection<PlotLabelBase> Labels { get { return m_Labels; } }
        public PlotCollection<PlotLegendBase> Legends { get { return m_Legends; } }
        public Color DefaultGridLineColor { get { return m_DefaultGridLineColor; } set { m_DefaultGridLineColor = value; Invalidate(); } }
    }

    public class Plot : PlotBase
    {
        private readonly PlotCollection<PlotXAxis> m_XAxes;
        private readonly PlotCollection<PlotYAxis> m_YAxes;
        private readonly PlotChannelBaseCollection m_Channels;
        private readonly PlotCollection<PlotDataView> m_DataViews;
        private readonly PlotCollection<PlotAnnotationBase> m_Annotations;
        private readonly PlotLimitBaseCollection m_Limits;
        private readonly PlotDataCursorBaseCollection m_DataCursors;
        private readonly PlotToolBarAdapter m_ToolBarAdapter;
        private readonly PlotPrintAdapter m_PrintAdapter;
        private int m_UpdateCount;
        private Rectangle m_DataViewRectangle;
        private bool m_ZoomArmed;
        private Point m_MouseDownPoint;
        private Rectangle m_ZoomBox;
        private PlotLimitBase m_DraggedLimit;
        private PlotAxis m_DraggedAxis;
        private double m_DraggedAxisMin;
        private DateTime m_LastDataPaint = DateTime.MinValue;

        public Plot()
        {
            m_XAxes = new PlotCollection<PlotXAxis>(this);
            m_YAxes = new PlotCollection<PlotYAxis>(this);
            m_Channels = new PlotChannelBaseCollection(this);
            m_DataViews = new PlotCollection<PlotDataView>(this);
            m_Annotations = new PlotCollection<PlotAnnotationBase>(this);
            m_Limits = new PlotLimitBaseCollection(this);
            m_DataCursors = new PlotDataCursorBaseCollection(this);
            m_ToolBarAdapter = new PlotToolBarAdapter(this);
            m_PrintAdapter = new PlotPrintAdapter(this);
            DoCreate();
        }

        protected override Size GetDefaultSize() { return new Size(400, 300); }

        public PlotCollection<PlotXAxis> XAxes { get { return m_XAxes; } }
        public PlotCollection<PlotYAxis> YAxes { get { return m_YAxes; } }
        public PlotChannelBaseCollection Channels { get { return m_Channels; } }
        public PlotCollection<PlotDataView> DataViews { get { return m_DataViews; } }
        public PlotCollection<PlotAnnotationBase> Annotations { get { return m_Annotations; } }
        public PlotLimitBaseCollection Limits { get { return m_Limits; } }
        public PlotDataCursorBaseCollection DataCursors { get { return m_DataCursors; } }
        public PlotToolBarAdapter ToolBarAdapter { get { return m_ToolBarAdapter; } }
        public PlotPrintAdapter PrintAdapter { get { return m_PrintAdapter; } }
        public bool ContextMenusEnabled { get; set; } = true;
        /// <summary>Repaints per second while data streams in (0: every change).</summary>
        public int UpdateFrameRate { get; set; }

        internal PlotObject FocusedObject { get; set; }

        public void BeginUpdate() { m_UpdateCount++; }

        public void EndUpdate()
        {
            if (m_UpdateCount > 0) m_UpdateCount--;
            if (m_UpdateCount == 0) Invalidate();
        }

        /// <summary>Removes the data of every channel.</summary>
        public void ClearAllData()
        {
            BeginUpdate();
            foreach (var c in m_Channels) c.Clear();
            EndUpdate();
        }

        internal void ObjectChanged()
        {
            if (m_UpdateCount == 0 && !Loading) Invalidate();
        }

        internal void DataAdded()
        {
            if (m_UpdateCount > 0 || Loading) return;
            if (UpdateFrameRate > 0 && (DateTime.Now - m_LastDataPaint).TotalSeconds < 1.0 / UpdateFrameRate)
            {
                Invalidate();
                return;
            }
            m_LastDataPaint = DateTime.Now;
            Invalidate();
        }

        /// <summary>Lays out the data view and the objects docked around it for the current size.</summary>
        public void ReCalcLayout()
        {
            using (var bmp = new Bitmap(1, 1))
            using (var g = Graphics.FromImage(bmp))
                Layout(g, InnerRectangle);
        }

        /// <summary>The picture of the plot, at the resolution it is drawn with (as a metafile keeps
        /// its reference device's; a new bitmap under Mono has none, which callers' resizing refuses).</summary>
        public Image GetMetaFile()
        {
            var bmp = new Bitmap(Math.Max(1, Width), Math.Max(1, Height));
            using (var g = Graphics.FromImage(bmp))
            {
                bmp.SetResolution(g.DpiX, g.DpiY);
                PaintTo(g, new Rectangle(0, 0, bmp.Width, bmp.Height), true);
            }
            return bmp;
        }

        /// <summary>Sets the bounds of every docked object and the axes' pixels; returns the data view rectangle.</summary>
        private Rectangle Layout(Graphics g, Rectangle area)
        {
            var docked = new List<PlotLayoutDockable>();
            foreach (var o in Labels) docked.Add(o);
            foreach (var o in Legends) docked.Add(o);
            foreach (var o in m_XAxes) docked.Add(o);
            foreach (var o in m_YAxes) docked.Add(o);
            docked.RemoveAll(o => !o.Visible);
            var thickness = new Dictionary<PlotLayoutDockable, int>();
            foreach (var o in docked) thickness[o] = o.MeasureThickness(g);
            // Each side holds rings of objects: one ring per dock order, the lowest next to the data view.
            var rings = new Dictionary<AlignmentQuadSide, SortedDictionary<int, int>>();
            foreach (AlignmentQuadSide side in Enum.GetValues(typeof(AlignmentQuadSide))) rings[side] = new SortedDictionary<int, int>();
            foreach (var o in docked)
            {
                var r = rings[o.DockSide];
                int t;
                r.TryGetValue(o.DockOrder, out t);
                r[o.DockOrder] = Math.Max(t, thickness[o]);
            }
            Func<AlignmentQuadSide, int> total = s => { int sum = 0; foreach (var t in rings[s].Values) sum += t; return sum; };
            var view = Rectangle.FromLTRB(area.Left + total(AlignmentQuadSide.Left) + 4, area.Top + total(AlignmentQuadSide.Top) + 8,
                area.Right - total(AlignmentQuadSide.Right) - 8, area.Bottom - total(AlignmentQuadSide.Bottom) - 4);
            if (view.Width < 1) view.Width = 1;
            if (view.Height < 1) view.Height = 1;
            m_DataViewRectangle = view;
            foreach (var dv in m_DataViews) dv.BoundsClip = view;
            foreach (var o in docked)
            {
                int offset = 0;
                foreach (var kv in rings[o.DockSide]) { if (kv.Key >= o.DockOrder) break; offset += kv.Value; }
                int t = rings[o.DockSide][o.DockOrder];
                double p0 = o.DockPercentStart, p1 = o.DockPercentStop;
                bool band = o is PlotAxis || o.DockStyle == PlotDockStyleAll.CenterOnly;
                if (!band) { p0 = 0; p1 = 1; }
                if (p1 < p0) { var x = p0; p0 = p1; p1 = x; }
                int a0, a1;
                if (o.IsVertical)
                {
                    a0 = view.Bottom - (int)Math.Round(p1 * view.Height);
                    a1 = view.Bottom - (int)Math.Round(p0 * view.Height);
                    if (!band && !(o is PlotAxis)) { a0 = area.Top; a1 = area.Bottom; }
                    int x = o.DockSide == AlignmentQuadSide.Left ? view.Left - offset - t : view.Right + offset;
                    o.BoundsClip = new Rectangle(x, a0, t, a1 - a0);
                }
                else
                {
                    a0 = view.Left + (int)Math.Round(p0 * view.Width);
                    a1 = view.Left + (int)Math.Round(p1 * view.Width);
                    int y = o.DockSide == AlignmentQuadSide.Top ? view.Top - offset - t : view.Bottom + offset;
                    o.BoundsClip = new Rectangle(a0, y, a1 - a0, t);
                }
                var axis = o as PlotAxis;
                if (axis != null)
                {
                    axis.SetPixels(a0, a1 - a0);
                }
            }
            foreach (var c in m_Channels) c.BoundsClip = c.AxesRectangle;
            return view;
        }

        protected override void DoPaint(PaintArgs p)
        {
            PaintTo(p.Graphics.Native, p.DrawRectangle, false);
            if (m_ZoomArmed && m_ZoomBox.Width > 0 && m_ZoomBox.Height > 0)
                using (var pen = new Pen(Color.Black) { DashStyle = DashStyle.Dot }) p.Graphics.Native.DrawRectangle(pen, m_ZoomBox);
        }

        /// <summary>Paints the whole plot into the rectangle.</summary>
        private void PaintTo(Graphics g, Rectangle area, bool background)
        {
            if (background || BackColor.A == 255)
                using (var b = new SolidBrush(BackColor.A == 0 ? Color.White : BackColor)) g.FillRectangle(b, area);
            var view = Layout(g, area);
            using (var pa = new PaintArgs(g, area, BackColor))
            {
                foreach (var dv in m_DataViews)
                {
                    if (!dv.Visible) continue;
                    dv.FillOutside.Draw(g, area);
                    dv.FillInside.Draw(g, view);
                }
                foreach (var a in m_XAxes) if (!a.GridLines.ShowOnTop) a.DrawGridLines(g, view, DefaultGridLineColor);
                foreach (var a in m_YAxes) if (!a.GridLines.ShowOnTop) a.DrawGridLines(g, view, DefaultGridLineColor);
                var layered = new List<PlotObject>();
                layered.AddRange(m_Channels);
                layered.AddRange(m_Limits);
                layered.AddRange(m_Annotations);
                layered.AddRange(m_DataCursors);
                layered.RemoveAll(o => !o.Visible);
                var order = new List<PlotObject>(layered);
                layered.Sort((a, b) => a.Layer != b.Layer ? a.Layer.CompareTo(b.Layer) : order.IndexOf(a).CompareTo(order.IndexOf(b)));
                foreach (var o in layered) o.DrawObject(pa);
                foreach (var a in m_XAxes) if (a.GridLines.ShowOnTop) a.DrawGridLines(g, view, DefaultGridLineColor);
                foreach (var a in m_YAxes) if (a.GridLines.ShowOnTop) a.DrawGridLines(g, view, DefaultGridLineColor);
                foreach (var a in m_XAxes) a.DrawObject(pa);
                foreach (var a in m_YAxes) a.DrawObject(pa);
                foreach (var l in Labels) l.DrawObject(pa);
                foreach (var l in Legends) l.DrawObject(pa);
            }
        }

        /// <summary>Makes the current (or next) mouse drag in the data view a zoom box.</summary>
        internal void ArmZoomBox() { m_ZoomArmed = true; m_ZoomBox = Rectangle.Empty; }
        internal void DisarmZoomBox() { m_ZoomArmed = false; m_ZoomBox = Rectangle.Empty; Invalidate(); }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            m_MouseDownPoint = e.Location;
            m_ZoomArmed = false;
            m_ZoomBox = Rectangle.Empty;
            if (e.Button == MouseButtons.Left)
            {
                var limits = new List<PlotLimitBase>(m_Limits);
                limits.Sort((a, b) => b.Layer.CompareTo(a.Layer));
                foreach (var l in limits)
                    if (l.UserCanMove && l.Enabled && l.HitTestPoint(e.X, e.Y)) { m_DraggedLimit = l; break; }
                if (m_DraggedLimit == null && !m_DataViewRectangle.Contains(e.Location))
                {
                    var axes = new List<PlotAxis>(m_XAxes);
                    axes.AddRange(m_YAxes);
                    foreach (var a in axes)
                        if (a.Visible && a.Enabled && a.BoundsClip.Contains(e.Location)) { m_DraggedAxis = a; m_DraggedAxisMin = a.Min; break; }
                }
            }
            base.OnMouseDown(e);
            if (m_DraggedLimit != null && !m_DraggedLimit.UserCanMove) m_DraggedLimit = null;
            if (m_DraggedLimit != null) m_ZoomArmed = false;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (m_DraggedLimit != null && e.Button == MouseButtons.Left)
                m_DraggedLimit.MoveTo(e.X, e.Y);
            else if (m_DraggedAxis != null && e.Button == MouseButtons.Left)
            {
                // Dragging an axis scrolls it: the range moves with the mouse.
                var a = m_DraggedAxis;
                double moved = (a.Upwards ? m_MouseDownPoint.Y - e.Y : e.X - m_MouseDownPoint.X) / (double)a.PixelLength;
                a.Min = a.ScaleRange.ShiftedMin(m_DraggedAxisMin, -moved);
            }
            else if (m_ZoomArmed && e.Button == MouseButtons.Left)
            {
                m_ZoomBox = Rectangle.FromLTRB(Math.Min(m_MouseDownPoint.X, e.X), Math.Min(m_MouseDownPoint.Y, e.Y),
                    Math.Max(m_MouseDownPoint.X, e.X), Math.Max(m_MouseDownPoint.Y, e.Y));
                m_ZoomBox.Intersect(m_DataViewRectangle);
                Invalidate();
            }
            base.OnMouseMove(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            m_DraggedLimit = null;
            m_DraggedAxis = null;
            if (m_ZoomArmed)
            {
                var box = m_ZoomBox;
                m_ZoomArmed = false;
                m_ZoomBox = Rectangle.Empty;
                if (box.Width > 2 && box.Height > 2) ZoomTo(box);
                Invalidate();
            }
            base.OnMouseUp(e);
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            foreach (var c in m_Channels)
            {
                var t = c as PlotChannelTrace;
                if (t != null && t.Visible && NearTrace(t, e.Location)) { t.DoClick(); break; }
            }
            base.OnMouseClick(e);
        }

        private static bool NearTrace(PlotChannelBase c, Point p)
        {
            foreach (var run in c.PixelRuns())
                for (int i = 0; i < run.Count; i++)
                {
                    var a = run[i];
                    var b = i + 1 < run.Count ? run[i + 1] : a;
                    double dx = b.X - a.X, dy = b.Y - a.Y, len2 = dx * dx + dy * dy;
                    double t = len2 == 0 ? 0 : Math.Max(0, Math.Min(1, ((p.X - a.X) * dx + (p.Y - a.Y) * dy) / len2));
                    double ex = a.X + t * dx - p.X, ey = a.Y + t * dy - p.Y;
                    if (ex * ex + ey * ey <= 16) return true;
                }
            return false;
        }

        /// <summary>Zooms the axes to the box unless a BeforeZoomBox handler did it itself.</summary>
        private void ZoomTo(Rectangle box)
        {
            if (m_DataViews.Count > 0 && m_DataViews[0].DoBeforeZoomBox(box)) return;
            BeginUpdate();
            foreach (var x in m_XAxes)
            {
                double a = x.PixelsToValue(box.Left), b = x.PixelsToValue(box.Right);
                x.Min = Math.Min(a, b);
                x.Span = Math.Abs(b - a);
            }
            foreach (var y in m_YAxes)
            {
                var band = new Rectangle(m_DataViewRectangle.Left, y.PixelStart, m_DataViewRectangle.Width, y.PixelLength);
                if (!band.IntersectsWith(box)) continue;
                int top = Math.Max(box.Top, band.Top), bottom = Math.Min(box.Bottom, band.Bottom);
                double a = y.PixelsToValue(bottom), b = y.PixelsToValue(top);
                y.Min = Math.Min(a, b);
                y.Span = Math.Abs(b - a);
            }
            EndUpdate();
        }

        /// <summary>The channels' data as tab-separated text, one x/y column pair per channel.</summary>
        internal string DataText()
        {
            var sb = new StringBuilder();
            int rows = 0;
            foreach (var c in m_Channels)
            {
                sb.Append(c.TitleText).Append(" X\t").Append(c.TitleText).Append(" Y\t");
                rows = Math.Max(rows, c.Count);
            }
            sb.AppendLine();
            for (int i = 0; i < rows; i++)
            {
                foreach (var c in m_Channels)
                {
                    if (i < c.Count && !c[i].Null && !c[i].Empty)
                        sb.Append(c[i].X.ToString(CultureInfo.InvariantCulture)).Append('\t').Append(c[i].Y.ToString(CultureInfo.InvariantCulture)).Append('\t');
                    else sb.Append("\t\t");
                }
                sb.AppendLine();
            }
            return sb.ToString();
        }

        /// <summary>Draws the plot scaled into a printer page's margins.</summary>
        internal void PrintTo(Graphics g, Rectangle margins)
        {
            float scale = Math.Min(margins.Width / (float)Math.Max(1, Width), margins.Height / (float)Math.Max(1, Height));
            var state = g.Save();
            g.TranslateTransform(margins.Left, margins.Top);
            g.ScaleTransform(scale, scale);
            PaintTo(g, new Rectangle(0, 0, Width, Height), true);
            g.Restore(state);
        }
    }

    /// <summary>The plot's toolbar commands: zoom box, select, copy, save and print.</summary>
    public class PlotToolBarAdapter
    {
        private readonly Plot m_Plot;

        public event SaveDialogEventHandler SaveDialogSetup;

        internal PlotToolBarAdapter(Plot plot) { m_Plot = plot; }

        public void DoButtonClickZoomBox() { m_Plot.ArmZoomBox(); }
        public void DoButtonClickSelect() { m_Plot.DisarmZoomBox(); }

        public void DoButtonClickCopyPicture()
        {
            // The clipboard keeps the picture: Mono's hands it on only when it is asked for.
            Clipboard.SetImage(m_Plot.GetMetaFile());
        }

        public void DoButtonClickCopyData() { Clipboard.SetText(m_Plot.DataText()); }

        /// <summary>Asks for a file and saves the plot's picture in the format of its extension.</summary>
        public void DoButtonClickSave()
        {
            using (var dlg = new SaveFileDialog())
            {
                dlg.Filter = "Bitmap (*.bmp)|*.bmp|PNG (*.png)|*.png|JPEG (*.jpg)|*.jpg|GIF (*.gif)|*.gif";
                if (SaveDialogSetup != null) SaveDialogSetup(this, new SaveDialogEventArgs(dlg));
                if (dlg.ShowDialog(m_Plot) != DialogResult.OK) return;
                SaveImage(dlg.FileName);
            }
        }

        internal void SaveImage(string fileName)
        {
            ImageFormat format;
            switch (Path.GetExtension(fileName).ToLowerInvariant())
            {
                case ".png": format = ImageFormat.Png; break;
                case ".jpg": case ".jpeg": format = ImageFormat.Jpeg; break;
                case ".gif": format = ImageFormat.Gif; break;
                default: format = ImageFormat.Bmp; break;
            }
            using (var img = m_Plot.GetMetaFile()) img.Save(fileName, format);
        }

        public void DoButtonClickPrint()
        {
            var pa = m_Plot.PrintAdapter;
            pa.PrintDialog.Document = pa.PrintDocument;
            if (pa.PrintDialog.ShowDialog(m_Plot) == DialogResult.OK) pa.PrintDocument.Print();
        }

        public void DoButtonClickPrintPageSetup()
        {
            using (var dlg = new PageSetupDialog { Document = m_Plot.PrintAdapter.PrintDocument }) dlg.ShowDialog(m_Plot);
        }

        public void DoButtonClickPrintPreview()
        {
            using (var dlg = new PrintPreviewDialog { Document = m_Plot.PrintAdapter.PrintDocument }) dlg.ShowDialog(m_Plot);
        }
    }

    /// <summary>Prints the plot, one page, telling before, per page and after.</summary>
    public class PlotPrintAdapter
    {
        private readonly Plot m_Plot;
        private readonly PrintDocument m_PrintDocument = new PrintDocument();
        private readonly PrintDialog m_PrintDialog = new PrintDialog();
        private int m_Page;

        public event Delegates.PrintEventHandler PrintBefore;
        public event Delegates.PrintEventHandler PrintAfter;
        public event Delegates.PrintPageEventHandler PrintPage;

        internal PlotPrintAdapter(Plot plot)
        {
            m_Plot = plot;
            m_PrintDialog.Document = m_PrintDocument;
            m_PrintDocument.BeginPrint += (s, e) => { m_Page = 0; if (PrintBefore != null) PrintBefore(m_Plot, new Classes.PrintEventArgs()); };
            m_PrintDocument.EndPrint += (s, e) => { if (PrintAfter != null) PrintAfter(m_Plot, new Classes.PrintEventArgs()); };
            m_PrintDocument.PrintPage += (s, e) =>
            {
                m_Page++;
                if (PrintPage != null) PrintPage(m_Plot, new Classes.PrintPageEventArgs(m_Page));
                m_Plot.PrintTo(e.Graphics, e.MarginBounds);
                e.HasMorePages = false;
            };
        }

        public PrintDocument PrintDocument { get { return m_PrintDocument; } }
        public PrintDialog PrintDialog { get { return m_PrintDialog; } }
    }
}
