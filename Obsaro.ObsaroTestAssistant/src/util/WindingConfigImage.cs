/*
 * Renders a winding diagram for display. The constructor copies the winding's settings into its
 * own details and, through the sub-type, picks a helper from the static helper table. GetImage
 * asks that helper for the embedded resource name and the terminal designator, then loads the
 * bitmap. It either paints the coloured marker pixels white or replaces each marker colour with a
 * drawn terminal, neutral or vector label. The scan whitens every marker pixel and keeps the first
 * pixel of each colour as that label's anchor, and placement shifts text by which third of the
 * image the anchor lies in.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;

using Obsaro.ObsaroTestAssistant.util.WindingConfigHelpers;
using Obsaro.SFRA6DataModel;

namespace Obsaro.ObsaroTestAssistant.util
{
    public class WindingConfigImage
    {
        /// <summary>
        /// Private settings object that every helper call receives. The constructor writes five
        /// property values into it instead of keeping the caller's object.
        /// </summary>
        private WindingDetails m_oWindingDetails = new WindingDetails(EWinding.Undefined);

        /// <summary>
        /// Placeholder helper. The constructor's WindingSubType assignment always replaces it with
        /// the table entry for that sub-type.
        /// </summary>
        private WindingImageHelpersBase m_oWindingImageHelper = new UndefinedWinding();

        /// <summary>
        /// Manifest resource prefix for the arrow images; in embedded resource names, dots stand
        /// for folders.
        /// </summary>
        private const string IMAGE_LOCATION = "Obsaro.ObsaroTestAssistant.image.New_Winding_Diagrams";

        /// <summary>
        /// Marker colours stored as packed ARGB ints. Color.FromArgb with three arguments sets
        /// alpha to 255, so only fully opaque pixels with exactly these values count; a pixel at
        /// (254, 0, 0) is left alone.
        /// </summary>
        private int RedMarkerPattern = Color.FromArgb(0xff, 00, 00).ToArgb();
        private int GreenMarkerPattern = Color.FromArgb(0x00, 0xff, 0x00).ToArgb();
        private int BlueMarkerPattern = Color.FromArgb(0x00, 0x00, 0xff).ToArgb();
        private int MagentaMarkerPattern = Color.FromArgb(0xff, 0x00, 0xff).ToArgb();
        private int DarkRedMarkerPattern = Color.FromArgb(0x80, 0x00, 0x00).ToArgb();
        private int DarkGreenMarkerPattern = Color.FromArgb(0x00, 0x80, 0x00).ToArgb();
        private int DarkBlueMarkerPattern = Color.FromArgb(0x00, 0x00, 0x80).ToArgb();
        private int WhitePattern = Color.FromArgb(0xff, 0xff, 0xff).ToArgb();

        private EWinding Winding
        {
            get
            {
                return m_oWindingDetails.Winding;
            }
            set
            {
                m_oWindingDetails.Winding = value;
            }
        }
        private EWindingType WindingType
        {
            get
            {
                return m_oWindingDetails.WindingType;
            }
            set
            {
                m_oWindingDetails.WindingType = value;
            }
        }
        private EWindingSubType WindingSubType
        {
            get
            {
                return m_oWindingDetails.WindingSubType;
            }
            set
            {
                m_oWindingDetails.WindingSubType = value;

                // Assigning the sub-type also swaps the helper, which reads the key back from the
                // details after the write. GetImage therefore uses whichever helper the last
                // sub-type chose.
                m_oWindingImageHelper = WindingImageHelpersBase.WindingImageHelper[m_oWindingDetails.WindingSubType];
            }
        }
        private EIECVector VectorOrientation
        {
            get
            {
                return m_oWindingDetails.IECVector;
            }
            set
            {
                m_oWindingDetails.IECVector = value;
            }
        }
        private ETerminalRotation TerminalRotation
        {
            get
            {
                return m_oWindingDetails.TerminalRotation;
            }
            set
            {
                m_oWindingDetails.TerminalRotation = value;
            }
        }

        /// <summary>
        /// One font serves both MeasureString and DrawString, and the placement arithmetic in
        /// GetConnectorLabelLocation depends on them matching.
        /// </summary>
        private Font _font = new Font("Arial", 9, FontStyle.Bold);

        /// <summary>
        /// Copies the settings one at a time through the properties above, so the WindingSubType
        /// step also selects the helper. The argument object itself is not stored.
        /// </summary>
        public WindingConfigImage( WindingDetails oWindingDetails )
        {
            Winding = oWindingDetails.Winding;
            WindingType = oWindingDetails.WindingType;
            WindingSubType = oWindingDetails.WindingSubType;
            VectorOrientation = oWindingDetails.IECVector;
            TerminalRotation = oWindingDetails.TerminalRotation;
        }
        /// <summary>
        /// Loads the helper's diagram resource for the current details. When the helper reports an
        /// Undefined designator the markers are only whitened; otherwise each marker is replaced by
        /// a label. Both paths return a new Bitmap copy.
        /// </summary>
        public Image GetImage()
        {
            string sImagePath = m_oWindingImageHelper.ImageFilePath(m_oWindingDetails);
            Image oReturnImage = GetImage(sImagePath);
            if (m_oWindingImageHelper.TerminalDesignators(m_oWindingDetails) == ETerminalDesignators.Undefined)
            {
                oReturnImage = RemoveImageMarkers(oReturnImage);
            }
            else
            {
                oReturnImage = ReplaceImageMarker(oReturnImage);
            }

            return oReturnImage;
        }

        /// <summary>
        /// Works on a Bitmap copy of the loaded image. It picks the terminal, neutral and vector
        /// label strings for the winding, then maps the designator to the terminal numbers shown at
        /// the red, green and blue markers. Finally it draws one label per marker colour found.
        /// </summary>
        private Image ReplaceImageMarker(Image oImage)
        {
            Bitmap bmp = new Bitmap(oImage);

            string sTerminalLabel = string.Empty;
            string sVectorLabel = string.Empty;
            string sNeutralLabel = string.Empty;

            switch (Winding)
            {
                case EWinding.High:
                    sTerminalLabel = m_oWindingImageHelper.HVTerminalDesignator;
                    sNeutralLabel = m_oWindingImageHelper.HVNeutral_or_SinglePhaseAutoLV_Designator;
                    sVectorLabel = m_oWindingImageHelper.HVSeparated_or_AutoTransLVDesignatorFormat;
                    break;
                case EWinding.Low:
                    sTerminalLabel = m_oWindingImageHelper.LVTerminalDesignator;
                    sNeutralLabel = m_oWindingImageHelper.LVNeutral_or_SinglePhaseAutoLV_Designator;
                    sVectorLabel = m_oWindingImageHelper.LVSeparated_or_AutoTransLVDesignatorFormat;
                    break;
                case EWinding.Tertiary:
                    sTerminalLabel = m_oWindingImageHelper.TVTerminalDesignator;
                    sNeutralLabel = m_oWindingImageHelper.TVNeutral_or_SinglePhaseAutoLV_Designator;
                    sVectorLabel = m_oWindingImageHelper.TVSeparated_or_AutoTransLVDesignatorFormat;
                    break;
                // Any winding other than High, Low or Tertiary returns the copy with its coloured
                // marker pixels still in place.
                default:
                    return bmp;
            }

            // Terminal numbers for the red, green and blue marker positions. Each one also indexes
            // oImageColors, so 1 is drawn red, 2 green, 3 blue and 0 black.
            int idx1 = 0, idx2 = 0, idx3 = 0;
            int iNeutralIndex = 0;

            // Example: CW_231 gives red 2, green 3, blue 1. With the vector format "X{0}", the
            // dark-red marker reads "X2" in green and the dark-blue marker reads "X1" in red.
            // Two-terminal designators leave idx3 at 0, and an unlisted designator leaves all
            // three at 0, so those markers get a trailing 0 and black text.
            switch (m_oWindingImageHelper.TerminalDesignators(m_oWindingDetails))
            {
                case ETerminalDesignators.CW_123:
                    idx1 = 1; idx2 = 2; idx3 = 3;
                    break;
                case ETerminalDesignators.CW_231:
                    idx1 = 2; idx2 = 3; idx3 = 1;
                    break;
                case ETerminalDesignators.CW_312:
                    idx1 = 3; idx2 = 1; idx3 = 2;
                    break;
                case ETerminalDesignators.CC_213:
                    idx1 = 2; idx2 = 1; idx3 = 3;
                    break;
                case ETerminalDesignators.CC_321:
                    idx1 = 3; idx2 = 2; idx3 = 1;
                    break;
                case ETerminalDesignators.CC_132:
                    idx1 = 1; idx2 = 3; idx3 = 2;
                    break;
                case ETerminalDesignators.CW_12:
                    idx1 = 1; idx2 = 2;
                    break;
                case ETerminalDesignators.CC_21:
                    idx1 = 2; idx2 = 1;
                    break;
                default:
                    break;
            }

            // Indexed by terminal number. Index 0 is black, which is the colour for the neutral
            // (iNeutralIndex stays 0) and for any index left unset.
            Color[] oImageColors = { Color.Black, Color.Red, Color.Green, Color.Blue };

            // Markers are found and whitened before any text is drawn. Color.Red, Color.Blue and
            // Color.Green equal the red, blue and dark-green marker values, so drawing first would
            // let label pixels be read as markers.
            LabelPoints[] oPointRefs = this.FindImageMarkers(bmp);

            foreach (LabelPoints oPointRef in oPointRefs)
            {
                Graphics oGraph = Graphics.FromImage(bmp);
                Brush oBrush = new SolidBrush(Color.Black);
                string sLabel = string.Empty;

                // Plain red, green and blue markers take the terminal label with the number
                // appended. Dark markers fill the number into the vector format string, and
                // magenta takes the neutral designator unchanged.
                switch (oPointRef.ePointColor)
                {
                    case PointColor.Red:
                        oBrush = new SolidBrush(oImageColors[idx1]);
                        sLabel = string.Format("{0}{1}", sTerminalLabel, idx1);
                        break;
                    case PointColor.Green:
                        oBrush = new SolidBrush(oImageColors[idx2]);
                        sLabel = string.Format("{0}{1}", sTerminalLabel, idx2);
                        break;
                    case PointColor.Blue:
                        oBrush = new SolidBrush(oImageColors[idx3]);
                        sLabel = string.Format("{0}{1}", sTerminalLabel, idx3);
                        break;
                    case PointColor.Magenta:
                        oBrush = new SolidBrush(oImageColors[iNeutralIndex]);
                        sLabel = sNeutralLabel;
                        break;
                    case PointColor.DarkRed:
                        oBrush = new SolidBrush(oImageColors[idx1]);
                        sLabel = string.Format(sVectorLabel, idx1);
                        break;
                    case PointColor.DarkGreen:
                        oBrush = new SolidBrush(oImageColors[idx2]);
                        sLabel = string.Format(sVectorLabel, idx2);
                        break;
                    case PointColor.DarkBlue:
                        oBrush = new SolidBrush(oImageColors[idx3]);
                        sLabel = string.Format(sVectorLabel, idx3);
                        break;
                    // The scan never yields Undefined, so this keeps the empty label and black
                    // brush.
                    default:
                        break;
                }
               
                // Placement uses the label's measured size and the marker's anchor, which is the
                // top-most, then left-most pixel of that colour.
                PointF oLabelPoints = GetConnectorLabelLocation(oGraph, bmp, sLabel, oPointRef.oPoint);

                oGraph.DrawString(sLabel, _font, oBrush, oLabelPoints);
            }

            return bmp;
        }

        /// <summary>
        /// Any rotation other than Clockwise or CounterClockwise loads the Undefined arrow image.
        /// </summary>
        public Image GetClockArrowImage(ETerminalRotation eTerminalRotation)
        {
            string sArrowImageName = string.Empty;
            switch (eTerminalRotation)
            {
                case ETerminalRotation.Clockwise:
                    sArrowImageName = "ClockwiseArrow.png";
                    break;
                case ETerminalRotation.CounterClockwise:
                    sArrowImageName = "CounterclockwiseArrow.png";
                    break;
                default:
                    sArrowImageName = "Undefined.png";
                    break;
            }

            // Example: Clockwise gives
            // "Obsaro.ObsaroTestAssistant.image.New_Winding_Diagrams.TerminalRotationArrows.ClockwiseArrow.png".
            string sArrowImageDIR = IMAGE_LOCATION + ".TerminalRotationArrows." + sArrowImageName;

            return GetImage(typeof(WindingConfigImage), sArrowImageDIR);
        }
        /// <summary>
        /// Reads an embedded resource from the assembly that holds tThisType.
        /// GetManifestResourceStream returns null for an unknown name, and Image.FromStream then
        /// throws instead of returning an image.
        /// </summary>
        private Image GetImage(System.Type tThisType, string sName)
        {
            return Image.FromStream(Assembly.GetAssembly(tThisType).
                            GetManifestResourceStream(sName));

        }

        /// <summary>
        /// Loads a diagram by its full resource name, always resolved in this class's assembly.
        /// </summary>
        private Image GetImage(string sName)
        {
            return BasicGetImage(typeof(WindingConfigImage), sName);
        }

        private Image BasicGetImage(System.Type tThisType, string sName)
        {
            return Image.FromStream(Assembly.GetAssembly(tThisType).
                                               GetManifestResourceStream(sName));
        }

        /// <summary>
        /// Starts with the label centred on the marker, then shifts it so it sits mostly on the
        /// outward side of the anchor's third of the image. Example: a 30×15 label at (10, 150) in
        /// a 300×300 image is Left and Center, so X = 10 − 20 = −10 and Y = 150 − 7.5 = 142.5. Side
        /// markers in the middle band move only horizontally; top and bottom markers move only
        /// vertically.
        /// </summary>
        private PointF GetConnectorLabelLocation(Graphics graphicsObj, Bitmap bmp,
                                                 string sConnectorLabel, Point oRefPoint)
        {
            HorizontalOrientation eHorizontalEnum = this.GetHorizontalOrientation(bmp, oRefPoint.X);
            VerticalOrientation eVerticalEnum = this.GetVerticalOrientation(bmp, oRefPoint.Y);

            SizeF tmpSize = graphicsObj.MeasureString(sConnectorLabel, _font);

            float fOutX = oRefPoint.X - tmpSize.Width / 2;
            float fOutY = oRefPoint.Y - tmpSize.Height / 2;

            if (eVerticalEnum == VerticalOrientation.Center)
            {
                if (eHorizontalEnum == HorizontalOrientation.Left)
                {
                    fOutX = oRefPoint.X - (tmpSize.Width * 2 / 3);
                }
                else if (eHorizontalEnum == HorizontalOrientation.Right)
                {
                    fOutX = oRefPoint.X - (tmpSize.Width * 1 / 3);
                }
            }
            else if (eVerticalEnum == VerticalOrientation.Top)
            {
                fOutY = oRefPoint.Y - (tmpSize.Height * 2 / 3);
            }
            else if (eVerticalEnum == VerticalOrientation.Bottom)
            {
                fOutY = oRefPoint.Y - (tmpSize.Height * 1 / 3);
            }

            return new PointF(fOutX, fOutY);
        }
        /// <summary>
        /// Scans every pixel row by row. Each marker-coloured pixel is whitened, and only the first
        /// pixel of each colour becomes an anchor. The result therefore holds at most seven
        /// entries, one per colour, in order of first appearance.
        /// </summary>
        private LabelPoints[] FindImageMarkers(Bitmap oBitmap)
        {

            List<LabelPoints> oReturnList = new List<LabelPoints>();

            for (int iRow = 0; iRow < oBitmap.Height; iRow++)
            {
                for (int iColumn = 0; iColumn < oBitmap.Width; iColumn++)
                {
                    
                    Color myPixel = oBitmap.GetPixel(iColumn, iRow);
                    int iPixelColor = myPixel.ToArgb();

                    if (iPixelColor == RedMarkerPattern)
                    {
                        this.AddMarkerIfUnique(oBitmap,oReturnList, PointColor.Red, iColumn, iRow);
                    }
                    else if (iPixelColor == GreenMarkerPattern)
                    {
                        this.AddMarkerIfUnique(oBitmap, oReturnList, PointColor.Green, iColumn, iRow);
                    }
                    else if (iPixelColor == BlueMarkerPattern)
                    {
                        this.AddMarkerIfUnique(oBitmap, oReturnList, PointColor.Blue, iColumn, iRow);
                    }
                    else if (iPixelColor == MagentaMarkerPattern)
                    {
                        this.AddMarkerIfUnique(oBitmap, oReturnList, PointColor.Magenta, iColumn, iRow);
                    }
                    else if (iPixelColor == DarkRedMarkerPattern)
                    {
                        this.AddMarkerIfUnique(oBitmap, oReturnList, PointColor.DarkRed, iColumn, iRow);
                    }
                    else if (iPixelColor == DarkGreenMarkerPattern)
                    {
                        this.AddMarkerIfUnique(oBitmap, oReturnList, PointColor.DarkGreen, iColumn, iRow);
                    }
                    else if (iPixelColor == DarkBlueMarkerPattern)
                    {
                        this.AddMarkerIfUnique(oBitmap, oReturnList, PointColor.DarkBlue, iColumn, iRow);
                    }
                }
            }
            return oReturnList.ToArray();
        }
        private void AddMarkerIfUnique(Bitmap oBitmap, List<LabelPoints> cImageMarkers,
                                         PointColor ePointColor, int iColumn, int iRow)
        {
            // Whitening comes before the duplicate check. Otherwise the early return would leave
            // the rest of a marker blob coloured in the finished image.
            oBitmap.SetPixel(iColumn, iRow, Color.White);

            // A repeated colour is dropped here; the check is linear over at most seven entries.
            foreach (LabelPoints oIndex in cImageMarkers)
            {
                if(oIndex.ePointColor == ePointColor)
                {
                    return;
                }
            }
            LabelPoints oNewLabelPoints = new LabelPoints();
            oNewLabelPoints.ePointColor = ePointColor;
            oNewLabelPoints.oPoint = new Point(iColumn, iRow);

            cImageMarkers.Add(oNewLabelPoints);
        }
        /// <summary>
        /// Whitens the same seven marker colours on a Bitmap copy without recording any positions,
        /// for diagrams that get no terminal labels.
        /// </summary>
        private Image RemoveImageMarkers(Image oImage)
        {
            Bitmap oBitmap = new Bitmap(oImage);

            for (int iRow = 0; iRow < oBitmap.Height; iRow++)
            {
                for (int iColumn = 0; iColumn < oBitmap.Width; iColumn++)
                {
                    Color myPixel = oBitmap.GetPixel(iColumn, iRow);
                    int iPixelColor = myPixel.ToArgb();

                    bool bChangePixel = false;
                    if (iPixelColor == RedMarkerPattern)
                    {
                        bChangePixel = true;
                    }
                    else if (iPixelColor == GreenMarkerPattern)
                    {
                        bChangePixel = true;
                    }
                    else if (iPixelColor == BlueMarkerPattern)
                    {
                        bChangePixel = true;
                    }
                    else if (iPixelColor == MagentaMarkerPattern)
                    {
                        bChangePixel = true;
                    }
                    else if (iPixelColor == DarkRedMarkerPattern)
                    {
                        bChangePixel = true;
                    }
                    else if (iPixelColor == DarkGreenMarkerPattern)
                    {
                        bChangePixel = true;
                    }
                    else if (iPixelColor == DarkBlueMarkerPattern)
                    {
                        bChangePixel = true;
                    }

                    if (bChangePixel)
                    {
                        oBitmap.SetPixel(iColumn, iRow, Color.White);
                    }
                }
            }
            return oBitmap;
        }

        /// <summary>
        /// Splits the height into thirds with integer division. Rows below h/3 are Top, rows above
        /// h − h/3 are Bottom, and both boundary rows count as Center. Example: height 100 gives
        /// segment 33 and edge 67, so rows 33 to 67 are Center.
        /// </summary>
        private VerticalOrientation GetVerticalOrientation(Image image, int iRow)
        {
            int iImageHeightSegment = image.Height / 3;
            int iImageCenterRowMaxEdge = image.Height - iImageHeightSegment;

            VerticalOrientation eVertOrientation = VerticalOrientation.Center;

            if (iRow < iImageHeightSegment)
            {
                eVertOrientation = VerticalOrientation.Top;
            }
            else if (iRow > iImageCenterRowMaxEdge)
            {
                eVertOrientation = VerticalOrientation.Bottom;
            }
            return eVertOrientation;
        }
        /// <summary>
        /// Same split across the width: columns below w/3 are Left, columns above w − w/3 are
        /// Right, and the rest are Center.
        /// </summary>
        private HorizontalOrientation GetHorizontalOrientation(Image image, int iColumn)
        {
            int iImageWidthSegment = image.Width / 3;
            int iImageCenterColMaxEdge = image.Width - iImageWidthSegment;

            HorizontalOrientation eHorizOrientation = HorizontalOrientation.Center;

            if (iColumn < iImageWidthSegment)
            {
                eHorizOrientation = HorizontalOrientation.Left;
            }
            else if (iColumn > iImageCenterColMaxEdge)
            {
                eHorizOrientation = HorizontalOrientation.Right;
            }
            return eHorizOrientation;
        }

        /// <summary>
        /// One found marker: its colour and the first pixel seen in that colour.
        /// </summary>
        private class LabelPoints
        {
            public PointColor ePointColor;
            public Point oPoint;
        }
        protected enum HorizontalOrientation
        {
            Left,
            Center,
            Right
        }
        protected enum VerticalOrientation
        {
            Top,
            Center,
            Bottom
        }

        /// <summary>
        /// Undefined is the default value, and the marker scan never produces it.
        /// </summary>
        private enum PointColor
        {
            Undefined,
            Red,
            Green,
            Blue,
            Magenta,
            DarkRed,
            DarkGreen,
            DarkBlue
        }
    }
}
