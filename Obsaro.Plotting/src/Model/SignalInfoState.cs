/*
 * Holds a state signal's list of state spans and reports which state a sample falls in. The signal
 * is its own colour source, so colour changes reach its plot channel and the region's state
 * labels.
 */
using System.Collections;
using System.Drawing;

using Obsaro.Interfaces;

namespace Obsaro.Plotting.Model
{
	/// <summary>
	/// Descriptor for a state signal
	/// </summary>
	struct StateInfoDescriptor
	{
		public string sName;
		public int ixState;
		public int ixStart;
		public int ixEnd;

		internal StateInfoDescriptor(int ixState, string sName, int ixStart, int ixEnd)
		{
			this.ixState = ixState;
			this.sName = sName;
			this.ixStart = ixStart;
			this.ixEnd = ixEnd;
		}
	}

	public class SignalInfoState : SignalInfo, IColorizable
	{
		private ArrayList m_cStateDesc = new ArrayList();
		public ArrayList StateDescriptors { get { return m_cStateDesc; } }


		#region Public methods
		public SignalInfoState(PlotRegionState oPR) :
			base (oPR, Obsaro.Plotting.LocalizedStrings.SR.PlotAxis_State)
		{
			ColorizableSource = this;
		}

		public void ClearStateInfo()
		{
			m_cStateDesc.Clear();
		}

		public void AddStateInfo(int ixState, string sName, int ixStart, int ixEnd)
		{
			m_cStateDesc.Add(new StateInfoDescriptor(ixState, sName, ixStart, ixEnd));
		}

		public string GetState(long lxSample)
		{
			for (int ix = 0, ixMax = m_cStateDesc.Count; ix < ixMax; ++ix)
			{
				StateInfoDescriptor oSID = (StateInfoDescriptor)m_cStateDesc[ix];
				// Ranges are inclusive and tested against the sample plus one: start 10 and end 20
				// match samples 9 to 19. The result counts list position, not ixState; no match
				// returns "*".
				if (oSID.ixEnd >= lxSample + 1 && oSID.ixStart <= lxSample + 1)
					return Obsaro.Plotting.LocalizedStrings.SR.StateNofM(ix + 1, ixMax);
			}
			return "*";
		}
		#endregion

		#region IColorizable interface implementation

		public Color CustomColor
		{
			get { return PlotChannel.Color; }
			// Needs a plot channel, and casts the region to PlotRegionState to recolour its
			// labels.
			set
			{
				PlotChannel.Color = value;
				((PlotRegionState)PlotRegion).StateAnnotationColor = value;
			}
		}

		public Color DefaultColor
		{
			get { return Color.DarkRed; }
			set { }
		}

		public bool UseCustomColor
		{
			get { return true; }
			set { }
		}

		public Color DisplayColor
		{
			get { return Color.DarkRed; }
		}

		public event ColorChangedEventHandler DisplayColorChanged;



		#endregion
	}
}
