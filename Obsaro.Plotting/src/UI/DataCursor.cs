/*
 * Implements a movable, dashed vertical line that acts as a data cursor, with a text label and a
 * marker value for a position that has not been set.
 */
namespace Obsaro.Plotting.UI
{
    using System;

    using Solvonex.Classes;
    using Solvonex.Types;

    public class DataCursor : PlotLimitLineX
    {
        /// <summary>
        /// Int32.MinValue means "no position yet". Assigning any other XReference makes
        /// IsValidValue true.
        /// </summary>
        private const int UNDEFINED_VALUE   = System.Int32.MinValue;
        
        private string m_sLabel             = String.Empty;
        public string Label
        {
            get { return m_sLabel; }
            set { m_sLabel = value;  }
        }

        public DataCursor(string sName)
        {
            Name                    = sName;
            XReference              = UNDEFINED_VALUE;
            Line.Style              = PlotPenStyle.dash;
            ClippingStyle           = PlotClippingStyle.percentWithPen;
            Layer                   = 85;
            HitRegionSize           = 10;
            UserCanMove             = true;
            UserCanEdit             = false;
            ContextMenuEnabled      = false;
        }

        public bool IsValidValue => XReference != UNDEFINED_VALUE;

        public double GetXValueForAxis(PlotXAxis oXAxis)
        {
            if (XAxis == oXAxis)
            {
                return XReference;
            }

            // Maps by relative position. A cursor 25% along its own axis span returns the value
            // 25% along oXAxis.
            return oXAxis.PercentToValue(XAxis.ValueToPercent(XReference));
        }
    }
}
