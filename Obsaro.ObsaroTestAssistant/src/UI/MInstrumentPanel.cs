/*
 * Lists the instruments found by discovery in a grid and lets the user select one as the session
 * instrument, verify its connection and POST, or switch to a simulated instrument. Discovery runs
 * in the InstrumentMgr singleton, whose InstrumentListChanged events are marshalled to the UI
 * thread and handled by HandleInstrumentChange; that handler fills m_cInstruments, rebuilds the
 * grid when discovery is done and starts a single static background ping thread. The ping thread
 * repairs and re-verifies the selected instrument's channel and reports back through the manager,
 * so its results arrive through the same event path. Code that talks to
 * DTAInstrument.SelectedInstrument brackets the work with LockInstrument/UnlockInstrument, and the
 * static InstrumentDiagnosticInProgress flag pauses the ping loop while the UI runs its own
 * checks.
 */
using System;
using System.Windows.Forms;

using System.Reflection;
using System.IO;
using System.Text;
using System.Collections.Generic;

using Syncfusion.Windows.Forms.Grid;
using log4net;

using Obsaro.DtaInstrument;
using Obsaro.DtaCommon;
using BelreLio;
using Obsaro.Util;
using Obsaro.UI.Grid;
using Obsaro.UI;
using Obsaro.UI.Shared;
using CysaRo;
using Obsaro.Infrastructure;

using Obsaro.ObsaroTestAssistant.Instrument;
using Obsaro.ObsaroTestAssistant.Test;
using Obsaro.ObsaroTestAssistant.UI;

namespace Obsaro.ObsaroTestAssistant.UI
{
    /// <summary>
    /// Panel listing discovered instruments; as a cell-change listener it reports any grid cell
    /// edit only as an unsaved model change.
    /// </summary>
    public class MInstrumentPanel : DtaLeafPanelBase, ICellChangeListener
    {
        /** Member Data */
        /// <summary>
        /// these values are specified by the grid and do not have a0 origin
        /// </summary>
        private const int s_ixRow1stInstrument = 3;
        /// <summary>
        /// Grid rows are 1-based: row 1 carries the banner, which the designer spans across columns
        /// 2 to 10, and row 2 carries the column headers, so instrument i of m_cInstruments sits on
        /// row i + 3.
        /// </summary>
        private const int RBANNER = 1;
        private const int RHDR2 = 2;

        /// <summary>
        /// Column 1 is the selection marker column, styled invisible by the designer. CBANNER and
        /// CMODEL share column 2 because the banner lives on row 1 and the model on instrument
        /// rows. Column 0 is hidden, and its cell Tag on each instrument row holds that row's
        /// MInstrument.
        /// </summary>
        private const int CSELECTED = 1;
        private const int CBANNER = 2;
        private const int CMODEL = 2;
        private const int CSERNUM = 3;
        private const int CFIRMWARE = 4;
        private const int CFACTORYCALDATE = 5;
        private const int CFACTORYCALDUEDATE = 6;
        private const int CFIELDCALDATE = 7;
        private const int CLINEFREQUENCY = 8;
        private const int CCHANNEL = 9;
        private const int CSTATUS = 10;

        private static readonly ILog s_oLog = LogManager.GetLogger(typeof(MInstrumentPanel));

        /// <summary>
        /// One ping thread per process, shared by all panel instances. HandleInstrumentChange
        /// creates it only while this field is null, and DiscoveryDaemonCleanup aborts it and nulls
        /// the field. The thread reads its own ThreadState through this field to decide whether to
        /// keep looping.
        /// </summary>
        public static System.Threading.Thread m_oPingDaemon = null;
        /// <summary>
        /// Set true by UI-thread work that talks to the selected instrument (verify button, row
        /// click, the USB check in OnActivated). While it is true the ping loop leaves the
        /// instrument alone, and once it is cleared the loop waits a further 2 seconds before
        /// pinging again.
        /// </summary>
        public static bool InstrumentDiagnosticInProgress = false;
        
        /// <summary>
        /// Row 0 and column 0 are hidden by InitializeGrid; the hidden column 0 cell of each
        /// instrument row stores the MInstrument that VerifyInstrument and FindRowForInstrument
        /// read back.
        /// </summary>
        private BoundGrid grid1;
        private Obsaro.UI.Shared.HintPanelButton btnVerify;
        private Obsaro.UI.Shared.HintPanelButton btnDiscover;
        private Label lblChecking;
        private Label lblSearching;
        private Label lblNothing;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Holds the selection that was in effect when the last search was started from the button.
        /// </summary>
        private MInstrument m_oPrevSelectedInstrument;
        private GroupBox gbSimulate;
        private RadioButton rbSimulateOn;
        private RadioButton rbSimulatOff;
        /// <summary>
        /// True from the manager's DiscoveryBusy event until the DiscoveryDone event has been
        /// handled; the ping loop skips all instrument work while it is set.
        /// </summary>
        private bool m_bDiscoveryInProgress = false;
        private CheckBox chkResetNetwork;
        private CheckBox chkDiscoverLan;
        private ComboBox cbSimInstrumentType;
        private CheckBox chkDiscoverUSB;
        private CheckBox chkDiscoverSerial;
        private CheckBox chkDiscoverBluetooth;
        /// <summary>
        /// Items of the simulation combo, loaded in OnLoad. DetermineSimulatedInstrumentType
        /// matches exactly these strings, so any new entry needs a matching case there or it maps
        /// to M_UnknownModel.
        /// </summary>
        protected string[] asInstrumentTypes = { "M4100", "M7100", "M7200" };
        /// <summary>
        /// Kept in the same order as the grid rows: the instrument at index i is drawn on row i +
        /// s_ixRow1stInstrument, and grid1_CellClick indexes the list by that offset, so the list
        /// and the grid are cleared and rebuilt together.
        /// </summary>
        private List<MInstrument> m_cInstruments = new List<MInstrument>();
        /// <summary>
        /// Stays true until the end of OnLoad so that radio button and combo changes made during
        /// setup, such as checking rbSimulateOn on the -demo path, do not run the simulation
        /// switching handlers.
        /// </summary>
        private bool m_bInConstructor = true;

        /// <summary>
        /// Steps run in order: InitializeComponent creates the controls, InitializeGrid trims the
        /// grid to its two header rows, the discovery checkboxes are restored from preferences, the
        /// manager subscription is made, and only then is discovery started. That way events raised
        /// by the discovery reach this panel.
        /// </summary>
        public MInstrumentPanel()
        {
            InitializeComponent();

            // Set up the grid
            InitializeGrid();

            // These checkboxes are restored before their CheckedChanged handlers are attached
            // below, so restoring them does not write the preferences back or save the registry.
            chkDiscoverSerial.Checked = Dta.SessionPreferences.IsDiscoverSerial;
            chkDiscoverUSB.Checked = Dta.SessionPreferences.IsDiscoverUSB;
            chkDiscoverLan.Checked = Dta.SessionPreferences.IsDiscoverLAN;
            chkResetNetwork.Checked = Dta.SessionPreferences.IsResetLAN;
            chkDiscoverBluetooth.Checked = Dta.SessionPreferences.IsDiscoverBluetooth;

            // The singleton may raise this event from a non-UI thread, which is why the handler
            // marshals to the UI thread before touching controls.
            Obsaro.ObsaroTestAssistant.Instrument.InstrumentMgr.SingletonInstance.InstrumentListChanged += new Obsaro.ObsaroTestAssistant.Instrument.InstrumentListChangedEventHandler(SingletonInstance_InstrumentListChanged);

            // The switch is matched case-insensitively through ToUpper on the whole command line.
            // With -NODISCOVER no search starts here, but the search button still works.
            if (!System.Environment.CommandLine.ToUpper().Contains("-NODISCOVER"))
            {
                Obsaro.ObsaroTestAssistant.Instrument.InstrumentMgr.SingletonInstance.DiscoverInstruments();
            }

            // Event wiring happens after the initial discovery call. All five discovery checkboxes
            // share one handler, which persists every one of them whenever any one changes.
            btnDiscover.Click += new System.EventHandler(this.btnDiscover_click);
            this.btnVerify.Click += new System.EventHandler(this.btnVerify_Click);
            this.grid1.SizeChanged += new System.EventHandler(this.grid1_SizeChanged);
            grid1.CellClick += new Syncfusion.Windows.Forms.Grid.GridCellClickEventHandler(this.grid1_CellClick);
            this.chkDiscoverSerial.CheckedChanged += new System.EventHandler(this.discoveryQualifier_CheckedChanged);
            this.chkDiscoverUSB.CheckedChanged += new System.EventHandler(this.discoveryQualifier_CheckedChanged);
            this.chkDiscoverLan.CheckedChanged += new System.EventHandler(this.discoveryQualifier_CheckedChanged);
            this.chkResetNetwork.CheckedChanged += new System.EventHandler(this.discoveryQualifier_CheckedChanged);
            this.chkDiscoverBluetooth.CheckedChanged += new System.EventHandler(this.discoveryQualifier_CheckedChanged);
            this.cbSimInstrumentType.SelectedIndexChanged += new System.EventHandler(this.cbSimInstrumentType_SelectedIndexChanged);

            // If dta launched with -demo then use a simulated instrument
            if (System.Environment.CommandLine.ToLower().Contains("-demo"))
            {
                // The -demo path builds the simulated M7x00 directly, not through
                // CreateSimulatedInstrument. The HV source is leads (2: source and return) when
                // the M7100 preference holds the enum's default value, and tank (1) otherwise.
                DTAInstrument.SelectedInstrument = new M7x00Instrument();
                // The simulated instrument bypasses discovery, so the ping loop never touches it,
                // because that loop only handles instruments whose IsSimulated is false.
                DTAInstrument.SelectedInstrument.IsSimulated = true;
                DTAInstrument.SelectedInstrument.Capabilities.UserSpecifiedHVLeads = 
                    (Dta.SessionPreferences.M7100HVSourceMode == default(EHVMode)) ? 2 : 1;
                // Update posttest panel
                rbSimulateOn.Checked = true;
                // rbSimulateOn_CheckedChanged is suppressed by m_bInConstructor here, so this path
                // disables discovery and clears the grid and list itself.
                EnableWidgets(false);
                ClearGrid();
                m_cInstruments.Clear();
            }
            else
            {
                // Its handler is also suppressed during construction. EnableWidgets(true) enables
                // the discovery options, while btnVerify stays disabled until a row is selected.
                rbSimulatOff.Checked = true;
                EnableWidgets(true);
            }
        }

        /// <summary>
        /// Body of the ping thread. Each pass runs under the instrument lock: if the selected real
        /// instrument's channel has flagged a read timeout or its transport is closed, the channel
        /// is closed and reopened, the flag is cleared and VerifyInstrumentStillConnected is
        /// called. The result goes to InstrumentMgr.NotifyInstrumentPinged and comes back to this
        /// panel as an IsPinged event. The thread sleeps 15 seconds after a success and 5
        /// otherwise, and it ends when its ThreadState is no longer exactly Background or when an
        /// exception escapes the inner try.
        /// </summary>
        private void PingDaemon()
        {
            s_oLog.Debug("PingDaemon started");
            try
            {
                // Wait for Discovery to complete
                System.Threading.Thread.Sleep(5000);

                // Remembers that a diagnostic paused the loop, so the next unpaused pass waits 2
                // seconds before touching the instrument.
                bool bBackFromPause = false;

                bool bConnected = false;

                // These locals live across passes and only feed the debug log with the endpoint of
                // the last connected channel.
                ECommPortType eCommType = ECommPortType.Undefined;
                string sSelectedInstrumentCommPort = System.String.Empty;
                System.Net.IPAddress oSelectedInstrumentIPAddress = null;
                int nSelectedInstrumentPortNumber = 0;

                // Leaves only through one of the two break statements or through an exception
                // caught by the outer handler.
                while (true)
                {
                    s_oLog.Debug("PingDaemon wakeup");

                    // Pause while a POST is started or discovery is in progress
                    if (InstrumentDiagnosticInProgress)
                    {
                        bBackFromPause = true;
                    }
                    else if (!m_bDiscoveryInProgress)
                    {
                        if (bBackFromPause)
                        {
                            // Wait for any requests to finish.
                            if(m_oPingDaemon.ThreadState == System.Threading.ThreadState.Background)
                            {
                                System.Threading.Thread.Sleep(2000);
                                bBackFromPause = false;
                            }
                            else
                            {
                                // Break out of loop and kill thread
                                break;
                            }
                        }

                        MInstrument oInstrument = null;
                        bConnected = false;
                        try
                        {
                            // The lock is held across channel repair and verification so that UI
                            // actions taking the same lock cannot interleave commands. The finally
                            // block below releases it even when an exception is thrown.
                            Obsaro.ObsaroTestAssistant.Test.DTAInstrument.LockInstrument();
                            oInstrument = DTAInstrument.SelectedInstrument;

                            bool bIsRealInstrument = false;
                            // If it's a real instrument and not doing a cable check.
                            if ( oInstrument != null && !oInstrument.IsSimulated)
                            {
                                // An M7x00 whose reboot message has been shown is treated like a
                                // simulated one: no repair and no verify. bConnected stays false,
                                // but the instrument is still reported as not connected below
                                // because it is not simulated.
                                bIsRealInstrument = true;
                                // If it's an M7x00 and we are cable checking, don't disturb it.
                                if ((oInstrument is M7x00Instrument) && ((M7x00Instrument)oInstrument).RebootMessageDisplayed)
                                {
                                    bIsRealInstrument = false;
                                }
                            }

                            if (bIsRealInstrument)
                            {
                                s_oLog.Debug("PingDaemon verifying connection");
                                // Each channel type follows the same repair pattern: close if not
                                // already Closed, open only if the state is now Closed, and log
                                // success only if the state is now Opened. A Close that does not
                                // reach Closed therefore skips the Open.
                                if (oInstrument.Channel is MChannelSerial)
                                {
                                    MChannelSerial oSerialChannel = (MChannelSerial)oInstrument.Channel;

                                    bool bRTOFlagged = oSerialChannel.ReadTimeOutFlagged;
                                    // A serial channel needs repair when a read timeout was
                                    // flagged, when the port object is missing, or when the port
                                    // is not open.
                                    if (bRTOFlagged || oSerialChannel.Port == null || !oSerialChannel.Port.IsOpen)

                                    {
                                        // Close and reopen the serial port if necessary
                                        if (oSerialChannel.CurrentChannelState != MChannelBase.ChannelState.Closed)
                                        {
                                            s_oLog.Debug($"!!!! PingDaemon, closing Serial");
                                            oSerialChannel.Close();
                                        }
                                        if (oSerialChannel.CurrentChannelState == MChannelBase.ChannelState.Closed)
                                        {
                                            s_oLog.Debug($"!!!! PingDaemon, opening Serial");
                                            oSerialChannel.Open();
                                        }
                                        if (oSerialChannel.CurrentChannelState == MChannelBase.ChannelState.Opened)
                                        {
                                            s_oLog.Debug($"!!!! PingDaemon, Serial recovered");
                                        }
                                    }
                                }
                                else if (oInstrument.Channel is MChannelNetwork)
                                {
                                    MChannelNetwork oNetworkChannel = (MChannelNetwork)oInstrument.Channel;
                                    // A network channel needs repair when a read timeout was
                                    // flagged, when there is no client, or when the client's
                                    // socket reports it is not connected.
                                    if (oNetworkChannel.ReadTimeOutFlagged || oNetworkChannel.NetworkClient == null || !oNetworkChannel.NetworkClient.Client.Connected)
                                    {
                                        // Close and reopen the socket if necessary
                                        if (oNetworkChannel.CurrentChannelState != MChannelBase.ChannelState.Closed)
                                        {
                                            s_oLog.Debug($"!!!! PingDaemon, closing Network");
                                            oNetworkChannel.Close();
                                        }
                                        if (oNetworkChannel.CurrentChannelState == MChannelBase.ChannelState.Closed)
                                        {
                                            s_oLog.Debug($"!!!! PingDaemon, opening Network");
                                            oNetworkChannel.Open();
                                        }
                                        if (oNetworkChannel.CurrentChannelState == MChannelBase.ChannelState.Opened)
                                        {
                                            s_oLog.Debug($"!!!! PingDaemon, Network recovered");
                                        }
                                    }
                                }
                                else if (oInstrument.Channel is MChannelUsb)
                                {
                                    MChannelUsb oUsbChannel = (MChannelUsb)oInstrument.Channel;
                                    if (oUsbChannel.ReadTimeOutFlagged || oUsbChannel.UsbDevice == null || !oUsbChannel.UsbDevice.IsOpen)
                                    {
                                        // Close and reopen the port if necessary
                                        if (oUsbChannel.CurrentChannelState != MChannelBase.ChannelState.Closed)
                                        {
                                            s_oLog.Debug($"!!!! PingDaemon, closing USB");
                                            oUsbChannel.Close();
                                        }
                                        // USB and Bluetooth channels wait 2 seconds between Close
                                        // and Open; serial and network reopen immediately.
                                        System.Threading.Thread.Sleep(2000);
                                        if (oUsbChannel.CurrentChannelState == MChannelBase.ChannelState.Closed)
                                        {
                                            s_oLog.Debug($"!!!! PingDaemon, opening USB");
                                            oUsbChannel.Open();
                                        }
                                        if (oUsbChannel.CurrentChannelState == MChannelBase.ChannelState.Opened)
                                        {
                                            s_oLog.Debug($"!!!! PingDaemon, USB recovered");
                                        }
                                    }
                                }
                                else if (oInstrument.Channel is MChannelBluetooth)
                                {
                                    MChannelBluetooth oBTChannel = (MChannelBluetooth)oInstrument.Channel;
                                    if (oBTChannel.ReadTimeOutFlagged || oBTChannel.BTClient == null || !oBTChannel.BTClient.Connected)
                                    {
                                        // Close and reopen the port if necessary
                                        if (oBTChannel.CurrentChannelState != MChannelBase.ChannelState.Closed)
                                        {
                                            s_oLog.Debug($"!!!! PingDaemon, closing Bluetooth");
                                            oBTChannel.Close();
                                        }
                                        System.Threading.Thread.Sleep(2000);
                                        if (oBTChannel.CurrentChannelState == MChannelBase.ChannelState.Closed)
                                        {
                                            s_oLog.Debug($"!!!! PingDaemon, opening Bluetooth");
                                            oBTChannel.Open();
                                        }
                                        if (oBTChannel.CurrentChannelState == MChannelBase.ChannelState.Opened)
                                        {
                                            s_oLog.Debug($"!!!! PingDaemon, Bluetooth recovered");
                                        }
                                    }
                                } 

                                // The flag is cleared after any repair, even for a channel of none
                                // of the four types, so that only a new timeout triggers repair on
                                // a later pass.
                                oInstrument.Channel.ReadTimeOutFlagged = false;

                                // Try to connect to instrument.
                                bConnected = oInstrument.VerifyInstrumentStillConnected();
                            }
                        }
                        catch (Exception e)
                        {
                            // An exception inside the locked section is logged and leaves
                            // bConnected false; the loop carries on to the notification and sleep.
                            s_oLog.Debug(String.Format("!!!! PingDaemon Exception[Level 2]  Message:{0}  InnerException:{1}", e.Message, (e.InnerException == null)?"":e.InnerException.Message));
                        }
                        finally
                        {
                            Obsaro.ObsaroTestAssistant.Test.DTAInstrument.UnlockInstrument();
                        }
                        s_oLog.Debug(String.Format("PingDaemon: ConnectedNow({0}) ", bConnected));

                        // Reports a result for every real instrument, including an M7x00 skipped
                        // because of its reboot message, which is reported as not connected.
                        if (oInstrument != null && !oInstrument.IsSimulated)
                        {
                            // Update status
                            Obsaro.ObsaroTestAssistant.Instrument.InstrumentMgr.SingletonInstance.NotifyInstrumentPinged(oInstrument, bConnected);
                            if (bConnected)
                            {
                                // These are separate ifs, not else-ifs; at most one channel type
                                // matches, and the resulting eCommType only chooses what the
                                // switch below logs.
                                if (oInstrument.Channel is MChannelNetwork)
                                {
                                    eCommType = ECommPortType.Network;
                                }
                                if (oInstrument.Channel is MChannelSerial)
                                {
                                    eCommType = ECommPortType.Serial;
                                }
                                if (oInstrument.Channel is MChannelUsb)
                                {
                                    eCommType = ECommPortType.Usb;
                                }
                                if (oInstrument.Channel is MChannelBluetooth)
                                {
                                    eCommType = ECommPortType.Bluetooth;
                                }
                                switch (eCommType)
                                {
                                    case ECommPortType.Serial:
                                        sSelectedInstrumentCommPort = ((MChannelSerial)oInstrument.Channel).CommPort;
                                        s_oLog.Debug($"PingDaemon: serial port({sSelectedInstrumentCommPort})");
                                        break;
                                    case ECommPortType.Network:
                                        oSelectedInstrumentIPAddress = ((MChannelNetwork)oInstrument.Channel).IPAddress;
                                        nSelectedInstrumentPortNumber = ((MChannelNetwork)oInstrument.Channel).IPPortNumber;
                                        s_oLog.Debug($"PingDaemon: IP({oSelectedInstrumentIPAddress}), Port({nSelectedInstrumentPortNumber})");
                                        break;
                                    case ECommPortType.Usb:
                                        s_oLog.Debug($"PingDaemon:  {((MChannelUsb)oInstrument.Channel).ToString()}");
                                        break;
                                    case ECommPortType.Bluetooth:
                                        s_oLog.Debug($"PingDaemon:  {((MChannelBluetooth)oInstrument.Channel).BTClient.RemoteMachineName}");
                                        break;
                                    // Reached when eCommType is still Undefined, which happens
                                    // when no connected pass has matched a known channel type.
                                    default:
                                        sSelectedInstrumentCommPort = System.String.Empty;
                                        oSelectedInstrumentIPAddress = null;
                                        nSelectedInstrumentPortNumber = -1;
                                        break;
                                }

                                // If connected reset the reboot flag
                                if (oInstrument is M7x00Instrument)
                                {
                                    ((M7x00Instrument)oInstrument).RebootRequired = false;
                                }
                            }
                        }
                    }

                    // Sleep for 5 or 15 seconds
                    int delaySecs = 15;
                    // Example: a pass where the instrument answers sleeps 15 × 1000 = 15000 ms; a
                    // failed, skipped or paused pass that followed a failure sleeps 5000 ms.
                    if (!bConnected)
                        delaySecs = 5;
                    // Checked before sleeping, so a stop request takes effect without waiting out
                    // another full interval.
                    if (m_oPingDaemon.ThreadState != System.Threading.ThreadState.Background)
                        break;
                    System.Threading.Thread.Sleep(delaySecs * 1000);
                }
            }
            catch (Exception e)
            {
                // Anything escaping the inner try, including the abort raised by
                // DiscoveryDaemonCleanup, is logged here and ends the thread.
                s_oLog.Debug(String.Format("!!!! PingDaemon Exception[Level 1]  Message:{0}  InnerException:{1}", e.Message, (e.InnerException == null)?"":e.InnerException.Message));
            }
        }

        /// <summary>
        /// Stops the shared ping thread by aborting it and waiting for it to finish, then nulls the
        /// static field so that the next completed discovery can start a new thread.
        /// </summary>
        public static void DiscoveryDaemonCleanup()
        {
            s_oLog.Debug($"PingDaemon shutdown.");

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
                catch (Exception e)
                {
                    // Failures are written to the console rather than the log, and the field is
                    // nulled in either case.
                    System.Console.WriteLine("failed\n\n" + e.Message);
                }
                m_oPingDaemon = null;
            }
        }

        /// <summary>
        /// lblChecking stands in for the panel's thread when testing InvokeRequired. BeginInvoke
        /// queues the call and returns at once, so the manager is not blocked, and queued events
        /// are handled in the order they were posted.
        /// </summary>
        private void SingletonInstance_InstrumentListChanged(object oSender, InstrumentListChangedEventArgs e)
        {
            if (lblChecking.InvokeRequired)
            {
                lblChecking.BeginInvoke(new HandleInstrumentChangeDelegate(HandleInstrumentChange), new object[] { e } );
            }
            else
            {
                HandleInstrumentChange(e);
            }
        }

        /// <summary>
        /// Releases the designer container, which owns the two HintPanelButtons created with it,
        /// before the base disposal runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Localized texts and combo items are set here, before base.OnLoad. The simulation
        /// handlers become active only once m_bInConstructor is cleared below.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            // Header texts and combo items are loaded before base.OnLoad. The combo receives its
            // items here, so a simulated instrument chosen before this point has no matching
            // entry.
            InitializeLiterals();
            InitializeListBoxes();


            base.OnLoad(e);

            // Align in ToolBar
            btnVerify.Left = grid1.Right - btnVerify.Width;
            btnDiscover.Left = btnVerify.Left - (btnDiscover.Width + 30);
            Width = grid1.Right + 30; // Adding 30 pixels to be aligned with toolbar

            // Both branches clear m_bInConstructor; the -NODISCOVER branch skips only the
            // background color preference.
            if (System.Environment.CommandLine.ToUpper().Contains("-NODISCOVER"))
            {
                m_bInConstructor = false;
                return;
            }

            m_bInConstructor = false;
            // The chained assignment gives the panel and the grid background the same preference
            // color.
            grid1.Properties.BackgroundColor = BackColor = Obsaro.Preferences.StylePreferences.DefaultPanelBackColor;
        }

        /// <summary>
        /// Every layout pass repositions the labels, checkboxes, buttons and simulation group
        /// through LayoutPanel.
        /// </summary>
        protected override void OnLayout(System.Windows.Forms.LayoutEventArgs e)
        {
            base.OnLayout(e);
            LayoutPanel();
        }
        /// <summary>
        /// Does nothing when no transport is checked. Otherwise it disables the controls, hides the
        /// nothing-found label, deselects the row, closes and drops the selected instrument, and
        /// asks the manager to discover. Results arrive through HandleInstrumentChange, which
        /// re-enables the controls when discovery is done.
        /// </summary>
        private void btnDiscover_click(object oSender, EventArgs e)
        {
            if (!chkDiscoverSerial.Checked && !chkDiscoverUSB.Checked && !chkDiscoverLan.Checked && !chkDiscoverBluetooth.Checked)
            {
                return;
            }
            EnableWidgets(false);
            lblNothing.Visible = false;
            grid1.Focus();
            m_oPrevSelectedInstrument = DTAInstrument.SelectedInstrument;
            grid1.SelectRow((-1));
            ClearSelectedInstrument();
            // Blocks the UI thread for one second between closing the selected instrument's
            // channel and starting discovery.
            System.Threading.Thread.Sleep(1000);
            Obsaro.ObsaroTestAssistant.Instrument.InstrumentMgr.SingletonInstance.DiscoverInstruments();
        }

        /// <summary>
        /// Runs VerifyInstrument for the selected row on the UI thread, holding the instrument lock
        /// with InstrumentDiagnosticInProgress set so the ping loop stays out. On failure the
        /// selection is cleared, and EnableWidgets then leaves Verify disabled because no row is
        /// selected.
        /// </summary>
        private void btnVerify_Click(object sender, EventArgs e)
        {
            EnableWidgets(false);

            DTAInstrument.LockInstrument();

            InstrumentDiagnosticInProgress = true;
            if (!VerifyInstrument(grid1.SelectedRow))
            {
                grid1.SelectRow((-1));
                ClearSelectedInstrument();
            }

            InstrumentDiagnosticInProgress = false;


            DTAInstrument.UnlockInstrument();

            EnableWidgets(true);
        }

        /// <summary>
        /// Also called directly by HandleInstrumentChange to auto-select a lone instrument on row
        /// s_ixRow1stInstrument. Clicking a header row deselects. Clicking an instrument row closes
        /// the previous selection, selects that row's instrument, opens its channel, applies the
        /// M7x00 settings, and verifies it. Success makes it the session instrument; failure clears
        /// the selection again.
        /// </summary>
        private void grid1_CellClick(object sender, Syncfusion.Windows.Forms.Grid.GridCellClickEventArgs e)
        {
            // Clicked in header, ignore
            if (e.RowIndex < s_ixRow1stInstrument)
            {
                grid1.SelectRow((-1));
            }
            else
            {
                grid1.SelectRow(e.RowIndex);

                // Runs before LockInstrument is called here because ClearSelectedInstrument takes
                // and releases the lock itself.
                ClearSelectedInstrument();

                DTAInstrument.LockInstrument();

                InstrumentDiagnosticInProgress = true;

                // Example: a click on row 4 selects m_cInstruments[4 − 3] = m_cInstruments[1],
                // which BuildGrid drew on that same row.
                DTAInstrument.SelectedInstrument = m_cInstruments[e.RowIndex - s_ixRow1stInstrument];
            
                s_oLog.Debug(String.Format("  Selecting Instrument: {0}", DTAInstrument.SelectedInstrument.SerialNumber));
                try
                {
                    // An exception while opening the channel or setting up the M7x00 is only
                    // logged; VerifyInstrument still runs and reports the failure.
                    DTAInstrument.SelectedInstrument.Channel.Open();
                    if (DTAInstrument.SelectedInstrument.Capabilities.IsM7x00)
                    {
                        // Longer timeout for the M7X00
                        DTAInstrument.SelectedInstrument.SetChannelReadTimeOut(6000);
                        // Set up hv leads for first time connections
                        DTAInstrument.SelectedInstrument.Capabilities.UserSpecifiedHVLeads = DTAInstrument.SelectedInstrument.Capabilities.CapabilitiesSpecifiedHVLeads;
                        // The HV source starts from what the capabilities report. A leads-capable
                        // unit (2 leads) is switched to tank (1) when the session preference is tank.
                        if((DTAInstrument.SelectedInstrument.Capabilities.CapabilitiesSpecifiedHVLeads == 2) &&
                            (Dta.SessionPreferences.M7100HVSourceMode == EHVMode.HVMode_Tank) )
                        {
                            // Example: capabilities report 2 leads and the preference is tank, so
                            // 1 is used; if capabilities report 1, the value stays 1 whatever the
                            // preference says.
                            DTAInstrument.SelectedInstrument.Capabilities.UserSpecifiedHVLeads = 1;
                        } 
                    }
                }
                catch (Exception ex)
                {
                    // No need to alert, will happen again on next ping.
                    s_oLog.Debug("Exception: " + ex.Message);
                }

                // VerifyInstrument reads the instrument back from the row's hidden Tag, which
                // BuildGrid set to the same object as the list entry used above.
                if (VerifyInstrument(e.RowIndex))
                {
                    // On success the instrument becomes the session instrument, the simulation
                    // combo is synced to its model, and the model is marked changed.
                    DTAInstrument.SetSessionInstrument(DtaDispatcher.Model);
                    // Update simulate panel, 
                    UpdateSimulatedInstrumentSelection();
                    this.NotifyModelChanged(true);
                }
                else
                {
                    grid1.SelectRow((-1));
                    ClearSelectedInstrument();
                }

                InstrumentDiagnosticInProgress = false;

                DTAInstrument.UnlockInstrument();
            }

            // Runs for header clicks too, after the selection has been set or cleared, so tab
            // visibility follows the final selection.
            DtaDispatcher.DtaMainForm.SetInstrumentSpecificTabVisibility(DTAInstrument.SelectedInstrumentType);
            EnableWidgets(true);
        }   // grid1_CellClick()


        private void grid1_CellDoubleClick(object sender, Syncfusion.Windows.Forms.Grid.GridCellClickEventArgs e)
        {
        }

        /// <summary>
        /// A change in grid size moves everything positioned below or beside it.
        /// </summary>
        private void grid1_SizeChanged(object sender, EventArgs e)
        {
            LayoutPanel();
        }

        #region WIdget action handler

        /// <summary>
        /// Both radio buttons raise CheckedChanged on a switch; each handler acts only for the
        /// button becoming checked, and only after construction. Leaving simulation drops the
        /// simulated instrument, sets the tab icon to error when no instruments were discovered and
        /// to success otherwise, and resets the session to the default instrument type. No real
        /// instrument is selected until a row is clicked.
        /// </summary>
        private void rbSimulatOff_CheckedChanged(object sender, EventArgs e)
        {
            if (rbSimulatOff.Checked && !m_bInConstructor)
            {
                // change from simulated in use to prepare to do real things.
                DTAInstrument.SelectedInstrument = null;
                SetInstrumentTabIcon((this.m_cInstruments.Count < 1) ? GeneralImagesHelper.EIkkaCheckmarkImage.Error : GeneralImagesHelper.EIkkaCheckmarkImage.Success);
                EnableWidgets(true);
                DTAInstrument.SetSessionInstrument(DtaDispatcher.Model);
                DtaDispatcher.DtaMainForm.SetInstrumentSpecificTabVisibility(Dta.SessionPreferences.NewSessionDefaultInstrumentType);
                this.NotifyModelChanged(true);
            }
        }

        /// <summary>
        /// Entering simulation clears the grid and list, closes and drops any real selection, and
        /// creates a simulated instrument of the combo's model. If the combo has no selection, the
        /// null item falls to the default case and gives M_UnknownModel. Discovery controls are
        /// disabled while simulating.
        /// </summary>
        private void rbSimulateOn_CheckedChanged(object sender, EventArgs e)
        {
            if (rbSimulateOn.Checked && !m_bInConstructor)
            {
                // change from real use to simulated
                ClearGrid();
                m_cInstruments.Clear();
                ClearSelectedInstrument();
                DTAInstrument.SelectedInstrument = DTAInstrument.CreateSimulatedInstrument(DetermineSimulatedInstrumentType((string)cbSimInstrumentType.SelectedItem));
                SetInstrumentTabIcon(GeneralImagesHelper.EIkkaCheckmarkImage.Warning);
                EnableWidgets(false);
                DTAInstrument.SetSessionInstrument(DtaDispatcher.Model);
                DtaDispatcher.DtaMainForm.SetInstrumentSpecificTabVisibility(DTAInstrument.SelectedInstrumentType);
                this.NotifyModelChanged(true);
            }
        }

        /// <summary>
        /// Maps a combo entry to its model enum, for example "M7100" to M7X00; null or any other
        /// text gives M_UnknownModel.
        /// </summary>
        private EInstrument DetermineSimulatedInstrumentType(string sSelection)
        {
            switch (sSelection) 
            {
                case "M4100": return EInstrument.M4X00;
                case "M7100": return EInstrument.M7X00;
                case "M7200": return EInstrument.M7200; 
                default:      return EInstrument.M_UnknownModel;
            }
        }
        /// <summary>
        /// Search stays enabled while at least one transport is checked; the reset-network box
        /// alone does not count. All five checkbox states are written to the session preferences
        /// and saved on every change.
        /// </summary>
        private void discoveryQualifier_CheckedChanged(object sender, EventArgs e)
        {
            btnDiscover.Enabled = chkDiscoverSerial.Checked || chkDiscoverLan.Checked || chkDiscoverUSB.Checked || chkDiscoverBluetooth.Checked;

            Dta.SessionPreferences.IsDiscoverSerial = chkDiscoverSerial.Checked;
            Dta.SessionPreferences.IsDiscoverUSB = chkDiscoverUSB.Checked;
            Dta.SessionPreferences.IsDiscoverLAN = chkDiscoverLan.Checked;
            Dta.SessionPreferences.IsResetLAN = chkResetNetwork.Checked;
            Dta.SessionPreferences.IsDiscoverBluetooth = chkDiscoverBluetooth.Checked;
            Dta.SessionPreferences.SaveAllRegistrySettings(true);
        }
        /// <summary>
        /// Only while simulating, and after construction, a new simulated instrument of the chosen
        /// model replaces the current one. When UpdateSimulatedInstrumentSelection changes the
        /// index with a real instrument selected, nothing happens here.
        /// </summary>
        private void cbSimInstrumentType_SelectedIndexChanged(object sender, EventArgs e)
        {
            EInstrument eModel = DetermineSimulatedInstrumentType((string)cbSimInstrumentType.SelectedItem);
            if (rbSimulateOn.Checked && !m_bInConstructor)
            {
                DTAInstrument.SelectedInstrument = DTAInstrument.CreateSimulatedInstrument(eModel);
                DTAInstrument.SetSessionInstrument(DtaDispatcher.Model);
                DtaDispatcher.DtaMainForm.SetInstrumentSpecificTabVisibility(DTAInstrument.SelectedInstrumentType);
                this.NotifyModelChanged(true);
            }
        }

#endregion

        /// <summary>
        /// verifies the selected instrument is still connected. Also, does post if it has one and updates the connected instrument's status in the instrument grid accordingly.
        /// If row is less than row1stInstrument, does nothing since no instrument is selected.
        /// </summary>
        /// <param name="row">row of selected instrument in instrument grid</param>
        /// <returns>true if instrument is still connected or false if not. Returns false if row less than row1stInstrument</returns>
        private bool VerifyInstrument(int row)
        {
            // Runs on the UI thread, and both callers hold the instrument lock with
            // InstrumentDiagnosticInProgress set. It writes OK or Fail to the status cell and sets
            // the tab icon from the connection result alone. For an M7x00 it also reads POST,
            // writes a POST log, picks the message set by firmware and may adopt the instrument's
            // line frequency. The return value reflects the connection only, so a connected unit
            // that fails POST returns true and stays selected.
            s_oLog.Debug("VerifyInstrument Started");
            bool bConnected = false;
            bool bPostPassed = false;

            if (row < s_ixRow1stInstrument)
            {
                return false;
            }

            // The hidden column 0 cell of the row supplies the instrument; rows below
            // s_ixRow1stInstrument were rejected above.
            MInstrument oInstrument = (MInstrument)grid1[row, 0].Tag;
            try
            {
                bConnected = oInstrument.VerifyInstrumentStillConnected();

                s_oLog.Debug(String.Format("VerifyInstrument: ConnectedNow({0}) ", bConnected));

                // This status text may be replaced below by the POST failure text.
                grid1[row, CSTATUS].Text = bConnected ? LocalizedStrings.SR.InstM4000_OK : LocalizedStrings.SR.InstM4000_Fail;

                // If the instrument is connected, do POST test if there is one.
                SetInstrumentTabIcon(bConnected ? GeneralImagesHelper.EIkkaCheckmarkImage.Success : GeneralImagesHelper.EIkkaCheckmarkImage.Error);
                if (bConnected)
                {
                    if(oInstrument.HasFrontPanelDisplay())
                    {
                        oInstrument.M7FrontPanelDisplay("Instrument", "Connected");
                    }
                    if(oInstrument.HasCableLEDs())
                    {
                        oInstrument.M7RaceLEDs();
                    }
                    if (oInstrument is M7x00Instrument)
                    {
                        M7x00Instrument oM7 = (M7x00Instrument)oInstrument;
                        // Four modules are reported; GetM7POSTResults fills both arrays. Example:
                        // passes {true, true, false, true} give bAllModulesPassed false, and
                        // results that could not be read count as failed.
                        StringBuilder [] asbModuleText = new StringBuilder[4];
                        bool [] abModulePass = new bool[4];

                        bool bGotPostResults = oM7.GetM7POSTResults(asbModuleText, abModulePass);
                        bool bAllModulesPassed = true;

                        if(bGotPostResults)
                        {
                            for(int i = 0; i < 4; i++)
                            {
                                bAllModulesPassed &= abModulePass[i];
                            }
                        }
                        else
                        {
                            bAllModulesPassed = false;
                        }

                        // Create log file here
                        string sPOSTLogFile = String.Empty;
                        // The log is written after each POST read, pass or fail, to
                        // M7_POST_<serial>.log in the logs folder, which is created if missing.
                        // The file is overwritten, not appended, so it holds only the latest
                        // verify. A failure to write is only logged and does not change the
                        // outcome.
                        try
                        {
                            string sDir = Dta.SessionPreferences.LogsFolder;

                            if (!Directory.Exists(sDir))
                            {
                                Directory.CreateDirectory(sDir);
                            }
                            sPOSTLogFile = Path.Combine(sDir, "M7_POST_" + oInstrument.SerialNumber + ".log");
                            StreamWriter oLog = new StreamWriter(sPOSTLogFile, false);

                            oLog.WriteLine("M7100 POST Results  -  {0} ", DateTime.Now);
                            oLog.WriteLine("Serial Number: {0},  Firmware Revision: {1}", oInstrument.SerialNumber, oInstrument.FirmwareRevision);
                            oLog.WriteLine();
                            if(bGotPostResults)
                            {
                                for(int i = 0; i < 4; i++)
                                {
                                    // The loop index is cast to POSTModule so each section is
                                    // headed by the module name; module text has its bare newlines
                                    // turned into CRLF for the file.
                                    oLog.WriteLine("Module: {0},  PASS: {1}", (POSTModule)i, abModulePass[i]);
                                    oLog.Write(asbModuleText[i].Replace("\n", "\r\n"));
                                    oLog.WriteLine();
                                    oLog.WriteLine();
                                }
                            }
                            else
                            {
                                oLog.WriteLine("Failed to read POST data.");
                            }
                            oLog.Close();
                        }
                        catch(Exception ex)
                        {
                            s_oLog.Debug(String.Format("Unable to create POST results log at {0}.  Exception error:{1}", sPOSTLogFile, ex.Message));
                        }

                        // POST passes only when the results were read and every module passed;
                        // otherwise the status cell turns orange with the POST failure text.
                        if (bGotPostResults && bAllModulesPassed)
                        {
                            bPostPassed = true;
                        }
                        else
                        {
                            grid1[row, CSTATUS].BackColor = System.Drawing.Color.Orange;
                            grid1[row, CSTATUS].TextColor = System.Drawing.Color.Black;
                            grid1[row, CSTATUS].Text = LocalizedStrings.SR.InstM4000_FailPOST;
                        }

                        // The newer M7XXX units can use the streKCRead_MSG_37 exchange to get and set a well as realtime streaming measurements.
                        bool bUseMsg36Msg37 = false;
                        long nFirmwareVersion = VersionStringHelpers.VersionToLong(oInstrument.FirmwareRevision);
                        if (oInstrument.FirmwareMajorRevision == 0)
                        {
                            // if M7100, then 0.0.0.34 has streKCRead_MSG_37 streaming
                            if (nFirmwareVersion >= VersionStringHelpers.VersionToLong("0.0.0.34"))
                            {
                                bUseMsg36Msg37 = true;
                            }
                        }
                        else
                        {
                            // if M7200/M7100, then 1.2.7.4 and greater uses streKCRead_MSG_37 streaming
                            if (nFirmwareVersion >= VersionStringHelpers.VersionToLong("1.2.7.4"))
                            {
                                bUseMsg36Msg37 = true;
                            }
                        }
                        oM7.UseMsg36Msg37 = bUseMsg36Msg37;
                        // No matter what, POST resets the instrument
                        oM7.RebootRequired = oM7.RebootMessageDisplayed = false;

                        //////////////////////////////////////////////////////////////////////////////
                        // If this instrument determined the grid line frequency, then update
                        // the session preferences with that value.
                        if (oM7.InstrumentDeterminedLineFrequency && 
                            (Dta.SessionPreferences.LineFrequency != oM7.StandarizedLineFrequency))
                        {
                            Dta.SessionPreferences.LineFrequency = oM7.StandarizedLineFrequency;
                        }
                    }
                    else //  not a instrument that has post
                    {
                        bPostPassed = true;
                    }                    
                    // Stored on the instrument so that BuildGrid and the ping handling in
                    // HandleInstrumentChange can choose between OK and the POST failure text
                    // later.
                    oInstrument.POST_OK = bPostPassed;

                    // A POST failure shows its dialog and skips the firmware check; firmware
                    // compatibility is checked only after POST passes, and a dialog appears only
                    // for older or newer than preferred firmware.
                    if(bPostPassed == false)
                    {
                        using (FirmwareIssuesDialog dlg = new FirmwareIssuesDialog(DTAInstrument.FirmwareStatus.POST_FAILURE, "", ""))
                        {
                            dlg.StartPosition = FormStartPosition.CenterParent;
                            dlg.ShowDialog(this);
                        }
                    }
                    else
                    {
                        // Check firmware compatibility status
                        DTAInstrument.FirmwareStatus eStatus = DTAInstrument.IsFirmwareCompatibleWithDTA(DTAInstrument.SelectedInstrument);
                        if (eStatus == DTAInstrument.FirmwareStatus.OlderThanPreferredVersion
                          || eStatus == DTAInstrument.FirmwareStatus.NewerThanPreferredVersion)
                        {
                            string fw = DTAInstrument.SelectedInstrument.FirmwareRevision;
                            string dta = BelreLio.AttributesHelper.VersionString;
                            using (FirmwareIssuesDialog dlg = new FirmwareIssuesDialog(eStatus, fw, dta))
                            {
                                dlg.StartPosition = FormStartPosition.CenterParent;
                                dlg.ShowDialog(this);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception is logged and the method returns the connection result reached so
                // far, so a throw after a successful connection check still returns true.
                s_oLog.Debug(String.Format("Exception in VerifyInstrument().  Message:{0}", ex.Message));
            }

            return bConnected;
        }

        #region Moved from HookRules to React Rules

        /// <summary>
        /// Verify needs both bEnable and exactly one selected row; Search needs bEnable and at
        /// least one transport checked; the discovery checkboxes follow bEnable directly. The
        /// simulation group is left untouched.
        /// </summary>
        private void EnableWidgets(bool bEnable)
        {
            bool bInstrumentIsSelected = (grid1.SelectedRows.Count == 1);
            btnVerify.Enabled = bEnable && bInstrumentIsSelected;
            chkResetNetwork.Enabled = chkDiscoverLan.Enabled = chkDiscoverSerial.Enabled = chkDiscoverUSB.Enabled = chkDiscoverBluetooth.Enabled = bEnable;
            btnDiscover.Enabled = bEnable && (chkDiscoverSerial.Checked || chkDiscoverLan.Checked || chkDiscoverUSB.Checked || chkDiscoverBluetooth.Checked);
        }

        /// <summary>
        /// In case the display on the instrument is changed and set, the GUI grid gets updated with the new display change.
        /// </summary>
        private void UpdateLineFrequency()
        {
            // For each instrument that did not determine its line frequency itself, the session
            // preference is copied in when they differ and that row's frequency cell is refreshed.
            // rowIndex advances once per instrument, so it keeps tracking the row; rows are
            // 1-based, so the last valid row equals RowCount.
            int rowIndex = s_ixRow1stInstrument;
            foreach (MInstrument instrument in m_cInstruments)
            {
                if (!instrument.InstrumentDeterminedLineFrequency)
                {
                    if (instrument.StandarizedLineFrequency != Dta.SessionPreferences.LineFrequency)
                    {
                        instrument.StandarizedLineFrequency = Dta.SessionPreferences.LineFrequency;
                        if (rowIndex <= grid1.RowCount)  // if within range
                        {
                            string frequencyLabel = CysaRo.CysaRo.Localizer.EnumString(typeof(ELineFrequency), instrument.StandarizedLineFrequency);
                            grid1[rowIndex, CLINEFREQUENCY].Text = frequencyLabel;
                        }
                    }
                }
                ++rowIndex;
            }
        }
        #endregion React Rules

        /// <summary>
        /// Constructs the grid with the connected instrument information
        /// </summary>
        private void BuildGrid()
        {
            // RowCount becomes the header rows plus one row per instrument; example: 3 instruments
            // give RowCount 2 + 3 = 5, drawn on rows 3 to 5. With no instruments only the headers
            // remain.
            int instrumentCount = m_cInstruments.Count;

            // Update the grid with the results of the discovery
            grid1.RowCount = RHDR2 + instrumentCount;
            if (instrumentCount < 1)
            {
                return;
            }

            int row = s_ixRow1stInstrument;
            foreach (MInstrument instrument in m_cInstruments)
            {
                // Do this to get the popup context menu on the rows.
                grid1.SetBaseStyle(EGridBaseStyle.RoundedLast, GridRangeInfo.Row(row));
                // Save the instrument info object.
                grid1[row, 0].Tag = instrument;

                // Model
                grid1[row, CMODEL].Text = DtaLib.Localizer.EnumString(typeof(Obsaro.DtaInstrument.EInstrument), instrument.InstrumentType);
                // Serial
                grid1[row, CSERNUM].Text = instrument.SerialNumber;
                // Mark Firmware Incompatability
                System.Drawing.Color color = grid1[row, CSERNUM].TextColor;
                System.Drawing.Color backColor = grid1[row, CSERNUM].BackColor;
                DTAInstrument.FirmwareStatus eStatus = DTAInstrument.IsFirmwareCompatibleWithDTA(instrument);
                if (eStatus == DTAInstrument.FirmwareStatus.OlderThanPreferredVersion
                  || eStatus == DTAInstrument.FirmwareStatus.NewerThanPreferredVersion)
                {
                    backColor = System.Drawing.Color.Orange;
                    color = System.Drawing.Color.Black;
                }
                // Firmware version
                grid1[row, CFIRMWARE].BackColor = backColor;
                grid1[row, CFIRMWARE].TextColor = color;
                grid1[row, CFIRMWARE].Text = instrument.FirmwareRevision;

                //Calibration date
                string sFactoryCalDate = LocalizedStrings.SR.InstM4000_NotAvailable;
                // An M7x00 shows factory calibration and recalibration due dates with field
                // calibration not available; other models show factory and field dates with the
                // due date not available. A DateTime.MinValue date shows as an empty string.
                string sFactoryCalDueDate = LocalizedStrings.SR.InstM4000_NotAvailable;
                string sFieldCalDate = LocalizedStrings.SR.InstM4000_NotAvailable;
                if (instrument.Capabilities.IsM7x00)
                {
                    sFactoryCalDate = (instrument.FactoryCalibrationDate != DateTime.MinValue) ? instrument.FactoryCalibrationDate.ToShortDateString() : string.Empty;
                    sFactoryCalDueDate = (instrument.FactoryRecalibrationDueDate != DateTime.MinValue) ? instrument.FactoryRecalibrationDueDate.ToShortDateString() : string.Empty;
                }
                else
                {
                    sFactoryCalDate = (instrument.FactoryCalibrationDate != DateTime.MinValue) ? instrument.FactoryCalibrationDate.ToShortDateString() : string.Empty;
                    sFieldCalDate = (instrument.FieldCalibrationDate != DateTime.MinValue) ? instrument.FieldCalibrationDate.ToShortDateString() : string.Empty;
                }
                grid1[row, CFACTORYCALDATE].Text = sFactoryCalDate;
                grid1[row, CFACTORYCALDUEDATE].Text = sFactoryCalDueDate;
                grid1[row, CFIELDCALDATE].Text = sFieldCalDate;
                // Line Frequency
                string sLineFrequency = string.Empty;
                // Only 50 or 60 Hz is shown; any other enum value leaves the cell blank.
                if ((instrument.StandarizedLineFrequency == ELineFrequency.Hertz50) ||
                    (instrument.StandarizedLineFrequency == ELineFrequency.Hertz60))
                {
                    sLineFrequency = CysaRo.CysaRo.Localizer.EnumString(typeof(ELineFrequency), instrument.StandarizedLineFrequency);
                }

                grid1[row, CLINEFREQUENCY].Text = sLineFrequency;

                // This will show the COMM ports that are in use.
                if (instrument.Channel is MChannelNetwork)
                {
                    grid1[row, CCHANNEL].Text = ((MChannelNetwork)instrument.Channel).IPAddress.ToString();
                }
                else if (instrument.Channel is MChannelSerial)
                {
                    grid1[row, CCHANNEL].Text = ((MChannelSerial)instrument.Channel).CommPort;
                }
                else if (instrument.Channel is MChannelUsb)
                {
                    grid1[row, CCHANNEL].Text = ((MChannelUsb)instrument.Channel).ToString();
                }
                else if (instrument.Channel is MChannelBluetooth)
                {
                    grid1[row, CCHANNEL].Text = ((MChannelBluetooth)instrument.Channel).BTDeviceInfo.DeviceName;
                }

                //This is the status column
                if(instrument.POST_OK)
                {
                    grid1[row, CSTATUS].Text = LocalizedStrings.SR.InstM4000_OK;
                }
                else
                {
                    grid1[row, CSTATUS].BackColor = System.Drawing.Color.Orange;
                    grid1[row, CSTATUS].TextColor = System.Drawing.Color.Black;
                    grid1[row, CSTATUS].Text = LocalizedStrings.SR.InstM4000_FailPOST;
                }
                row++;
            }   // foreach (MInstrument instrument in m_cInstruments)

        }   // private void BuildGrid()


        /// <summary>
        /// formats date in either short date format or if the date is equal to DateTime.MinValue(meaning not defined) then string.Empty.
        /// </summary>
        /// <param name="dateTime">DateTime to be converted to string</param>
        /// <returns>string in format outlined in description.</returns>
        private string FormatDate(System.DateTime dateTime)
        {
            // DateTime.MinValue stands for an unset date here, as in BuildGrid's inline checks.
            if(dateTime == DateTime.MinValue)
            {
                return string.Empty;
            }
            else
            {
                return dateTime.ToShortDateString();
            }
        }

        /// <summary>
        /// Inelegant method of finding row for a given instrument. Usually used to find the
        /// row for the instrument that is selected to show passed/fail status.
        /// </summary>
        /// <param name="instrument">instrument to find in grid</param>
        /// <returns>row index in grid that corresponds to the instrument or -1 if not found.</returns>
        private int FindRowForInstrument(MInstrument instrument)
        {
            // Returns −1 for a null instrument or when the grid has no instrument rows. Otherwise
            // it scans rows 3 through RowCount inclusive and returns the first whose Tag
            // instrument has the same serial number and firmware revision, or −1 if none matches.
            if (instrument == null)
            {
                return (-1);
            }

            if (grid1.RowCount < s_ixRow1stInstrument)
            {
                return (-1);
            }
            for (int row = s_ixRow1stInstrument; row <= grid1.RowCount; row++)
            {
                MInstrument oRowInstrument = (MInstrument)grid1[row, 0].Tag;
                // This is not a unique way to identify a specific instrument
                if (instrument.SerialNumber == oRowInstrument.SerialNumber && instrument.FirmwareRevision == oRowInstrument.FirmwareRevision)
                {
                    return row;
                }
            }
            return (-1);
        }

        #region Threading Controls
        /// <summary>
        /// Delegate types used with BeginInvoke to re-run the matching methods on the UI thread.
        /// </summary>
        private delegate void HandleInstrumentChangeDelegate(InstrumentListChangedEventArgs e);

        private delegate void SetInstrumentTabIconDelegate(GeneralImagesHelper.EIkkaCheckmarkImage eImage);
        /// <summary>
        /// Can be called from any thread: off the main form's thread it re-posts itself there. Any
        /// exception from the cast or the main form call is swallowed.
        /// </summary>
        private void SetInstrumentTabIcon(GeneralImagesHelper.EIkkaCheckmarkImage eImage)
        {
            if (Dispatcher.MainForm.InvokeRequired)
            {
                Dispatcher.MainForm.BeginInvoke(new SetInstrumentTabIconDelegate(SetInstrumentTabIcon), new object[] { eImage });
            }
            else
            {
                try
                {
                    ((DtaMainForm)Dispatcher.MainForm).SetInstrumentTabIcon(eImage);
                }
                catch { }               
            }            
        }
        #endregion Threading Controls


        #region Private data manip methods

        /// <summary>
        /// Sets up the results grid's attributes and layout parameters
        /// </summary>
        private void InitializeGrid()
        {
            // Row 0 and column 0 are hidden, and column 0 keeps only the instrument Tags. RowCount
            // drops to the two header rows, replacing the designer's 5, and single-row selection
            // uses column 1 as its marker.
            grid1.BeginUpdate();
            grid1.HideRows[0] = grid1.HideCols[0] = true;
            grid1.UseNewLayoutApproach = true;
            grid1.RowCount = RHDR2; // The two row headers have to be put up or else things get funny.
            grid1.RowSelectionMode = EGridRowSelectionMode.Single;
            grid1.MarkerColumn = CSELECTED;

            grid1.EndUpdate(true);
        }

        private void InitializeLiterals()
        {
            // Localized strings replace the designer's placeholder texts for the banner, headers,
            // buttons, labels and checkboxes; the checking label starts empty and is filled by
            // testing events.
            grid1[RBANNER, CBANNER].Text = LocalizedStrings.SR.InstM4000_Available;
            grid1[RHDR2, CSERNUM].Text = LocalizedStrings.SR.InstM4000_SN;
            grid1[RHDR2, CMODEL].Text = LocalizedStrings.SR.InstM4000_Model;
            grid1[RHDR2, CFIRMWARE].Text = LocalizedStrings.SR.InstM4000_Firmware;
            grid1[RHDR2, CFACTORYCALDATE].Text = LocalizedStrings.SR.InstM4000_FactoryCalibrationDate;
            grid1[RHDR2, CFACTORYCALDUEDATE].Text = LocalizedStrings.SR.InstM4000_FactoryRecalibrationDueDate;
            grid1[RHDR2, CFIELDCALDATE].Text = LocalizedStrings.SR.InstM4000_FieldCalibrationDate;
            grid1[RHDR2, CLINEFREQUENCY].Text = LocalizedStrings.SR.TestAdmin_LineFrequency;
            grid1[RHDR2, CCHANNEL].Text = LocalizedStrings.SR.InstM4000_Channel;
            grid1[RHDR2, CSTATUS].Text = LocalizedStrings.SR.InstM4000_Status;
            gbSimulate.Text = LocalizedStrings.SR.InstM4000_GBTitle;
            rbSimulatOff.Text = LocalizedStrings.SR.InstM4000_SimulateNo;
            rbSimulateOn.Text = LocalizedStrings.SR.InstM4000_SimulateYes;
            lblNothing.Text = LocalizedStrings.SR.InstM4000_NoInstrumentsIdentified;
            lblSearching.Text = LocalizedStrings.SR.InstM4000_SearchingForInstruments;
            btnDiscover.Text = LocalizedStrings.SR.InstM4000_Search;
            btnVerify.Text=LocalizedStrings.SR.InstM4000_VerifyBtn;
            chkDiscoverSerial.Text = LocalizedStrings.SR.InstM4000_DoSerial;
            chkDiscoverUSB.Text = LocalizedStrings.SR.InstM4000_DoUSB;
            chkDiscoverLan.Text = LocalizedStrings.SR.InstM4000_DoLan;
            chkResetNetwork.Text = LocalizedStrings.SR.InstM4000_ResetWarn;
            chkDiscoverBluetooth.Text = LocalizedStrings.SR.InstM4000_DoBluetooth;

            lblChecking.Text = string.Empty;
        }

        private void InitializeListBoxes()
        {
            // Adds the model names to the simulation combo; as a DropDownList it only accepts
            // these entries.
            cbSimInstrumentType.Items.AddRange(asInstrumentTypes);
        }

        private void ClearGrid()
        {
            // Deselects before truncating to the header rows; the instrument Tags go with the
            // removed rows. m_cInstruments is not touched here, and callers clear it themselves.
            grid1.SelectRow((-1));
            grid1.RowCount = RHDR2;
        }
        /// <summary>
        /// Update selection of whether instrumnt is simulated or not.
        /// </summary>
        private void UpdateSimulatedInstrumentSelection()
        {
            // If it's an instrument update the selected instrument
            string sModel = "M4100";
            // Any selection that is not an M7x00, null included, maps to "M4100"; an M7x00 uses
            // its capabilities' type string. If FindStringExact finds no entry it returns −1,
            // which clears the combo selection. Changing the index raises
            // cbSimInstrumentType_SelectedIndexChanged, which acts only while simulating.
            if (DTAInstrument.SelectedInstrument is M7x00Instrument)
            {
                sModel = DTAInstrument.SelectedInstrument.Capabilities.InstrumentType;
            }
            
            cbSimInstrumentType.SelectedIndex = cbSimInstrumentType.FindStringExact(sModel);
            
        }
        #endregion

        #region ICellChangeListener implementation

        /// <summary>
        /// Method from (ICellChangeListener Interface)
        /// </summary>
        public void CellChanged(BoundGrid oSrcGrid, int ixRow, int ixColumn, object oDataSource, string sDataMember, object oTag, object oNewValue, object oOldValue)
        {
            // Every cell edit is reported as a model change with false, whatever the cell or
            // value.
            this.NotifyModelChanged(false);
        }
        #endregion ICellChangeListener

        #region MInstrumentPanel Implementation

        /// <summary>
        /// Invoked when the instrument manager reports a ping, a test, a found instrument
        /// or a change of the discovery state.
        /// </summary>
        /// <param name="e">arguments of the instrument list change</param>
        private void HandleInstrumentChange(InstrumentListChangedEventArgs e)
        {
            // Runs on the UI thread. Ping and testing events are handled and returned from first;
            // any other event may combine clear-all, found, busy and done flags, which are
            // processed in that order.
            if (e.IsPinged)
            {
                // Connected pings show OK or the POST failure text according to the instrument's
                // POST_OK, with a success icon.
                int nRow = FindRowForInstrument(e.Instrument);
                if (e.ConnectStatus == EConnectStatus.Connected)
                {
                    if (e.Instrument.POST_OK)
                    {
                        grid1[nRow, CSTATUS].Text = LocalizedStrings.SR.InstM4000_OK;
                    }
                    else
                    {
                        grid1[nRow, CSTATUS].BackColor = System.Drawing.Color.Orange;
                        grid1[nRow, CSTATUS].TextColor = System.Drawing.Color.Black;
                        grid1[nRow, CSTATUS].Text = LocalizedStrings.SR.InstM4000_FailPOST;
                    }
                    SetInstrumentTabIcon(GeneralImagesHelper.EIkkaCheckmarkImage.Success);
                    return;
                }

                // Not connected pings show Fail with an error icon. When the selection is an M7x00
                // that needs a reboot, the status becomes the power cycle text and the message box
                // appears once. RebootMessageDisplayed then makes the ping loop skip the unit
                // until a successful verify clears it.
                grid1[nRow, CSTATUS].Text = LocalizedStrings.SR.InstM4000_Fail;
                SetInstrumentTabIcon(GeneralImagesHelper.EIkkaCheckmarkImage.Error);
                if (DTAInstrument.SelectedInstrument == null)
                {
                    return;
                }
                // An M7x00 that needs a power cycle tells the user once
                if (DTAInstrument.SelectedInstrument.Capabilities.IsM7x00 && ((M7x00Instrument)DTAInstrument.SelectedInstrument).RebootRequired)
                {
                    grid1[nRow, CSTATUS].Text = LocalizedStrings.SR.InstM4000_PowerCycleRequired;
                    if (!((M7x00Instrument)DTAInstrument.SelectedInstrument).RebootMessageDisplayed)
                    {
                        ((M7x00Instrument)DTAInstrument.SelectedInstrument).RebootMessageDisplayed = true;
                        MessageBox.Show(this, LocalizedStrings.SR.COMSG_RESTART, LocalizedStrings.SR.InstM4000_PowerCycleRequired, MessageBoxButtons.OK);
                    }
                }
                return;
            }

            if (e.IsTesting)
            {
                if (e.Instrument != null)
                {
                    // Shows "Testing: " followed by the endpoint being probed, for example the
                    // serial port name or the IP address.
                    string sChecking = LocalizedStrings.SR.InstM4000_Testing + ": ";
                    if (e.Instrument.Channel is MChannelSerial)
                    {
                        sChecking += ((MChannelSerial)e.Instrument.Channel).CommPort;
                    }
                    else if (e.Instrument.Channel is MChannelNetwork)
                    {
                        sChecking += ((MChannelNetwork)e.Instrument.Channel).IPAddress.ToString();
                    }
                    else if (e.Instrument.Channel is MChannelUsb)
                    {
                        sChecking += ((MChannelUsb)e.Instrument.Channel).ToString();
                    }
                    else if (e.Instrument.Channel is MChannelBluetooth)
                    {
                        sChecking += ((MChannelBluetooth)e.Instrument.Channel).BTDeviceInfo.DeviceName;
                    }
                    lblChecking.Text = sChecking;
                }
                return;
            }

            if (e.ClearAll)
            {
                // Clear-all empties the list, closes and drops the current selection, and
                // truncates the grid to its headers.
                m_cInstruments.Clear();
                if (DTAInstrument.SelectedInstrument != null)
                {
                    DTAInstrument.SelectedInstrument.Channel.Close();
                    DTAInstrument.SelectedInstrument = null;
                }
                ClearGrid();
                EnableWidgets(false);
            }

            if (e.Instrument != null && e.IsFound)
            {
                // Found instruments are appended in event order, which becomes their row order in
                // BuildGrid.
                m_cInstruments.Add(e.Instrument);
            }

            if (e.DiscoveryBusy)
            {
                // While busy, the searching labels come forward, controls are disabled, the cursor
                // waits, and m_bDiscoveryInProgress pauses the ping loop.
                lblNothing.Visible = false;
                lblChecking.Text = string.Empty;
                lblSearching.Visible = lblChecking.Visible = true;
                lblSearching.BringToFront();
                lblChecking.BringToFront();
                EnableWidgets(false);
                this.Cursor = Cursors.WaitCursor;
                SetInstrumentTabIcon(GeneralImagesHelper.EIkkaCheckmarkImage.Discovery);
                m_bDiscoveryInProgress = true;
            }

            // Events without the done flag stop here; the grid is built only once discovery
            // finishes.
            if (!e.DiscoveryDone)
            {
                return;
            }

            lblChecking.Visible = lblSearching.Visible = false;
            EnableWidgets(true);
            // Unchecking reset-network raises the shared checkbox handler, which saves IsResetLAN
            // as false so the reset is not repeated on the next search.
            chkResetNetwork.Checked = false;
            this.Cursor = Cursors.Default;
            // With nothing found, the icon is a warning when a simulated instrument is selected
            // and an error otherwise. The selected instrument's channel is closed and the
            // selection dropped in either case.
            if (m_cInstruments.Count < 1)
            {
                lblNothing.Visible = true;
                bool bSimSelected = (DTAInstrument.SelectedInstrument != null) ? DTAInstrument.SelectedInstrument.IsSimulated : false;
                SetInstrumentTabIcon(bSimSelected ? GeneralImagesHelper.EIkkaCheckmarkImage.Warning : GeneralImagesHelper.EIkkaCheckmarkImage.Error);
                // Nothing found for non-simulated, remove the selected instrument.
                if (DTAInstrument.SelectedInstrument != null)
                {
                    DTAInstrument.SelectedInstrument.Channel.Close();
                    DTAInstrument.SelectedInstrument = null;
                }
            }
            else
            {
                BuildGrid();
                // With auto-selection on and exactly one instrument, a synthetic click on row 3,
                // column 0 runs the full select-and-verify path of grid1_CellClick.
                if (Dta.SessionPreferences.AutoInstrumentSelection && m_cInstruments.Count == 1)
                {
                    GridCellClickEventArgs e1 = new GridCellClickEventArgs(s_ixRow1stInstrument, 0, null, false);
                    grid1_CellClick(this, e1);
                }
                EnableWidgets(true);
                // The icon reports success only when a row ended up selected, for example after
                // the auto-selection above succeeded.
                if (grid1.SelectedRow >= s_ixRow1stInstrument && m_cInstruments.Count > 0)
                {
                    SetInstrumentTabIcon(GeneralImagesHelper.EIkkaCheckmarkImage.Success);
                }
                else
                {
                    SetInstrumentTabIcon(GeneralImagesHelper.EIkkaCheckmarkImage.Error);
                }

                if (m_cInstruments.Count > 0 && m_oPingDaemon == null)
                {
                    // Started at most once while the static field is null; it runs below normal
                    // priority and as a background thread, so it does not keep the process alive.
                    m_oPingDaemon = new System.Threading.Thread(new System.Threading.ThreadStart(PingDaemon));
                    m_oPingDaemon.Priority = System.Threading.ThreadPriority.BelowNormal;
                    m_oPingDaemon.Name = "Ping Daemon";
                    m_oPingDaemon.IsBackground = true;
                    m_oPingDaemon.Start();
                }
            }
            // Cleared only after the grid and selection are settled, letting the ping loop resume
            // on its next pass.
            m_bDiscoveryInProgress = false;
            this.NotifyModelChanged(true);
        }
        #endregion MInstrumentPanel Implementation

        private void LayoutPanel()
        {
            // Positions controls relative to the grid. The labels sit 10 pixels below the grid,
            // the checkboxes stack 10 pixels apart with reset-network indented 20 pixels under
            // LAN, and the buttons sit 15 pixels under the last checkbox. Example with the
            // designer sizes: grid at 13, 1044 wide, and 202-pixel buttons give Discover at 13 +
            // (1044 − 424) / 2 = 323 and Verify at 525 + 20 = 545.
            SuspendLayout();

            // Horizontally, align the panel with the start of the grid
            int gridLeft = grid1.ColWidthEntries[0].Width;

            // Align status labels
            lblSearching.Top = lblNothing.Top = grid1.Bottom + 10;
            lblChecking.Top = lblSearching.Bottom + 5;
            lblSearching.Left = lblNothing.Left = lblChecking.Left = gridLeft;

            // Stack the checkboxes vertically
            chkDiscoverSerial.Left = chkDiscoverUSB.Left = chkDiscoverLan.Left = chkDiscoverBluetooth.Left = gridLeft;
            chkResetNetwork.Left = chkDiscoverLan.Left + 20;
            chkDiscoverSerial.Top = lblChecking.Bottom + 10;
            chkDiscoverUSB.Top = chkDiscoverSerial.Bottom + 10;
            chkDiscoverLan.Top = chkDiscoverUSB.Bottom + 10;
            chkResetNetwork.Top = chkDiscoverLan.Bottom + 10;
            chkDiscoverBluetooth.Top = chkResetNetwork.Bottom + 10;

            int finalTop = chkDiscoverBluetooth.Bottom + 15;
            // Vertically center
            btnVerify.Top = btnDiscover.Top = finalTop;
            btnDiscover.Left = grid1.Left + (grid1.Width - (btnDiscover.Width + 20 + btnVerify.Width)) / 2;
            // Spaced apart
            btnVerify.Left = btnDiscover.Right + 20;
            gbSimulate.Top = btnDiscover.Bottom + 10;
            gbSimulate.Left = gridLeft;

            // Passing false avoids forcing another layout pass, which would re-enter OnLayout and
            // run this method again.
            ResumeLayout(false);
        }

        /// <summary>
        /// Designer setup: it creates the controls, a banner covered range over row 1, columns 2 to
        /// 10, placeholder texts and a 5-row grid that InitializeGrid trims. The discovery
        /// checkboxes default to checked until the constructor loads preferences. The simulation
        /// radio handlers are attached here, earlier than the others, so m_bInConstructor guards
        /// them during construction.
        /// </summary>
        private void InitializeComponent()
        {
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
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle11 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle12 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle13 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            this.components = new System.ComponentModel.Container();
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
            this.chkDiscoverUSB = new System.Windows.Forms.CheckBox();
            this.chkDiscoverBluetooth = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.grid1)).BeginInit();
            this.gbSimulate.SuspendLayout();
            this.SuspendLayout();
            // 
            // grid1
            // 
            this.grid1.ActivateCurrentCellBehavior = Syncfusion.Windows.Forms.Grid.GridCellActivateAction.ResumeCellNavigation;
            this.grid1.ClickedOnDisabledCellBehavior = Syncfusion.Windows.Forms.Grid.GridClickedOnDisabledCellBehavior.IgnoreAndKeepSelectedCell;
            this.grid1.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(1, 25),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(5, 116),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(7, 107),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(8, 81),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(9, 129),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(10, 146)});
            this.grid1.CoveredRanges.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeInfo[] {
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 2, 1, 10)});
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
            gridRangeStyle6.StyleInfo.Text = "$Factory Calibration Date";
            gridRangeStyle7.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 6);
            gridRangeStyle7.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle7.StyleInfo.Text = "$Factory Recalibration Due Date";
            gridRangeStyle8.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 7);
            gridRangeStyle8.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle8.StyleInfo.Text = "$Field Calibration Date";
            gridRangeStyle9.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 8);
            gridRangeStyle9.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle9.StyleInfo.Text = "$Line Frequency";
            gridRangeStyle10.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 9);
            gridRangeStyle10.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle10.StyleInfo.Text = "$Channel";
            gridRangeStyle11.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 10);
            gridRangeStyle11.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle11.StyleInfo.Text = "$Status";
            gridRangeStyle12.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 9);
            gridRangeStyle12.StyleInfo.Text = "\\Device\\USBPDO-6";
            gridRangeStyle13.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 10);
            gridRangeStyle13.StyleInfo.Text = "$Power On Self Test failure";
            this.grid1.RangeStyles.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeStyle[] {
            gridRangeStyle1,
            gridRangeStyle2,
            gridRangeStyle3,
            gridRangeStyle4,
            gridRangeStyle5,
            gridRangeStyle6,
            gridRangeStyle7,
            gridRangeStyle8,
            gridRangeStyle9,
            gridRangeStyle10,
            gridRangeStyle11,
            gridRangeStyle12,
            gridRangeStyle13});
            this.grid1.ResizeColsBehavior = ((Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior)(((Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.InsideGrid | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.OutlineHeaders) 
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
            // btnDiscover
            // 
            this.btnDiscover.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(228)))), ((int)(((byte)(250)))));
            this.btnDiscover.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDiscover.ForeColor = System.Drawing.Color.DarkBlue;
            this.btnDiscover.Location = new System.Drawing.Point(175, 216);
            this.btnDiscover.Name = "btnDiscover";
            this.btnDiscover.Size = new System.Drawing.Size(202, 28);
            this.btnDiscover.TabIndex = 1;
            this.btnDiscover.Text = "$Search for Instruments";
            this.btnDiscover.UseVisualStyleBackColor = true;
            // 
            // btnVerify
            // 
            this.btnVerify.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(228)))), ((int)(((byte)(250)))));
            this.btnVerify.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnVerify.ForeColor = System.Drawing.Color.DarkBlue;
            this.btnVerify.Location = new System.Drawing.Point(405, 216);
            this.btnVerify.Name = "btnVerify";
            this.btnVerify.Size = new System.Drawing.Size(202, 28);
            this.btnVerify.TabIndex = 2;
            this.btnVerify.Text = "$Verify Connection";
            this.btnVerify.UseVisualStyleBackColor = true;
            // 
            // lblNothing
            // 
            this.lblNothing.BackColor = System.Drawing.Color.Yellow;
            this.lblNothing.Font = new System.Drawing.Font("Tahoma", 14.25743F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNothing.ForeColor = System.Drawing.Color.Black;
            this.lblNothing.Location = new System.Drawing.Point(79, 270);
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
            this.lblSearching.Location = new System.Drawing.Point(79, 310);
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
            this.lblChecking.Location = new System.Drawing.Point(79, 349);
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
            this.chkDiscoverSerial.Location = new System.Drawing.Point(69, 388);
            this.chkDiscoverSerial.Name = "chkDiscoverSerial";
            this.chkDiscoverSerial.Size = new System.Drawing.Size(239, 17);
            this.chkDiscoverSerial.TabIndex = 8;
            this.chkDiscoverSerial.Text = "$Search for serial port-connected instruments";
            this.chkDiscoverSerial.UseVisualStyleBackColor = true;
            // 
            // chkDiscoverUSB
            // 
            this.chkDiscoverUSB.AutoSize = true;
            this.chkDiscoverUSB.Checked = true;
            this.chkDiscoverUSB.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkDiscoverUSB.Location = new System.Drawing.Point(69, 418);
            this.chkDiscoverUSB.Name = "chkDiscoverUSB";
            this.chkDiscoverUSB.Size = new System.Drawing.Size(216, 17);
            this.chkDiscoverUSB.TabIndex = 10;
            this.chkDiscoverUSB.Text = "$Search for USB connected instruments";
            this.chkDiscoverUSB.UseVisualStyleBackColor = true;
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
            // MInstrumentPanel
            // 
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.Controls.Add(this.chkDiscoverBluetooth);
            this.Controls.Add(this.chkDiscoverUSB);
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
            this.Name = "MInstrumentPanel";
            this.Size = new System.Drawing.Size(1049, 759);
            this.Controls.SetChildIndex(this.grid1, 0);
            this.Controls.SetChildIndex(this.btnDiscover, 0);
            this.Controls.SetChildIndex(this.btnVerify, 0);
            this.Controls.SetChildIndex(this.lblNothing, 0);
            this.Controls.SetChildIndex(this.lblSearching, 0);
            this.Controls.SetChildIndex(this.lblChecking, 0);
            this.Controls.SetChildIndex(this.gbSimulate, 0);
            this.Controls.SetChildIndex(this.chkDiscoverLan, 0);
            this.Controls.SetChildIndex(this.chkDiscoverSerial, 0);
            this.Controls.SetChildIndex(this.chkResetNetwork, 0);
            this.Controls.SetChildIndex(this.chkDiscoverUSB, 0);
            this.Controls.SetChildIndex(this.chkDiscoverBluetooth, 0);
            ((System.ComponentModel.ISupportInitialize)(this.grid1)).EndInit();
            this.gbSimulate.ResumeLayout(false);
            this.gbSimulate.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        public override void OnActivated()
        {
            // Each activation refreshes the line frequency cells and the simulation combo. For a
            // selected USB instrument shown in the grid, with no diagnostic running, it verifies
            // the connection under the lock. If that fails, it closes the channel, waits a second,
            // reopens it, clears the timeout flag, sets the 6000 read timeout and verifies again.
            // A second failure clears the selection; success marks the model changed.
            base.OnActivated();
            // If the display setting changed on the instrument, this ensures that it gets shown
            // This also updates the display change on the instruments with the M7Dkit if changed,but will not get the panel(abstract/M7)
            UpdateLineFrequency();
            // Same as above for simulator type
            UpdateSimulatedInstrumentSelection();
            if (DTAInstrument.SelectedInstrument == null)
            {
                return;
            }
            if(InstrumentDiagnosticInProgress)
            {
                return;
            }
            // A simulated selection has no grid row, so the lookup returns −1 and the method stops
            // here.
            int nRow = FindRowForInstrument(DTAInstrument.SelectedInstrument);
            if (nRow < s_ixRow1stInstrument) 
            {
                return;
            }
            // To get around Syncfusion USB issues for IXB2 -
            // See if the USB selected instrument is still connected. POST will lock-up the selected instrument
            // if already disconnected. Need to disconnect and reconnect.
            if (DTAInstrument.SelectedInstrument.Channel is MChannelUsb)
            {
                MInstrument oInstrument = (MInstrument)grid1[nRow, 0].Tag;
                bool bConnected = false;
                InstrumentDiagnosticInProgress = true;
                try
                {
                    // The lock is taken inside the first try, and the finally of the second try
                    // releases it and clears the diagnostic flag even if the first verify threw.
                    DTAInstrument.LockInstrument();
                    bConnected = oInstrument.VerifyInstrumentStillConnected();
                }
                catch (Exception e1)
                {
                    s_oLog.Debug(String.Format("Exception in MInstrumentPanel:OnActivated(), VerifyInstrumentStillConnected(), Msg:{0}", e1.Message));
                }
                try
                {
                    if (!bConnected)
                    {
                        MChannelUsb oChannel = (MChannelUsb)DTAInstrument.SelectedInstrument.Channel;
                        oChannel.Close();
                        System.Threading.Thread.Sleep(1000);
                        oChannel.Open();
                        oChannel.ReadTimeOutFlagged = false;
                        oChannel.SetReadTimeOut(6000);
                        // Call verify again. Don't overhandle, if not connected now it will be discovered as such.
                        bConnected = oInstrument.VerifyInstrumentStillConnected();
                    }
                }
                catch (Exception e2)
                {
                    s_oLog.Debug(String.Format("Exception in MInstrumentPanel:OnActivated(), Close-Open, Msg:{0}", e2.Message));
                }
                finally
                {
                    DTAInstrument.UnlockInstrument();
                    InstrumentDiagnosticInProgress = false;
                }
                if (!bConnected)
                {
                    grid1.SelectRow((-1));
                    ClearSelectedInstrument();
                }
                else
                {
                    this.NotifyModelChanged(true);
                }
            }
        }

        private void ClearSelectedInstrument()
        {
            // Under the instrument lock, a real instrument's channel is closed only when it is
            // Opened, and close errors are swallowed. The finally block nulls the selection even
            // if Close throws; a simulated instrument is dropped without closing.
            s_oLog.Debug(String.Format("ClearSelectedInstrument().  SelectedInstrument is {0}", (DTAInstrument.SelectedInstrument == null)?"null":"not null"));
            DTAInstrument.LockInstrument();
            if (DTAInstrument.SelectedInstrument != null)
            {
                try
                {
                    if (!DTAInstrument.SelectedInstrument.IsSimulated)
                    {
                        if (DTAInstrument.SelectedInstrument.Channel.CurrentChannelState == MChannelBase.ChannelState.Opened)
                        {
                            DTAInstrument.SelectedInstrument.Channel.Close();
                        }
                    }
                }
                catch
                {
                }
                finally
                {
                    DTAInstrument.SelectedInstrument = null;
                }
            }
            DTAInstrument.UnlockInstrument();
        }
    }
}
