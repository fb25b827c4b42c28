using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Microsoft.Reporting.WinForms;
using Obsaro.Reporting.Services.Data;

namespace Obsaro.Reporting.Services.Builders
{
	/// <summary>
	/// Base of every report builder. A report type hands out a new builder for each report
	/// (<see cref="ReportType.GetBuilder"/>); the builder fills the report implementation of the
	/// chosen engine (<see cref="m_impl"/>), which renders it. A builder that does not override
	/// <see cref="Build(ReportDataBase, ReportParameters)"/> is built on a LocalReport instead
	/// (ReportEngine falls back on the NotImplementedException).
	/// </summary>
	public abstract class ReportBuilder
	{
		/// <summary>The engine's implementation for this builder's one report.</summary>
		protected ReportImpl m_impl;

		protected ReportBuilder()
		{
			if (ReportEngine.IsSyncFusionEngineEnabled())
				m_impl = new SFReportImpl();
			else
				m_impl = new SsrsReportImpl();
		}

		/// <summary>The sub-report handler hooked to a LocalReport by <see cref="Build(LocalReport, ReportDataBase, ReportParameters)"/>, if any.</summary>
		public SubreportProcessingEventHandler SubreportEventHandler { get; protected set; }

		/// <summary>Builds and renders the report through <see cref="m_impl"/>.</summary>
		public virtual void Build(ReportDataBase oData, ReportParameters oParameters)
		{
			throw new NotImplementedException();
		}

		public void Build(LocalReport oLocalReport, ReportParameters oParameters)
		{
			Build(oLocalReport, null, oParameters);
		}

		/// <summary>Fills a LocalReport that the caller renders.</summary>
		public virtual void Build(LocalReport oLocalReport, ReportDataBase oData, ReportParameters oParameters)
		{
			if (SubreportEventHandler != null)
				oLocalReport.SubreportProcessing += SubreportEventHandler;
		}

		/// <summary>
		/// Renders what <see cref="Build(ReportDataBase, ReportParameters)"/> built; the report
		/// implementation already rendered it there.
		/// </summary>
		public virtual void Render(EReportOutput eOutput, string sFilename)
		{
		}

		/// <summary>
		/// Writes the parameters and data of the report into the folder for a separate report
		/// process. A builder that cannot gives back empty names.
		/// </summary>
		public virtual void PrepareForExternalReportProcess(ReportParameters oParms, string sTempFolder, out string sParamFile, out string sDataFile)
		{
			sParamFile = string.Empty;
			sDataFile = string.Empty;
		}

		/// <summary>
		/// Puts the report definition of the report type and its sub-report definitions (from the
		/// folders beside the program) into one working folder, where the sub-reports are found by
		/// name, and returns the path of the report definition there.
		/// </summary>
		protected string BuildRdlc(ReportParameters oParameters)
		{
			ReportType oType = oParameters.Type;
			string sFolder = Path.Combine(Path.GetTempPath(), "ObsaroReports", oType.Name);
			Directory.CreateDirectory(sFolder);
			string sReport = null;
			foreach (string sRelative in new[] { oType.GetReportFilename() }.Concat(oType.GetSubReportFilenames()))
			{
				string sSource = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, sRelative.Replace('\\', Path.DirectorySeparatorChar));
				string sTarget = Path.Combine(sFolder, Path.GetFileName(sSource));
				if (File.Exists(sSource))
					File.Copy(sSource, sTarget, true);
				if (sReport == null)
					sReport = sTarget;
			}
			return sReport;
		}

		/// <summary>The report's parameters: those of its style.</summary>
		protected virtual List<ReportParameter> CreateRdlcReportParameters(ReportParameters oParameters)
		{
			return oParameters.Style.AsReportParameters().ToList();
		}

		protected IEnumerable<RdlcReportParameter> ConvertToRdlcReportParameters(List<ReportParameter> cParameters)
		{
			return cParameters.Select(p => new RdlcReportParameter(p.Name, p.Values.Cast<string>().ToArray(), p.Visible));
		}
	}
}
