// Stand-in for Syncfusion.Windows.Forms controls (ButtonAdv, ColorUIControl, ColorPickerButton,
// FolderBrowser, RecordNavigationBar) and Syncfusion.Collections.ArrayListExt, on their WinForms
// kin. Written from the callers in 005, 007, 008, 011 and 012.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Syncfusion.Collections
{
    /// <summary>An ArrayList that tells when items are added or removed.</summary>
    public class ArrayListExt : ArrayList
    {
        public event CollectionChangeEventHandler CollectionChanged;

        public override int Add(object value)
        {
            int i = base.Add(value);
            CollectionChanged?.Invoke(this, new CollectionChangeEventArgs(CollectionChangeAction.Add, value));
            return i;
        }

        public override void Remove(object obj)
        {
            base.Remove(obj);
            CollectionChanged?.Invoke(this, new CollectionChangeEventArgs(CollectionChangeAction.Remove, obj));
        }

        public override void Clear()
        {
            base.Clear();
            CollectionChanged?.Invoke(this, new CollectionChangeEventArgs(CollectionChangeAction.Refresh, null));
        }
    }
}

namespace Syncfusion.Windows.Forms
{
    public enum VisualStyle { Default, OfficeXP, Office2003, Office2007, Office2010, Metro, Office2016Colorful }
    public enum ButtonAppearance { Classic, Office2000, OfficeXP, Office2003, Office2007, Office2010, Metro }
    public enum ButtonAdvBorderStyle { Default, None, Flat, ThinTopBottom, Raised, Sunken }
    public enum DisplayArrowButtons { None, Text, Image }

    [Flags]
    public enum ColorUIGroups { None = 0, CustomColors = 1, StandardColors = 2, SystemColors = 4, UserColors = 8 }
    public enum ColorUISelectedGroup { None, CustomColors, StandardColors, SystemColors, UserColors }

    /// <summary>Colours of a metro scroll bar.</summary>
    public class MetroColorTable
    {
        public Color ThumbNormal { get; set; } = Color.FromArgb(194, 194, 194);
        public Color ArrowNormal { get; set; } = Color.FromArgb(134, 134, 134);
    }

    public class ButtonAdv : Button
    {
        /// <summary>
        /// Appearance and BorderStyleAdv are only stored in this stub, and the button paints as a
        /// plain WinForms Button, unlike Syncfusion's ButtonAdv, which draws itself in the chosen
        /// appearance and border style.
        /// </summary>
        public ButtonAppearance Appearance { get; set; }
        public ButtonAdvBorderStyle BorderStyleAdv { get; set; }
        public Syncfusion.Windows.Forms.Tools.ButtonTypes ButtonType { get; set; }
        public Size BeforeTouchSize { get { return Size; } set { Size = value; } }
        public bool UseVisualStyle { get { return UseVisualStyleBackColor; } set { UseVisualStyleBackColor = value; } }
        public bool IsBackStageButton { get; set; }
    }

    /// <summary>A palette of colour swatches: the custom (basic) colours and the standard
    /// (named) colours, one tab each; clicking a swatch selects it and raises ColorSelected.</summary>
    public class ColorUIControl : UserControl
    {
        private static readonly Color[] s_aCustom =
        {
            Color.White, Color.Silver, Color.Gray, Color.Black, Color.Red, Color.Maroon, Color.Yellow, Color.Olive,
            Color.Lime, Color.Green, Color.Aqua, Color.Teal, Color.Blue, Color.Navy, Color.Fuchsia, Color.Purple,
            Color.Orange, Color.Brown, Color.Pink, Color.Gold, Color.SkyBlue, Color.DarkGreen, Color.Salmon, Color.Violet
        };

        private readonly TabControl m_oTabs = new TabControl { Dock = DockStyle.Fill };
        private readonly TabPage m_oCustomPage = new TabPage("Custom");
        private readonly TabPage m_oStandardPage = new TabPage("Standard");
        private ColorUIGroups m_eGroups = ColorUIGroups.CustomColors | ColorUIGroups.StandardColors;
        private Color m_oSelectedColor = Color.Black;

        public event EventHandler ColorSelected;

        public ColorUIControl()
        {
            m_oCustomPage.Controls.Add(MakeSwatches(s_aCustom, 8));
            m_oStandardPage.Controls.Add(MakeSwatches(typeof(Color).GetProperties().Where(p => p.PropertyType == typeof(Color))
                .Select(p => (Color)p.GetValue(null)).Where(c => c.A == 255).ToArray(), 12));
            Controls.Add(m_oTabs);
            ShowGroups();
        }

        private Control MakeSwatches(Color[] aColors, int iColumns)
        {
            var oPanel = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true, Padding = new Padding(2) };
            foreach (Color c in aColors)
            {
                var oSwatch = new Panel { BackColor = c, Size = new Size(14, 14), Margin = new Padding(1), BorderStyle = BorderStyle.FixedSingle, Tag = c };
                oSwatch.Click += (s, e) =>
                {
                    SelectedColor = (Color)((Control)s).Tag;
                    ColorSelected?.Invoke(this, EventArgs.Empty);
                };
                oPanel.Controls.Add(oSwatch);
            }
            return oPanel;
        }

        /// <summary>
        /// Only the custom and standard pages exist in this stub, so the SystemColors and
        /// UserColors flags add no tab, unlike Syncfusion's ColorUIControl, which can also show a
        /// tab of system colours.
        /// </summary>
        private void ShowGroups()
        {
            m_oTabs.TabPages.Clear();
            if ((m_eGroups & ColorUIGroups.CustomColors) != 0)
                m_oTabs.TabPages.Add(m_oCustomPage);
            if ((m_eGroups & ColorUIGroups.StandardColors) != 0)
                m_oTabs.TabPages.Add(m_oStandardPage);
        }

        public ColorUIGroups ColorGroups
        {
            get { return m_eGroups; }
            set { m_eGroups = value; ShowGroups(); }
        }

        public ColorUISelectedGroup SelectedColorGroup
        {
            get { return m_oTabs.SelectedTab == m_oStandardPage ? ColorUISelectedGroup.StandardColors : ColorUISelectedGroup.CustomColors; }
            set { m_oTabs.SelectedTab = value == ColorUISelectedGroup.StandardColors ? m_oStandardPage : m_oCustomPage; }
        }

        public Color SelectedColor
        {
            get { return m_oSelectedColor; }
            set { m_oSelectedColor = value; Invalidate(true); }
        }

        public string CustomTabName { get { return m_oCustomPage.Text; } set { m_oCustomPage.Text = value; } }
        public string StandardTabName { get { return m_oStandardPage.Text; } set { m_oStandardPage.Text = value; } }
        public string UserTabName { get; set; }
        public bool CustomColorsStretchOnResize { get; set; }
        public MetroColorTable ScrollMetroColorTable { get; set; }
        public Size BeforeTouchSize { get { return Size; } set { Size = value; } }
    }

    /// <summary>A button showing its selected colour; a click drops down a ColorUIControl.</summary>
    public class ColorPickerButton : ButtonAdv
    {
        private Color m_oSelectedColor = Color.Black;

        public event EventHandler ColorSelected;

        public ColorPickerButton()
        {
            ColorUI.ColorSelected += (s, e) =>
            {
                SelectedColor = ColorUI.SelectedColor;
                m_oDropDown?.Close();
                ColorSelected?.Invoke(this, EventArgs.Empty);
            };
        }

        private ToolStripDropDown m_oDropDown;

        public ColorUIControl ColorUI { get; } = new ColorUIControl();

        public Size ColorUISize { get { return ColorUI.Size; } set { ColorUI.Size = value; } }
        public ColorUIGroups ColorGroups { get { return ColorUI.ColorGroups; } set { ColorUI.ColorGroups = value; } }
        public ColorUISelectedGroup SelectedColorGroup { get { return ColorUI.SelectedColorGroup; } set { ColorUI.SelectedColorGroup = value; } }
        public string CustomTabName { get { return ColorUI.CustomTabName; } set { ColorUI.CustomTabName = value; } }
        public string StandardTabName { get { return ColorUI.StandardTabName; } set { ColorUI.StandardTabName = value; } }
        public string SystemTabName { get; set; }

        public Color SelectedColor
        {
            get { return m_oSelectedColor; }
            set { m_oSelectedColor = value; ColorUI.SelectedColor = value; Invalidate(); }
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            m_oDropDown = new ToolStripDropDown { Padding = Padding.Empty };
            m_oDropDown.Items.Add(new ToolStripControlHost(ColorUI) { AutoSize = false, Size = ColorUI.Size, Margin = Padding.Empty });
            m_oDropDown.Show(this, new Point(0, Height));
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (var oBrush = new SolidBrush(m_oSelectedColor))
                e.Graphics.FillRectangle(oBrush, 4, Height - 8, Width - 8, 4);
        }
    }

    public enum FolderBrowserFolder { Desktop, MyComputer, MyDocuments, Personal }
    [Flags]
    public enum FolderBrowserStyles { None = 0, RestrictToFilesystem = 1, ShowTextBox = 2, NewDialogStyle = 4 }
    public enum FolderBrowserMessage { Initialized, SelChanged, ValidateFailed }
    public enum FolderBrowserCallbackSetState { None, SetSelectedPathAndCaption, SetStatusText, Enable }

    public class FolderBrowserCallbackEventArgs : EventArgs
    {
        public FolderBrowserCallbackEventArgs(IWin32Window oWindow, FolderBrowserMessage eMessage)
        {
            Window = oWindow;
            FolderBrowserMessage = eMessage;
        }

        public IWin32Window Window { get; }
        public FolderBrowserMessage FolderBrowserMessage { get; }
        public FolderBrowserCallbackSetState FolderBrowserCallbackSetState { get; set; }
        public string BrowseCallbackText { get; set; }
    }

    public delegate void FolderBrowserCallbackEventHandler(object sender, FolderBrowserCallbackEventArgs e);

    /// <summary>A folder picking dialog: a tree of the file system from StartLocation, whose
    /// callback may move the dialog and preselect a path.</summary>
    public class FolderBrowser : Component
    {
        public FolderBrowser()
        {
        }

        public FolderBrowser(IContainer oContainer)
        {
            oContainer.Add(this);
        }

        /// <summary>
        /// The event is raised only once, with Initialized, when the form is shown; this stub never
        /// sends SelChanged or ValidateFailed, unlike Syncfusion's FolderBrowser, which raises the
        /// callback as the selection changes.
        /// </summary>
        public event FolderBrowserCallbackEventHandler FolderBrowserCallback;

        public string Description { get; set; } = string.Empty;
        public FolderBrowserFolder StartLocation { get; set; }
        /// <summary>
        /// Style is stored but never read in this stub, so ShowTextBox and the other flags change
        /// nothing, unlike Syncfusion's FolderBrowser, which passes them on to the shell folder
        /// dialog.
        /// </summary>
        public FolderBrowserStyles Style { get; set; }
        public string DirectoryPath { get; private set; } = string.Empty;

        public DialogResult ShowDialog()
        {
            string sRoot = StartLocation == FolderBrowserFolder.MyDocuments || StartLocation == FolderBrowserFolder.Personal
                ? Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments)
                : Path.GetPathRoot(Environment.GetFolderPath(Environment.SpecialFolder.System)) ?? "/";
            using (var oForm = new Form { Text = Description, Size = new Size(360, 420), StartPosition = FormStartPosition.CenterParent, FormBorderStyle = FormBorderStyle.SizableToolWindow })
            {
                var oTree = new TreeView { Dock = DockStyle.Fill, HideSelection = false };
                var oOk = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Right };
                var oCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Dock = DockStyle.Right };
                var oButtons = new Panel { Dock = DockStyle.Bottom, Height = 28 };
                oButtons.Controls.AddRange(new Control[] { oOk, oCancel });
                oForm.Controls.Add(oTree);
                oForm.Controls.Add(new Label { Dock = DockStyle.Top, Text = Description, Height = 20 });
                oForm.Controls.Add(oButtons);
                oForm.AcceptButton = oOk;
                oForm.CancelButton = oCancel;
                oTree.BeforeExpand += (s, e) => Fill(e.Node);
                var oRoot = new TreeNode(sRoot) { Tag = sRoot };
                oRoot.Nodes.Add(string.Empty);
                oTree.Nodes.Add(oRoot);
                oTree.SelectedNode = oRoot;
                oForm.Shown += (s, e) =>
                {
                    var oArgs = new FolderBrowserCallbackEventArgs(oForm, FolderBrowserMessage.Initialized);
                    FolderBrowserCallback?.Invoke(this, oArgs);
                    if (oArgs.FolderBrowserCallbackSetState == FolderBrowserCallbackSetState.SetSelectedPathAndCaption && !string.IsNullOrEmpty(oArgs.BrowseCallbackText))
                        Select(oTree, oArgs.BrowseCallbackText);
                };
                DialogResult eResult = oForm.ShowDialog();
                if (eResult == DialogResult.OK && oTree.SelectedNode != null)
                    DirectoryPath = (string)oTree.SelectedNode.Tag;
                return eResult;
            }
        }

        private static void Fill(TreeNode oNode)
        {
            if (oNode.Nodes.Count != 1 || oNode.Nodes[0].Tag != null)
                return;
            oNode.Nodes.Clear();
            try
            {
                foreach (string sDir in Directory.GetDirectories((string)oNode.Tag).OrderBy(d => d))
                {
                    var oChild = new TreeNode(Path.GetFileName(sDir)) { Tag = sDir };
                    oChild.Nodes.Add(string.Empty);
                    oNode.Nodes.Add(oChild);
                }
            }
            catch (Exception)
            {
                // An unreadable folder shows no children.
            }
        }

        /// <summary>Expands the tree down to the deepest folder on the path and selects it.</summary>
        private static void Select(TreeView oTree, string sPath)
        {
            TreeNode oNode = oTree.Nodes[0];
            for (bool bFound = true; bFound;)
            {
                Fill(oNode);
                bFound = false;
                foreach (TreeNode oChild in oNode.Nodes)
                {
                    string sDir = (string)oChild.Tag;
                    if (sDir != null && sPath.StartsWith(sDir, StringComparison.OrdinalIgnoreCase)
                        && (sPath.Length == sDir.Length || sPath[sDir.Length] == Path.DirectorySeparatorChar))
                    {
                        oNode.Expand();
                        oNode = oChild;
                        bFound = true;
                        break;
                    }
                }
            }
            oTree.SelectedNode = oNode;
        }
    }

    public class CurrentRecordEventArgs : EventArgs
    {
        public CurrentRecordEventArgs(int iRecord)
        {
            Record = iRecord;
        }

        public int Record { get; }
    }

    public delegate void CurrentRecordChangedEventHandler(object sender, CurrentRecordEventArgs e);

    /// <summary>First/previous/next/last buttons around "Label [n] MaxLabel"; a change of the
    /// current record raises CurrentRecordChanged.</summary>
    public class RecordNavigationBar : UserControl
    {
        private readonly Label m_oLabel = new Label { AutoSize = true, TextAlign = ContentAlignment.MiddleRight, Dock = DockStyle.Left };
        private readonly TextBox m_oRecord = new TextBox { Width = 36, Dock = DockStyle.Left, TextAlign = HorizontalAlignment.Center };
        private readonly Label m_oMaxLabel = new Label { AutoSize = true, TextAlign = ContentAlignment.MiddleLeft, Dock = DockStyle.Left };
        private int m_iCurrent = 1;

        public event CurrentRecordChangedEventHandler CurrentRecordChanged;

        public RecordNavigationBar()
        {
            Button Make(string sText, Func<int> delTarget)
            {
                var oButton = new Button { Text = sText, Width = 24, Dock = DockStyle.Left, FlatStyle = FlatStyle.Flat };
                oButton.Click += (s, e) => CurrentRecord = delTarget();
                return oButton;
            }
            Controls.Add(Make(">|", () => MaxRecord));
            Controls.Add(Make(">", () => m_iCurrent + 1));
            Controls.Add(m_oMaxLabel);
            Controls.Add(m_oRecord);
            Controls.Add(m_oLabel);
            Controls.Add(Make("<", () => m_iCurrent - 1));
            Controls.Add(Make("|<", () => MinRecord));
            m_oRecord.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Enter && int.TryParse(m_oRecord.Text, out int i))
                    CurrentRecord = i;
            };
            m_oRecord.Text = m_iCurrent.ToString();
        }

        public int MinRecord { get; set; } = 1;
        public int MaxRecord { get; set; } = 1;
        public bool AllowAddNew { get; set; }
        public bool AllowStepIncrease { get; set; }
        public DisplayArrowButtons DisplayArrowButtons { get; set; }
        public string Label { get { return m_oLabel.Text; } set { m_oLabel.Text = value; } }
        public string MaxLabel { get { return m_oMaxLabel.Text; } set { m_oMaxLabel.Text = value; } }

        /// <summary>Kept within MinRecord..MaxRecord.</summary>
        public int CurrentRecord
        {
            get { return m_iCurrent; }
            set
            {
                int i = Math.Max(MinRecord, Math.Min(MaxRecord, value));
                m_oRecord.Text = i.ToString();
                if (i == m_iCurrent)
                    return;
                m_iCurrent = i;
                CurrentRecordChanged?.Invoke(this, new CurrentRecordEventArgs(i));
            }
        }
    }
}
