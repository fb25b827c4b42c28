/*
 * Searches for SFRA instruments on one background thread. Each serial port is probed for an M5400
 * and then for an M5500, and then each Bluetooth device in range is probed for an M5500. Every
 * step goes out through the single InstrumentListChanged event: a clear-all start, a Testing
 * status for each probe, a found notice for each instrument, and a done notice that is always sent
 * last, even on abort or error. Those events are raised on the discovery thread, while ping
 * results arrive through NotifyInstrumentPinged on the caller's thread. DiscoverInstruments and
 * AbortDiscovery share the abort flag and the thread field.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using BelreLio;
using InTheHand.Net.Sockets;
using Obsaro.DtaInstrument;
using Obsaro.SFRA6DataModel;
using Obsaro.SfraInstrument;

namespace Obsaro.ObsaroTestAssistant.Instrument
{
    /// <summary>
    /// Finds the SFRA instruments on a thread of its own, by the discovery choices of the session
    /// preferences (every serial port or one named port, the Bluetooth devices in range), and
    /// tells its listeners of each one found, of the start and the end of the search, and of the
    /// ping daemon's checks.
    /// </summary>
    public class SfraInstrumentMgr
    {
        private const int BAUD_RATE = 115200;

        private static readonly log4net.ILog s_oLog = log4net.LogManager.GetLogger(typeof(SfraInstrumentMgr));

        private Thread m_oDiscoveryThread;
        /// <summary>
        /// Volatile so that the discovery thread reads a true written by AbortDiscovery on another
        /// thread instead of a cached value.
        /// </summary>
        private volatile bool m_bAbort;

        public static SfraInstrumentMgr SingletonInstance { get; } = new SfraInstrumentMgr();

        public event InstrumentListChangedEventHandler InstrumentListChanged;

        /// <summary>
        /// Adds the handler once, however often a panel is built.
        /// </summary>
        public static void HookupInstrumentListChangedHandler(InstrumentListChangedEventHandler handler)
        {
            // Removing first does nothing when the handler is not yet attached, so a handler added
            // many times stays attached only once.
            SingletonInstance.InstrumentListChanged -= handler;
            SingletonInstance.InstrumentListChanged += handler;
        }

        private bool DiscoveryInProgress
        {
            get { return m_oDiscoveryThread != null && m_oDiscoveryThread.IsAlive; }
        }

        public void DiscoverInstruments()
        {
            if (DiscoveryInProgress)
            {
                return;
            }
            // The flag must be reset before the new thread starts, or an earlier abort would stop
            // the new search at its first check.
            m_bAbort = false;
            m_oDiscoveryThread = new Thread(Discover) { IsBackground = true, Name = "SFRA discovery" };
            m_oDiscoveryThread.Start();
        }

        public void AbortDiscovery()
        {
            m_bAbort = true;
            // Blocks until the thread ends. The flag is checked only between ports and between
            // devices, so the wait includes any probe in progress and any running Bluetooth
            // inquiry.
            m_oDiscoveryThread?.Join();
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
            // Listeners are first told to empty their list and to show the search as busy.
            OnInstrumentListChanged(new InstrumentListChangedEventArgs(null) { ClearAll = true, DiscoveryBusy = true });
            try
            {
                SessionDtaPreferences oPreferences = SessionDtaPreferences.Current;
                foreach (string sPort in SerialPortsToSearch(oPreferences))
                {
                    if (m_bAbort)
                    {
                        break;
                    }
                    Found(FindOnSerialPort(sPort));
                }

                if (oPreferences.IsDiscoverBluetooth && !m_bAbort)
                {
                    // DiscoverDevices returns only when the inquiry ends, and the abort flag is
                    // not checked during it.
                    foreach (BluetoothDeviceInfo oDevice in new BluetoothClient().DiscoverDevices())
                    {
                        if (m_bAbort)
                        {
                            break;
                        }
                        Found(FindOnBluetooth(oDevice, oPreferences.MaxCommFailureRetries));
                    }
                }
            }
            catch (Exception ex)
            {
                s_oLog.Error("Exception in Discover: Message:" + ex.Message);
            }
            finally
            {
                // Sent in finally so that listeners always leave the busy state, whether the
                // search ran out, was aborted or threw.
                OnInstrumentListChanged(new InstrumentListChangedEventArgs(null) { DiscoveryDone = true });
            }
        }

        /// <summary>
        /// An M5400 answers its shell's discover command; an M5500 answers #HELLO. The port is
        /// closed again when neither answers.
        /// </summary>
        private MSfraInstrument FindOnSerialPort(string sPort)
        {
            try
            {
                M5400Instrument oM5400 = new M5400Instrument(sPort, BAUD_RATE, MChannelSerialUsb.DISCOVERY_TIMEOUT);
                OnInstrumentListChanged(new InstrumentListChangedEventArgs(oM5400) { ConnectStatus = EConnectStatus.Testing });
                // The port counts as an M5400 only if it connects and returns a string the
                // instrument accepts as its discovery string. Otherwise it is disconnected and
                // tried as an M5500.
                if (oM5400.CanConnect() && oM5400.IsDiscoveryString(oM5400.GetDiscoveryString()))
                {
                    return oM5400;
                }
                oM5400.Disconnect();
            }
            catch (Exception ex)
            {
                // An exception from the M5400 probe ends this port's search with null, and the
                // M5500 probe is then not tried.
                s_oLog.Debug("No M5400 on " + sPort + ": " + ex.Message);
                return null;
            }

            // This probe has no try block of its own, so an exception here reaches the catch in
            // Discover and stops the rest of the search.
            M5500Instrument oM5500 = new M5500Instrument(sPort, BAUD_RATE, MChannelSerialUsb.DISCOVERY_TIMEOUT);
            if (oM5500.GetDiscoveryString() != null)
            {
                return oM5500;
            }
            oM5500.Connection.Close();
            return null;
        }

        /// <summary>
        /// Over Bluetooth only the M5500 answers.
        /// </summary>
        private MSfraInstrument FindOnBluetooth(BluetoothDeviceInfo oDevice, int iRetries)
        {
            SfraInstrument.MChannelBluetooth oChannel = new SfraInstrument.MChannelBluetooth(oDevice,
                SfraInstrument.MChannelBluetooth.s_iDefaultMaxDataPacketSize, iRetries, SfraInstrument.MChannelBluetooth.s_iDefaultChannelTimeout);
            try
            {
                oChannel.Open();
                M5500Instrument oM5500 = new M5500Instrument(oChannel);
                OnInstrumentListChanged(new InstrumentListChangedEventArgs(oM5500) { ConnectStatus = EConnectStatus.Testing });
                if (oM5500.GetDiscoveryString() != null)
                {
                    return oM5500;
                }
            }
            catch (Exception ex)
            {
                s_oLog.Debug("No M5500 at " + oDevice.DeviceName + ": " + ex.Message);
            }
            // Reached both on no answer and on any exception, so an unmatched device never keeps
            // its channel open, while a found instrument keeps it.
            oChannel.Close();
            return null;
        }

        /// <summary>
        /// Every serial port, or the one port the preferences name; the DTA discovery searches the same.
        /// </summary>
        internal static IEnumerable<string> SerialPortsToSearch(SessionDtaPreferences oPreferences)
        {
            List<string> cPorts = new List<string>();
            if (oPreferences.IsDiscoverSerial)
            {
                cPorts.AddRange(SerialPortHelper.GetPortNames());
            }
            else if (!string.IsNullOrWhiteSpace(oPreferences.SpecificSerial))
            {
                cPorts.Add(oPreferences.SpecificSerial);
            }
            // Distinct drops repeated names: a list of COM3, COM3, COM4 yields COM3, COM4. With
            // serial discovery off and no port named, the result is empty.
            return cPorts.Distinct();
        }

        private void Found(MSfraInstrument oInstrument)
        {
            if (oInstrument != null)
            {
                OnInstrumentListChanged(new InstrumentListChangedEventArgs(oInstrument) { IsFound = true });
            }
        }

        private void OnInstrumentListChanged(InstrumentListChangedEventArgs e)
        {
            // The null check covers the case with no listeners. Handlers run on the calling
            // thread, which is the discovery thread for everything except pings.
            InstrumentListChanged?.Invoke(this, e);
        }
    }
}
