/*
 * Fills a LocalReport for a calibration verification report: it loads the report definition, sets
 * the style and certificate parameters, and binds the parameters object, its two result
 * collections and the localized labels as named data sources.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Microsoft.Reporting.WinForms;
using Obsaro.Dta.Reporting.Services.ReportTypes;
using Obsaro.Dta.Reporting.Services.LocalizedStrings;
using Obsaro.Reporting.Services;
using Obsaro.Reporting.Services.Builders;
using Obsaro.Reporting.Services.Data;

namespace Obsaro.Dta.Reporting.Services.Builders
{
	internal class CalibrationVerificationReportBuilder : ReportBuilder
	{
		#region Properties

		protected List<CalibrationVerificationReportParameters> _reportData;

		#endregion	


		#region BuildMethod
		
		public override void Build(LocalReport oLocalReport, ReportDataBase oData, ReportParameters parameters)
		{
			base.Build(oLocalReport, oData, parameters);

			// A null or differently typed parameters object fails here, but only after base.Build
			// has already run.
			if (!(parameters is CalibrationVerificationReportParameters))
				throw new ArgumentOutOfRangeException("parameters", "Parameters need to be of type 'CalibrationVerificationReportParameters'.");

			var reportParameters = parameters as CalibrationVerificationReportParameters;
			
			var rdlcPath = BuildRdlc(parameters);
			// The path is set before SetParameters because LocalReport checks parameter names
			// against the loaded definition.
			oLocalReport.ReportPath = rdlcPath;

			// A one-element list wraps the parameters so the report can bind them as a dataset,
			// and First() below returns this same object.
			_reportData = new List<CalibrationVerificationReportParameters>();
			_reportData.Add(reportParameters);
			
			var reportParameters2 = new List<ReportParameter>();
			reportParameters2.AddRange(parameters.Style.AsReportParameters());
			// If Contents is of another type, this cast throws; the flag is passed as the text
			// True or False.
			reportParameters2.Add(new ReportParameter("IncludeCertificateInfo", ((CalibrationVerificationReportContents)reportParameters.Contents).IncludeCertificateInfo.ToString()));

			oLocalReport.EnableExternalImages = true;
			oLocalReport.SetParameters(reportParameters2);
			oLocalReport.DataSources.Add(new ReportDataSource("ReportParameters", _reportData));
			oLocalReport.DataSources.Add(new ReportDataSource("CalibarationVerificationResults", _reportData.First().CalibrationVerificationTestResults));
			oLocalReport.DataSources.Add(new ReportDataSource("DiagnosticTestResults", _reportData.First().DiagnosticResults));

			// The labels are chosen by the definition's file name without its extension.
			oLocalReport.DataSources.Add(new ReportDataSource("LabelResources", LabelFactory.GetLabels(Path.GetFileNameWithoutExtension(rdlcPath))));
		}
		#endregion

		void viewer_ReportError(object sender, ReportErrorEventArgs e)
		{
		}
	}
}
