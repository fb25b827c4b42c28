using System;
using Syncfusion.Windows.Forms.Tools.XPMenus;

namespace Obsaro.Util
{
    /// <summary>
    /// Builds the items of the popup menus.
    /// </summary>
    public static class MenuHelper
    {
        /// <summary>
        /// An item showing sText that calls oHandler when clicked; oTag tells the handler which
        /// item it was.
        /// </summary>
        public static BarItem CreateItem(string sText, EventHandler oHandler, object oTag, bool bEnabled = true)
        {
            BarItem oItem = new BarItem();
            oItem.Text = sText;
            oItem.Tag = oTag;
            oItem.Enabled = bEnabled;
            if (oHandler != null)
                oItem.Click += oHandler;
            return oItem;
        }

        public static ParentBarItem CreateParentItem(string sText)
        {
            return CreateParentItem(sText, null, true);
        }

        /// <summary>
        /// An item that opens a submenu of the items added to it.
        /// </summary>
        public static ParentBarItem CreateParentItem(string sText, object oTag, bool bEnabled)
        {
            ParentBarItem oItem = new ParentBarItem();
            oItem.Text = sText;
            oItem.Tag = oTag;
            oItem.Enabled = bEnabled;
            return oItem;
        }

        public static BarItem AddItem(ParentBarItem oParent, string sText, EventHandler oHandler, object oTag)
        {
            BarItem oItem = CreateItem(sText, oHandler, oTag);
            oParent.Items.Add(oItem);
            return oItem;
        }
    }
}
