/*
 * Base for each kind of report: subclasses supply the builder, the report definition file and the
 * contents. It also splits a batched report's sources into chunks of BatchSize. EnsureBatchCount
 * sets the number of batches, and PrepareNextBatch is then called repeatedly while IsMore stays
 * true. The full source list and the read position are kept in fields between those calls, so one
 * instance handles one batched run at a time.
 */
using System;
using System.Collections.Generic;
using Obsaro.Reporting.Services.Builders;
using Obsaro.Reporting.Services.Data;
using Obsaro.Util;
using System.Xml.Serialization;

namespace Obsaro.Reporting.Services
{
	/// <summary>Defines a particular "type" of report to be generated.</summary>
	/// <remarks>
	/// Used by the developer to generate a named instance of a required concrete derived class.
	/// </remarks>
	public abstract class ReportType
	{
		/// <summary></summary>
		protected List<ReportSource> m_cSources;
		/// <summary></summary>
		protected int m_ixRelay;
		private string m_sName;

		/// <summary></summary>
		public abstract ReportBuilder GetBuilder();

		/// <summary></summary>
		public abstract string GetReportFilename();

		/// <summary>Returns the contents of the report.</summary>
		public abstract ReportContents GetContents();

		/// <summary></summary>
		[XmlIgnore]
		public string Name
		{
			get 
			{
				// An unset or empty name falls back to the runtime class name, e.g. a subclass
				// called DailyReport is named "DailyReport".
				if (string.IsNullOrEmpty(m_sName))
					m_sName = GetType().Name;
				return m_sName;
			}
			set { m_sName = value; }
		}

		/// <summary>Returns a list of the sub report filenames.</summary>
		public virtual List<string> GetSubReportFilenames()
		{
			return new List<string>();
		}

		/// <summary></summary>
		[XmlIgnore]
		public bool IsBatchedReport
		{
			get { return BatchSize > 0; }
		}

		/// <summary></summary>
		[XmlIgnore]
		public virtual int BatchSize
		{
			// Any value of zero or below means the report is not batched.
			get { return -1; }
		}

		/// <summary></summary>
		[XmlIgnore]
		public bool IsMore { get; set; }

		/// <summary>Called before batching to properly set the batch count.</summary>
		/// <param name="oParms"></param>
		public virtual void EnsureBatchCount(ReportParameters oParms)
		{
			oParms.BatchCount = 1;
			if (IsBatchedReport)
			{
				// The count is rounded up, e.g. 7 sources with BatchSize 3 give 7/3 = 2, plus 1
				// for the remainder, so 3 batches; no sources at all gives 0.
				int iCount = oParms.Sources.Count;
				oParms.BatchCount = iCount / BatchSize;
				if (iCount % BatchSize > 0)
					oParms.BatchCount++;
			}
		}

		/// <summary>Opportunity for subclass to filter sources as needed per batching.</summary>
		public virtual ReportParameters PrepareNextBatch(ReportParameters oParms)
		{
			ReportProgressDialog.ReportProgress(EReportProgress.IncrementBatch);
			if (!IsBatchedReport)
			{
				IsMore = false;
				return oParms;
			}
			// A BatchIndex below 1 starts a new run: the full list is copied, because
			// oParms.Sources is cleared and refilled in place for each batch.
			if (oParms.BatchIndex < 1)
			{
				m_cSources = new List<ReportSource>(oParms.Sources);
				m_ixRelay = 0;
			}
			// With 7 sources and BatchSize 3, the calls take items 0–2, then 3–5, then 6; after
			// the last, the position is 7 and IsMore (7 <= 6) becomes false.
			int iEnd = Math.Min(BatchSize + m_ixRelay, m_cSources.Count);
			oParms.Sources.Clear();
			while (m_ixRelay < iEnd)
			{
				oParms.Sources.Add(m_cSources[m_ixRelay]);
				m_ixRelay++;
			}
			IsMore = m_ixRelay <= m_cSources.Count - 1;
			return oParms;
		}
	}
}
