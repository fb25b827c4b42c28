/*
 * Identifies an M5500 and tracks its connection, either through an M5500SerialConnection or
 * through a Bluetooth channel. Each call takes its path only on whether Connection is null: with a
 * connection the calls go to it, otherwise single text commands go over Channel through Ask, which
 * needs Channel to be an open MChannelSFRA. GetDiscoveryString is the only place the firmware
 * revision fields are filled, so they stay unset until it gets an answer. The sweep, result and
 * firmware members always report failure or timeout without contacting the instrument.
 */
using System;
using System.ComponentModel;
using System.Linq;
using log4net;
using Obsaro.DtaCommon;
using Obsaro.DtaInstrument;
using Obsaro.SFRA6DataModel;
using Obsaro.SfraInstrument.Communications.MChannel;
using Obsaro.SfraInstrument.LocalizedStrings;

namespace Obsaro.SfraInstrument
{
    /// <summary>
    /// The M5500, reached through its serial connection or a Bluetooth channel (#HELLO, #VER). This program holds its
    /// identification only: its sweep and firmware-transfer commands are not part of it, so a
    /// sweep or a firmware update on it reports failure.
    /// </summary>
    public class M5500Instrument : MSfraInstrument
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(M5500Instrument));

        /// <summary>
        /// The other constructors chain here first and then overwrite ConnectionType, so Serial
        /// only remains for an instrument built with no arguments.
        /// </summary>
        public M5500Instrument()
        {
            m_eInstrumentType = EInstrument.M5500;
            ConnectionType = EConnectionType.Serial;
            Capabilities = new InstrumentCapabilities(InstrumentCapabilities.DefaultCapacilities.M5500);
        }

        public M5500Instrument(string sInstrumentAddress, int iBaudRate, int iTimeout) : this()
        {
            m_sInstrumentAddress = sInstrumentAddress;
            ConnectionType = EConnectionType.USB;
            Connection = new M5500SerialConnection(sInstrumentAddress, iBaudRate, s_iMaxDataPacketSize, 3, iTimeout);
        }

        public M5500Instrument(MChannelBluetooth oChannel) : this()
        {
            m_sInstrumentAddress = oChannel.BTDeviceInfo.DeviceName;
            ConnectionType = EConnectionType.Bluetooth;
            Channel = oChannel;
        }

        /// <summary>
        /// Null for an instrument built from a Bluetooth channel; get-only, so fixed at
        /// construction.
        /// </summary>
        public M5500SerialConnection Connection { get; }

        public override bool CanConnect()
        {
            if (Connection == null)
            {
                // Without a serial connection the instrument counts as reachable only when its
                // reply line contains #OK; no channel, a closed one or no reply gives false.
                return Ask("#HELLO\n")?.Contains("#OK") == true;
            }
            // The serial connection is opened on demand before the check.
            if (Connection.CurrentChannelState == ChannelState.Closed)
            {
                Connection.Open();
            }
            return Connection.CanConnect();
        }

        public override bool VerifyInstrumentStillConnected()
        {
            return IsSimulated || CanConnect();
        }

        /// <summary>
        /// The version line the instrument answers with, its numbers taken as the firmware
        /// revision; null when it does not answer.
        /// </summary>
        public override string GetDiscoveryString()
        {
            if (!CanConnect())
            {
                return null;
            }
            string sVersion = Connection != null ? Connection.GetVersion() : Ask("#VER\n");
            if (!string.IsNullOrWhiteSpace(sVersion))
            {
                FirmwareRevision = sVersion.Trim();
                // Every non-digit becomes a space and the digit runs are split out: "V 1.4.2 b17"
                // gives 1, 4, 2 and 17 as major, minor, bug-fix and build numbers.
                int[] aNumbers = new string(sVersion.Select(c => char.IsDigit(c) ? c : ' ').ToArray())
                    .Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).Select(int.Parse).ToArray();
                // Numbers the version line lacks are set to 0.
                m_iFirmwareMajorRev = aNumbers.Length > 0 ? aNumbers[0] : 0;
                m_iFirmwareMinorRev = aNumbers.Length > 1 ? aNumbers[1] : 0;
                m_iFirmwareBugFixNumber = aNumbers.Length > 2 ? aNumbers[2] : 0;
                m_iFirmwareBuildNumber = aNumbers.Length > 3 ? aNumbers[3] : 0;
            }
            // Returned untrimmed, and possibly null or blank, which leaves the firmware fields as
            // they were.
            return sVersion;
        }

        /// <summary>
        /// One command over the instrument's channel: its reply line, or null.
        /// </summary>
        private string Ask(string sCommand)
        {
            MChannelSFRA oChannel = Channel as MChannelSFRA;
            if (oChannel == null || !oChannel.IsOpen())
            {
                return null;
            }
            // Leftover input is purged so ReadLine returns the reply to this command, not an
            // earlier line.
            oChannel.Purge();
            oChannel.Write(sCommand.ToBytes());
            return oChannel.ReadLine();
        }

        public override void ResetChannel()
        {
            // Closes and reopens the serial connection; does nothing for a Bluetooth-built
            // instrument.
            Connection?.Close();
            Connection?.Open();
        }

        public override bool Clear()
        {
            // Nothing is cleared on the instrument; the result is just its reachability.
            return CanConnect();
        }

        public override bool RunTest(string sPointsFileName, TestCompleteHandler testCompleteHandler = null)
        {
            log.Error("RunTest: the M5500 sweep is not available in this program");
            return false;
        }

        public override InstrumentResult GetResult(int iFileNumber, int ixFrequency, int iTimeout, out string sStatus)
        {
            sStatus = SR.DataAcqTimeOut;
            return null;
        }

        public override string CheckFinalStatus()
        {
            return SR.DataAcqTimeOut;
        }

        public override bool CancelSweep()
        {
            // Only stops ResultsHelper's reader when one is running; nothing is sent to the
            // instrument.
            return ResultsHelper.SingletonInstance.AbortTest();
        }

        public FirmwareResults RunFirmwareUpgrade(FirmwareParameters oFirmParm, BackgroundWorker oRunner, DoWorkEventArgs e)
        {
            log.Error("RunFirmwareUpgrade: the M5500 firmware transfer is not available in this program");
            FirmwareResults oResults = new FirmwareResults();
            // The results are marked FAIL without touching the instrument.
            oResults.oComResult.Status = TEST_STATUS.FAIL;
            return oResults;
        }
    }
}
