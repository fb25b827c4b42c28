/*
 * Static helpers that style and paint Syncfusion tab controls from the app's style preferences.
 * ApplyTabStyle copies preference values onto a StyledTabControl; depending on the change kind it
 * either reapplies the active font or resets the whole inner-tab look, and in the second case it
 * also writes the inner-tab font back into AdvancedStylePreferences. The two DrawItem handlers
 * pick back and fore colors from each tab's Disabled, Hot and Selected flags. The outer handler
 * either scales a page image into the tab or fills an inset background through DrawTab,
 * DrawRoundedButtonTab and RoundedRect before drawing the text.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Obsaro.Preferences;
using Syncfusion.Windows.Forms.Tools;
using TabSizeMode = Syncfusion.Windows.Forms.Tools.TabSizeMode;

namespace Obsaro.UI.Shared
{
    public class StyledTabControlAdv
    {
        /// <summary>
        /// ApplyTabStyle tests only for Property, so Tab and HintPanel both take the full restyle
        /// branch.
        /// </summary>
        public enum StyleTypeChange
        {
            Tab,
            Property,
            HintPanel
        }

        #region styling
        /// <summary>
        /// Shared settings come first and the branch on eChangeType comes last, so the branch's
        /// values for Alignment, TextAlignment, Font and TabGap win over anything set earlier.
        /// </summary>
        public static void ApplyTabStyle(StyledTabControl oStyledTab, StyleTypeChange eChangeType)
        {
            oStyledTab.Alignment = StylePreferences.InnerTabTextAlignment;

            oStyledTab.LevelTextAndImage = AdvancedStylePreferences.LevelTextAndImage;
            oStyledTab.ThemesEnabled = AdvancedStylePreferences.ThemesEnabled;
            oStyledTab.TextAlignment = StringAlignment.Near;
            oStyledTab.ImageAlignmentR = AdvancedStylePreferences.ImageAlignmentR;
            oStyledTab.ShowScroll = AdvancedStylePreferences.ShowScroll;
            oStyledTab.ImageOffset = AdvancedStylePreferences.ImageOffset;
            oStyledTab.DisableInactivePageImage = AdvancedStylePreferences.DisableInactivePageImage;
            oStyledTab.RotateTextWhenVertical = AdvancedStylePreferences.RotateTextWhenVertical;
            oStyledTab.PersistTabState = AdvancedStylePreferences.PersistTabState;

            oStyledTab.AdjustTopGap = StylePreferences.InnerTabAdjustTopGap;
            oStyledTab.SizeMode = AdvancedStylePreferences.SizeMode;
            // In fixed mode AutoSize is turned off so that ItemSize, taken from the preference
            // width and height, decides the tab size whatever the alignment.
            if (oStyledTab.SizeMode == TabSizeMode.Fixed)
            {
                oStyledTab.AutoSize = false;
                if (oStyledTab.Alignment == TabAlignment.Left || oStyledTab.Alignment == TabAlignment.Right)
                {
                    oStyledTab.ItemSize = new Size(AdvancedStylePreferences.TabWidth, AdvancedStylePreferences.TabHeight);
                }
                else
                {
                    oStyledTab.ItemSize = new Size(AdvancedStylePreferences.TabWidth, AdvancedStylePreferences.TabHeight);
                }
            }
            // Detaches the outer painter from this control. Removing a handler that was never
            // attached does nothing, so the method can run more than once on the same control.
            oStyledTab.DrawItem -= OuterTabControl_DrawItem;
            // A Property change only refreshes the font and gap from the current preferences and
            // leaves the renderer, colors and layout as they are.
            if (eChangeType == StyleTypeChange.Property)
            {
                oStyledTab.Font = AdvancedStylePreferences.ActiveTabFont;
                oStyledTab.ActiveTabFont = AdvancedStylePreferences.ActiveTabFont;
                oStyledTab.TabGap = StylePreferences.InnerTabTabGap;
            }
            else
            {
                // This writes into shared preferences: after a Tab or HintPanel restyle, a later
                // Property call reads back the inner-tab font through ActiveTabFont.
                AdvancedStylePreferences.ActiveTabFont = StylePreferences.InnerTabFont;

                oStyledTab.Alignment = StylePreferences.InnerTabTextAlignment;
                oStyledTab.RightToLeft = RightToLeft.No;
                oStyledTab.HotTrack = true;
                oStyledTab.RotateTabsWhenRTL = true;
                oStyledTab.TabStyle = typeof(TabRendererOffice2016Black);
                oStyledTab.TabPanelBackColor = StylePreferences.InnerTabPanelBackColor;
                oStyledTab.BackColor = StylePreferences.InnerTabPanelBackColor;
                oStyledTab.TextAlignment = StringAlignment.Near;
                oStyledTab.TextLineAlignment = StringAlignment.Near;
                oStyledTab.BorderStyle = System.Windows.Forms.BorderStyle.None;

                oStyledTab.TabGap = StylePreferences.InnerTabTabGap;
            }
        }

        /// <summary>
        /// Paints one inner tab. A hovered tab that is not disabled gets the hover background;
        /// otherwise the background depends on Selected. The text is drawn at the left of the
        /// bounds and centred vertically.
        /// </summary>
        internal static void InnerTabControl_DrawItem(object sender, DrawTabEventArgs drawItemInfo)
        {
            TabControlAdv oTabControl = sender as TabControlAdv;
            // State is a flags value, so each test masks out one bit; a tab can be Hot and
            // Selected at once.
            bool bDisabled = (drawItemInfo.State & TabItemState.Disabled) > 0;
            bool bHover = (drawItemInfo.State & TabItemState.Hot) > 0;
            bool bSelected = (drawItemInfo.State & TabItemState.Selected) > 0;

            if (bHover && !bDisabled)
            {
                drawItemInfo.BackColor = StylePreferences.InnerTabHoverBGColor;
            }
            else
            {
                drawItemInfo.BackColor = (bSelected) ? StylePreferences.InnerTabActiveBGColor : StylePreferences.InnerTabInactiveBGColor;
            }
            oTabControl.ActiveTabForeColor = StylePreferences.InnerTabActiveFGColor;
            oTabControl.InActiveTabForeColor = StylePreferences.InnerTabInactiveFGColor;
            drawItemInfo.DrawBackground();
            // For the text color hover is checked first and Disabled is not consulted, so a
            // hovered disabled tab gets the hover text color over the inactive background.
            TextRenderer.DrawText(drawItemInfo.Graphics, oTabControl.TabPages[drawItemInfo.Index].Text,
                oTabControl.TabPages[drawItemInfo.Index].Font, drawItemInfo.Bounds,
                bHover ? StylePreferences.InnerTabHoverFGColor : bSelected ? StylePreferences.InnerTabActiveFGColor : StylePreferences.InnerTabInactiveFGColor,
                TextFormatFlags.ExpandTabs | TextFormatFlags.VerticalCenter);
        }

        /// <summary>
        /// Paints one outer tab. A page with its own Image is drawn as that image alone, with no
        /// background or text; any other page gets a filled inset background and then centred text.
        /// </summary>
        internal static void OuterTabControl_DrawItem(object sender, DrawTabEventArgs drawItemInfo)
        {
            TabControlAdv oTabControl = sender as TabControlAdv;
            if (oTabControl == null)
            {
                return;
            }
            Rectangle bounds = drawItemInfo.Bounds;
            Image oImage = oTabControl.TabPages[drawItemInfo.Index].Image;
            if (oImage != null)
            {
                drawItemInfo.Graphics.CompositingMode = CompositingMode.SourceOver;
                drawItemInfo.Graphics.CompositingQuality = CompositingQuality.HighQuality;
                drawItemInfo.Graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
                drawItemInfo.Graphics.SmoothingMode = SmoothingMode.HighQuality;
                drawItemInfo.Graphics.PixelOffsetMode = PixelOffsetMode.HighQuality;

                // Example: bounds 100x30 and an image 40x20 give scale 1.5, so the scaled width is
                // 60 and xPos is (100 - 60) / 2 = 20. The image keeps its aspect ratio and fills
                // the full tab height.
                float scale = (float)bounds.Height / (float)oImage.Height;
                int xPos = (int)(bounds.Width - oImage.Width * scale) / 2;
                // With the example above the draw rectangle starts 19 pixels into the tab, width 60.
                bounds.X = bounds.X + xPos - 1;
                // The height stays at bounds.Height, so the drawn rectangle is exactly the scaled
                // image size.
                bounds.Width = (int)(oImage.Width * scale);
                drawItemInfo.Graphics.DrawImage(oTabControl.TabPages[drawItemInfo.Index].Image, bounds);
            }
            else
            {
                bool bDisabled = (drawItemInfo.State & TabItemState.Disabled) > 0;
                bool bHover = (drawItemInfo.State & TabItemState.Hot) > 0;
                bool bSelected = (drawItemInfo.State & TabItemState.Selected) > 0;

                if (bHover && !bDisabled)
                {
                    DrawTab(oTabControl, drawItemInfo, StylePreferences.OuterTabHoverBGColor);
                }
                else
                {
                    // Unlike the text color below, the background lets hover win over selection,
                    // and a disabled tab falls back to the selected or inactive color.
                    DrawTab(oTabControl, drawItemInfo, bSelected ? StylePreferences.OuterTabActiveBGColor : StylePreferences.OuterTabInactiveBGColor);
                }

                // The order here is disabled, then selected, then hovered, then inactive, so a
                // selected tab keeps its active text color while hovered.
                Color oTabFGColor = bDisabled ? StylePreferences.OuterTabDisabledFGColor :
                    bSelected ? StylePreferences.OuterTabActiveFGColor :
                    bHover ? StylePreferences.OuterTabHoverFGColor : StylePreferences.OuterTabInactiveFGColor;

                Size szText = TextRenderer.MeasureText(oTabControl.TabPages[drawItemInfo.Index].Text, oTabControl.ActiveTabFont);
                StringFormat format = new StringFormat();
                format.Trimming = StringTrimming.EllipsisCharacter;

                // ImageIndex -1 means no list image. Otherwise a 24x24 icon is drawn 5 pixels in
                // from the tab's left edge, and the text rectangle is widened by 24 - 10 = 14
                // pixels, e.g. from 80 to 94.
                if (oTabControl.TabPages[drawItemInfo.Index].ImageIndex != -1)
                {
                    int sizeParam = 24;
                    bounds.Width = bounds.Width + sizeParam - 10;
                    Image toDraw = oTabControl.ImageList.Images[oTabControl.TabPages[drawItemInfo.Index].ImageIndex];

                    if (toDraw != null)
                    {
                        // yPos is measured from the height of Bounds alone, which centres the icon
                        // in a tab of that height.
                        int yPos = (drawItemInfo.Bounds.Height - toDraw.Height) / 2;
                        int xPos = drawItemInfo.Bounds.X + 5;

                        drawItemInfo.Graphics.DrawImage(toDraw, new Rectangle(xPos, yPos, sizeParam, sizeParam));
                    }
                }
                TextRenderer.DrawText(drawItemInfo.Graphics, oTabControl.TabPages[drawItemInfo.Index].Text,
                oTabControl.TabPages[drawItemInfo.Index].Font, bounds, oTabFGColor,
                TextFormatFlags.ExpandTabs | TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            }
        }
        /// <summary>
        /// The brush exists only for this one fill and is disposed when the fill returns.
        /// </summary>
        private static void DrawTab(TabControlAdv oTabControl, DrawTabEventArgs drawItemInfo, Color oTabColor)
        {
            using (SolidBrush bkgrdBrush = new SolidBrush(oTabColor))
            {
                DrawRoundedButtonTab(oTabControl, drawItemInfo, bkgrdBrush);
            }
        }

        private static void DrawRoundedButtonTab(TabControlAdv oTabControl, DrawTabEventArgs drawItemInfo, Brush oBrush)
        {
            // Every side is inset by 5, so a tab rect of 0,0,100,30 is filled as 5,5,90,20. With a
            // radius of 0 the fill is a plain rectangle.
            Padding oPadding = new System.Windows.Forms.Padding(5, 5, 5, 5);
            int borderRadius = 0;

            Rectangle rec = oTabControl.GetTabRect(drawItemInfo.Index);
            using (GraphicsPath pth = RoundedRect(new Rectangle(rec.X + oPadding.Left,
                rec.Y + oPadding.Top,
                rec.Width - (oPadding.Left + oPadding.Right), rec.Height - (oPadding.Top + oPadding.Bottom)), borderRadius))
            {
                drawItemInfo.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

                drawItemInfo.Graphics.FillPath(oBrush, pth);
            }
        }

        /// <summary>
        /// Builds a closed path with quarter arcs of diameter 2 * radius at the corners, going
        /// clockwise from the top left. With radius 5 each arc sits in a 10x10 square tucked into
        /// its corner.
        /// </summary>
        public static GraphicsPath RoundedRect(Rectangle bounds, int radius)
        {
            int diameter = radius * 2;
            Size size = new Size(diameter, diameter);
            Rectangle arc = new Rectangle(bounds.Location, size);
            GraphicsPath path = new GraphicsPath();

            // A zero radius skips the arcs and returns the bounds as a plain rectangle path.
            if (radius == 0)
            {
                path.AddRectangle(bounds);
                return path;
            }

            // top left arc  
            path.AddArc(arc, 180, 90);

            // top right arc  
            arc.X = bounds.Right - diameter;
            path.AddArc(arc, 270, 90);

            // bottom right arc  
            arc.Y = bounds.Bottom - diameter;
            path.AddArc(arc, 0, 90);

            // bottom left arc 
            arc.X = bounds.Left;
            path.AddArc(arc, 90, 90);

            // CloseFigure adds the straight left edge that joins the last arc back to the first;
            // each other straight edge is drawn automatically between consecutive arcs. The caller
            // owns the returned path and must dispose it.
            path.CloseFigure();
            return path;
        }
        #endregion
    }
}
