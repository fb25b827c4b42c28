using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using Solvonex.Instrumentation.Plotting;

namespace Obsaro.Plotting.UI.Legend
{
	/// <summary>
	/// Represents a form to use as a semi-transparent drag-and-drop image, 
	/// and handles the POP appear and drifting back behavior 
	/// </summary>
	/// <remarks>
	/// This form is originally written in a very simple way.  
	/// </remarks>
	public class GhostForm : Form
	{
		/// <summary>
		/// One ghost is shared. GetGhost reuses it until HideAndDispose clears this field.
		/// </summary>
		private static GhostForm s_oThis;
		internal Point m_oOffset = Point.Empty;
		Timer m_oTimer = new Timer();

		internal Point m_oHomeLocation;
		internal int m_iMargin;

		/// <summary>
		/// Represents the empty zone around the inner object
		/// </summary>
		public Point InnerLocation
		{
			get
			{
				Point oPt = Location;
				oPt.Offset(m_iMargin, m_iMargin);
				return oPt;
			}
		}

		const int DELTA = 2;
		const int TICKSMS = 4;
		const double FRACTION = 8;

		System.ComponentModel.Container components = null;//Required designer variable.

		/// <summary>
		/// Constructor
		/// </summary>
		public GhostForm()
			: base()
		{
			InitializeComponent();
			m_oTimer.Interval = TICKSMS;
			this.Closing += new System.ComponentModel.CancelEventHandler(ghost_Closing);
			m_oTimer.Tick += new EventHandler(timer_Tick);
		}

		/// <summary>
		/// Produces a ghost form for draw and drop operation.
		/// </summary>
		/// <param name="oOwner">The owner</param>
		/// <param name="oOffset">Offset of the mouse inside the control</param>
		/// <param name="oScreenPosition">The original position ofthe control</param>
		/// <returns>The new ghost form</returns>
		/// <remarks>
		/// This function sets a small fixed displacement for the
		/// ghost, leaving a small part from the original panel hidden by the ghost.
		/// </remarks>
		public static GhostForm GetGhost(Form oOwner, Point oOffset, Point oScreenPosition)
		{
			if (s_oThis == null)
				s_oThis = new GhostForm();
			s_oThis.Owner = oOwner;
			// The ghost is placed at the cursor minus the grab offset, shifted 10 px up and left.
			// For a grab at (5,7), m_oOffset is (-15,-17).
			s_oThis.m_oOffset = new Point(-oOffset.X - 10, -oOffset.Y - 10);
			s_oThis.MoveWithOffset(oScreenPosition);
			return s_oThis;

		}

		/// <summary>
		/// The the control to be ghosted, and set the background and the contents
		/// </summary>
		/// <param name="oControl">The object to be ghosted</param>
		/// <param name="iMargin">The margin</param>
		public void SetControl(Control oControl, int iMargin)
		{
			oControl.Left = iMargin;
			oControl.Top = iMargin;
			// The form is the control plus the margin on every side, e.g. 100x20 with margin 4
			// gives 108x28.
			Width = oControl.Width + 2 * iMargin;
			Height = oControl.Height + 2 * iMargin;
			Controls.Add(oControl);
			this.m_iMargin = iMargin;
		}

		/// <summary>
		/// Moves the form with the current offset, wich is relative to the comming of the mouse
		/// </summary>
		/// <param name="oScreenLocation">New screen position</param>
		public void MoveWithOffset(Point oScreenLocation)
		{
			oScreenLocation.Offset(m_oOffset.X, m_oOffset.Y);
			Location = oScreenLocation;
		}

		/// <summary>
		/// Drifts the ghost back to its home location, then hides and disposes it
		/// </summary>
		public void GiveUpThe(Point oHomeLocation)
		{
			// The home point refers to the inner control, so the form corner sits one margin up
			// and left of it.
			oHomeLocation.Offset(-m_iMargin, -m_iMargin);// Compensates the inner margin
			m_oHomeLocation = oHomeLocation;
			int iDistanceX = Math.Abs(oHomeLocation.X - Location.X);
			int iDistanceY = Math.Abs(oHomeLocation.Y - Location.Y);
			// Within 1 px on both axes, the drift is skipped.
			if (iDistanceX < 2 && iDistanceY < 2)
			{
				HideAndDispose();
				return;
			}
			// This loop runs on the calling thread and returns only when the ghost reaches home
			// exactly.
			while (true)
			{
				// Generally, thread busisly waiting is not a good idea.
				System.Threading.Thread.Sleep(TICKSMS);
				int iDeltaX = m_oHomeLocation.X - Location.X;
				int iDeltaY = m_oHomeLocation.Y - Location.Y;
				if (iDeltaY == 0 && iDeltaX == 0)
				{
					HideAndDispose();
					return;
				}
				// Each step covers an eighth of the remaining distance, rounded up. The step is
				// never under 1 px and never overshoots, e.g. 100 px moves 13, then 87 moves 11.
				iDeltaX = (int)(Math.Sign(iDeltaX) * Math.Ceiling(Math.Abs(iDeltaX / FRACTION)));
				iDeltaY = (int)(Math.Sign(iDeltaY) * Math.Ceiling(Math.Abs(iDeltaY / FRACTION)));
				Point pt = Location;
				pt.Offset(iDeltaX, iDeltaY);
				Location = pt;
			}
		}

		/// <summary>
		/// Hides and destroys the controls
		/// </summary>
		private void HideAndDispose()
		{
			Hide();
			while (Controls.Count > 0)
			{
				Control oControl = Controls[0];
				Controls.Remove(oControl);
				oControl.Dispose();
			}
			// The form is hidden, not disposed. Clearing the field makes the next GetGhost build a
			// new one.
			s_oThis = null;
		}

		/// <summary>
		/// Makes the ignition
		/// </summary>
		void timer_Tick(System.Object myObject, EventArgs e)
		{
			int iDeltaX = m_oHomeLocation.X - Location.X;
			int iDeltaY = m_oHomeLocation.Y - Location.Y;
			if (iDeltaY == 0 && iDeltaX == 0)
			{
				m_oTimer.Stop();
				Hide();
				return;
			}
			// Compute a magnetic trend integers
			iDeltaX = (int)(Math.Sign(iDeltaX) * Math.Ceiling(Math.Abs(iDeltaX / FRACTION)));
			iDeltaY = (int)(Math.Sign(iDeltaY) * Math.Ceiling(Math.Abs(iDeltaY / FRACTION)));
			Point pt = Location;
			pt.Offset(iDeltaX, iDeltaY);
			Location = pt;
		}

		/// <summary>
		/// Tries to go away
		/// </summary>
		void ghost_Closing(Object oSender, System.ComponentModel.CancelEventArgs e)
		{
			// Unless the owner is closing, closing is cancelled so the shared instance survives. It is hidden instead.
			FormClosingEventArgs oArgs = e as FormClosingEventArgs;
			if (oArgs != null && oArgs.CloseReason == CloseReason.FormOwnerClosing)
				return;
			e.Cancel = true;
			Hide();
		}
		#region Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
				if (components != null)
					components.Dispose();

			base.Dispose(disposing);
		}

		/// <summary>
		/// This method needed by designer when making the control
		/// </summary>
		private void InitializeComponent()
		{
			ControlBox = false;
			MinimizeBox = false;
			MaximizeBox = false;
			BackColor = System.Drawing.Color.White;
			Opacity = 0.8;
			AutoScaleBaseSize = new System.Drawing.Size(6, 15);
			ClientSize = new System.Drawing.Size(292, 258);
			FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			ShowInTaskbar = false;
			StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Name = "GhostForm";
		}
		#endregion

	}
}
