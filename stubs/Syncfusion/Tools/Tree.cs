// Stand-in for Syncfusion.Windows.Forms.Tools trees (TreeViewAdv, TreeNodeAdv and collection,
// sub-items, styles, event args) and the MultiColumnTreeView namespace (MultiColumnTreeView,
// TreeColumnAdv...). The tree keeps its own node model and mirrors it into a WinForms TreeView;
// the multi-column tree draws each node's sub-items in its columns (and, without ShowCheckBoxes,
// the check boxes of the nodes that show one). Written from the callers in
// 005, 008 and 011.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Syncfusion.Collections;
using Syncfusion.Drawing;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>The look of nodes, sub-items or columns; the colour members are kept for the
    /// check and option marks.</summary>
    public class TreeNodeAdvStyleInfo
    {
        internal TreeNodeAdv Owner;
        private Font m_oFont;
        private Color m_oTextColor = Color.Empty;
        private BrushInfo m_oBackground;

        public Font Font
        {
            get { return m_oFont ?? Owner?.TreeView?.Font ?? Control.DefaultFont; }
            set { m_oFont = value; if (Owner != null) Owner.View.NodeFont = value; }
        }

        public Color TextColor
        {
            get { return m_oTextColor; }
            set { m_oTextColor = value; if (Owner != null) Owner.View.ForeColor = value; }
        }

        public BrushInfo Background
        {
            get { return m_oBackground; }
            set { m_oBackground = value; if (Owner != null) Owner.View.BackColor = value?.BackColor ?? Color.Empty; }
        }

        public bool ShowCheckBox { get; set; }
        public bool InteractiveCheckBox { get; set; }
        public bool EnsureDefaultOptionedChild { get; set; }
        /// <summary>
        /// This stub only keeps these colours and never paints with them, whereas Syncfusion's tree
        /// draws its check and option marks in them.
        /// </summary>
        public Color CheckColor { get; set; }
        public Color DisabledCheckColor { get; set; }
        public Color HoverCheckColor { get; set; }
        public Color IntermediateCheckColor { get; set; }
        public Color IntermediateDisabledCheckColor { get; set; }
        public Color IntermediateHoverCheckColor { get; set; }
        public Color OptionButtonColor { get; set; }
        public Color DisabledOptionButtonColor { get; set; }
        public Color HoverOptionButtonColor { get; set; }
        public Color SelectedOptionButtonColor { get; set; }
    }

    public class StyleNamePair
    {
        public StyleNamePair(string sName, object oStyle)
        {
            Name = sName;
            Style = oStyle;
        }

        public string Name { get; }
        public object Style { get; }
    }

    public class StyleNamePairCollection : List<StyleNamePair>
    {
    }

    /// <summary>The theme of a tree: line colour and node marks.</summary>
    public class TreeViewAdvVisualStyle
    {
        public Color LineColor { get; set; }
        public TreeNodeAdvStyleInfo TreeNodeAdvStyle { get; } = new TreeNodeAdvStyleInfo();
    }

    public class TreeNodeAdvSubItem
    {
        public TreeNodeAdvSubItem()
        {
        }

        public TreeNodeAdvSubItem(string sText)
        {
            Text = sText;
        }

        public string Text { get; set; } = string.Empty;
        public object Tag { get; set; }
        public string HelpText { get; set; }
        public StringAlignment Alignment { get; set; } = StringAlignment.Near;
        public BrushInfo Background { get; set; }
        public Font Font { get; set; }
        public Color TextColor { get; set; } = Color.Empty;
        public int[] RightImageIndices { get; set; } = new int[0];
    }

    public class TreeNodeAdvSubItemCollection : List<TreeNodeAdvSubItem>
    {
    }

    /// <summary>The check box of a node: left of its text where the view draws the boxes, at the
    /// start of its text where the multi-column tree draws them itself.</summary>
    public class TreeNodeAdvCheckBox
    {
        private readonly TreeNodeAdv m_oNode;

        internal TreeNodeAdvCheckBox(TreeNodeAdv oNode)
        {
            m_oNode = oNode;
        }

        public Rectangle Bounds
        {
            get
            {
                Rectangle r = m_oNode.Bounds;
                return new Rectangle(m_oNode.TreeView?.CheckBoxes == false ? r.Left : r.Left - r.Height - 2, r.Top, r.Height, r.Height);
            }
        }
    }

    public class TreeNodeAdv
    {
        internal readonly TreeNode View;
        internal TreeViewAdv m_oTree;
        internal bool m_bVisible = true;
        private CheckState m_eCheckState = CheckState.Unchecked;
        private TreeNodeAdvStyleInfo m_oNodeStyle;
        private bool m_bShowCheckBox;

        public event EventHandler CheckStateChanged;

        public TreeNodeAdv() : this(string.Empty)
        {
        }

        public TreeNodeAdv(string sText)
        {
            View = new TreeNode(sText) { Tag = this };
            Nodes = new TreeNodeAdvCollection(this);
            CheckBox = new TreeNodeAdvCheckBox(this);
        }

        public TreeNodeAdvCollection Nodes { get; }
        public TreeNodeAdv Parent { get; internal set; }
        public TreeNodeAdvCheckBox CheckBox { get; }
        public TreeNodeAdvSubItemCollection SubItems { get; } = new TreeNodeAdvSubItemCollection();
        public TreeNodeAdvStyleInfo ChildStyle { get; } = new TreeNodeAdvStyleInfo();
        public object Tag { get; set; }
        public string HelpText { get; set; }
        /// <summary>Whether the node's tick is linked with its children's and parents' (as callers set it where they want that).</summary>
        public bool InteractiveCheckBox { get; set; }
        public bool ShowPlusMinus { get; set; } = true;
        public bool LabelEdit { get; set; } = true;
        public Color OptionButtonColor { get; set; }

        public TreeViewAdv TreeView
        {
            get { return m_oTree ?? Parent?.TreeView; }
            set { m_oTree = value; }
        }

        internal bool IsRoot => Parent == null && m_oTree != null && m_oTree.Root == this;

        public string Text
        {
            get { return View.Text; }
            set { View.Text = value; }
        }

        /// <summary>Texts from the first level under the root down to this node, joined by '\'.</summary>
        public string FullPath
        {
            get
            {
                if (Parent == null || Parent.IsRoot)
                    return Text;
                return Parent.FullPath + "\\" + Text;
            }
        }

        public TreeNodeAdvStyleInfo NodeStyle => m_oNodeStyle ?? (m_oNodeStyle = new TreeNodeAdvStyleInfo { Owner = this });

        public bool HasChildren => Nodes.Count > 0;
        public bool HasNodes => Nodes.Count > 0;
        public Rectangle Bounds => View.Bounds;

        public bool ShowCheckBox
        {
            get { return m_bShowCheckBox; }
            set
            {
                m_bShowCheckBox = value;
                if (value && TreeView != null)
                    TreeView.NodeShowsCheckBox();
            }
        }

        public CheckState CheckState
        {
            get { return m_eCheckState; }
            set
            {
                if (m_eCheckState == value)
                    return;
                m_eCheckState = value;
                if (View.Checked != (value == CheckState.Checked))
                {
                    TreeView?.BeginCheckSync();
                    View.Checked = value == CheckState.Checked;
                    TreeView?.EndCheckSync();
                }
                // The node's linked ticks settle before its own change reaches CheckedNodes, so
                // whoever watches that collection sees the whole tree's ticks.
                CheckStateChanged?.Invoke(this, EventArgs.Empty);
                TreeView?.NodeCheckChanged(this);
            }
        }

        public bool Checked
        {
            get { return m_eCheckState == CheckState.Checked; }
            set { CheckState = value ? CheckState.Checked : CheckState.Unchecked; }
        }

        public bool Expanded
        {
            get { return View.IsExpanded; }
            set { if (value) View.Expand(); else View.Collapse(); }
        }

        public void Expand() => View.Expand();
        public void ExpandAll() => View.ExpandAll();
        public void CollapseAll() => View.Collapse(false);

        public void RecalculateAllDimensions()
        {
            TreeView?.Invalidate();
        }

        /// <summary>The WinForms collection this node's children are shown in.</summary>
        internal TreeNodeCollection ChildViews => IsRoot && !m_bVisible ? m_oTree.BaseNodes : View.Nodes;

        /// <summary>A hidden node keeps its place in the model but leaves the view.</summary>
        public bool Visible
        {
            get { return m_bVisible; }
            set
            {
                if (m_bVisible == value)
                    return;
                if (IsRoot)
                {
                    TreeNodeCollection cFrom = ChildViews;
                    var aoViews = cFrom.Cast<TreeNode>().ToArray();
                    cFrom.Clear();
                    m_bVisible = value;
                    ChildViews.AddRange(aoViews);
                    if (value)
                        m_oTree.BaseNodes.Add(View);
                    else
                        View.Remove();
                    return;
                }
                m_bVisible = value;
                if (Parent == null)
                    return;
                if (value)
                    Parent.ChildViews.Insert(Parent.Nodes.VisibleIndexOf(this), View);
                else
                    View.Remove();
            }
        }
    }

    public class TreeNodeAdvCollection : IEnumerable
    {
        private readonly TreeNodeAdv m_oOwner;
        private readonly List<TreeNodeAdv> m_cNodes = new List<TreeNodeAdv>();

        internal TreeNodeAdvCollection(TreeNodeAdv oOwner)
        {
            m_oOwner = oOwner;
        }

        public TreeNodeAdv this[int index] => m_cNodes[index];
        public int Count => m_cNodes.Count;
        public IEnumerator GetEnumerator() => m_cNodes.GetEnumerator();
        public int IndexOf(TreeNodeAdv oNode) => m_cNodes.IndexOf(oNode);
        public bool Contains(TreeNodeAdv oNode) => m_cNodes.Contains(oNode);

        internal int VisibleIndexOf(TreeNodeAdv oNode)
        {
            return m_cNodes.TakeWhile(n => n != oNode).Count(n => n.m_bVisible);
        }

        public int Add(TreeNodeAdv oNode)
        {
            Insert(m_cNodes.Count, oNode);
            return m_cNodes.Count - 1;
        }

        public void AddRange(TreeNodeAdv[] aoNodes)
        {
            foreach (TreeNodeAdv n in aoNodes)
                Add(n);
        }

        public void Insert(int index, TreeNodeAdv oNode)
        {
            oNode.Parent?.Nodes.Remove(oNode);
            oNode.Parent = m_oOwner;
            m_cNodes.Insert(index, oNode);
            if (m_oOwner.ChildStyle.ShowCheckBox)
                oNode.ShowCheckBox = true;
            if (oNode.m_bVisible)
                m_oOwner.ChildViews.Insert(VisibleIndexOf(oNode), oNode.View);
            TreeViewAdv oTree = m_oOwner.TreeView;
            if (oTree != null)
            {
                if (oNode.ShowCheckBox)
                    oTree.NodeShowsCheckBox();
                oTree.BeginCheckSync();
                oNode.View.Checked = oNode.Checked;
                oTree.EndCheckSync();
                if (oNode.Checked)
                    oTree.NodeCheckChanged(oNode);
            }
        }

        public void Remove(TreeNodeAdv oNode)
        {
            if (!m_cNodes.Remove(oNode))
                return;
            oNode.View.Remove();
            oNode.TreeView?.NodeRemoved(oNode);
            oNode.Parent = null;
        }

        public void Clear()
        {
            foreach (TreeNodeAdv n in m_cNodes.ToArray())
                Remove(n);
        }

        /// <summary>Sorts by text, in the model and in the view.</summary>
        public void Sort()
        {
            m_cNodes.Sort((a, b) => string.Compare(a.Text, b.Text, StringComparison.CurrentCultureIgnoreCase));
            foreach (TreeNodeAdv n in m_cNodes.Where(n => n.m_bVisible))
                n.View.Remove();
            m_oOwner.ChildViews.AddRange(m_cNodes.Where(n => n.m_bVisible).Select(n => n.View).ToArray());
        }

        /// <summary>The index of the node with this text in a sorted collection, or the
        /// complement of where it would go.</summary>
        public int BinarySearch(string sText)
        {
            int iLow = 0, iHigh = m_cNodes.Count - 1;
            while (iLow <= iHigh)
            {
                int iMid = (iLow + iHigh) / 2;
                int i = string.Compare(m_cNodes[iMid].Text, sText, StringComparison.CurrentCultureIgnoreCase);
                if (i == 0)
                    return iMid;
                if (i < 0)
                    iLow = iMid + 1;
                else
                    iHigh = iMid - 1;
            }
            return ~iLow;
        }
    }

    public class TreeViewAdvCancelableNodeEventArgs : CancelEventArgs
    {
        public TreeViewAdvCancelableNodeEventArgs(TreeNodeAdv oNode)
        {
            Node = oNode;
        }

        public TreeNodeAdv Node { get; }
    }

    public class TreeNodeAdvBeforeEditEventArgs : CancelEventArgs
    {
        public TreeNodeAdvBeforeEditEventArgs(TreeNodeAdv oNode, TextBox oTextBox)
        {
            Node = oNode;
            TextBox = oTextBox;
        }

        public TreeNodeAdv Node { get; }
        public TextBox TextBox { get; }
    }

    public class TreeViewAdv : TreeView, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }

        private int m_iCheckSync;
        private TextBox m_oEditor;
        private TreeNodeAdv m_oEditNode;
        private PopupControlContainer m_oToolTip;
        private PopupControlContainer m_oHelpText;

        public new event EventHandler AfterSelect;

        public TreeViewAdv()
        {
            Root = CreateRoot();
            Root.m_oTree = this;
            Root.m_bVisible = false;
            HideSelection = false;
        }

        protected virtual TreeNodeAdv CreateRoot() => new TreeNodeAdv();

        /// <summary>Ends a BeginUpdate; with bUpdate the tree repaints at once.</summary>
        public void EndUpdate(bool bUpdate)
        {
            EndUpdate();
            if (bUpdate)
                Refresh();
        }

        public TreeNodeAdv Root { get; }
        public new TreeNodeAdvCollection Nodes => Root.Nodes;
        internal TreeNodeCollection BaseNodes => base.Nodes;
        public ArrayListExt CheckedNodes { get; } = new ArrayListExt();
        public StyleNamePairCollection BaseStylePairs { get; } = new StyleNamePairCollection();
        public new bool LabelEdit { get; set; }
        public Color MetroColor { get; set; }
        public Color SelectedNodeForeColor { get; set; }
        public Color InactiveSelectedNodeForeColor { get; set; }
        public Size BeforeTouchSize { get { return Size; } set { Size = value; } }
        public TreeViewAdvVisualStyle ThemeStyle { get; set; }

        public PopupControlContainer ToolTipControl => m_oToolTip ?? (m_oToolTip = new PopupControlContainer { BackColor = SystemColors.Info, BorderStyle = BorderStyle.FixedSingle });
        public PopupControlContainer HelpTextControl => m_oHelpText ?? (m_oHelpText = new PopupControlContainer { BackColor = SystemColors.Info, BorderStyle = BorderStyle.FixedSingle });

        public new TreeNodeAdv SelectedNode
        {
            get { return base.SelectedNode?.Tag as TreeNodeAdv; }
            set { base.SelectedNode = value?.View; }
        }

        /// <summary>
        /// In this stub the list never holds more than the selected node, whereas Syncfusion's
        /// TreeViewAdv can select several nodes at once. Each read also builds a new list, so
        /// adding to it selects nothing.
        /// </summary>
        public ArrayList SelectedNodes => new ArrayList(SelectedNode == null ? new object[0] : new object[] { SelectedNode });

        /// <summary>The node being edited, else the selected one.</summary>
        public TreeNodeAdv ActiveNode => m_oEditNode ?? SelectedNode;

        public TreeNodeAdv PointToNode(Point oPoint) => GetNodeAt(oPoint)?.Tag as TreeNodeAdv;

        /// <summary>The view shows check boxes (on every node) once a node shows one.</summary>
        internal virtual void NodeShowsCheckBox() => CheckBoxes = true;

        internal void BeginCheckSync() => m_iCheckSync++;
        internal void EndCheckSync() => m_iCheckSync--;

        internal void NodeCheckChanged(TreeNodeAdv oNode)
        {
            if (oNode.Checked && !CheckedNodes.Contains(oNode))
                CheckedNodes.Add(oNode);
            else if (!oNode.Checked && CheckedNodes.Contains(oNode))
                CheckedNodes.Remove(oNode);
        }

        internal void NodeRemoved(TreeNodeAdv oNode)
        {
            if (CheckedNodes.Contains(oNode))
                CheckedNodes.Remove(oNode);
            foreach (TreeNodeAdv n in oNode.Nodes)
                NodeRemoved(n);
        }

        protected override void OnAfterCheck(TreeViewEventArgs e)
        {
            base.OnAfterCheck(e);
            if (m_iCheckSync == 0 && e.Node.Tag is TreeNodeAdv oNode)
                oNode.Checked = e.Node.Checked;
        }

        protected override void OnAfterSelect(TreeViewEventArgs e)
        {
            base.OnAfterSelect(e);
            AfterSelect?.Invoke(this, e);
        }

        protected override void OnBeforeExpand(TreeViewCancelEventArgs e)
        {
            base.OnBeforeExpand(e);
            var oArgs = new TreeViewAdvCancelableNodeEventArgs(e.Node.Tag as TreeNodeAdv) { Cancel = e.Cancel };
            OnBeforeExpand(oArgs);
            e.Cancel = oArgs.Cancel;
        }

        protected virtual void OnBeforeExpand(TreeViewAdvCancelableNodeEventArgs e)
        {
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.KeyCode == Keys.F2 && LabelEdit && SelectedNode != null)
                BeginEdit(SelectedNode);
        }

        /// <summary>Edits the node's text in a text box over it: Enter keeps the text, Escape
        /// drops it, leaving the box keeps it.</summary>
        public void BeginEdit(TreeNodeAdv oNode)
        {
            EndEdit(true);
            if (!oNode.LabelEdit)
                return;
            var oEditor = new TextBox { Text = oNode.Text, Bounds = oNode.Bounds, BorderStyle = BorderStyle.FixedSingle };
            oEditor.Width = Math.Max(oEditor.Width + 40, 80);
            var e = new TreeNodeAdvBeforeEditEventArgs(oNode, oEditor);
            m_oEditor = oEditor;
            m_oEditNode = oNode;
            OnBeforeEdit(e);
            if (e.Cancel)
            {
                m_oEditor = null;
                m_oEditNode = null;
                oEditor.Dispose();
                return;
            }
            oEditor.KeyDown += (s, k) =>
            {
                if (k.KeyCode == Keys.Enter || k.KeyCode == Keys.Escape)
                {
                    k.SuppressKeyPress = true;
                    EndEdit(k.KeyCode == Keys.Escape);
                }
            };
            oEditor.Leave += (s, a) => EndEdit(false);
            Controls.Add(oEditor);
            oEditor.Focus();
            oEditor.SelectAll();
        }

        protected virtual void OnBeforeEdit(TreeNodeAdvBeforeEditEventArgs e)
        {
        }

        public virtual void EndEdit(bool bCancel)
        {
            TextBox oEditor = m_oEditor;
            if (oEditor == null)
                return;
            m_oEditor = null;
            if (!bCancel)
                m_oEditNode.Text = oEditor.Text;
            m_oEditNode = null;
            Controls.Remove(oEditor);
            oEditor.Dispose();
            Focus();
        }
    }
}

namespace Syncfusion.Windows.Forms.Tools.MultiColumnTreeView
{
    /// <summary>A multi-column tree node: its collections and parent are typed as such.</summary>
    public class TreeNodeAdv : Syncfusion.Windows.Forms.Tools.TreeNodeAdv
    {
        private static bool s_bLinkingChecks;

        public TreeNodeAdv()
        {
            Nodes = new TreeNodeAdvCollection(base.Nodes);
            CheckStateChanged += LinkChecks;
        }

        public TreeNodeAdv(string sText) : base(sText)
        {
            Nodes = new TreeNodeAdvCollection(base.Nodes);
            CheckStateChanged += LinkChecks;
        }

        /// <summary>An interactive check box ticks or clears the node's children with it, and its
        /// parents show whether all, none or some of their children are ticked.</summary>
        private void LinkChecks(object oSender, EventArgs e)
        {
            if (s_bLinkingChecks || !InteractiveCheckBox)
                return;
            s_bLinkingChecks = true;
            try
            {
                if (CheckState != CheckState.Indeterminate)
                    SetChildren(this, CheckState);
                ShowInParents();
            }
            finally
            {
                s_bLinkingChecks = false;
            }
        }

        /// <summary>The parents show whether all, none or some of their children are ticked; also
        /// run when the node joins them (an unticked session added beside a ticked one).</summary>
        internal void ShowInParents()
        {
            for (TreeNodeAdv oParent = Parent; oParent != null && !oParent.IsRoot && oParent.InteractiveCheckBox; oParent = oParent.Parent)
            {
                var aeStates = oParent.Nodes.Cast<TreeNodeAdv>().Select(n => n.CheckState).Distinct().ToList();
                oParent.CheckState = aeStates.Count == 1 ? aeStates[0] : CheckState.Indeterminate;
            }
        }

        private static void SetChildren(TreeNodeAdv oNode, CheckState eState)
        {
            foreach (TreeNodeAdv oChild in oNode.Nodes)
            {
                if (!oChild.InteractiveCheckBox)
                    continue;
                oChild.CheckState = eState;
                SetChildren(oChild, eState);
            }
        }

        public TreeNodeAdv(TreeNodeAdvSubItem[] aoSubItems) : this()
        {
            SubItems.AddRange(aoSubItems);
        }

        public new TreeNodeAdvCollection Nodes { get; }
        public new TreeNodeAdv Parent => base.Parent as TreeNodeAdv;
    }

    public class TreeNodeAdvCollection : IEnumerable
    {
        private readonly Syncfusion.Windows.Forms.Tools.TreeNodeAdvCollection m_cNodes;

        internal TreeNodeAdvCollection(Syncfusion.Windows.Forms.Tools.TreeNodeAdvCollection cNodes)
        {
            m_cNodes = cNodes;
        }

        public TreeNodeAdv this[int index] => (TreeNodeAdv)m_cNodes[index];
        public int Count => m_cNodes.Count;
        public IEnumerator GetEnumerator() => m_cNodes.GetEnumerator();
        public int Add(TreeNodeAdv oNode)
        {
            int i = m_cNodes.Add(oNode);
            oNode.ShowInParents();
            return i;
        }

        public void AddRange(TreeNodeAdv[] aoNodes) => m_cNodes.AddRange(aoNodes);
        public void Insert(int index, TreeNodeAdv oNode) => m_cNodes.Insert(index, oNode);
        public void Remove(TreeNodeAdv oNode) => m_cNodes.Remove(oNode);
        public void Clear() => m_cNodes.Clear();
        public int IndexOf(TreeNodeAdv oNode) => m_cNodes.IndexOf(oNode);
        public bool Contains(TreeNodeAdv oNode) => m_cNodes.Contains(oNode);
    }

    public class TreeNodeAdvStyleInfo : Syncfusion.Windows.Forms.Tools.TreeNodeAdvStyleInfo
    {
    }

    public class TreeNodeAdvSubItemStyleInfo : Syncfusion.Windows.Forms.Tools.TreeNodeAdvStyleInfo
    {
    }

    public class TreeColumnAdvStyleInfo : Syncfusion.Windows.Forms.Tools.TreeNodeAdvStyleInfo
    {
    }

    public class StyleNamePair : Syncfusion.Windows.Forms.Tools.StyleNamePair
    {
        public StyleNamePair(string sName, object oStyle) : base(sName, oStyle)
        {
        }
    }

    public class MultiColumnTreeViewVisualStyle : TreeViewAdvVisualStyle
    {
    }

    public class TreeColumnAdv
    {
        public TreeColumnAdv()
        {
        }

        public TreeColumnAdv(string sText)
        {
            Text = sText;
        }

        public string Text { get; set; } = string.Empty;
        public int Width { get; set; } = 100;
        public Font Font { get; set; }
        public bool Highlighted { get; set; }
        public StringAlignment HorizontalAlignment { get; set; }
    }

    public class TreeColumnAdvCollection : CollectionBase
    {
        public TreeColumnAdv this[int index] => (TreeColumnAdv)List[index];
        public int Add(TreeColumnAdv oColumn) => List.Add(oColumn);

        public void AddRange(TreeColumnAdv[] aoColumns)
        {
            foreach (TreeColumnAdv c in aoColumns)
                List.Add(c);
        }
    }

    public class TreeViewColumnSelectedChangedEventArgs : EventArgs
    {
        public TreeViewColumnSelectedChangedEventArgs(TreeColumnAdv oColumn)
        {
            Column = oColumn;
        }

        public TreeColumnAdv Column { get; }
    }

    public delegate void TreeColumnChangedEventHandler(object sender, TreeViewColumnSelectedChangedEventArgs e);

    /// <summary>A tree whose first column holds the node text and whose other columns hold the
    /// node's sub-items.</summary>
    public class MultiColumnTreeView : TreeViewAdv
    {
        /// <summary>
        /// This stub never raises this event and draws no column header row at all, whereas
        /// Syncfusion's MultiColumnTreeView shows a header above its columns.
        /// </summary>
        public event TreeColumnChangedEventHandler ColumnHighlighted;

        public MultiColumnTreeView()
        {
            DrawMode = TreeViewDrawMode.OwnerDrawText;
        }

        protected override Syncfusion.Windows.Forms.Tools.TreeNodeAdv CreateRoot() => new TreeNodeAdv();

        /// <summary>Without ShowCheckBoxes the tree draws the boxes of the nodes that show one itself.</summary>
        internal override void NodeShowsCheckBox() => Invalidate();

        /// <summary>A press on a node selects it (before Click, as the tree it stands for does);
        /// a press on a box the tree draws itself toggles its node.</summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            var oNode = PointToNode(e.Location);
            if (e.Button == MouseButtons.Left && oNode != null)
            {
                base.SelectedNode = oNode;
                if (!CheckBoxes && oNode.ShowCheckBox && oNode.CheckBox.Bounds.Contains(e.Location))
                    oNode.Checked = !oNode.Checked;
            }
            base.OnMouseDown(e);
        }

        public new TreeNodeAdv Root => (TreeNodeAdv)base.Root;
        public new TreeNodeAdvCollection Nodes => Root.Nodes;

        public new TreeNodeAdv SelectedNode
        {
            get { return base.SelectedNode as TreeNodeAdv; }
            set { base.SelectedNode = value; }
        }

        public Border3DStyle Border3DStyle { get; set; }
        public TreeColumnAdvCollection Columns { get; } = new TreeColumnAdvCollection();
        public bool InteractiveCheckBoxes { get; set; } = true;
        public bool ShowCheckBoxes { get { return CheckBoxes; } set { CheckBoxes = value; } }
        public bool AutoAdjustMultiLineHeight { get; set; }
        public BrushInfo ColumnsHeaderBackground { get; set; }
        public int GutterSpace { get; set; }
        public ImageList RightImageList { get; set; }
        public ImageList NodeStateImageList { get; set; }
        public int DefaultExpandImageIndex { get; set; } = -1;
        public int DefaultCollapseImageIndex { get; set; } = -1;
        public bool EnableIntelliMouse { get; set; }
        public OfficeScrollBars GridOfficeScrollBars { get; set; }
        public bool MetroScrollBars { get; set; }
        public bool TransparentControls { get; set; }
        public Border3DSide Border { get; set; }
        public new MultiColumnTreeViewVisualStyle ThemeStyle { get; set; }

        protected override void OnDrawNode(DrawTreeNodeEventArgs e)
        {
            var oNode = e.Node.Tag as Syncfusion.Windows.Forms.Tools.TreeNodeAdv;
            if (oNode == null || Columns.Count == 0 || e.Bounds.IsEmpty)
            {
                e.DrawDefault = true;
                return;
            }
            bool bSelected = (e.State & TreeNodeStates.Selected) != 0;
            Color oFore = bSelected ? SystemColors.HighlightText : (e.Node.ForeColor.IsEmpty ? ForeColor : e.Node.ForeColor);
            int iRight = Columns[0].Width;
            var r = Rectangle.FromLTRB(e.Bounds.Left, e.Bounds.Top, Math.Max(e.Bounds.Left, iRight), e.Bounds.Bottom);
            if (bSelected)
                e.Graphics.FillRectangle(SystemBrushes.Highlight, r);
            if (!CheckBoxes && oNode.ShowCheckBox)
            {
                var rBox = new Rectangle(r.Left, r.Top, e.Bounds.Height, e.Bounds.Height);
                ControlPaint.DrawCheckBox(e.Graphics, Rectangle.Inflate(rBox, -2, -2), oNode.Checked ? ButtonState.Checked | ButtonState.Flat : ButtonState.Flat);
                r = Rectangle.FromLTRB(Math.Min(rBox.Right + 2, r.Right), r.Top, r.Right, r.Bottom);
            }
            TextRenderer.DrawText(e.Graphics, e.Node.Text, e.Node.NodeFont ?? Font, r, oFore, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            for (int i = 0; i < oNode.SubItems.Count && i + 1 < Columns.Count; i++)
            {
                TreeNodeAdvSubItem oItem = oNode.SubItems[i];
                var rItem = new Rectangle(iRight, e.Bounds.Top, Columns[i + 1].Width, e.Bounds.Height);
                iRight += Columns[i + 1].Width;
                // A selected row is highlighted in every column, as its text is drawn in the highlight's colour.
                if (bSelected)
                    e.Graphics.FillRectangle(SystemBrushes.Highlight, rItem);
                else
                    oItem.Background?.Fill(e.Graphics, rItem);
                TextFormatFlags eAlign = oItem.Alignment == StringAlignment.Center ? TextFormatFlags.HorizontalCenter
                    : oItem.Alignment == StringAlignment.Far ? TextFormatFlags.Right : TextFormatFlags.Left;
                TextRenderer.DrawText(e.Graphics, oItem.Text, oItem.Font ?? e.Node.NodeFont ?? Font, rItem,
                    oItem.TextColor.IsEmpty ? oFore : oItem.TextColor, eAlign | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
                if (RightImageList != null)
                    foreach (int ix in oItem.RightImageIndices.Where(ix => ix >= 0 && ix < RightImageList.Images.Count))
                        e.Graphics.DrawImage(RightImageList.Images[ix], rItem.Right - RightImageList.ImageSize.Width, rItem.Top);
            }
        }
    }
}
