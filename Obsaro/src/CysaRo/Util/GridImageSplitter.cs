using Obsaro.UI.Grid;
using System;
using System.Drawing;

namespace CysaRo.Util
{
    /// <summary>
    /// Renders a StyledGrid to a bitmap at its full exact size, then splits it into pages whose
    /// edges fall on cell boundaries. Dispose releases that bitmap.
    /// </summary>
    public class GridImageSplitter : ImageSplitter, IDisposable
    {
        private StyledGrid m_oGrid;
        private Rectangle m_oOriginalRect;

        public GridImageSplitter (StyledGrid oGrid) : base(null)
        {
            m_oGrid = oGrid;

            int nRequiredHeight = oGrid.ExactHeight;
            int nRequiredWidth = oGrid.ExactWidth;

            // The bitmap is sized to fit the whole grid, with no scrolling.
            m_oImage = new Bitmap(nRequiredWidth, nRequiredHeight);
            using (Graphics gfx = Graphics.FromImage(m_oImage))
            {
                m_oOriginalRect = oGrid.GridBounds;

                // The grid's bounds are set to the full size so that DrawGrid paints every cell
                // and GetClippingRectangle finds every row and column; Dispose restores them.
                oGrid.GridBounds = new Rectangle(0, 0, nRequiredWidth, nRequiredHeight);
                oGrid.DrawGrid(gfx);
                
            }//using

        }

        /// <summary>
        /// Pulls the tile's right and bottom edges back to the start of the cell under the corner,
        /// so no row or column is cut in two across pages.
        /// </summary>
        protected override Rectangle GetClippingRectangle(int x, int y, int width, int height)
        {
            Rectangle ClipRect = base.GetClippingRectangle(x, y, width, height);

            int nClientX = 0;
            int nClientY = 0;
            //
            //when we crop the image, we might include the last row in the image. This could mess up or row/col determination logic.
            //
            //                             V--cropped part of row 3 
            // 1------|2----|3----|4-------|
            //                              ^--weird that we end up with an extra 5 pixels to include the last pixel in the cropped part (the part with 3/5 and 5/5)
            // 1 5/5|2 5/5|3 3/5|
            //             ^---?
            //             Even though it shows up to the full width of the cropped image @ 5/5 what it really represents according to the client row/col mapping
            //            we really need to crop 'underneath' the grid to avoid obfuscated the loco row/col mapping.
            //

            nClientX = ClipRect.Width + ClipRect.X;
            // The bottom-right corner of the tile, in grid client coordinates.
            nClientY = ClipRect.Height + ClipRect.Y;


            Point oPt = new Point(nClientX, nClientY);
            int nRow =  m_oGrid.ViewLayout.PointToClientRow(oPt);
            int nCol = m_oGrid.ViewLayout.PointToClientCol(oPt);

            Point oPt2 = m_oGrid.ViewLayout.ClientRowColToPoint(nRow, nCol);

            // For example, if the corner falls at x=530 inside a column that starts at x=500, the
            // width shrinks by 30.
            if (oPt2.X > ClipRect.X)
                ClipRect.Width -= (nClientX - oPt2.X);
            if (oPt2.Y > ClipRect.Y)
                ClipRect.Height -= (nClientY - oPt2.Y);

            return ClipRect;
        }

        #region Dispose Pattern
        /// <summary>
        /// Releases the rendered grid bitmap and restores the grid's bounds; images that GetImages
        /// has returned must be disposed separately.
        /// </summary>
        public void Dispose()
        {
            m_oGrid.GridBounds = m_oOriginalRect;
            if (m_oImage != null)
            {
                m_oImage.Dispose();
            }
            m_oImage = null;
        }
        #endregion
    }
}
