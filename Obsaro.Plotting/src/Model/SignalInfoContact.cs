using Solvonex.Classes;

namespace Obsaro.Plotting.Model
{
	/// <summary>
	/// A contact signal: each raw sample is a bit mask of the contact levels seen during it (bit 1
	/// level 0, bit 2 level 1, bit 4 level 2). It keeps a second channel that carries the markers
	/// of the level changes.
	/// </summary>
	public class SignalInfoContact : SignalInfo
	{
		private PlotChannelTraceXY m_oMarkerChannel;

		public SignalInfoContact(PlotRegionContact oPR, string sSignalName) :
			base(oPR, sSignalName)
		{
		}

		public PlotChannelTraceXY MarkerChannel
		{
			get { return m_oMarkerChannel; }
		}

		/// <summary>
		/// One value per sample: twice the level the sample is drawn at, plus one when the sample
		/// holds more than one level (a transient). A transient sample stays at the level of the
		/// sample before it when it holds that level, else it takes its lowest level.
		/// </summary>
		public int[] DisambiguatedData
		{
			get
			{
				int[] aiData = new int[DataLength];
				int iLevel = 0;
				for (int ix = 0; ix < aiData.Length; ix++)
				{
					int iBits = RawData[ix] & 7;
					bool bTransient = iBits != 0 && (iBits & (iBits - 1)) != 0;
					if (!bTransient)
						iLevel = LevelOfBit(iBits);
					else if ((iBits & (1 << iLevel)) == 0)
						iLevel = LevelOfBit(iBits & -iBits);
					aiData[ix] = 2 * iLevel + (bTransient ? 1 : 0);
				}
				return aiData;
			}
		}

		/// <summary>
		/// The channel of the level change markers, on the signal's x axis and the given y axis;
		/// its markers are shown by the region when the view is narrow enough.
		/// </summary>
		public void CreateMarkerChannel(PlotYAxis oYAxis)
		{
			m_oMarkerChannel = new PlotChannelTraceXY();
			m_oMarkerChannel.Trace.Visible = false;
			m_oMarkerChannel.Markers.Visible = false;
			m_oMarkerChannel.VisibleInLegend = false;
			m_oMarkerChannel.XAxisName = XAxisInfo.XAxis.Name;
			m_oMarkerChannel.YAxisName = oYAxis.Name;
			if (ColorizableSource != null)
				m_oMarkerChannel.Color = ColorizableSource.DisplayColor;
		}

		/// <summary>
		/// The label of the level of the sample ("*" outside the data); a level without a label
		/// shows its number.
		/// </summary>
		public string GetContactState(long lxSample)
		{
			if (lxSample < 0 || lxSample >= DataLength)
				return "*";
			int iLevel = DisambiguatedData[lxSample] / 2;
			string sLabel = ((PlotRegionContact)PlotRegion).StateLabels[iLevel];
			return string.IsNullOrEmpty(sLabel) ? iLevel.ToString() : sLabel;
		}

		private static int LevelOfBit(int iBit)
		{
			return iBit == 4 ? 2 : (iBit == 2 ? 1 : 0);
		}
	}
}
