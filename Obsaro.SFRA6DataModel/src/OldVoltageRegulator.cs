/*
 * Holds a voltage regulator record in the legacy XML layout and turns it into the current
 * VoltageRegulator model. XmlSerializer fills the properties from the element names in their
 * attributes, and each property is a plain get/set over a field that starts out as an empty object
 * or list. ConvertObject builds a new VoltageRegulator. It converts single sections through their
 * own ConvertObject calls and list sections through ConvertList, then finishes with
 * ConvertOverallTest. Overall tests are handled differently from the other lists: old entries are
 * copied, in order, into the slots that VoltageRegulator.BuildOverallTestList creates.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Obsaro.SFRA6DataModel
{
    //VoltageRegulator
    public class OldVoltageRegulator : Convertible<VoltageRegulator>
    {
        /// <summary>
        /// Every backing field starts as a new empty object or list. A fresh instance therefore
        /// returns a usable value from each getter, and ConvertObject can call into every section
        /// even when the XML had no element for it, since XmlSerializer leaves absent elements
        /// untouched; a setter given null breaks this.
        /// </summary>
        private OldAdminData m_oAdminData = new OldAdminData();
        private OldTestConditions m_oTestConditions = new OldTestConditions();
        private List<OldBushing> m_cBushingList = new List<OldBushing>();
        private List<OldOverallTest> m_cOverallTest = new List<OldOverallTest>();
        private List<OldBushingTest> m_cBushingTest = new List<OldBushingTest>();
        private List<OldHotCollarTest> m_cHotCollarTest = new List<OldHotCollarTest>();
        private List<OldInsulatingFluidTest> m_cInsulatingFluidTest = new List<OldInsulatingFluidTest>();
        private List<OldInsulatingFluidOilQuality> m_cInsulatingFluidOilQuality = new List<OldInsulatingFluidOilQuality>();
        private OldWaterContent m_oWaterContent = new OldWaterContent();
        private List<OldDissolvedGas> m_cDissolvedGas = new List<OldDissolvedGas>();
        private OldVRManualData m_oMData = new OldVRManualData();
        private List<OldDiagnosticTest> m_cDiagnosticTest = new List<OldDiagnosticTest>();
        private OldXfAux m_oXfAux = new OldXfAux();
        private List<OldSurgeArresterTest> m_cSurgeArresterTest = new List<OldSurgeArresterTest>();
        private List<OldTapChangerNameplate> m_cTapChangerNameplate = new List<OldTapChangerNameplate>();
        private OldExcitingConnections m_oExcitingConnections = new OldExcitingConnections();
        private List<OldExcitingTest> m_cExcitingTest = new List<OldExcitingTest>();
        private OldObsaroRatioCapWindings m_oCapWindings = new OldObsaroRatioCapWindings();
        private OldObsaroRatioConnections m_oDRConnections = new OldObsaroRatioConnections();
        private List<OldVRObsaroRatioTest> m_cObsaroRatioTest = new List<OldVRObsaroRatioTest>();
        private OldTurnsRatioNameplate m_oTurnsRatioNameplate = new OldTurnsRatioNameplate();
        private OldTurnsRatioConnections m_oTurnsRatioConnections = new OldTurnsRatioConnections();
        private List<OldVRTurnsRatioTest> m_cTurnsRatioTest = new List<OldVRTurnsRatioTest>();
        public OldVoltageRegulator()
        {

        }
        /// <summary>
        /// AdminData
        /// </summary>
        [XmlElement("admin_data")]
        public OldAdminData AdminData
        {
            get { return m_oAdminData; }
            set { m_oAdminData = value; }
        }

        /// <summary>
        /// TestConditions
        /// </summary>
        [XmlElement("test_conditions")]
        public OldTestConditions TestConditions
        {
            get { return m_oTestConditions; }
            set { m_oTestConditions = value; }
        }

        /// <summary>
        /// BushingList
        /// </summary>
        [XmlArray("bushings"), XmlArrayItem("bushing")]
        public List<OldBushing> BushingList
        {
            // Unlike the other list properties, XmlArray and XmlArrayItem make this one serialize
            // inside a single bushings wrapper element, with one bushing child per item.
            get { return m_cBushingList; }
            set { m_cBushingList = value; }
        }

        /// <summary>
        /// OverallTest
        /// </summary>
        [XmlElement("overall_test")]
        public List<OldOverallTest> OverallTest
        {
            // XmlElement on a list writes each item as its own overall_test element with no
            // wrapper, so the items appear as repeated siblings directly under the regulator
            // element; the other list properties below behave the same way.
            get { return m_cOverallTest; }
            set { m_cOverallTest = value; }
        }

        /// <summary>
        /// BushingTest
        /// </summary>
        [XmlElement("bushing_test")]
        public List<OldBushingTest> BushingTest
        {
            get { return m_cBushingTest; }
            set { m_cBushingTest = value; }
        }

        /// <summary>
        /// HotCollarTest
        /// </summary>
        [XmlElement("hot_collar_test")]
        public List<OldHotCollarTest> HotCollarTest
        {
            get { return m_cHotCollarTest; }
            set { m_cHotCollarTest = value; }
        }

        /// <summary>
        /// InsulatingFluidTest
        /// </summary>
        [XmlElement("insul_fluid_test")]
        public List<OldInsulatingFluidTest> InsulatingFluidTest
        {
            get { return m_cInsulatingFluidTest; }
            set { m_cInsulatingFluidTest = value; }
        }

        /// <summary>
        /// InsulatingFluidOilQuality
        /// </summary>
        [XmlElement("xf_oil_quality")]
        public List<OldInsulatingFluidOilQuality> InsulatingFluidOilQuality
        {
            get { return m_cInsulatingFluidOilQuality; }
            set { m_cInsulatingFluidOilQuality = value; }
        }

        /// <summary>
        /// WaterContent
        /// </summary>
        [XmlElement("water_content")]
        public OldWaterContent WaterContent
        {
            get { return m_oWaterContent; }
            set { m_oWaterContent = value; }
        }

        /// <summary>
        /// DissolvedGas
        /// </summary>
        [XmlElement("dissolved_gas")]
        public List<OldDissolvedGas> DissolvedGas
        {
            get { return m_cDissolvedGas; }
            set { m_cDissolvedGas = value; }
        }

        /// <summary>
        /// ManualData
        /// </summary>
        [XmlElement("mi_15_test")]
        public OldVRManualData ManualData
        {
            // The single mi_15_test element is read into one object. ConvertObject later draws
            // three separate sections of the new model from it.
            get { return m_oMData; }
            set { m_oMData = value; }
        }

        /// <summary>
        /// DiagnosticTest
        /// </summary>
        [XmlElement("diagnostic_test")]
        public List<OldDiagnosticTest> DiagnosticTest
        {
            get { return m_cDiagnosticTest; }
            set { m_cDiagnosticTest = value; }
        }

        /// <summary>
        /// XfAux
        /// </summary>
        [XmlElement("xf_aux")]
        public OldXfAux XfAux
        {
            get { return m_oXfAux; }
            set { m_oXfAux = value; }
        }

        /// <summary>
        /// TapChangerNameplate
        /// </summary>
        [XmlElement("tap_changer_15")]
        public List<OldTapChangerNameplate> TapChangerNameplate
        {
            get { return m_cTapChangerNameplate; }
            set { m_cTapChangerNameplate = value; }
        }

        /// <summary>
        /// ExcitingConnections
        /// </summary>
        [XmlElement("exc_conns")]
        public OldExcitingConnections ExcitingConnections
        {
            get { return m_oExcitingConnections; }
            set { m_oExcitingConnections = value; }
        }

        /// <summary>
        /// ExcitingTest
        /// </summary>
        [XmlElement("exc_15_test")]
        public List<OldExcitingTest> ExcitingTest
        {
            get { return m_cExcitingTest; }
            set { m_cExcitingTest = value; }
        }

        /// <summary>
        /// CapWindings
        /// </summary>
        [XmlElement("dr_15_cap_wdg")]
        public OldObsaroRatioCapWindings DRCapWindings
        {
            get { return m_oCapWindings; }
            set { m_oCapWindings = value; }
        }

        /// <summary>
        /// DRConnections
        /// </summary>
        [XmlElement("dr_15_conns")]
        public OldObsaroRatioConnections DRConnections
        {
            get { return m_oDRConnections; }
            set { m_oDRConnections = value; }
        }

        /// <summary>
        /// ObsaroRatioTest
        /// </summary>
        [XmlElement("dr_15_test")]
        public List<OldVRObsaroRatioTest> ObsaroRatioTest
        {
            get { return m_cObsaroRatioTest; }
            set { m_cObsaroRatioTest = value; }
        }

        /// <summary>
        /// TurnsRatioNameplate
        /// </summary>
        [XmlElement("tr_15_np")]
        public OldTurnsRatioNameplate TurnsRatioNameplate
        {
            get { return m_oTurnsRatioNameplate; }
            set { m_oTurnsRatioNameplate = value; }
        }

        /// <summary>
        /// TurnsRatioConnections
        /// </summary>
        [XmlElement("tr_15_conns")]
        public OldTurnsRatioConnections TurnsRatioConnections
        {
            get { return m_oTurnsRatioConnections; }
            set { m_oTurnsRatioConnections = value; }
        }

        /// <summary>
        /// TurnsRatioTest
        /// </summary>
        [XmlElement("tr_15_test")]
        public List<OldVRTurnsRatioTest> TurnsRatioTest
        {
            get { return m_cTurnsRatioTest; }
            set { m_cTurnsRatioTest = value; }
        }

        /// <summary>
        /// Convert to new XML data model.
        /// </summary>
        /// <returns></returns>
        public override VoltageRegulator ConvertObject()
        {
            // A new VoltageRegulator is built on each call.
            VoltageRegulator oVr = new VoltageRegulator();
            // Single sections convert through their own ConvertObject. List sections go through
            // ConvertList from the Convertible base, which is given the backing field along with
            // the old and new item types.
            oVr.AdminData = AdminData.ConvertObject();
            oVr.TestConditions = TestConditions.ConvertObject();
            oVr.Bushings = ConvertList<OldBushing, Bushing>(m_cBushingList);
            oVr.BushingTests = ConvertList<OldBushingTest, BushingTest>(m_cBushingTest);
            oVr.HotCollarTests = ConvertList<OldHotCollarTest, HotCollarTest>(m_cHotCollarTest);
            oVr.InsulatingFluidTests = ConvertList<OldInsulatingFluidTest, InsulatingFluidTest>(m_cInsulatingFluidTest);
            oVr.InsulatingFluidOilQuality = ConvertList<OldInsulatingFluidOilQuality, InsulatingFluidOilQuality>(m_cInsulatingFluidOilQuality);
            oVr.WaterContentTest = WaterContent.ConvertObject();
            oVr.DissolvedGas = ConvertList<OldDissolvedGas, DissolvedGas>(m_cDissolvedGas);
            // ManualData is converted three times, and each call yields a different property of
            // the new model: the manual test, the gas space test and the vacuum bottle test.
            oVr.ManualTest = ManualData.ConvertObject();
            oVr.GasSpaceTest = ManualData.ConvertGasSpace();
            oVr.VacuumBottleTest = ManualData.ConvertVacuumBottleTest();
            oVr.ObsoleteDiagnosticTests = ConvertList<OldDiagnosticTest, DiagnosticTest>(m_cDiagnosticTest);
            oVr.ExcitingConnections = ExcitingConnections.ConvertObject();
            oVr.ExcitingTests = ConvertList<OldExcitingTest, ExcitingTest>(m_cExcitingTest);
            oVr.DRCapWindings = DRCapWindings.ConvertObject();
            oVr.DRConnections = DRConnections.ConvertObject();
            oVr.ObsaroRatioTest = ConvertList<OldVRObsaroRatioTest, ObsaroRatioTest>(m_cObsaroRatioTest);
            oVr.TurnsRatioNameplate = TurnsRatioNameplate.ConvertObject();
            oVr.TurnsRatioConnections = TurnsRatioConnections.ConvertObject();
            oVr.TurnsRatioTests = ConvertList<OldVRTurnsRatioTest, TurnsRatioTest>(m_cTurnsRatioTest);
            // Overall tests are not mapped with ConvertList. ConvertOverallTest fills entries that
            // the new model generates itself, and it runs after every other property of oVr has
            // been assigned.
            ConvertOverallTest(oVr);
            return oVr;
        }

        public override VoltageRegulator ConvertObject(string sExeFolder)
        {
            return new VoltageRegulator();
        }
        /// <summary>
        /// Copies legacy overall test readings, by position, into the list that
        /// oNew.BuildOverallTestList produces. It is public and rebuilds that list itself, so it
        /// can also be run on its own against any VoltageRegulator.
        /// </summary>
        public void ConvertOverallTest(VoltageRegulator oNew)
        {
            // This call must come before the loop. The loop only writes into entries that already
            // exist in OverallTests and never adds any, so the slots it fills come from here.
            oNew.BuildOverallTestList();
            // nIndex counts the slots filled so far and is the position of the next one to fill.
            // The first old item goes to slot 0, the second to slot 1, and so on.
            int nIndex = 0;
            foreach (OldOverallTest oOld in m_cOverallTest)
            {
                // Once every slot is filled, the remaining old items are skipped rather than
                // appended. For example, with five old tests and three slots, old items 0 to 2
                // fill slots 0 to 2 and items 3 and 4 are dropped. With two old tests and three
                // slots, slot 2 keeps whatever BuildOverallTestList put there.
                if (nIndex < oNew.OverallTests.Count)
                {
                    OverallTest oNewOT = oNew.OverallTests[nIndex];
                    // Each numeric reading passes through obsaro_data.ConvertToDouble on its way
                    // into a double property of the new entry.
                    oNewOT.TestkV = obsaro_data.ConvertToDouble(oOld.TestkV);
                    oNewOT.mA = obsaro_data.ConvertToDouble(oOld.mA);
                    oNewOT.Watts = obsaro_data.ConvertToDouble(oOld.Watts);
                    oNewOT.Pfm = obsaro_data.ConvertToDouble(oOld.Pfm);
                    oNewOT.Pfc = obsaro_data.ConvertToDouble(oOld.Pfc);
                    oNewOT.CorrectionFactor = obsaro_data.ConvertToDouble(oOld.CorrectionFactor);
                    oNewOT.MeasuredCapacitance = obsaro_data.ConvertToDouble(oOld.MeasuredCapacitance);
                    // The two old rating fields are mapped through
                    // ConversionUtil.ConvertLegacyRating. IRAuto becomes the expert system rating
                    // and IRMan the tester rating.
                    oNewOT.ExpertSystemRating = ConversionUtil.ConvertLegacyRating(oOld.IRAuto);
                    oNewOT.TesterRating = ConversionUtil.ConvertLegacyRating(oOld.IRMan);
                    // Note is copied as is, while the IWC data gets its own ConvertObject call and
                    // the converted result is stored on the entry.
                    oNewOT.Note = oOld.Note;
                    oNewOT.IwcData = oOld.IwcData.ConvertObject();
                    // The index advances only when a slot was written, which keeps old and new
                    // positions in step.
                    ++nIndex;
                }
            }
        }
    }
}
