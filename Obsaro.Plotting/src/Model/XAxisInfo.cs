using System;

using Solvonex.Classes;
using Solvonex.Types;

using Obsaro.Plotting.UI;
 

namespace Obsaro.Plotting.Model
{
   //############################################################
   /// <summary>
   /// Contains the time domain X axis information such as the number of pretrigger
   /// samples, total number of samples and sample period.
   /// </summary>
   //############################################################
	public class XAxisInfo
	{
		private bool m_bIsTimeSamples = true;
		private bool m_bIsDateAxis;
		private int m_icPretriggerCount;
		private int m_icSampleCount;
		private double m_dfSamplePeriod;
		private double m_dfMinX;
		private double m_dfMaxX;

		private string m_sUnits;
		private string m_sUnitsSymbol;

		private PlotModel m_oPlotModel;
		private PlotXAxis m_oXAxis;

		public int PretriggerCount { get { return m_icPretriggerCount; } set { m_icPretriggerCount = value; } }

		public int SampleCount { get { return m_icSampleCount; } set { m_icSampleCount = value; } }

		public bool IsTimeSamples { get { return m_bIsTimeSamples; } set { m_bIsTimeSamples = value; } }

		public bool IsDateAxis { get { return m_bIsDateAxis; } set { m_bIsDateAxis = value; } }

		public double SamplePeriod { get { return m_dfSamplePeriod; } set { m_dfSamplePeriod = value; } }

		/// <summary>
		/// Returns the minimum X value for this plot X axis.
		/// </summary>
		public double MinX
		{
			get
			{
				// For time samples the stored minimum is ignored and index 0 is used, which is
				// negative when pretrigger samples exist.
				if(m_bIsTimeSamples)
					return GetXValueFromSampleIndex(0);
				return m_dfMinX;
			}
			set { m_dfMinX = value; }
		}

		/// <summary>
		/// Returns the maximum X value for this plot X axis.
		/// </summary>
		public double MaxX
		{
			get
			{
				// The last X counts pretrigger plus sample count, e.g. 10 and 100 at width 0.5
				// give (110 - 10) * 0.5 = 50.
				if(m_bIsTimeSamples)
					return GetXValueFromSampleIndex(m_icSampleCount + m_icPretriggerCount);
				return m_dfMaxX;
			}
			set { m_dfMaxX = value; }
		}

		public PlotModel PlotModel { get { return m_oPlotModel; } }

		public PlotXAxis XAxis { get { return m_oXAxis; } }

		/// <summary>
		/// Needs an axis; on an instance made with the parameterless constructor, m_oXAxis is null
		/// and this throws.
		/// </summary>
		public ScaleType AxisScaleType{get{return m_oXAxis.ScaleType;} set{m_oXAxis.ScaleType = value;}}
		public string Units {get{return m_sUnits;} set{m_sUnits = value;}}
      public string CursorReadoutsLabel { get; set; }
      public string AxisLabelText { get; set; }

		
		public string UnitsSymbol{get{return m_sUnitsSymbol;} set{m_sUnitsSymbol = value;}}

		public XAxisInfo(){}
		
		public XAxisInfo(PlotModel oPlotModel, PlotXAxis oXAxis, double dfSamplePeriod, int icSamples, int icNegativeSamples)
		{
			m_oPlotModel = oPlotModel;
			m_oXAxis = oXAxis;
			m_dfSamplePeriod = dfSamplePeriod;
			m_icSampleCount = icSamples;
			m_icPretriggerCount = icNegativeSamples;
		}

		public int GetSampleIndexFromXValue(double dfValue)
		{
         // Inverse of GetXValueFromSampleIndex, rounded to the nearest sample, e.g. X 2.6 at width
         // 0.5 with 10 pretrigger gives 5 + 10 = 15.
         return (int)Math.Round(dfValue / m_oPlotModel.SampleWidthInTimeDisplayUnits) + PretriggerCount;
		}

      public int GetSampleIndexFromDataCursor(DataCursor oCursor)
      {
         return GetSampleIndexFromXValue(oCursor.GetXValueForAxis(XAxis));
      }

      public double GetXValueFromDataCursor(DataCursor oCursor)
      {
         return oCursor.GetXValueForAxis(XAxis);
      }

      //NOTE: We now include the pre-trigger index within this method!
      public double GetXValueFromSampleIndex(int ixSample)
		{
         // Uses the plot model's display sample width, not SamplePeriod, so X follows the model's
         // time display units.
         return m_oPlotModel.SampleWidthInTimeDisplayUnits * (ixSample - PretriggerCount);
		}
	}

   //##########################################################################
   /// <summary>
   /// This class is used as a client property within the PlotBase class to
   /// track min and max y axis values for one common y axis that is shared by
   /// all plot regions.
   /// </summary>
   //##########################################################################
   internal class CommonYAxisInfo
   {
      /// <summary>
      /// Starts at opposite extremes so the first TestForMinMax call always replaces both.
      /// </summary>
      private double m_dfYAxisMin = double.MaxValue;
      private double m_dfYAxisMax = double.MinValue;
      
      //#######################################################
      /// <summary>Y-axis minimum</summary>
      //#######################################################
      public double YAxisMin { get { return m_dfYAxisMin; } set { m_dfYAxisMin = value; } }

      //#######################################################
      /// <summary>Y-axis maximum</summary>
      //#######################################################
      public double YAxisMax { get { return m_dfYAxisMax; } set { m_dfYAxisMax = value; } }

      //#######################################################
      /// <summary> Y-axis span</summary>
      //#######################################################
      public double YAxisSpan { get { return m_dfYAxisMax - m_dfYAxisMin; } }

      //#######################################################
      /// <summary>Nullary constructor</summary>
      //#######################################################
      internal CommonYAxisInfo() { }

      //#######################################################
      /// <summary>Specific value constructor</summary>
      //#######################################################
      internal CommonYAxisInfo(double dfYAxisMin, double dfyAxisMax) { m_dfYAxisMin = dfYAxisMin; m_dfYAxisMax = dfyAxisMax; }

      //#######################################################
      /// <summary>Reset back to startup come common values.</summary>
      //#######################################################
      internal void Reset() { m_dfYAxisMin = double.MaxValue; m_dfYAxisMax = double.MinValue; }

      //#######################################################
      /// <summary>If values are less or greater than current then capture them.</summary>
      /// <param name="dfMin">Test minumum</param>
      /// <param name="dfMax">Test Maximum</param>
      //#######################################################
      internal void TestForMinMax(double dfMin, double dfMax)
      {
         if(dfMin < m_dfYAxisMin)
            m_dfYAxisMin = dfMin;

         if(dfMax > m_dfYAxisMax)
            m_dfYAxisMax = dfMax;
      }

      //#######################################################
      /// <summary>Call at conclusion of the iteration to update the y-axis.</summary>
      /// <param name="oAxis">A common y-axis that is shared between multiple regions</param>
      //#######################################################
      internal void ApplyCommonYAxis(PlotYAxis oAxis)
      {
         // Sentinels still in place mean nothing was tested; the axis then defaults to -0.0001 to
         // 1.00001.
         if(m_dfYAxisMax == double.MinValue)
            m_dfYAxisMax = 1.00001;

         if(m_dfYAxisMin == double.MaxValue)
            m_dfYAxisMin = -0.0001;
         if(PlotModel.PlotPreferences.ForceYAxisZero == true)
         {
            // Forcing zero only matters when the whole range lies on one side of zero, e.g. 5..20
            // becomes 0..20.
            if(m_dfYAxisMax > 0 && m_dfYAxisMin > 0)
               m_dfYAxisMin = 0.0;
            else if(m_dfYAxisMax < 0 && m_dfYAxisMin < 0)
               m_dfYAxisMax = 0.0;
         }
         //############################

         oAxis.Span = m_dfYAxisMax - m_dfYAxisMin;
         // The span is computed first from the final min and max, then the minimum is set.
         oAxis.Min = m_dfYAxisMin;
      }
   }
}
