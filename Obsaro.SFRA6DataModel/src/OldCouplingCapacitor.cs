using Obsaro.DtaCommon;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Obsaro.SFRA6DataModel
{
    /// <summary>
    /// This class represents the legacy coupling capacitor.
    /// This class MUST remain unchanged or data loss will occur.
    /// It can only be added to, properties can NEVER be deleted.
    /// This class is STATIC in that no instances of it are created.
    /// It is used to convert previously saved data into the new transformer model class.
    /// </summary>
    public class OldCouplingCapacitor : Convertible<CouplingCapacitor>
    {
        #region methods
        /// <summary>
        /// This method converts this object into a "new" model object.
        /// </summary>
        /// <returns>A converted copy of this object.</returns>
        public override CouplingCapacitor ConvertObject()
        {
            // Overall, supplemental and alternate tests are not converted here. Callers must also
            // call ConvertOverallTest with the capacitor's arrangement.
            CouplingCapacitor oNew = new CouplingCapacitor();
            oNew.AdminData = this.AdminData.ConvertObject();
            oNew.TestConditions = this.TestConditions.ConvertObject();
            oNew.ObsoleteDiagnosticTests = ConvertList<OldDiagnosticTest, DiagnosticTest>(m_cDiagnosticTest);
            oNew.DRCapWindings = m_oDRCapWinding.ConvertObject();
            oNew.DRConnections = m_oDRConn.ConvertObject();
            oNew.ObsaroRatioTest = ConvertList<OldDR41Test, ObsaroRatioTest>(m_cDRTest);
            oNew.TurnsRatioNameplate = m_oTRNp.ConvertObject();
            oNew.TurnsRatioConnections = m_oTRConn.ConvertObject();
            oNew.TurnsRatioTests = ConvertList<OldTR41Test, TurnsRatioTest>(m_cTRTest);

            return oNew;
        }

        /// <summary>
        /// This method is obsolete, and merely returns a new CouplingCapacitor object.
        /// Do NOT use this method.  Use the method with no arguments instead.
        /// </summary>
        /// <param name="sExeFolder">The path to the folder where the application executable lives.</param>
        /// <returns>A new CouplingCapacitor object.</returns>
        public override CouplingCapacitor ConvertObject(string sExeFolder)
        {
            // The folder argument is ignored. The result carries none of this object's data.
            return new CouplingCapacitor();

        }

        /// <summary>
        /// This method converts the "Old" overall tests to the current ones.
        /// </summary>
        /// <param name="oNew">The converted CouplingCapacitor object to convert tests to.</param>
        /// <param name="oArrangement">The capacitor's arrangement.</param>
        public void ConvertOverallTest(CouplingCapacitor oNew, ECapArrangement oArrangement)
        {
            // BuildOverallTest must run first, since the loops below fill rows that it creates
            // rather than adding new ones.
            oNew.BuildOverallTest(oArrangement);
            int i = 0;
            foreach (OldCouplingCapacitorOverallTest oTest in m_cOverallTest)
            {
                // i only advances when a row is copied. Once the built table is full, every
                // remaining legacy row is skipped.
                if (i < oNew.OverallTest.Count)
                {
                    CouplingCapacitorOverallTest oConvert = oNew.OverallTest[i];
                    // The legacy values are converted field by field into the existing row, so
                    // that row's other settings from BuildOverallTest are kept.
                    oConvert.TestkV = obsaro_data.ConvertToDouble(oTest.TestkV);
                    oConvert.mA = obsaro_data.ConvertToDouble(oTest.mA);
                    oConvert.Watts = obsaro_data.ConvertToDouble(oTest.Watts);
                    oConvert.Pfm = obsaro_data.ConvertToDouble(oTest.Pfm);
                    oConvert.Pfc = obsaro_data.ConvertToDouble(oTest.Pfc);
                    oConvert.MeasuredCapacitance = obsaro_data.ConvertToDouble(oTest.MeasuredCapacitance);
                    oConvert.ExpertSystemRating = ConversionUtil.ConvertLegacyRating(oTest.IRAuto);
                    oConvert.TesterRating = ConversionUtil.ConvertLegacyRating(oTest.IRMan);
                    oConvert.Note = oTest.Note;
                    oConvert.IwcData = oTest.IwcData.ConvertObject();
                    // The insulation label follows the row position, so
                    // CouplingCapacitorOverallInsulationDefs needs an entry for each built row.
                    oConvert.Insulation = CouplingCapacitor.CouplingCapacitorOverallInsulationDefs[i];
                    i++;
                }
            }
            // Only the first saved alternate test is used, and any further entries are ignored.
            // With none saved, the alternate table keeps what BuildOverallTest gave it.
            if (m_cAltOverallTest.Count > 0)
            {
                oNew.AlternateOverallTest[0] = m_cAltOverallTest[0].ConvertObject();
                oNew.AlternateOverallTest[0].Insulation = CouplingCapacitor.CouplingCapacitorAlternateInsulationDefs[0];
            }
            // This relies on the enum's ordering. Every arrangement at or after eHasSupplemental1
            // is treated as having supplemental rows.
            if (oArrangement >= ECapArrangement.eHasSupplemental1)
            {
                int j = 0;
                // Each saved supplemental row replaces the built row at the same index, and it
                // gets the insulation label for that index. The built table and
                // CouplingCapacitorSupplementalInsulationDefs must therefore be at least as long
                // as the saved list.
                foreach (OldCouplingCapacitorOverallTest oTest in m_cSuppOverallTest)
                {
                    oNew.SupplementalOverallTest[j] = oTest.ConvertObject();
                    oNew.SupplementalOverallTest[j].Insulation = CouplingCapacitor.CouplingCapacitorSupplementalInsulationDefs[j];
                    j++;
                }
            }
        }
    #endregion methods

    #region properties
    /// <summary>
    /// The administrative data for the coupling capacitor test report.
    /// </summary>
    [XmlElement("admin_data")]
        public OldAdminData AdminData
        {
            get
            {
                return m_oAdminData;
            }
            set
            {
                m_oAdminData = value;
            }
        }

        /// <summary>
        /// The data on the test conditions.
        /// </summary>
        [XmlElement("test_conditions")]
        public OldTestConditions TestConditions
        {
            get
            {
                return m_oTestConditions;
            }
            set
            {
                m_oTestConditions = value;
            }
        }

        /// <summary>
        /// The overall test data.
        /// </summary>
        [XmlElement("ov_41_test")]
        public List<OldCouplingCapacitorOverallTest> OverallTest
        {
            get
            {
                return m_cOverallTest;
            }
            set
            {
                m_cOverallTest = value;
            }
        }

        /// <summary>
        /// The supplemental overall test data.
        /// </summary>
        [XmlElement("su_41_test")]
        public List<OldCouplingCapacitorOverallTest> SupplementalOverallTest
        {
            get
            {
                return m_cSuppOverallTest;
            }
            set
            {
                m_cSuppOverallTest = value;
            }
        }

        /// <summary>
        /// The alternate overall test data.
        /// </summary>
        [XmlElement("alt_41_test")]
        public List<OldCouplingCapacitorOverallTest> AlternateOverallTest
        {
            get
            {
                return m_cAltOverallTest;
            }
            set
            {
                m_cAltOverallTest = value;
            }
        }

        /// <summary>
        /// The diagnostic test data.
        /// </summary>
        [XmlElement("diagnostic_test")]
        public List<OldDiagnosticTest> DiagnosticTest
        {
            get
            {
                return m_cDiagnosticTest;
            }
            set
            {
                m_cDiagnosticTest = value;
            }
        }

        /// <summary>
        /// The obsaro ratio connections data.
        /// </summary>
        [XmlElement("dr_41_conns")]
        public OldDR35Conns DRConns
        {
            get
            {
                return m_oDRConn;
            }
            set
            {
                m_oDRConn = value;
            }
        }

        /// <summary>
        /// The obsaro ratio capacitance windings data.
        /// </summary>
        [XmlElement("dr_41_cap_wdg")]
        public OldDRCapWinding DRCapWinding
        {
            get
            {
                return m_oDRCapWinding;
            }
            set
            {
                m_oDRCapWinding = value;
            }
        }

        /// <summary>
        /// The Obsaro Ratio test data.
        /// </summary>
        [XmlElement("dr_41_test")]
        public List<OldDR41Test> DRTest
        {
            get
            {
                return m_cDRTest;
            }
            set
            {
                m_cDRTest = value;
            }
        }

        /// <summary>
        /// The nameplate data for the turns ratio test.
        /// </summary>
        [XmlElement("tr_41_np")]
        public OldTR35Np TRNp
        {
            get
            {
                return m_oTRNp;
            }
            set
            {
                m_oTRNp = value;
            }
        }

        /// <summary>
        /// The connections data for the turns ratio test.
        /// </summary>
        [XmlElement("tr_41_conns")]
        public OldTRConns TRConns
        {
            get
            {
                return m_oTRConn;
            }
            set
            {
                m_oTRConn = value;
            }
        }

        /// <summary>
        /// A list of the test data for the turns ratio test.
        /// </summary>
        [XmlElement("tr_41_test")]
        public List<OldTR41Test> TRTest
        {
            get
            {
                return m_cTRTest;
            }
            set
            {
                m_cTRTest = value;
            }
        }

        #endregion properties

        #region fields
        /// <summary>
        /// These defaults mean a file without a given element still converts. ConvertObject
        /// dereferences every one of these fields with no null check.
        /// </summary>
        private OldAdminData m_oAdminData = new OldAdminData();
        private OldTestConditions m_oTestConditions = new OldTestConditions();
        private List<OldCouplingCapacitorOverallTest> m_cOverallTest = new List<OldCouplingCapacitorOverallTest>();
        private List<OldCouplingCapacitorOverallTest> m_cSuppOverallTest = new List<OldCouplingCapacitorOverallTest>();
        private List<OldCouplingCapacitorOverallTest> m_cAltOverallTest = new List<OldCouplingCapacitorOverallTest>();
        private List<OldDiagnosticTest> m_cDiagnosticTest = new List<OldDiagnosticTest>();
        private OldDRCapWinding m_oDRCapWinding = new OldDRCapWinding();
        private OldDR35Conns m_oDRConn = new OldDR35Conns();
        private List<OldDR41Test> m_cDRTest = new List<OldDR41Test>();
        private OldTR35Np m_oTRNp = new OldTR35Np();
        private OldTRConns m_oTRConn = new OldTRConns();
        private List<OldTR41Test> m_cTRTest = new List<OldTR41Test>();
        #endregion fields
    }
}
