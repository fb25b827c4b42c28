// Stand-in for Syncfusion.Windows.Forms.Tools.XPMenus (BarItem, ParentBarItem, PopupMenu,
// MainFrameBarManager, PopupMenusManager): bar items are kept as a model, and a popup menu shows
// them in a ContextMenuStrip built when it opens, so their Click events fire. Written from the
// callers in 007, 008 and 011.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Tools.XPMenus
{
    public class BarItem : Component
    {
        public event EventHandler Click;

        public BarItem()
        {
        }

        public BarItem(string sText, EventHandler delClick)
        {
            Text = sText;
            Click += delClick;
        }

        public string Text { get; set; } = string.Empty;
        public string ID { get; set; }
        public object Tag { get; set; }
        public bool Enabled { get; set; } = true;
        public bool Visible { get; set; } = true;
        public bool Checked { get; set; }
        public int CategoryIndex { get; set; }
        public Font CustomTextFont { get; set; }
        public int ImageIndex { get; set; } = -1;
        public ImageList ImageList { get; set; }
        public string ShortcutText { get; set; } = string.Empty;
        public bool ShowToolTipInPopUp { get; set; }
        public bool ShowMnemonicUnderlinesAlways { get; set; }
        public Color MetroColor { get; set; }

        public void PerformClick()
        {
            Click?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>The menu entry showing this item now.</summary>
        internal virtual ToolStripItem CreateMenuItem()
        {
            var oItem = new ToolStripMenuItem(Text) { Enabled = Enabled, Checked = Checked, ShortcutKeyDisplayString = ShortcutText };
            if (CustomTextFont != null)
                oItem.Font = CustomTextFont;
            if (ImageList != null && ImageIndex >= 0 && ImageIndex < ImageList.Images.Count)
                oItem.Image = ImageList.Images[ImageIndex];
            oItem.Click += (s, e) => PerformClick();
            return oItem;
        }
    }

    public class BarItems : CollectionBase
    {
        public BarItem this[int index] => (BarItem)List[index];
        public int Add(BarItem oItem) => List.Add(oItem);
        public int IndexOf(BarItem oItem) => List.IndexOf(oItem);

        public void AddRange(BarItem[] aoItems)
        {
            foreach (BarItem o in aoItems)
                List.Add(o);
        }

        public void AddRange(BarItems cItems)
        {
            foreach (BarItem o in cItems)
                List.Add(o);
        }

        /// <summary>The first item with this text or ID from the given index on (-1: from the
        /// start), or null.</summary>
        public BarItem FindItem(string sText, int iStart)
        {
            for (int i = Math.Max(0, iStart); i < List.Count; i++)
                if (this[i].Text == sText || this[i].ID == sText)
                    return this[i];
            return null;
        }
    }

    public class ParentBarItem : BarItem
    {
        /// <summary>Raised before the item's sub-menu opens; a cancel keeps it empty.</summary>
        public event CancelEventHandler BeforePopup;

        public ParentBarItem()
        {
        }

        public ParentBarItem(string sText)
        {
            Text = sText;
        }

        public BarItems Items { get; } = new BarItems();

        /// <summary>Indices of the items a separator goes before.</summary>
        public ArrayList SeparatorIndices { get; } = new ArrayList();

        public void BeginGroupAt(BarItem oItem)
        {
            int i = Items.IndexOf(oItem);
            if (i >= 0 && !SeparatorIndices.Contains(i))
                SeparatorIndices.Add(i);
        }

        internal bool OnBeforePopup()
        {
            var e = new CancelEventArgs();
            BeforePopup?.Invoke(this, e);
            return !e.Cancel;
        }

        internal void FillMenu(ToolStripItemCollection cItems)
        {
            for (int i = 0; i < Items.Count; i++)
            {
                if (!Items[i].Visible)
                    continue;
                if (SeparatorIndices.Contains(i) && cItems.Count > 0)
                    cItems.Add(new ToolStripSeparator());
                cItems.Add(Items[i].CreateMenuItem());
            }
        }

        internal override ToolStripItem CreateMenuItem()
        {
            var oItem = (ToolStripMenuItem)base.CreateMenuItem();
            oItem.DropDownItems.Add(new ToolStripSeparator());
            oItem.DropDownOpening += (s, e) =>
            {
                oItem.DropDownItems.Clear();
                if (OnBeforePopup())
                    FillMenu(oItem.DropDownItems);
            };
            return oItem;
        }
    }

    /// <summary>A context menu of its ParentBarItem's items.</summary>
    public class PopupMenu : Component
    {
        private ContextMenuStrip m_oStrip;

        public event CancelMouseEventHandler BeforePopup;

        public PopupMenu()
        {
        }

        public PopupMenu(IContainer oContainer)
        {
            oContainer.Add(this);
        }

        public ParentBarItem ParentBarItem { get; set; }

        public void Show(Control oControl, Point oLocation)
        {
            var e = new CancelMouseEventArgs(new MouseEventArgs(MouseButtons.Right, 1, oLocation.X, oLocation.Y, 0));
            BeforePopup?.Invoke(this, e);
            if (e.Cancel || ParentBarItem == null || !ParentBarItem.OnBeforePopup())
                return;
            m_oStrip?.Dispose();
            m_oStrip = new ContextMenuStrip();
            ParentBarItem.FillMenu(m_oStrip.Items);
            m_oStrip.Show(oControl, oLocation);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                m_oStrip?.Dispose();
            base.Dispose(disposing);
        }
    }

    /// <summary>Keeps the form's bar items and their categories.</summary>
    public class MainFrameBarManager : Component, ISupportInitialize
    {
        /// <summary>
        /// This stub only records the form and keeps the items, whereas Syncfusion's
        /// MainFrameBarManager shows its bars on that form. Here no bar appears, and
        /// BarPositionInfo, Style and ResetCustomization are only stored.
        /// </summary>
        public MainFrameBarManager(Form oForm)
        {
            Form = oForm;
        }

        public Form Form { get; set; }
        public BarItems Items { get; } = new BarItems();
        public StringCollection Categories { get; } = new StringCollection();
        public MemoryStream BarPositionInfo { get; set; }
        public string CurrentBaseFormType { get; set; }
        public Font Font { get; set; }
        public bool ResetCustomization { get; set; }
        public VisualStyle Style { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    /// <summary>Shows a control's popup menu on a right click.</summary>
    public class PopupMenusManager : Component
    {
        private readonly Dictionary<Control, PopupMenu> m_cMenus = new Dictionary<Control, PopupMenu>();

        public PopupMenusManager(IContainer oContainer)
        {
            oContainer.Add(this);
        }

        public Form ParentForm { get; set; }

        public void SetXPContextMenu(Control oControl, PopupMenu oMenu)
        {
            if (!m_cMenus.ContainsKey(oControl))
                oControl.MouseUp += Control_MouseUp;
            m_cMenus[oControl] = oMenu;
        }

        private void Control_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right && m_cMenus.TryGetValue((Control)sender, out PopupMenu oMenu) && oMenu != null)
                oMenu.Show((Control)sender, e.Location);
        }
    }
}
