/*
 * Reads a rotating-machinery nameplate root from XML attributes and child elements and turns it
 * into an RMNameplate, returned as a Nameplate. Apparatus type, serial number and special id are
 * copied first. Each bushing entry is then converted through ConvertList with the executable
 * folder. Last, the nested RM_nameplate object fills in its own part of the same result by
 * reference.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Obsaro.SFRA6DataModel
{
    public class OldRotatingMachineryRootNameplate : Convertible<Nameplate>
    {
        [XmlAttribute("apparatus_type")]
        public string Apparatus_Type { get => m_sApparatus_type; set => m_sApparatus_type = value; }
        [XmlAttribute("serial_num")]
        public string SerialNumber { get => m_sSerialNumber; set => m_sSerialNumber = value; }
        [XmlAttribute("special_id")]
        public string SpecialId { get => m_sSpecialId; set => m_sSpecialId = value; }
        [XmlAttribute("flags")]
        public string Flags { get => m_sFlags; set => m_sFlags = value; }
        [XmlAttribute("data_version")]
        public string DataVersion { get => m_sDataVersion; set => m_sDataVersion = value; }
        [XmlElement("RM_nameplate")]
        public OldRMNameplate RMNameplate { get => m_oRMNameplate; set => m_oRMNameplate = value; }
        [XmlElement("bh_nameplate")]
        public List<OldBushingNameplate> BushingNameplateList { get => m_cBushingNameplate; set => m_cBushingNameplate = value; }

        /// <summary>
        /// The result is built in place. oNew is created here and handed to the nested converter
        /// last, so that converter works on an object that already holds the identity strings and
        /// the converted bushings.
        /// </summary>
        public override Nameplate ConvertObject(string sExeFolder)
        {
            RMNameplate oNew = new RMNameplate();
            oNew.Apparatus_Type = m_sApparatus_type;
            oNew.SerialNumber = m_sSerialNumber;
            oNew.SpecialId = m_sSpecialId;
            oNew.BushingNameplateList = ConvertList<OldBushingNameplate, BushingNameplate>(m_cBushingNameplate, sExeFolder);
            m_oRMNameplate.ConvertObject(ref oNew);
            return oNew;
        }
        /// <summary>
        /// The overload without a folder returns only a blank base Nameplate and carries none of
        /// this object's data.
        /// </summary>
        public override Nameplate ConvertObject()
        {
            return new Nameplate();
        }
        string m_sApparatus_type=string.Empty;
        string m_sDataVersion = string.Empty;
        string m_sFlags = string.Empty;
        string m_sSerialNumber = string.Empty;
        string m_sSpecialId = string.Empty;
        /// <summary>
        /// Starts as an empty instance so that ConvertObject has an object to call even when the
        /// XML has no RM_nameplate element.
        /// </summary>
        OldRMNameplate m_oRMNameplate = new OldRMNameplate();
        List<OldBushingNameplate> m_cBushingNameplate = new List<OldBushingNameplate>();
    }
}
