// Stand-in for Syncfusion's WinForms grid styles (Syncfusion.Windows.Forms.Grid), which no registry
// serves: the style of a cell (GridStyleInfo) and its parts (font, borders, margins, validation,
// check box options), base styles and their map. A cell's style reads what it does not set itself
// from its base style, its row, column and table styles, "Standard" and the defaults.
// Written from the project's callers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Syncfusion.Drawing;
using Syncfusion.Styles;

namespace Syncfusion.Windows.Forms.Grid
{
    /// <summary>The values a grid style holds itself, and the properties it can hold.</summary>
    [Serializable]
    public class GridStyleInfoStore : StyleInfoStore
    {
        private static StyleInfoProperty P(Type t, string s) { return new StyleInfoProperty(t, s); }

        public static StyleInfoProperty TagProperty { get; } = P(typeof(object), "Tag");
        internal static readonly StyleInfoProperty CellValue = P(typeof(object), "CellValue");
        internal static readonly StyleInfoProperty CellValueType = P(typeof(Type), "CellValueType");
        internal static readonly StyleInfoProperty Format = P(typeof(string), "Format");
        internal static readonly StyleInfoProperty BaseStyle = P(typeof(string), "BaseStyle");
        internal static readonly StyleInfoProperty CellType = P(typeof(string), "CellType");
        internal static readonly StyleInfoProperty Interior = P(typeof(BrushInfo), "Interior");
        internal static readonly StyleInfoProperty TextColor = P(typeof(Color), "TextColor");
        internal static readonly StyleInfoProperty Font = P(typeof(StyleInfoStore), "Font");
        internal static readonly StyleInfoProperty Borders = P(typeof(StyleInfoStore), "Borders");
        internal static readonly StyleInfoProperty TextMargins = P(typeof(StyleInfoStore), "TextMargins");
        internal static readonly StyleInfoProperty ValidateValue = P(typeof(StyleInfoStore), "ValidateValue");
        internal static readonly StyleInfoProperty CheckBoxOptions = P(typeof(StyleInfoStore), "CheckBoxOptions");
        internal static readonly StyleInfoProperty HorizontalAlignment = P(typeof(GridHorizontalAlignment), "HorizontalAlignment");
        internal static readonly StyleInfoProperty VerticalAlignment = P(typeof(GridVerticalAlignment), "VerticalAlignment");
        internal static readonly StyleInfoProperty WrapText = P(typeof(bool), "WrapText");
        internal static readonly StyleInfoProperty Trimming = P(typeof(StringTrimming), "Trimming");
        internal static readonly StyleInfoProperty Enabled = P(typeof(bool), "Enabled");
        internal static readonly StyleInfoProperty ReadOnly = P(typeof(bool), "ReadOnly");
        internal static readonly StyleInfoProperty Clickable = P(typeof(bool), "Clickable");
        internal static readonly StyleInfoProperty CellAppearance = P(typeof(GridCellAppearance), "CellAppearance");
        internal static readonly StyleInfoProperty CellTipText = P(typeof(string), "CellTipText");
        internal static readonly StyleInfoProperty ChoiceList = P(typeof(StringCollection), "ChoiceList");
        internal static readonly StyleInfoProperty DataSource = P(typeof(object), "DataSource");
        internal static readonly StyleInfoProperty DisplayMember = P(typeof(string), "DisplayMember");
        internal static readonly StyleInfoProperty ValueMember = P(typeof(string), "ValueMember");
        internal static readonly StyleInfoProperty DropDownStyle = P(typeof(GridDropDownStyle), "DropDownStyle");
        internal static readonly StyleInfoProperty ExclusiveChoiceList = P(typeof(bool), "ExclusiveChoiceList");
        internal static readonly StyleInfoProperty ImageList = P(typeof(ImageList), "ImageList");
        internal static readonly StyleInfoProperty ImageIndex = P(typeof(int), "ImageIndex");
        internal static readonly StyleInfoProperty BorderMargins = P(typeof(StyleInfoStore), "BorderMargins");
        internal static readonly StyleInfoProperty CultureInfo = P(typeof(CultureInfo), "CultureInfo");
        internal static readonly StyleInfoProperty CharacterCasing = P(typeof(CharacterCasing), "CharacterCasing");
        internal static readonly StyleInfoProperty StrictValueType = P(typeof(bool), "StrictValueType");
        internal static readonly StyleInfoProperty AutoSize = P(typeof(bool), "AutoSize");
        internal static readonly StyleInfoProperty ImageFromByteArray = P(typeof(bool), "ImageFromByteArray");
        internal static readonly StyleInfoProperty BackgroundImageMode = P(typeof(GridBackgroundImageMode), "BackgroundImageMode");
        internal static readonly StyleInfoProperty ImageSizeMode = P(typeof(GridImageSizeMode), "ImageSizeMode");
        internal static readonly StyleInfoProperty MaxLength = P(typeof(int), "MaxLength");
        internal static readonly StyleInfoProperty TriState = P(typeof(bool), "TriState");
        internal static readonly StyleInfoProperty Description = P(typeof(string), "Description");
        internal static readonly StyleInfoProperty NumericUpDown = P(typeof(GridNumericUpDownCellInfo), "NumericUpDown");
        internal static readonly StyleInfoProperty ShowButtons = P(typeof(GridShowButtons), "ShowButtons");
        internal static readonly StyleInfoProperty TextAlign = P(typeof(GridTextAlign), "TextAlign");
        internal static readonly StyleInfoProperty Control = P(typeof(Control), "Control");
        internal static readonly StyleInfoProperty BackgroundImage = P(typeof(Image), "BackgroundImage");
        internal static readonly StyleInfoProperty FormulaTag = P(typeof(GridFormulaTag), "FormulaTag");
    }

    public class GridCellIdentity
    {
        internal GridCellIdentity(GridModel model, int row, int col)
        {
            Model = model;
            RowIndex = row;
            ColIndex = col;
        }

        public GridModel Model { get; }
        public int RowIndex { get; }
        public int ColIndex { get; }
    }

    /// <summary>The style of a cell, row, column, base style, or a free-standing set of changes.</summary>
    public class GridStyleInfo : StyleInfoBase
    {
        private enum EKind { Alone, Cell, Row, Col, Table, Overlay }

        private static readonly GridStyleInfoStore s_oDefaults = CreateDefaults();
        public static GridStyleInfo Default { get; } = new GridStyleInfo(s_oDefaults);

        private EKind m_eKind;
        private StyleInfoStore m_oOwn;
        private GridModel m_oModel;
        private int m_iRow, m_iCol;
        private GridStyleInfo m_oParent;
        internal GridBaseStylesMap m_oMap;

        public GridStyleInfo() : this(new GridStyleInfoStore()) { }

        public GridStyleInfo(GridStyleInfoStore store)
        {
            m_eKind = EKind.Alone;
            m_oOwn = store ?? new GridStyleInfoStore();
        }

        /// <summary>A copy of the values other reads now.</summary>
        public GridStyleInfo(GridStyleInfo other) : this()
        {
            if (other != null)
                m_oOwn.ModifyStyle(other.Store, StyleModifyType.Copy);
        }

        private static GridStyleInfoStore CreateDefaults()
        {
            GridStyleInfoStore s = new GridStyleInfoStore();
            s.SetValue(GridStyleInfoStore.CellType, "TextBox");
            s.SetValue(GridStyleInfoStore.Interior, new BrushInfo(SystemColors.Window));
            s.SetValue(GridStyleInfoStore.TextColor, SystemColors.WindowText);
            s.SetValue(GridStyleInfoStore.HorizontalAlignment, GridHorizontalAlignment.Left);
            s.SetValue(GridStyleInfoStore.VerticalAlignment, GridVerticalAlignment.Top);
            s.SetValue(GridStyleInfoStore.WrapText, true);
            s.SetValue(GridStyleInfoStore.Trimming, StringTrimming.Word);
            s.SetValue(GridStyleInfoStore.Enabled, true);
            s.SetValue(GridStyleInfoStore.ReadOnly, false);
            s.SetValue(GridStyleInfoStore.Clickable, true);
            s.SetValue(GridStyleInfoStore.CellAppearance, GridCellAppearance.Flat);
            s.SetValue(GridStyleInfoStore.DropDownStyle, GridDropDownStyle.Editable);
            s.SetValue(GridStyleInfoStore.ImageIndex, -1);
            s.SetValue(GridStyleInfoStore.MaxLength, 0);
            s.SetValue(GridStyleInfoStore.ShowButtons, GridShowButtons.ShowCurrentCell);
            s.SetValue(GridStyleInfoStore.TextAlign, GridTextAlign.Default);
            return s;
        }

        internal static GridStyleInfo ForCell(GridModel model, int row, int col)
        {
            return new GridStyleInfo((GridStyleInfoStore)null) { m_eKind = EKind.Cell, m_oModel = model, m_iRow = row, m_iCol = col };
        }

        internal static GridStyleInfo ForRowColTable(GridModel model, StyleInfoStore store, int kind)
        {
            return new GridStyleInfo((GridStyleInfoStore)null) { m_eKind = kind == 0 ? EKind.Row : kind == 1 ? EKind.Col : EKind.Table, m_oModel = model, m_oOwn = store };
        }

        /// <summary>A style that holds changes of its own over what parent reads (the style a cell is drawn with).</summary>
        internal static GridStyleInfo Overlay(GridStyleInfo parent)
        {
            return new GridStyleInfo() { m_eKind = EKind.Overlay, m_oParent = parent, m_oModel = parent.m_oModel, m_iRow = parent.m_iRow, m_iCol = parent.m_iCol };
        }

        /// <summary>The values set on this style itself.</summary>
        public GridStyleInfoStore Store
        {
            get
            {
                if (m_eKind == EKind.Cell)
                    return m_oModel.Data.GetStore(m_iRow, m_iCol);
                return m_oOwn as GridStyleInfoStore;
            }
        }

        protected internal override IEnumerable<StyleInfoStore> GetChain()
        {
            switch (m_eKind)
            {
                case EKind.Cell:
                    return m_oModel.GetCellChain(m_iRow, m_iCol);
                case EKind.Overlay:
                    return Prepend(m_oOwn, m_oParent.GetChain());
                default:
                    return AloneChain();
            }
        }

        private static IEnumerable<StyleInfoStore> Prepend(StyleInfoStore first, IEnumerable<StyleInfoStore> rest)
        {
            yield return first;
            foreach (StyleInfoStore s in rest)
                yield return s;
        }

        private IEnumerable<StyleInfoStore> AloneChain()
        {
            if (m_oOwn == null)
                yield break;
            yield return m_oOwn;
            GridBaseStylesMap map = m_oModel != null ? m_oModel.BaseStylesMap : m_oMap;
            if (map != null)
                foreach (StyleInfoStore s in map.GetBaseChain(m_oOwn.GetValue(GridStyleInfoStore.BaseStyle) as string, m_oOwn))
                    yield return s;
            if (m_oOwn != s_oDefaults)
                yield return s_oDefaults;
        }

        internal static StyleInfoStore DefaultStore { get { return s_oDefaults; } }

        protected internal override StyleInfoStore GetWriteStore()
        {
            if (m_eKind == EKind.Cell)
                return m_oModel.GetCellWriteStore(m_iRow, m_iCol);
            return m_oOwn;
        }

        protected internal override void OnStyleChanged()
        {
            if (m_oModel != null && m_eKind != EKind.Overlay)
                m_oModel.RaiseStyleChanged();
        }

        public GridCellIdentity CellIdentity { get { return new GridCellIdentity(m_oModel, m_iRow, m_iCol); } }

        public bool IsEmpty { get { GridStyleInfoStore s = Store; return s == null || s.IsEmpty; } }

        public GridModel GetGridModel() { return m_oModel; }

        public GridControlBase GetActiveGridView() { return m_oModel?.ActiveGridView; }

        private T G<T>(StyleInfoProperty p) { return Get<T>(p); }

        // ---- values and text ----

        public object CellValue
        {
            get { return GetValue(GridStyleInfoStore.CellValue); }
            set { SetValue(GridStyleInfoStore.CellValue, value); }
        }

        public Type CellValueType
        {
            get { return G<Type>(GridStyleInfoStore.CellValueType); }
            set { SetValue(GridStyleInfoStore.CellValueType, value); }
        }

        public void ResetCellValueType() { ResetValue(GridStyleInfoStore.CellValueType); }

        public string Format
        {
            get { return G<string>(GridStyleInfoStore.Format) ?? string.Empty; }
            set { SetValue(GridStyleInfoStore.Format, value); }
        }

        /// <summary>The value as text (no format applied). Setting it stores a value of CellValueType when the text converts.</summary>
        public string Text
        {
            get { return ValueToText(CellValue, null, Culture); }
            set { CellValue = TextToValue(value); }
        }

        public string FormattedText
        {
            get { return ValueToText(CellValue, Format, Culture); }
            set { Text = value; }
        }

        /// <summary>The text this style shows for value.</summary>
        public string GetText(object value) { return ValueToText(value, Format, Culture); }

        private CultureInfo Culture { get { return G<CultureInfo>(GridStyleInfoStore.CultureInfo) ?? CultureInfo.CurrentCulture; } }

        /// <summary>The culture values are shown and read in (the current culture when not set).</summary>
        public CultureInfo CultureInfo
        {
            get { return Culture; }
            set { SetValue(GridStyleInfoStore.CultureInfo, value); }
        }

        /// <summary>True when text converts to a value of CellValueType (or no type is set).</summary>
        internal bool IsValidText(string sText)
        {
            Type t = CellValueType;
            return t == null || t == typeof(string) || t == typeof(object) || string.IsNullOrEmpty(sText) || !(TextToValue(sText) is string);
        }

        private static string ValueToText(object value, string sFormat, CultureInfo culture)
        {
            if (value == null || value is DBNull)
                return string.Empty;
            if (!string.IsNullOrEmpty(sFormat) && value is IFormattable f)
            {
                try { return f.ToString(sFormat, culture); }
                catch (FormatException) { }
            }
            return Convert.ToString(value, culture);
        }

        private object TextToValue(string sText)
        {
            Type t = CellValueType;
            if (t == null || t == typeof(string) || t == typeof(object) || string.IsNullOrEmpty(sText))
                return sText;
            try
            {
                if (t.IsEnum)
                    return Enum.Parse(t, sText, true);
                return Convert.ChangeType(sText, t, Culture);
            }
            catch (Exception)
            {
                return sText;
            }
        }

        public object Tag
        {
            get { return GetValue(GridStyleInfoStore.TagProperty); }
            set { SetValue(GridStyleInfoStore.TagProperty, value); }
        }

        public string BaseStyle
        {
            get { return G<string>(GridStyleInfoStore.BaseStyle) ?? string.Empty; }
            set { SetValue(GridStyleInfoStore.BaseStyle, value); }
        }

        public string CellType
        {
            get { return G<string>(GridStyleInfoStore.CellType); }
            set { SetValue(GridStyleInfoStore.CellType, value); }
        }

        // ---- look ----

        public BrushInfo Interior
        {
            get { return G<BrushInfo>(GridStyleInfoStore.Interior); }
            set { SetValue(GridStyleInfoStore.Interior, value); }
        }

        public void ResetInterior() { ResetValue(GridStyleInfoStore.Interior); }

        /// <summary>The plain colour of the interior.</summary>
        public Color BackColor
        {
            get { BrushInfo b = Interior; return b == null ? Color.Empty : b.BackColor; }
            set { Interior = new BrushInfo(value); }
        }

        public void ResetBackColor() { ResetInterior(); }

        public Color TextColor
        {
            get { return G<Color>(GridStyleInfoStore.TextColor); }
            set { SetValue(GridStyleInfoStore.TextColor, value); }
        }

        public GridFontInfo Font
        {
            get { return new GridFontInfo(this, GridStyleInfoStore.Font); }
            set { SetSubObject(GridStyleInfoStore.Font, value); }
        }

        public GridBordersInfo Borders
        {
            get { return new GridBordersInfo(this, GridStyleInfoStore.Borders); }
            set { SetSubObject(GridStyleInfoStore.Borders, value); }
        }

        public GridMarginsInfo TextMargins
        {
            get { return new GridMarginsInfo(this, GridStyleInfoStore.TextMargins); }
            set { SetSubObject(GridStyleInfoStore.TextMargins, value); }
        }

        private void SetSubObject(StyleInfoProperty p, StyleInfoSubObjectBase value)
        {
            if (value == null)
                ResetValue(p);
            else
                SetValue(p, value.Snapshot());
        }

        /// <summary>Room kept free inside the cell's borders.</summary>
        public GridMarginsInfo BorderMargins
        {
            get { return new GridMarginsInfo(this, GridStyleInfoStore.BorderMargins, true); }
            set { SetSubObject(GridStyleInfoStore.BorderMargins, value); }
        }

        public GridHorizontalAlignment HorizontalAlignment
        {
            get { return G<GridHorizontalAlignment>(GridStyleInfoStore.HorizontalAlignment); }
            set { SetValue(GridStyleInfoStore.HorizontalAlignment, value); }
        }

        public GridVerticalAlignment VerticalAlignment
        {
            get { return G<GridVerticalAlignment>(GridStyleInfoStore.VerticalAlignment); }
            set { SetValue(GridStyleInfoStore.VerticalAlignment, value); }
        }

        public GridTextAlign TextAlign
        {
            get { return G<GridTextAlign>(GridStyleInfoStore.TextAlign); }
            set { SetValue(GridStyleInfoStore.TextAlign, value); }
        }

        public bool WrapText
        {
            get { return G<bool>(GridStyleInfoStore.WrapText); }
            set { SetValue(GridStyleInfoStore.WrapText, value); }
        }

        public StringTrimming Trimming
        {
            get { return G<StringTrimming>(GridStyleInfoStore.Trimming); }
            set { SetValue(GridStyleInfoStore.Trimming, value); }
        }

        public GridCellAppearance CellAppearance
        {
            get { return G<GridCellAppearance>(GridStyleInfoStore.CellAppearance); }
            set { SetValue(GridStyleInfoStore.CellAppearance, value); }
        }

        public Image BackgroundImage
        {
            get { return G<Image>(GridStyleInfoStore.BackgroundImage); }
            set { SetValue(GridStyleInfoStore.BackgroundImage, value); }
        }

        public ImageList ImageList
        {
            get { return G<ImageList>(GridStyleInfoStore.ImageList); }
            set { SetValue(GridStyleInfoStore.ImageList, value); }
        }

        public int ImageIndex
        {
            get { return G<int>(GridStyleInfoStore.ImageIndex); }
            set { SetValue(GridStyleInfoStore.ImageIndex, value); }
        }

        /// <summary>Normal draws the image at its size; the stretching modes fit it to the cell.</summary>
        public GridImageSizeMode ImageSizeMode
        {
            get { return G<GridImageSizeMode>(GridStyleInfoStore.ImageSizeMode); }
            set { SetValue(GridStyleInfoStore.ImageSizeMode, value); }
        }

        public GridBackgroundImageMode BackgroundImageMode
        {
            get { return G<GridBackgroundImageMode>(GridStyleInfoStore.BackgroundImageMode); }
            set { SetValue(GridStyleInfoStore.BackgroundImageMode, value); }
        }

        /// <summary>The cell's image comes from a byte array value (kept with the style).</summary>
        public bool ImageFromByteArray
        {
            get { return G<bool>(GridStyleInfoStore.ImageFromByteArray); }
            set { SetValue(GridStyleInfoStore.ImageFromByteArray, value); }
        }

        // ---- behaviour ----

        public CharacterCasing CharacterCasing
        {
            get { return G<CharacterCasing>(GridStyleInfoStore.CharacterCasing); }
            set { SetValue(GridStyleInfoStore.CharacterCasing, value); }
        }

        /// <summary>Edited text that does not convert to CellValueType is refused.</summary>
        public bool StrictValueType
        {
            get { return G<bool>(GridStyleInfoStore.StrictValueType); }
            set { SetValue(GridStyleInfoStore.StrictValueType, value); }
        }

        /// <summary>The row grows to fit the text the user enters.</summary>
        public bool AutoSize
        {
            get { return G<bool>(GridStyleInfoStore.AutoSize); }
            set { SetValue(GridStyleInfoStore.AutoSize, value); }
        }

        public bool Enabled
        {
            get { return G<bool>(GridStyleInfoStore.Enabled); }
            set { SetValue(GridStyleInfoStore.Enabled, value); }
        }

        public bool ReadOnly
        {
            get { return G<bool>(GridStyleInfoStore.ReadOnly); }
            set { SetValue(GridStyleInfoStore.ReadOnly, value); }
        }

        public bool Clickable
        {
            get { return G<bool>(GridStyleInfoStore.Clickable); }
            set { SetValue(GridStyleInfoStore.Clickable, value); }
        }

        public string CellTipText
        {
            get { return G<string>(GridStyleInfoStore.CellTipText) ?? string.Empty; }
            set { SetValue(GridStyleInfoStore.CellTipText, value); }
        }

        public int MaxLength
        {
            get { return G<int>(GridStyleInfoStore.MaxLength); }
            set { SetValue(GridStyleInfoStore.MaxLength, value); }
        }

        public string Description
        {
            get { return G<string>(GridStyleInfoStore.Description) ?? string.Empty; }
            set { SetValue(GridStyleInfoStore.Description, value); }
        }

        public GridShowButtons ShowButtons
        {
            get { return G<GridShowButtons>(GridStyleInfoStore.ShowButtons); }
            set { SetValue(GridStyleInfoStore.ShowButtons, value); }
        }

        /// <summary>The control a "Control" cell shows.</summary>
        public Control Control
        {
            get { return G<Control>(GridStyleInfoStore.Control); }
            set { SetValue(GridStyleInfoStore.Control, value); }
        }

        // ---- lists ----

        public StringCollection ChoiceList
        {
            get { return G<StringCollection>(GridStyleInfoStore.ChoiceList); }
            set { SetValue(GridStyleInfoStore.ChoiceList, value); }
        }

        public object DataSource
        {
            get { return GetValue(GridStyleInfoStore.DataSource); }
            set { SetValue(GridStyleInfoStore.DataSource, value); }
        }

        public string DisplayMember
        {
            get { return G<string>(GridStyleInfoStore.DisplayMember) ?? string.Empty; }
            set { SetValue(GridStyleInfoStore.DisplayMember, value); }
        }

        public string ValueMember
        {
            get { return G<string>(GridStyleInfoStore.ValueMember) ?? string.Empty; }
            set { SetValue(GridStyleInfoStore.ValueMember, value); }
        }

        public GridDropDownStyle DropDownStyle
        {
            get { return G<GridDropDownStyle>(GridStyleInfoStore.DropDownStyle); }
            set { SetValue(GridStyleInfoStore.DropDownStyle, value); }
        }

        public bool ExclusiveChoiceList
        {
            get { return G<bool>(GridStyleInfoStore.ExclusiveChoiceList); }
            set { SetValue(GridStyleInfoStore.ExclusiveChoiceList, value); }
        }

        // ---- check box, spin, validation, formula ----

        public GridCheckBoxOptions CheckBoxOptions { get { return new GridCheckBoxOptions(this, GridStyleInfoStore.CheckBoxOptions); } }

        public bool TriState
        {
            get { return G<bool>(GridStyleInfoStore.TriState); }
            set { SetValue(GridStyleInfoStore.TriState, value); }
        }

        public GridNumericUpDownCellInfo NumericUpDown
        {
            get { return G<GridNumericUpDownCellInfo>(GridStyleInfoStore.NumericUpDown); }
            set { SetValue(GridStyleInfoStore.NumericUpDown, value); }
        }

        public void ResetNumericUpDown() { ResetValue(GridStyleInfoStore.NumericUpDown); }

        public GridStyleInfoValidateValue ValidateValue { get { return new GridStyleInfoValidateValue(this, GridStyleInfoStore.ValidateValue); } }

        public bool HasValidateValue
        {
            get
            {
                foreach (StyleInfoStore s in GetChain())
                    if (s != null && s.GetValue(GridStyleInfoStore.ValidateValue) is StyleInfoStore sub && !sub.IsEmpty)
                        return true;
                return false;
            }
        }

        public GridFormulaTag FormulaTag
        {
            get { return G<GridFormulaTag>(GridStyleInfoStore.FormulaTag); }
            set { SetValue(GridStyleInfoStore.FormulaTag, value); }
        }

        public bool HasFormulaTag { get { return HasValue(GridStyleInfoStore.FormulaTag); } }

        /// <summary>Applies the values set in changes to this style.</summary>
        public void ModifyStyle(GridStyleInfo changes, StyleModifyType eType)
        {
            StyleInfoStore s = GetWriteStore();
            if (s == null || changes == null)
                return;
            s.ModifyStyle(changes.ChangesStore(), eType);
            OnStyleChanged();
        }

        /// <summary>The values to hand to another style: own values, or for a cell the values it has now.</summary>
        internal StyleInfoStore ChangesStore()
        {
            return m_eKind == EKind.Alone ? m_oOwn : (StyleInfoStore)Store ?? new GridStyleInfoStore();
        }
    }

    // ---- parts of a style ----

    public class GridFontInfo : StyleInfoSubObjectBase
    {
        private static readonly StyleInfoProperty FacenameP = new StyleInfoProperty(typeof(string), "Facename");
        private static readonly StyleInfoProperty SizeP = new StyleInfoProperty(typeof(float), "Size");
        private static readonly StyleInfoProperty BoldP = new StyleInfoProperty(typeof(bool), "Bold");
        private static readonly StyleInfoProperty ItalicP = new StyleInfoProperty(typeof(bool), "Italic");
        private static readonly StyleInfoProperty UnderlineP = new StyleInfoProperty(typeof(bool), "Underline");
        private static readonly StyleInfoProperty StrikeoutP = new StyleInfoProperty(typeof(bool), "Strikeout");
        private static readonly StyleInfoProperty UnitP = new StyleInfoProperty(typeof(GraphicsUnit), "Unit");
        private static readonly StyleInfoStore s_oDefaults = MakeDefaults();

        private static StyleInfoStore MakeDefaults()
        {
            StyleInfoStore s = new StyleInfoStore();
            s.SetValue(FacenameP, Control.DefaultFont.Name);
            s.SetValue(SizeP, Control.DefaultFont.Size);
            s.SetValue(BoldP, false);
            s.SetValue(ItalicP, false);
            s.SetValue(UnderlineP, false);
            s.SetValue(StrikeoutP, false);
            s.SetValue(UnitP, GraphicsUnit.Point);
            return s;
        }

        public GridFontInfo() { }

        public GridFontInfo(Font font)
        {
            Facename = font.Name;
            Size = font.Size;
            Bold = font.Bold;
            Italic = font.Italic;
            Underline = font.Underline;
            Strikeout = font.Strikeout;
        }

        internal GridFontInfo(StyleInfoBase parent, StyleInfoProperty p) : base(parent, p) { }

        protected override StyleInfoStore DefaultStore { get { return s_oDefaults; } }

        public string Facename { get { return Get<string>(FacenameP); } set { SetValue(FacenameP, value); } }
        public float Size { get { return Get<float>(SizeP); } set { SetValue(SizeP, value); } }
        public bool Bold { get { return Get<bool>(BoldP); } set { SetValue(BoldP, value); } }
        public bool Italic { get { return Get<bool>(ItalicP); } set { SetValue(ItalicP, value); } }
        public bool Underline { get { return Get<bool>(UnderlineP); } set { SetValue(UnderlineP, value); } }
        public bool Strikeout { get { return Get<bool>(StrikeoutP); } set { SetValue(StrikeoutP, value); } }
        public GraphicsUnit Unit { get { return Get<GraphicsUnit>(UnitP); } set { SetValue(UnitP, value); } }

        public FontStyle FontStyle
        {
            get
            {
                return (Bold ? FontStyle.Bold : 0) | (Italic ? FontStyle.Italic : 0) | (Underline ? FontStyle.Underline : 0) | (Strikeout ? FontStyle.Strikeout : 0);
            }
        }

        /// <summary>The GDI+ font these settings describe.</summary>
        public Font GdipFont { get { return GridFontCache.Get(Facename, Size, FontStyle, Unit); } }
    }

    internal static class GridFontCache
    {
        private static readonly Dictionary<string, Font> s_cFonts = new Dictionary<string, Font>();

        public static Font Get(string sFace, float fSize, FontStyle eStyle, GraphicsUnit eUnit)
        {
            string key = sFace + "|" + fSize.ToString(CultureInfo.InvariantCulture) + "|" + (int)eStyle + "|" + (int)eUnit;
            Font f;
            if (!s_cFonts.TryGetValue(key, out f))
            {
                try { f = new Font(sFace, fSize <= 0 ? 8.25f : fSize, eStyle, eUnit); }
                catch (ArgumentException) { f = new Font(Control.DefaultFont, eStyle); }
                s_cFonts[key] = f;
            }
            return f;
        }
    }

    /// <summary>One border line of a cell.</summary>
    [Serializable]
    public sealed class GridBorder
    {
        public GridBorder() : this(GridBorderStyle.Standard) { }
        public GridBorder(GridBorderStyle style) : this(style, SystemColors.ControlDark) { }
        public GridBorder(GridBorderStyle style, Color color) : this(style, color, GridBorderWeight.Thin) { }

        public GridBorder(GridBorderStyle style, Color color, GridBorderWeight weight)
        {
            Style = style;
            Color = color;
            Weight = weight;
        }

        public GridBorderStyle Style { get; }
        public Color Color { get; }
        public GridBorderWeight Weight { get; }

        public int Width
        {
            get
            {
                switch (Weight)
                {
                    case GridBorderWeight.Medium: return 2;
                    case GridBorderWeight.Thick: return 3;
                    case GridBorderWeight.ExtraThick: return 4;
                    case GridBorderWeight.ExtraExtraThick: return 5;
                    default: return 1;
                }
            }
        }

        public bool IsEmpty { get { return Style == GridBorderStyle.None || Style == GridBorderStyle.NotSet; } }

        internal System.Drawing.Drawing2D.DashStyle DashStyle
        {
            get
            {
                switch (Style)
                {
                    case GridBorderStyle.Dotted: return System.Drawing.Drawing2D.DashStyle.Dot;
                    case GridBorderStyle.Dashed: return System.Drawing.Drawing2D.DashStyle.Dash;
                    case GridBorderStyle.DashDot: return System.Drawing.Drawing2D.DashStyle.DashDot;
                    case GridBorderStyle.DashDotDot: return System.Drawing.Drawing2D.DashStyle.DashDotDot;
                    default: return System.Drawing.Drawing2D.DashStyle.Solid;
                }
            }
        }
    }

    public class GridBordersInfo : StyleInfoSubObjectBase
    {
        private static readonly StyleInfoProperty LeftP = new StyleInfoProperty(typeof(GridBorder), "Left");
        private static readonly StyleInfoProperty TopP = new StyleInfoProperty(typeof(GridBorder), "Top");
        private static readonly StyleInfoProperty RightP = new StyleInfoProperty(typeof(GridBorder), "Right");
        private static readonly StyleInfoProperty BottomP = new StyleInfoProperty(typeof(GridBorder), "Bottom");
        private static readonly StyleInfoStore s_oDefaults = new StyleInfoStore();

        public GridBordersInfo() { }
        internal GridBordersInfo(StyleInfoBase parent, StyleInfoProperty p) : base(parent, p) { }

        protected override StyleInfoStore DefaultStore { get { return s_oDefaults; } }

        /// <summary>Null when no style sets that side (the grid line is drawn).</summary>
        public GridBorder Left { get { return Get<GridBorder>(LeftP); } set { SetValue(LeftP, value); } }
        public GridBorder Top { get { return Get<GridBorder>(TopP); } set { SetValue(TopP, value); } }
        public GridBorder Right { get { return Get<GridBorder>(RightP); } set { SetValue(RightP, value); } }
        public GridBorder Bottom { get { return Get<GridBorder>(BottomP); } set { SetValue(BottomP, value); } }

        public GridBorder All
        {
            get { return Left; }
            set
            {
                Left = value;
                Top = value;
                Right = value;
                Bottom = value;
            }
        }
    }

    public class GridMarginsInfo : StyleInfoSubObjectBase
    {
        private static readonly StyleInfoProperty LeftP = new StyleInfoProperty(typeof(int), "Left");
        private static readonly StyleInfoProperty TopP = new StyleInfoProperty(typeof(int), "Top");
        private static readonly StyleInfoProperty RightP = new StyleInfoProperty(typeof(int), "Right");
        private static readonly StyleInfoProperty BottomP = new StyleInfoProperty(typeof(int), "Bottom");
        private static readonly StyleInfoStore s_oDefaults = MakeDefaults();

        private static StyleInfoStore MakeDefaults()
        {
            StyleInfoStore s = new StyleInfoStore();
            s.SetValue(LeftP, 2);
            s.SetValue(TopP, 1);
            s.SetValue(RightP, 2);
            s.SetValue(BottomP, 1);
            return s;
        }

        private static readonly StyleInfoStore s_oZero = new StyleInfoStore();
        private readonly bool m_bZeroDefaults;

        public GridMarginsInfo() { }
        internal GridMarginsInfo(StyleInfoBase parent, StyleInfoProperty p) : base(parent, p) { }
        internal GridMarginsInfo(StyleInfoBase parent, StyleInfoProperty p, bool bZeroDefaults) : base(parent, p) { m_bZeroDefaults = bZeroDefaults; }

        protected override StyleInfoStore DefaultStore { get { return m_bZeroDefaults ? s_oZero : s_oDefaults; } }

        public int Left { get { return Get<int>(LeftP); } set { SetValue(LeftP, value); } }
        public int Top { get { return Get<int>(TopP); } set { SetValue(TopP, value); } }
        public int Right { get { return Get<int>(RightP); } set { SetValue(RightP, value); } }
        public int Bottom { get { return Get<int>(BottomP); } set { SetValue(BottomP, value); } }
    }

    /// <summary>The range and message a cell's value is checked against.</summary>
    public class GridStyleInfoValidateValue : StyleInfoSubObjectBase
    {
        private static readonly StyleInfoProperty MinimumP = new StyleInfoProperty(typeof(double), "Minimum");
        private static readonly StyleInfoProperty MaximumP = new StyleInfoProperty(typeof(double), "Maximum");
        private static readonly StyleInfoProperty ErrorMessageP = new StyleInfoProperty(typeof(string), "ErrorMessage");
        private static readonly StyleInfoStore s_oDefaults = new StyleInfoStore();

        internal GridStyleInfoValidateValue(StyleInfoBase parent, StyleInfoProperty p) : base(parent, p) { }

        protected override StyleInfoStore DefaultStore { get { return s_oDefaults; } }

        public double Minimum { get { return Get<double>(MinimumP); } set { SetValue(MinimumP, value); } }
        public double Maximum { get { return Get<double>(MaximumP); } set { SetValue(MaximumP, value); } }
        public string ErrorMessage { get { return Get<string>(ErrorMessageP) ?? string.Empty; } set { SetValue(ErrorMessageP, value); } }
        public bool HasMinimum { get { return HasValue(MinimumP); } }
        public bool HasMaximum { get { return HasValue(MaximumP); } }
        public bool HasErrorMessage { get { return HasValue(ErrorMessageP); } }
        public void ResetMinimum() { ResetValue(MinimumP); }
        public void ResetMaximum() { ResetValue(MaximumP); }
        public void ResetErrorMessage() { ResetValue(ErrorMessageP); }
    }

    /// <summary>The values a check box cell stores for checked, unchecked and indeterminate.</summary>
    public class GridCheckBoxOptions : StyleInfoSubObjectBase
    {
        private static readonly StyleInfoProperty CheckedValueP = new StyleInfoProperty(typeof(string), "CheckedValue");
        private static readonly StyleInfoProperty UncheckedValueP = new StyleInfoProperty(typeof(string), "UncheckedValue");
        private static readonly StyleInfoProperty IndetermValueP = new StyleInfoProperty(typeof(string), "IndetermValue");
        private static readonly StyleInfoProperty FlatLookP = new StyleInfoProperty(typeof(bool), "FlatLook");
        private static readonly StyleInfoStore s_oDefaults = MakeDefaults();

        private static StyleInfoStore MakeDefaults()
        {
            StyleInfoStore s = new StyleInfoStore();
            s.SetValue(CheckedValueP, "1");
            s.SetValue(UncheckedValueP, "0");
            s.SetValue(IndetermValueP, string.Empty);
            return s;
        }

        internal GridCheckBoxOptions(StyleInfoBase parent, StyleInfoProperty p) : base(parent, p) { }

        protected override StyleInfoStore DefaultStore { get { return s_oDefaults; } }

        public string CheckedValue { get { return Get<string>(CheckedValueP); } set { SetValue(CheckedValueP, value); } }
        public string UncheckedValue { get { return Get<string>(UncheckedValueP); } set { SetValue(UncheckedValueP, value); } }
        public string IndetermValue { get { return Get<string>(IndetermValueP); } set { SetValue(IndetermValueP, value); } }
        /// <summary>Draws the box flat.</summary>
        public bool FlatLook { get { return Get<bool>(FlatLookP); } set { SetValue(FlatLookP, value); } }
    }

    /// <summary>Range, start, step and wrap of a NumericUpDown cell.</summary>
    [Serializable]
    public class GridNumericUpDownCellInfo
    {
        public GridNumericUpDownCellInfo() : this(0, 100, 0, 1, false) { }

        public GridNumericUpDownCellInfo(int minimum, int maximum, int startValue, int step, bool wrapValue)
        {
            Minimum = minimum;
            Maximum = maximum;
            StartValue = startValue;
            Step = step;
            WrapValue = wrapValue;
        }

        public int Minimum { get; set; }
        public int Maximum { get; set; }
        public int StartValue { get; set; }
        public int Step { get; set; }
        public bool WrapValue { get; set; }
    }

    /// <summary>A formula kept with a cell.</summary>
    [Serializable]
    public class GridFormulaTag
    {
        public GridFormulaTag(string formula, string text)
        {
            Formula = formula;
            Text = text;
        }

        public string Formula { get; }
        public string Text { get; }
    }

    /// <summary>Lets a project class add properties of its own to grid styles.</summary>
    public class GridStyleInfoCustomProperties
    {
        protected GridStyleInfo style;

        public GridStyleInfoCustomProperties(GridStyleInfo style) { this.style = style; }

        public static StyleInfoProperty CreateStyleInfoProperty(Type type, string name)
        {
            return new StyleInfoProperty(type, name);
        }
    }

    // ---- base styles ----

    /// <summary>A named style that cells, rows and columns refer to by name (GridStyleInfo.BaseStyle).</summary>
    public class GridBaseStyle
    {
        public GridBaseStyle()
        {
            StyleInfo = new GridStyleInfo();
        }

        public GridBaseStyle(GridStyleInfo styleInfo)
        {
            StyleInfo = styleInfo ?? new GridStyleInfo();
        }

        public GridBaseStyle(string name, GridStyleInfo styleInfo) : this(styleInfo)
        {
            Name = name;
        }

        public string Name { get; set; }
        public GridStyleInfo StyleInfo { get; }

        public override string ToString() { return Name; }
    }

    public class GridBaseStylesMap : IEnumerable
    {
        private readonly Dictionary<string, GridBaseStyle> m_cStyles = new Dictionary<string, GridBaseStyle>(StringComparer.OrdinalIgnoreCase);

        public GridBaseStyle this[string name]
        {
            get
            {
                GridBaseStyle s;
                return name != null && m_cStyles.TryGetValue(name, out s) ? s : null;
            }
        }

        public int Count { get { return m_cStyles.Count; } }

        /// <summary>Adds the style, replacing one of the same name.</summary>
        public void Add(GridBaseStyle style)
        {
            style.StyleInfo.m_oMap = this;
            m_cStyles[style.Name ?? string.Empty] = style;
        }

        public void AddRange(GridBaseStyle[] styles)
        {
            foreach (GridBaseStyle s in styles)
                Add(s);
        }

        public bool Contains(string name) { return name != null && m_cStyles.ContainsKey(name); }

        public IEnumerator GetEnumerator() { return m_cStyles.Values.GetEnumerator(); }

        /// <summary>The stores of the named base style and those it is based on, in order.</summary>
        internal IEnumerable<StyleInfoStore> GetBaseChain(string name, StyleInfoStore oStart)
        {
            HashSet<StyleInfoStore> seen = new HashSet<StyleInfoStore> { oStart };
            while (!string.IsNullOrEmpty(name))
            {
                GridBaseStyle b = this[name];
                if (b == null)
                    yield break;
                StyleInfoStore s = b.StyleInfo.Store;
                if (s == null || !seen.Add(s))
                    yield break;
                yield return s;
                name = s.GetValue(GridStyleInfoStore.BaseStyle) as string;
            }
        }
    }
}
