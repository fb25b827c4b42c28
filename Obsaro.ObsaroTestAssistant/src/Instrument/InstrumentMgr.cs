using System;
using System.Threading;
using Obsaro.DtaInstrument;
using Obsaro.SFRA6DataModel;

namespace Obsaro.ObsaroTestAssistant.Instrument
{
    /// <summary>
    /// Finds the DTA instruments (M4100) on the serial ports the session preferences name (every
    /// port, or the one named port) on a thread of its own, and tells its listeners of each one
    /// found, of the start and the end of the search, and of the ping daemon's checks. The LAN,
    /// USB and Bluetooth choices name no address to try, so only the serial ports are searched.
    /// </summary>
    public class InstrumentMgr
    {
        private const int BAUD_RATE = 115200;

        private static readonly log4net.ILog s_oLog = log4net.LogManager.GetLogger(typeof(InstrumentMgr));

        private Thread m_oDiscoveryThread;

        public static InstrumentMgr SingletonInstance { get; } = new InstrumentMgr();

        public event InstrumentListChangedEventHandler InstrumentListChanged;

        public void DiscoverInstruments()
        {
            if (m_oDiscoveryThread != null && m_oDiscoveryThread.IsAlive)
            {
                return;
            }
            m_oDiscoveryThread = new Thread(Discover) { IsBackground = true, Name = "DTA discovery" };
            m_oDiscoveryThread.Start();
        }

        public void NotifyInstrumentPinged(MInstrument oInstrument, bool bConnected)
        {
            OnInstrumentListChanged(new InstrumentListChangedEventArgs(oInstrument)
            {
                IsPinged = true,
                ConnectStatus = bConnected ? EConnectStatus.Connected : EConnectStatus.Disconnected
            });
        }

        private void Discover()
        {
            OnInstrumentListChanged(new InstrumentListChangedEventArgs(null) { ClearAll = true, DiscoveryBusy = true });
            try
            {
                SessionDtaPreferences oPreferences = SessionDtaPreferences.Current;
                foreach (string sPort in SfraInstrumentMgr.SerialPortsToSearch(oPreferences))
                {
                    MInstrument oInstrument = FindOnSerialPort(sPort, oPreferences.MaxCommFailureRetries);
                    if (oInstrument != null)
                    {
                        OnInstrumentListChanged(new InstrumentListChangedEventArgs(oInstrument) { IsFound = true });
                    }
                }
            }
            catch (Exception ex)
            {
                s_oLog.Error("Exception in Discover: Message:" + ex.Message);
            }
            finally
            {
                OnInstrumentListChanged(new InstrumentListChangedEventArgs(null) { DiscoveryDone = true });
            }
        }

        /// <summary>
        /// An M4100 answers CanConnect; the port is closed again when nothing does.
        /// </summary>
        private MInstrument FindOnSerialPort(string sPort, int iRetries)
        {
            M4100Instrument oM4100 = new M4100Instrument();
            try
            {
                oM4100.Channel = new MChannelSerial(sPort, BAUD_RATE, M4100Instrument.s_iM4100MaxDataPacketSize, iRetries, M4100Instrument.s_iM4100DefaultChannelTimeout);
                OnInstrumentListChanged(new InstrumentListChangedEventArgs(oM4100) { ConnectStatus = EConnectStatus.Testing });
                oM4100.Channel.Open();
                if (oM4100.CanConnect())
                {
                    return oM4100;
                }
                oM4100.Channel.Close();
            }
            catch (Exception ex)
            {
                s_oLog.Debug("No M4100 on " + sPort + ": " + ex.Message);
            }
            return null;
        }

        private void OnInstrumentListChanged(InstrumentListChangedEventArgs e)
        {
            InstrumentListChanged?.Invoke(this, e);
        }
    }
}
