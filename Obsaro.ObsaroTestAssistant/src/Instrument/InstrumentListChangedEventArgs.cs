using System;

namespace Obsaro.ObsaroTestAssistant.Instrument
{
    public delegate void InstrumentListChangedEventHandler(object oSender, InstrumentListChangedEventArgs e);

    /// <summary>
    /// EventArgs class for instrument list event.  This incudes the instrument
    /// and the status
    /// </summary>
    public class InstrumentListChangedEventArgs : EventArgs
    {
        /// <summary>
        /// instrument
        /// </summary>
        private Obsaro.DtaInstrument.MInstrument m_oInstrument;

        /// <summary>
        /// connect status
        /// </summary>
        private EConnectStatus m_eConnectStatus;

        /// <summary>
        /// flag to clear all
        /// </summary>
        private bool m_bClearAll;

        /// <summary>
        /// mark status for DiscoveryDaemon
        /// </summary>
        private bool m_bDiscoveryBusy;

        /// <summary>
        /// DiscoveryDone for DiscoveryDaemon
        /// </summary>
        private bool m_bDiscoveryDone;

        /// <summary>
        /// used to mark as found when reconnecting to instrument by id
        /// </summary>
        private bool m_bIsFound;

        /// <summary>
        /// used to mark that the daemon has pinged this instrument
        /// </summary>
        private bool m_bIsPingDaemon;

        /// <summary>
        /// read only property for Instrument
        /// </summary>
        public Obsaro.DtaInstrument.MInstrument Instrument
        {
            get { return this.m_oInstrument; }
        }

        /// <summary>
        /// read write property for ConnectStatus
        /// </summary>
        public EConnectStatus ConnectStatus
        {
            get { return this.m_eConnectStatus; }
            set { this.m_eConnectStatus = value; }
        }

        /// <summary>
        /// read/write property for ClearAll
        /// </summary>
        public bool ClearAll
        {
            // Carries a request to clear the whole list, so Instrument may not be the only thing a
            // listener acts on.
            get { return this.m_bClearAll;}
            set { this.m_bClearAll = value; }
        }

        /// <summary>
        /// read/write property for DiscoveryBusy
        /// </summary>
        public bool DiscoveryBusy
        {
            get { return this.m_bDiscoveryBusy; }
            set { this.m_bDiscoveryBusy = value; }
        }

        /// <summary>
        /// read/write property for DiscoveryDone
        /// </summary>
        public bool DiscoveryDone
        {
            // DiscoveryBusy and DiscoveryDone are set independently; nothing here stops both being
            // true or both false.
            get { return this.m_bDiscoveryDone; }
            set { this.m_bDiscoveryDone = value; }
        }

        /// <summary>
        /// read/write property for IsFound
        /// </summary>
        public bool IsFound
        {
            get { return this.m_bIsFound; }
            set { this.m_bIsFound = value; }
        }

        /// <summary>
        /// read/write property for IsPinged
        /// </summary>
        public bool IsPinged
        {
            // Backed by m_bIsPingDaemon, so the public name differs from the field name.
            get { return this.m_bIsPingDaemon; }
            set { this.m_bIsPingDaemon = value; }
        }

        /// <summary>
        /// read only special property to determine whether this instrument is getting tested or not
        /// </summary>
        public bool IsTesting
        {
            // Derived from ConnectStatus rather than stored, so it always agrees with the current
            // status; setting ConnectStatus to Testing turns this on and any other value turns it
            // off.
            get { return this.m_eConnectStatus == EConnectStatus.Testing; }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="oInstrument">instrument</param>
        public InstrumentListChangedEventArgs(Obsaro.DtaInstrument.MInstrument oInstrument)
        {
            // Stored as given with no null check, and Instrument has no setter, so the instrument
            // is fixed once the args are built; ConnectStatus and all flags start at their
            // defaults (default EConnectStatus value, false) until a sender sets them.
            m_oInstrument = oInstrument;
        }
    }
}
