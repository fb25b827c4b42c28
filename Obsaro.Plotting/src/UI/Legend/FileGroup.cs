/*
 * Keeps a legend group box of FileItem controls, one per overlay file, in step with additions and
 * removals. Adding creates the item, fits the group width to the first item, and lays out the
 * items in the current collapsed state. Removing disposes the item, lays out any that remain and
 * renumbers them from 1. After each add or remove, the caption switches between singular and
 * plural wording based on ChildCount.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Obsaro.Plotting.Model;

namespace Obsaro.Plotting.UI.Legend
{
    public class FileGroup : GroupBase
    {
        #region Constructor
        /// <summary>
        /// Public entry point; always passes true for bWithEventHandlers to the base.
        /// </summary>
        public FileGroup(LegendForm oLegendForm)
            : this(oLegendForm, true)
        {

        }

        FileGroup(LegendForm oLegendForm, bool bWithEventHandlers) :
            base(oLegendForm, bWithEventHandlers)
        {
            InitializeComponent();


            this.gbGroupItems.Text = Obsaro.Plotting.LocalizedStrings.SR.OneFile;


            this.Left = 0;
            this.ckGroupVisible.Visible = false;
        }
        #endregion Constructor

        #region InitializeComponents
        void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this.ckGroupVisible)).BeginInit();
            this.SuspendLayout();
            // gbGroupItems
            this.gbGroupItems.BackColor = System.Drawing.Color.AliceBlue;
            this.gbGroupItems.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.gbGroupItems.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.gbGroupItems.Name = "gbGroupItems";
            // ckGroupVisible
            this.ckGroupVisible.Name = "ckGroupVisible";
            // btnPlusMinus
            this.btnPlusMinus.Name = "btnPlusMinus";
            // FileGroup
            this.Name = "FileGroup";
            this.Size = new System.Drawing.Size(760, 224);
            this.Controls.SetChildIndex(this.gbGroupItems, 0);
            this.Controls.SetChildIndex(this.ckGroupVisible, 0);
            this.Controls.SetChildIndex(this.btnPlusMinus, 0);
            ((System.ComponentModel.ISupportInitialize)(this.ckGroupVisible)).EndInit();
            this.ResumeLayout(false);
        }  


        #endregion InitializeComponents

        #region Public Methods

        public FileItem AddFileItem(SignalControl oSignalControl, OverlayInfo oInfo)
        {
            FileItem oNewItem = new FileItem(oSignalControl, this, oInfo);

            this.gbGroupItems.Controls.Add(oNewItem);
            // Only the first item sets the group width, so later items leave it unchanged.
            if (ChildCount == 1)
            {
                AdjustGroupWidthToItem(oNewItem);
            }

            LayoutItems(m_bIsCollapsed);
            AdjustCaption();

            return oNewItem;
        }

        public void RemoveFileItem(FileItem oItem)
        {
            oItem.Dispose();

            this.gbGroupItems.Controls.Remove(oItem);
            oItem.ParentGroup = null;

            // Layout is skipped once the group is empty.
            if (ChildCount > 0)
            {
                LayoutItems(m_bIsCollapsed);
            }

            RenumberFiles();
            AdjustCaption();
        }

        public void ClearAndDispose()
        {
            while (gbGroupItems.Controls.Count > 0)
            {
                // Always taking index 0 avoids skipping controls while the collection shrinks.
                Control ctl = gbGroupItems.Controls[0];
                gbGroupItems.Controls.Remove(ctl);
                ctl.Dispose();
            }
        }
        
        #endregion PublicMethods

        #region Private Methods
        void AdjustCaption()
        {
            this.gbGroupItems.Text =
                ChildCount == 1 ? Obsaro.Plotting.LocalizedStrings.SR.Legend_FileGroupTitleSingular
                    : Obsaro.Plotting.LocalizedStrings.SR.Legend_FileGroupTitlePlural(ChildCount);
        }

        void RenumberFiles()
        {
            int cnt = ChildCount;
            for (int i = 0; i < cnt; i++)
            {
                FileItem fi = (FileItem)gbGroupItems.Controls[i];
                // Numbers are 1-based and follow control order, so removing the second of three
                // items leaves the others numbered 1 and 2.
                fi.FileNumber = i + 1;
            }
        }
        #endregion Private Methods


    }//end class

}
