using System;
using System.Collections.Generic;
using System.IO;

namespace Obsaro.Reporting.Services
{
	/// <summary>
	/// The page images of a rendered report: the renderer writes each page into the stream
	/// <see cref="Add"/> gives; a closed page keeps its bytes, read back by <see cref="GetPage"/>.
	/// </summary>
	internal class ReportPageCollection : IDisposable
	{
		private readonly List<MemoryStream> m_cStreams = new List<MemoryStream>();
		private readonly List<byte[]> m_cPages = new List<byte[]>();

		public int PageCount
		{
			get { return m_cStreams.Count; }
		}

		/// <summary>Gives the stream for the next page.</summary>
		public Stream Add()
		{
			var oStream = new MemoryStream();
			m_cStreams.Add(oStream);
			m_cPages.Add(null);
			return oStream;
		}

		/// <summary>Ends the writing of a page; an index past the last page ends the last one.</summary>
		public void Close(int ixPage)
		{
			ixPage = Math.Min(ixPage, PageCount - 1);
			if (ixPage < 0 || m_cPages[ixPage] != null)
				return;
			m_cPages[ixPage] = m_cStreams[ixPage].ToArray();
			m_cStreams[ixPage].Dispose();
		}

		/// <summary>A new stream on the page's image, for the caller to dispose.</summary>
		public Stream GetPage(int ixPage)
		{
			return new MemoryStream(m_cPages[ixPage] ?? m_cStreams[ixPage].ToArray(), false);
		}

		public void Dispose()
		{
			foreach (MemoryStream oStream in m_cStreams)
				oStream.Dispose();
			m_cStreams.Clear();
			m_cPages.Clear();
		}
	}
}
