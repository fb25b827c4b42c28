// Stand-in for Syncfusion's WinForms grid cell types (Syncfusion.Windows.Forms.Grid), which no
// registry serves: the cell models (what a cell type is) and renderers (how a grid draws and edits
// it) for text box, static, header, check box, combo box, numeric up-down, push button and hosted
// control cells, and cell buttons. Written from the project's callers; editing hands on to
// WinForms controls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.Serialization;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Grid
{
    /// <summary>Where a cell's content and buttons lie.</summary>
    public class GridCellLayout
    {
        internal GridCellLayout(Rectangle cell, Rectangle client, Rectangle[] buttons)
        {
            CellRectangle = cell;
            ClientRectangle = client;
            ButtonsRectangles = buttons;
        }

        public Rectangle CellRectangle { get; }
        public Rectangle ClientRectangle { get; }
        public Rectangle[] ButtonsRectangles { get; }
    }

    [Serializable]
    public abstract class GridCellModelBase
    {
        [NonSerialized]
        private GridModel m_oGrid;

        protected GridCellModelBase(GridModel grid) { m_oGrid = grid; }

        protected GridCellModelBase(SerializationInfo info, StreamingContext context) { }

        public GridModel Grid { get { return m_oGrid; } }

        /// <summary>The room the cell's buttons take beside the text.</summary>
        public Size ButtonBarSize { get; set; }

        public abstract GridCellRendererBase CreateRenderer(GridControlBase control);

        /// <summary>The size the cell's content needs.</summary>
        protected virtual Size OnQueryPrefferedClientSize(Graphics g, int rowIndex, int colIndex, GridStyleInfo style, GridQueryBounds queryBounds)
        {
            string text = style.FormattedText;
            Font font = style.Font.GdipFont;
            int width = m_iQueryWidth;
            SizeF s = queryBounds == GridQueryBounds.Height && style.WrapText
                ? g.MeasureString(text.Length == 0 ? " " : text, font, Math.Max(1, width))
                : g.MeasureString(text.Length == 0 ? " " : text, font);
            GridMarginsInfo m = style.TextMargins;
            return new Size((int)Math.Ceiling(s.Width) + m.Left + m.Right + ButtonBarSize.Width + 2, (int)Math.Ceiling(s.Height) + m.Top + m.Bottom + 2);
        }

        [NonSerialized]
        private int m_iQueryWidth;

        internal Size QueryPreferredClientSize(Graphics g, int rowIndex, int colIndex, GridStyleInfo style, GridQueryBounds queryBounds, int width)
        {
            GridMarginsInfo m = style.TextMargins;
            m_iQueryWidth = width - m.Left - m.Right - ButtonBarSize.Width - 2;
            return OnQueryPrefferedClientSize(g, rowIndex, colIndex, style, queryBounds);
        }
    }

    /// <summary>A button drawn in a cell (right of the text by default).</summary>
    public class GridCellButton
    {
        public GridCellButton(GridCellRendererBase control) { Owner = control; }

        public GridCellRendererBase Owner { get; }
        public Rectangle Bounds { get; set; }
        internal int Index { get; set; }

        public virtual void Draw(Graphics g, int rowIndex, int colIndex, bool bActive, GridStyleInfo style)
        {
            ButtonState state = IsMouseDown(rowIndex, colIndex) ? ButtonState.Pushed : ButtonState.Normal;
            if (!style.Clickable)
                state |= ButtonState.Inactive;
            DrawButton(g, Bounds, state, style);
        }

        protected bool IsHovering(int rowIndex, int colIndex)
        {
            GridControlBase grid = Owner.Grid;
            return grid.m_ixHoverRow == rowIndex && grid.m_ixHoverCol == colIndex && grid.m_ixHoverButton == Index;
        }

        protected bool IsMouseDown(int rowIndex, int colIndex)
        {
            return IsHovering(rowIndex, colIndex) && Owner.Grid.m_bButtonDown;
        }

        protected void DrawButton(Graphics g, Rectangle rect, ButtonState state, GridStyleInfo style)
        {
            if (rect.Width > 0 && rect.Height > 0)
                ControlPaint.DrawButton(g, rect, state);
        }
    }

    /// <summary>A button with an arrow glyph (drop-down, spin up/down).</summary>
    internal class GridArrowButton : GridCellButton
    {
        private readonly ScrollButton m_eArrow;

        public GridArrowButton(GridCellRendererBase control, ScrollButton eArrow) : base(control) { m_eArrow = eArrow; }

        public override void Draw(Graphics g, int rowIndex, int colIndex, bool bActive, GridStyleInfo style)
        {
            if (Bounds.Width <= 0 || Bounds.Height <= 0)
                return;
            ButtonState state = IsMouseDown(rowIndex, colIndex) ? ButtonState.Pushed : ButtonState.Normal;
            if (!style.Enabled)
                state |= ButtonState.Inactive;
            if (m_eArrow == ScrollButton.Down && Owner is GridComboBoxCellRenderer)
                ControlPaint.DrawComboButton(g, Bounds, state);
            else
                ControlPaint.DrawScrollButton(g, Bounds, m_eArrow, state);
        }
    }

    public abstract class GridCellRendererBase
    {
        private readonly List<GridCellButton> m_cButtons = new List<GridCellButton>();

        protected GridCellRendererBase(GridControlBase grid, GridCellModelBase cellModel)
        {
            Grid = grid;
            Model = cellModel;
        }

        public GridControlBase Grid { get; }
        public GridCellModelBase Model { get; }
        public GridCurrentCell CurrentCell { get { return Grid.CurrentCell; } }
        public int RowIndex { get; private set; } = -1;
        public int ColIndex { get; private set; } = -1;

        /// <summary>The editing control (null for cells not edited in a control).</summary>
        public Control Control { get; protected set; }
        public bool IsModified { get; set; }

        public virtual string ControlText { get { return Control?.Text ?? string.Empty; } set { if (Control != null) Control.Text = value; } }
        public bool HasControlText { get { return Control != null && CurrentCell.IsEditing; } }
        public virtual object ControlValue { get { return ControlText; } set { ControlText = value == null ? string.Empty : Convert.ToString(value); } }
        public bool HasControlValue { get { return CurrentCell.IsEditing; } }

        protected void AddButton(GridCellButton button)
        {
            button.Index = m_cButtons.Count;
            m_cButtons.Add(button);
        }

        internal int ButtonCount { get { return m_cButtons.Count; } }

        /// <summary>The style of the cell being rendered now.</summary>
        protected GridStyleInfo StyleInfo { get { return Grid[RowIndex, ColIndex]; } }

        protected bool IsReadOnly()
        {
            GridStyleInfo s = StyleInfo;
            return s.ReadOnly || !s.Enabled || Grid.Model.ReadOnly;
        }

        /// <summary>The value the cell has now: the edited value while editing, else the stored one.</summary>
        public object GetCellValue()
        {
            return HasControlValue ? ControlValue : Grid[RowIndex, ColIndex].CellValue;
        }

        public virtual bool ValidateString(string text) { return true; }

        internal void Initialize(int rowIndex, int colIndex)
        {
            RowIndex = rowIndex;
            ColIndex = colIndex;
            IsModified = false;
            OnInitialize(rowIndex, colIndex);
        }

        protected virtual void OnInitialize(int rowIndex, int colIndex) { }

        private bool m_bSelectAll;
        private Point m_ptCaret;

        internal void BeginEdit(bool bSelectAll, Point ptCaret)
        {
            m_bSelectAll = bSelectAll;
            m_ptCaret = ptCaret;
            OnBeginEdit();
        }

        internal void EndEdit() { OnEndEdit(); }

        /// <summary>Shows the editing control over the cell (cells without one are not edited).</summary>
        protected virtual void OnBeginEdit()
        {
            if (Control == null)
                return;
            GridStyleInfo style = StyleInfo;
            LoadControl(style);
            IsModified = false;
            if (Control.Parent != Grid)
                Grid.Controls.Add(Control);
            CurrentCell.SetEditing(true);
            PlaceControl();
            Control.Visible = true;
            Control.Focus();
            AfterShow(m_bSelectAll, m_ptCaret);
        }

        /// <summary>Hides the editing control.</summary>
        protected virtual void OnEndEdit()
        {
            if (Control != null && Control.Visible)
            {
                bool hadFocus = Control.ContainsFocus;
                Control.Visible = false;
                if (hadFocus)
                    Grid.Focus();
            }
            if (CurrentCell.IsEditing)
                CurrentCell.SetEditing(false);
        }

        /// <summary>Fills the editing control from the cell.</summary>
        internal virtual void LoadControl(GridStyleInfo style) { }

        internal virtual void AfterShow(bool bSelectAll, Point ptCaret) { }

        internal void PlaceControl()
        {
            if (Control == null || RowIndex < 0)
                return;
            GridStyleInfo style = Grid.GetViewStyleInfo(RowIndex, ColIndex);
            Rectangle cell = Grid.CellBounds(RowIndex, ColIndex);
            Rectangle client = GetCellLayout(RowIndex, ColIndex, style, cell).ClientRectangle;
            Control.Bounds = Rectangle.Intersect(client, Grid.GridBounds);
        }

        internal bool SaveChanges() { return OnSaveChanges(); }

        /// <summary>Stores the edited text in the cell.</summary>
        protected virtual bool OnSaveChanges()
        {
            if (Control == null)
                return true;
            GridStyleInfo style = Grid[RowIndex, ColIndex];
            if (style.StrictValueType && !style.IsValidText(ControlText))
                return false;
            bool ignore = Grid.IgnoreReadOnly;
            Grid.IgnoreReadOnly = true;
            style.Text = ControlText;
            Grid.IgnoreReadOnly = ignore;
            if (style.AutoSize && style.WrapText)
                Grid.RowHeights.ResizeToFit(GridRangeInfo.Row(RowIndex));
            return true;
        }

        protected virtual void OnKeyPress(KeyPressEventArgs e) { }

        protected virtual void OnKeyDown(KeyEventArgs e) { }

        internal void RaiseKeyPress(KeyPressEventArgs e) { OnKeyPress(e); }
        internal void RaiseKeyDown(KeyEventArgs e) { OnKeyDown(e); }

        /// <summary>A character typed on the cell before editing began.</summary>
        internal virtual void TypeChar(char c) { }

        protected virtual void OnButtonClicked(int rowIndex, int colIndex, int button) { }

        /// <summary>The grid's handlers see the click first (they may end the edit of the cell), then the cell acts on it (a drop-down opens).</summary>
        internal void RaiseButtonClicked(int rowIndex, int colIndex, int button)
        {
            Grid.RaiseCellButtonClicked(new GridCellButtonClickedEventArgs(rowIndex, colIndex, button, m_cButtons[button]));
            OnButtonClicked(rowIndex, colIndex, button);
        }

        protected virtual void OnClick(int rowIndex, int colIndex, MouseEventArgs e) { }

        internal void RaiseClick(int rowIndex, int colIndex, MouseEventArgs e) { OnClick(rowIndex, colIndex, e); }

        public virtual void OnPrepareViewStyleInfo(GridPrepareViewStyleInfoEventArgs e) { }

        /// <summary>Places the buttons (right of the text, as wide as high) and returns the text area.</summary>
        protected virtual Rectangle OnLayout(int rowIndex, int colIndex, GridStyleInfo style, Rectangle innerBounds, Rectangle[] buttonsBounds)
        {
            int w = Math.Min(innerBounds.Height, 18);
            int x = innerBounds.Right;
            for (int i = buttonsBounds.Length - 1; i >= 0; i--)
            {
                x -= w;
                buttonsBounds[i] = new Rectangle(x, innerBounds.Top, w, innerBounds.Height);
            }
            innerBounds.Width -= w * buttonsBounds.Length;
            return innerBounds;
        }

        private bool ShowsButtons(int rowIndex, int colIndex, GridStyleInfo style)
        {
            switch (style.ShowButtons)
            {
                case GridShowButtons.Show: return true;
                case GridShowButtons.Hide: return false;
                case GridShowButtons.ShowCurrentRow: return CurrentCell.RowIndex == rowIndex;
                default: return CurrentCell.IsActive && CurrentCell.RowIndex == rowIndex && CurrentCell.ColIndex == colIndex;
            }
        }

        public GridCellLayout GetCellLayout(int rowIndex, int colIndex, GridStyleInfo style)
        {
            return GetCellLayout(rowIndex, colIndex, style, Grid.CellBounds(rowIndex, colIndex));
        }

        internal GridCellLayout GetCellLayout(int rowIndex, int colIndex, GridStyleInfo style, Rectangle cell)
        {
            GridMarginsInfo bm = style.BorderMargins;
            Rectangle inner = Rectangle.FromLTRB(cell.Left + bm.Left, cell.Top + bm.Top, cell.Right - 1 - bm.Right, cell.Bottom - 1 - bm.Bottom);
            Rectangle[] buttons = new Rectangle[ShowsButtons(rowIndex, colIndex, style) ? m_cButtons.Count : 0];
            Rectangle client = buttons.Length > 0 ? OnLayout(rowIndex, colIndex, style, inner, buttons) : inner;
            return new GridCellLayout(cell, client, buttons);
        }

        internal int HitButton(int rowIndex, int colIndex, GridStyleInfo style, Rectangle cell, Point pt)
        {
            Rectangle[] buttons = GetCellLayout(rowIndex, colIndex, style, cell).ButtonsRectangles;
            for (int i = 0; i < buttons.Length; i++)
                if (buttons[i].Contains(pt))
                    return i;
            return -1;
        }

        /// <summary>Draws the cell: interior, content, buttons.</summary>
        internal void Draw(Graphics g, Rectangle cell, int rowIndex, int colIndex, GridStyleInfo style)
        {
            Syncfusion.Drawing.BrushInfo interior = style.Interior;
            if (interior != null)
                interior.Fill(g, cell);
            Image back = style.BackgroundImage;
            if (back != null && style.BackgroundImageMode != GridBackgroundImageMode.None)
            {
                if (style.BackgroundImageMode == GridBackgroundImageMode.StretchImage)
                    g.DrawImage(back, cell);
                else
                    g.DrawImage(back, cell.Left, cell.Top, back.Width, back.Height);
            }
            if (style.CellAppearance == GridCellAppearance.Raised)
                ControlPaint.DrawBorder3D(g, cell, Border3DStyle.RaisedInner);
            GridCellLayout layout = GetCellLayout(rowIndex, colIndex, style, cell);
            bool editingHere = CurrentCell.IsEditing && CurrentCell.RowIndex == rowIndex && CurrentCell.ColIndex == colIndex && Control != null && Control.Visible;
            if (!editingHere)
                OnDraw(g, layout.ClientRectangle, rowIndex, colIndex, style);
            for (int i = 0; i < layout.ButtonsRectangles.Length; i++)
            {
                m_cButtons[i].Bounds = layout.ButtonsRectangles[i];
                m_cButtons[i].Draw(g, rowIndex, colIndex, CurrentCell.RowIndex == rowIndex && CurrentCell.ColIndex == colIndex, style);
            }
        }

        /// <summary>Draws the image (ImageList/ImageIndex, or an image held as the value) and the formatted text of the cell.</summary>
        protected virtual void OnDraw(Graphics g, Rectangle clientRectangle, int rowIndex, int colIndex, GridStyleInfo style)
        {
            Rectangle r = clientRectangle;
            ImageList images = style.ImageList;
            int ix = style.ImageIndex;
            Image img = images != null && ix >= 0 && ix < images.Images.Count ? images.Images[ix] : style.CellValue as Image;
            if (img != null)
            {
                GridImageSizeMode mode = style.ImageSizeMode;
                if (mode != GridImageSizeMode.Normal && mode != GridImageSizeMode.AutoSize)
                {
                    g.DrawImage(img, r);
                    return;
                }
                int x = style.HorizontalAlignment == GridHorizontalAlignment.Center ? r.Left + (r.Width - img.Width) / 2 : style.HorizontalAlignment == GridHorizontalAlignment.Right ? r.Right - img.Width : r.Left + 1;
                g.DrawImage(img, x, r.Top + (r.Height - img.Height) / 2, img.Width, img.Height);
                if (img == style.CellValue)
                    return;
            }
            DrawText(g, r, style, style.FormattedText);
        }

        internal static void DrawText(Graphics g, Rectangle r, GridStyleInfo style, string text)
        {
            if (string.IsNullOrEmpty(text))
                return;
            GridMarginsInfo m = style.TextMargins;
            Rectangle tr = Rectangle.FromLTRB(r.Left + m.Left, r.Top + m.Top, r.Right - m.Right, r.Bottom - m.Bottom);
            if (tr.Width <= 0 || tr.Height <= 0)
                return;
            using (StringFormat f = new StringFormat())
            {
                GridHorizontalAlignment h = style.TextAlign == GridTextAlign.Left ? GridHorizontalAlignment.Left : style.TextAlign == GridTextAlign.Right ? GridHorizontalAlignment.Right : style.HorizontalAlignment;
                f.Alignment = h == GridHorizontalAlignment.Center ? StringAlignment.Center : h == GridHorizontalAlignment.Right ? StringAlignment.Far : StringAlignment.Near;
                f.LineAlignment = style.VerticalAlignment == GridVerticalAlignment.Middle ? StringAlignment.Center : style.VerticalAlignment == GridVerticalAlignment.Bottom ? StringAlignment.Far : StringAlignment.Near;
                f.Trimming = style.Trimming;
                if (!style.WrapText)
                    f.FormatFlags |= StringFormatFlags.NoWrap;
                using (SolidBrush b = new SolidBrush(style.TextColor.IsEmpty ? SystemColors.WindowText : style.TextColor))
                    g.DrawString(text, style.Font.GdipFont, b, tr, f);
            }
        }
    }

    // ---- text box ----

    /// <summary>The text box a text cell is edited in; its key messages go to the grid first.</summary>
    public class GridTextBoxControl : TextBox
    {
        private readonly GridTextBoxCellRenderer m_oRenderer;

        public GridTextBoxControl(GridTextBoxCellRenderer renderer)
        {
            m_oRenderer = renderer;
            BorderStyle = BorderStyle.None;
            Visible = false;
        }

        protected override bool ProcessKeyMessage(ref Message m)
        {
            if (m_oRenderer.Grid.ProcessCurrentCellKeyMessage(ref m))
                return true;
            return base.ProcessKeyMessage(ref m);
        }

        protected override bool IsInputKey(Keys keyData)
        {
            switch (keyData & Keys.KeyCode)
            {
                case Keys.Up:
                case Keys.Down:
                case Keys.Tab:
                case Keys.Enter:
                case Keys.Escape:
                    return true;
            }
            return base.IsInputKey(keyData);
        }
    }

    /// <summary>A plain text box editing control.</summary>
    public class GridOriginalTextBoxControl : TextBox
    {
    }

    [Serializable]
    public class GridTextBoxCellModel : GridCellModelBase
    {
        public GridTextBoxCellModel(GridModel grid) : base(grid) { }

        protected GridTextBoxCellModel(SerializationInfo info, StreamingContext context) : base(info, context) { }

        public override GridCellRendererBase CreateRenderer(GridControlBase control) { return new GridTextBoxCellRenderer(control, this); }
    }

    public class GridTextBoxCellRenderer : GridCellRendererBase
    {
        private bool m_bLoading;
        private string m_sLastValid;

        public GridTextBoxCellRenderer(GridControlBase grid, GridCellModelBase cellModel) : base(grid, cellModel)
        {
            TextBox = new GridTextBoxControl(this);
            Control = TextBox;
            TextBox.TextChanged += TextBox_TextChanged;
            TextBox.KeyDown += TextBox_KeyDown;
            TextBox.KeyPress += TextBox_KeyPress;
            TextBox.GotFocus += (s, e) => Grid.RaiseCurrentCellControlGotFocus(TextBox);
            TextBox.LostFocus += (s, e) => Grid.RaiseCurrentCellControlLostFocus(TextBox);
        }

        public GridTextBoxControl TextBox { get; }

        /// <summary>The text in the editing text box.</summary>
        public string TextBoxText
        {
            get { return TextBox.Text; }
            set { TextBox.Text = value; }
        }

        internal override void LoadControl(GridStyleInfo style)
        {
            m_bLoading = true;
            TextBox.Font = style.Font.GdipFont;
            TextBox.ForeColor = style.TextColor;
            TextBox.BackColor = style.BackColor.IsEmpty ? SystemColors.Window : style.BackColor;
            TextBox.MaxLength = style.MaxLength > 0 ? style.MaxLength : 32767;
            TextBox.CharacterCasing = style.CharacterCasing;
            TextBox.Multiline = style.WrapText;
            TextBox.TextAlign = style.HorizontalAlignment == GridHorizontalAlignment.Center ? HorizontalAlignment.Center : style.HorizontalAlignment == GridHorizontalAlignment.Right ? HorizontalAlignment.Right : HorizontalAlignment.Left;
            TextBox.ReadOnly = style.DropDownStyle == GridDropDownStyle.Exclusive && this is GridComboBoxCellRenderer;
            TextBox.Text = InitialText(style);
            m_sLastValid = TextBox.Text;
            m_bLoading = false;
        }

        /// <summary>The text the editing text box starts with.</summary>
        internal virtual string InitialText(GridStyleInfo style) { return style.Text; }

        internal override void AfterShow(bool bSelectAll, Point ptCaret)
        {
            if (bSelectAll || ptCaret.IsEmpty)
                TextBox.SelectAll();
            else
            {
                int i = TextBox.GetCharIndexFromPosition(TextBox.PointToClient(Grid.PointToScreen(ptCaret)));
                TextBox.Select(Math.Max(0, i), 0);
            }
        }

        internal override void TypeChar(char c)
        {
            if (!CurrentCell.IsEditing || TextBox.ReadOnly)
                return;
            KeyPressEventArgs e = new KeyPressEventArgs(c);
            Grid.OnCurrentCellKeyPress(e);
            if (!e.Handled)
                OnKeyPress(e);
            if (e.Handled)
                return;
            TextBox.Text = c.ToString();
            TextBox.Select(TextBox.Text.Length, 0);
        }

        private void TextBox_TextChanged(object sender, EventArgs e)
        {
            if (m_bLoading || !CurrentCell.IsEditing)
                return;
            GridCurrentCellValidateStringEventArgs ve = new GridCurrentCellValidateStringEventArgs(TextBox.Text);
            Grid.RaiseCurrentCellValidateString(ve);
            if (ve.Cancel || !ValidateString(TextBox.Text))
            {
                m_bLoading = true;
                int sel = Math.Max(0, TextBox.SelectionStart - 1);
                TextBox.Text = m_sLastValid;
                TextBox.Select(Math.Min(sel, TextBox.Text.Length), 0);
                m_bLoading = false;
                return;
            }
            m_sLastValid = TextBox.Text;
            IsModified = true;
            Grid.RaiseCurrentCellChanged();
        }

        private void TextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            Grid.OnCurrentCellKeyPress(e);
            if (!e.Handled)
                OnKeyPress(e);
            if (e.KeyChar == '\r' || e.KeyChar == '\t' || e.KeyChar == (char)27)
                e.Handled = true;
        }

        private void TextBox_KeyDown(object sender, KeyEventArgs e)
        {
            Grid.OnCurrentCellKeyDown(e);
            if (!e.Handled)
                OnKeyDown(e);
            if (e.Handled || !CurrentCell.IsEditing)
                return;
            switch (e.KeyCode)
            {
                case Keys.Escape:
                    CurrentCell.CancelEdit();
                    e.Handled = true;
                    break;
                case Keys.Enter:
                    if (!TextBox.Multiline || !e.Shift)
                    {
                        CurrentCell.EndEdit();
                        e.Handled = true;
                    }
                    break;
                case Keys.Tab:
                case Keys.Up:
                case Keys.Down:
                    e.Handled = Grid.ProcessNavigationKey(e.KeyData);
                    break;
            }
        }
    }

    // ---- static, header, image ----

    [Serializable]
    public class GridStaticCellModel : GridCellModelBase
    {
        public GridStaticCellModel(GridModel grid) : base(grid) { }

        protected GridStaticCellModel(SerializationInfo info, StreamingContext context) : base(info, context) { }

        public override GridCellRendererBase CreateRenderer(GridControlBase control) { return new GridStaticCellRenderer(control, this); }
    }

    public class GridStaticCellRenderer : GridCellRendererBase
    {
        public GridStaticCellRenderer(GridControlBase grid, GridCellModelBase cellModel) : base(grid, cellModel) { }
    }

    [Serializable]
    public class GridHeaderCellModel : GridStaticCellModel
    {
        public GridHeaderCellModel(GridModel grid) : base(grid) { }

        protected GridHeaderCellModel(SerializationInfo info, StreamingContext context) : base(info, context) { }

        public override GridCellRendererBase CreateRenderer(GridControlBase control) { return new GridHeaderCellRenderer(control, this); }
    }

    public class GridHeaderCellRenderer : GridStaticCellRenderer
    {
        public GridHeaderCellRenderer(GridControlBase grid, GridCellModelBase cellModel) : base(grid, cellModel) { }

        protected override void OnDraw(Graphics g, Rectangle clientRectangle, int rowIndex, int colIndex, GridStyleInfo style)
        {
            ControlPaint.DrawBorder3D(g, clientRectangle, Border3DStyle.Etched, Border3DSide.Right | Border3DSide.Bottom);
            base.OnDraw(g, clientRectangle, rowIndex, colIndex, style);
        }
    }

    /// <summary>A column header; the stand-in draws it as a header cell.</summary>
    [Serializable]
    public class GridSortColumnHeaderCellModel : GridHeaderCellModel
    {
        /// <summary>
        /// Clicking this header sorts nothing and no sort-direction triangle is drawn in this stub,
        /// since the model only inherits the plain header renderer, unlike Syncfusion's sort column
        /// header cell, which draws that triangle.
        /// </summary>
        public GridSortColumnHeaderCellModel(GridModel grid) : base(grid) { }

        protected GridSortColumnHeaderCellModel(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }

    // ---- check box ----

    [Serializable]
    public class GridCheckBoxCellModel : GridCellModelBase
    {
        public GridCheckBoxCellModel(GridModel grid) : base(grid) { }

        protected GridCheckBoxCellModel(SerializationInfo info, StreamingContext context) : base(info, context) { }

        public override GridCellRendererBase CreateRenderer(GridControlBase control) { return new GridCheckBoxCellRenderer(control, this); }
    }

    public class GridCheckBoxCellRenderer : GridCellRendererBase
    {
        public GridCheckBoxCellRenderer(GridControlBase grid, GridCellModelBase cellModel) : base(grid, cellModel) { }

        private static CheckState StateOf(GridStyleInfo style)
        {
            string v = style.Text;
            GridCheckBoxOptions o = style.CheckBoxOptions;
            if (string.Equals(v, o.CheckedValue, StringComparison.OrdinalIgnoreCase))
                return CheckState.Checked;
            if (style.TriState && string.Equals(v, o.IndetermValue, StringComparison.OrdinalIgnoreCase))
                return CheckState.Indeterminate;
            return CheckState.Unchecked;
        }

        protected override void OnDraw(Graphics g, Rectangle clientRectangle, int rowIndex, int colIndex, GridStyleInfo style)
        {
            const int size = 13;
            int x = style.HorizontalAlignment == GridHorizontalAlignment.Left ? clientRectangle.Left + 2
                : style.HorizontalAlignment == GridHorizontalAlignment.Right ? clientRectangle.Right - size - 2
                : clientRectangle.Left + (clientRectangle.Width - size) / 2;
            Rectangle box = new Rectangle(x, clientRectangle.Top + (clientRectangle.Height - size) / 2, size, size);
            CheckState state = StateOf(style);
            ButtonState bs = state == CheckState.Checked ? ButtonState.Checked : ButtonState.Normal;
            if (state == CheckState.Indeterminate || !style.Enabled)
                bs |= ButtonState.Inactive;
            if (style.CellAppearance == GridCellAppearance.Flat || style.CheckBoxOptions.FlatLook)
                bs |= ButtonState.Flat;
            ControlPaint.DrawCheckBox(g, box, bs);
            string desc = style.Description;
            if (desc.Length > 0)
                DrawText(g, Rectangle.FromLTRB(box.Right + 2, clientRectangle.Top, clientRectangle.Right, clientRectangle.Bottom), style, desc);
        }

        /// <summary>A click raises CheckBoxClick (its handlers see clicks on closed boxes too, and may
        /// toggle them themselves and cancel), then toggles the value: unchecked, checked, (with
        /// TriState) indeterminate.</summary>
        protected override void OnClick(int rowIndex, int colIndex, MouseEventArgs e)
        {
            GridStyleInfo style = Grid[rowIndex, colIndex];
            if (!style.Clickable)
                return;
            GridCellClickEventArgs ce = new GridCellClickEventArgs(rowIndex, colIndex, e, false);
            Grid.RaiseCheckBoxClick(ce);
            if (!ce.Cancel && !IsClosed(style))
                Toggle(rowIndex, colIndex, style);
        }

        protected override void OnKeyDown(KeyEventArgs e) { }

        /// <summary>Space toggles the box, unless the grid's CurrentCellKeyPress handlers take the key.</summary>
        internal override void TypeChar(char c)
        {
            KeyPressEventArgs e = new KeyPressEventArgs(c);
            Grid.OnCurrentCellKeyPress(e);
            if (!e.Handled && c == ' ' && !IsClosed(StyleInfo))
                Toggle(RowIndex, ColIndex, Grid[RowIndex, ColIndex]);
        }

        /// <summary>The user cannot toggle a disabled box, or one the cell itself (not a base style)
        /// makes ReadOnly: the program's bound boxes under the ReadOnlyCheckBoxCell base style are
        /// the user's to tick (their binding leaves the toggle to the grid).</summary>
        private bool IsClosed(GridStyleInfo style)
        {
            GridStyleInfoStore own = style.Store;
            return !style.Enabled || Grid.Model.ReadOnly || own != null && Equals(own.GetValue(GridStyleInfoStore.ReadOnly), true);
        }

        private void Toggle(int rowIndex, int colIndex, GridStyleInfo style)
        {
            GridCheckBoxOptions o = style.CheckBoxOptions;
            CheckState state = StateOf(style);
            string next = state == CheckState.Unchecked ? o.CheckedValue : state == CheckState.Checked && style.TriState ? o.IndetermValue : o.UncheckedValue;
            style.Text = next;
            if (CurrentCell.RowIndex == rowIndex && CurrentCell.ColIndex == colIndex)
                Grid.RaiseCurrentCellChanged();
        }
    }

    // ---- combo box ----

    /// <summary>The list a combo box cell drops down.</summary>
    public class GridComboBoxListBoxPart : ListBox
    {
        public int DropDownRows { get; set; } = 8;
    }

    [Serializable]
    public class GridComboBoxCellModel : GridTextBoxCellModel
    {
        public GridComboBoxCellModel(GridModel grid) : base(grid) { }

        protected GridComboBoxCellModel(SerializationInfo info, StreamingContext context) : base(info, context) { }

        public override GridCellRendererBase CreateRenderer(GridControlBase control) { return new GridComboBoxCellRenderer(control, this); }
    }

    public class GridComboBoxCellRenderer : GridTextBoxCellRenderer
    {
        private ToolStripDropDown m_oDropDown;

        public GridComboBoxCellRenderer(GridControlBase grid, GridCellModelBase cellModel) : base(grid, cellModel)
        {
            AddButton(new GridArrowButton(this, ScrollButton.Down));
            // A list box outside a form has no BindingContext, and its DataSource gives it no items without one.
            ListBoxPart = new GridComboBoxListBoxPart { IntegralHeight = false, BorderStyle = BorderStyle.None, BindingContext = new BindingContext() };
            ListBoxPart.MouseClick += (s, e) => CloseDropDown(true);
            ListBoxPart.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Enter) CloseDropDown(true);
                else if (e.KeyCode == Keys.Escape) CloseDropDown(false);
            };
        }

        public ListBox ListBoxPart { get; }

        /// <summary>The items of the style's DataSource (null when it has none, or no ValueMember).</summary>
        private static IEnumerable Items(GridStyleInfo style)
        {
            object ds = style.DataSource;
            if (ds == null || style.ValueMember.Length == 0)
                return null;
            return ds is IListSource ls ? ls.GetList() : ds as IEnumerable;
        }

        private static object Member(object item, string sMember)
        {
            if (string.IsNullOrEmpty(sMember))
                return item;
            PropertyDescriptor pd = TypeDescriptor.GetProperties(item)[sMember];
            return pd == null ? item : pd.GetValue(item);
        }

        private static bool SameValue(object a, object b)
        {
            return Equals(a, b) || (a != null && b != null && Convert.ToString(a) == Convert.ToString(b));
        }

        /// <summary>The text shown for a value: its DisplayMember in the DataSource, else the value's text.</summary>
        internal static string DisplayText(GridStyleInfo style, object value)
        {
            IEnumerable items = Items(style);
            if (items != null)
                foreach (object item in items)
                    if (SameValue(Member(item, style.ValueMember), value))
                        return Convert.ToString(Member(item, style.DisplayMember));
            return style.GetText(value);
        }

        /// <summary>The value for a shown text: the ValueMember of the DataSource item showing it, else the text.</summary>
        internal static object ValueOf(GridStyleInfo style, string text)
        {
            IEnumerable items = Items(style);
            if (items != null)
                foreach (object item in items)
                    if (Convert.ToString(Member(item, style.DisplayMember)) == text)
                        return Member(item, style.ValueMember);
            return text;
        }

        public override object ControlValue
        {
            get { return ValueOf(StyleInfo, TextBoxText); }
            set { TextBoxText = DisplayText(StyleInfo, value); }
        }

        internal override string InitialText(GridStyleInfo style) { return DisplayText(style, style.CellValue); }

        protected override void OnDraw(Graphics g, Rectangle clientRectangle, int rowIndex, int colIndex, GridStyleInfo style)
        {
            if (Items(style) == null)
                base.OnDraw(g, clientRectangle, rowIndex, colIndex, style);
            else
                DrawText(g, clientRectangle, style, DisplayText(style, style.CellValue));
        }

        protected override bool OnSaveChanges()
        {
            GridStyleInfo style = StyleInfo;
            if (style.ExclusiveChoiceList && style.ChoiceList != null && TextBoxText.Length > 0 && !style.ChoiceList.Contains(TextBoxText))
                return false;
            if (Items(style) == null)
                return base.OnSaveChanges();
            bool ignore = Grid.IgnoreReadOnly;
            Grid.IgnoreReadOnly = true;
            style.CellValue = ControlValue;
            Grid.IgnoreReadOnly = ignore;
            return true;
        }

        /// <summary>The items the list offers: ChoiceList, or DataSource shown through DisplayMember.</summary>
        private void FillList(GridStyleInfo style)
        {
            ListBoxPart.DataSource = null;
            ListBoxPart.Items.Clear();
            if (style.DataSource != null)
            {
                ListBoxPart.DisplayMember = style.DisplayMember;
                ListBoxPart.ValueMember = style.ValueMember;
                ListBoxPart.DataSource = style.DataSource;
            }
            else if (style.ChoiceList != null)
                foreach (string s in style.ChoiceList)
                    ListBoxPart.Items.Add(s);
        }

        protected override void OnButtonClicked(int rowIndex, int colIndex, int button)
        {
            base.OnButtonClicked(rowIndex, colIndex, button);
            if (IsReadOnly())
                return;
            if (!CurrentCell.IsEditing)
                CurrentCell.BeginEdit();
            ShowDropDown();
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if ((e.KeyCode == Keys.Down && e.Alt) || e.KeyCode == Keys.F4)
            {
                ShowDropDown();
                e.Handled = true;
            }
        }

        public void ShowDropDown()
        {
            GridStyleInfo style = StyleInfo;
            FillList(style);
            int rows = Math.Max(1, Math.Min(ListBoxPart.Items.Count, ((GridComboBoxListBoxPart)ListBoxPart).DropDownRows));
            Rectangle cell = Grid.CellBounds(RowIndex, ColIndex);
            GridCurrentCellShowingDropDownEventArgs e = new GridCurrentCellShowingDropDownEventArgs(new Size(Math.Max(cell.Width, 60), rows * ListBoxPart.ItemHeight + 4));
            Grid.RaiseCurrentCellShowingDropDown(e);
            if (e.Cancel)
                return;
            string text = TextBoxText;
            for (int i = 0; i < ListBoxPart.Items.Count; i++)
                if (ListBoxPart.GetItemText(ListBoxPart.Items[i]) == text)
                    ListBoxPart.SelectedIndex = i;
            ListBoxPart.Size = e.Size;
            if (m_oDropDown == null)
            {
                m_oDropDown = new ToolStripDropDown { AutoSize = false, Padding = Padding.Empty };
                m_oDropDown.Items.Add(new ToolStripControlHost(ListBoxPart) { Margin = Padding.Empty, Padding = Padding.Empty, AutoSize = false });
                m_oDropDown.Closed += (s, a) => { if (!m_bClosing) Grid.RaiseCurrentCellCloseDropDown(new Syncfusion.Windows.Forms.PopupClosedEventArgs(Syncfusion.Windows.Forms.PopupCloseType.Deactivated)); };
            }
            m_oDropDown.Items[0].Size = e.Size;
            m_oDropDown.Size = e.Size;
            m_oDropDown.Show(Grid, new Point(cell.Left, cell.Bottom));
            ListBoxPart.Focus();
        }

        private bool m_bClosing;

        private void CloseDropDown(bool bDone)
        {
            if (m_oDropDown == null || !m_oDropDown.Visible)
                return;
            if (bDone && ListBoxPart.SelectedIndex >= 0)
            {
                TextBoxText = ListBoxPart.GetItemText(ListBoxPart.SelectedItem);
                IsModified = true;
            }
            m_bClosing = true;
            m_oDropDown.Close();
            m_bClosing = false;
            Grid.RaiseCurrentCellCloseDropDown(new Syncfusion.Windows.Forms.PopupClosedEventArgs(bDone ? Syncfusion.Windows.Forms.PopupCloseType.Done : Syncfusion.Windows.Forms.PopupCloseType.Canceled));
            if (CurrentCell.IsEditing)
                TextBox.Focus();
        }
    }

    // ---- numeric up-down ----

    [Serializable]
    public class GridNumericUpDownCellModel : GridTextBoxCellModel
    {
        public GridNumericUpDownCellModel(GridModel grid) : base(grid) { }

        protected GridNumericUpDownCellModel(SerializationInfo info, StreamingContext context) : base(info, context) { }

        public override GridCellRendererBase CreateRenderer(GridControlBase control) { return new GridNumericUpDownCellRenderer(control, this); }
    }

    /// <summary>A text cell with up (button 0) and down (button 1) buttons stepping its number.</summary>
    public class GridNumericUpDownCellRenderer : GridTextBoxCellRenderer
    {
        public GridNumericUpDownCellRenderer(GridControlBase grid, GridCellModelBase cellModel) : base(grid, cellModel)
        {
            AddButton(new GridArrowButton(this, ScrollButton.Up));
            AddButton(new GridArrowButton(this, ScrollButton.Down));
        }

        protected override Rectangle OnLayout(int rowIndex, int colIndex, GridStyleInfo style, Rectangle innerBounds, Rectangle[] buttonsBounds)
        {
            if (buttonsBounds.Length != 2)
                return base.OnLayout(rowIndex, colIndex, style, innerBounds, buttonsBounds);
            int w = Math.Min(16, innerBounds.Height);
            int half = innerBounds.Height / 2;
            buttonsBounds[0] = new Rectangle(innerBounds.Right - w, innerBounds.Top, w, half);
            buttonsBounds[1] = new Rectangle(innerBounds.Right - w, innerBounds.Top + half, w, innerBounds.Height - half);
            innerBounds.Width -= w;
            return innerBounds;
        }

        protected override void OnButtonClicked(int rowIndex, int colIndex, int button)
        {
            base.OnButtonClicked(rowIndex, colIndex, button);
            if (IsReadOnly())
                return;
            GridNumericUpDownCellInfo info = Grid[rowIndex, colIndex].NumericUpDown ?? new GridNumericUpDownCellInfo();
            CurrentCell.BeginEdit();
            int value;
            if (!int.TryParse(TextBoxText, out value))
                value = info.StartValue;
            else
                value += button == 0 ? info.Step : -info.Step;
            if (value > info.Maximum)
                value = info.WrapValue ? info.Minimum : info.Maximum;
            if (value < info.Minimum)
                value = info.WrapValue ? info.Maximum : info.Minimum;
            TextBoxText = value.ToString();
        }
    }

    // ---- push button ----

    [Serializable]
    public class GridPushButtonCellModel : GridCellModelBase
    {
        public GridPushButtonCellModel(GridModel grid) : base(grid) { }

        protected GridPushButtonCellModel(SerializationInfo info, StreamingContext context) : base(info, context) { }

        public override GridCellRendererBase CreateRenderer(GridControlBase control) { return new GridPushButtonCellRenderer(control, this); }
    }

    /// <summary>A cell drawn as a button showing its Description; a click raises PushButtonClick.</summary>
    public class GridPushButtonCellRenderer : GridCellRendererBase
    {
        public GridPushButtonCellRenderer(GridControlBase grid, GridCellModelBase cellModel) : base(grid, cellModel) { }

        protected override void OnDraw(Graphics g, Rectangle clientRectangle, int rowIndex, int colIndex, GridStyleInfo style)
        {
            Rectangle r = Rectangle.Inflate(clientRectangle, -1, -1);
            ControlPaint.DrawButton(g, r, style.Enabled ? ButtonState.Normal : ButtonState.Inactive);
            string text = style.Description.Length > 0 ? style.Description : style.FormattedText;
            DrawText(g, r, style, text);
        }

        protected override void OnClick(int rowIndex, int colIndex, MouseEventArgs e)
        {
            if (Grid[rowIndex, colIndex].Enabled)
                Grid.RaisePushButtonClick(new GridCellPushButtonClickEventArgs(rowIndex, colIndex));
        }
    }

    // ---- hosted control ----

    [Serializable]
    public class GridGenericControlCellModel : GridCellModelBase
    {
        public GridGenericControlCellModel(GridModel grid) : base(grid) { }

        protected GridGenericControlCellModel(SerializationInfo info, StreamingContext context) : base(info, context) { }

        public override GridCellRendererBase CreateRenderer(GridControlBase control) { return new GridGenericControlCellRenderer(control, this); }
    }

    /// <summary>A cell showing the control in its style's Control; while edited the control itself sits in the cell.</summary>
    public class GridGenericControlCellRenderer : GridCellRendererBase
    {
        public GridGenericControlCellRenderer(GridControlBase grid, GridCellModelBase cellModel) : base(grid, cellModel) { }

        protected override void OnInitialize(int rowIndex, int colIndex)
        {
            base.OnInitialize(rowIndex, colIndex);
            Control = Grid[rowIndex, colIndex].Control;
        }

        protected override bool OnSaveChanges() { return true; }

        protected override void OnDraw(Graphics g, Rectangle clientRectangle, int rowIndex, int colIndex, GridStyleInfo style)
        {
            Control c = style.Control;
            if (c == null || clientRectangle.Width <= 0 || clientRectangle.Height <= 0)
                return;
            c.Size = clientRectangle.Size;
            using (Bitmap bmp = new Bitmap(clientRectangle.Width, clientRectangle.Height))
            {
                c.DrawToBitmap(bmp, new Rectangle(Point.Empty, clientRectangle.Size));
                g.DrawImage(bmp, clientRectangle.Location);
            }
        }

        protected override void OnEndEdit()
        {
            base.OnEndEdit();
            if (Control != null && Control.Parent == Grid)
                Grid.Controls.Remove(Control);
        }
    }
}
