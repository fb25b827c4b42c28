/*
 * Converts a legacy nameplate record, read from XML attributes and child elements, into the
 * matching object from the current Nameplate class hierarchy. The apparatus kind comes from
 * obsaro_data.ApparatusType, and ConvertObject switches on it three times in a fixed order. The
 * first switch has the kind's legacy section fill a newly built target. The second copies the
 * shared identity strings and converts the bushing, arrester and reactance lists onto that same
 * target. The third returns the target. Every legacy section is a field that starts as an empty
 * string, object or list, so conversion works on empty parts when the XML leaves a section out.
 */
using Obsaro.IO;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace Obsaro.SFRA6DataModel
{
    /// <summary>
    /// The legacy layout keeps one child element per apparatus kind side by side, and the apparatus
    /// kind decides which one ConvertObject reads.
    /// </summary>
    public class OldNameplate : Convertible<Nameplate>
    {
        #region Public Properties
        /// <summary>
        /// Copied unchanged onto the converted nameplate. The conversion does not use it to pick
        /// the target type.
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

        /// <summary>
        /// Flags and DataVersion are read and written with the XML, but ConvertObject copies
        /// neither onto the result.
        /// </summary>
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
        /// Read only when the apparatus type is TwoWindingTransformer, and it is dereferenced there
        /// with no null check. If the element is absent, the field initializer's empty instance is
        /// what gets converted.
        /// </summary>
        [XmlElement("X2_nameplate")]
        public OldX2Nameplate X2Nameplate
        {
            get { return m_oX2nameplate; }
            set { m_oX2nameplate = value; }
        }

        [XmlElement("X3_nameplate")]
        public OldX3Nameplate X3Nameplate
        {
            get { return m_oX3nameplate; }
            set { m_oX3nameplate = value; }
        }

        [XmlElement("XD_nameplate")]
        public OldXDNameplate XDNameplate
        {
            get { return m_oXDnameplate; }
            set { m_oXDnameplate = value; }
        }

        /// <summary>
        /// Becomes BushingNameplateList for the transformer kinds, CurrentTransformer,
        /// PotentialTransformer, Miscellaneous, Reactor and VoltageRegulator. It is converted with
        /// sExeFolder.
        /// </summary>
        [XmlElement("bh_nameplate")]
        public List<OldBushingNameplate> BushingNameplateList
        {
            get { return m_cBushingNameplate; }
            set { m_cBushingNameplate = value; }
        }

        /// <summary>
        /// Becomes ArresterNameplateList only for the transformer kinds, SurgeArrester and Reactor.
        /// </summary>
        [XmlElement("sa_nameplate")]
        public List<OldArresterNameplate> ArresterNameplateList
        {
            get { return m_cArresterNameplate; }
            set { m_cArresterNameplate = value; }
        }

        /// <summary>
        /// The three reactance lists share one element type and differ only by XML name. HL goes to
        /// every transformer kind, while HT and LT go only to ThreeWindingTransformer,
        /// Autotransformer and AutotransformerWithTertiary.
        /// </summary>
        [XmlElement("lr_hl_nameplate")]
        public List<OldLReactanceHLNameplate> LReactanceHLNameplate
        {
            get { return m_cLRHLNameplate; }
            set { m_cLRHLNameplate = value; }
        }

        [XmlElement("lr_ht_nameplate")]
        public List<OldLReactanceHLNameplate> LReactanceHTNameplate
        {
            get { return m_cLRHTNameplate; }
            set { m_cLRHTNameplate = value; }
        }

        [XmlElement("lr_lt_nameplate")]
        public List<OldLReactanceHLNameplate> LReactanceLTNameplate
        {
            get { return m_cLRLTNameplate; }
            set { m_cLRLTNameplate = value; }
        }

        /// <summary>
        /// Filled into the CurrentTransformerNameplate target in the first switch.
        /// </summary>
        [XmlElement("CT_nameplate")]
        public OldCurrentTransformerNameplate OldCTNameplate
        {
            get { return m_oOldCTNameplate; }
            set { m_oOldCTNameplate = value; }
        }

        [XmlElement("PT_nameplate")]
        public OldPotentialTransformerNameplate OldPTNameplate
        {
            get { return m_oOldPTNameplate; }
            set { m_oOldPTNameplate = value; }
        }

        [XmlElement("SA_nameplate")]
        public OldSurgeArresterNameplate OldSANameplate
        {
            get { return m_oOldSANameplate; }
            set { m_oOldSANameplate = value; }
        }

        /// <summary>
        /// Unlike most sections, this one is converted in the second switch, after the identity
        /// strings have been set on the target.
        /// </summary>
        [XmlElement("CC_nameplate")]
        public OldCouplingCapacitorNameplate OldCCNameplate
        {
            get { return m_oCCNameplate; }
            set { m_oCCNameplate = value; }
        }

        /// <summary>
        /// The source for both XfrmrAutotransformer and AutotransformerWithoutTertiary. Its result
        /// is an AutoTransformerNameplate, the same type the AT section produces.
        /// </summary>
        [XmlElement("XA_nameplate")]
        public OldXANameplate OldXANameplate
        {
            get { return m_oXANamplate; }
            set { m_oXANamplate = value; }
        }

        /// <summary>
        /// The source for Autotransformer and AutotransformerWithTertiary. These two kinds also
        /// receive the HT and LT reactance lists.
        /// </summary>
        [XmlElement("AT_nameplate")]
        public OldATNameplate OldATNameplate
        {
            get { return m_oATNameplate; }
            set { m_oATNameplate = value; }
        }

        /// <summary>
        /// Shared by CapacitiveVT and CablesAndTerminations, which both produce a CATNameplate.
        /// </summary>
        [XmlElement("CP_nameplate")]
        public OldCPNameplate OldCPNameplate
        {
            get { return m_oCPNameplate; }
            set { m_oCPNameplate = value; }
        }

        /// <summary>
        /// For CapacitiveVT and CablesAndTerminations, this list, not bh_nameplate, is converted
        /// into BushingNameplateList.
        /// </summary>
        [XmlElement("tm_nameplate")]
        public List<OldTMNameplate> TMNameplateList
        {
            get { return m_cTMNameplate; }
            set { m_cTMNameplate = value; }
        }

        [XmlElement("MS_nameplate")]
        public OldMSNameplate MSNameplate
        {
            get { return m_oMSNameplate; }
            set { m_oMSNameplate = value; }
        }

        [XmlElement("RT_nameplate")]
        public OldRTNameplate RTNameplate
        {
            get { return m_oRTNameplate; }
            set { m_oRTNameplate = value; }
        }
        /// <summary>
        /// SpareBushing targets get only the identity strings beyond this section's own conversion,
        /// with no bushing or arrester list.
        /// </summary>
        [XmlElement("SB_nameplate")]
        public OldSpareBushingNameplate SpareBushingNameplate
        {
            get { return m_oSpareBushingNameplate; }
            set { m_oSpareBushingNameplate = value; }
        }
        [XmlElement("VR_nameplate")]
        public OldVoltageRegulatorNameplate VRNameplate
        {
            get { return m_oVRNameplate; }
            set { m_oVRNameplate = value; }
        }
        #endregion
        #region Public Functions
        /// <summary>
        /// Builds the current nameplate for the apparatus kind in obsaro_data.ApparatusType.
        /// sExeFolder is passed to the section and list conversions that take it. If a kind has no
        /// case in any switch, the method falls through and returns null.
        /// </summary>
        public override Nameplate ConvertObject(string sExeFolder)
        {
            // All eleven targets are created up front so that each switch can refer to them by
            // name. Only the one matching the apparatus type is returned, and the rest are
            // discarded.
            TransformerNameplate oTransformerNameplate = new TransformerNameplate();
            CurrentTransformerNameplate oCTNameplate = new CurrentTransformerNameplate();
            PotentialTransformerNameplate oPTNameplate = new PotentialTransformerNameplate();
            Nameplate oSANameplate = new SurgeArresterNameplate();
            CouplingCapacitorNameplate oCCNameplate = new CouplingCapacitorNameplate();
            AutoTransformerNameplate oATNameplate = new AutoTransformerNameplate();
            CATNameplate oCatNameplate = new CATNameplate();
            MiscellaneousNameplate oMSNameplate = new MiscellaneousNameplate();
            ReactorNameplate oRTNameplate = new ReactorNameplate();
            SpareBushingNameplate oSBNameplate = new SpareBushingNameplate();
            VoltageRegulatorNameplate oVRNameplate = new VoltageRegulatorNameplate();
            // The type comes from obsaro_data.ApparatusType, not from the Apparatus_Type attribute
            // read here; the string attribute is only copied onto the result unchanged.
            switch (obsaro_data.ApparatusType)
            {
                // The transformer subtypes are passed by ref. Whatever instance the call leaves in
                // the variable is then assigned to oTransformerNameplate, so the later switches
                // work on that object.
                case EApparatus.TwoWindingTransformer:
                    TwoWindingNameplate oTwoWindingNameplate = new TwoWindingNameplate();
                    X2Nameplate.ConvertObject(ref oTwoWindingNameplate, sExeFolder);
                    oTransformerNameplate = oTwoWindingNameplate;
                    break;
                case EApparatus.ThreeWindingTransformer:
                    ThreeWindingNameplate oThreeWindingNameplate = new ThreeWindingNameplate();
                    X3Nameplate.ConvertObject(ref oThreeWindingNameplate, sExeFolder);
                    oTransformerNameplate = oThreeWindingNameplate;
                    // The reactance lists use the ConvertList overload without sExeFolder, unlike
                    // the bushing and arrester lists.
                    oTransformerNameplate.LReactanceHTNameplate = this.ConvertList<OldLReactanceHLNameplate, LReactanceNameplate>(m_cLRHTNameplate);
                    oTransformerNameplate.LReactanceLTNameplate = this.ConvertList<OldLReactanceHLNameplate, LReactanceNameplate>(m_cLRLTNameplate);
                    break;
                case EApparatus.DryTypeTransformer:
                    DryTypeNameplate oDryTypeNameplate = new DryTypeNameplate();
                    XDNameplate.ConvertObject(ref oDryTypeNameplate, sExeFolder);
                    oTransformerNameplate = oDryTypeNameplate;
                    break;
                case EApparatus.CurrentTransformer:
                    m_oOldCTNameplate.ConvertObject(oCTNameplate, sExeFolder);
                    break;
                case EApparatus.PotentialTransformer:
                    m_oOldPTNameplate.ConvertObject(oPTNameplate, sExeFolder);
                    break;
                // Both kinds read the XA section, and the result is held through the base-typed
                // oTransformerNameplate so the second switch can treat every transformer kind
                // alike.
                case EApparatus.XfrmrAutotransformer:
                case EApparatus.AutotransformerWithoutTertiary:
                    m_oXANamplate.ConvertObject(oATNameplate, sExeFolder);
                    oTransformerNameplate = oATNameplate;
                    break;
                case EApparatus.Autotransformer:
                case EApparatus.AutotransformerWithTertiary:
                    m_oATNameplate.ConvertObject(oATNameplate, sExeFolder);
                    oTransformerNameplate = oATNameplate;
                    oTransformerNameplate.LReactanceHTNameplate = this.ConvertList<OldLReactanceHLNameplate, LReactanceNameplate>(m_cLRHTNameplate);
                    oTransformerNameplate.LReactanceLTNameplate = this.ConvertList<OldLReactanceHLNameplate, LReactanceNameplate>(m_cLRLTNameplate);
                    break;
                case EApparatus.CapacitiveVT:
                case EApparatus.CablesAndTerminations:
                    m_oCPNameplate.ConvertObject(oCatNameplate, sExeFolder);
                    break;
                case EApparatus.Miscellaneous:
                    m_oMSNameplate.ConvertObject(oMSNameplate, sExeFolder);
                    break;
                case EApparatus.Reactor:
                    m_oRTNameplate.ConvertObject(oRTNameplate, sExeFolder);
                    break;
                case EApparatus.SpareBushing:
                    m_oSpareBushingNameplate.ConvertObject(oSBNameplate, sExeFolder);
                    break;
                case EApparatus.VoltageRegulator:
                    m_oVRNameplate.ConvertObject(oVRNameplate, sExeFolder);
                    break;
            }

            // This switch must run after the first. For transformer kinds, oTransformerNameplate
            // only points at the converted subtype once the first switch has assigned it, and
            // InitializeWindingImages reads the Configuration left by that conversion.
            switch (obsaro_data.ApparatusType)
            {
                case EApparatus.TwoWindingTransformer:
                case EApparatus.ThreeWindingTransformer:
                case EApparatus.XfrmrAutotransformer:
                case EApparatus.Autotransformer:
                case EApparatus.AutotransformerWithTertiary:
                case EApparatus.AutotransformerWithoutTertiary:
                case EApparatus.DryTypeTransformer:
                    // Winding images are set up from Configuration before the lists are attached.
                    // For example, a ThreeWindingTransformer reaches this line with its HT and LT
                    // reactance lists already set, and gets its HL list three lines later.
                    oTransformerNameplate.InitializeWindingImages(oTransformerNameplate.Configuration);
                    oTransformerNameplate.Apparatus_Type = m_sApparatus_type;
                    oTransformerNameplate.SerialNumber = m_sSerialNumber;
                    oTransformerNameplate.SpecialId = m_sSpecialId;
                    // Each target's lists are replaced with newly converted ones instead of being
                    // appended to.
                    oTransformerNameplate.BushingNameplateList = this.ConvertList<OldBushingNameplate, BushingNameplate>(m_cBushingNameplate, sExeFolder);
                    oTransformerNameplate.ArresterNameplateList = this.ConvertList<OldArresterNameplate, ArresterNameplate>(m_cArresterNameplate, sExeFolder);
                    oTransformerNameplate.LReactanceHLNameplate = this.ConvertList<OldLReactanceHLNameplate, LReactanceNameplate>(m_cLRHLNameplate);
                    break;
                case EApparatus.CurrentTransformer:
                    oCTNameplate.Apparatus_Type = m_sApparatus_type;
                    oCTNameplate.SerialNumber = m_sSerialNumber;
                    oCTNameplate.SpecialId = m_sSpecialId;
                    oCTNameplate.BushingNameplateList = this.ConvertList<OldBushingNameplate, BushingNameplate>(m_cBushingNameplate, sExeFolder);
                    break;
                case EApparatus.PotentialTransformer:
                    oPTNameplate.Apparatus_Type = m_sApparatus_type;
                    oPTNameplate.SerialNumber = m_sSerialNumber;
                    oPTNameplate.SpecialId = m_sSpecialId;
                    oPTNameplate.BushingNameplateList = this.ConvertList<OldBushingNameplate, BushingNameplate>(m_cBushingNameplate, sExeFolder);
                    break;
                // For SurgeArrester, no section is converted in the first switch. The result
                // carries only the identity strings and the converted arrester list.
                case EApparatus.SurgeArrester:
                    oSANameplate.Apparatus_Type = m_sApparatus_type;
                    oSANameplate.SerialNumber = m_sSerialNumber;
                    oSANameplate.SpecialId = m_sSpecialId;
                    oSANameplate.ArresterNameplateList = this.ConvertList<OldArresterNameplate, ArresterNameplate>(m_cArresterNameplate, sExeFolder);
                    break;
                case EApparatus.CouplingCapacitor:
                    oCCNameplate.Apparatus_Type = m_sApparatus_type;
                    oCCNameplate.SerialNumber = m_sSerialNumber;
                    oCCNameplate.SpecialId = m_sSpecialId;
                    // Here the section conversion runs after the identity strings are assigned, so
                    // it can see or overwrite them on oCCNameplate.
                    m_oCCNameplate.ConvertObject(oCCNameplate, sExeFolder);
                    break;
                case EApparatus.CapacitiveVT:
                case EApparatus.CablesAndTerminations:
                    oCatNameplate.Apparatus_Type = m_sApparatus_type;
                    oCatNameplate.SerialNumber = m_sSerialNumber;
                    oCatNameplate.SpecialId = m_sSpecialId;
                    // The generic arguments map OldTMNameplate to BushingNameplate, so
                    // terminal-type entries become bushing entries.
                    oCatNameplate.BushingNameplateList = this.ConvertList<OldTMNameplate, BushingNameplate>(m_cTMNameplate, sExeFolder);
                    break;
                case EApparatus.Miscellaneous:
                    oMSNameplate.Apparatus_Type = m_sApparatus_type;
                    oMSNameplate.SerialNumber = m_sSerialNumber;
                    oMSNameplate.SpecialId = m_sSpecialId;
                    oMSNameplate.BushingNameplateList = this.ConvertList<OldBushingNameplate, BushingNameplate>(m_cBushingNameplate, sExeFolder);
                    break;
                case EApparatus.Reactor:
                    oRTNameplate.Apparatus_Type = m_sApparatus_type;
                    oRTNameplate.SerialNumber = m_sSerialNumber;
                    oRTNameplate.SpecialId = m_sSpecialId;
                    oRTNameplate.BushingNameplateList = this.ConvertList<OldBushingNameplate, BushingNameplate>(m_cBushingNameplate, sExeFolder);
                    oRTNameplate.ArresterNameplateList = this.ConvertList<OldArresterNameplate, ArresterNameplate>(m_cArresterNameplate, sExeFolder);
                    break;
                // Spare bushings receive only the three identity strings and no converted lists.
                case EApparatus.SpareBushing:
                    oSBNameplate.Apparatus_Type = m_sApparatus_type;
                    oSBNameplate.SerialNumber = m_sSerialNumber;
                    oSBNameplate.SpecialId = m_sSpecialId;
                    break;
                case EApparatus.VoltageRegulator:
                    oVRNameplate.Apparatus_Type = m_sApparatus_type;
                    oVRNameplate.SerialNumber = m_sSerialNumber;
                    oVRNameplate.SpecialId = m_sSpecialId;
                    oVRNameplate.BushingNameplateList = this.ConvertList<OldBushingNameplate, BushingNameplate>(m_cBushingNameplate, sExeFolder);
                    break;
            }

            // Returns the same instance the first two switches filled. Every transformer kind
            // returns the shared oTransformerNameplate, whose runtime type is the subtype set in
            // the first switch.
            switch (obsaro_data.ApparatusType)
            {
                case EApparatus.TwoWindingTransformer:
                case EApparatus.ThreeWindingTransformer:
                case EApparatus.XfrmrAutotransformer:
                case EApparatus.Autotransformer:
                case EApparatus.AutotransformerWithTertiary:
                case EApparatus.AutotransformerWithoutTertiary:
                case EApparatus.DryTypeTransformer:
                    return oTransformerNameplate;
                case EApparatus.CurrentTransformer:
                    return oCTNameplate;
                case EApparatus.PotentialTransformer:
                    return oPTNameplate;
                case EApparatus.SurgeArrester:
                    return oSANameplate;
                case EApparatus.CouplingCapacitor:
                    return oCCNameplate;
                case EApparatus.CapacitiveVT:
                case EApparatus.CablesAndTerminations:
                    return oCatNameplate;
                case EApparatus.Miscellaneous:
                    return oMSNameplate;
                case EApparatus.Reactor:
                    return oRTNameplate;
                case EApparatus.SpareBushing:
                    return oSBNameplate;
                case EApparatus.VoltageRegulator:
                    return oVRNameplate;
            }

            // Reached only for apparatus types that none of the three switches list.
            return null;
        }
        /// <summary>
        /// The overload without a folder ignores every field and returns a bare Nameplate.
        /// </summary>
        public override Nameplate ConvertObject()
        {
            return new Nameplate();
        }

        #endregion

        #region Private Members
        /// <summary>
        /// Empty-string defaults mean a missing XML attribute copies through as an empty string
        /// rather than null.
        /// </summary>
        private string m_sApparatus_type = string.Empty;
        private string m_sDataVersion = string.Empty;
        private string m_sFlags = string.Empty;
        private string m_sSerialNumber = string.Empty;
        private string m_sSpecialId = string.Empty;
        /// <summary>
        /// XmlSerializer runs the default constructor, so these initializers apply. A section
        /// absent from the XML stays an empty object that ConvertObject can still call into.
        /// </summary>
        private OldX2Nameplate m_oX2nameplate = new OldX2Nameplate();
        private OldX3Nameplate m_oX3nameplate = new OldX3Nameplate();
        private OldXDNameplate m_oXDnameplate = new OldXDNameplate();
        private OldCurrentTransformerNameplate m_oOldCTNameplate = new OldCurrentTransformerNameplate();
        private OldPotentialTransformerNameplate m_oOldPTNameplate = new OldPotentialTransformerNameplate();
        private OldSurgeArresterNameplate m_oOldSANameplate = new OldSurgeArresterNameplate();
        private OldCouplingCapacitorNameplate m_oCCNameplate = new OldCouplingCapacitorNameplate();
        private OldXANameplate m_oXANamplate = new OldXANameplate();
        private OldATNameplate m_oATNameplate = new OldATNameplate();
        private OldCPNameplate m_oCPNameplate = new OldCPNameplate();
        private OldMSNameplate m_oMSNameplate = new OldMSNameplate();
        private OldRTNameplate m_oRTNameplate = new OldRTNameplate();
        private OldSpareBushingNameplate m_oSpareBushingNameplate = new OldSpareBushingNameplate();
        private OldVoltageRegulatorNameplate m_oVRNameplate = new OldVoltageRegulatorNameplate();
        /// <summary>
        /// The lists start empty, so ConvertList gets an empty list, not null, when the XML has no
        /// entries of that element.
        /// </summary>
        private List<OldBushingNameplate> m_cBushingNameplate = new List<OldBushingNameplate>();
        private List<OldArresterNameplate> m_cArresterNameplate = new List<OldArresterNameplate>();
        private List<OldLReactanceHLNameplate> m_cLRHLNameplate = new List<OldLReactanceHLNameplate>();
        private List<OldLReactanceHLNameplate> m_cLRHTNameplate = new List<OldLReactanceHLNameplate>();
        private List<OldLReactanceHLNameplate> m_cLRLTNameplate = new List<OldLReactanceHLNameplate>();
        private List<OldTMNameplate> m_cTMNameplate = new List<OldTMNameplate>();
        #endregion
    }
}
