/*
 * Descriptions of where report data comes from. Every kind has a Name. File sources add a path,
 * indexed file sources add a path and an index, and the generic object sources carry an in-memory
 * object and an optional reference. ReportSources collects them in insertion order and can look up
 * a plain file source by path.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Obsaro.Reporting.Services
{
	/// <summary>Serializable base class for all reporting sources</summary>
	[Serializable]
	public abstract class ReportSource
	{
		/// <summary>
		/// Gets and sets the name of the source
		/// </summary>
		public string Name { get; set; }
	}

	/// <summary>Extends ReportSource to capture ReportSource Sources</summary>
	[Serializable]
	public class ReportSources : List<ReportSource>
	{
		public ReportSource Find(string path)
		{
			// Returns the first ReportFileSource whose Filename equals path by ordinal string
			// comparison, or null if none does; ReportIndexedFileSource doesn't derive from it, so
			// a matching indexed source is never returned.
			return this.Select(item => new {item, fs = item as ReportFileSource})
				.Where(e => e.fs != null && e.fs.Filename == path)
				.Select(e => e.fs)
				.FirstOrDefault();
		}
	}

	/// <summary>Extends ReportSource to capture the Name and Filename property.</summary>
	[Serializable]
	public class ReportFileSource : ReportSource
	{
		/// <summary>
		/// Gets and sets the Name of the file associated with this source
		/// </summary>
		public string Filename { get; set; }
	}

	/// <summary></summary>
	[Serializable]
	public class ReportIndexedFileSource : ReportSource
	{
		/// <summary>
		/// Gets and sets the Name of the file associated with this source
		/// </summary>
		public string Filename { get; set; }

		/// <summary>
		/// Gets and Sets the Index specific to the source
		/// </summary>
		public int Index { get; set; }
	}

	/// <summary>Extends ReportSource to capture the test source object</summary>
	/// <typeparam name="T">Generic type to represent a test object T</typeparam>
	[Serializable]
	public class ReportObjectSource<T> : ReportSource
	{
		/// <summary>
		/// Gets and sets the T-type object
		/// </summary>
		public T Source { get; set; }
	}

	/// <summary></summary>
	[Serializable]
	public class ReportObjectSource<T, R> : ReportSource
	{
		/// <summary>
		/// Gets and sets the T test object
		/// </summary>
		public T Source { get; set; }

		/// <summary>
		/// Gets and sets the R data reference object
		/// </summary>
		public R Reference { get; set; }
	}
}
