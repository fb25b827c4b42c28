/*
 * Models the results of an OLTC_DRM test: a list of per-tap entries, each holding a tap position
 * and a list of voltage/current readings, plus the phase, the tap range, a measured resistance,
 * the test voltage and the actual current. Copy fills an instance from another in three steps. It
 * first runs the winding-resistance Copy for the inherited fields, then rebuilds every tap entry
 * and reading as new objects, then copies the scalar results and logs a summary.
 */
using System;
using System.Collections.Generic;

using log4net;

namespace Obsaro.DtaInstrument
{
	/// <summary>
	/// Pairs one tap position with the readings taken there. The position is -1 until assigned, and
	/// the list starts empty.
	/// </summary>
	public class OltcDRMTestTapChangerResults
	{
		private int m_ixTapPosition = -1;
		private List<OltcDRMTestMeasurement> m_oMeasurements = new List<OltcDRMTestMeasurement>();

		public int TapPosition
		{
			get
			{
				return this.m_ixTapPosition;
			}
			set
			{
				this.m_ixTapPosition = value;
			}
		}

		public List<OltcDRMTestMeasurement> Measurements
		{
			get
			{
				return this.m_oMeasurements;
			}
			set
			{
				this.m_oMeasurements = value;
			}
		}
	}

	public class OltcDRMTestMeasurement
	{
		/// <summary>
		/// Both readings start at float.MinValue, so a reading that was never set stays distinct
		/// from a genuine zero.
		/// </summary>
		private float m_fMeasuredAmps = float.MinValue;
		private float m_fMeasuredVolts = float.MinValue;

		public float MeasuredAmps
		{
			get
			{
				return m_fMeasuredAmps;
			}
			set
			{
				m_fMeasuredAmps = value;
			}
		}

		public float MeasuredVolts
		{
			get
			{
				return m_fMeasuredVolts;
			}
			set
			{
				m_fMeasuredVolts = value;
			}
		}
	}

	public class OltcDRMTestResults : WindingResistanceTestResults
	{
		private static readonly ILog s_oLog = LogManager.GetLogger(typeof(OltcDRMTestResults));

		private List<OltcDRMTestTapChangerResults> m_MeasurementsList = new List<OltcDRMTestTapChangerResults>();

		/// <summary>
		/// Phase of the test bing run.
		/// </summary>
		private ETestPhase m_eTestPhase;

		/// <summary>
		/// Starting tap position.
		/// </summary>
		private int m_iStartingTapPosition = -1;

		/// <summary>
		/// Ending tap position;
		/// </summary>
		private int m_iEndingTapPosition = -1;

		/// <summary>
		/// Resistance, voltage and current stay at double.MinValue until a result is stored.
		/// </summary>
		private double m_dMeasuredResistance = double.MinValue;

		private double m_dTestkV = double.MinValue;
		private double m_dActualAmps = double.MinValue;

		/// <summary>
		/// The measurements for each tap position.  Each entry holds a tap position and
		/// a list of voltage and current readings taken at that tap position.
		/// </summary>
		public List<OltcDRMTestTapChangerResults> TapChangerResults
		{
			get
			{
				return this.m_MeasurementsList;
			}
			set
			{
				this.m_MeasurementsList = value;
			}
		}

		public int StartingTapPosition
		{
			get
			{
				return this.m_iStartingTapPosition;
			}
			set
			{
				this.m_iStartingTapPosition = value;
			}
		}

		public int EndingTapPosition
		{
			get
			{
				return this.m_iEndingTapPosition;
			}
			set
			{
				this.m_iEndingTapPosition = value;
			}
		}

		public ETestPhase PhaseTested
		{
			get
			{
				return this.m_eTestPhase;
			}
			set
			{
				this.m_eTestPhase = value;
			}
		}

		public double MeasuredResistance
		{
			get
			{
				return this.m_dMeasuredResistance;
			}
			set
			{
				this.m_dMeasuredResistance = value;
			}
		}
		public double TestkV
		{
			get
			{
				return this.m_dTestkV;
			}
			set
			{
				this.m_dTestkV = value;
			}
		}

		public double ActualAmps
		{
			get
			{
				return this.m_dActualAmps;
			}
			set
			{
				this.m_dActualAmps = value;
			}
		}

		/// <summary>
		/// Default constructor.
		/// </summary>
		public OltcDRMTestResults() : base()
		{
			// Set after base() so it replaces the WINDINGRESISTANCE type that the parent
			// constructor assigns.
			TestType = DtaCommon.ETest.OLTC_DRM;
		}

		/// <summary>
		/// Full Constructor.
		/// </summary>
		/// <param name="ePhaseTested">Phase of the test being run.</param>
		/// <param name="iStartingTapPosition">Starting tap position for the test.</param>
		/// <param name="iEndingTapPosition">Ending tap position for the test.</param>
		public OltcDRMTestResults(ETestPhase ePhaseTested, int iStartingTapPosition, int iEndingTapPosition) : base()
		{
			TestType = DtaCommon.ETest.OLTC_DRM;
			this.PhaseTested = ePhaseTested;
			this.StartingTapPosition = iStartingTapPosition;
			this.EndingTapPosition = iEndingTapPosition;
		}

		public void Copy(OltcDRMTestResults oOltcDRMTestResult)
		{
			// The parent Copy runs first, so the inherited fields already hold the source values,
			// including the SamplingDuration used in the log line below.
			base.Copy(oOltcDRMTestResult);

			this.PhaseTested = oOltcDRMTestResult.PhaseTested;
			this.StartingTapPosition = oOltcDRMTestResult.StartingTapPosition;
			this.EndingTapPosition = oOltcDRMTestResult.EndingTapPosition;

			// Each tap entry and reading is recreated rather than shared, so later edits to either
			// instance do not reach the other. A null TapChangerResults or Measurements list on
			// the source throws NullReferenceException here.
			foreach (OltcDRMTestTapChangerResults oTapChangerResult in oOltcDRMTestResult.TapChangerResults)
			{
				OltcDRMTestTapChangerResults oUserTapChangerResult = new OltcDRMTestTapChangerResults();
				oUserTapChangerResult.TapPosition = oTapChangerResult.TapPosition;
				foreach (OltcDRMTestMeasurement oMeasurement in oTapChangerResult.Measurements)
				{
					OltcDRMTestMeasurement oUserMeasurement = new OltcDRMTestMeasurement();
					oUserMeasurement.MeasuredVolts = oMeasurement.MeasuredVolts;
					oUserMeasurement.MeasuredAmps = oMeasurement.MeasuredAmps;
					oUserTapChangerResult.Measurements.Add(oUserMeasurement);
				}
				// Entries are appended to the current list, which is not cleared first. Copying a
				// source with 3 taps into an instance that already holds 2 leaves 5, and copying
				// the same source twice duplicates every tap.
				this.TapChangerResults.Add(oUserTapChangerResult);
			}

			// MeasuredResistance, TestkV and ActualAmps are copied from the source.
			this.MeasuredResistance = oOltcDRMTestResult.MeasuredResistance;
			this.TestkV = oOltcDRMTestResult.TestkV;
			this.ActualAmps = oOltcDRMTestResult.ActualAmps;
			// NumResults counts tap entries after the appends, so it includes any entries that
			// were present before the copy.
			s_oLog.Debug(string.Format("PhaseTested: {0} SamplingDuration: {1}  NumResults: {2}", this.PhaseTested, this.SamplingDuration, TapChangerResults.Count));
		}
	}
}
