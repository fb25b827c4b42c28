/*
 * Holds the measured results of one instrument test, and a base class with helpers shared by test
 * routines. TestResults is a set of properties for status, message codes, test time and electrical
 * readings; Copy assigns most of them from another instance and logs a summary.
 * MInstrumentTestBase keeps a BackgroundWorker, its work arguments and a channel for subclasses,
 * averages paired readings, and fills the normal and reverse slots of a Test_IwcData record.
 * InitializeTestIwcData resets those slots to double.MinValue before SaveIWCResults writes the
 * phase readings.
 */
using System;
using System.ComponentModel;
using BelreLio;
using Obsaro.DtaCommon;

namespace Obsaro.DtaInstrument
{
    public class TestResults
    {
        private static readonly log4net.ILog s_oLog = log4net.LogManager.GetLogger(typeof(TestResults));

        private ECircuitDescription m_eCircuit_desc = ECircuitDescription.UNDEFINED;
        public ECircuitDescription CircuitDescription
        {
            get { return m_eCircuit_desc; }
            set { m_eCircuit_desc = value; }
        }

        private TEST_STATUS m_eStatus = TEST_STATUS.UNDEFINED;
        public TEST_STATUS Status { get { return m_eStatus; } set { m_eStatus = value; } }
        
        private ETest m_eTesttype;
        public ETest TestType
        {
            get { return m_eTesttype; }
            set { m_eTesttype = value; }
        }

		/// <summary>
		/// Starts as an empty string, not null, so it can be formatted or compared without a null
		/// check.
		/// </summary>
		private string m_sMsgParameter = "";
		public string MsgParameter
		{
			get { return m_sMsgParameter;}
			set { m_sMsgParameter = value; }
		}

		private EM4kMsg m_eMessage;
		public EM4kMsg Message 
        { 
            get 
            { 
                return m_eMessage; 
            } 
            set 
            { 
                m_eMessage = value; 
            } 
        }
		/// <summary>
		/// 2008-05-14 User found test that fails safing test produced the incorrect result code, IE it looked like a GO
		/// This is a serious enough issue, I need a way to catch this condition.
		/// </summary>
		private EM4kMsg m_eMsgSafingError;
		/// <summary>
		/// A message code kept apart from Message; Copy carries both.
		/// </summary>
		public EM4kMsg MsgSafingError
		{
			get { return m_eMsgSafingError;}
			set { m_eMsgSafingError = value; }
		}
		
		/// <summary>
		/// Starts at DateTime.MinValue until a test time is assigned.
		/// </summary>
		private DateTime m_oDateTested = DateTime.MinValue;
		public DateTime DateTested_UTC
		{
			get { return m_oDateTested; }
			set { m_oDateTested = value; }
		}
		private double m_dkVoltsForMeters;
		public double kVoltsForMeters
		{
			get { return m_dkVoltsForMeters; }
			set { m_dkVoltsForMeters = value; }
		}
		private double m_dkVoltsMeasured1;
		public double kVoltsMeasured1
		{
			get { return m_dkVoltsMeasured1; }
			set { m_dkVoltsMeasured1 = value; }
		}
		private double m_dkVoltsMeasured2;
		public double kVoltsMeasured2
		{
			get { return m_dkVoltsMeasured2; }
			set { m_dkVoltsMeasured2 = value; }
		}
		private double m_dMilliAmpsForMeters;
		public double MilliAmpsForMeters
		{
			get { return m_dMilliAmpsForMeters; }
			set { m_dMilliAmpsForMeters = value; }
		}
		private double m_dMilliAmpsMeasured1;
		public double MilliAmpsMeasured1
		{
			get { return m_dMilliAmpsMeasured1; }
			set { m_dMilliAmpsMeasured1 = value; }
		}
		private double m_dMilliAmpsMeasured2;
		public double MilliAmpsMeasured2
		{
			get { return m_dMilliAmpsMeasured2; }
			set { m_dMilliAmpsMeasured2 = value; }
		}
		private double m_dWatts;
		public double Watts
		{
			get { return m_dWatts; }
			set { m_dWatts = value; }
		}
		private double m_dCapacitance;
		public double Capacitance
		{
			get { return m_dCapacitance; }
			set { m_dCapacitance = value; }
		}
		private double m_dInductance;
		public double Inductance
		{
			get { return m_dInductance; }
			set { m_dInductance = value; }
		}
		private double m_dResistance;
		public double Resistance
		{
			get { return m_dResistance; }
			set { m_dResistance = value; }
		}
		private double m_dPowerFactor;
		public double PowerFactor
		{
			get { return m_dPowerFactor; }
			set { m_dPowerFactor = value; }
		}
		private bool m_bDataStable;
		public bool DataStable
		{
			get { return m_bDataStable; }
			set { m_bDataStable = value; }
		}
        private double m_dInputMilliAmps;
        public double InputMilliAmps
        {
            get { return m_dInputMilliAmps; }
            set { m_dInputMilliAmps = value; }
        }
        private double m_dOutputMilliAmps;
        public double OutputMilliAmps
        {
            get { return m_dOutputMilliAmps; }
            set { m_dOutputMilliAmps = value; }
        }
        private double m_dMaxPeakVoltage;
        public double MaxPeakVoltage
        {
            get { return m_dMaxPeakVoltage; }
            set { m_dMaxPeakVoltage = value; }
        }
        private double m_dMaxPeakCurrent;
        public double MaxPeakCurrent
        {
            get { return m_dMaxPeakCurrent; }
            set { m_dMaxPeakCurrent = value; }
        }

        private DATA_STATE m_eDataState;
        public DATA_STATE DataState
        {
            get { return m_eDataState; }
            set { m_eDataState = value; }
        }

        /// <summary>
        /// Assigns each value from oTr except TestType and DataStable, which keep this object's own
        /// values.
        /// </summary>
        public void Copy(TestResults oTr)
        {
            this.CircuitDescription = oTr.CircuitDescription;
            this.Status = oTr.Status;
            this.Message = oTr.Message;
            this.MsgParameter = oTr.MsgParameter;
            this.MsgSafingError = oTr.MsgSafingError;
            this.DateTested_UTC = oTr.DateTested_UTC;
            this.kVoltsForMeters = oTr.kVoltsForMeters;
            this.kVoltsMeasured1 = oTr.kVoltsMeasured1;
            this.kVoltsMeasured2 = oTr.kVoltsMeasured2;
            this.MilliAmpsForMeters = oTr.MilliAmpsForMeters;
            this.MilliAmpsMeasured1 = oTr.MilliAmpsMeasured1;
            this.MilliAmpsMeasured2 = oTr.MilliAmpsMeasured2;
            this.Watts = oTr.Watts;
            this.Capacitance = oTr.Capacitance;
            this.Inductance = oTr.Inductance;
            this.Resistance = oTr.Resistance;
            this.PowerFactor = oTr.PowerFactor;
            this.InputMilliAmps = oTr.InputMilliAmps;
            this.OutputMilliAmps = oTr.OutputMilliAmps;
            this.MaxPeakVoltage = oTr.MaxPeakVoltage;
            this.MaxPeakCurrent = oTr.MaxPeakCurrent;
            this.DataState = oTr.DataState;

            // The log shows only the first measured voltage and current, not the second readings
            // or the meter values.
            s_oLog.Debug(string.Format("Status: {0}, Msg: {1}, KVolts: {2}, Measured mAmps: {3}, Watts: {4}, Cap: {5}, Ind: {6}, PF: {7}, Input mAmps: {8}, Output mAmps: {9}, Resistance: {10}, DataState: {11}",
                Status, Message, kVoltsMeasured1, MilliAmpsMeasured1, Watts, Capacitance, Inductance, PowerFactor, InputMilliAmps, OutputMilliAmps, Resistance, DataState));
        }
    }    
	public abstract class MInstrumentTestBase
	{
		/// <summary>
		/// The two line frequencies, 50 and 60, shared by every subclass.
		/// </summary>
		protected static float[] s_fOnFreq = new float[] { 50f, 60f };
		/// <summary>
		/// These three are left for subclasses to assign and use; this class does not read them.
		/// </summary>
		protected BackgroundWorker m_oRunner;
		protected DoWorkEventArgs m_oWorkEventArgs;
		protected IChannel m_oChannel;
        private readonly static log4net.ILog s_oLog = log4net.LogManager.GetLogger(typeof(MInstrumentTestBase));


		/// <summary>
		/// Averages two readings, for example 10.2 and 10.4 give 10.3.
		/// </summary>
		protected float CalcResult(
			float fValOne
			, float fValTwo
			)
		{
			return (fValOne + fValTwo) / 2f;
		}

		/// <summary>
		/// This has to do with the reverse direction B/2 test
		/// also B/1 and UST.
		/// </summary>
		protected void InitializeTestIwcData(Test_IwcData oIwcData )
		{
			// Each chained assignment sets the left and right slot to the same value.
			oIwcData.MmtrL = oIwcData.MmtrR = double.MinValue;
			oIwcData.WmtrL = oIwcData.WmtrR = double.MinValue;
			oIwcData.PmtrL = oIwcData.PmtrR = double.MinValue;
		}
		/// <summary>
		/// NR_NORMAL fills the L slots and NR_REVERSE the R slots, and any other phase leaves the
		/// record unchanged. The current is scaled by 1000, so 0.0125 is stored as 12.5.
		/// </summary>
		protected void SaveIWCResults( EPowerFactorTestPhase eTestPhase, Test_IwcData oIwcData, M4kTestData oTestData, ECalculation eCapacitanceModel )
		{
			switch(eTestPhase)
			{
				case EPowerFactorTestPhase.NR_NORMAL:
					oIwcData.MmtrL = oTestData.fAmpsMeasured1 * 1000;
					oIwcData.WmtrL = oTestData.fWatts;

					// SERIES_MODEL picks the series capacitance; PARALLEL_MODEL and any other
					// value use the parallel one.
					switch (eCapacitanceModel)
					{
						case ECalculation.SERIES_MODEL:
							oIwcData.PmtrL = oTestData.fSeriesCap;
							break;
						case ECalculation.PARALLEL_MODEL:
						default:
							oIwcData.PmtrL = oTestData.fParallelCap;
							break;
					}
					break;
				case EPowerFactorTestPhase.NR_REVERSE:
					oIwcData.MmtrR = oTestData.fAmpsMeasured1 * 1000;
					oIwcData.WmtrR = oTestData.fWatts;

					switch (eCapacitanceModel)
					{
						case ECalculation.SERIES_MODEL:
							oIwcData.PmtrR = oTestData.fSeriesCap;
							break;
						case ECalculation.PARALLEL_MODEL:
						default:
							oIwcData.PmtrR = oTestData.fParallelCap;
							break;
					}
					break;
			}
		}
		/// <summary>
		/// Returns 0 here; a subclass can override it to give a frequency for the configuration,
		/// base frequency and phase.
		/// </summary>
		protected virtual float InterferenceSuppressionFrequency(ConfigurationParameters oConfig, EBaseFrequency BaseFrequency, EPowerFactorTestPhase ePhase)
		{
            return 0f;
        }


	}
}
