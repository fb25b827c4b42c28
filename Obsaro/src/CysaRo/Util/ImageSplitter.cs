/*
 * Cuts one large image into page-sized images for printing. GetImages works out the page size from
 * PrintableArea, or from the default PageSettings, and swaps width and height for landscape.
 * SplitImageIntoPages then walks the image tile by tile, down each column and then on to the next
 * column. Each tile's rectangle comes from the virtual GetClippingRectangle, so derived classes
 * can shrink it, and the next tile starts where that rectangle ended. A tile is cropped, scaled
 * when a Fit flag requires it, and rotated for landscape. The caller owns the returned images.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;

namespace CysaRo.Util
{
    //Based loosely on 
    //http://www.codeproject.com/cs/media/ImageSplitter.asp
    public class ImageSplitter
    {
        /// <summary>
        /// Order in which GetNextStartingPositions moves the tile origin across the image.
        /// </summary>
        protected enum Direction
        {
            TopBottomLeftRight = 1, //start at top left and move down
            LeftRightTopBottom = 2, //start at top left and move right
        }

        public enum ReportOrientation
        {
            Portrait,
            Landscape
        }

        /// <summary>
        /// Landscape swaps the page's width and height and rotates each finished page by 270
        /// degrees.
        /// </summary>
        public ReportOrientation Orientation { get; set; }
        /// <summary>
        /// Page size in image pixels. When it is empty, GetImages fills it once from the default
        /// page settings, which are in hundredths of an inch: an 850 by 1100 paper with 100 margins
        /// on every side gives 650 by 900.
        /// </summary>
        public RectangleF PrintableArea { get; set; }
        /// <summary>
        /// When true, each tile spans the full image width and is squeezed to the page width if
        /// wider; FitAllRows does the same for height.
        /// </summary>
        public bool FitAllColumns { get; set; }
        public bool FitAllRows { get; set; }

        /// <summary>
        /// Source image that is cropped for every tile; this class never disposes it, but a derived
        /// class may fill it.
        /// </summary>
        protected Image m_oImage;

        public ImageSplitter(Image oImage)
        {
            this.m_oImage = oImage;
        }

        public List<Image> GetImages()
        {
            if (PrintableArea.IsEmpty)
            {
                System.Drawing.Printing.PageSettings oPageSettings = new System.Drawing.Printing.PageSettings();
                PrintableArea = new RectangleF(0, 0, oPageSettings.PaperSize.Width - (oPageSettings.Margins.Left + oPageSettings.Margins.Right), oPageSettings.PaperSize.Height - (oPageSettings.Margins.Top + oPageSettings.Margins.Bottom));
            }


            RectangleF rctPageSize = new RectangleF();
            rctPageSize.Width = PrintableArea.Width;
            rctPageSize.Height = PrintableArea.Height;

            if (Orientation == ReportOrientation.Landscape)
            {
                rctPageSize.Width = PrintableArea.Height;
                rctPageSize.Height = PrintableArea.Width;
            }


            return SplitImageIntoPages(rctPageSize.Width, rctPageSize.Height);

        }


        /// <summary>
        /// Example with a 1000 by 2500 image, a 650 by 900 page and no Fit flags. The first column
        /// gives tiles of 650x900 at y 0 and 900, then 650x700 at y 1800. The second column,
        /// starting at x 650, gives three 350-wide tiles, so there are six pages in all. The loop
        /// always runs at least once, and it keeps going while GetNextStartingPositions returns
        /// true.
        /// </summary>
        private List<Image> SplitImageIntoPages(float maxWidth, float maxHeight)
        {
            List<Image> images = new List<Image>();

            using (Graphics gfx = Graphics.FromImage(m_oImage))
            {
                bool bDone = true;
                int nHorizontalStart = 0;
                int nVerticalStart = 0;

                while (bDone)
                {
                    // With FitAllRows the whole image height is taken, so one tile covers each
                    // column top to bottom.
                    int ySrc = !FitAllRows ? (int)Math.Min(maxHeight, m_oImage.Height - nVerticalStart) : m_oImage.Height;
                    int xSrc = !FitAllColumns ? (int)Math.Min(maxWidth, m_oImage.Width - nHorizontalStart) : m_oImage.Width;

                    Rectangle rctPortionToTake = GetClippingRectangle(nHorizontalStart, nVerticalStart, xSrc, ySrc);

                    Image img = cropImage(m_oImage, rctPortionToTake);

                    // The crop is used as is unless a Fit flag is set and that side is larger than
                    // the page.
                    if ((rctPortionToTake.Width <= maxWidth || !FitAllColumns) && (rctPortionToTake.Height <= maxHeight || !FitAllRows))
                    {
                        if (Orientation == ReportOrientation.Landscape)
                        {
                            img.RotateFlip(RotateFlipType.Rotate270FlipNone);
                        }

                        images.Add(img);
                    }
                    else
                    {
                        using (img) // Make sure the original image gets disposed (Syncfusion's sizeToFit does not take ownership!)
                        {
                            // Width and height are clamped separately, so scaling can change the
                            // aspect ratio: with FitAllColumns a 1000x900 tile becomes 650x900.
                            int xDst = FitAllColumns ? (int)Math.Min(rctPortionToTake.Width, maxWidth) : rctPortionToTake.Width;
                            int yDst = FitAllRows ? (int)Math.Min(rctPortionToTake.Height, maxHeight) : rctPortionToTake.Height;

                            Image imgScaled = sizeToFit(img, new Size(xDst, yDst));
                            if (imgScaled != null)
                            {
                                if (Orientation == ReportOrientation.Landscape)
                                {
                                    imgScaled.RotateFlip(RotateFlipType.Rotate270FlipNone);
                                }


                                images.Add(imgScaled);
                            }

                        }//using


                    }
                    // The origin comes from the rectangle actually taken, so a tile shrunk by an
                    // override makes the next tile start exactly where it stopped.
                    bDone = GetNextStartingPositions(rctPortionToTake, out nHorizontalStart, out nVerticalStart);
                }//bDone
            }//using
            return images;
        }

        /// <summary>
        /// Returns false once the new origin falls outside the image. Overrides of
        /// GetClippingRectangle must return a positive width and height, or the origin does not
        /// move.
        /// </summary>
        bool GetNextStartingPositions(Rectangle rctClippingRegion ,out int horizPos, out int vertPos)
        {
            Direction direc = Direction.TopBottomLeftRight;
            horizPos = 0;
            vertPos = 0;

            //what is the direction of movement

            if (direc == Direction.LeftRightTopBottom)
            {
                horizPos = rctClippingRegion.X + rctClippingRegion.Width;
                vertPos = rctClippingRegion.Y;
                if (horizPos >= m_oImage.Width)
                {
                    horizPos = 0;
                    vertPos = vertPos + rctClippingRegion.Height;
                }
            }
            else if (direc == Direction.TopBottomLeftRight)
            {
                // Moves down the current column; past the bottom, it goes back to the top of the
                // next column, one tile width to the right.
                horizPos = rctClippingRegion.X;
                vertPos = rctClippingRegion.Y + rctClippingRegion.Height;
                if (vertPos >= m_oImage.Height)
                {
                    vertPos = 0;
                    horizPos = horizPos + rctClippingRegion.Width;
                }
            }
            return (horizPos < m_oImage.Width && vertPos < m_oImage.Height);
        }





        /// <summary>
        /// Walks the image row by row, left to right within each row. Unlike SplitImageIntoPages,
        /// it does not rotate pages for landscape and adds the scaled image without a null check.
        /// </summary>
        private List<Image> SplitImageIntoPages_XAndY(float maxWidth, float maxHeight)
        {
            List<Image> images = new List<Image>();
            using (Graphics gfx = Graphics.FromImage(m_oImage))
            {
                int y = 0;
                while (y < m_oImage.Height)
                {
                    int ySrc = !FitAllRows ? (int)Math.Min(maxHeight, m_oImage.Height - y) : m_oImage.Height;
                    // Width 0 is a placeholder; the inner loop replaces it before the row's first
                    // crop.
                    Rectangle rctPortionToTake = new Rectangle(0, y, 0, ySrc);
                    for (int x = 0; x < m_oImage.Width; x += rctPortionToTake.Width)
                    {
                        int xSrc = !FitAllColumns ? (int)Math.Min(maxWidth, m_oImage.Width - x) : m_oImage.Width;
                        rctPortionToTake = GetClippingRectangle(x, y, xSrc, ySrc);

                        Image img = cropImage(m_oImage, rctPortionToTake);

                        if ((rctPortionToTake.Width <= maxWidth || !FitAllColumns) && (rctPortionToTake.Height <= maxHeight || !FitAllRows))
                        {
                            images.Add(img);
                        }
                        else
                        {
                            using (img) // Make sure the original image gets disposed (Syncfusion's sizeToFit does not take ownership!)
                            {
                                int xDst = FitAllColumns ? (int)Math.Min(rctPortionToTake.Width, maxWidth) : rctPortionToTake.Width;
                                int yDst = FitAllRows ? (int)Math.Min(rctPortionToTake.Height, maxHeight) : rctPortionToTake.Height;
                                images.Add(sizeToFit(img, new Size(xDst, yDst)));
                            }//using
                        }
                    }
                    // A row advances by the height of its last tile, so every tile in a row is
                    // taken to share that height.
                    y += rctPortionToTake.Height;
                }
            }
            return images;
        }


        /// <summary>
        /// Returns the requested rectangle unchanged; overrides may shrink it, for example to end
        /// on a cell boundary.
        /// </summary>
        protected virtual Rectangle GetClippingRectangle(int x, int y, int width, int height)
        {
            Rectangle rctPortionToTake = new Rectangle();
            rctPortionToTake.X = x;
            rctPortionToTake.Width = width;
            rctPortionToTake.Y = y;
            rctPortionToTake.Height = height;
            return rctPortionToTake;
        }

        /// <summary>
        /// The crop is cloned from a temporary full copy that is disposed here. cropArea must lie
        /// inside the image, or GDI+ Clone throws.
        /// </summary>
        protected static Image cropImage(Image img, Rectangle cropArea)
        {
            using (Bitmap bmpImage = new Bitmap(img))
            {
                return bmpImage.Clone(cropArea, PixelFormat.Undefined);
            }
        }

        //http://stackoverflow.com/questions/168511/cant-resize-my-image-properly-c-sharp
        protected static Image sizeToFit(Image img, Size newSize)
        {
            Bitmap newImg = new Bitmap(img, newSize);
            GraphicsUnit gUnit = GraphicsUnit.Point;
            using (Graphics gfx = Graphics.FromImage(newImg))
            {
                RectangleF srcRect = img.GetBounds(ref gUnit);
                Rectangle destRect = new Rectangle(0, 0, newImg.Width, newImg.Height);
                gfx.DrawImage(img, destRect, srcRect, gUnit);
            }

            return newImg;
        }

    }//eoc
}
