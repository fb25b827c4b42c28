/*
 * Holds every setting that one report run passes from the caller through ReportHelper to the
 * builders. The constructor fills in defaults, so a new instance is usable apart from Type. The
 * XmlElement attributes list the concrete output and source classes so XmlSerializer can write the
 * polymorphic Output and Sources members. Only the two file-based source kinds are declared for
 * XML. Members marked XmlIgnore (Type, Contents, OwnerForm, Dispatcher) are not written and must
 * be set again on an instance read from XML.
 */
using Obsaro.Infrastructure;
using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using System.Windows.Forms;
using Obsaro.UI.Shared;

namespace Obsaro.Reporting.Services
{
	/// <summary>Describes the parameters of a report.</summary>
	/// <remarks>
	/// <para>It is the responsibility of the parent process 
	/// (<i>e.g.</i>, <c>Obsaro.Engines.Sce.Forms.MdiParentSce</c>) 
	/// to prepare the data and instantiate all of the parameter members 
	/// as appropriate for a given report.  
	/// </para>
	/// <para>
	/// Appropriate members are:
	/// </para>
	/// 
	/// <list type="bullet">
	/// <item><see cref="Type"/> - specifies the subclass of <see cref="ReportType"/></item>
	/// <item><see cref="Style"/> - specifies the report title, header text, footer text and MIME type of the logo to print</item>
	/// <item><see cref="Output"/> - specifies the output target for the report (e.g. preview, printer, Excel file, Pdf file)</item>
	/// <item><see cref="Sources"/> - specifies the collection of data sources for the report</item>
	/// </list>
	/// </remarks>
	[Serializable]
	public class ReportParameters
	{
		/// <summary>Specifies the Report Type</summary>
		[XmlIgnore]
		public ReportType Type { get; set; }

		/// <summary>Specifies the target of a report, (e.g. preview, printer, file, etc.)</summary>
		[XmlElement(typeof(ReportOutputToScreen))]
		[XmlElement(typeof(ReportOutputToPrinter))]
		[XmlElement(typeof(ReportOutputToPdf))]
		[XmlElement(typeof(ReportOutputToExcel))]
		[XmlElement(typeof(ReportOutputToWord))]
		[XmlElement(typeof(ReportOutputToHtml))]
		public ReportOutput Output { get; set; }

		/// <summary>
		/// Gets and sets the collection of data sources used in this report
		/// </summary>
		[XmlElement(typeof(ReportFileSource))]
		[XmlElement(typeof(ReportIndexedFileSource))]
		public ReportSources Sources { get; set; }

		/// <summary></summary>
		public ReportStyle Style { get; set; }

		/// <summary>Gets and sets the contents of the report.</summary>
		[XmlIgnore]
		public ReportContents Contents { get; set; }

		/// <summary></summary>
		public ReportSelection Selection { get; set; }

		/// <summary>Warning: This property is depricated, but is retained here for
		/// backward compatability in support of certain older applications e.g. LcmViewer</summary>
		[Obsolete("Warning: This property is depreciated, but is retained here for backward compatability in support of certain older applications e.g. LcmViewer")]
		[XmlIgnore]
		public DispatcherBase Dispatcher { get; set; }

		/// <summary>The desired time display units of the report.</summary>
		public EDisplayUnitsTime ReportTimeUnits { get; set; }

		/// <summary></summary>
		[XmlIgnore]
		public Form OwnerForm { get; set; }

		/// <summary></summary>
		public int EstimatedProgressTickCount { get; set; }

		/// <summary></summary>
		public bool DeleteSourceOnCompletion { get; set; }

		/// <summary></summary>
		public bool LaunchDocumentOnCompletion { get; set; }

		/// <summary>The desired length display units of the report.  Most reports do not use this property.</summary>
		public EDisplayUnitsLength ReportLengthUnits { get; set; }

		/// <summary>The desired linear velocity display units of the report.  Most reports do not use this property.</summary>
		public EDisplayUnitsLinearVelocity ReportLinearVelocityUnits { get; set; }

		/// <summary>The desired angular velocity display units of the report.  Most reports do not use this property.</summary>
		public EDisplayUnitsAngularVelocity ReportAngularVelocityUnits { get; set; }

		/// <summary>The desired rotation velocity display units of the report.  Most reports do not use this property.</summary>
		public EDisplayUnitsRotation ReportRotationUnits { get; set; }

		/// <summary>For Standard and default to nominal frequency.</summary>
		public double SystemReferenceFrequency { get; set; }

		/// <summary></summary>
		public int PageOffset { get; set; }

		/// <summary></summary>
		public int BatchIndex { get; set; }

		/// <summary></summary>
		public int BatchCount { get; set; }

		/// <summary></summary>
		public EReportOutput ReportOutput { get; set; }

		/// <summary></summary>
		public ReportParameters()
		{
			// Collections and style start non-null so callers can add to them without checks.
			Sources = new ReportSources();
			Style = new ReportStyle();
			Selection = new ReportSelection();
			Contents = new ReportContents();

			// Type must be set before the parameters reach ReportHelper, which calls
			// Type.EnsureBatchCount and Type.GetBuilder on it.
			Type = null;
			// The screen target is only a default; ReportHelper rebuilds Output from the
			// ReportOutput enum before rendering.
			Output = new ReportOutputToScreen();

			// Metric and seconds-based units are the defaults until the caller overrides them.
			ReportTimeUnits = EDisplayUnitsTime.Seconds;
			ReportLengthUnits = EDisplayUnitsLength.Meters;
			ReportLinearVelocityUnits = EDisplayUnitsLinearVelocity.MetersPerSecond;
			ReportAngularVelocityUnits = EDisplayUnitsAngularVelocity.RadiansPerSecond;
			ReportRotationUnits = EDisplayUnitsRotation.Radians;
			SystemReferenceFrequency = 60000.0;
		}

		/// <summary></summary>
		public virtual bool Serialize(string sFile)
		{
			// The base class writes nothing and always reports failure.
			return false;
		}
	}

	internal static class IOHelper
	{
		private static T Deserialize<T>(string xml)
		{
			try
			{
				// The serializer comes from the shared helper rather than being constructed here.
				var serializer = Obsaro.Util.XmlSerializerHelper.GetXmlSerializer(typeof(T));
				// The XML text is encoded as UTF-8 bytes and read from an in-memory stream
				// positioned at its start.
				var ms = new MemoryStream(new UTF8Encoding().GetBytes(xml));
				var tw = new XmlTextWriter(ms, Encoding.UTF8);
				return (T)serializer.Deserialize(ms);
			}	
			catch (Exception)
			{
				// Any failure is swallowed and yields default(T), which is null for reference
				// types, so a caller can't tell bad XML from an empty result.
				return default(T);
			}
		}

		#region Logo Information

		/// <summary></summary>
		internal static string GetFilenameDefaultLogo()
		{
			// Resolved against the application's startup folder; ReportStyle.LogoInformation uses
			// it as the default logo path.
			return Path.Combine(Application.StartupPath, "Reports\\report_logo.gif");
		}
		#endregion
	}
}
