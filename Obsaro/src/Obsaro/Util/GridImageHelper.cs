/*
 * Renders a StyledGrid to bitmaps for output. GetGridImage draws the whole grid once at full size
 * and squeezes it to at most 691 pixels wide. GetGridImages hands the grid to GridImageSplitter to
 * cut it into page-sized images.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using CysaRo.Util;
using Obsaro.UI.Grid;
using Syncfusion.Windows.Forms.Grid;

namespace Obsaro.Util
{
    public class GridImageHelper
    {
        public static Image GetGridImage(StyledGrid oGrid)
        {
            int iHeight = oGrid.ExactHeight;
            int iWidth = oGrid.ExactWidth;

            // The bitmap is sized to the grid's exact extent so the whole grid fits.
            Bitmap oTempImage = new Bitmap(iWidth, iHeight);

            using(Graphics g = Graphics.FromImage(oTempImage))
            {
                // Bounds are moved to the origin at full size so DrawGrid paints every cell onto
                // the bitmap, then restored so the on-screen grid is unchanged.
                Rectangle oOldBounds = oGrid.GridBounds;
                oGrid.GridBounds = new Rectangle(0, 0, iWidth, iHeight);
                oGrid.DrawGrid(g);
                oGrid.GridBounds = oOldBounds;
            }

            // 691.2 is 7.2 × 96, the same printable width used in GetGridImages; the cast
            // truncates it to 691. A 500-pixel-wide grid is returned as drawn.
            int iActualWidth = (int)Math.Min(691.2, iWidth);

            if (iWidth <= iActualWidth)
            {
                return oTempImage;
            }

            // Only the width is scaled; the height is kept. For example, a 1000 × 300 image
            // becomes 691 × 300, which compresses the grid horizontally.
            Bitmap oReturnValue = new Bitmap(iActualWidth, iHeight);
            GraphicsUnit oUnit = GraphicsUnit.Point;

            using (Graphics g = Graphics.FromImage(oReturnValue))
            {
                RectangleF oSourceBounds = oTempImage.GetBounds(ref oUnit);
                Rectangle  oDestRectangle= new Rectangle(0,0,oReturnValue.Width,oReturnValue.Height); 
                g.DrawImage(oTempImage, oDestRectangle, oSourceBounds, oUnit);  
            }

            // The full-size bitmap is disposed only on this path; on the early return it is the
            // result and belongs to the caller.
            oTempImage.Dispose();

            return oReturnValue;
        }

        public static List<Image> GetGridImages(StyledGrid oGrid, bool bLandscape, bool bFitColumns)
        {
            GridImageSplitter oSplitter = new GridImageSplitter(oGrid);
            oSplitter.Orientation = bLandscape ? ImageSplitter.ReportOrientation.Landscape : ImageSplitter.ReportOrientation.Portrait;
            oSplitter.FitAllColumns = bFitColumns;
            oSplitter.FitAllRows = false;
            // A printable area of 7.2 × 96 by 10 × 96, which is 691.2 by 960. Rows are not
            // squeezed to fit, so tall grids span several images.
            oSplitter.PrintableArea = new RectangleF(0, 0, 7.2f * 96f, 10f * 96f);
            List<Image> cImages = oSplitter.GetImages();
            oSplitter.Dispose();
            return cImages;
        }
    }

}
