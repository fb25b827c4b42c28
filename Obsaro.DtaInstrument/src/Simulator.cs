/*
 * Produces made-up instrument readings for simulated channels. The test type and parameter given
 * to the constructor pick a waveform in MeasuredVIW. Most waveforms are shaped by ElapsedTime, the
 * milliseconds since construction or the last Restart, and each read adds a small random spread.
 * The other public methods use the same clock to mimic a connection drop, DFR readings and the
 * progress of diagnostic and verification sequences, and PF_NAK rewrites a serialized reply into a
 * busy refusal. With the parameter "ExternalSource", DefaultVIW instead replays one reading per
 * call from a text file on the desktop.
 */
using BelreLio;
using System;
using System.Diagnostics;

namespace Obsaro.DtaInstrument
{
	public class Simulator
	{
		private static readonly log4net.ILog s_oLog = log4net.LogManager.GetLogger(typeof(Simulator));

		private string m_sTestType;
		private string m_sTestParm;
		private float m_fFrequency;
		/// <summary>
		/// Start of the clock behind ElapsedTime; reset by Restart, which Demag also calls when it
		/// flips polarity.
		/// </summary>
		private System.DateTime m_oStartTime = System.DateTime.Now;
		private double m_dVolts;
		private Random rand;
		/// <summary>
		/// Open only when ExternalSource is true; DefaultVIW reads one line per reading.
		/// </summary>
		private System.IO.StreamReader m_oSR;
		private int m_nLineCount;
		private const byte Nak = 21;

		/// <summary>
		/// Leaves DemagCurrentLimit and Polarity at their defaults; only the two-argument
		/// constructor sets them.
		/// </summary>
		public Simulator()
		{
			m_sTestType = "";
			m_sTestParm = "";
			rand = new Random();
			ExternalSource = false;
		}
		public Simulator(string sTestType, string sTestParm) : this()
		{
			m_sTestType = sTestType;
			m_sTestParm = sTestParm;
			if (sTestType == "DFR")
			{
				// DFR expects "kV;Hz": "2.5;0.1" gives 2500 V, and since 0.1 Hz is at most 0.2 the
				// volts become about 3535.5. A missing part or an unparsable number throws.
				string[] sVolts = sTestParm.Split(';');
				m_dVolts = 1000 * double.Parse(sVolts[0]);
				m_fFrequency = float.Parse(sVolts[1]);
				if (m_fFrequency <= 0.2)
				{
					m_dVolts *= System.Math.Sqrt(2);
				}
			}
			this.DemagCurrentLimit = 5.0f;
			this.Polarity = EPolarity.NORMAL;

			if (sTestParm == "ExternalSource")
			{
				string desktop = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
				// Throws if the file can't be opened; ExternalSource is set true only after it
				// opens.
				m_oSR = new System.IO.StreamReader(System.IO.Path.Combine(desktop, "DtaExternalSource.txt"));
				ExternalSource = true;
			}
		}

		public string TestType { get { return m_sTestType; } }
		public string TestParm { get { return m_sTestParm; } }

		/// <summary>
		/// A tick is 100 ns, so dividing by 10000 gives milliseconds.
		/// </summary>
		public int ElapsedTime { get { return (int)((DateTime.Now.Ticks - m_oStartTime.Ticks) / 10000); } }//ms

		public void Restart() { m_oStartTime = System.DateTime.Now; }

		public VIW MeasuredVIW
		{
			get
			{
				// Each read builds a new VIW; any test type not listed, including the empty one,
				// gets DefaultVIW. "DFR" isn't dispatched here because it has its own public
				// method.
				VIW oVIW = new VIW();
				if (m_sTestType == "RampCurrent")
				{
					RampCurrent(oVIW);
				}
				else if (m_sTestType == "Kneepoint-HV")
				{
					Kneepoint(oVIW, "HV");
				}
				else if (m_sTestType == "Kneepoint-LV")
				{
					Kneepoint(oVIW, "LV");
				}
				else if (m_sTestType == "PFScale")
				{
					PFScale(oVIW);
				}
				else if (m_sTestType == "RampCapacitance")
				{
					RampCapacitance(oVIW);
				}
				else if (m_sTestType == "LV R" || m_sTestType == "WindingResistance")
				{
					DCTest(oVIW);
				}
				else if (m_sTestType == "Demag")
				{
					Demag(oVIW);
				}
				else
				{
					DefaultVIW(oVIW);
				}
				return oVIW;
			}
		}
		public ushort CableStat
		{
			get
			{
				ushort nStat = 0;
				if (TestType == "LVTTR")
				{
					// Only "LVTTR" gives a nonzero status. For parameter "B": 0x0108 | 0x42 |
					// 0x2000 = 0x214A; a parameter other than A, B or C adds no phase bits.
					nStat = 0x0108; // On, Periodic, CMS, Switched
					switch (TestParm)
					{
						case "A": nStat |= 0x21; break;
						case "B": nStat |= 0x42; break;
						case "C": nStat |= 0x84; break;
					}
					nStat |= 0x2000; // short detected
				}
				return nStat;
			}
		}

		public void PF_NAK(BelreLio.ByteSerializer oSerializer)
		{
			((System.IO.MemoryStream)oSerializer.Stream).Seek(-1, System.IO.SeekOrigin.Current);
			oSerializer.ByteSerialize("Nak",      Nak);
			oSerializer.ByteSerialize("NakError", (ushort)DTAE.NAK_BUSY_WITH_LAST_CMD);
		}
		public bool CanConnect()
		{
			// Both bounds are exclusive, so readings strictly between 30 and 60 s report no
			// connection.
			if (ElapsedTime > 30 * 1000 && ElapsedTime < 60 * 1000)
			{ // mock lost of signal
				return false;
			}
			return true;
		}
		public void DFR(VIW oVIW, ref float fMaxCurrent)
		{
			double vMax = m_dVolts;
			// For frequencies between 0 and 1 Hz, volts follow the sine of elapsed seconds,
			// swinging through zero and negative values with a period of about 6.3 s.
			if (m_fFrequency != 0.0f && m_fFrequency < 1.0f)
			{ // vary voltage with time for low frequency tests
				vMax *= System.Math.Sin(ElapsedTime / 1000.0);
			}
			oVIW.Volts = (float)vMax;
			// Max current is 1.5 µA and current 0.5 µA; watts are 0.5% of V×A before noise.
			fMaxCurrent = 0.0015f / 1000;
			oVIW.Amps = 0.0005f / 1000;
			oVIW.Watts = 0.005f * oVIW.Volts * oVIW.Amps;
			// Between 2 and 4 s current and watts get up to 50% extra and the reading is flagged
			// with state 1.
			if (ElapsedTime > 2 * 1000 && ElapsedTime < 4 * 1000)
			{ // Mimic an impossible watts measurement
				oVIW.Amps *= 1 + 0.5f * (float)rand.NextDouble();
				oVIW.Watts *= 1 + 0.5f * (float)rand.NextDouble();
				oVIW.DataState = 1; // TRIP State
			}
			// Noise applies to every reading: up to 1% on volts and 10% on current and watts.
			oVIW.Volts *= 1 + 0.01f * (float)rand.NextDouble();
			oVIW.Amps *= 1 + 0.1f * (float)rand.NextDouble();
			oVIW.Watts *= 1 + 0.1f * (float)rand.NextDouble();
		}
		public void M7DiagProgress(ref int iStatus, ref int iTestNum, ref int iTestLast)
		{
			iTestLast = 10;
			iStatus = 0;
			// Steps advance on fixed elapsed-time thresholds; at 45 s, for example, the step is 4.
			// Status becomes 1 only when the last step, 10, is reached at 49.25 s.
			if (ElapsedTime < 13.75 * 1000)
			{
				iTestNum = 0;
			}
			else if (ElapsedTime < 34.75 * 1000)
			{
				iTestNum = 1;
			}
			else if (ElapsedTime < 40.75 * 1000)
			{
				iTestNum = 2;
			}
			else if (ElapsedTime < 44.50 * 1000)
			{
				iTestNum = 3;
			}
			else if (ElapsedTime < 45.75 * 1000)
			{
				iTestNum = 4;
			}
			else if (ElapsedTime < 46.75 * 1000)
			{
				iTestNum = 5;
			}
			else if (ElapsedTime < 47.50 * 1000)
			{
				iTestNum = 6;
			}
			else if (ElapsedTime < 48.25 * 1000)
			{
				iTestNum = 7;
			}
			else if (ElapsedTime < 49.00 * 1000)
			{
				iTestNum = 8;
			}
			else if (ElapsedTime < 49.25 * 1000)
			{
				iTestNum = 9;
			}
			else
			{
				iTestNum = 10;
			}
			if (iTestNum == iTestLast)
			{
				iStatus = 1;
			}
		}
		public void M7PerformanceVerification(ref int iStatus, ref int iTestNum, ref int iTestLast)
		{
			iTestLast = 3;
			iStatus = 0;
			// Three 15-second steps; status is 1 from 45 s on.
			if (ElapsedTime < 15.00 * 1000)
			{
				iTestNum = 0;
			}
			else if (ElapsedTime < 30.00 * 1000)
			{
				iTestNum = 1;
			}
			else if (ElapsedTime < 45.00 * 1000)
			{
				iTestNum = 2;
			}
			else
			{
				iTestNum = 3;
			}
			if (iTestNum == iTestLast)
			{
				iStatus = 1;
			}
		}

		private void DefaultVIW(VIW oVIW)
		{
			oVIW.Volts = 9.95f * 1000;
			oVIW.Amps = 0.053432f;
			oVIW.Watts = 3.696f;
			oVIW.DataState = 0;

			// Each call consumes one line split on single spaces; fields 1, 4, 6, 8 and 10 give
			// state, volts in thousands, watts, amps and max current. Once the file is exhausted,
			// ReadLine returns null and the fixed values above are returned without noise.
			if(ExternalSource)
			{
				string lineData = m_oSR.ReadLine();
				m_nLineCount++;
				s_oLog.Debug(string.Format("LineCount: {0}", m_nLineCount));
				if (lineData != null)
				{
					string[] dataAry = lineData.Split(' ');
					oVIW.DataState = (ushort)(int.Parse(dataAry[1]));
					oVIW.Volts = (float)(double.Parse(dataAry[4]));
					//...convert to volts
					oVIW.Volts *= 1000;
					oVIW.Watts = (float)(double.Parse(dataAry[6]));
					oVIW.Amps = (float)(double.Parse(dataAry[8]));
					oVIW.MaxCurrent = (float)(double.Parse(dataAry[10]));
				}
			}
			else
			{
				oVIW.Volts *= 1 + 0.01f * (float)rand.NextDouble();
				oVIW.Amps *= 1 + 0.01f * (float)rand.NextDouble();
				oVIW.Watts *= 1 + 0.01f * (float)rand.NextDouble();
			}
		}
		private void RampCapacitance(VIW oVIW)
		{
			oVIW.Volts = 9.95f * 1000 * (1 + 0.01f * (float)rand.NextDouble());
			oVIW.Watts = 3.696f * (1 + 0.1f * (float)rand.NextDouble());
			// Current grows by 25 µA per ms with no cap, reaching 0.05 A at 2 s.
			oVIW.Amps = 0.025f / 1000 * ElapsedTime;
			oVIW.Amps *= 1 + 0.1f * (float)rand.NextDouble();
		}
		private void RampCurrent(VIW oVIW)
		{
			oVIW.Amps = 0.106432f;
			oVIW.Watts = 18.696f;
			// Current and watts are zero for 3 s, ramp linearly over the next 2 s and stay full
			// from 5 s; at 4 s the ramp is 0.5, giving about 0.0532 A.
			float dt = ElapsedTime - 3000;
			if (dt < 0)
			{
				dt = 0;
			}
			float fRamp = dt / 2000;
			if (fRamp > 1.0f)
			{
				fRamp = 1.0f;
			}
			oVIW.Amps *= fRamp;
			oVIW.Watts *= fRamp;
			oVIW.Volts = 9.95f * 1000;
			oVIW.Volts *= 1 + 0.1f * (float)rand.NextDouble();
			oVIW.Amps *= 1 + 0.1f * (float)rand.NextDouble();
			oVIW.Watts *= 1 + 0.1f * (float)rand.NextDouble();
		}
		private void PFScale(VIW oVIW)
		{
			oVIW.Volts = 10000;
			oVIW.Amps = 0.05f;
			// Base watts are 500 (10000 V × 0.05 A) before the scale factor.
			oVIW.Watts = oVIW.Volts * oVIW.Amps;
			float fPow = 1.0f;
			if (ElapsedTime < 4 * 1000)
			{ // measure noise floor
				fPow = 0.005f;
			}
			else if (ElapsedTime < 6 * 1000)
			{
				fPow = 0.04f; // Can we catch a glimpse of the Open-unknowns? :)
			}
			else if (ElapsedTime < 10 * 1000)
			{ // ramp up of watts
				// Rises from 0 at 6 s to 1 at 10 s, so at 8 s watts are 250 before noise; after 10
				// s the factor falls from 0.5, reaching 0 at 15 s.
				fPow = (ElapsedTime - 6 * 1000) / 1000.0f / 4.0f;
			}
			else if (ElapsedTime > 10 * 1000)
			{
				fPow = (15 * 1000 - ElapsedTime) / 1000.0f / 10.0f;
			}
			oVIW.Watts *= fPow;
			oVIW.Volts *= 1 + 0.1f * (float)rand.NextDouble();
			oVIW.Amps *= 1 + 0.1f * (float)rand.NextDouble();
			oVIW.Watts *= 1 + 0.1f * (float)rand.NextDouble();
		}

		private void Kneepoint(VIW oVIW, string sSource)
		{
			// TestParm is the voltage in kV and drives current exponentially: for 2 on HV, amps
			// are 10² × 0.00158 = 0.158 A. A source other than HV or LV leaves the VIW's default
			// current.
			double eTest = double.Parse(TestParm);
			oVIW.Volts = 1000 * (float)eTest;
			if (sSource == "HV")
			{	// 1x fixture does 10.0, so use that as the slope
				oVIW.Amps = (float)(System.Math.Pow(10, eTest) * 0.00158);
			}
			else if (sSource == "LV")
			{	// 1x fixture does 100.0, so use that as the slope
				oVIW.Amps = (float)(System.Math.Pow(100, eTest) * 15);
			}
			oVIW.Watts = oVIW.Volts * oVIW.Amps * 0.1f;
		}
		private void DCTest(VIW oVIW)
		{
			oVIW.Volts = 50;
			oVIW.Amps = 5.0f;
			oVIW.DataState = 0;
			// Volts ramp linearly and current as the square root: at 1250 ms the factor is 0.25,
			// giving 12.5 V and 2.5 A.
			if (ElapsedTime <= 5000)
			{
				float fRampFactor = ElapsedTime / 5000.0f;
				s_oLog.Debug(string.Format("ElapsedTime: {0}  fRampFactor: {1}", ElapsedTime, fRampFactor));
				oVIW.Volts *= fRampFactor;
				oVIW.Amps *= (float)System.Math.Sqrt(fRampFactor);
				oVIW.DataState = 2; // Ramp
			}
			if (ElapsedTime > 5000 && ElapsedTime < 7000)
			{
				// Between 5 and 7 s volts drop to a random 50 to 100% of their value.
				oVIW.Volts *= 0.5f + 0.5f * (float)rand.NextDouble();
				oVIW.DataState = 1; // short
			}
			if (ElapsedTime > 7000 && ElapsedTime < 12 * 1000)
			{
				oVIW.DataState = 4; // KVSAT 
			}
			if (ElapsedTime > 12 * 1000)
			{
				oVIW.DataState = 0x8000; // MEAS_DONE 
			}
			// Watts come from the shaped volts and amps before noise is added.
			oVIW.Watts = oVIW.Volts * oVIW.Amps;
			oVIW.Volts *= 1 + 0.01f * (float)rand.NextDouble();
			oVIW.Amps *= 1 + 0.01f * (float)rand.NextDouble();
			oVIW.Watts *= 1 + 0.01f * (float)rand.NextDouble();
		}
		private void Demag(VIW oVIW)
		{
			oVIW.Volts = 30;
			// Full-scale current is DemagCurrentLimit, 5.0 when the two-argument constructor was
			// used.
			oVIW.Amps = DemagCurrentLimit;
			oVIW.DataState = 0;
			if (ElapsedTime <= 5000)
			{
				float fRampFactor = ElapsedTime / 5000.0f;
				oVIW.Volts *= fRampFactor;
				oVIW.Amps *= (float)System.Math.Sqrt(fRampFactor);
				oVIW.DataState = 2; // Ramp
			}
			if (ElapsedTime > 5000 && ElapsedTime <= 10 * 1000)
			{
				// Falls linearly back to zero at 10 s; at 7.5 s the factor is 0.5.
				float fRampFactor = (10 * 1000 - ElapsedTime) / 5000.0f;
				oVIW.Volts *= fRampFactor;
				oVIW.Amps *= (float)System.Math.Sqrt(fRampFactor);
				oVIW.DataState = 512; // Demag
			}
			if (ElapsedTime > 10 * 1000)
			{
				// The first pass beyond 10 s in normal polarity gives a 1% reading with state 4,
				// then flips polarity and restarts the clock so the ramp runs again with negative
				// signs. In reverse polarity beyond 10 s the state stays 0.
				if (this.Polarity == EPolarity.NORMAL)
				{
					oVIW.Volts *= 0.01f;
					oVIW.Amps *= 0.01f;
					oVIW.DataState = 4; // KVSAT 
					this.Polarity = EPolarity.REVERSE;
					this.Restart();
				}
				else if (this.Polarity == EPolarity.REVERSE)
				{
					oVIW.Volts *= 0.01f;
					oVIW.Amps *= 0.01f;
					oVIW.DataState = 0;
				}
			}
			oVIW.Watts = oVIW.Volts * oVIW.Amps;
			// Signs follow the polarity after any flip above, so the reading that triggers the
			// flip is already negative; watts stay positive because they were computed first.
			oVIW.Amps = (this.Polarity == EPolarity.NORMAL) ? oVIW.Amps : -oVIW.Amps;
			oVIW.Volts = (this.Polarity == EPolarity.NORMAL) ? oVIW.Volts : -oVIW.Volts;
			oVIW.Volts *= 1 + 0.01f * (float)rand.NextDouble();
			oVIW.Amps *= 1 + 0.01f * (float)rand.NextDouble();
			oVIW.Watts *= 1 + 0.01f * (float)rand.NextDouble();
		}

		public float DemagCurrentLimit { get; set; }

		public EPolarity Polarity { get; set; }

		public bool NAKSent { get; set; }

		public bool ExternalSource { get; private set; }
	}
}
