// Stand-in for Syncfusion.Windows.Forms.Tools tabs (TabControlAdv, TabPageAdv, DrawTabEventArgs,
// the tab renderers): a WinForms TabControl that draws its own tabs (colours, fonts, images,
// alignment) and lets a DrawItem handler draw them instead. Written from the callers in 008, 011.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// Imitates Syncfusion's tab control on a WinForms TabControl set to owner draw. Each tab's
    /// state and back colour go into a DrawTabEventArgs. A DrawItem handler, if one is attached,
    /// draws the tab. Otherwise the control fills the colour and draws the page image and text
    /// itself.
    /// </summary>
    public enum TabSizeMode { Normal, Fixed, FillToRight, ShrinkToFit }
    public enum RelativeImageAlignment { AboveText, BelowText, TextBeforeImage, ImageBeforeText }

    [Flags]
    public enum TabItemState { Normal = 0, Selected = 1, Hot = 2, Disabled = 4, Focused = 8 }

    /// <summary>Tab looks, named through TabControlAdv.TabStyle.</summary>
    public class TabRendererBase
    {
    }

    public class TabRendererOffice2016Black : TabRendererBase
    {
    }

    public class OneNoteStyleRenderer : TabRendererBase
    {
    }

    public class DrawTabEventArgs : EventArgs
    {
        public DrawTabEventArgs(Graphics g, Rectangle oBounds, int iIndex, TabItemState eState, Color oBackColor)
        {
            Graphics = g;
            Bounds = oBounds;
            Index = iIndex;
            State = eState;
            BackColor = oBackColor;
        }

        public Graphics Graphics { get; }
        public Rectangle Bounds { get; }
        public int Index { get; }
        public TabItemState State { get; }
        public Color BackColor { get; set; }

        public void DrawBackground()
        {
            using (var oBrush = new SolidBrush(BackColor))
                Graphics.FillRectangle(oBrush, Bounds);
        }
    }

    public delegate void DrawTabEventHandler(object sender, DrawTabEventArgs e);

    public class TabPageAdv : TabPage
    {
        private Image m_oImage;

        public TabPageAdv()
        {
        }

        public TabPageAdv(string sText) : base(sText)
        {
        }

        public Image Image
        {
            get { return m_oImage; }
            set { m_oImage = value; Parent?.Invalidate(); }
        }

        public Size ImageSize { get; set; } = new Size(16, 16);
        /// <summary>
        /// This is only stored: the stub draws no close button and handles no click on one, unlike
        /// Syncfusion, which shows a close button on the tab when this is set.
        /// </summary>
        public bool ShowCloseButton { get; set; }
        public Color TabBackColor { get; set; } = Color.Empty;
        public bool ThemesEnabled { get; set; }

        /// <summary>The owner a hidden page is taken out of, and the place to put it back.</summary>
        private TabControlAdv m_oHiddenFrom;
        private int m_iHiddenIndex;

        /// <summary>A hidden page leaves its tab strip and comes back at the same place.</summary>
        public bool TabVisible
        {
            get { return m_oHiddenFrom == null; }
            set
            {
                if (!value && m_oHiddenFrom == null && Parent is TabControlAdv oOwner)
                {
                    m_oHiddenFrom = oOwner;
                    m_iHiddenIndex = ((TabControl)oOwner).TabPages.IndexOf(this);
                    ((TabControl)oOwner).TabPages.Remove(this);
                }
                else if (value && m_oHiddenFrom != null)
                {
                    TabControl.TabPageCollection cPages = ((TabControl)m_oHiddenFrom).TabPages;
                    cPages.Insert(Math.Min(m_iHiddenIndex, cPages.Count), this);
                    m_oHiddenFrom = null;
                }
            }
        }
    }

    /// <summary>The pages of a TabControlAdv, typed as TabPageAdv.</summary>
    public class TabPageAdvCollection : IEnumerable
    {
        private readonly TabControl m_oOwner;

        internal TabPageAdvCollection(TabControl oOwner)
        {
            m_oOwner = oOwner;
        }

        public TabPageAdv this[int index] => (TabPageAdv)m_oOwner.TabPages[index];
        public int Count => m_oOwner.TabPages.Count;
        public void Add(TabPageAdv oPage) => m_oOwner.TabPages.Add(oPage);
        public void AddRange(TabPageAdv[] aoPages) => m_oOwner.TabPages.AddRange(aoPages);
        public void Remove(TabPageAdv oPage) => m_oOwner.TabPages.Remove(oPage);
        public void Insert(int index, TabPageAdv oPage) => m_oOwner.TabPages.Insert(index, oPage);
        public void Clear() => m_oOwner.TabPages.Clear();
        public bool Contains(TabPageAdv oPage) => m_oOwner.TabPages.Contains(oPage);
        public int IndexOf(TabPageAdv oPage) => m_oOwner.TabPages.IndexOf(oPage);
        public IEnumerator GetEnumerator() => m_oOwner.TabPages.GetEnumerator();
    }

    public class TabControlAdv : TabControl, ISupportInitialize
    {
        private int m_iHot = -1;
        private DrawTabEventHandler m_delDrawItem;

        public TabControlAdv()
        {
            DrawMode = TabDrawMode.OwnerDrawFixed;
            TabPages = new TabPageAdvCollection(this);
        }

        /// <summary>A handler draws the tabs itself instead of the colours below.</summary>
        public new event DrawTabEventHandler DrawItem
        {
            add { m_delDrawItem += value; Invalidate(); }
            remove { m_delDrawItem -= value; Invalidate(); }
        }

        public new TabPageAdvCollection TabPages { get; }

        public new TabPageAdv SelectedTab
        {
            get { return (TabPageAdv)base.SelectedTab; }
            set { base.SelectedTab = value; }
        }

        public Color ActiveTabColor { get; set; } = SystemColors.Control;
        public Color InactiveTabColor { get; set; } = SystemColors.ControlLight;
        public Color ActiveTabForeColor { get; set; } = SystemColors.ControlText;
        public Color InActiveTabForeColor { get; set; } = SystemColors.ControlText;
        public Color TabPanelBackColor { get; set; } = SystemColors.Control;
        public Color SeparatorColor { get; set; } = SystemColors.ControlDark;
        public Color CloseButtonForeColor { get; set; }
        public Color CloseButtonHoverForeColor { get; set; }
        public Color CloseButtonPressedForeColor { get; set; }
        public Font ActiveTabFont { get; set; } = Control.DefaultFont;
        public StringAlignment TextAlignment { get; set; } = StringAlignment.Center;
        public StringAlignment TextLineAlignment { get; set; } = StringAlignment.Center;
        /// <summary>
        /// This is only stored: the renderer classes are empty and OnDrawItem never reads it, so
        /// every style draws alike here, while Syncfusion's control changes the tab look with it.
        /// </summary>
        public Type TabStyle { get; set; } = typeof(TabRendererBase);
        public BorderStyle BorderStyle { get; set; }
        public Size BeforeTouchSize { get { return Size; } set { Size = value; } }
        public int AdjustTopGap { get; set; }
        public int TabGap { get; set; }
        public int ImageOffset { get; set; } = 2;
        public RelativeImageAlignment ImageAlignmentR { get; set; } = RelativeImageAlignment.ImageBeforeText;
        public bool LevelTextAndImage { get; set; }
        public bool DisableInactivePageImage { get; set; }
        public bool FocusOnTabClick { get; set; } = true;
        public bool PersistTabState { get; set; }
        public bool RotateTabsWhenRTL { get; set; }
        public bool RotateTextWhenVertical { get; set; }
        public bool ShowScroll { get; set; }
        public bool ShowSeparator { get; set; }
        public bool ThemesEnabled { get; set; }

        public new TabSizeMode SizeMode
        {
            get { return base.SizeMode == System.Windows.Forms.TabSizeMode.Fixed ? TabSizeMode.Fixed : base.SizeMode == System.Windows.Forms.TabSizeMode.FillToRight ? TabSizeMode.FillToRight : TabSizeMode.Normal; }
            // ShrinkToFit is set as Normal and reads back as Normal in this stub, whereas
            // Syncfusion's control keeps it and shrinks the tabs to fit the strip.
            set { base.SizeMode = value == TabSizeMode.Fixed ? System.Windows.Forms.TabSizeMode.Fixed : value == TabSizeMode.FillToRight ? System.Windows.Forms.TabSizeMode.FillToRight : System.Windows.Forms.TabSizeMode.Normal; }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            int iHot = -1;
            for (int i = 0; i < base.TabPages.Count; i++)
                if (GetTabRect(i).Contains(e.Location))
                    iHot = i;
            if (iHot != m_iHot)
            {
                m_iHot = iHot;
                Invalidate();
            }
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            m_iHot = -1;
            Invalidate();
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            if (e.Index < 0 || e.Index >= base.TabPages.Count)
                return;
            TabPage oPage = base.TabPages[e.Index];
            TabItemState eState = (e.Index == SelectedIndex ? TabItemState.Selected : 0)
                | (e.Index == m_iHot && HotTrack ? TabItemState.Hot : 0)
                | (oPage.Enabled ? 0 : TabItemState.Disabled);
            bool bSelected = (eState & TabItemState.Selected) != 0;
            Color oBack = oPage is TabPageAdv p && !p.TabBackColor.IsEmpty ? p.TabBackColor : bSelected ? ActiveTabColor : InactiveTabColor;
            var oArgs = new DrawTabEventArgs(e.Graphics, e.Bounds, e.Index, eState, oBack);
            if (m_delDrawItem != null)
            {
                m_delDrawItem(this, oArgs);
                return;
            }
            oArgs.DrawBackground();
            Rectangle r = e.Bounds;
            Image oImage = (oPage as TabPageAdv)?.Image ?? (ImageList != null && oPage.ImageIndex >= 0 && oPage.ImageIndex < ImageList.Images.Count ? ImageList.Images[oPage.ImageIndex] : null);
            if (oImage != null && (bSelected || !DisableInactivePageImage))
            {
                int iSize = Math.Min(r.Height - 2, oImage.Height);
                e.Graphics.DrawImage(oImage, new Rectangle(r.Left + ImageOffset, r.Top + (r.Height - iSize) / 2, iSize, iSize));
                r = Rectangle.FromLTRB(r.Left + ImageOffset + iSize, r.Top, r.Right, r.Bottom);
            }
            using (var oFormat = new StringFormat { Alignment = TextAlignment, LineAlignment = TextLineAlignment, Trimming = StringTrimming.EllipsisCharacter })
            using (var oBrush = new SolidBrush(bSelected ? ActiveTabForeColor : InActiveTabForeColor))
                e.Graphics.DrawString(oPage.Text, bSelected ? ActiveTabFont : oPage.Font, oBrush, r, oFormat);
        }
    }
}
