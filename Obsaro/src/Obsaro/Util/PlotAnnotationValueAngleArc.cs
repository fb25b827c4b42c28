using System;
using Solvonex.Classes;

namespace Obsaro.Util
{
    /// <summary>
    /// Supports a PlotAnnotationArc with starting and ending angles specified in values.
    /// </summary>
    public class PlotAnnotationValueAngleArc : PlotAnnotationArc
    {
        /// <summary>
        /// Angles are kept in value space: they are measured on the plot axes, not on the screen.
        /// </summary>
        private double m_dValueStartAngle;
        private double m_dValueSweepAngle;

        /// <summary>
        /// Gets/Sets the starting angle.
        /// </summary>
        public new double StartAngle
        {
            get
            {
                return m_dValueStartAngle;
            }
            set
            {
                m_dValueStartAngle = value;
            }
        }
        
        /// <summary>
        /// Gets/Sets the angular extent in degrees.
        /// </summary>
        public new double SweepAngle
        {
            get
            {
                return m_dValueSweepAngle;
            }
            set
            {
                m_dValueSweepAngle = value;
            }
        }

        /// <summary>
        /// Converts values to pixel angular measures.
        /// </summary>
        /// <param name="p"></param>
        protected override void Draw(PaintArgs p)
        {
            // Pixel angles are recomputed on every draw, so they follow axis scaling and zoom
            // changes.
            SetPixelAngles();
            base.Draw(p);
        }

        // Converts m_dValueStartAngle and m_dValueSweepAngle to pixels
        private void SetPixelAngles()
        {
            base.StartAngle = ValueToPixel(m_dValueStartAngle);
            // The sweep is taken as the pixel angle of the end point minus the pixel angle of the
            // start, so unequal axis scaling changes the sweep as well as the start.
            base.SweepAngle = ValueToPixel(m_dValueSweepAngle + m_dValueStartAngle) - base.StartAngle;
        }

        // Converts one angle from value to pixel measure.
        private double ValueToPixel(double dAngle)
        {
            // Use a normalized distance from the center.
            const double dFactor = 10;
            // A point far out along the angle keeps integer pixel rounding from distorting the
            // measured direction.
            double dDistance = dFactor * Math.Max(this.Height, this.Width);

            // Because angles increase counter-clockwize, negate the sine term.
            int iX = this.XAxis.ValueToPixels(dDistance * Math.Cos(dAngle * Math.PI / 180))
                - this.XAxis.ValueToPixels(0);
            int iY = this.YAxis.ValueToPixels(dDistance * Math.Sin(dAngle * Math.PI / 180))
                - this.YAxis.ValueToPixels(0);

            // Negated because screen Y grows downward while angles run counter-clockwise.
            double angle = -Math.Atan2(iY, iX) * 180 / Math.PI;
            return AdjustAngle(angle, dAngle);
        }

        // Finds angle1's equivalent angle with respect to angle2.
        private double AdjustAngle(double angle1, double angle2)
        {
            // Atan2 returns angles in the range -180 to 180, so the result is shifted by whole
            // turns to match the turn of the value angle: a value angle of 400 with a pixel angle
            // of 30 gives 390.
            int iCount1 = (int) Math.Floor(angle1 / 360);
            int iCount2 = (int) Math.Floor(angle2 / 360);
        	return angle1 + 360 * (iCount2 - iCount1);
        }
    }
}
