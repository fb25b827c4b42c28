/*
 * Shared base for M7 diagnostics: it holds the channel, the caller's results object and the worker
 * state, and provides helpers that copy zero-terminated byte chunks into a file or string and
 * abort a run through cancellation.
 */
using System.ComponentModel;
using System.Text;
using log4net;
using System.IO.Ports;
using System.IO;

namespace Obsaro.DtaInstrument
{
	public class M7DiagnosticsBase
	{
		protected M7DiagnosticsResults m_oFinalResults;
		protected BackgroundWorker m_oRunner;
		protected DoWorkEventArgs m_oWorkEventArgs;
		protected IChannel m_oChannel;

		protected M7DiagnosticsResults m_oWarning = new M7DiagnosticsResults();
		protected MessageSequencer m_oMsgSequencer = new MessageSequencer();

		public M7DiagnosticsBase(IChannel oChannel, M7DiagnosticsResults oM7DiagnosticResults)
		{
			m_oChannel = oChannel;
			m_oFinalResults = oM7DiagnosticResults;
		}
		/// <summary>
		/// Writes bytes up to the first zero and returns true (end of data) for an empty chunk or
		/// on a zero byte; false means the whole chunk was written and more may follow.
		/// </summary>
		protected bool AppendChunkToFile(BinaryWriter oBinaryWriter, byte[] abChunk)
		{
			bool Eod = true;
			if (abChunk.Length == 0)
			{
				return Eod;
			}
			Eod = false;
			foreach (byte bTmp in abChunk)
			{
				if (bTmp != 0)
				{
					oBinaryWriter.Write(bTmp);
				}
				else
				{
					Eod = true;
					break;
				}
			}
			return Eod;
		}

		/// <summary>
		/// A line feed ends the data just as a zero does, and each byte is appended as one char.
		/// </summary>
		protected bool AppendChunkToString(byte[] abChunk, StringBuilder sbPostText)
		{
			bool Eod = true;
			if (abChunk.Length == 0)
			{
				return Eod;
			}
			Eod = false;
			foreach (byte bTmp in abChunk)
			{
				if (bTmp != 0 && bTmp != 0x0A)
				{
					sbPostText.Append((char)bTmp);
					continue;
				}
				Eod = true;
				break;
			}
			return Eod;

		}
		/// <summary>
		/// Needs m_oWorkEventArgs set first; the throw means no statement after a CancelTest call
		/// runs.
		/// </summary>
		protected void CancelTest()
		{
			m_oWorkEventArgs.Cancel = true;
			throw new CancelException();
		}
	}
}
