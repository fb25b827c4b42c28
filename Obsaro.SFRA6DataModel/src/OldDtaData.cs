/*
 * Reads a legacy test-session element and builds a DtaSession from it. The element carries date,
 * time, place and note attributes, plus one child element for each kind of apparatus.
 * ConvertObject chooses the apparatus to convert from obsaro_data.ApparatusType, so that value
 * must be set before the call; the other apparatus records are read but not converted. The
 * session's creation, first-test and last-test times all come from the same test date and time
 * strings, and the UTC offset and time zone are derived from those strings too.
 */
using System.Xml.Serialization;
using Obsaro.IO;

namespace Obsaro.SFRA6DataModel
{
    /// <summary>
    /// Legacy test session; holds one record for each apparatus kind, and only the one matching
    /// obsaro_data.ApparatusType is converted.
    /// </summary>
    public class OldDtaData : Convertible<DtaSession>
    {
        /// <summary>
        /// Fills the session in a fixed order: text fields, then the apparatus, then the times.
        /// Each apparatus getter returns a record that the field initializers already created, so
        /// the chosen ConvertObject call has an object to work on even when the file has no
        /// matching child element.
        /// </summary>
        public override DtaSession ConvertObject()
        {
            // The session is built for the apparatus type held by obsaro_data, not for whichever
            // apparatus element the file actually contains.
            DtaSession session = new DtaSession(obsaro_data.ApparatusType);
            session.Location = m_sLocation;
            session.Division = m_sDivision;
            session.Company = m_sCompany;
            session.CCTDesignation = m_sCCTDesignation;
            session.SessionNote = m_sNote;
            // There is no default branch, so an apparatus type missing from these cases leaves
            // session.Apparatus as the DtaSession constructor set it.
            switch (obsaro_data.ApparatusType)
            {
                case EApparatus.TwoWindingTransformer: session.Apparatus = TwoWindingTransformer.ConvertObject(); break;
                case EApparatus.DryTypeTransformer: session.Apparatus = DryTypeTransformer.ConvertObject(); break;
                case EApparatus.ThreeWindingTransformer: session.Apparatus = ThreeWindingTransformer.ConvertObject(); break;
                case EApparatus.CurrentTransformer: session.Apparatus = CurrentTransformer.ConvertObject(); break;
                case EApparatus.PotentialTransformer: session.Apparatus = PotentialTransformer.ConvertObject(); break;
                case EApparatus.SurgeArrester: session.Apparatus = SurgeArrester.ConvertObject(); break;
                // The CCPD and coupling capacitor types map to the coupling capacitor record.
                case EApparatus.CouplingCapacitor:
                case EApparatus.CCPD: session.Apparatus = CouplingCapacitor.ConvertObject(); break;
                case EApparatus.AutotransformerWithoutTertiary: session.Apparatus = AutoTransformerNoTertiary.ConvertObject(); break;
                case EApparatus.AutotransformerWithTertiary: session.Apparatus = AutoTransformerWithTertiary.ConvertObject(); break;
                case EApparatus.CablesAndTerminations: session.Apparatus = CablesAndTerminations.ConvertObject(); break;
                case EApparatus.Miscellaneous: session.Apparatus = Miscellaneous.ConvertObject(); break;
                case EApparatus.Reactor: session.Apparatus = Reactor.ConvertObject(); break;
                case EApparatus.SpareBushing: session.Apparatus = SpareBushing.ConvertObject(); break;
                case EApparatus.VoltageRegulator: session.Apparatus = VoltageRegulator.ConvertObject(); break;
            }
            // Both strings are parsed together into one UTC instant. A date or time attribute
            // absent from the file reaches the helper as string.Empty, because the fields start
            // that way.
            session.SessionCreatedDate_UTC = ConvertDateStrings_To_DateTime_UTC(m_sTestDate, m_sTestTime);
            // The element has only one test_date and test_time pair, so the first and last test
            // dates are copied from the creation date and all three end up equal.
            session.FirstTestDate_UTC = session.SessionCreatedDate_UTC;
            session.LastTestDate_UTC = session.SessionCreatedDate_UTC;
            // The current zone is read first and passed by reference, so the offset helper starts
            // from the session's existing zone and may replace it. The possibly updated value is
            // then written back to the session.
            string timeZone = session.CurrentTimeZone;
            session.UTCOffsetMinutes = ConvertDateString_To_UTCOffsetMinutes(m_sTestDate, m_sTestTime, ref timeZone);
            session.CurrentTimeZone = timeZone;

            return session;
        }

        public override DtaSession ConvertObject(string sExeFolder)
        {
            return new DtaSession();
        }

        #region Properties

        /// <summary>
        /// Kept as raw text; parsing happens only in ConvertObject, where it is combined with
        /// test_time.
        /// </summary>
        [XmlAttribute("test_date")]
        public string TestDate
        {
            get { return m_sTestDate; }
            set { m_sTestDate = value; }
        }

        [XmlAttribute("test_time")]
        public string TestTime
        {
            get { return m_sTestTime; }
            set { m_sTestTime = value; }
        }

        [XmlAttribute("location")]
        public string Location
        {
            get { return m_sLocation; }
            set { m_sLocation = value; }
        }

        [XmlAttribute("division")]
        public string Division
        {
            get { return m_sDivision; }
            set { m_sDivision = value; }
        }

        [XmlAttribute("company")]
        public string Company
        {
            get { return m_sCompany; }
            set { m_sCompany = value; }
        }

        [XmlAttribute("cct_designation")]
        public string CCTDesignation
        {
            get { return m_sCCTDesignation; }
            set { m_sCCTDesignation = value; }
        }

        [XmlAttribute("note")]
        public string Note
        {
            get { return m_sNote; }
            set { m_sNote = value; }
        }

        /// <summary>
        /// Each apparatus element maps to its own property. XmlSerializer replaces the default
        /// record created by the field initializer only when that element is present.
        /// </summary>
        [XmlElement("two_winding_transformer")]
        public OldTwoWindingTransformer TwoWindingTransformer
        {
            get { return m_oTwoWindingTransformer; }
            set { m_oTwoWindingTransformer = value; }
        }

        [XmlElement("three_winding_transformer")]
        public OldThreeWindingTransformer ThreeWindingTransformer
        {
            get { return m_oThreeWindingTransformer; }
            set { m_oThreeWindingTransformer = value; }
        }

        [XmlElement("current_transformer")]
        public OldCurrentTransformer CurrentTransformer
        {
            get { return m_oCurrentTransformer; }
            set { m_oCurrentTransformer = value; }
        }

        [XmlElement("potential_transformer")]
        public OldPotentialTransformer PotentialTransformer
        {
            get { return m_oPotentialTransformer; }
            set { m_oPotentialTransformer = value; }
        }

        [XmlElement("surge_arrester")]
        public OldSurgeArrester SurgeArrester
        {
            get { return m_oSurgeArrester; }
            set { m_oSurgeArrester = value; }
        }

        [XmlElement("coupling_capacitor_potential_device")]
        public OldCouplingCapacitor CouplingCapacitor
        {
            get { return m_oCouplingCapacitor; }
            set { m_oCouplingCapacitor = value; }
        }

        [XmlElement("autotransformer_without_tertiary")]
        public OldAutoTransformerWithoutTertiary AutoTransformerNoTertiary
        {
            get { return m_oAutoTransformerNoTertiary; }
            set { m_oAutoTransformerNoTertiary = value; }
        }

        [XmlElement("autotransformer_with_tertiary")]
        public OldAutoTransfomerWithTertiary AutoTransformerWithTertiary
        {
            get { return m_oAutoTransformerWithTertiary; }
            set { m_oAutoTransformerWithTertiary = value; }
        }

        /// <summary>
        /// The XML name cables_and_pot_heads differs from the property and apparatus names.
        /// Renaming it would stop elements with that name from being read into this record.
        /// </summary>
        [XmlElement("cables_and_pot_heads")]
        public OldCablesAndTerminations CablesAndTerminations
        {
            get { return m_oCablesAndTerminations; }
            set { m_oCablesAndTerminations = value; }
        }

        [XmlElement("miscellaneous")]
        public OldMiscellaneous Miscellaneous
        {
            get { return m_oMiscellaneous; }
            set { m_oMiscellaneous = value; }
        }
       
        [XmlElement("reactor")]
        public OldReactor Reactor
        {
            get { return m_oReactor; }
            set { m_oReactor = value; }
        }

        [XmlElement("spare_bushing")]
        public OldSpareBushing SpareBushing
        {
            get { return m_oSpareBushing; }
            set { m_oSpareBushing = value; }
        }

        [XmlElement("voltage_regulator")]
        public OldVoltageRegulator VoltageRegulator
        {
            get { return m_oVoltageRegulator; }
            set { m_oVoltageRegulator = value; }
        }

        [XmlElement("dry_type_transformer")]
        public OldDryTypeTransformer DryTypeTransformer
        {
            get { return m_oDryTypeTransformer; }
            set { m_oDryTypeTransformer = value; }
        }
        
        #endregion Properties
        #region Fields

        /// <summary>
        /// String fields start as string.Empty and apparatus fields start as fresh records. As a
        /// result, no getter returns null for an element or attribute the file left out, unless a
        /// setter has been handed null.
        /// </summary>
        private string m_sTestDate = string.Empty;
        private string m_sTestTime = string.Empty;
        private string m_sLocation = string.Empty;
        private string m_sDivision = string.Empty;
        private string m_sCompany = string.Empty;
        private string m_sCCTDesignation = string.Empty;
        private string m_sNote = string.Empty;
        private OldTwoWindingTransformer m_oTwoWindingTransformer = new OldTwoWindingTransformer();
        private OldThreeWindingTransformer m_oThreeWindingTransformer = new OldThreeWindingTransformer();
        private OldCurrentTransformer m_oCurrentTransformer = new OldCurrentTransformer();
        private OldPotentialTransformer m_oPotentialTransformer = new OldPotentialTransformer();
        private OldSurgeArrester m_oSurgeArrester = new OldSurgeArrester();
        private OldCouplingCapacitor m_oCouplingCapacitor = new OldCouplingCapacitor();
        private OldAutoTransformerWithoutTertiary m_oAutoTransformerNoTertiary = new OldAutoTransformerWithoutTertiary();
        private OldAutoTransfomerWithTertiary m_oAutoTransformerWithTertiary = new OldAutoTransfomerWithTertiary();
        private OldCablesAndTerminations m_oCablesAndTerminations = new OldCablesAndTerminations();
        private OldMiscellaneous m_oMiscellaneous = new OldMiscellaneous();
        private OldReactor m_oReactor = new OldReactor();
        private OldSpareBushing m_oSpareBushing = new OldSpareBushing();
        private OldVoltageRegulator m_oVoltageRegulator = new OldVoltageRegulator();
        private OldDryTypeTransformer m_oDryTypeTransformer = new OldDryTypeTransformer();

        #endregion Fields
        #region Construction

        /// <summary>
        /// XmlSerializer needs this public parameterless constructor; all setup is done in the
        /// field initializers.
        /// </summary>
        public OldDtaData()
        {
        }
        #endregion Construction
    }
}
