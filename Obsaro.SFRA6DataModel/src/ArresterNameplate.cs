using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using Obsaro.SFRA6DataModel.LocalizedStrings;

namespace Obsaro.SFRA6DataModel
{
    /// <summary>
    /// Class used to hold arrester nameplate information (not XML)
    /// </summary>
    public class ArresterNameplate : IComparable<ArresterNameplate>
    {
        #region local variables
        private Guid m_oId;
        private string m_sMfr = string.Empty;
        private string m_sMiscData = string.Empty;
        private string m_sOverallCatalog = string.Empty;
        private string m_sSerialNumber = string.Empty;
        private string m_sStackOrder = string.Empty;
        private string m_sType = string.Empty;
        private string m_sUnitCatalog = string.Empty;
        /// <summary>
        /// double.MinValue marks "not entered"; the matching DefaultValue attribute makes the
        /// serializer omit the attribute while it is unset.
        /// </summary>
        private double m_dRatedkV = double.MinValue;
        private double m_dTestkV = double.MinValue;
        /// <summary>
        /// Starts as the null date; the XML getter still writes it out in the fixed date format.
        /// </summary>
        private DateTime m_oReplacementDate = DataModel.NullDate();
        private EArresterStatus m_eStatus = EArresterStatus.InService;

        #endregion

        #region Constructors
        /// <summary>
        /// Sole(with default values) constructor for ArresterNameplate.
        /// </summary>
        public ArresterNameplate()
        {
            // Every new nameplate gets its own id; merging matches nameplates across files by this
            // id first.
            m_oId = Guid.NewGuid();
        }
        #endregion

        #region Properties
        /// <summary>
        /// XML != to <ArresterNameplate> id="G"
        /// </summary>
        [XmlAttribute("id")]
        public Guid Id
        {
            get { return m_oId; }
            set { m_oId = value; }
        }

        /// <summary>
        /// XML <ArresterNameplate sa-serial-num="S"
        /// </summary>
        [XmlAttribute("sa-serial-num")]
        public string SerialNumber
        {
            get { return m_sSerialNumber; }
            set { m_sSerialNumber = value; }
        }

        /// <summary>
        /// XML <ArresterNameplate mfr="M"
        /// </summary>
        [XmlAttribute("mfr")]
        public string Mfr
        {
            get { return m_sMfr; }
            set { m_sMfr = value; }
        }

        /// <summary>
        /// Ignored by xml the sets or gets the manufacturer for display on the GUI
        /// </summary>
        [XmlIgnore()]
        public string MfrForDisplay
        {
            get
            {
                return ValueSubstitution.GetManufacturer(m_sMfr);
            }
            set
            {
                m_sMfr = ValueSubstitution.SetManufacturer( value);
            }
        }
        /// <summary>
        /// XML <ArresterNameplate overall-catalog="O"
        /// </summary>
        [XmlAttribute("overall-catalog")]
        public string OverallCatalog
        {
            get { return m_sOverallCatalog; }
            set { m_sOverallCatalog = value; }
        }

        /// <summary>
        /// XML <ArresterNameplate unit-catalog="U"
        /// </summary>
        [XmlAttribute("unit-catalog")]
        public string UnitCatalog
        {
            get { return m_sUnitCatalog; }
            set { m_sUnitCatalog = value; }
        }

        /// <summary>
        /// XML <ArresterNameplate type="T"
        /// </summary>
        [XmlAttribute("type")]
        public string Type
        {
            get { return m_sType; }
            set { m_sType = value; }
        }

        /// <summary>
        /// XML <ArresterNameplate misc-data="M"
        /// </summary>
        [XmlAttribute("misc-data")]
        public string MiscData
        {
            get { return m_sMiscData; }
            set { m_sMiscData = value; }
        }

        /// <summary>
        /// This XML attribute is obsolete.  The Stack Order should never be used.
        /// Sorting should be done by the sort order of the X terminals
        /// </summary>
        [XmlAttribute("stack-order")]
        public string StackOrderObsolete
        {
            get { return m_sStackOrder; }
            set { m_sStackOrder = value; }
        }

        /// <summary>
        /// XML  <ArresterNameplate rated-kV="R"
        /// </summary>
        [XmlAttribute("rated-kV")]
        [DefaultValue(double.MinValue)]
        public double RatedkV
        {
            get { return m_dRatedkV; }
            set { m_dRatedkV = value; }
        }

        /// <summary>
        /// XML  <ArresterNameplate test-kV="T"
        /// </summary>
        [XmlAttribute("test-kV")]
        [DefaultValue(double.MinValue)]
        public double TestkV
        {
            get { return m_dTestkV; }
            set { m_dTestkV = value; }
        }

        /// <summary>
        /// XML  <ArresterNameplate status="EArresterStatus"
        /// </summary>
        [XmlAttribute("status")]
        public EArresterStatus Status
        {
            get { return m_eStatus; }
            set { m_eStatus = value; }
        }

        /// <summary>
        /// XML does not get or set this property
        /// </summary>
        [XmlIgnore()]
        public DateTime ReplacementDate_UTC
        {
            get { return m_oReplacementDate; }
            set { m_oReplacementDate = value; }
        }

        /// <summary>
        /// XML <ArresterNameplate replacement-date-utc="0000-00-00 00:00:00"
        /// </summary>
        [XmlAttribute("replacement-date-utc")]
        public string XML_ReplacementDate_UTC
        {
            get
            {
                // Fixed, culture-independent pattern with a 24-hour clock, so a file written on
                // one machine reads back the same elsewhere.
                return m_oReplacementDate.ToString("yyyy-MM-dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
            }
            set
            {
                // Text that cannot be read throws, so a malformed attribute fails the whole load.
                m_oReplacementDate = ConversionUtil.ParseXmlDate(value);
            }
        }

        #endregion

        #region Methods
        #region Merging
        /// <summary>
        /// Compare method used to sort
        /// </summary>
        /// <param name="other">Comparable object</param>
        /// <returns>IComparable</returns>
        public int CompareTo(ArresterNameplate other)
        {
            // Orders by ToString(), which this class does not override, so every instance yields
            // the same text and compares as equal.
            return this.ToString().CompareTo(other.ToString());
        }

        /// <summary>
        /// Duplicates itself into an empty ArresterNameplate
        /// </summary>
        /// <param name="oClone">The ArresterNameplate to duplicate this</param>
        public void Clone(ArresterNameplate oClone)
        {
            // Id, SerialNumber, Status, stack order and replacement date are not copied, so the
            // clone keeps its own identity and service state.
            oClone.Mfr = this.Mfr;
            oClone.MiscData = this.MiscData;
            oClone.OverallCatalog = this.OverallCatalog;
            oClone.Type = this.Type;
            oClone.UnitCatalog = this.UnitCatalog;
            oClone.RatedkV = this.RatedkV;
            oClone.TestkV = this.TestkV;
        }

        /// <summary>
        /// Static util used to determine if 2 surge arrester nameplates can be merged.
        /// </summary>
        /// <returns></returns>
        public static bool MergeCriteriaCheck(List<ArresterNameplate> cMaster,
                                              List<ArresterNameplate> cSlave,
                                              List<string> cMergeAnalysis)
        {
            // Done if one is empty
            if ((cMaster == null) || (cSlave == null))
            {
                // A missing list on either side never blocks the merge.
                return true;
            }

            bool bMergeMe = true;

            // check the nameplate values
            foreach (ArresterNameplate Master in cMaster)
            {
                ArresterNameplate oSlave = null;

                // find the one that has this ID in the slave
                foreach (ArresterNameplate Temp in cSlave)
                {
                    // Only nameplates with the same id are compared here; entries matched by
                    // serial number alone are not checked.
                    if (Master.Id == Temp.Id)
                    {
                        oSlave = Temp;
                        break;
                    }
                }

                // nameplate is found -- see if serial number matches
                if (oSlave != null)
                {
                    // Serial numbers are trimmed, so trailing spaces alone do not count as a
                    // mismatch.
                    if (Master.SerialNumber.Trim() != oSlave.SerialNumber.Trim())
                    {
                        cMergeAnalysis.Add(
                            string.Format(SR.Merge_SurgeArresterNameplateValuesDontMatch,
                                SR.App_Nameplate_SerialNumber));
                        // The loop keeps going after a failure, so every mismatch is added to the
                        // analysis list, not only the first.
                        bMergeMe = false;
                    }

                    if (Master.Status != oSlave.Status)
                    {
                        cMergeAnalysis.Add(
                            string.Format(SR.Merge_SurgeArresterNameplateValuesDontMatch,
                                SR.Merge_InServiceReplaced));
                        bMergeMe = false;
                    }
                }
            }

            return bMergeMe;
        }

        /// <summary>
        /// Static function to merge 2 arrester nameplates
        /// </summary>
        public static void Merge(List<ArresterNameplate> cMaster,
                                 List<ArresterNameplate> cSlave,
                                 List<MergedGUIDs> cGuidFixup)
        {
            // nothing needs to be done if this doesn't exist
            if (cSlave == null)
            {
                // A missing slave list leaves the master untouched.
                return;
            }

            // Take care of the guid fixup and missing nameplates
            foreach (ArresterNameplate Slave in cSlave)
            {
                // nameplate found?
                bool bFound = false;

                // only do this part if the nameplate exists in the master
                if (cMaster != null)
                {
                    // eligable for merge?
                    foreach (ArresterNameplate Master in cMaster)
                    {
                        // guid match?
                        if (Slave.Id == Master.Id)
                        {
                            // A matching id means this is the same nameplate, and no id remap is
                            // needed.
                            bFound = true;
                            break;
                        }

                        // serial number was modified, but the rest of the file was never modified
                        // make note of the guid change so it can be changed.
                        if (Slave.SerialNumber == Master.SerialNumber)
                        {
                            // The master id is kept and the slave id is recorded, so data in the
                            // slave that points to the slave id can be remapped to the master id.
                            MergedGUIDs oGuidFixup = new MergedGUIDs(MergedGUIDs.NameplateType.Arrester, Master.Id,
                                Slave.Id);
                            cGuidFixup.Add(oGuidFixup);
                            bFound = true;
                            break;
                        }
                    }
                }

                // Nameplate not found, add it to the nameplates for the master
                if (!bFound)
                {
                    // A slave nameplate with no match by id or serial is moved into the master
                    // list as the same object, not a copy.
                    cMaster.Add(Slave);
                }
            }

            // Take care of merging the nameplates
            foreach (ArresterNameplate Master in cMaster)
            {
                ArresterNameplate oSlave = null;

                // find the one that has this ID in the slave
                foreach (ArresterNameplate Temp in cSlave)
                {
                    // Pairs on id or serial number, the same rule as the first pass, so nameplates
                    // remapped there are merged here too.
                    if ((Master.Id == Temp.Id) ||
                        ((Master.SerialNumber == Temp.SerialNumber)))
                    {
                        oSlave = Temp;
                        break;
                    }
                }

                // nameplate is found -- merge it
                if (oSlave != null)
                {
                    // Id, SerialNumber and Status are not merged; the master's values stay.
                    Master.Mfr = Nameplate.Merge(Master.Mfr, oSlave.Mfr);
                    Master.MiscData = Nameplate.Merge(Master.MiscData, oSlave.MiscData);
                    Master.OverallCatalog = Nameplate.Merge(Master.OverallCatalog, oSlave.OverallCatalog);
                    Master.Type = Nameplate.Merge(Master.Type, oSlave.Type);
                    Master.UnitCatalog = Nameplate.Merge(Master.UnitCatalog, oSlave.UnitCatalog);
                    Master.RatedkV = Nameplate.Merge(Master.RatedkV, oSlave.RatedkV);
                    Master.TestkV = Nameplate.Merge(Master.TestkV, oSlave.TestkV);
                }
            }
        }
        #endregion
        #endregion
    }
}
