/*
 * Keeps a plot's regions, X axes and optional overlays together, and answers questions about the
 * signals held across all regions. Callers get or create regions by type and selector, and X axes
 * are built here and handed to the SignalControl. Queries such as Signals, VisibleSignals and the
 * min/max X walk every region's SignalInfos on each call, so nothing is cached. Voltage and
 * current regions can share a Y scale through one CommonYAxisInfo per upper-cased unit symbol.
 * Preferences and the ID counters are static, so every model shares them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using Solvonex.Classes;
using Solvonex.Types;
using Solvonex.Instrumentation.Plotting;
using PlotXAxis = Solvonex.Classes.PlotXAxis;
using Obsaro.Preferences;
using Obsaro.Plotting.Preferences;
using Obsaro.Plotting.UI;
using Obsaro.Infrastructure;
using Obsaro.Plotting.LocalizedStrings;

namespace Obsaro.Plotting.Model
{
	public class PlotModel
	{
		public const int HOLE_VALUE_INT = Int32.MinValue;
		/// <summary>
		/// Keys are stored in upper case because every lookup upper-cases the region's unit symbol
		/// first; the constructor creates one CommonYAxisInfo per key.
		/// </summary>
		private static string[] s_asVoltageCurrentUnitKeys = { "V", "KV", "MV", "A", "KA", "MA", "ΜV", "ΜA" };
		public static Solvonex.Types.PlotAutoRotation Y_AxesTitleRotation = Solvonex.Types.PlotAutoRotation.Rotated270;

		private int m_icSamplesMax;
		private bool m_bIsOverlayModel;
		/// <summary>
		/// Stays null until the first AddOverlay; Contains and Teardown check for null, but
		/// RemoveOverlay and RemoveOverlayAt expect at least one overlay to have been added.
		/// </summary>
		private List<OverlayInfo> m_cOverlays;
		/// <summary>
		/// Set only when the constructor receives a listener, and cleared by Teardown;
		/// RemoveOverlay calls it without a null check.
		/// </summary>
		private IOverlayChangeListener m_oOverlayChangeListener;
		private SignalControl m_oSignalControl;

		private float m_fWeight = 1.00f;
		private List<PlotRegionBase> m_cRegions = new List<PlotRegionBase>();
		private List<XAxisInfo> m_cXAxesInfos = new List<XAxisInfo>();
		/// <summary>
		/// Used only when time is shown in cycles; at the default 60.0, one millisecond is 0.06
		/// cycles.
		/// </summary>
		private double m_dCyclesReferenceFrequency = 60.0;
		private Dictionary<string, CommonYAxisInfo> m_cCommonYInfos = new Dictionary<string, CommonYAxisInfo>();

		/// <summary>
		/// Static and shared by every model; it must be set before SampleWidthInTimeDisplayUnits,
		/// AddNewXAxis or ApplyCommonYAxis run, because they read it without a null check.
		/// </summary>
		public static Obsaro.Plotting.Preferences.SessionPlotPreferences PlotPreferences
		{
			get { return s_oPlotPreferences; }
			set { s_oPlotPreferences = value; }
		}
		private static Obsaro.Plotting.Preferences.SessionPlotPreferences s_oPlotPreferences;

		private static int s_iUniqueID = 0;
		/// <summary>
		/// Post-increment, so each read returns a new value: the first read gives 0, the next 1.
		/// AddNewXAxis uses it to name axes "X_0", "X_1", and so on.
		/// </summary>
		public static int UniqueID
		{
			get { return s_iUniqueID++; }
		}

		private static int s_iUniqueColorID = 0;
		/// <summary>
		/// A separate counter from UniqueID, with the same post-increment behaviour.
		/// </summary>
		public static int UniqueColorID
		{
			get { return s_iUniqueColorID++; }
		}

		public int MaxSampleCount
		{
			get
			{ return m_icSamplesMax; }
			set
			{ m_icSamplesMax = value; }
		}

		public bool IsOverlayModel
		{
			get { return m_bIsOverlayModel; }
			set { m_bIsOverlayModel = value; }
		}

		public bool HasSignals
		{
			get { return HasAnySignals(); }
		}

		public bool HasVisibleSignals
		{
			get	{ return HasAnyVisibleSignals(); }
		}

		public bool HasStateSignal
		{
			get { return GetHasStateSig(); }
		}

		public float Weight
		{
			get { return m_fWeight; }
		}

		public List<OverlayInfo> Overlays
		{
			get { return m_cOverlays; }
		}

		public List<PlotRegionBase> Regions
		{
			get { return m_cRegions; }
		}

		public List<XAxisInfo> XAxesInfos
		{
			get { return m_cXAxesInfos; }
		}

		/// <summary>
		/// Builds a new list on each read, so changing the returned list does not change any
		/// region.
		/// </summary>
		public List<SignalInfo> VisibleSignals
		{
			get { return GetVisibleSignals(); }
		}

		public List<SignalInfo> Signals
		{
			get { return GetSignals(); }
		}

		public Solvonex.Instrumentation.Plotting.Plot PlotControl
		{
			get { return m_oSignalControl == null ? null : m_oSignalControl.PlotControl; }
		}

		public double CyclesReferenceFrequency
		{
			get { return m_dCyclesReferenceFrequency; }
			set { m_dCyclesReferenceFrequency = value; }
		}

		/// <summary>
		/// Converts the first signal's sample period from µs into the current time units. For
		/// example, 250 µs is 0.25 ms, 0.00025 s, or 0.25 * 60 / 1000 = 0.015 cycles at 60 Hz. It
		/// returns -1.0 for any other unit, and a negative value when there are no signals, because
		/// the period is then -1.0.
		/// </summary>
		public double SampleWidthInTimeDisplayUnits
		{
			get
			{
				double dfTime_ms = GetSamplePeriod_µs() * 0.001;
				if (PlotPreferences.UnitsTime == EDisplayUnitsTime.Milliseconds)
				{
					return dfTime_ms;
				}
				else if (PlotPreferences.UnitsTime == EDisplayUnitsTime.Seconds)
				{
					return dfTime_ms * 0.001;
				}
				else if (PlotPreferences.UnitsTime == EDisplayUnitsTime.Cycles)
				{
					return dfTime_ms * m_dCyclesReferenceFrequency / 1000.0;
				}
				else
				{
					return -1.0;
				}
			}
		}

		/// <summary>
		/// A non-null listener is what marks the model as an overlay model.
		/// </summary>
		public PlotModel(SignalControl oSignalControl, IOverlayChangeListener oOverlayChangeListener)
		{
			m_oSignalControl = oSignalControl;
			foreach (string sUnitsKey in s_asVoltageCurrentUnitKeys)
			{
				m_cCommonYInfos.Add(sUnitsKey, new CommonYAxisInfo());
			}
			if (oOverlayChangeListener != null)
			{
				m_bIsOverlayModel = true;
				m_oOverlayChangeListener = oOverlayChangeListener;
			}
		}

		/// <summary>
		/// Empties regions and X-axis infos only; overlays and the axes already registered with the
		/// plot control are left as they are.
		/// </summary>
		public void Clear()
		{
			m_cRegions.Clear();
			m_cXAxesInfos.Clear();
		}

		/// <summary>
		/// Overlay X axes are detached through the SignalControl before the overlay list is
		/// cleared, because the list is the only place their XAxisInfo is reached from here.
		/// </summary>
		public virtual void Teardown()
		{
			m_cCommonYInfos.Clear();
			if (m_cOverlays != null)
			{
				foreach (var overlay in m_cOverlays)
				{
					m_oSignalControl.TeardownXAxisFromPlot(overlay.XAxisInfo);
				}
				m_cOverlays.Clear();
			}
			Clear();
			m_oOverlayChangeListener = null;
		}

		/// <summary>
		/// Find-or-create keyed on region type plus selector. A new region is appended to Regions
		/// with the given weight, and its selector is then stamped so the next call finds it.
		/// dfFixedY matters only for State regions. For an unhandled type the method returns null
		/// and adds nothing.
		/// </summary>
		public PlotRegionBase GetPlotRegion(ERegion eRegion, string sSelector, double dfWeight, double dfFixedY)
		{
			PlotRegionBase oPlotRegion = FindPlotRegionBySelector(eRegion, sSelector);
			if (oPlotRegion != null)
			{
				return oPlotRegion;
			}
			else
			{
				switch (eRegion)
				{
					case ERegion.Analog:
						oPlotRegion = AddNewAnalogRegion(dfWeight);
						break;
					case ERegion.AnalogXY:
						oPlotRegion = AddNewAnalogXYRegion(dfWeight);
						break;
					case ERegion.AnalogXYScatter:
						oPlotRegion = AddNewAnalogXYScatterRegion(dfWeight);
						break;
					case ERegion.Virtual:
						oPlotRegion = AddNewVirtualRegion(dfWeight);
						break;
					case ERegion.Digital:
						oPlotRegion = AddNewDigitalRegion(dfWeight);
						break;
					case ERegion.DigitalThickThin:
						oPlotRegion = AddNewDigitalThickThinRegion(dfWeight);
						break;
					case ERegion.DigitalXY:
						oPlotRegion = AddNewDigitalXYRegion(dfWeight);
						break;
					case ERegion.Dual:
						oPlotRegion = AddNewContactsRegion(dfWeight);
						break;
					case ERegion.Bar:
						oPlotRegion = AddNewBarRegion(dfWeight);
						break;
					case ERegion.State:
						oPlotRegion = AddNewStatesRegion(dfWeight, dfFixedY);
						break;
					case ERegion.LinearMotion:
					case ERegion.AngularMotion:
						oPlotRegion = AddNewMotionRegion(dfWeight, eRegion);
						break;
					case ERegion.LinearVelocity:
					case ERegion.AngularVelocity:
						oPlotRegion = AddNewVelocityRegion(dfWeight, eRegion);
						break;
					default:
						return null;
				}
				// Set after AttachRegion has already added the region; FindPlotRegionBySelector
				// relies on this value.
				oPlotRegion.SelectorID = sSelector;
				return oPlotRegion;
			}
		}

		/// <summary>
		/// Each helper builds a region bound to this model and appends it through AttachRegion with
		/// a fixed-percent Y of zero; only AddNewStatesRegion passes a caller value.
		/// </summary>
		public PlotRegionAnalog AddNewAnalogRegion(double dfWeight) { return (PlotRegionAnalog)AttachRegion(new PlotRegionAnalog(this), dfWeight, 0.0); }
		public PlotRegionAnalog AddNewAnalogXYRegion(double dfWeight) { return (PlotRegionAnalogXY)AttachRegion(new PlotRegionAnalogXY(this), dfWeight, 0.0); }
		public PlotRegionAnalog AddNewAnalogXYScatterRegion(double dfWeight) { return (PlotRegionAnalogXYScatter)AttachRegion(new PlotRegionAnalogXYScatter(this), dfWeight, 0.0); }
		public PlotRegionAnalog AddNewVirtualRegion(double dfWeight) { return (PlotRegionAnalog)AttachRegion(new PlotRegionAnalog(this, ERegion.Virtual), dfWeight, 0.0); }
		public PlotRegionDigital AddNewDigitalRegion(double dfWeight) { return (PlotRegionDigital)AttachRegion(new PlotRegionDigital(this), dfWeight, 0f); }
		public PlotRegionDigitalThickThin AddNewDigitalThickThinRegion(double dfWeight) { return (PlotRegionDigitalThickThin)AttachRegion(new PlotRegionDigitalThickThin(this), dfWeight, 0.0); }
		public PlotRegionDigitalXY AddNewDigitalXYRegion(double dfWeight) { return (PlotRegionDigitalXY)AttachRegion(new PlotRegionDigitalXY(this), dfWeight, 0.0); }
		public PlotRegionState AddNewStatesRegion(double dfWeight, double dfFixedY) { return (PlotRegionState)AttachRegion(new PlotRegionState(this), dfWeight, dfFixedY); }
		public PlotRegionContact AddNewContactsRegion(double dfWeight) { return (PlotRegionContact)AttachRegion(new PlotRegionContact(this), dfWeight, 0.0); }
		public PlotRegionBar AddNewBarRegion(double dfWeight) { return (PlotRegionBar)AttachRegion(new PlotRegionBar(this), dfWeight, 0.0); }
		public PlotRegionMotion AddNewMotionRegion(double dfWeight, ERegion eRegion) { return (PlotRegionMotion)AttachRegion(new PlotRegionMotion(this, eRegion), dfWeight, 0.0); }
		public PlotRegionVelocity AddNewVelocityRegion(double dfWeight, ERegion eRegion) { return (PlotRegionVelocity)AttachRegion(new PlotRegionVelocity(this, eRegion), dfWeight, 0.0); }

		/// <summary>
		/// The error flag makes any call to this two-argument overload fail to compile.
		/// </summary>
		[Obsolete("Deprecated: use AttachRegion (with 3rd param 0)", true)]
		public PlotRegionBase AttachRegion(PlotRegionBase oRegion, double dfWeight) { return AttachRegion(oRegion, dfWeight, 0.0); }

		/// <summary>
		/// Measures the text with a GDI+ Graphics for the window and compares its pixel width with
		/// the pixel width that dfWidth axis units cover. The Graphics is disposed by the using
		/// block.
		/// </summary>
		public static bool StringFits(string sString, IntPtr oHWnd, Font oFont, PlotXAxis oAxis, double dfWidth)
		{
			using (Graphics gr = Graphics.FromHwnd(oHWnd))
			{
				SizeF sizeF = gr.MeasureString(sString, oFont);
				int dfWidthInPixels = oAxis.ValueToPixels(dfWidth);
				return sizeF.Width <= dfWidthInPixels;
			}
		}

		/// <summary>
		/// Returns double.MaxValue when no region holds a signal; GetMaxDataX likewise returns
		/// double.MinValue.
		/// </summary>
		public double GetMinDataX()
		{
			double dfMinX = double.MaxValue;
			foreach (var oRegion in m_cRegions)
			{
				foreach (SignalInfo sigInfo in oRegion.SignalInfos)
				{
					if (sigInfo.XMin < dfMinX)
					{
						dfMinX = sigInfo.XMin;
					}
				}
			}
			return dfMinX;
		}

		public double GetMaxDataX()
		{
			double dfMaxX = double.MinValue;
			foreach (var oRegion in m_cRegions)
			{
				foreach (SignalInfo sigInfo in oRegion.SignalInfos)
				{
					if (sigInfo.XMax > dfMaxX)
					{
						dfMaxX = sigInfo.XMax;
					}
				}
			}
			return dfMaxX;
		}

		/// <summary>
		/// OverlayNumber is 1-based and equals the list count right after the add, so the third
		/// overlay added gets 3.
		/// </summary>
		public void AddOverlay(OverlayInfo oInfo)
		{
			if (m_cOverlays == null)
			{
				m_cOverlays = new List<OverlayInfo>();
			}
			m_cOverlays.Add(oInfo);
			oInfo.ParentPlotModel = this;
			oInfo.OverlayNumber = m_cOverlays.Count;
		}

		/// <summary>
		/// ixOverlay is a zero-based list index, whereas OverlayNumber is 1-based.
		/// </summary>
		public void RemoveOverlayAt(int ixOverlay)
		{
			var oInfo = m_cOverlays[ixOverlay];
			RemoveOverlay(oInfo);
		}

		/// <summary>
		/// The order matters. The overlay is detached and the rest renumbered, then the data cursor
		/// is moved to the new first overlay's axis. Next its signals are removed, the axis is
		/// dropped only if no signal still uses it, and empty regions are pruned. The listener is
		/// told last.
		/// </summary>
		public void RemoveOverlay(OverlayInfo oOverlayInfo)
		{
			oOverlayInfo.ParentPlotModel = null;
			m_cOverlays.Remove(oOverlayInfo);
			RenumberOverlays();
			if (m_cOverlays.Count > 0 && m_cRegions.Count > 0)
			{
				// change master axis if first overlay has been removed
				m_cRegions[0].SignalControl.DataCursorMgr.SetXAxis(m_cOverlays[0].XAxisInfo.XAxis);
			}
			// Signals returns a fresh flattened list, so removing entries from a region's
			// SignalInfos inside this loop does not disturb the enumeration.
			foreach (var oSigInfo in this.Signals)
			{
				if (oSigInfo.OverlayInfo == oOverlayInfo)
				{
					oSigInfo.PlotRegion.SignalInfos.Remove(oSigInfo);
				}
			}
			// Checked after the overlay's signals are removed, so they no longer count as users of
			// its axis. Regions[0] must still exist at this point.
			if (!IsAxisUsed(oOverlayInfo.XAxisInfo.XAxis))
			{
				m_cXAxesInfos.Remove(oOverlayInfo.XAxisInfo);
				this.Regions[0].SignalControl.PlotControl.XAxes.Remove(oOverlayInfo.XAxisInfo.XAxis);
			}
			RemoveUnusedRegions();
			m_oOverlayChangeListener.OverlayRemoved(oOverlayInfo);
			oOverlayInfo = null;
		}

		/// <summary>
		/// Iterates over a ToArray snapshot, because removing from Regions while enumerating the
		/// list itself would throw.
		/// </summary>
		public void RemoveUnusedRegions()
		{
			foreach (var oRegion in this.Regions.ToArray())
			{
				if (oRegion.SignalInfos.Count < 1)
				{
					this.Regions.Remove(oRegion);
				}
			}
		}

		/// <summary>
		/// The == on object-typed operands compares references, so only the same data model
		/// instance matches.
		/// </summary>
		public bool Contains(object oDataModel)
		{
			if (m_cOverlays == null)
			{
				return false;
			}
			foreach (OverlayInfo info in m_cOverlays)
			{
				if (info.DataModel == oDataModel)
				{
					return true;
				}
			}
			return false;
		}

		public XAxisInfo GetAxisInfo(Solvonex.Classes.ScaleRange oRange)
		{
			foreach (XAxisInfo info in this.XAxesInfos)
			{
				if (info.XAxis.ScaleRange == oRange)
				{
					return info;
				}
			}
			return null;
		}

		public XAxisInfo GetAxisInfo(PlotXAxis oAxis)
		{
			foreach (XAxisInfo info in this.XAxesInfos)
			{
				if (info.XAxis == oAxis)
				{
					return info;
				}
			}
			return null;
		}

		/// <summary>
		/// ixXAxisInfo is the count before the add, so the new axis docks at count + 1. The new
		/// info goes to the front of the list, and every existing axis title loses its outer
		/// margin, so only the newest axis keeps 0.2. The title falls back to a localized
		/// description with the current time unit symbol when sTitle is blank.
		/// </summary>
		public XAxisInfo AddNewXAxis(string sTitle, double dSamplePeriod_µs, int icSampleCount, int icPretriggerCount)
		{
			int ixXAxisInfo = m_cXAxesInfos.Count;

			// create Gui axis
			PlotXAxis xAxis = new PlotXAxis();
			xAxis.Color = Color.Black;
			xAxis.Name = "X_" + UniqueID;
			xAxis.Layer = 1;
			xAxis.ScaleDisplay.TextFormatting.PrecisionStyle = Solvonex.Types.PrecisionStyle.MinMax;
			xAxis.ScaleDisplay.TickMajor.Font = StylePreferences.PlotAxisTicksFont;
			xAxis.ScaleDisplay.TickMajor.Length = 5;
			xAxis.GridLines.Major.Style = Solvonex.Types.PlotPenStyle.Solid;
			xAxis.GridLines.Major.Visible = PlotModel.PlotPreferences.ShowPlotGridLines;
			xAxis.GridLines.Minor.Style = xAxis.GridLines.Major.Style;
			// Minor grid lines need both the global preference and the control's own flag;
			// ShowOnTop follows the minor lines.
			xAxis.GridLines.Minor.Visible = PlotModel.PlotPreferences.ShowPlotGridLines && m_oSignalControl.ShowMinorXAxisGridLines;
			xAxis.GridLines.ShowOnTop = xAxis.GridLines.Minor.Visible;

			xAxis.Enabled = true;
			xAxis.UserCanEdit = false;
			xAxis.ContextMenuEnabled = false;
			xAxis.ControlKeyToggleEnabled = false;
			xAxis.DockOrder = ixXAxisInfo + 1;
			xAxis.DockMargin = 0;
			xAxis.DockPercentStart = 0.0;
			xAxis.DockPercentStop = 1.0;
			xAxis.Title.Font = new Font("Tahoma", 6.0f);
			xAxis.Title.Visible = true;
			xAxis.Title.MarginOuter = 0.2;
			xAxis.Title.MarginSpacing = -0.5;
			xAxis.Title.TextLayout.AlignmentVertical.Style = StringAlignment.Far;
			xAxis.Title.Text = string.IsNullOrWhiteSpace(sTitle) ? SR.XAxisDescription(PlotPreferences.CurrentTimeUnitsSymbol(m_dCyclesReferenceFrequency)) : sTitle;
			foreach (XAxisInfo info in m_cXAxesInfos)
			{
				info.XAxis.Title.MarginOuter = 0.0;
			}

			XAxisInfo oInfo = new XAxisInfo(this, xAxis, dSamplePeriod_µs, icSampleCount, icPretriggerCount);
			m_cXAxesInfos.Insert(0, oInfo);
			m_oSignalControl.AddXAxisToPlot(oInfo);
			return oInfo;
		}

		/// <summary>
		/// Only SignalInfoXY signals are asked. An iDirection of 0 accepts either side, +1 only
		/// larger X and -1 only smaller X, and the target itself is returned when nothing
		/// qualifies. For target 5 with candidates 4.8 and 5.3: direction 0 gives 4.8, while +1
		/// rejects 4.8 (sign -1) and gives 5.3. An exact hit has sign 0, so it is rejected whenever
		/// the direction is non-zero.
		/// </summary>
		public double FindXValueNearestX(double dfTargetX, int iDirection = 0)
		{
			double dfXValue = dfTargetX;
			double dfMinDifference = double.MaxValue;

			foreach (var oRegion in this.Regions)
			{
				foreach (SignalInfo sigInfo in oRegion.SignalInfos)
				{
					SignalInfoXY oInfo = sigInfo as SignalInfoXY;
					if (oInfo != null)
					{
						double dfNewXValue = oInfo.FindXValueNearestX(dfTargetX, iDirection);
						double dfNewDifference = dfNewXValue - dfTargetX;
						double dfAbsNewDifference = System.Math.Abs(dfNewDifference);
						if (dfAbsNewDifference < dfMinDifference)
						{
							if (iDirection == 0 || System.Math.Sign(dfNewDifference) == iDirection)
							{
								dfXValue = dfNewXValue;
								dfMinDifference = dfAbsNewDifference;
							}
						}
					}
				}
			}
			return dfXValue;
		}

		public void ResetCommonYAxisInfo()
		{
			foreach (CommonYAxisInfo oInfo in m_cCommonYInfos.Values)
			{
				oInfo.Reset();
			}
		}

		/// <summary>
		/// Case-insensitive through ToUpper; a null sUnits throws NullReferenceException.
		/// </summary>
		public bool IsCommonYAxisUnits(string sUnits)
		{
			return Array.IndexOf<string>(s_asVoltageCurrentUnitKeys, sUnits.ToUpper()) >= 0;
		}

		/// <summary>
		/// Only current or voltage regions take part. Their current Y min and max go into the
		/// shared info for their unit, and the dictionary indexer throws KeyNotFoundException for a
		/// symbol that is not one of the keys.
		/// </summary>
		public void TestCommonYAxisInfo(PlotRegionBase oPlotRegion)
		{
			if (oPlotRegion.IsCurrentSignals || oPlotRegion.IsVoltageSignals)
			{
				var sUnits = oPlotRegion.UnitsSymbol.ToUpper();
				CommonYAxisInfo oInfo = m_cCommonYInfos[sUnits];
				oInfo.TestForMinMax(oPlotRegion.YAxis.Min, oPlotRegion.YAxis.Max);
			}
		}

		/// <summary>
		/// Regions with a manual scale or a forced auto scale keep their own axis; otherwise
		/// sharing applies only when the preference for that signal kind is on.
		/// </summary>
		public void ApplyCommonYAxis(PlotRegionBase oPlotRegion)
		{
			if (oPlotRegion.UseManualYScale || oPlotRegion.ForceAutoYScale)
			{
				// no common axis for custom regions
			}
			else if ((PlotPreferences.UseCommonVoltageScaling && oPlotRegion.IsVoltageSignals) ||
					(PlotPreferences.UseCommonCurrentScaling && oPlotRegion.IsCurrentSignals))
			{
				var sUnits = oPlotRegion.UnitsSymbol.ToUpper();
				CommonYAxisInfo oInfo = m_cCommonYInfos[sUnits];
				oInfo.ApplyCommonYAxis(oPlotRegion.YAxis);
			}
		}

		/// <summary>
		/// Both the region type and the selector must match; the selector uses string ==, which
		/// compares values.
		/// </summary>
		private PlotRegionBase FindPlotRegionBySelector(ERegion eRegion, string sSelector)
		{
			foreach (var oRegion in m_cRegions)
			{
				if (oRegion.RegionType == eRegion && oRegion.SelectorID == sSelector)
				{
					return oRegion;
				}
			}
			return null;
		}

		private PlotRegionBase AttachRegion(PlotRegionBase oRegion, double dfWeight, double dfFixedPercentY)
		{
			oRegion.Weight = dfWeight;
			oRegion.FixedPercentY = dfFixedPercentY;
			m_cRegions.Add(oRegion);
			return oRegion;
		}

		private void AddRegion(PlotRegionBase oRegion)
		{
			m_cRegions.Add(oRegion);
		}

		private void AddRegionAt(int ixRegion, PlotRegionBase oRegion)
		{
			m_cRegions.Insert(ixRegion, oRegion);
		}

		/// <summary>
		/// Flattens signals in region order, then in each region's signal order.
		/// </summary>
		private List<SignalInfo> GetSignals()
		{
			List<SignalInfo> cSigInfos = new List<SignalInfo>();
			foreach (PlotRegionBase oRegion in m_cRegions)
			{
				foreach (SignalInfo sigInfo in oRegion.SignalInfos)
				{
					cSigInfos.Add(sigInfo);
				}
			}
			return cSigInfos;
		}

		private bool HasAnySignals()
		{
			foreach (PlotRegionBase oRegion in m_cRegions)
			{
				if (oRegion.SignalInfos.Count > 0)
				{
					return true;
				}
			}
			return false;
		}

		private List<SignalInfo> GetVisibleSignals()
		{
			List<SignalInfo> cSigInfos = new List<SignalInfo>();
			foreach (PlotRegionBase oRegion in m_cRegions)
			{
				if (oRegion.IsRegionVisible)
				{
					foreach (SignalInfo sigInfo in oRegion.SignalInfos)
					{
						if (sigInfo.TraceVisible)
						{
							cSigInfos.Add(sigInfo);
						}
					}
				}
			}
			return cSigInfos;
		}

		private bool HasAnyVisibleSignals()
		{
			foreach (PlotRegionBase oRegion in m_cRegions)
			{
				if (oRegion.IsRegionVisible)
				{
					foreach (SignalInfo sigInfo in oRegion.SignalInfos)
					{
						if (sigInfo.TraceVisible)
						{
							return true;
						}
					}
				}
			}
			return false;
		}

		/// <summary>
		/// True only for a state region that holds at least one signal; an empty state region does
		/// not count.
		/// </summary>
		private bool GetHasStateSig()
		{
			foreach (PlotRegionBase oRegion in m_cRegions)
			{
				if (oRegion is PlotRegionState && oRegion.SignalInfos.Count > 0)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Null entries are skipped, so the first non-null signal of the first such region is
		/// returned.
		/// </summary>
		private SignalInfo GetFirstSignal()
		{
			foreach (PlotRegionBase oRegion in m_cRegions)
			{
				foreach (SignalInfo sigInfo in oRegion.SignalInfos)
				{
					if (sigInfo != null)
					{
						return sigInfo;
					}
				}
			}
			return null;
		}

		/// <summary>
		/// The -1.0 result for a model with no signals is passed on into
		/// SampleWidthInTimeDisplayUnits.
		/// </summary>
		private double GetSamplePeriod_µs()
		{
			SignalInfo oSigInfo = GetFirstSignal();
			if (oSigInfo == null)
			{
				return -1.0;
			}
			else
			{
				return oSigInfo.XAxisInfo.SamplePeriod;
			}
		}

		/// <summary>
		/// Renumbers from 1 and keeps each axis dock order equal to its overlay number; after
		/// removing overlay 2 of 3, the old third overlay becomes 2.
		/// </summary>
		private void RenumberOverlays()
		{
			for (int n = 0; n < m_cOverlays.Count; n++)
			{
				m_cOverlays[n].OverlayNumber = n + 1;
				m_cOverlays[n].XAxisInfo.XAxis.DockOrder = n + 1;
			}
		}

		/// <summary>
		/// Compares each signal's plot-channel X axis by reference with oAxis.
		/// </summary>
		private bool IsAxisUsed(PlotXAxis oAxis)
		{
			foreach (SignalInfo sigInfo in this.Signals)
			{
				if (sigInfo.PlotChannel.XAxis == oAxis)
				{
					return true;
				}
			}
			return false;
		}
	}

}
