/*
 * Holds the state of an M7 diagnostics run: an enumerated progress state, current and last test
 * numbers, a sequence number, a user-stop flag, per-test pass/fail results, and a log file path
 * and stream. The class only stores values. No member changes one field based on another, so the
 * state, counters and results list advance only when a caller sets them. Each entry in the results
 * list is built from a test ID and a status code, and its pass/fail flag is derived from that
 * code.
 */
using System.Collections.Generic;

namespace Obsaro.DtaInstrument
{
	public class M7DiagnosticsResults : TestResults
	{
		public class M7TestResults
		{
			private int m_iTestID;

			private bool m_bPassFail;

			public int TestID
			{
				get
				{
					return m_iTestID;
				}
				set
				{
					m_iTestID = value;
				}
			}

			public bool PassFail
			{
				get
				{
					return m_bPassFail;
				}
				set
				{
					m_bPassFail = value;
				}
			}

			public string TestStatus
			{
				get
				{
					return m_sTestStatus;
				}
				set
				{
					m_sTestStatus = value;
				}
			}

			private string m_sTestStatus = string.Empty;

			public M7TestResults(int iTestID, string sTestStatus)
			{
				TestID = iTestID;
				TestStatus = sTestStatus;
				// The pass/fail flag is derived from the status code, and only an exact "P" yields
				// true. For example "F", "p" or an empty string all give false.
				PassFail = sTestStatus == "P";
			}
		}

		public enum M7DiagnosticTestState
		{
			Undefined,
			StartingDiags,
			RunningDiags,
			DiagsDone,
			RetrievingTestResults,
			TestResultsRetrieved,
			RetrievingLogFile,
			LogFileRetrieved,
			AvailableTestResultsRetrieved,
			Begin,
			Done,
			GettingLogFile,
			LogFileInProgress,
			NotStarted,
			RunningDiagsComplete,
			Starting,
			TestCompleted,
			TestInProgress,
		}

		private M7DiagnosticTestState m_eTestState;

		private int m_iCurrentTestNumber;

		private int m_iLastTestNumber;

		/// <summary>
		/// The list starts empty rather than null, so results can be added at once. The setter can
		/// replace it with any list, including null.
		/// </summary>
		private List<M7TestResults> m_cTestResults = new List<M7TestResults>();

		private int m_iSequenceNumber;

		private string m_sLogFilePath = string.Empty;

		/// <summary>
		/// Only a reference is held. Nothing in this class opens, closes or disposes the stream, so
		/// whoever assigns it must do so.
		/// </summary>
		private System.IO.Stream m_oLogFileStream;

		private bool m_bUserStoppedTest;

		public M7DiagnosticTestState TestState
		{
			get
			{
				return m_eTestState;
			}
			set
			{
				m_eTestState = value;
			}
		}

		public int SequenceNumber
		{
			get
			{
				return m_iSequenceNumber;
			}
			set
			{
				m_iSequenceNumber = value;
			}
		}

		public int CurrentTestNumber
		{
			get
			{
				return m_iCurrentTestNumber;
			}
			set
			{
				m_iCurrentTestNumber = value;
			}
		}

		public int LastTestNumber
		{
			get
			{
				return m_iLastTestNumber;
			}
			set
			{
				m_iLastTestNumber = value;
			}
		}

		public List<M7TestResults> TestResults
		{
			get
			{
				return m_cTestResults;
			}
			set
			{
				m_cTestResults = value;
			}
		}

		public string LogFilePath
		{
			get
			{
				return m_sLogFilePath;
			}
			set
			{
				m_sLogFilePath = value;
			}
		}

		public System.IO.Stream LogFileStream
		{
			get
			{
				return m_oLogFileStream;
			}
			set
			{
				m_oLogFileStream = value;
			}
		}

		public bool UserStoppedTest
		{
			get
			{
				return m_bUserStoppedTest;
			}
			set
			{
				m_bUserStoppedTest = value;
			}
		}

		public M7DiagnosticsResults(string sLogFilePath)
		{
			m_sLogFilePath = sLogFilePath;
		}

		/// <summary>
		/// Leaves LogFilePath as an empty string, not null.
		/// </summary>
		public M7DiagnosticsResults()
		{
		}
	}
}
