namespace Obsaro.Reporting.Services
{
	/// <summary>Where a report goes. The second names are those the report panels give their buttons.</summary>
	public enum EReportOutput
	{
		Preview,
		Printer,
		Excel,
		Pdf,
		Word,
		Html,

		VisualStudio = Preview,
		eReportOutputPreviewDialog = Preview,
		Print = Printer,
		XmlSpreadsheet = Excel,
	}

	/// <summary>
	/// Steps of a report run that <see cref="ReportProgressDialog.ReportProgress"/> passes to the
	/// dialog; sent down the report pipe as one byte.
	/// </summary>
	public enum EReportProgress
	{
		Collecting,
		Filter,
		Preparing,
		StartItemReportGeneration,
		ReportGenerationInProgress,
		SubreportProcessing,
		FormatReport,
		IncrementBatch,
		StartPreview,
		EndPreview,
		HidePreview,
		Cancel,
	}

	/// <summary>Handles the sub-report processing of a report implementation.</summary>
	public delegate void ReportImplProcessingHandler(object sender, ReportImplProcessingEventArgs e);
}
