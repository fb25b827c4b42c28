using System;
using System.Drawing;

namespace Obsaro.SFRA6DataModel
{
    /// <summary>
    /// Class to hold information related to an analysis trace.
    /// </summary>
    /// <remarks></remarks>
    public class AnalysisTrace
    {
        /// <summary>
        /// Gets or sets the asset identifier
        /// </summary>
        /// <remarks></remarks>
        public string AssetIdentifier { get; set; }

        #region Private instance data.

        /// <summary>
        /// Starts empty rather than null.
        /// </summary>
        private string m_sFilename = string.Empty;

        /// <summary>
        /// Full filename of the trace.
        /// </summary>
        /// <remarks></remarks>
        public string TraceFilename
        {
            get { return m_sFilename; }
            set { m_sFilename = value; }
        }

        private SFRATestResult m_oSFRATestBase;

        /// <summary>
        /// Defaults to when the object was created, in local time, until it is assigned.
        /// </summary>
        private DateTime m_oSessionDateTime = DateTime.Now;

        /// <summary>
        /// Time when the session was started.
        /// </summary>
        /// <remarks></remarks>
        public DateTime SessionDateTime
        {
            get { return m_oSessionDateTime; }
            set { m_oSessionDateTime = value; }
        }

        /// <summary>
        /// -1 means no test row has been assigned.
        /// </summary>
        private int m_iTestRow = -1;
        /// <summary>
        /// The Test Row Index of the test session 
        /// </summary>
        /// <remarks></remarks>
        public int TestRow
        {
            get { return m_iTestRow; }
            set { m_iTestRow = value; }
        }

        /// <summary>
        /// Starts empty; this class does not fall back to the filename.
        /// </summary>
        private string m_TraceName = "";
        /// <summary>
        /// Descriptive trace name. Used to compose the friendly graph name. The default is the filename.
        /// </summary>
        /// <remarks></remarks>
        public string TraceName
        {
            get { return m_TraceName; }
            set { m_TraceName = value; }
        }


        /// <summary>
        /// Trace data and bound test results. 
        /// </summary>
        /// <remarks></remarks>
        public SFRATestResult TestResult
        {
            // May be null, for example for a spacer trace that has no stored data.
            get { return m_oSFRATestBase; }
            set { m_oSFRATestBase = value; }
        }

        /// <summary>
        /// True if this traces data is only stored in the PowerAnalysis trace data definition and is considered foreign.
        /// </summary>
        /// <remarks></remarks>
        public bool Foreign { get; set; }

        /// <summary>
        /// True if this trace is to be used as a spacer and has no data in the PowerAnalysis trace storage area.
        /// </summary>
        /// <remarks></remarks>
        public bool Spacer { get; set; }

        /// <summary>
        /// The trace color to use in this test session.
        /// </summary>
        /// <remarks></remarks>
        public Color TraceColor { get; set; }

 
        /// <summary>
        /// True if this trace is currently visible in the graph.
        /// </summary>
        public bool TraceVisible { get; set; }
        #endregion
    }
}
