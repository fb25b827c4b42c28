/*
 * Turns one old-format breaker record, read by XmlSerializer, into the current BreakerNameplate
 * model. XML attributes and child elements land in fields through the properties below.
 * ConvertObject(string) calls NewNameplate, which picks a concrete nameplate subclass from
 * Breaker_obsaro_data.ApparatusType and lets the matching old child object fill it. The record's
 * own identity attributes and its bushing, capacitor and arrester lists are then copied onto that
 * same instance. Breaker_obsaro_data must hold the right apparatus type before conversion, because
 * nothing in this record decides the subclass.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

using log4net;

using Obsaro.IO;

namespace Obsaro.SFRA6DataModel
{

    /// <summary>
    /// Deserialized by XmlSerializer from an old-format breaker record and converted to the current
    /// model. Only one of the per-type child elements is used, picked by
    /// Breaker_obsaro_data.ApparatusType rather than by which element is present in the XML.
    /// </summary>
    public class OldBreakerRootNameplate : Convertible<BreakerNameplate>
    {
        #region Convertible Methods
        /// <summary>
        /// Builds the subclass first so the shared fields below go onto the object the caller gets
        /// back. Example: with ApparatusType VacuumBreaker, NewNameplate returns a
        /// VacuumBreakerNameplate filled from the BV_nameplate child, and then the serial number,
        /// special id and three lists are added. If the type matches no case, oNew is null, every
        /// step is skipped and null is returned.
        /// </summary>
        public override BreakerNameplate ConvertObject(string sDefaultDataFolder)
        {
            BreakerNameplate oNew = NewNameplate(sDefaultDataFolder);
            if (oNew != null)
            {
                oNew.Apparatus_Type = m_sApparatus_type;
                oNew.SerialNumber = m_sSerialNumber;
                oNew.SpecialId = m_sSpecialId;
                // Each list is converted element by element through ConvertList, using the same
                // data folder the type-specific child used.
                oNew.BushingNameplateList = ConvertList<OldBushingNameplate, BushingNameplate>(m_cBushingNameplate, sDefaultDataFolder);
                oNew.CapacitorNameplateList = ConvertList
                    <OldCapacitorNameplate, CapacitorNameplate>(m_cCapacitorNameplate, sDefaultDataFolder);
                oNew.ArresterNameplateList = ConvertList<OldArresterNameplate, ArresterNameplate>(m_cArresterNameplate, sDefaultDataFolder);
            }
            return oNew;
        }
        /// <summary>
        /// Returns a bare base-class nameplate. No field of this record is read and no subclass is
        /// chosen, so none of the deserialized data reaches the result.
        /// </summary>
        public override BreakerNameplate ConvertObject()
        {
            return new BreakerNameplate();
        }
        #endregion
        #region Private
        /// <summary>
        /// Creates the concrete subclass for the apparatus type and has the matching old child fill
        /// it. The type comes from Breaker_obsaro_data, not from the apparatus_type attribute on
        /// this record.
        /// </summary>
        private BreakerNameplate NewNameplate(string sDefaultDataFolder)
        {
            // Stays null when the apparatus type is none of the seven breaker cases, which is how
            // ConvertObject learns there is nothing to fill.
            BreakerNameplate oClass = null;
            switch (Breaker_obsaro_data.ApparatusType)
            {
                case EApparatus.SF6DeadTankBreaker:
                    oClass = new SF6BreakerNameplate();
                    // The new object is passed in and filled in place by the old child. The cast
                    // only restores the concrete type that oClass was just created with.
                    m_oSF6Nameplate.ConvertObject(((SF6BreakerNameplate)oClass), sDefaultDataFolder);
                    break;
                case EApparatus.OilCircuitBreaker:
                    oClass = new OilCircuitBreakerNameplate();
                    m_oOilCircuitNameplate.ConvertObject(((OilCircuitBreakerNameplate)oClass), sDefaultDataFolder);
                    break;
                case EApparatus.VacuumBreaker:
                    oClass = new VacuumBreakerNameplate();
                    m_oVBNameplate.ConvertObject(((VacuumBreakerNameplate)oClass), sDefaultDataFolder);
                    break;
                case EApparatus.AirBlastBreaker:
                    oClass = new AirBlastBreakerNameplate();
                    m_oAirBlastNameplate.ConvertObject(((AirBlastBreakerNameplate)oClass), sDefaultDataFolder);
                    break;
                case EApparatus.AirMagneticBreaker:
                    oClass = new AirMagneticBreakerNameplate();
                    m_oAirMagneticNameplate.ConvertObject(((AirMagneticBreakerNameplate)oClass), sDefaultDataFolder);
                    break;
                case EApparatus.LiveTankBreaker:
                    oClass = new LiveTankBreakerNameplate();
                    m_oLiveTankNameplate.ConvertObject(((LiveTankBreakerNameplate)oClass), sDefaultDataFolder);
                    break;
                case EApparatus.Recloser:
                    oClass = new RecloserNameplate();
                    m_oRecloserNameplate.ConvertObject(((RecloserNameplate)oClass), sDefaultDataFolder);
                    break;
            }
            return oClass;
        }
        #endregion
        #region Public Properties

        /// <summary>
        /// The attribute properties are plain string pass-throughs, so XmlSerializer reads and
        /// writes them without any parsing.
        /// </summary>
        [XmlAttribute("apparatus_type")]
        public string Apparatus_Type
        {
            get { return m_sApparatus_type; }
            set { m_sApparatus_type = value; }
        }
        [XmlAttribute("serial_num")]
        public string SerialNumber
        {
            get { return m_sSerialNumber; }
            set { m_sSerialNumber = value; }
        }
        [XmlAttribute("special_id")]
        public string SpecialId
        {
            get { return m_sSpecialId; }
            set { m_sSpecialId = value; }
        }
        [XmlAttribute("flags")]
        public string Flags
        {
            get { return m_sFlags; }
            set { m_sFlags = value; }
        }
        [XmlAttribute("data_version")]
        public string DataVersion
        {
            get { return m_sDataVersion; }
            set { m_sDataVersion = value; }
        }

        /// <summary>
        /// Each breaker type has its own element name. All of them may deserialize, but
        /// NewNameplate reads only the one that matches the apparatus type.
        /// </summary>
        [XmlElement("BS_nameplate")]
        public OldSF6Nameplate SF6Nameplate
        {
            get { return m_oSF6Nameplate; }
            set { m_oSF6Nameplate = value; }
        }
        [XmlElement("BO_nameplate")]
        public OldOilCircuitBreakerNameplate OilCircuitNameplate
        {
            get { return m_oOilCircuitNameplate; }
            set { m_oOilCircuitNameplate = value; }
        }

        /// <summary>
        /// Repeated bh_nameplate elements collect into this list. XmlElement on a List means the
        /// items sit directly under the record with no wrapper element.
        /// </summary>
        [XmlElement("bh_nameplate")]
        public List<OldBushingNameplate> BushingNameplateList
        {
            get { return m_cBushingNameplate; }
            set { m_cBushingNameplate = value; }
        }
        [XmlElement("sa_nameplate")]
        public List<OldArresterNameplate> ArresterNameplateList
        {
            get { return m_cArresterNameplate; }
            set { m_cArresterNameplate = value; }
        }
        [XmlElement("cap_nameplate")]
        public List<OldCapacitorNameplate> CapacitorNameplateList
        {
            get { return m_cCapacitorNameplate; }
            set { m_cCapacitorNameplate = value; }
        }

        [XmlElement("BV_nameplate")]
        public OldVacuumBreakerNameplate VacuumBreakerNameplate
        {
            get { return m_oVBNameplate; }
            set { m_oVBNameplate = value; }
        }

        [XmlElement("BL_nameplate")]
        public OldAirBlastNameplate AirBlastNameplate
        {
            get { return m_oAirBlastNameplate; }
            set { m_oAirBlastNameplate = value; }
        }

        [XmlElement("BA_nameplate")]
        public OldAirMagneticBreakerNameplate AirMagneticNameplate
        {
            get { return m_oAirMagneticNameplate; }
            set { m_oAirMagneticNameplate = value; }
        }

        [XmlElement("BX_nameplate")]
        public OldLiveTankNameplate LiveTankNameplate
        {
            get { return m_oLiveTankNameplate; }
            set { m_oLiveTankNameplate = value; }
        }

        [XmlElement("RC_nameplate")]
        public OldRecloserNameplate RecloserNameplate
        {
            get { return m_oRecloserNameplate; }
            set { m_oRecloserNameplate = value; }
        }
        #endregion
        #region Private
        /// <summary>
        /// Strings start empty, and every child object and list is created up front. A record whose
        /// XML lacks an element therefore still gives NewNameplate and ConvertList a non-null
        /// object to work with.
        /// </summary>
        private string m_sApparatus_type = string.Empty;
        private string m_sDataVersion = string.Empty;
        private string m_sFlags = string.Empty;
        private string m_sSerialNumber = string.Empty;
        private string m_sSpecialId = string.Empty;
        private List<OldBushingNameplate> m_cBushingNameplate = new List<OldBushingNameplate>();
        private List<OldArresterNameplate> m_cArresterNameplate = new List<OldArresterNameplate>();
        private List<OldCapacitorNameplate> m_cCapacitorNameplate = new List<OldCapacitorNameplate>();
        private OldOilCircuitBreakerNameplate m_oOilCircuitNameplate = new OldOilCircuitBreakerNameplate();
        private OldSF6Nameplate m_oSF6Nameplate = new OldSF6Nameplate();
        private OldVacuumBreakerNameplate m_oVBNameplate = new OldVacuumBreakerNameplate();
        private OldAirBlastNameplate m_oAirBlastNameplate = new OldAirBlastNameplate();
        private OldAirMagneticBreakerNameplate m_oAirMagneticNameplate = new OldAirMagneticBreakerNameplate();
        private OldLiveTankNameplate m_oLiveTankNameplate = new OldLiveTankNameplate();
        private OldRecloserNameplate m_oRecloserNameplate = new OldRecloserNameplate();
        #endregion
    }
}
