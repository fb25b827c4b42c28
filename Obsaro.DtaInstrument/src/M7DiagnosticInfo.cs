/*
 * Describes one diagnostic test for listing and scheduling: its id, name, estimated time in
 * seconds, required cables, whether a safety switch is needed, its status and the grid row it is
 * shown in. The constructor sets the first five. The status stays at its enum default, and the row
 * stays at -1, until they are assigned.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace Obsaro.DtaInstrument
{
    /// <summary>
    /// Diagnostic Information about a single test.
    /// </summary>
    public class M7DiagnosticInfo
    {
        int m_ID = -1;
        public int ID
        {
            get { return m_ID; }
            set { m_ID = value; }
        }

        string m_sTestName = string.Empty;
        public string TestName
        {
            get { return m_sTestName; }
            set { m_sTestName = value; }
        }

        int m_iTimeEstimateInSeconds;
        public int TimeEstimateInSeconds
        {
            get { return m_iTimeEstimateInSeconds; }
            set { m_iTimeEstimateInSeconds = value; }
        }

        /// <summary>
        /// Taken as given by the constructor with no checks.
        /// </summary>
        ushort m_usRequiredCables;
        public ushort RequiredCables
        {
            get { return m_usRequiredCables; }
            set { m_usRequiredCables = value; }
        }

        bool m_bSafetySwitchRequired;
        public bool SafetySwitchRequired
        {
            get { return m_bSafetySwitchRequired; }
            set { m_bSafetySwitchRequired = value; }
        }

        M7DiagTestStatus m_eDiagTestStatus;
        public M7DiagTestStatus M7DiagTestStatus
        {
            get { return m_eDiagTestStatus; }
            set { m_eDiagTestStatus = value; }
        }

        /// <summary>
        /// Starts at -1 rather than 0, so an unassigned row differs from any zero-based row index
        /// until GridRowNum is set.
        /// </summary>
        int m_iGridRowNumber = -1;
        public int GridRowNum
        {
            get { return m_iGridRowNumber; }
            set { m_iGridRowNumber = value; }
        }

        public M7DiagnosticInfo(int iID, String sTestName, int iTimeEstimate, ushort usRequiredCables, bool bSafetySwitchRequired)
        {
            ID = iID;
            TestName = sTestName;
            TimeEstimateInSeconds = iTimeEstimate;
            RequiredCables = usRequiredCables;
            SafetySwitchRequired = bSafetySwitchRequired;
        }

    }
}
