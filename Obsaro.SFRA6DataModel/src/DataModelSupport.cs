/*
 * Defines XML-serializable nameplate records for capacitor-bank capacitors and reactors,
 * individual capacitors, custom taps, dry-type connections and capacitance/power-factor pairs,
 * with an unset number held as double.MinValue. Most of these types have a pair of static methods.
 * MergeCriteriaCheck compares a master list with a slave list and appends localized messages to a
 * caller-supplied list; a false result marks the pair as not mergeable. Merge folds slave entries
 * into the master list in place. Entries are matched by Id first, then by a fallback key. Each
 * fallback match is recorded as a MergedGUIDs pair, and field values are combined through
 * Nameplate.Merge.
 */
using System;

namespace Obsaro.SFRA6DataModel
{
    /// <summary>
    /// Fields that stay in sync with a matching Capacitor on a CBC
    /// Multiple Capacitors are allowed per CapBankCapacitorFields struct
    /// </summary>
    public class CapBankCapacitorFields
    {
        /// <summary>
        /// Every new instance gets a fresh Guid. On XML load the "Id" attribute overwrites it, so
        /// the identity survives a save and reload, and the merge code relies on it to pair master
        /// and slave entries.
        /// </summary>
        private Guid m_oId = Guid.NewGuid();
        /// <summary>
        /// Unique ID associated with this instance.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute]
        public Guid Id
        {
            get { return m_oId; }
            set { m_oId = value; }
        }
        /// <summary>
        /// double.MinValue marks the value as not set. Because of the DefaultValue attribute,
        /// XmlSerializer leaves the attribute out while the value still equals the sentinel, and on
        /// load the field initializer restores it. The other double fields in this class follow the
        /// same convention.
        /// </summary>
        private double m_dVoltage = double.MinValue;
        /// <summary>Rated Voltage in Volts</summary>
        [System.Xml.Serialization.XmlAttribute("voltage")]
        [System.ComponentModel.DefaultValue(double.MinValue)]
        public double Voltage
        {
            get
            {
                return m_dVoltage;
            }
            set
            {
                m_dVoltage = value;
            }
        }
        /// <summary>
        /// Combined with the slave value by Nameplate.Merge in phase 2 of Merge; it is not compared
        /// in MergeCriteriaCheck.
        /// </summary>
        private double m_dkVAR = double.MinValue;
        /// <summary>Rated Reactive Power in kVAR</summary>
        [System.Xml.Serialization.XmlAttribute("kvar")]
        [System.ComponentModel.DefaultValue(double.MinValue)]
        public double kVAR
        {
            get
            {
                return m_dkVAR;
            }
            set
            {
                m_dkVAR = value;
            }
        }
        /// <summary>
        /// One stored value backs both Capacitance and CapacitanceInMicroFarads, so writing either
        /// property changes what the other returns.
        /// </summary>
        private double m_dCapacitance = double.MinValue;
        /// <summary>Capacitance in Farads</summary>
        [System.Xml.Serialization.XmlAttribute("capacitance")]
        [System.ComponentModel.DefaultValue(double.MinValue)]
        public double Capacitance
        {
            get
            {
                return m_dCapacitance;
            }
            set
            {
                m_dCapacitance = value;
            }
        }
        /// <summary>Capacitance in Micro-Farads</summary>
        [System.Xml.Serialization.XmlIgnore]
        public double CapacitanceInMicroFarads
        {
            get
            {
                // The sentinel is returned unscaled, so a caller can still recognise an unset
                // capacitance through this property.
                double dCap = m_dCapacitance;
                if (dCap != double.MinValue) dCap /= 1e6;
                return dCap;
            }
            set
            {
                // Assigning the sentinel leaves the stored capacitance as it was rather than
                // resetting it to unset. Any other value is multiplied by 1e6 before it is stored.
                if (value != double.MinValue) m_dCapacitance = value * 1e6;
            }
        }
        /// <summary>
        /// Compared with exact equality in MergeCriteriaCheck and never changed by Merge.
        /// </summary>
        private double m_dPercentPF = double.MinValue;
        /// <summary>Capacitance in %</summary>
        [System.Xml.Serialization.XmlAttribute("percent-pf")]
        [System.ComponentModel.DefaultValue(double.MinValue)]
        public double PercentPF
        {
            get
            {
                return m_dPercentPF;
            }
            set
            {
                m_dPercentPF = value;
            }
        }
        /// <summary>
        /// Description is the fallback match key in Merge when Ids differ. With the empty-string
        /// default, two entries that both lack a description count as a match.
        /// </summary>
        private string m_sDescription = string.Empty;
        /// <summary>Textual description</summary>
        [System.Xml.Serialization.XmlAttribute("description")]
        public string Description
        {
            get
            {
                return m_sDescription;
            }
            set
            {
                m_sDescription = value;
            }
        }
        private string m_sMfg = string.Empty;
        /// <summary>Manufacturer</summary>
        [System.Xml.Serialization.XmlAttribute("mfg")]
        public string Mfg 
        {
            get
            {
                return m_sMfg;
            }
            set
            {
                // Every write goes through ValueSubstitution.SetManufacturer, so the field holds
                // whatever that call returns, not necessarily the text assigned. This setter and
                // the MfgForDisplay setter store the same form.
                m_sMfg = ValueSubstitution.SetManufacturer(value);
            }
        }

        /// <summary>
        /// Used to display the name of the manufacturer.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public string MfgForDisplay
        {
            get
            {
                // Mfg returns the stored form, while this getter maps it through
                // ValueSubstitution.GetManufacturer for display. The display text is never stored
                // or serialized, because of XmlIgnore.
                return ValueSubstitution.GetManufacturer(m_sMfg);
            }
            set
            {
                m_sMfg = ValueSubstitution.SetManufacturer(value);
            }
        }

        #region Merge
        /// <summary>
        /// Merge criteria check.
        /// </summary>
        /// <returns>
        /// true can proceed
        /// false Not able to perform the merge/append operation
        /// </returns>
        public static bool MergeCriteriaCheck(System.Collections.Generic.List<CapBankCapacitorFields> cMaster, System.Collections.Generic.List<CapBankCapacitorFields> cSlave, System.Collections.Generic.List<string> cMergeAnalysis)
        {
            // If either list is missing, the merge is not refused on these grounds and no message
            // is added.
            if (cMaster == null || cSlave == null) return true;

            bool bResult = true;
            // Only master entries drive the check. A slave entry with no Id match in the master
            // produces no message; Merge later matches it by description or appends it.
            foreach (CapBankCapacitorFields oCapBankCapacitorMaster in cMaster)
            {
                CapBankCapacitorFields oCapBankCapacitorSlave = null;
                foreach (CapBankCapacitorFields oCapacitor in cSlave)
                {
                    // Only Id is used here. A pair that Merge would join through the Description
                    // fallback is never compared, so its capacitance or percent PF can differ
                    // without failing the check.
                    if (oCapBankCapacitorMaster.Id == oCapacitor.Id)
                    {
                        oCapBankCapacitorSlave = oCapacitor;
                        break;
                    }
                }

                // Make sure that the slave entities match the master by GUID
                if (oCapBankCapacitorSlave != null)
                {
                    // Uses exact double comparison, so a sentinel on one side and a real value on
                    // the other fails the check. The loop does not stop at a mismatch: both tests
                    // run for every matched entry, so one entry can add two messages.
                    if (oCapBankCapacitorMaster.Capacitance != oCapBankCapacitorSlave.Capacitance)
                    {
                        cMergeAnalysis.Add(string.Format(LocalizedStrings.SR.Merge_CapacitorNameplateValuesDontMatch, LocalizedStrings.SR.Merge_Capacitance));
                        bResult = false;
                    }
                    if (oCapBankCapacitorMaster.PercentPF != oCapBankCapacitorSlave.PercentPF)
                    {
                        cMergeAnalysis.Add(string.Format(LocalizedStrings.SR.Merge_CapacitorNameplateValuesDontMatch, LocalizedStrings.SR.Merge_PercentPF));
                        bResult = false;
                    }
                }
            }
            return bResult;
        }
        /// <summary>
        /// Changes cMaster in place. Phase 1 appends unmatched slave entries. Phase 2 overwrites
        /// fields of each matched master with Nameplate.Merge of both values. cGuidFixup must be
        /// non-null whenever a description fallback match can occur.
        /// </summary>
        public static void Merge(System.Collections.Generic.List<CapBankCapacitorFields> cMaster, System.Collections.Generic.List<CapBankCapacitorFields> cSlave, System.Collections.Generic.List<MergedGUIDs> cGuidFixup)
        {
            // A missing list on either side leaves the master untouched and adds no fixups.
            if (cSlave == null || cMaster == null) return;

            // Merge Phase 1: Look at each Slave entry and see if there is a Master equivelent (by GUID / name)
            foreach (CapBankCapacitorFields oCapacitorSlave in cSlave)
            {
                // Set once the slave has a master partner, by Id or by description. Only
                // partnerless slaves are appended.
                bool bMergeDone = false;
                foreach (CapBankCapacitorFields oCapacitorMaster in cMaster)
                {
                    if (oCapacitorSlave.Id == oCapacitorMaster.Id)
                    {
                        bMergeDone = true;
                        break;
                    }
                    else
                    {
                        // The description fallback is tried against each master in list order,
                        // right after that master's Id test fails. An earlier master with the same
                        // description therefore wins over a later master with the same Id.
                        // Example: with master [A(id1,"X"), B(id2,"Y")], a slave (id2,"X") matches
                        // A by description and records the pair (id1, id2) before B is ever
                        // reached.
                        if (oCapacitorSlave.Description == oCapacitorMaster.Description)
                        {
                            // Another user may have exported this nameplate to this slave, but given
                            // it a different GUID by mistake. In this case go ahead and merge, but flag
                            // the GUID differences at a later time
                            MergedGUIDs oGUIDFixup = new MergedGUIDs(MergedGUIDs.NameplateType.CapBankCapacitor, oCapacitorMaster.Id, oCapacitorSlave.Id);
                            // The master keeps its own Id. The differing Ids are only recorded
                            // here, for the caller to reconcile later.
                            cGuidFixup.Add(oGUIDFixup);

                            bMergeDone = true;
                            break;
                        }
                    }
                }
                // The slave object itself is appended, not a copy, so after Merge the master and
                // slave lists share that instance. Phase 2 then pairs it with itself by Id.
                if (!bMergeDone)
                {
                    // The slave has an entry the master doesn't have, so add this
                    cMaster.Add(oCapacitorSlave);
                }
            }

            // Merge Phase 2: For each member of the Master List, look for matches in the Slave List
            //   and perform the Merge
            foreach (CapBankCapacitorFields oCapacitorMaster in cMaster)
            {
                // This loop runs over cMaster including the entries appended in phase 1, and may
                // differ from the phase 1 pairing.
                CapBankCapacitorFields oCapacitorSlave = null;
                foreach (CapBankCapacitorFields oTempCapSlave in cSlave)
                {
                    // The first slave that matches on either Id or Description is taken. Example:
                    // if the slave list holds (id9,"X") before (id1,"Z"), master (id1,"X") pairs
                    // with the first one by description, even though the second has its Id.
                    if ((oCapacitorMaster.Id == oTempCapSlave.Id) || (oCapacitorMaster.Description == oTempCapSlave.Description))
                    {
                        oCapacitorSlave = oTempCapSlave;
                        break;
                    }
                }

                if (oCapacitorSlave != null)
                {
                    // Only Description, kVAR, Mfg and Voltage are combined. Capacitance and
                    // PercentPF keep the master's values; these are the two fields
                    // MergeCriteriaCheck compares.
                    oCapacitorMaster.Description = Nameplate.Merge(oCapacitorMaster.Description, oCapacitorSlave.Description);
                    oCapacitorMaster.kVAR = Nameplate.Merge(oCapacitorMaster.kVAR, oCapacitorSlave.kVAR);
                    // The Mfg setter applies ValueSubstitution.SetManufacturer again to the merged
                    // result.
                    oCapacitorMaster.Mfg = Nameplate.Merge(oCapacitorMaster.Mfg, oCapacitorSlave.Mfg);
                    oCapacitorMaster.Voltage = Nameplate.Merge(oCapacitorMaster.Voltage, oCapacitorSlave.Voltage);
                }
            }
        }
        #endregion Merge

        /// <summary>
        /// Get the capacitor on the capbank given the ID
        /// </summary>
        /// <param name="cNameplateList"></param>
        /// <param name="CapId"></param>
        /// <returns></returns>
        public static CapBankCapacitorFields GetCapacitorNameplate(System.Collections.Generic.List<CapBankCapacitorFields> cNameplateList, Guid CapId)
        {
            // cNameplateList must not be null. The first entry with a matching Id is returned, and
            // null when none matches.
            foreach (CapBankCapacitorFields oCapacitorNameplate in cNameplateList)
            {
                if (oCapacitorNameplate.Id == CapId)
                {
                    return oCapacitorNameplate;
                }
            }
            return null;
        }
    }

    /// <summary>
    /// Fields that stay in sync with a matching Reactor on a CBC
    /// Multiple Reactors are allowed per CapBankReactorFields struct
    /// </summary>
    public class CapBankReactorFields
    {
        /// <summary>
        /// Same identity rule as CapBankCapacitorFields.Id: a fresh Guid per instance, overwritten
        /// from the "Id" attribute on load.
        /// </summary>
        private Guid m_oId = Guid.NewGuid();
        /// <summary>
        /// Unique ID associated with this instance.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute]
        public Guid Id
        {
            get { return m_oId; }
            set { m_oId = value; }
        }

        /// <summary>
        /// Unset is double.MinValue, and DefaultValue keeps the sentinel out of the XML. Current,
        /// Ind and PercentPF below work the same way.
        /// </summary>
        private double m_dVoltage = double.MinValue;
        /// <summary>Voltage in kilovolts</summary>
        [System.Xml.Serialization.XmlAttribute("voltage")]
        [System.ComponentModel.DefaultValue(double.MinValue)]
        public double Voltage
        {
            get
            {
                return m_dVoltage;
            }
            set
            {
                m_dVoltage = value;
            }
        }
        private double m_dCurrent = double.MinValue;
        /// <summary>Current in amperes</summary>
        [System.Xml.Serialization.XmlAttribute("current")]
        [System.ComponentModel.DefaultValue(double.MinValue)]
        public double Current
        {
            get
            {
                return m_dCurrent;
            }
            set
            {
                m_dCurrent = value;
            }
        }

        private double m_dInd = double.MinValue;
        /// <summary>Inductance in Henries per Phase</summary>
        [System.Xml.Serialization.XmlAttribute("ind-mf")]
        [System.ComponentModel.DefaultValue(double.MinValue)]
        public double Ind
        {
            get
            {
                return m_dInd;
            }
            set
            {
                m_dInd = value;
            }
        }
        private double m_dPercentPF = double.MinValue;
        /// <summary>Capacitance in %</summary>
        [System.Xml.Serialization.XmlAttribute("percent-pf")]
        [System.ComponentModel.DefaultValue(double.MinValue)]
        public double PercentPF
        {
            get
            {
                return m_dPercentPF;
            }
            set
            {
                m_dPercentPF = value;
            }
        }
        /// <summary>
        /// Unlike CapBankCapacitorFields.Mfg, this setter stores the text exactly as given, with no
        /// ValueSubstitution mapping.
        /// </summary>
        private string m_sMfg = string.Empty;
        /// <summary>Reactor Manufacturer</summary>
        [System.Xml.Serialization.XmlAttribute("mfg")]
        public string Mfg
        {
            get
            {
                return m_sMfg;
            }
            set
            {
                m_sMfg = value;
            }
        }
        /// <summary>
        /// Fallback match key in Merge. Two empty descriptions match each other.
        /// </summary>
        private string m_sDescription = string.Empty;
        /// <summary>Textual description</summary>
        [System.Xml.Serialization.XmlAttribute("description")]
        public string Description
        {
            get
            {
                return m_sDescription;
            }
            set
            {
                m_sDescription = value;
            }
        }

        #region Merge
        /// <summary>
        /// Merge criteria check.
        /// </summary>
        /// <returns>
        /// true can proceed
        /// false Not able to perform the merge/append operation
        /// </returns>
        public static bool MergeCriteriaCheck(System.Collections.Generic.List<CapBankReactorFields> cMaster, System.Collections.Generic.List<CapBankReactorFields> cSlave, System.Collections.Generic.List<string> cMergeAnalysis)
        {
            // A missing list on either side adds no message and lets the merge proceed.
            if (cMaster == null || cSlave == null) return true;

            bool bResult = true;
            foreach (CapBankReactorFields oCapBankReactorMaster in cMaster)
            {
                CapBankReactorFields oCapBankReactorSlave = null;
                foreach (CapBankReactorFields oCapBankReactorSlaveTemp in cSlave)
                {
                    if (oCapBankReactorMaster.Id == oCapBankReactorSlaveTemp.Id)
                    {
                        oCapBankReactorSlave = oCapBankReactorSlaveTemp;
                        break;
                    }
                }
            }
            return bResult;
        }
        /// <summary>
        /// Uses the same two-phase scheme as CapBankCapacitorFields.Merge, with Description as the
        /// fallback key and fixups tagged CapBankReactor. Phase 2 combines every stored field,
        /// PercentPF included.
        /// </summary>
        public static void Merge(System.Collections.Generic.List<CapBankReactorFields> cMaster, System.Collections.Generic.List<CapBankReactorFields> cSlave, System.Collections.Generic.List<MergedGUIDs> cGuidFixup)
        {
            if (cSlave == null || cMaster == null) return;

            // Merge Phase 1: Look at each Slave entry and see if there is a Master equivelent (by GUID / name)
            foreach (CapBankReactorFields oReactorSlave in cSlave)
            {
                bool bMergeDone = false;
                foreach (CapBankReactorFields oReactorMaster in cMaster)
                {
                    if (oReactorSlave.Id == oReactorMaster.Id)
                    {
                        bMergeDone = true;
                        break;
                    }
                    else
                    {
                        // Fallback match by Description, tried only after this master's Id
                        // differs. The first master in list order with an equal description wins.
                        if (oReactorSlave.Description == oReactorMaster.Description)
                        {
                            // Another user may have exported this nameplate to this slave, but given
                            // it a different GUID by mistake. In this case go ahead and merge, but flag
                            // the GUID differences at a later time
                            MergedGUIDs oGUIDFixup = new MergedGUIDs(MergedGUIDs.NameplateType.CapBankReactor, oReactorMaster.Id, oReactorSlave.Id);
                            cGuidFixup.Add(oGUIDFixup);

                            bMergeDone = true;
                            break;
                        }
                    }
                }
                // An unmatched slave reactor is appended by reference, so both lists hold the same
                // object from then on.
                if (!bMergeDone)
                {
                    // The slave has an entry the master doesn't have, so add this
                    cMaster.Add(oReactorSlave);
                }
            }

            // Merge Phase 2: For each member of the Master List, look for matches in the Slave List
            //   and perform the Merge
            foreach (CapBankReactorFields oReactorMaster in cMaster)
            {
                CapBankReactorFields oReactorSlave = null;
                foreach (CapBankReactorFields oTempReactor in cSlave)
                {
                    // The first slave matching by Id or Description is used. That may be a
                    // different slave from the one phase 1 paired, when the lists contain
                    // duplicates.
                    if ((oReactorMaster.Id == oTempReactor.Id) || (oReactorMaster.Description == oTempReactor.Description))
                    {
                        oReactorSlave = oTempReactor;
                        break;
                    }
                }

                if (oReactorSlave != null)
                {
                    // All six stored fields are combined, each through the matching
                    // Nameplate.Merge overload. The master's Id is left as it was.
                    oReactorMaster.Voltage = Nameplate.Merge(oReactorMaster.Voltage, oReactorSlave.Voltage);
                    oReactorMaster.Current = Nameplate.Merge(oReactorMaster.Current, oReactorSlave.Current);
                    oReactorMaster.Ind = Nameplate.Merge(oReactorMaster.Ind, oReactorSlave.Ind);
                    oReactorMaster.PercentPF = Nameplate.Merge(oReactorMaster.PercentPF, oReactorSlave.PercentPF);
                    oReactorMaster.Mfg = Nameplate.Merge(oReactorMaster.Mfg, oReactorSlave.Mfg);
                    // Description is merged last. It has already served as the match key for this
                    // master in the loop above.
                    oReactorMaster.Description = Nameplate.Merge(oReactorMaster.Description, oReactorSlave.Description);
                }
            }
        }
        #endregion Merge
    }
    /// <summary>
    /// Nameplate of a single capacitor. Id is the primary merge key and SerialNumber the fallback
    /// key; it also carries service status and a replacement date, and neither is combined by
    /// Merge.
    /// </summary>
    public class CapacitorNameplate
    {
        /// <summary>
        /// XmlSerializer calls this constructor and then overwrites Id from the "id" attribute, so
        /// only objects built in code keep the generated Guid.
        /// </summary>
        public CapacitorNameplate()
        {
            m_oId = Guid.NewGuid();
        }
        #region Specific Fields
        private Guid m_oId;
        /// <summary>
        /// Unique ID associated with this instance.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("id")]
        public Guid Id
        {
            get { return m_oId; }
            set { m_oId = value; }
        }

        /// <summary>
        /// There is no initializer, so a new nameplate starts with the enum's zero value.
        /// </summary>
        private ECapacitorType m_eType;
        [System.Xml.Serialization.XmlAttribute("type")]
        public ECapacitorType Type
        {
            get
            {
                return m_eType;
            }
            set
            {
                m_eType = value;
            }
        }
        /// <summary>
        /// SerialNumber is the fallback match key. MergeCriteriaCheck compares it trimmed, but
        /// Merge compares it untrimmed, so " A12" and "A12" pass the check yet are not joined by
        /// the serial fallback.
        /// </summary>
        private string m_sSerialNumber = string.Empty;
        /// <summary>serial number.</summary>
        [System.Xml.Serialization.XmlAttribute("capacitor-serial-number")]
        public string SerialNumber
        {
            get
            {
                return m_sSerialNumber;
            }
            set
            {
                m_sSerialNumber = value;
            }
        }
        private string m_sMfr = string.Empty;
        [System.Xml.Serialization.XmlAttribute("mfr")]
        public string Mfr
        {
            get
            {
                return m_sMfr;
            }
            set
            {
                // Stores the result of ValueSubstitution.SetManufacturer, like
                // CapBankCapacitorFields.Mfg. MfrForDisplay reads the same field through
                // GetManufacturer.
                m_sMfr = ValueSubstitution.SetManufacturer(value);
            }
        }

        /// <summary>
        /// Used to display the name of the manufacturer.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public string MfrForDisplay
        {
            get
            {
                return ValueSubstitution.GetManufacturer(m_sMfr);
            }
            set
            {
                m_sMfr = ValueSubstitution.SetManufacturer(value);
            }
        }

        private string m_sClass = string.Empty;
        [System.Xml.Serialization.XmlAttribute("class")]
        public string ClassName
        {
            get
            {
                return m_sClass;
            }
            set
            {
                m_sClass = value;
            }
        }
        private string m_sCatalogNumber = string.Empty;
        [System.Xml.Serialization.XmlAttribute("catalog-number")]
        public string CatalogNumber
        {
            get
            {
                return m_sCatalogNumber;
            }
            set
            {
                m_sCatalogNumber = value;
            }
        }
        /// <summary>
        /// Unset is double.MinValue, left out of the XML by the DefaultValue attribute. NPCap below
        /// follows the same rule.
        /// </summary>
        private double m_dNpPfct = double.MinValue;
        /// <summary>
        /// nemaplate power factor
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("np-pfct")]
        [System.ComponentModel.DefaultValue(double.MinValue)]
        public double NPPfct
        {
            get
            {
                return m_dNpPfct;
            }
            set
            {
                m_dNpPfct = value;
            }
        }

        private double m_dNpCap = double.MinValue;
        /// <summary>
        /// Nameplate Cap
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("np-cap")]
        [System.ComponentModel.DefaultValue(double.MinValue)]
        public double NPCap
        {
            get
            {
                return m_dNpCap;
            }
            set
            {
                m_dNpCap = value;
            }
        }
        private string m_sStyle = string.Empty;
        [System.Xml.Serialization.XmlAttribute("style")]
        public string Style
        {
            get
            {
                return m_sStyle;
            }
            set
            {
                m_sStyle = value;
            }
        }
        private string m_sDrawing = string.Empty;
        [System.Xml.Serialization.XmlAttribute("drwg")]
        public string Drawing
        {
            get
            {
                return m_sDrawing;
            }
            set
            {
                m_sDrawing = value;
            }
        }
        private string m_sOther = string.Empty;
        [System.Xml.Serialization.XmlAttribute("other")]
        public string Other
        {
            get
            {
                return m_sOther;
            }
            set
            {
                m_sOther = value;
            }
        }
        /// <summary>
        /// Defaults to InService. MergeCriteriaCheck fails when Id-matched entries differ in
        /// status, and Merge never changes it.
        /// </summary>
        private ECapacitorStatus m_eStatus = ECapacitorStatus.InService;
        /// <summary>
        /// In service / replaced status
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("status")]
        public ECapacitorStatus Status
        {
            get
            {
                return m_eStatus;
            }
            set
            {
                m_eStatus = value;
            }
        }
        #endregion Specific Fields

        #region Replacement Date
        /// <summary>
        /// Starts at the value DataModel.NullDate returns. It is not copied by Clone and not
        /// combined by Merge.
        /// </summary>
        private DateTime m_oReplacementDate = DataModel.NullDate();
        /// <summary>
        /// Replacement Date (UTC)
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public DateTime ReplacementDate_UTC
        {
            get
            {
                return m_oReplacementDate;
            }
            set
            {
                m_oReplacementDate = value;
            }
        }

        /// <summary>
        /// utility field used by XMLSerializer
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("replacement-date-utc")]
        public string XML_ReplacementDate_UTC
        {
            // Written with a fixed pattern and the invariant culture, so the text does not depend
            // on the machine's culture settings. The pattern stops at seconds, so fractional
            // seconds are lost on a save and reload.
            get { return ReplacementDate_UTC.ToString("yyyy-MM-dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture); }
            // The value is taken as stored and is not converted to UTC.
            set { ReplacementDate_UTC = ConversionUtil.ParseXmlDate(value); }
        }
        #endregion Replacement Date

        #region Clone
        /// <summary>
        /// Manual cloning - Use instead of cloning via XML Serializes, which is unreliable and adds
        /// unecessary overhead.
        /// </summary>
        /// <param name="oClone"></param>
        public void Clone(CapacitorNameplate oClone)
        {
            // Copies into a caller-supplied object rather than creating one. Id, SerialNumber,
            // Status and the replacement date are not copied, so the target keeps its own. Mfr
            // passes through SetManufacturer again on the target.
            oClone.CatalogNumber = this.CatalogNumber;
            oClone.ClassName = this.ClassName;
            oClone.Drawing = this.Drawing;
            oClone.Mfr = this.Mfr;
            oClone.NPCap = this.NPCap;
            oClone.NPPfct = this.NPPfct;
            oClone.Other = this.Other;
            oClone.Style = this.Style;
            oClone.Type = this.Type;
        }
        #endregion Clone
        #region Merge
        /// <summary>
        /// Merge criteria check.
        /// </summary>
        /// <returns>
        /// true can proceed
        /// false Not able to perform the merge/append operation
        /// </returns>
        public static bool MergeCriteriaCheck(System.Collections.Generic.List<CapacitorNameplate> cMaster, System.Collections.Generic.List<CapacitorNameplate> cSlave, System.Collections.Generic.List<string> cMergeAnalysis)
        {
            // A missing list on either side lets the merge proceed without a message.
            if (cMaster == null || cSlave == null) return true;

            bool bResult = true;
            foreach (CapacitorNameplate oCapacitorMaster in cMaster)
            {
                CapacitorNameplate oCapacitorSlave = null;
                foreach (CapacitorNameplate oCapacitor in cSlave)
                {
                    if (oCapacitorMaster.Id == oCapacitor.Id)
                    {
                        oCapacitorSlave = oCapacitor;
                        break;
                    }
                }

                // Make sure that the slave entities match the master by GUID
                // if this isn't the case, we would accidentally grab the wrong data to merge
                if (oCapacitorSlave != null)
                {
                    // Trim makes leading and trailing whitespace irrelevant here, so " A12" and
                    // "A12" pass. Both tests run for every Id-matched pair, so one entry can add
                    // two messages.
                    if (oCapacitorMaster.SerialNumber.Trim() != oCapacitorSlave.SerialNumber.Trim())
                    {
                        cMergeAnalysis.Add(string.Format(LocalizedStrings.SR.Merge_CapacitorNameplateValuesDontMatch, LocalizedStrings.SR.App_Nameplate_SerialNumber));
                        bResult = false;
                    }
                    if (oCapacitorMaster.Status != oCapacitorSlave.Status)
                    {
                        cMergeAnalysis.Add(string.Format(LocalizedStrings.SR.Merge_CapacitorNameplateValuesDontMatch, LocalizedStrings.SR.Merge_InServiceReplaced));
                        bResult = false;
                    }
                }
            }
            return bResult;
        }
        /// <summary>
        /// Uses the same two-phase scheme as the capacitor-bank fields, with SerialNumber as the
        /// fallback key. Id, SerialNumber, Status and the replacement date of masters are left
        /// untouched.
        /// </summary>
        public static void Merge(System.Collections.Generic.List<CapacitorNameplate> cMaster, System.Collections.Generic.List<CapacitorNameplate> cSlave, System.Collections.Generic.List<MergedGUIDs> cGuidFixup)
        {
            if (cSlave == null || cMaster == null) return;

            // Merge Phase 1: Look at each Slave entry and see if there is a Master equivelent (by GUID / name)
            foreach (CapacitorNameplate oCapacitorSlave in cSlave)
            {
                bool bMergeDone = false;
                foreach (CapacitorNameplate oCapacitorMaster in cMaster)
                {
                    if (oCapacitorSlave.Id == oCapacitorMaster.Id)
                    {
                        bMergeDone = true;
                        break;
                    }
                    else
                    {
                        // Exact, untrimmed comparison. Two capacitors that both have an empty
                        // serial number count as a match and produce a GUID fixup.
                        if (oCapacitorSlave.SerialNumber == oCapacitorMaster.SerialNumber)
                        {
                            // Another user may have exported this nameplate to this slave, but given
                            // it a different GUID by mistake. In this case go ahead and merge, but flag
                            // the GUID differences at a later time
                            MergedGUIDs oGUIDFixup = new MergedGUIDs(MergedGUIDs.NameplateType.Capacitor, oCapacitorMaster.Id, oCapacitorSlave.Id);
                            // Records the master Id and the slave Id, tagged Capacitor. The master
                            // keeps its Id.
                            cGuidFixup.Add(oGUIDFixup);

                            bMergeDone = true;
                            break;
                        }
                    }
                }
                // An unmatched slave nameplate is appended by reference and is paired with itself
                // in phase 2.
                if (!bMergeDone)
                {
                    // The slave has an entry the master doesn't have, so add this
                    cMaster.Add(oCapacitorSlave);
                }
            }

            // Merge Phase 2: For each member of the Master List, look for matches in the Slave List
            //   and perform the Merge
            foreach (CapacitorNameplate oCapacitorMaster in cMaster)
            {
                CapacitorNameplate oCapacitorSlave = null;
                foreach (CapacitorNameplate oTempCapSlave in cSlave)
                {
                    // The first slave matching by Id or by SerialNumber is used for this master.
                    if ((oCapacitorMaster.Id == oTempCapSlave.Id) || (oCapacitorMaster.SerialNumber == oTempCapSlave.SerialNumber))
                    {
                        oCapacitorSlave = oTempCapSlave;
                        break;
                    }
                }

                if (oCapacitorSlave != null)
                {
                    // Nine descriptive fields are combined here, each through the Nameplate.Merge
                    // overload for its type. Mfr is mapped through SetManufacturer again when
                    // assigned.
                    oCapacitorMaster.Mfr = Nameplate.Merge(oCapacitorMaster.Mfr, oCapacitorSlave.Mfr);
                    oCapacitorMaster.ClassName = Nameplate.Merge(oCapacitorMaster.ClassName, oCapacitorSlave.ClassName);
                    oCapacitorMaster.CatalogNumber = Nameplate.Merge(oCapacitorMaster.CatalogNumber, oCapacitorSlave.CatalogNumber);
                    oCapacitorMaster.Style = Nameplate.Merge(oCapacitorMaster.Style, oCapacitorSlave.Style);
                    // The enum Type goes through its own Nameplate.Merge overload, like the string
                    // and double fields.
                    oCapacitorMaster.Type = Nameplate.Merge(oCapacitorMaster.Type, oCapacitorSlave.Type);
                    oCapacitorMaster.Drawing = Nameplate.Merge(oCapacitorMaster.Drawing, oCapacitorSlave.Drawing);
                    oCapacitorMaster.Other = Nameplate.Merge(oCapacitorMaster.Other, oCapacitorSlave.Other);
                    oCapacitorMaster.NPPfct = Nameplate.Merge(oCapacitorMaster.NPPfct, oCapacitorSlave.NPPfct);
                    oCapacitorMaster.NPCap = Nameplate.Merge(oCapacitorMaster.NPCap, oCapacitorSlave.NPCap);
                }
            }
        }
        #endregion Merge
    }
    /// <summary>
    /// ITapChanger on Most Equipment
    /// </summary>
    public class CustomTap
    {
        #region Private Fields
        private EWinding m_eWinding;

        /// <summary>
        /// Initialized so a new tap always has a references object. XML load may replace it through
        /// the TapChangers setter.
        /// </summary>
        private TapChangerReferences m_oTapChangerReferences = new TapChangerReferences();
        #endregion Private Fields

        #region Public Properties
        [System.Xml.Serialization.XmlAttribute("winding")]
        public EWinding Winding
        {
            get
            {
                return m_eWinding;
            }
            set
            {
                m_eWinding = value;
            }
        }
        [System.Xml.Serialization.XmlElement("tc-references")]
        public TapChangerReferences TapChangers
        {
            get
            {
                return m_oTapChangerReferences;
            }
            set
            {
                m_oTapChangerReferences = value;
            }
        }
        /// <summary>
        /// Unset is double.MinValue, but this field has no DefaultValue attribute, so the sentinel
        /// is written to the XML. Amps works the same way.
        /// </summary>
        private double m_dkV = double.MinValue;
        [System.Xml.Serialization.XmlAttribute("kv")]
        public double kV
        {
            get
            {
                return m_dkV;
            }
            set
            {
                m_dkV = value;
            }
        }
        private double m_dAmps = double.MinValue;
        [System.Xml.Serialization.XmlAttribute("amps")]
        public double Amps
        {
            get
            {
                return m_dAmps;
            }
            set
            {
                m_dAmps = value;
            }
        }

        #endregion Public Properties

        #region Public Interface
        /// <summary>
        /// Builds a new tap. TapChangers takes the result of TapChangerReferences.Copy instead of
        /// sharing this instance's reference object.
        /// </summary>
        public CustomTap Copy(DataModel oModel, bool bIncludeResults)
        {
            CustomTap oClone = new CustomTap();
            oClone.Winding = Winding;
            oClone.TapChangers = TapChangers.Copy();
            
            oClone.kV = kV;
            oClone.Amps = Amps;
            
            return oClone;
        }
        /// <summary>
        /// Returns the Row indexes with undefined position values
        /// </summary>
        /// <param name="cCustomTapList"></param>
        /// <param name="eWinding"></param>
        /// <returns></returns>
        public static System.Collections.Generic.List<int> GetRowsWithUndefinedPositions(System.Collections.Generic.List<CustomTap> cCustomTapList, EWinding eWinding)
        {
            System.Collections.Generic.List<int> cUndefinedRows = new System.Collections.Generic.List<int>();
            // iRow advances only for taps of the requested winding, so the returned numbers are
            // rows within that winding, not positions in cCustomTapList. Example: for [HV, LV, HV]
            // with eWinding HV, where only the second HV tap has a NotActive position, the result
            // is [1].
            int iRow = 0;
            foreach (CustomTap oCustomTap in cCustomTapList)
            {
                if (oCustomTap.Winding == eWinding)
                {
                    // Each tap of the winding is scanned for any reference whose Position equals
                    // the NotActive index.
                    foreach (TapChangerRefFields oRefFields in oCustomTap.TapChangers.References)
                    {
                        // The break keeps a row from being listed more than once, even if several
                        // of its references are NotActive.
                        if (oRefFields.Position == (int)ETapDefaultIndex.NotActive)
                        {
                            cUndefinedRows.Add(iRow);
                            break;
                        }
                    }
                    iRow++;
                }
            }
            return cUndefinedRows;
        }
        #endregion Public Interface

        #region Merge
        /// <summary>
        /// Merge criteria check.
        /// </summary>
        /// <returns>
        /// true can proceed
        /// false Not able to perform the merge/append operation
        /// </returns>
        public static bool MergeCriteriaCheck(System.Collections.Generic.List<CustomTap> cMasterCustomTaps, System.Collections.Generic.List<CustomTap> cSlaveCustomTaps, System.Collections.Generic.List<string> cMergeAnalysis)
        {
            bool bResult = true;
            // Taps are compared by position. Lists of different length fail without any element
            // checks, and the same taps in a different order also fail.
            if (cMasterCustomTaps.Count != cSlaveCustomTaps.Count)
            {
                bResult = false;
            }
            else
            {
                for (int iIndex = 0; iIndex < cMasterCustomTaps.Count; iIndex++)
                {
                    CustomTap oCustomTap = cMasterCustomTaps[iIndex];
                    CustomTap oSlaveCustomTap = cSlaveCustomTaps[iIndex];
                    // kV and Amps use exact double equality, so a sentinel on one side and a value
                    // on the other fails. The reference counts must match before the references
                    // are compared index by index.
                    if ((oCustomTap.kV != oSlaveCustomTap.kV) ||
                        (oCustomTap.Amps != oSlaveCustomTap.Amps) ||
                        (oCustomTap.Winding != oSlaveCustomTap.Winding) ||
                        (oCustomTap.TapChangers.References.Count != oSlaveCustomTap.TapChangers.References.Count))
                    {
                        bResult = false;
                        break;
                    }
                    if (oCustomTap.TapChangers.References.Count != oSlaveCustomTap.TapChangers.References.Count)
                    {
                        break;
                    }
                    for (int iRefIndex = 0; iRefIndex < oCustomTap.TapChangers.References.Count; iRefIndex++)
                    {
                        TapChangerRefFields oRef = oCustomTap.TapChangers.References[iRefIndex];
                        TapChangerRefFields oSlaveRef = oSlaveCustomTap.TapChangers.References[iRefIndex];
                        // Each reference pair must agree on Position and TapChangerType at the
                        // same index.
                        if ((oRef.Position != oSlaveRef.Position) ||
                            (oRef.TapChangerType != oSlaveRef.TapChangerType))
                        {
                            bResult = false;
                            break;
                        }
                    }
                    // Stops the outer loop as soon as a reference mismatch has cleared bResult.
                    if (!bResult) break;
                }
            }
            // One message is added however many differences were found, and none when everything
            // matches.
            if (!bResult)
            {
                cMergeAnalysis.Add(LocalizedStrings.SR.Merge_CustomTapDefinitionsDontMatch);
            }
            return bResult;
        }

        public static void Merge(TapChangerNameplates oMasterNP, TapChangerNameplates oSlaveNP, System.Collections.Generic.List<MergedGUIDs> cGuidFixup)
        {
        }
        #endregion Merge
    }
    /// <summary>
    /// Plain value holder for one connection's label, volts and amps. Unset numbers are
    /// double.MinValue and are written to the XML, since there is no DefaultValue attribute.
    /// </summary>
    public class DryTypeDETCConnection
    {
        private string m_sConnection = string.Empty;
        [System.Xml.Serialization.XmlAttribute("connection")]
        public string Connection
        {
            get
            {
                return m_sConnection;
            }
            set
            {
                m_sConnection = value;
            }
        }
        private double m_dVolts = double.MinValue;
        [System.Xml.Serialization.XmlAttribute("volts")]
        public double Volts
        {
            get
            {
                return m_dVolts;
            }
            set
            {
                m_dVolts = value;
            }
        }
        private double m_dAmps = double.MinValue;
        [System.Xml.Serialization.XmlAttribute("amps")]
        public double Amps
        {
            get
            {
                return m_dAmps;
            }
            set
            {
                m_dAmps = value;
            }
        }

        #region Public Interface
        /// <summary>
        /// Returns a new instance with all three fields copied. The connection string is shared,
        /// and since strings are immutable it cannot change through either object.
        /// </summary>
        public DryTypeDETCConnection Copy(DataModel oModel, bool bIncludeResults)
        {
            DryTypeDETCConnection oClone = new DryTypeDETCConnection();
            oClone.Connection = Connection;
            oClone.Volts = Volts;
            oClone.Amps = Amps;

            return oClone;
        }
        #endregion Public Interface
    }
    /// <summary>
    /// Pair of a capacitance value and a power factor. Lists of them are merged position by
    /// position rather than by an identity key.
    /// </summary>
    public class CapNameplate
    {
        /// <summary>
        /// Unset is double.MinValue. DefaultValue keeps it out of the XML, and the field
        /// initializer restores it on load.
        /// </summary>
        private double m_dCap = double.MinValue;
        [System.Xml.Serialization.XmlAttribute("cap")]
        [System.ComponentModel.DefaultValue(double.MinValue)]
        public double Cap
        {
            get
            {
                return m_dCap;
            }
            set
            {
                m_dCap = value;
            }
        }
        private double m_dPf = double.MinValue;
        [System.Xml.Serialization.XmlAttribute("pf")]
        [System.ComponentModel.DefaultValue(double.MinValue)]
        public double Pf
        {
            get
            {
                return m_dPf;
            }
            set
            {
                m_dPf = value;
            }
        }
        #region Constructor
        /// <summary>
        /// Sets both values directly. The parameterless constructor below keeps the sentinels and
        /// is the one XmlSerializer needs.
        /// </summary>
        public CapNameplate(double dCap, double dpf)
        {
            m_dCap = dCap;
            m_dPf = dpf;
        }
        public CapNameplate()
        {
        }
        #endregion Constructor
        #region Merge

        /// <summary>
        /// Merge criteria check.
        /// </summary>
        /// <returns>
        /// true can proceed
        /// false Not able to perform the merge/append operation
        /// </returns>
        public static bool MergeCriteriaCheck(System.Collections.Generic.List<CapNameplate> cMaster, System.Collections.Generic.List<CapNameplate> cSlave, System.Collections.Generic.List<string> cMergeAnalysis)
        {
            return true; // Never fail a merge based on this content
        }

        /// <summary>
        /// Pairs entries by index, with no Id matching and no GUID fixups.
        /// </summary>
        public static void Merge(System.Collections.Generic.List<CapNameplate> cMaster, System.Collections.Generic.List<CapNameplate> cSlave)
        {
            // If either list is missing or the counts differ, the master is left unchanged. Extra
            // slave entries are never appended here.
            if ((cSlave == null) || (cMaster == null) || (cMaster.Count != cSlave.Count)) return;

            for (int iIndex = 0; iIndex < cMaster.Count; iIndex++)
            {
                CapNameplate oCapMaster = cMaster[iIndex];
                CapNameplate oCapSlave = cSlave[iIndex];
                // Each master field takes Nameplate.Merge of its own value and the slave value at
                // the same index.
                oCapMaster.Cap = Nameplate.Merge(oCapMaster.Cap, oCapSlave.Cap);
                oCapMaster.Pf = Nameplate.Merge(oCapMaster.Pf, oCapSlave.Pf);
            }
        }
        #endregion Merge
    }
}
