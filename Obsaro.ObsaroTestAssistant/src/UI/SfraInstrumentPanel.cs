/*
 * Shows the instruments found by SfraInstrumentMgr in a grid and lets the user make one the
 * session's selected instrument, check its connection again, or switch to a simulated instrument.
 * Discovery runs elsewhere and reports back through InstrumentListChanged events. These are moved
 * onto the UI thread and handled by HandleInstrumentChange, which collects found instruments in
 * m_cInstruments and builds the grid when discovery is done. It then starts one background ping
 * thread that checks the selected instrument every 5 or 15 seconds and reopens a channel that
 * looks dropped. That thread and the UI handlers share the static InstrumentDiagnosticInProgress
 * flag and MInstrument's lock, so they do not work on the instrument at the same time. The search
 * options are written to session preferences whenever they change.
 */
using Obsaro.ObsaroTestAssistant.Instrument;
using Obsaro.ObsaroTestAssistant.LocalizedStrings;
using Obsaro.ObsaroTestAssistant.Test;
using Obsaro.ObsaroTestAssistant.UI;
using Obsaro.DtaInstrument;
using Obsaro.Preferences;
using Obsaro.UI.Grid;
using Obsaro.Util;
using Syncfusion.Windows.Forms.Grid;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using static Obsaro.ObsaroTestAssistant.LocalizedStrings.SR;
using Control = System.Windows.Forms.Control;
using ThreadState = System.Threading.ThreadState;

namespace Obsaro.ObsaroTestAssistant.UI
{
    /// <summary>
    /// Registered as a cell-change listener for BoundGrid; any reported cell edit only marks the
    /// model changed (see CellChanged).
    /// </summary>
    public class SfraInstrumentPanel : DtaLeafPanelBase, Obsaro.UI.Grid.ICellChangeListener
    {
        /// <summary>
        /// Grid row of the first instrument. Row 1 is the banner and row 2 the column headers, so
        /// grid row n shows m_cInstruments[n - 3]; row 0 and column 0 are hidden by InitializeGrid.
        /// </summary>
        private const int s_ixRow1stInstrument = 3;
        private const int RBANNER = 1;
        private const int RHDR2 = 2;
        /// <summary>
        /// Column 1 is the grid's marker column and uses the "Invisible" style. The banner shares
        /// column 2 with the model column because the designer merges cells (1,2) to (1,7) into one
        /// banner cell.
        /// </summary>
        private const int CSELECTED = 1;
        private const int CBANNER = 2;
        private const int CMODEL = 2;
        private const int CSERNUM = 3;
        private const int CFIRMWARE = 4;
        private const int CFACTORYCALDATE = 5;
        private const int CCHANNEL = 6;
        private const int CSTATUS = 7;
        
		private BoundGrid grid1;
        private Obsaro.UI.Shared.HintPanelButton btnVerify;
        private Obsaro.UI.Shared.HintPanelButton btnDiscover;
        private Label lblChecking;
        private Label lblSearching;
        private Label lblNothing;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Instruments reported by the current discovery, in arrival order. BuildGrid writes them
        /// to rows 3 and on in this same order, and grid1_CellClick relies on that order when it
        /// maps a row back to an index.
        /// </summary>
        private List<MInstrument> m_cInstruments = new List<MInstrument>();
        /// <summary>
        /// Holds the selection as it was when the latest search started, because the search clears
        /// the global selection.
        /// </summary>
        private MInstrument m_oPrevSelectedInstrument;

        /// <summary>
        /// One ping thread is shared by every panel instance. It is created at the end of a
        /// discovery that found at least one instrument, and only while this field is null;
        /// DiscoveryDaemonCleanup aborts it and sets the field back to null.
        /// </summary>
        public static Thread m_oPingDaemon = null;
        /// <summary>
        /// Set by the Verify and cell-click handlers while they hold the instrument lock. When the
        /// ping thread sees it set, the thread skips its check and waits an extra 2 seconds on the
        /// following pass.
        /// </summary>
        public static bool InstrumentDiagnosticInProgress = false;
        private GroupBox gbSimulate;
        private RadioButton rbSimulateOn;
        private RadioButton rbSimulatOff;
        /// <summary>
        /// True from the DiscoveryBusy event until the DiscoveryDone event; the ping thread reads
        /// it and does no checks while a search runs.
        /// </summary>
        private bool m_bDiscoveryInProgress;
        private CheckBox chkResetNetwork;
        private CheckBox chkDiscoverLan;
        private ComboBox cbSimInstrumentType;
        private CheckBox chkDiscoverSerial;
        private CheckBox chkDiscoverBluetooth;
        private CheckBox chkSpecificSerial;
        private ComboBox cbSerialPort;
        private static readonly log4net.ILog s_oLog = log4net.LogManager.GetLogger(typeof(MInstrumentPanel));

        /// <summary>
        /// The order matters here. The controls and grid are built first, and the options are then
        /// loaded from preferences before their change handlers are attached, so loading them does
        /// not write the preferences straight back.
        /// </summary>
        public SfraInstrumentPanel()
        {
            InitializeComponent();
            InitializeGrid();

            grid1.Properties.BackgroundColor = this.BackColor = StylePreferences.DefaultPanelBackColor;
            // This combo stays hidden; UpdateSimulatedInstrumentSelection still sets its
            // selection.
            cbSimInstrumentType.Visible = false;

            // init qualifiers
            chkDiscoverSerial.Checked = Dta.SessionPreferences.IsDiscoverSerial;
            // The specific-port option counts as on whenever a non-blank port name is stored, so
            // an empty stored name is how "off" is kept.
            chkSpecificSerial.Checked = !string.IsNullOrWhiteSpace(Dta.SessionPreferences.SpecificSerial);
            chkDiscoverLan.Checked = Dta.SessionPreferences.IsDiscoverLAN;
            chkResetNetwork.Checked = Dta.SessionPreferences.IsResetLAN;
            chkDiscoverBluetooth.Checked = Dta.SessionPreferences.IsDiscoverBluetooth;
            // The port list can only be used in specific-port mode;
            // discoveryQualifier_CheckedChanged keeps this rule after startup.
            cbSerialPort.Enabled = chkSpecificSerial.Checked;

            // Subscribes before discovery is started below, so events raised early in the search
            // still reach this panel.
            SfraInstrumentMgr.HookupInstrumentListChangedHandler(SingletonInstance_InstrumentListChanged);

            // Searches at startup only when the licence allows instrument use and the command line
            // has no -NODISCOVER switch; the test ignores case because the command line is
            // upper-cased first.
            if (SFRALicenseOptions.EnableInstrumentUse && !Environment.CommandLine.ToUpper().Contains("-NODISCOVER"))
            {
                SfraInstrumentMgr.SingletonInstance.DiscoverInstruments();
            }

            btnDiscover.Click += btnDiscover_click;
            btnVerify.Click += btnVerify_Click;
            grid1.SizeChanged += grid1_SizeChanged;
            grid1.CellClick += grid1_CellClick;
            // The qualifier handlers are attached only now, after the constructor has set the
            // checkboxes, so those initial assignments cause no preference save.
            chkDiscoverSerial.CheckedChanged += discoveryQualifier_CheckedChanged;
            chkSpecificSerial.CheckedChanged += discoveryQualifier_CheckedChanged;
            chkDiscoverLan.CheckedChanged += discoveryQualifier_CheckedChanged;
            chkResetNetwork.CheckedChanged += discoveryQualifier_CheckedChanged;
            chkDiscoverBluetooth.CheckedChanged += discoveryQualifier_CheckedChanged;
            // The serial port list is read once here when the panel is built.
            var ports = BelreLio.SerialPortHelper.GetPortNames().ToList();
            cbSerialPort.Items.Clear();

            foreach (var p in ports)
            {
                cbSerialPort.Items.Add(p);
            }

            // FindStringExact returns -1 when the stored port is not in the current list, which
            // leaves no port selected. The change handler is attached on the next line so this
            // assignment does not save anything.
            cbSerialPort.SelectedIndex = cbSerialPort.FindStringExact(Dta.SessionPreferences.SpecificSerial);
            cbSerialPort.SelectedIndexChanged += cbSerialPort_SelectedIndexChanged;

            //auto select a simulated instrument when launched with the -demo option
            if (Environment.CommandLine.ToLower().Contains("-demo"))
            {
                // For -demo, a simulated M5400 becomes the selection directly. Setting
                // rbSimulateOn raises its CheckedChanged, but bisConstructor is still true, so
                // that handler does nothing and does not replace this instrument with the
                // file-based simulator.
                Test.DTAInstrument.SelectedInstrument = new SfraInstrument.M5400Instrument();
                Test.DTAInstrument.SelectedInstrument.IsSimulated = true;
                rbSimulateOn.Checked = true;
                // In demo mode the search and verify controls start disabled, and the grid and
                // list start empty.
                EnableWidgets(false);
                ClearGrid();
                m_cInstruments.Clear();
            }
            else
            {
                // As with the demo branch, the handler this raises is ignored because
                // bisConstructor is still true.
                rbSimulatOff.Checked = true;
                EnableWidgets(true);
            }
        }

        /// <summary>
        /// Body of the ping thread. It first sleeps 5 seconds. Each pass then does one of three
        /// things: it yields to a UI diagnostic, skips while discovery runs, or checks the selected
        /// real instrument under the lock. It reports the result, then sleeps 15 seconds after a
        /// successful check and 5 seconds otherwise.
        /// </summary>
        private void PingDaemon()
        {
            s_oLog.Debug("PingDaemon started");

            // The outer try covers the whole loop, so any exception that escapes the inner
            // handler, including an abort during a sleep, is logged by the Level 1 catch and ends
            // the thread.
            try
            {
                //allow the daemon a 5 second head start on the discovery thread
                Thread.Sleep(5000);

                // Set only when a UI diagnostic was seen, so the next normal pass first waits 2
                // seconds.
                bool bConnectedPrev = false;
                bool bConnectedNow = false;
                // These hold the last known connection details across passes. Here they are only
                // written to the log.
                ECommPortType eCommType = 0;
                string sPort = string.Empty;
                IPAddress oAddress = null;
                int iIPPort = 0;

                //check connectivity while the application runs
                while (true)
                {
                    s_oLog.Debug("PingDaemon wakeup");

                    // A user-driven verify or selection is running. Its result is not checked
                    // here; the pass just arranges the 2-second back-off.
                    if (InstrumentDiagnosticInProgress)
                    {
                        bConnectedPrev = true;
                    }
                    else if (!m_bDiscoveryInProgress) //skip the check while discovery is running
                    {
                        // if we're still in the process of aborting due to access conflict...
                        if (bConnectedPrev)
                        {
                            // ThreadState is a flags value. It equals exactly Background only
                            // while this thread runs as a background thread with no other flag
                            // such as AbortRequested, so any other state makes the thread return.
                            if (m_oPingDaemon.ThreadState == ThreadState.Background)
                            {
                                Thread.Sleep(2000);
                                bConnectedPrev = false;
                            }
                            else
                            {
                                // user killed the instrument... go home
                                return;
                            }
                        }

                        // Reset only on passes that really check. Passes skipped for a diagnostic
                        // or a discovery keep the previous result, and that result picks the sleep
                        // length.
                        bConnectedNow = false;
                        MInstrument oSelectedInstrument = null;

                        try
                        {
                            // The lock is held for the whole check and released in the finally
                            // block, so UI handlers that call LockInstrument wait until the check
                            // ends.
                            MInstrument.LockInstrument();

                            oSelectedInstrument = Test.DTAInstrument.SelectedInstrument;

                            bool bVerify = false;
                            // Only a selected, non-simulated instrument is checked. With nothing
                            // selected, bConnectedNow stays false and the thread keeps polling
                            // every 5 seconds.
                            if (oSelectedInstrument != null)
                            {
                                if (!oSelectedInstrument.IsSimulated)
                                {
                                    bVerify = true;
                                }
                            }

                            if (bVerify)
                            {
                                s_oLog.Debug("PingDaemon verifying connection");

								// Serial channel repair. If a read timed out, there is no port, or
								// the port is closed, the channel is closed (unless it is already
								// Closed) and, once it reports Closed, opened again. After that
								// the recorded state is forced to Opened whatever happened.
								if (oSelectedInstrument.Channel as MChannelSerial != null)
								{
								    MChannelSerial channel = (MChannelSerial) oSelectedInstrument.Channel;

								    if (channel.ReadTimeOutFlagged || channel.Port == null || channel.Port.IsOpen == false)
								    {
								        if (channel.CurrentChannelState != MChannelBase.ChannelState.Closed)
								        {
								            s_oLog.Debug(string.Format("!!!! PingDaemon, closing Serial"));
								            channel.Close();
								        }

								        // Open is tried only when the close above actually left
								        // the channel Closed. A channel stuck in another state is
								        // not reopened on this pass.
								        if (channel.CurrentChannelState == MChannelBase.ChannelState.Closed)
								        {
								            s_oLog.Debug(string.Format("!!!! PingDaemon, opening Serial"));
								            channel.Open();
								        }

								        if (channel.CurrentChannelState == MChannelBase.ChannelState.Opened)
								        {
								            s_oLog.Debug(string.Format("!!!! PingDaemon, Serial recovered"));
								        }
								    }

								    //always reset CurrentChannelState
								    channel.CurrentChannelState = MChannelBase.ChannelState.Opened;
								}

								// The same repair steps for the serial-over-USB channel type,
								// judged by its own port.
								if (oSelectedInstrument.Channel as SfraInstrument.MChannelSerialUsb != null)
								{
								    SfraInstrument.MChannelSerialUsb channel = (SfraInstrument.MChannelSerialUsb)oSelectedInstrument.Channel;

								    if (channel.ReadTimeOutFlagged || channel.Port == null || channel.Port.IsOpen == false)
								    {
								        if (channel.CurrentChannelState != MChannelBase.ChannelState.Closed)
								        {
								            s_oLog.Debug(string.Format("!!!! PingDaemon, closing Serial"));
								            channel.Close();
								        }

								        if (channel.CurrentChannelState == MChannelBase.ChannelState.Closed)
								        {
								            s_oLog.Debug(string.Format("!!!! PingDaemon, opening Serial"));
								            channel.Open();
								        }

								        if (channel.CurrentChannelState == MChannelBase.ChannelState.Opened)
								        {
								            s_oLog.Debug(string.Format("!!!! PingDaemon, Serial recovered"));
								        }
								    }

								    //always reset CurrentChannelState
								    channel.CurrentChannelState = MChannelBase.ChannelState.Opened;
								}

                                {
                                    // Bluetooth channels are judged dead by a read timeout, a
                                    // missing client, or a client that reports it is not
                                    // connected. Network channels are checked only when the
                                    // channel is not Bluetooth.
                                    var channel = oSelectedInstrument.Channel as SfraInstrument.MChannelBluetooth;
                                    if (channel != null)
                                    {
                                        if (channel.ReadTimeOutFlagged || channel.BTClient == null || !channel.BTClient.Connected)
                                        {
                                            if (channel.CurrentChannelState != MChannelBase.ChannelState.Closed)
                                            {
                                                s_oLog.Debug("!!!! PingDaemon, closing Bluetooth");
                                                channel.Close();
                                            }

                                            if (channel.CurrentChannelState == MChannelBase.ChannelState.Closed)
                                            {
                                                s_oLog.Debug("!!!! PingDaemon, opening Bluetooth");
                                                channel.Open();
                                            }

                                            if (channel.CurrentChannelState == MChannelBase.ChannelState.Opened)
                                            {
                                                s_oLog.Debug("!!!! PingDaemon, Bluetooth recovered");
                                            }
                                        }

                                        //always reset CurrentChannelState
                                        channel.CurrentChannelState = MChannelBase.ChannelState.Opened;
                                    }
                                    else if (oSelectedInstrument.Channel as MChannelNetwork != null)
                                    {
                                        // For network channels, a missing TcpClient, a missing
                                        // socket, or a socket that is not connected triggers the
                                        // close-and-reopen. Unlike the other branches, this one
                                        // does not force the state to Opened afterwards.
                                        var networkChannel = (MChannelNetwork)oSelectedInstrument.Channel;

                                        if (networkChannel.ReadTimeOutFlagged || networkChannel.NetworkClient?.Client == null || !networkChannel.NetworkClient.Client.Connected)
                                        {
                                            if (networkChannel.CurrentChannelState != MChannelBase.ChannelState.Closed)
                                            {
                                                s_oLog.Debug(string.Format("!!!! PingDaemon, closing Network"));
                                                networkChannel.Close();
                                            }

                                            if (networkChannel.CurrentChannelState == MChannelBase.ChannelState.Closed)
                                            {
                                                s_oLog.Debug(string.Format("!!!! PingDaemon, opening Network"));
                                                networkChannel.Open();
                                            }

                                            if (networkChannel.CurrentChannelState == MChannelBase.ChannelState.Opened)
                                            {
                                                s_oLog.Debug(string.Format("!!!! PingDaemon, Network recovered"));
                                            }
                                        }
                                    }
                                }

                                //always reset ReadTimeOutFlagged
                                oSelectedInstrument.Channel.ReadTimeOutFlagged = false;

                                // The result comes only from this call. The repair above only
                                // tries to reopen the link, and the timeout flag is cleared first
                                // so an old timeout does not affect this check.
                                bConnectedNow = oSelectedInstrument.VerifyInstrumentStillConnected();
                            }
                        }
                        catch (Exception ex)
                        {
                            // Any failure during repair or verification is logged and leaves
                            // bConnectedNow false, so the pass reports a lost connection and
                            // sleeps only 5 seconds.
                            s_oLog.Debug(string.Format("!!!! PingDaemon Exception[Level 2]  Message:{0}  InnerException:{1}", ex.Message, ex.InnerException == null ? "" : ex.InnerException.Message));
                        }
                        finally
                        {
                            // The lock is always released here, even after an exception, so UI
                            // handlers waiting on the lock can continue.
                            MInstrument.UnlockInstrument();
                        }

                        s_oLog.Debug(string.Format("PingDaemon: ConnectedNow({0}) ", bConnectedNow));

                        // Reporting happens after the lock is released, so the manager's handling
                        // of the ping does not run while other threads are blocked on the
                        // instrument.
                        if (oSelectedInstrument != null)
                        {
                            if (!oSelectedInstrument.IsSimulated)
                            {
                                // Hands the result to the manager, including false results, so
                                // listeners hear about both lost and restored links.
                                SfraInstrumentMgr.SingletonInstance.NotifyInstrumentPinged(oSelectedInstrument, bConnectedNow);

                                if (bConnectedNow)
                                {
                                    //update the knowledge of the connectivity option and remote IP address
                                    if (oSelectedInstrument.Channel is MChannelNetwork) eCommType = ECommPortType.TCPIP;
                                    // These tests run in order, so if a channel matched more than
                                    // one type the last match would win. If none matches,
                                    // eCommType keeps its value from the previous pass.
                                    if (oSelectedInstrument.Channel is MChannelSerial) eCommType = ECommPortType.Serial;
                                    if (oSelectedInstrument.Channel is MChannelUsb) eCommType = ECommPortType.USB;
                                    if (oSelectedInstrument.Channel is SfraInstrument.MChannelBluetooth) eCommType = ECommPortType.Bluetooth;

                                    // This only records and logs where the instrument is reached;
                                    // the default case clears the stored details, with -1 for the
                                    // IP port.
                                    switch (eCommType)
                                    {
                                        case ECommPortType.Serial:
                                            sPort = ((MChannelSerial)oSelectedInstrument.Channel).CommPort;
                                            s_oLog.Debug("PingDaemon: serial port(" + sPort + ")");
                                            break;
                                        case ECommPortType.TCPIP:
                                            oAddress = ((MChannelNetwork)oSelectedInstrument.Channel).IPAddress;
                                            iIPPort = ((MChannelNetwork)oSelectedInstrument.Channel).IPPortNumber;
                                            s_oLog.Debug(string.Format("PingDaemon: IP({0}), Port({1})", oAddress, iIPPort));
                                            break;
                                        case ECommPortType.USB:
                                            s_oLog.Debug("PingDaemon:  " + ((MChannelUsb)oSelectedInstrument.Channel).ToString());
                                            break;
                                        case ECommPortType.Bluetooth:
                                            s_oLog.Debug("PingDaemon:  " + ((SfraInstrument.MChannelBluetooth)oSelectedInstrument.Channel).BTClient?.RemoteMachineName);
                                            break;
                                        default:
                                            sPort = string.Empty;
                                            oAddress = null;
                                            iIPPort = -1;
                                            break;
                                    }
                                }
                            }
                        }
                    }

                    // toggle the ping frequence back and forth between 5 and 15 second intervals
                    int iDaemonSnooze = 15;
                    // Example: a good check gives 15 × 1000 = 15000 ms of sleep, while a failed or
                    // skipped-after-failure check gives 5000 ms, so a lost instrument is retried
                    // three times as often.
                    if (!bConnectedNow)
                    {
                        iDaemonSnooze = 5;
                    }

                    //stop watching when the application is closed
                    if (m_oPingDaemon.ThreadState != ThreadState.Background)
                    {
                        break;
                    }
                    Thread.Sleep(iDaemonSnooze * 1000);
                }
            }
            catch (Exception ex)
            {
                // Reaching this catch ends the thread, but the static field still refers to the
                // finished thread. The null test at the end of discovery therefore will not start
                // a new one.
                s_oLog.Debug(string.Format("!!!! PingDaemon Exception[Level 1]  Message:{0}  InnerException:{1}", ex.Message, ex.InnerException == null ? "" : ex.InnerException.Message));
            }
        }

        /// <summary>
        /// Stops the shared ping thread if it is running. Abort is followed by Join, so this call
        /// blocks until the thread has really ended. Errors go to the console, and the field is set
        /// to null either way so a later discovery can start a new thread.
        /// </summary>
        public static void DiscoveryDaemonCleanup()
        {
            s_oLog.Debug("PingDaemon shutdown.");

            if (m_oPingDaemon != null)
            {
                try
                {
                    if (m_oPingDaemon.IsAlive)
                    {
                        m_oPingDaemon.Abort();
                        m_oPingDaemon.Join();
                    }

                }
                catch (Exception ex)
                {
                    System.Console.WriteLine("failed\n\n" + ex.Message);
                }

                m_oPingDaemon = null;
            }
        }

        /// <summary>
        /// Discovery and ping events can be raised on other threads. BeginInvoke on one of the
        /// panel's labels queues HandleInstrumentChange on the UI thread without blocking the
        /// thread that raised the event, and queued calls run in the order they were posted.
        /// </summary>
        private void SingletonInstance_InstrumentListChanged(object oSender, InstrumentListChangedEventArgs e)
        {
            if (lblChecking.InvokeRequired) //we are a control in a child thread
            {
                lblChecking.BeginInvoke(new HandleInstrumentChangeDelegate(HandleInstrumentChange), new object[] { e });
            }
            else //we are already the right thread
            {
                HandleInstrumentChange(e);
            }

        }

        #region "CODED METHODS"

        /// <summary>
        /// Dispose
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes only the designer container's components; the base class handles the
            // controls themselves.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// OnLoad
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            // Localized texts replace the designer text before the base load runs. The buttons are
            // then set flush right under the grid, 30 pixels apart, although LayoutPanel moves
            // them again on every later layout pass.
            InitializeLiterals();
            base.OnLoad(e);

            btnVerify.Left = grid1.Right - btnVerify.Width;
            btnDiscover.Left = btnVerify.Left - (btnDiscover.Width + 30);
            Width = grid1.Right + 30;

            // From here on the simulate radio button handlers respond to changes.
            bisConstructor = false;
        }

        /// <summary>
        /// OnLayout
        /// </summary>
        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            // Every layout pass repositions the labels, checkboxes, buttons and simulate group
            // relative to the grid.
            LayoutPanel();
        }

        /// <summary>
        /// Discover Button Clck handler
        /// </summary>
        private void btnDiscover_click(object oSender, EventArgs e)
        {
            // With no search source selected there is nothing to search, so the click is ignored;
            // EnableWidgets also keeps the button disabled in that case.
            if (!chkDiscoverSerial.Checked && !chkDiscoverLan.Checked && !chkDiscoverBluetooth.Checked && !chkSpecificSerial.Checked) {
                return;
            }

            EnableWidgets(false);
            lblNothing.Visible = false;

            grid1.Focus();
            // The old selection is kept before it is cleared, because the next two steps close its
            // channel and set the global selection to null.
            m_oPrevSelectedInstrument = Test.DTAInstrument.SelectedInstrument;

            //clear any existing instrument selection
            grid1.SelectRow(-1);
            // Closes the selected real instrument's channel if it is open and clears the global
            // selection, so discovery does not run against an instrument that is still in use.
            ClearSelectedInstrument();

            // Blocks the UI thread for one second before discovery starts.
            Thread.Sleep(1000);
            // Results arrive as InstrumentListChanged events; the widgets disabled above stay
            // disabled until the DiscoveryDone event re-enables them.
            SfraInstrumentMgr.SingletonInstance.DiscoverInstruments();
        }

        /// <summary>
        /// Checks the selected row's instrument again while holding the instrument lock. On failure
        /// the row and the global selection are both cleared. With no instrument row selected,
        /// VerifyInstrument returns false, so the selection is cleared in that case as well.
        /// </summary>
        private void btnVerify_Click(object sender, EventArgs e)
        {
            EnableWidgets(false);

            try
            {
                //grab the lock and keep the daemon from trying to reconnect while we verify the connection for real
                MInstrument.LockInstrument();
                // Tells the ping thread that a check is under way, so its next pass backs off
                // instead of starting its own repair right after this one.
                InstrumentDiagnosticInProgress = true;

                if (!VerifyInstrument(grid1.SelectedRow))
                {
                    grid1.SelectRow(-1);
                    ClearSelectedInstrument();
                }
            }
            finally
            {
                // The flag is cleared before the lock is released. The ping thread can only run
                // its next check once the lock is free, and by then the flag is already false.
                InstrumentDiagnosticInProgress = false;

                // signal the ping daemon to continue checking the connection
                MInstrument.UnlockInstrument();

                EnableWidgets(true);
            }
        }

        /// <summary>
        /// Grid 1 Cell Click Handler
        /// </summary>
        private void grid1_CellClick(object sender, GridCellClickEventArgs e)
        {
            if (e.RowIndex < s_ixRow1stInstrument)
            {
                grid1.SelectRow(-1);
            }
            else
            {
                //select the instrument in the grid
                grid1.SelectRow(e.RowIndex);
                ClearSelectedInstrument();

                try
                {

                    MInstrument.LockInstrument();
                    InstrumentDiagnosticInProgress = true;

                    //make the new selection into the global instrument structure
                    Test.DTAInstrument.SelectedInstrument = m_cInstruments[e.RowIndex - s_ixRow1stInstrument];
                    s_oLog.Debug(string.Format("  Selecting Instrument: {0}", Test.DTAInstrument.SelectedInstrument.SerialNumber));

                    try
                    {
                        // An open failure is only logged; VerifyInstrument below decides whether
                        // the selection is kept.
                        Test.DTAInstrument.SelectedInstrument.Channel.Open();
                    }
                    catch (Exception ex)
                    {
                        s_oLog.Debug("Exception: " + ex.Message);
                    }

                    //verify that the instrument is really on line
                    if (VerifyInstrument(e.RowIndex))
                    {
                        if (Test.DTAInstrument.SelectedInstrument is SfraInstrument.M5400Instrument oM5400)
                            new SfraInstrument.M5400TestRunner(DtaDispatcher.DtaMainForm, oM5400);
                        Test.DTAInstrument.SetSessionInstrument(Obsaro.ObsaroTestAssistant.UI.DtaDispatcher.Model);
                        // Sets the hidden simulator combo to M5400 and then announces the model
                        // change.
                        UpdateSimulatedInstrumentSelection();
                        NotifyModelChanged(true);
                    }
                    else
                    {
                        grid1.SelectRow(-1);
                        ClearSelectedInstrument();
                    }
                }
                finally
                {
                    InstrumentDiagnosticInProgress = false;
                    MInstrument.UnlockInstrument();
                }
            }

            // Runs for every click, including header clicks and failed selections, so the
            // instrument-specific tabs always match whatever is selected now, or the lack of a
            // selection.
            DtaDispatcher.DtaMainForm.SetInstrumentSpecificTabVisibility(Test.DTAInstrument.SelectedInstrumentType);

            // The verify button comes back only if exactly one grid row is selected.
            EnableWidgets(true);
        }

        /// <summary>
        /// Grid 1 Double-Click Handler
        /// </summary>
        private void grid1_CellDoubleClick(object sender, GridCellClickEventArgs e)
        {}

        /// <summary>
        /// The panel layout is tied to the grid's bottom and width, so a grid resize needs a new
        /// layout.
        /// </summary>
        private void grid1_SizeChanged(object sender, EventArgs e)
        {
            LayoutPanel();
        }

        #endregion

        #region "NON-CODED METHODS"

        /// <summary>
        /// Leaving simulation after the panel has loaded. The global selection is set to null, and
        /// the tab icon reflects whether a previous search found anything. The tabs then switch to
        /// the preferences' default instrument type, since no instrument is selected.
        /// </summary>
        private void rbSimulatOff_CheckedChanged(object sender, EventArgs e)
        {
            if (rbSimulatOff.Checked && !bisConstructor)
            {
                Test.DTAInstrument.SelectedInstrument = null;

                if (m_cInstruments.Count < 1) SetInstrumentTabIcon(GeneralImagesHelper.EIkkaCheckmarkImage.Checkmark_No);
                else SetInstrumentTabIcon(GeneralImagesHelper.EIkkaCheckmarkImage.Checkmark_Yes);

                EnableWidgets(true);
                Test.DTAInstrument.SetSessionInstrument(Obsaro.ObsaroTestAssistant.UI.DtaDispatcher.Model);
                DtaDispatcher.DtaMainForm.SetInstrumentSpecificTabVisibility(Dta.SessionPreferences.NewSessionDefaultInstrumentType);
                NotifyModelChanged(true);
            }
        }

        /// <summary>
        /// Entering simulation after load. Any running discovery is aborted, and the grid, the list
        /// and the current selection are cleared. A simulated instrument is then built from the
        /// simulator data file, with its own test runner. The search controls stay disabled, and
        /// the tab icon shows the partial checkmark.
        /// </summary>
        private void rbSimulateOn_CheckedChanged(object sender, EventArgs e)
        {
            if (rbSimulateOn.Checked && !bisConstructor)
            {
                SfraInstrumentMgr.SingletonInstance.AbortDiscovery();

                ClearGrid();
                m_cInstruments.Clear();
                ClearSelectedInstrument();

                string sFileName = SfraInstrument.M5.M5SimulatedInstrument.SimulatorDataFile();
                Test.DTAInstrument.SelectedInstrument = new SfraInstrument.M5.M5SimulatedInstrument(DtaDispatcher.OpenSFRAFile(sFileName));
                new SfraInstrument.M5.M5SimulatedTestRunner(DtaDispatcher.DtaMainForm, (SfraInstrument.M5.M5SimulatedInstrument)Test.DTAInstrument.SelectedInstrument);
                SetInstrumentTabIcon(GeneralImagesHelper.EIkkaCheckmarkImage.Checkmark_Yes_Partial);

                EnableWidgets(false);
                Test.DTAInstrument.SetSessionInstrument(Obsaro.ObsaroTestAssistant.UI.DtaDispatcher.Model);
                DtaDispatcher.DtaMainForm.SetInstrumentSpecificTabVisibility(Test.DTAInstrument.SelectedInstrumentType);
                NotifyModelChanged(true);
            }
        }

        /// <summary>
        /// Maps the exact, case-sensitive names M5400 and M5500 to their enum values; any other
        /// text, including null, gives Unknown.
        /// </summary>
        EInstrument DetermineSimulatedInstrumentType(string sSelection)
        {
            switch (sSelection)
            {
                case "M5400":
                    return EInstrument.M5400;
                case "M5500":
                    return EInstrument.M5500;
                default:
                    return EInstrument.Unknown;
            }
        }

        /// <summary>
        /// A guard against re-entry. Assigning chkDiscoverSerial or chkSpecificSerial inside the
        /// handler raises CheckedChanged again, and the guard makes that nested call return at
        /// once, so the exclusion and the preference save happen only once per user action.
        /// </summary>
        private bool _checkInProgress = false;
        private void discoveryQualifier_CheckedChanged(object sender, EventArgs e)
        {
            if (_checkInProgress) return;
            
            _checkInProgress = true;

            // The search button needs at least one source. LAN reset is not a source, so it does
            // not count.
            btnDiscover.Enabled = chkDiscoverSerial.Checked || chkDiscoverLan.Checked || chkDiscoverBluetooth.Checked || chkSpecificSerial.Checked;

            // General serial search and specific-port search cannot both be on. Checking either
            // one clears the other, but clearing one never checks the other, so both can be off.
            if (sender == chkSpecificSerial) {

                if (chkSpecificSerial.Checked) {
                   chkDiscoverSerial.Checked =  !chkSpecificSerial.Checked;
                }
            }
            else if (sender == chkDiscoverSerial) {
                if (chkDiscoverSerial.Checked){
                    chkSpecificSerial.Checked = !chkDiscoverSerial.Checked;
                }
            }

            // The port list is usable only in specific-port mode.
            cbSerialPort.Enabled = chkSpecificSerial.Checked;

            //save new values to the registry
            Dta.SessionPreferences.IsDiscoverSerial = chkDiscoverSerial.Checked;
            // The port name is stored only in specific-port mode. If that mode is on but no port
            // is selected, cbSerialPort.Text is empty, so an empty name is saved and the next
            // start shows specific-port mode as off.
            Dta.SessionPreferences.SpecificSerial = chkSpecificSerial.Checked ? cbSerialPort.Text : String.Empty;
            Dta.SessionPreferences.IsDiscoverLAN= chkDiscoverLan.Checked;
            Dta.SessionPreferences.IsResetLAN= chkResetNetwork.Checked;
            Dta.SessionPreferences.IsDiscoverBluetooth = chkDiscoverBluetooth.Checked;
            // Every qualifier is written on each change, not only the one that changed.
            Dta.SessionPreferences.SaveAllRegistrySettings(true);

            _checkInProgress = false;
        }

        /// <summary>
        /// Ignores port changes unless specific-port mode is on, then stores the newly selected
        /// port name and saves the preferences.
        /// </summary>
        private void cbSerialPort_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!chkSpecificSerial.Checked) return;
            
            //save new values to the registry
            Dta.SessionPreferences.SpecificSerial = chkSpecificSerial.Checked ? (string)cbSerialPort.SelectedItem : String.Empty;
            Dta.SessionPreferences.SaveAllRegistrySettings(true);
        }

        /// <summary>
        /// Verify that the instrument in the given row is still connected.
        /// </summary>
        /// <returns>true if the verification returned a confirmation</returns>
        private bool VerifyInstrument(int ixRow)
        {
            s_oLog.Debug("VerifyInstrument Started");
            bool bConnectedNow = false;
            bool bPassPost = false;

            if (ixRow < s_ixRow1stInstrument) return false;

            //fetch the current instrument objec attached to the selected row
            SfraInstrument.MSfraInstrument oInstrument = (SfraInstrument.MSfraInstrument)grid1[ixRow, 0].Tag;

            try
            {
                bConnectedNow = oInstrument.VerifyInstrumentStillConnected();
                
                s_oLog.Debug(String.Format("VerifyInstrument: ConnectedNow({0}) ", bConnectedNow));

                //update the grid
                grid1[ixRow, CSTATUS].Text = (bConnectedNow ? InstM4000_OK : InstM4000_Fail);

                //update the treeview
                SetInstrumentTabIcon(bConnectedNow ?
                    GeneralImagesHelper.EIkkaCheckmarkImage.Checkmark_Yes :
                    GeneralImagesHelper.EIkkaCheckmarkImage.Checkmark_No);

                // POST_OK is only ever set to true here. A later failed verify leaves it true, so
                // a rebuilt grid would still show OK for that instrument.
                if(bConnectedNow)
                {
                    bPassPost = true;
                    oInstrument.POST_OK = bPassPost;
                }
            }
            catch (Exception ex)
            {
                // If the connection check throws, the grid and icon are left unchanged and the
                // method returns false.
                s_oLog.Debug("Exception in VerifyInstrument().  Message:" + ex.Message);
            }

            return bConnectedNow;
        }

        /// <summary>
        /// Enable/Disable panel widgets as appropriate.
        /// </summary>
        private void EnableWidgets(bool bEnable)
        {
            btnVerify.Enabled = bEnable && grid1.SelectedRows.Count == 1;

            chkDiscoverLan.Enabled = chkDiscoverSerial.Enabled = chkResetNetwork.Enabled =
                chkDiscoverBluetooth.Enabled = chkSpecificSerial.Enabled = bEnable;

            btnDiscover.Enabled = bEnable && (chkDiscoverSerial.Checked || chkDiscoverLan.Checked || chkDiscoverBluetooth.Checked || chkSpecificSerial.Checked);
        }

        private void UpdateLineFrequency()
        {
        }

        /// <summary>
        /// Rebuild the grid with the current set of instruments.
        /// </summary>
        private void BuildGrid()
        {
            int iCount = m_cInstruments.Count;

            grid1.RowCount = s_ixRow1stInstrument - 1 + iCount;

            if (iCount < 1) return;

            int ixRowInstrument = s_ixRow1stInstrument;

            foreach (SfraInstrument.MSfraInstrument oInstrument in m_cInstruments)
            {
                grid1.SetBaseStyle(Obsaro.UI.Grid.EGridBaseStyle.CURRENT, GridRangeInfo.Row(ixRowInstrument));

                // The instrument object is kept in hidden column 0; VerifyInstrument and
                // FindRowForInstrument read it back from there.
                grid1[ixRowInstrument, 0].Tag = oInstrument;
                grid1[ixRowInstrument, CMODEL].Text = DtaLib.Localizer.EnumString(typeof(EInstrument), oInstrument.InstrumentType);
                grid1[ixRowInstrument, CSERNUM].Text = oInstrument.SerialNumber;

                // The serial-number cell's colours are the defaults, so the firmware cell looks
                // the same as the rest of the row unless it is flagged below.
                Color oTextColor = grid1[ixRowInstrument, CSERNUM].TextColor;
                Color oBackColor = grid1[ixRowInstrument, CSERNUM].BackColor;

                //flag firmware that is not compatible
                Test.DTAInstrument.FirmwareStatus status = Test.DTAInstrument.IsFirmwareCompatibleWithDTA(oInstrument);
                // Firmware that is older or newer than the preferred version is shown on orange;
                // any other status keeps the row's normal colours.
                if (status == Test.DTAInstrument.FirmwareStatus.OlderThanPreferredVersion || status == Test.DTAInstrument.FirmwareStatus.NewerThanPreferredVersion)
                {
                    oBackColor = Color.Orange;
                    oTextColor = Color.Black;
                }

                grid1[ixRowInstrument, CFIRMWARE].BackColor = oBackColor;
                grid1[ixRowInstrument, CFIRMWARE].TextColor = oTextColor;
                grid1[ixRowInstrument, CFIRMWARE].Text = oInstrument.FirmwareRevision;

                // The calibration date column always shows the not-available text.
                string sCalDate = InstM4000_NotAvailable;

                grid1[ixRowInstrument, CFACTORYCALDATE].Text = sCalDate;

                MChannelNetwork oNetwork = oInstrument.Channel as MChannelNetwork;

                if (oNetwork != null)
                {
                    // The channel column shows how the instrument is reached: an IP address, COM
                    // port, USB text or Bluetooth device name. If a channel matched more than one
                    // of these types, the later assignment would overwrite the earlier one.
                    grid1[ixRowInstrument, CCHANNEL].Text = oNetwork.IPAddress.ToString();
                }

                MChannelSerial oSerial = oInstrument.Channel as MChannelSerial;

                if (oSerial != null)
                {
                    grid1[ixRowInstrument, CCHANNEL].Text = oSerial.CommPort;
                }

                MChannelUsb oUsb = oInstrument.Channel as MChannelUsb;

                if (oUsb != null)
                {
                    grid1[ixRowInstrument, CCHANNEL].Text = oUsb.ToString();
                }

                SfraInstrument.MChannelBluetooth oBluetooth = oInstrument.Channel as SfraInstrument.MChannelBluetooth;

                if (oBluetooth != null) {
                    grid1[ixRowInstrument, CCHANNEL].Text = oBluetooth.BTDeviceInfo.DeviceName;
                }

                SfraInstrument.MChannelSerialUsb oSerialUsb = oInstrument.Channel as SfraInstrument.MChannelSerialUsb;

                if (oSerialUsb != null)
                {
                    grid1[ixRowInstrument, CCHANNEL].Text = oSerialUsb.CommPort;
                }

                // An instrument that failed its power-on self test gets an orange status cell with
                // the POST-failure text; otherwise the cell shows OK.
                if (oInstrument.POST_OK)
                {
                    grid1[ixRowInstrument, CSTATUS].Text = InstM4000_OK;
                }
                else
                {
                    grid1[ixRowInstrument, CSTATUS].BackColor = Color.Orange;
                    grid1[ixRowInstrument, CSTATUS].TextColor = Color.Black;
                    grid1[ixRowInstrument, CSTATUS].Text = InstM4000_FailPOST;
                }

                ixRowInstrument++;
            }

        }

        /// <summary>
        /// Formats a date in the current culture's short form; DateTime.MinValue stands for "no
        /// date" and gives an empty string.
        /// </summary>
        private string FormatDate(DateTime oDateTime)
        {
            string sRet = string.Empty;

            if (oDateTime != DateTime.MinValue)
            {
                sRet = oDateTime.ToShortDateString();
            }

            return sRet;
        }

        /// <summary>
        /// Find the row in the grid corresponding to the supplied instrument.
        /// </summary>
        /// <param name="oInstrument"></param>
        /// <returns>row index, or -1 if not found</returns>
        private int FindRowForInstrument(MInstrument oInstrument)
        {
            if (oInstrument == null) return -1;
            if (grid1.RowCount < s_ixRow1stInstrument) return -1;

            for (int ix = s_ixRow1stInstrument; ix <= grid1.RowCount; ix++)
            {
                MInstrument thisInstrument = (MInstrument)grid1[ix, 0].Tag;
                if (thisInstrument == oInstrument) return ix;
            }
            return -1;
        }

        private delegate void HandleInstrumentChangeDelegate(InstrumentListChangedEventArgs e);

        private delegate void SetInstrumentTabIconDelegate(GeneralImagesHelper.EIkkaCheckmarkImage eImage);

        /// <summary>
        /// Can be called from any thread. A call off the UI thread re-posts itself to the main form
        /// and returns at once, and any error while setting the icon is ignored.
        /// </summary>
        private void SetInstrumentTabIcon(GeneralImagesHelper.EIkkaCheckmarkImage eImage)
        {
            if (Dispatcher.MainForm.InvokeRequired)
            {
                Dispatcher.MainForm.BeginInvoke(new SetInstrumentTabIconDelegate(SetInstrumentTabIcon), new object[] { eImage });
                return;
            }

            try
            {
                ((DtaMainForm)Dispatcher.MainForm).SetInstrumentTabIcon(eImage);
            }
            catch { }
        }

        /// <summary>
        /// Standard initialization for grid.
        /// </summary>
        private void InitializeGrid()
        {
            grid1.BeginUpdate();
            // initialization
            grid1.HideRows[0] = grid1.HideCols[0] = true;

            //new approach autosize columns to fit text
            //only applies to scrollable grids
            grid1.UseNewLayoutApproach = true;

            // The designer sets five rows and gives sample content to row 3; cutting the count to
            // 2 drops those rows before any instrument is shown.
            grid1.RowCount = 2;
            grid1.RowSelectionMode = EGridRowSelectionMode.Single;
            grid1.MarkerColumn = 1;
            grid1.EndUpdate(true);
        }

        /// <summary>
        /// Use literal strings.
        /// </summary>
        private void InitializeLiterals()
        {
            grid1[RBANNER, CBANNER].Text = InstM4000_Available;

            //column headers
            grid1[RHDR2, CSERNUM].Text = InstM4000_SN;
            grid1[RHDR2, CMODEL].Text = InstM4000_Model;
            grid1[RHDR2, CFIRMWARE].Text = InstM4000_Firmware;
            grid1[RHDR2, CFACTORYCALDATE].Text = InstM4000_FactoryCalibrationDate;
            grid1[RHDR2, CCHANNEL].Text = InstM4000_Channel;
            grid1[RHDR2, CSTATUS].Text = InstM4000_Status;

            // labels
            gbSimulate.Text = InstM4000_GBTitle;
            rbSimulatOff.Text = InstM4000_SimulateNo;
            rbSimulateOn.Text = InstM4000_SimulateYes;
            lblNothing.Text = InstM4000_NoInstrumentsIdentified;
            lblSearching.Text = InstM4000_SearchingForInstruments;

            btnDiscover.Text = InstM4000_Search;
            btnVerify.Text = InstM4000_VerifyBtn;
            chkDiscoverSerial.Text = InstM4000_DoSerial;
            chkSpecificSerial.Text = InstM4000_DoSpecificSerial;
            chkDiscoverLan.Text = InstM4000_DoLan;
            chkResetNetwork.Text = InstM4000_ResetWarn;
            chkDiscoverBluetooth.Text = InstM4000_DoBluetooth;
            //lblChecking comes out of a loop in the middle of the discovery routine, has no fixed format so lets reset the Text Property to String.Empty
            lblChecking.Text = string.Empty;
        }

        /// <summary>
        /// Clear out the grid.
        /// </summary>
        private void ClearGrid()
        {
            grid1.SelectRow(-1);
            grid1.RowCount = 2;
        }

        /// <summary>
        /// update the model to reflect the selection determined visually
        /// </summary>
        private void UpdateSimulatedInstrumentSelection()
        {
            string sType;

            // for now there can be only one!
            sType = "M5400";
            cbSimInstrumentType.SelectedIndex = cbSimInstrumentType.FindStringExact(sType);
        }

        #endregion

        #region IInstrumentNotification Members

        /// <summary>
        /// Any edit reported by a bound grid is passed on as a model change with the false
        /// argument.
        /// </summary>
        public void CellChanged(BoundGrid oSrcGrid, int ixRow, int ixColumn, object oDataSource,
            string sDataMember, object oTag, object oNewValue, object oOldValue)
        {
            NotifyModelChanged(false);
        }

        #endregion

        #region "Instrument Change Notification"

        /// <summary>
        /// Handles one manager event on the UI thread. Ping results update the row's status cell
        /// and the tab icon. Testing events show which channel is being probed. Other events can,
        /// in this order, clear everything, add a found instrument, show the busy state and finish
        /// discovery. These last four are separate ifs, so one event can do several of them.
        /// </summary>
        private void HandleInstrumentChange(InstrumentListChangedEventArgs e)
        {
            if (e.IsPinged)
            {
                // The pinged instrument is found again by reference in the grid's column 0.
                int ixRow = FindRowForInstrument(e.Instrument);

                //update the grid, can't set cell tag here because we don't have a reference to the cell that calls CellTag here
                if (e.ConnectStatus == EConnectStatus.Connected)
                {
                    grid1[ixRow, CSTATUS].Text = InstM4000_OK;

                    SetInstrumentTabIcon(GeneralImagesHelper.EIkkaCheckmarkImage.Checkmark_Yes);
                }
                else
                {
                    grid1[ixRow, CSTATUS].Text = InstM4000_Fail;

                    SetInstrumentTabIcon(GeneralImagesHelper.EIkkaCheckmarkImage.Checkmark_No);
                }
            }
            else if (e.IsTesting)
            {
                //update label with instrument activity
                if (e.Instrument != null)
                {
                    // Builds text such as "Testing: COM3" from the probed instrument's channel; if
                    // a channel matched more than one type, the parts would be joined together.
                    string sTesting = InstM4000_Testing + ": ";

                    MChannelSerial oSerial = e.Instrument.Channel as MChannelSerial;

                    if (oSerial != null)
                    {
                        sTesting += oSerial.CommPort;
                    }

                    SfraInstrument.MChannelSerialUsb oSerialUsb = e.Instrument.Channel as SfraInstrument.MChannelSerialUsb;

                    if (oSerialUsb != null)
                    {
                        sTesting += oSerialUsb.CommPort;
                    }

                    MChannelNetwork oNetwork = e.Instrument.Channel as MChannelNetwork;

                    if (oNetwork != null)
                    {
                        sTesting += oNetwork.IPAddress.ToString();
                    }

                    MChannelUsb oUsb = e.Instrument.Channel as MChannelUsb;

                    if (oUsb != null)
                    {
                        sTesting += oUsb.ToString();
                    }

                    SfraInstrument.MChannelBluetooth oBluetooth = e.Instrument.Channel as SfraInstrument.MChannelBluetooth;

                    if (oBluetooth != null)
                    {
                        sTesting += oBluetooth.BTDeviceInfo.DeviceName;
                    }

                    lblChecking.Text = sTesting;
                }
            }
            else
            {
                //clear out the grid if we are unplugging / replugging instruments
                if (e.ClearAll)
                {
                    //reseting selection
                    //end our connection with the instrument we are deselecting
                    foreach (var m_instrument in m_cInstruments)
                    {
                        // Every listed instrument's channel is closed before the list is dropped,
                        // and then the global selection's channel as well.
                        if (m_instrument.Channel != null)
                        {
                            m_instrument.Channel.Close();
                        }
                    }

                    m_cInstruments.Clear();

                    if (Test.DTAInstrument.SelectedInstrument != null)
                    {
                        if (Test.DTAInstrument.SelectedInstrument.Channel != null)
                        {
                            Test.DTAInstrument.SelectedInstrument.Channel.Close();
                        }

                        Test.DTAInstrument.SelectedInstrument = null;
                    }

                    ClearGrid();
                    EnableWidgets(false);
                }

                //add any new found instruments
                if (e.Instrument != null && e.IsFound)
                {
                    // Found instruments are only collected here; the grid is built once discovery
                    // is done.
                    m_cInstruments.Add(e.Instrument);
                }

                //paint the grid with instruments found so far
                if (e.DiscoveryBusy)  //at the end of the discovery process we are called without an instrument
                {
                    //Enable form for discovery of instruments

                    lblNothing.Visible = false;
                    // Discovery is busy. The searching and checking labels are shown on top of
                    // other controls, the controls are disabled and the wait cursor is set.
                    lblChecking.Text = string.Empty;
                    lblSearching.Visible = lblChecking.Visible = true;
                    lblSearching.BringToFront();
                    lblChecking.BringToFront();

                    EnableWidgets(false);
                    Cursor = Cursors.WaitCursor;

                    SetInstrumentTabIcon(GeneralImagesHelper.EIkkaCheckmarkImage.Checkmark_Yellow);

                    // The ping thread skips its checks until DiscoveryDone clears this flag.
                    m_bDiscoveryInProgress = true;
                }

                //all done discovery, tell the user what is up and up the ping daemon
                if (e.DiscoveryDone)
                {
                    lblChecking.Visible = lblSearching.Visible = false;
                    EnableWidgets(true);

                    Cursor = Cursors.Default;

                    // Nothing was found. The icon is chosen before the selection is cleared, so a
                    // simulated selection still shows the partial checkmark even though it is then
                    // closed and set to null like a real one.
                    if (m_cInstruments.Count < 1)
                    {
                        lblNothing.Visible = true;

                        bool bSimulated = (Test.DTAInstrument.SelectedInstrument != null ? Test.DTAInstrument.SelectedInstrument.IsSimulated : false);
                        SetInstrumentTabIcon(bSimulated ? GeneralImagesHelper.EIkkaCheckmarkImage.Checkmark_Yes_Partial : 
                            GeneralImagesHelper.EIkkaCheckmarkImage.Checkmark_No);

                        //end our connection
                        if (Test.DTAInstrument.SelectedInstrument != null)
                        {
                            if (Test.DTAInstrument.SelectedInstrument.Channel != null)
                            {
                                Test.DTAInstrument.SelectedInstrument.Channel.Close();
                            }

                            Test.DTAInstrument.SelectedInstrument = null;
                        }
                           
                    }
                    else
                    {
                        // The grid is rebuilt from the full list collected during discovery.
                        BuildGrid();

                        // With auto-selection turned on and exactly one instrument found, a click
                        // on row 3 is simulated, so that instrument is opened, verified and
                        // selected as if the user had clicked it.
                        if (Dta.SessionPreferences.AutoInstrumentSelection && m_cInstruments.Count == 1)
                        {
                            //select the first available instrument in the list
                            GridCellClickEventArgs oEvent = new GridCellClickEventArgs(s_ixRow1stInstrument, 0, null, false);
                            grid1_CellClick(this, oEvent);
                        }

                        EnableWidgets(true);

                        // The checkmark is shown only if a real row ended up selected, for example
                        // after a successful auto-selection.
                        if (grid1.SelectedRow >= s_ixRow1stInstrument && m_cInstruments.Count > 0)
                        {
                            SetInstrumentTabIcon(GeneralImagesHelper.EIkkaCheckmarkImage.Checkmark_Yes);
                        }
                        else
                        {
                            SetInstrumentTabIcon(GeneralImagesHelper.EIkkaCheckmarkImage.Checkmark_No);
                        }

                        // The ping thread is started once. Later discoveries reuse it because the
                        // field is no longer null.
                        if (m_cInstruments.Count > 0 && m_oPingDaemon == null)
                        {
                            //spawn a daemon to keep an eye on the connection so we know when the instrument is unplugged
                            m_oPingDaemon = new Thread(new ThreadStart(PingDaemon));
                            // Runs at lower priority and as a background thread, so it does not
                            // keep the process alive on exit; PingDaemon's exit test also depends
                            // on the background state.
                            m_oPingDaemon.Priority = ThreadPriority.BelowNormal;
                            m_oPingDaemon.Name = "Ping Daemon";
                            //don't keep the app open just to wait for the daemon
                            m_oPingDaemon.IsBackground = true;
                            m_oPingDaemon.Start();
                        }
                    }

                    // Cleared only after the grid and selection are settled, so the ping thread
                    // does not check an instrument that is still being selected.
                    m_bDiscoveryInProgress = false;

                    NotifyModelChanged(true);
                }  //yes, intentionally check all three if statements
            }
        }

        #endregion

        /* Lay the panel out based on size of grid.
        */
        private void LayoutPanel()
        {

            SuspendLayout();

            // line up with grid left
            int x = grid1.ColWidthEntries[0].Width;

            lblSearching.Top = lblNothing.Top = grid1.Bottom + 10;
            lblChecking.Top = lblSearching.Bottom + 5;
            lblSearching.Left = lblNothing.Left = lblChecking.Left = x;
            chkDiscoverSerial.Left = chkDiscoverLan.Left = chkDiscoverBluetooth.Left = x;
            // The LAN reset option sits 20 pixels to the right of the LAN option, placed under it.
            chkResetNetwork.Left = chkDiscoverLan.Left + 20;

            chkDiscoverSerial.Top = lblChecking.Bottom + 10;
            chkDiscoverLan.Top = chkDiscoverSerial.Bottom + 10;
            chkResetNetwork.Top = chkDiscoverLan.Bottom + 10;
            chkDiscoverBluetooth.Top = chkResetNetwork.Bottom + 10;
            chkSpecificSerial.Top = chkDiscoverSerial.Top;
            chkSpecificSerial.Left = chkDiscoverSerial.Right + 10;
            cbSerialPort.Top = chkSpecificSerial.Top -1;
            cbSerialPort.Left = chkSpecificSerial.Right + 5;

            // When the Bluetooth option is hidden by licence, the buttons go 15 pixels below the
            // reset checkbox instead of below the Bluetooth one.
            int y = (SFRALicenseOptions.EnableM5500Instrument ? chkDiscoverBluetooth.Bottom : chkResetNetwork.Bottom) + 15;
            btnVerify.Top = btnDiscover.Top = y;

            btnDiscover.Left = grid1.Left + (grid1.Width - (btnDiscover.Width + 20 + btnVerify.Width)) / 2;
            btnVerify.Left = btnDiscover.Right + 20;

            gbSimulate.Top = btnDiscover.Bottom + 10;
            gbSimulate.Left = x;

            // ResumeLayout(false) does not force a new layout pass; this matters because OnLayout
            // calls this method.
            ResumeLayout(false);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Designer layout. Texts beginning with $ are replaced by InitializeLiterals, and the
        /// row-3 cell styles lie beyond the two rows that InitializeGrid keeps.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle1 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle2 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle3 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle4 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle5 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle6 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle7 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle8 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle9 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle10 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            this.grid1 = new Obsaro.UI.Grid.BoundGrid();
            this.btnDiscover = new Obsaro.UI.Shared.HintPanelButton(this.components);
            this.btnVerify = new Obsaro.UI.Shared.HintPanelButton(this.components);
            this.lblNothing = new System.Windows.Forms.Label();
            this.lblSearching = new System.Windows.Forms.Label();
            this.lblChecking = new System.Windows.Forms.Label();
            this.gbSimulate = new System.Windows.Forms.GroupBox();
            this.cbSimInstrumentType = new System.Windows.Forms.ComboBox();
            this.rbSimulateOn = new System.Windows.Forms.RadioButton();
            this.rbSimulatOff = new System.Windows.Forms.RadioButton();
            this.chkDiscoverLan = new System.Windows.Forms.CheckBox();
            this.chkResetNetwork = new System.Windows.Forms.CheckBox();
            this.chkDiscoverSerial = new System.Windows.Forms.CheckBox();
            this.chkDiscoverBluetooth = new System.Windows.Forms.CheckBox();
            this.cbSerialPort = new System.Windows.Forms.ComboBox();
            this.chkSpecificSerial = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.grid1)).BeginInit();
            this.gbSimulate.SuspendLayout();
            this.SuspendLayout();
            // 
            // grid1
            // 
            this.grid1.ActivateCurrentCellBehavior = ((Syncfusion.Windows.Forms.Grid.GridCellActivateAction)((Syncfusion.Windows.Forms.Grid.GridCellActivateAction.ClickOnCell | Syncfusion.Windows.Forms.Grid.GridCellActivateAction.SelectAll)));
            this.grid1.ClickedOnDisabledCellBehavior = Syncfusion.Windows.Forms.Grid.GridClickedOnDisabledCellBehavior.OnlyStopLinkClicked;
            this.grid1.ColCount = 7;
            this.grid1.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(1, 25),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(4, 220),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(5, 116),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(6, 80),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(7, 80)});
            this.grid1.CoveredRanges.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeInfo[] {
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 2, 1, 7)});
            this.grid1.DefaultColWidth = 100;
            this.grid1.DefaultRowHeight = 23;
            this.grid1.ForceGridToExactSize = false;
            this.grid1.ForceVerticalFitToParent = false;
            this.grid1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.grid1.HighlightFrozenLine = false;
            this.grid1.HMargin = 10;
            this.grid1.HorizontalThumbTrack = true;
            this.grid1.HScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Disabled;
            this.grid1.HScrollPixel = true;
            this.grid1.Location = new System.Drawing.Point(13, 14);
            this.grid1.MaxRows = -1;
            this.grid1.Name = "grid1";
            this.grid1.Properties.BackgroundColor = System.Drawing.Color.AliceBlue;
            gridRangeStyle1.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(1);
            gridRangeStyle1.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle2.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 2);
            gridRangeStyle2.StyleInfo.BaseStyle = "TableBanner";
            gridRangeStyle2.StyleInfo.Text = "$Available Instruments";
            gridRangeStyle3.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 2);
            gridRangeStyle3.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle3.StyleInfo.Text = "$Model";
            gridRangeStyle4.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 3);
            gridRangeStyle4.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle4.StyleInfo.Text = "$Serial Number";
            gridRangeStyle5.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 4);
            gridRangeStyle5.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle5.StyleInfo.Text = "$Firmware Version";
            gridRangeStyle6.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 5);
            gridRangeStyle6.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle6.StyleInfo.Text = "$ Calibration Date";
            gridRangeStyle7.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 6);
            gridRangeStyle7.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle7.StyleInfo.Text = "$Channel";

            gridRangeStyle9.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 7);
            gridRangeStyle9.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle9.StyleInfo.Text = "$Status";

            gridRangeStyle8.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 6);
            gridRangeStyle8.StyleInfo.Text = "\\Device\\USBPDO-6";
            gridRangeStyle10.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 7);
            gridRangeStyle10.StyleInfo.Text = "$Power On Self Test failure";

            this.grid1.RangeStyles.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeStyle[] {
            gridRangeStyle1,
            gridRangeStyle2,
            gridRangeStyle3,
            gridRangeStyle4,
            gridRangeStyle5,
            gridRangeStyle6,
            gridRangeStyle7,
            gridRangeStyle9,
            gridRangeStyle8,
            gridRangeStyle10});
            this.grid1.ResizeColsBehavior = ((Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior)(((Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.ResizeSingle | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.InsideGrid) 
            | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.AllowDragOutside)));
            this.grid1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.grid1.RowCount = 5;
            this.grid1.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(2, 39)});
            this.grid1.Size = new System.Drawing.Size(1044, 162);
            this.grid1.SizingParent = this;
            this.grid1.SmartSizeBox = false;
            this.grid1.TabIndex = 0;
            this.grid1.ThemeName = "SystemTheme";
            this.grid1.ThemesEnabled = true;
            this.grid1.UseNewLayoutApproach = false;
            this.grid1.UseRightToLeftCompatibleTextBox = true;
            this.grid1.VerticalThumbTrack = true;
            this.grid1.VMargin = 10;
            this.grid1.VScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Disabled;
            this.grid1.VScrollPixel = true;
            this.grid1.WatermarkString = null;
            this.grid1.WrapByColumns = false;
            // 
            // btnVerify
            // 
            this.btnVerify.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(228)))), ((int)(((byte)(250)))));
            this.btnVerify.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnVerify.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnVerify.ForeColor = System.Drawing.Color.DarkBlue;
            this.btnVerify.Location = new System.Drawing.Point(405, 244);
            this.btnVerify.Name = "btnVerify";
            this.btnVerify.Size = new System.Drawing.Size(202, 28);
            this.btnVerify.TabIndex = 2;
            this.btnVerify.Text = "$Verify Connection";
            this.btnVerify.UseVisualStyleBackColor = true;
            // 
            // btnDiscover
            // 
            this.btnDiscover.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(228)))), ((int)(((byte)(250)))));
            this.btnDiscover.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDiscover.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDiscover.ForeColor = System.Drawing.Color.DarkBlue;
            this.btnDiscover.Location = new System.Drawing.Point(175, 244);
            this.btnDiscover.Name = "btnDiscover";
            this.btnDiscover.Size = new System.Drawing.Size(202, 28);
            this.btnDiscover.TabIndex = 1;
            this.btnDiscover.Text = "$Search for Instruments";
            this.btnDiscover.UseVisualStyleBackColor = true;
            // 
            // lblNothing
            // 
            this.lblNothing.BackColor = System.Drawing.Color.Yellow;
            this.lblNothing.Font = new System.Drawing.Font("Tahoma", 14.25743F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNothing.ForeColor = System.Drawing.Color.Black;
            this.lblNothing.Location = new System.Drawing.Point(79, 298);
            this.lblNothing.Name = "lblNothing";
            this.lblNothing.Size = new System.Drawing.Size(435, 23);
            this.lblNothing.TabIndex = 3;
            this.lblNothing.Text = "No instruments identified";
            this.lblNothing.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblNothing.Visible = false;
            // 
            // lblSearching
            // 
            this.lblSearching.BackColor = System.Drawing.Color.Yellow;
            this.lblSearching.Font = new System.Drawing.Font("Tahoma", 14.25743F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSearching.ForeColor = System.Drawing.Color.Black;
            this.lblSearching.Location = new System.Drawing.Point(79, 338);
            this.lblSearching.Name = "lblSearching";
            this.lblSearching.Size = new System.Drawing.Size(435, 24);
            this.lblSearching.TabIndex = 4;
            this.lblSearching.Text = "Searching for Instruments...";
            this.lblSearching.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblSearching.Visible = false;
            // 
            // lblChecking
            // 
            this.lblChecking.BackColor = System.Drawing.Color.Yellow;
            this.lblChecking.Font = new System.Drawing.Font("Tahoma", 7.841584F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblChecking.ForeColor = System.Drawing.Color.Black;
            this.lblChecking.Location = new System.Drawing.Point(79, 377);
            this.lblChecking.Name = "lblChecking";
            this.lblChecking.Size = new System.Drawing.Size(435, 24);
            this.lblChecking.TabIndex = 5;
            this.lblChecking.Text = "$Checking {0}";
            this.lblChecking.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblChecking.Visible = false;
            // 
            // gbSimulate
            // 
            this.gbSimulate.Controls.Add(this.cbSimInstrumentType);
            this.gbSimulate.Controls.Add(this.rbSimulateOn);
            this.gbSimulate.Controls.Add(this.rbSimulatOff);
            this.gbSimulate.Location = new System.Drawing.Point(38, 541);
            this.gbSimulate.Name = "gbSimulate";
            this.gbSimulate.Size = new System.Drawing.Size(253, 48);
            this.gbSimulate.TabIndex = 6;
            this.gbSimulate.TabStop = false;
            this.gbSimulate.Text = "Simulate Instrument";
            // 
            // cbSimInstrumentType
            // 
            this.cbSimInstrumentType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSimInstrumentType.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbSimInstrumentType.ForeColor = System.Drawing.Color.DarkBlue;
            this.cbSimInstrumentType.FormattingEnabled = true;
            this.cbSimInstrumentType.Location = new System.Drawing.Point(135, 17);
            this.cbSimInstrumentType.Name = "cbSimInstrumentType";
            this.cbSimInstrumentType.Size = new System.Drawing.Size(102, 22);
            this.cbSimInstrumentType.TabIndex = 2;
            // 
            // rbSimulateOn
            // 
            this.rbSimulateOn.AutoSize = true;
            this.rbSimulateOn.Location = new System.Drawing.Point(73, 21);
            this.rbSimulateOn.Name = "rbSimulateOn";
            this.rbSimulateOn.Size = new System.Drawing.Size(43, 17);
            this.rbSimulateOn.TabIndex = 1;
            this.rbSimulateOn.TabStop = true;
            this.rbSimulateOn.Text = "Yes";
            this.rbSimulateOn.UseVisualStyleBackColor = true;
            this.rbSimulateOn.CheckedChanged += new System.EventHandler(this.rbSimulateOn_CheckedChanged);
            // 
            // rbSimulatOff
            // 
            this.rbSimulatOff.AutoSize = true;
            this.rbSimulatOff.Location = new System.Drawing.Point(6, 21);
            this.rbSimulatOff.Name = "rbSimulatOff";
            this.rbSimulatOff.Size = new System.Drawing.Size(39, 17);
            this.rbSimulatOff.TabIndex = 0;
            this.rbSimulatOff.TabStop = true;
            this.rbSimulatOff.Text = "No";
            this.rbSimulatOff.UseVisualStyleBackColor = true;
            this.rbSimulatOff.CheckedChanged += new System.EventHandler(this.rbSimulatOff_CheckedChanged);
            // 
            // chkDiscoverLan
            // 
            this.chkDiscoverLan.AutoSize = true;
            this.chkDiscoverLan.Checked = true;
            this.chkDiscoverLan.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkDiscoverLan.Location = new System.Drawing.Point(69, 448);
            this.chkDiscoverLan.Name = "chkDiscoverLan";
            this.chkDiscoverLan.Size = new System.Drawing.Size(232, 17);
            this.chkDiscoverLan.TabIndex = 7;
            this.chkDiscoverLan.Text = "$Search for network-connected instruments";
            this.chkDiscoverLan.UseVisualStyleBackColor = true;
            // 
            // chkResetNetwork
            // 
            this.chkResetNetwork.AutoSize = true;
            this.chkResetNetwork.Location = new System.Drawing.Point(92, 478);
            this.chkResetNetwork.Name = "chkResetNetwork";
            this.chkResetNetwork.Size = new System.Drawing.Size(452, 17);
            this.chkResetNetwork.TabIndex = 9;
            this.chkResetNetwork.Text = "$Reset network before starting next search (this will close all existing network c" +
    "onnections)";
            this.chkResetNetwork.UseVisualStyleBackColor = true;
            // 
            // chkDiscoverSerial
            // 
            this.chkDiscoverSerial.AutoSize = true;
            this.chkDiscoverSerial.Checked = true;
            this.chkDiscoverSerial.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkDiscoverSerial.Location = new System.Drawing.Point(69, 418);
            this.chkDiscoverSerial.Name = "chkDiscoverSerial";
            this.chkDiscoverSerial.Size = new System.Drawing.Size(239, 17);
            this.chkDiscoverSerial.TabIndex = 8;
            this.chkDiscoverSerial.Text = "$Search for serial port-connected instruments";
            this.chkDiscoverSerial.UseVisualStyleBackColor = true;
            // 
            // chkDiscoverBluetooth
            // 
            this.chkDiscoverBluetooth.AutoSize = true;
            this.chkDiscoverBluetooth.Checked = true;
            this.chkDiscoverBluetooth.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkDiscoverBluetooth.Location = new System.Drawing.Point(69, 508);
            this.chkDiscoverBluetooth.Name = "chkDiscoverBluetooth";
            this.chkDiscoverBluetooth.Size = new System.Drawing.Size(239, 17);
            this.chkDiscoverBluetooth.TabIndex = 11;
            this.chkDiscoverBluetooth.Text = "$Search for Bluetooth connected instruments";
            this.chkDiscoverBluetooth.UseVisualStyleBackColor = true;
            // 
            // cbSerialPort
            // 
            this.cbSerialPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSerialPort.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.cbSerialPort.ForeColor = System.Drawing.Color.DarkBlue;
            this.cbSerialPort.FormattingEnabled = true;
            this.cbSerialPort.Location = new System.Drawing.Point(429, 416);
            this.cbSerialPort.Name = "cbSerialPort";
            this.cbSerialPort.Size = new System.Drawing.Size(85, 22);
            this.cbSerialPort.TabIndex = 3;
            // 
            // chkSpecificSerial
            // 
            this.chkSpecificSerial.AutoSize = true;
            this.chkSpecificSerial.Checked = true;
            this.chkSpecificSerial.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkSpecificSerial.Location = new System.Drawing.Point(331, 418);
            this.chkSpecificSerial.Name = "chkSpecificSerial";
            this.chkSpecificSerial.Size = new System.Drawing.Size(91, 17);
            this.chkSpecificSerial.TabIndex = 12;
            this.chkSpecificSerial.Text = "$Specific port";
            this.chkSpecificSerial.UseVisualStyleBackColor = true;
            // 
            // SfraInstrumentPanel
            // 
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.Controls.Add(this.chkSpecificSerial);
            this.Controls.Add(this.cbSerialPort);
            this.Controls.Add(this.chkDiscoverBluetooth);
            this.Controls.Add(this.chkResetNetwork);
            this.Controls.Add(this.chkDiscoverSerial);
            this.Controls.Add(this.chkDiscoverLan);
            
            this.Controls.Add(this.gbSimulate);
            this.Controls.Add(this.lblChecking);
            this.Controls.Add(this.lblSearching);
            this.Controls.Add(this.lblNothing);
            this.Controls.Add(this.btnVerify);
            this.Controls.Add(this.btnDiscover);
            this.Controls.Add(this.grid1);
            this.Name = "SfraInstrumentPanel";
            this.Size = new System.Drawing.Size(1049, 695);
            ((System.ComponentModel.ISupportInitialize)(this.grid1)).EndInit();
            this.gbSimulate.ResumeLayout(false);
            this.gbSimulate.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        /// <summary>
        /// Stays true until OnLoad ends; the simulate radio handlers do nothing while it is true,
        /// which is why the constructor can set those buttons freely.
        /// </summary>
        private bool bisConstructor = true;
        #endregion

        /// <summary>
        /// The Bluetooth search option is shown and enabled only under the M5500 licence option,
        /// checked again on each activation. EnableWidgets can enable it later, but it stays hidden
        /// when the option is off.
        /// </summary>
        public override void OnActivated()
        {
            base.OnActivated();
            chkDiscoverBluetooth.Visible = chkDiscoverBluetooth.Enabled = SFRALicenseOptions.EnableM5500Instrument;
        }

        /// <summary>
        /// Ends the current selection. A real instrument's channel is closed only if it is Opened,
        /// any error is ignored, and the global selection is set to null in the finally block even
        /// when closing fails. Simulated instruments are only deselected, never closed.
        /// </summary>
        private void ClearSelectedInstrument()
        {
            s_oLog.Debug("ClearSelectedInstrument().  SelectedInstrument is " + (Test.DTAInstrument.SelectedInstrument == null ? "null" : "not null"));

            if (Test.DTAInstrument.SelectedInstrument != null)
            {
                try
                {
                    MInstrument.LockInstrument();

                    if (!Test.DTAInstrument.SelectedInstrument.IsSimulated && Test.DTAInstrument.SelectedInstrument.Channel.CurrentChannelState == MChannelBase.ChannelState.Opened)
                    {
                        Test.DTAInstrument.SelectedInstrument.Channel.Close();
                    }
                }
                catch
                { }
                finally
                {
                    Test.DTAInstrument.SelectedInstrument = null;

                    MInstrument.UnlockInstrument();
                }
            }
        }
    }
}
