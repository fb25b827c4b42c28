/*
 * Uploads a firmware file to an M7x00 instrument over an IChannel, running inside a
 * BackgroundWorker. RunUpgrade records the worker and its DoWorkEventArgs in fields and checks
 * that the file exists. It then reports an upload-start warning and calls UploadFirmware.
 * UploadFirmware sends an initiate-transfer command carrying the file size and name, then streams
 * the file as fixed-size blocks, reporting percent progress after each block. Cancellation is
 * checked before the initiate command and before each block; CancelTest sets the Cancel flag and
 * throws CancelException out through RunUpgrade.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Threading;
using System.Text;


namespace Obsaro.DtaInstrument
{
    /// <summary>
    /// Supports the performance of a M7x00 Firmware upgrade.
    /// </summary>
    public class M7Firmware
    {
        private FirmwareParameters m_oFirmwareParameters;
        private BackgroundWorker m_oRunner;
        private DoWorkEventArgs m_oWorkEventArgs;
        private IChannel m_oChannel;           
        private FirmwareResults m_oFinalResult= new FirmwareResults();
        /// <summary>
        /// Sent as the user state of the progress report that marks the start of the upload;
        /// m_oFinalResult is what RunUpgrade returns.
        /// </summary>
        private FirmwareResults m_oWarning = new FirmwareResults();
        private static readonly log4net.ILog s_oLog  = log4net.LogManager.GetLogger(typeof(M7Firmware));

        /// <summary>
        /// Initializes an instance of the M7Firmware class.
        /// </summary>
        /// <param name="oChannel">
        /// The communication channel to use.
        /// </param>
        /// <param name="oFp">
        /// The firmware upgrade parameters.
        /// </param>
        public M7Firmware(IChannel oChannel, FirmwareParameters oFp)
        {
            m_oChannel = oChannel;
            m_oFirmwareParameters = oFp;
        }

        /// <summary>
        /// Performs the firmware upgrade.
        /// </summary>
        /// <param name="oRunner"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        public FirmwareResults RunUpgrade(BackgroundWorker oRunner, DoWorkEventArgs e)
        {
            s_oLog.Info("RunUpgrade: Start");
            m_oWarning.oComResult.Status = TEST_STATUS.WARN;
            m_oFinalResult.oComResult.Status =TEST_STATUS.FINAL;

            m_oRunner = oRunner;
            m_oWorkEventArgs = e;

            // A missing file returns FAIL with FWnoFile before anything is sent to the instrument;
            // otherwise the final status stays FINAL.
            if (m_oFirmwareParameters.FilePathAndName.Exists == false)
            {
                s_oLog.Info(string.Format("File does not exist: {0}",
                            m_oFirmwareParameters.FilePathAndName.FullName));
                m_oFinalResult.oComResult.Status = TEST_STATUS.FAIL;
                m_oFinalResult.oComResult.Message = EM4kMsg.FWnoFile;
                return m_oFinalResult;                
            }
          
            m_oWarning.UploadStart = true;
            m_oRunner.ReportProgress(0, m_oWarning);
           
            UploadFirmware();
            return m_oFinalResult;
        }

        private bool UploadFirmware()
        {
            s_oLog.Info(string.Format("Uploading Firmware: {0}", m_oFirmwareParameters.FilePathAndName.FullName));
            if (m_oRunner.CancellationPending)
                CancelTest();

            byte[] abFileName = new byte[64];

            string strFilename = m_oFirmwareParameters.FilePathAndName.Name;
            // The name is UTF-8 encoded into a zero-filled 64-byte field; a name longer than 64
            // bytes makes CopyTo throw ArgumentException.
            Encoding.UTF8.GetBytes(strFilename).CopyTo(abFileName, 0);

            int iBytesToSend = (int)m_oFirmwareParameters.FilePathAndName.Length;
            M7FwInitiateTransfer oInitiateTransfer = new M7FwInitiateTransfer(iBytesToSend, abFileName);
            oInitiateTransfer.Execute(m_oChannel);
            // Waits two seconds after the initiate command before the first block is sent.
            System.Threading.Thread.Sleep(2000);

            int iBlockCount = 0;
            // Rounds up to whole blocks: with a packet size of 256 and a 1000-byte file, 1000/256
            // is 3, and 3*256 = 768 < 1000, so the total becomes 4.
            int iTotalBlocks = (int)m_oFirmwareParameters.FilePathAndName.Length / M7x00Instrument.s_iM7x00MaxDataPacketSize;
            if (iTotalBlocks * M7x00Instrument.s_iM7x00MaxDataPacketSize < m_oFirmwareParameters.FilePathAndName.Length)
                iTotalBlocks++;
            s_oLog.Info(string.Format("Total Blocks: {0}", iTotalBlocks));

            bool bLastBlockProcessed = false;
            byte[] abBlock;

            BinaryReader oFile = new BinaryReader(m_oFirmwareParameters.FilePathAndName.OpenRead());
            while (!bLastBlockProcessed)
            {
                if (m_oRunner.CancellationPending)
                    CancelTest();

                iBlockCount++;
                abBlock = oFile.ReadBytes(M7x00Instrument.s_iM7x00MaxDataPacketSize);

                // A short read means the end of the file was reached, so this block is the last
                // one sent.
                if (abBlock.Length < M7x00Instrument.s_iM7x00MaxDataPacketSize)
                    bLastBlockProcessed = true;

                // An empty read sends nothing; this happens when the length is an exact multiple
                // of the packet size, or for an empty file, where it also avoids dividing by a
                // zero block total.
                if (abBlock.Length == 0)
                    break;

                M7FwTransferBlock oTransferBlock = new M7FwTransferBlock(abBlock);
                oTransferBlock.Execute(m_oChannel);
                
                // Integer percent, e.g. block 2 of 4 gives 50.
                m_oRunner.ReportProgress(((100 * iBlockCount) / iTotalBlocks));
                s_oLog.Info(string.Format("Sent Block #{0}", iBlockCount));

                // On a simulated channel, the upload stops after 50 blocks whatever the file size.
                if (m_oChannel.IsSimulated() && iBlockCount >= 50)
                    bLastBlockProcessed = true;
            }

            m_oRunner.ReportProgress(100);
           
            s_oLog.Info("All blocks sent");
            return true;
        }

        private void CancelTest()
        {
            // Setting Cancel marks the worker's run as cancelled; the CancelException that follows
            // maps to UserCanceled in MInstrument.ProcessException.
            m_oWorkEventArgs.Cancel = true;
            throw new CancelException();
        }
    } // Class M7Firmware
} // Namespace Obsaro.DtaInstrument
