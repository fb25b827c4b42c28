using System;
using System.Xml.Serialization;

namespace Obsaro.SFRA6DataModel
{
    ///<summary>
    ///Breaker test data loaded into memory
    ///</summary>
    public class OldBreakerDtaData : Convertible<DtaSession>
    {
        
        /// <summary>
        /// Converts an object to a file format capable of being loaded into 
        /// the SFRA 6.0 applications.
        /// </summary>
        /// <returns> Converted object to 6.0 file format. </returns>
        public override DtaSession ConvertObject()
        {
            // The apparatus type comes from Breaker_obsaro_data, so the session is built for the
            // same type that ConvertApparatus switches on below.
            DtaSession converted = new DtaSession(Breaker_obsaro_data.ApparatusType); 

            // Site details are copied from the backing fields, so a value set through the matching
            // property before conversion is what ends up in the session.
            converted.Location = m_sLocation;
            converted.Division = m_sDivision;
            converted.Company = m_sCompany;
            converted.CCTDesignation = m_sCCTDesignation;
            converted.SessionNote = m_sNote;

            // The apparatus is converted before the dates, so a failure in a breaker's own
            // conversion leaves no partly dated session behind.
            ConvertApparatus(converted);
            
            //Convert Test Date Time Strings, This is the date the test was taken and uploaded.
            converted.SessionCreatedDate_UTC = ConvertDateStrings_To_DateTime_UTC(TestDate, TestTime);
            // A legacy file holds a single test date and time, so first, last and created dates
            // are all the same instant.
            converted.FirstTestDate_UTC = converted.SessionCreatedDate_UTC;
            converted.LastTestDate_UTC = converted.SessionCreatedDate_UTC;
            // The session's current zone is passed in by reference so the offset helper can read
            // it and replace it; it is written back right after.
            string zone = converted.CurrentTimeZone;
            // Offset and zone come from the same TestDate and TestTime strings as the UTC date, so
            // the three stay consistent with each other.
            converted.UTCOffsetMinutes = ConvertDateString_To_UTCOffsetMinutes(TestDate, TestTime, ref zone);
            converted.CurrentTimeZone = zone;

            // With an undefined or unknown apparatus type the session is returned with no
            // apparatus set.
            return converted;
            
        }
        /// <summary>
        /// Converts the apparatus of the legacy breaker E to the appropriate object to be inserted
        /// into the new SFRA file.
        /// </summary>
        /// <param name="oSession"> New SFRA file to be inserted into. </param>
        private void ConvertApparatus(DtaSession oSession)
        {
            // Only the breaker object matching the apparatus type is converted; the other six stay
            // in memory as default empty objects and are ignored.
            switch (Breaker_obsaro_data.ApparatusType)
            {
                // Every breaker field starts as a new object, so these calls never meet a null
                // unless the deserializer or a caller sets one.
                case IO.EApparatus.SF6DeadTankBreaker:
                    oSession.Apparatus = m_oOldSF6Breaker.ConvertObject();
                    break;

                case IO.EApparatus.OilCircuitBreaker:
                    oSession.Apparatus = m_oOldOilCircuit.ConvertObject();
                    break;

                case IO.EApparatus.VacuumBreaker:
                    oSession.Apparatus = m_oOldVacuumBreaker.ConvertObject();
                    break;

                case IO.EApparatus.AirBlastBreaker:
                    oSession.Apparatus = m_oOldAirBlastBreaker.ConvertObject();
                    break;

                case IO.EApparatus.AirMagneticBreaker:
                    oSession.Apparatus = m_oOldAirMagneticBreaker.ConvertObject();
                    break;

                case IO.EApparatus.LiveTankBreaker:
                    oSession.Apparatus = m_oOldLiveTankBreaker.ConvertObject();
                    break;

                case IO.EApparatus.Recloser:
                    oSession.Apparatus = m_oOldRecloser.ConvertObject();
                    break;

                // Undefined and unknown types both fall through without touching
                // oSession.Apparatus.
                case IO.EApparatus.Unknown:
                default:
                    //do nothing here
                    break;
            }
        }
        /// <summary>
        /// This method is mandated by the legacy converter interface, but we never use it in 
        /// the converter project. When 6.0 files are written into this, we will need to
        /// create an empty legacy file object, then pass that for conversion.
        /// </summary>
        /// <param name="sExeFolder"> The root folder. </param>
        /// <returns> Returns a default session. </returns>
        public override DtaSession ConvertObject(string sExeFolder)
        {
            // The folder argument is ignored; the result is a default session with no data from
            // this object.
            return new DtaSession(); //not used
        }


        /// <summary>
        /// Gets or sets the test date of the legacy overall test that is converted.
        /// </summary>
        /// <value> The test date. </value>
        /// <remarks> Format: mm-dd-yy. </remarks>
        [XmlAttribute("test_date")]
        public string TestDate
        {
            // Stored as text in mm-dd-yy form and only parsed at conversion time, so a malformed
            // value shows up then, not while loading.
            get { return m_sTestDate; }
            set { m_sTestDate = value; }
        }

        /// <summary>
        /// Gets or sets the test time of the legacy overall test that is converted.
        /// </summary>
        /// <value> The test time is set or retrieved. </value>
        /// <remarks> Format: hh:mm:ss AM. </remarks>
        [XmlAttribute("test_time")]
        public string TestTime
        {
            // Kept as text in hh:mm:ss AM form; it is read together with TestDate when dates are
            // converted.
            get { return m_sTestTime; }
            set { m_sTestTime = value; }
        }

        /// <summary>
        /// Gets or sets the location of the legacy overall test that is converted.
        /// </summary>
        /// <value> The location is set or retrieved. </value>
        /// <remarks> Location relates to the location where the breaker is in the field. </remarks>
        [XmlAttribute("location")]
        public string Location
        {
            get { return m_sLocation; }
            set { m_sLocation = value; }
        }

        /// <summary>
        /// Gets or sets the division of the legacy overall test that is converted.
        /// </summary>
        /// <value> The division is set or retrieved. </value>
        [XmlAttribute("division")]
        public string Division
        {
            get { return m_sDivision; }
            set { m_sDivision = value; }
        }

        /// <summary>
        /// Gets or sets the company of the legacy overall test that is converted.
        /// </summary>
        /// <value> The company is set or retrieved. </value>
        [XmlAttribute("company")]
        public string Company
        {
            get { return m_sCompany; }
            set { m_sCompany = value; }
        }

        /// <summary>
        /// Gets or sets the CCT designation of the legacy overall test that is converted.
        /// </summary>
        /// <value> The cct designation is set or retrieved. </value>
        [XmlAttribute("cct_designation")]
        public string CCTDesignation
        {
            get { return m_sCCTDesignation; }
            set { m_sCCTDesignation = value; }
        }

        /// <summary>
        /// Gets or sets the note of the legacy overall test that is converted.
        /// </summary>
        /// <value> The note is set or retrieved. </value>
        [XmlAttribute("note")]
        public string Note
        {
            get { return m_sNote; }
            set { m_sNote = value; }
        }

        /// <summary>
        /// Gets or sets the data for the MI29 SF6 breaker test.
        /// </summary>
        /// <value> Test data for the MI29 test. </value>
        [XmlElement("SF6_dead_tank_breaker")]
        public OldSF6Breaker OldSF6Breaker
        {
            // The element name is SF6_dead_tank_breaker while the property is OldSF6Breaker;
            // renaming the attribute would stop old files from loading this data.
            get { return m_oOldSF6Breaker; }
            set { m_oOldSF6Breaker = value; }
        }

        /// <summary>
        /// Gets or sets the data for the oil circuit breaker test.
        /// </summary>
        /// <value> Test data for the oil circuit breaker test. </value>
        [XmlElement("oil_circuit_breaker")]
        public OldOilCircuitBreaker OldOilCircuit
        {
            get { return m_oOldOilCircuit; }
            set { m_oOldOilCircuit = value; }
        }

        /// <summary>
        /// Gets or sets the data for the OLD vacuum breaker test.
        /// </summary>
        /// <value> Test data object used to manage data for the legacy vacuum breaker test. </value>
        [XmlElement("vacuum_breaker")]
        public OldVacuumBreaker OldVacuumBreaker
        {
            get { return m_oOldVacuumBreaker; }
            set { m_oOldVacuumBreaker = value; }
        }

        /// <summary>
        /// Gets or sets the data for the LOW VOLTAGE AIR BLAST breaker test.
        /// </summary>
        /// <value> Test data object used to manage data for the low voltage air blast breaker test. </value>
        [XmlElement("low_voltage_breaker")]
        public OldAirBlastBreaker OldAirBlastBreaker
        {
            // Stored under the element low_voltage_breaker, which differs from the property name;
            // old files depend on that element name.
            get { return m_oOldAirBlastBreaker; }
            set { m_oOldAirBlastBreaker = value; }
        }

        /// <summary>
        /// Gets or sets the data for the AIR MAGNETIC breaker test.
        /// </summary>
        /// <value> Test data object used to manage data for the OLD air magnatic breaker test. </value>
        [XmlElement("air_magnetic_breaker")]
        public OldAirMagneticBreaker OldAirMagneticBreaker
        {
            get { return m_oOldAirMagneticBreaker; }
            set { m_oOldAirMagneticBreaker = value; }
        }

        /// <summary>
        /// Gets or sets the data for the LIVE TANK breaker test.
        /// </summary>
        /// <value> Test data object used to manage data for the OLD live tank breaker test. </value>
        [XmlElement("live_tank_breaker")]
        public OldLiveTankBreaker OldLiveTankBreaker
        {
            get { return m_oOldLiveTankBreaker; }
            set { m_oOldLiveTankBreaker = value; }
        }

        /// <summary>
        /// Gets or sets the data for the RECLOSER breaker test.
        /// </summary>
        /// <value> Test data object used to manage data for the legacy recloser breaker test. </value>
        [XmlElement("recloser")]
        public OldRecloser OldRecloser
        {
            get { return m_oOldRecloser; }
            set { m_oOldRecloser = value; }
        }

        /// <summary>
        /// The test date.
        /// </summary>
        private string m_sTestDate = string.Empty;

        /// <summary>
        /// The test time.
        /// </summary>
        private string m_sTestTime = string.Empty;

        /// <summary>
        /// The location.
        /// </summary>
        private string m_sLocation = string.Empty;

        /// <summary>
        /// The division.
        /// </summary>
        private string m_sDivision = string.Empty;

        /// <summary>
        /// The company.
        /// </summary>
        private string m_sCompany = string.Empty;

        /// <summary>
        /// The cct designation.
        /// </summary>
        private string m_sCCTDesignation = string.Empty;

        /// <summary>
        /// The note.
        /// </summary>
        private string m_sNote = string.Empty;

        /// <summary>
        /// The old sf6 breaker.
        /// </summary>
        private OldSF6Breaker m_oOldSF6Breaker = new OldSF6Breaker();

        /// <summary>
        /// The old oil circuit.
        /// </summary>
        private OldOilCircuitBreaker m_oOldOilCircuit = new OldOilCircuitBreaker();

        /// <summary>
        /// The old vacuum breaker.
        /// </summary>
        private OldVacuumBreaker m_oOldVacuumBreaker = new OldVacuumBreaker();

        /// <summary>
        /// The old air blast breaker.
        /// </summary>
        private OldAirBlastBreaker m_oOldAirBlastBreaker = new OldAirBlastBreaker();

        /// <summary>
        /// The old air magnetic breaker.
        /// </summary>
        private OldAirMagneticBreaker m_oOldAirMagneticBreaker = new OldAirMagneticBreaker();

        /// <summary>
        /// The old live tank breaker.
        /// </summary>
        private OldLiveTankBreaker m_oOldLiveTankBreaker = new OldLiveTankBreaker();

        /// <summary>
        /// The old recloser.
        /// </summary>
        private OldRecloser m_oOldRecloser = new OldRecloser();

    }   
}
