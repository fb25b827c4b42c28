/*
 * Uploads a firmware file to the instrument over an IChannel, then polls until the instrument
 * reports burn-in finished, reporting progress through a BackgroundWorker. RunUpgrade must be the
 * entry point because it stores the worker and event args that the private steps use for progress
 * and cancellation. The file goes out in packets whose byte sum is compared with the instrument's
 * checksum; a missing file, a checksum mismatch or a failed burn-in sets FAIL with a message in
 * the shared final result, which RunUpgrade returns.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Threading;

using log4net;


namespace Obsaro.DtaInstrument
{
	class Firmware
	{
		private static readonly ILog s_oLog = LogManager.GetLogger(typeof(Firmware));

		private FirmwareParameters	m_oFirmwareParameters;
		private FirmwareResults		m_oFinalResult	= new FirmwareResults();
		/// <summary>
		/// Passed with ReportProgress during the run; its UploadStart, BurninStart and BurninState
		/// fields tell the listener which phase is active.
		/// </summary>
		private FirmwareResults		m_oWarning		= new FirmwareResults();
		private BackgroundWorker	m_oRunner;
		private DoWorkEventArgs		m_oWorkEventArgs;

		IChannel					m_oChannel;
		
		public Firmware(IChannel oChannel, FirmwareParameters oFp)
		{
			m_oChannel = oChannel;
			m_oFirmwareParameters = oFp;
		}

		public FirmwareResults RunUpgrade(BackgroundWorker oRunner, DoWorkEventArgs e, int iMaxDataPacketSize)
		{
			s_oLog.Info("RunUpgrade: Start");
			m_oWarning.oComResult.Status = TEST_STATUS.WARN;
			m_oFinalResult.oComResult.Status = TEST_STATUS.FINAL;
			m_oRunner = oRunner;
			m_oWorkEventArgs = e;
			// A missing file returns FAIL at once, before anything is sent to the instrument.
			if(m_oFirmwareParameters.FilePathAndName.Exists == false)
			{
				s_oLog.Info(string.Format("File does not exist: {0}", m_oFirmwareParameters.FilePathAndName.FullName));
				m_oFinalResult.oComResult.Status = TEST_STATUS.FAIL;
				m_oFinalResult.oComResult.Message = EM4kMsg.FWnoFile;
				return m_oFinalResult;
			}
			m_oWarning.UploadStart = true;
			m_oRunner.ReportProgress(0, m_oWarning);
			if (UploadFirmware(iMaxDataPacketSize) == false)
			{
				return m_oFinalResult;
			}
			m_oWarning.UploadStart = false;
			m_oWarning.BurninStart = true;
			m_oWarning.BurninState = EFirmwareBurninState.IN_PROGRESS;
			m_oRunner.ReportProgress(0, m_oWarning);
			BurnInFirmware();
			return m_oFinalResult;
		}

		private bool UploadFirmware(int iMaxDataPacketSize)
		{
			s_oLog.Info(string.Format("Uploading Firmware: {0}", m_oFirmwareParameters.FirmwareType));
			byte uploadType = 0;
			switch (m_oFirmwareParameters.FirmwareType)
			{
			case EFirmware.PPC_KERNEL:		uploadType = 2;	break;
			case EFirmware.PPC_RAMDISK:		uploadType = 3;	break;
			case EFirmware.PUC_8051:		uploadType = 4;	break;
			}
			// CancelTest throws, so a pending cancel leaves this method before FwOpen is sent.
			if (m_oRunner.CancellationPending)
			{
				CancelTest();
			}
			FwOpen open = new FwOpen(uploadType);
			open.Execute(m_oChannel);
			Thread.Sleep(2000);

			byte[] aBuf;
			bool bLastBlock = false;
			uint fwChkSum = 0;
			int iBlockCount = 0;
			// Integer division drops a partial last packet, so progress can briefly pass 100. A
			// file shorter than one packet still counts as one block, so the percentage below
			// never divides by zero.
			int iTotalBlocks = Math.Max(1, (int)m_oFirmwareParameters.FilePathAndName.Length / iMaxDataPacketSize);	//since the length isn't always a mult of 496...
			s_oLog.Info(string.Format("Total Blocks: {0}", iTotalBlocks));
			BinaryReader fileReader = new BinaryReader(m_oFirmwareParameters.FilePathAndName.OpenRead());
			while (bLastBlock != true)
			{
				if (m_oRunner.CancellationPending)
				{
					CancelTest();
				}
				iBlockCount++;
				// ReadBytes returns fewer bytes only at end of file; when the file length is an
				// exact multiple of the packet size, the final pass reads zero bytes and breaks
				// before sending anything.
				aBuf = fileReader.ReadBytes(iMaxDataPacketSize);
				if (aBuf.Length < iMaxDataPacketSize)
				{
					bLastBlock = true;
				}
				if (aBuf.Length == 0)
				{
					break;
				}
				foreach (byte b in aBuf)
				{
					// The checksum is a plain unsigned sum of every byte sent, wrapping past
					// uint.MaxValue.
					fwChkSum += b;
				}
				FwWrite write = new FwWrite(aBuf);
				write.Execute(m_oChannel);
				m_oRunner.ReportProgress((100*iBlockCount)/iTotalBlocks);
				s_oLog.Info(string.Format("Sent Block #{0}", iBlockCount));
				Thread.Sleep(10);
			}
			m_oRunner.ReportProgress(100);
			s_oLog.Info("All blocks sent");

			FwChecksum csum = new FwChecksum();
			csum.Execute(m_oChannel);
			s_oLog.Info(string.Format("File Chksum: {0}, Instr Chksum: {1}", fwChkSum, csum.ChkSum));
			// A simulated channel skips the checksum comparison.
			if (m_oChannel.IsSimulated() == false && fwChkSum != csum.ChkSum)
			{
				m_oFinalResult.oComResult.Status = TEST_STATUS.FAIL;
				m_oFinalResult.oComResult.Message = EM4kMsg.FWchksumErr;
				return false;
			}
			return true;
		}


		private void CancelTest()
		{
			m_oWorkEventArgs.Cancel = true;
			throw new CancelException();
		}


		private void BurnInFirmware()
		{
			s_oLog.Info("Burning in Firmware");
			int iTick = 0;
			// Each pass sleeps one second, so the budget is about 200 seconds (50 when simulated);
			// the post-increment test runs 201 passes for a limit of 200.
			int iTicksToBurnIn = 200;
			if (m_oChannel.IsSimulated() == true)
			{
				iTicksToBurnIn = 50;	//to speed up things while testing
			}
			FwClose close = new FwClose();
			while (iTick++ <= iTicksToBurnIn)
			{
				close = new FwClose();
				close.Execute(m_oChannel);
				s_oLog.Info(string.Format("Loop #{0}, Progress: {1}", iTick, close.m_eState)); 

				if (close.m_eState == EFirmwareBurninState.COMPLETED)
				{
					break;
				}
				if (close.m_eState == EFirmwareBurninState.RETRY)
				{
					// A RETRY restarts the tick count at zero, so the limit applies to each
					// attempt rather than to the whole burn-in.
					iTick = 0;
					m_oWarning.BurninState = EFirmwareBurninState.RETRY;
					m_oRunner.ReportProgress(0, m_oWarning);
					s_oLog.Info("Retrying firmware burn in");
				}
				m_oWarning.BurninState = EFirmwareBurninState.IN_PROGRESS;
				m_oRunner.ReportProgress((100 * iTick) / iTicksToBurnIn);
				Thread.Sleep(1000);
			}
			// Only a COMPLETED state on the last poll counts as success; running out of ticks
			// falls through to FAIL.
			if (close.m_eState == EFirmwareBurninState.COMPLETED)
			{
				m_oFinalResult.BurninState = EFirmwareBurninState.COMPLETED;
				s_oLog.Info("Firmware burn in completed");
				return;
			}
			m_oFinalResult.oComResult.Status = TEST_STATUS.FAIL;
			m_oFinalResult.oComResult.Message = EM4kMsg.FWburninFail;
			s_oLog.Info("Firmware burn in failed");
		}
	}
}
