/*
 * Holds the instrument-transformer layer of the apparatus model: double-ratio and LV-TT ratio test
 * lists, the capacitor windings and the double-ratio connections, plus the inherited test lists
 * that the constructor sets to empty instances. CopyInstrumentTransformer fills a target object
 * supplied by the caller, so CurrentTransformer.Copy first creates its own type, passes it here,
 * and then copies its own extra members. InitializeTestLists runs the base setup and then builds
 * the fixed manual insulation-resistance connection list, which is stored on ManualTest.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Xml;

namespace Obsaro.SFRA6DataModel
{
    /// <summary>
    /// Class for Instrument Transformers
    /// </summary>
    public class InstrumentTransformer : Apparatus
    {
        #region Variables/Properties (8)
        /// <summary>
        /// Double ratio test
        /// </summary>
        private List<ObsaroRatioTest> m_cObsaroRatioTest = new List<ObsaroRatioTest>();

        /// <summary>
        /// LV-TT Ratio Test
        /// </summary>
        private List<LV_TTRatioTest> m_cLVTTRatioTest = new List<LV_TTRatioTest>();

        /// <summary>
        /// Capacitor winding capacitance
        /// </summary>
        private ObsaroRatioCapWindings m_oCapWindings = new ObsaroRatioCapWindings();

        /// <summary>
        /// The Double Ratio connections
        /// </summary>
        private ObsaroRatioConnections m_oDRConnections = new ObsaroRatioConnections();


        /// <summary>
        /// List of double ratio tests.
        /// </summary>
        [XmlArray("obsaro-ratio-test-set")]
        [XmlArrayItem("obsaro-ratio-test")]
        public List<ObsaroRatioTest> ObsaroRatioTest
        {
            // Returns the live list, so callers that add to it change this transformer's data
            // directly; the copy logic swaps in a whole new list through the setter.
            get { return m_cObsaroRatioTest; }
            set { m_cObsaroRatioTest = value; }
        }

        /// <summary>
        /// LV - TT Ratio Test property
        /// </summary>
        [XmlArray("lvttratio-test-set")]
        [XmlArrayItem("lvttratio-test")]
        public List<LV_TTRatioTest> LVTTRatioTest
        {
            get { return m_cLVTTRatioTest; }
            set { m_cLVTTRatioTest = value; }
        }

        /// <summary>
        /// Double Ratio capacitor windings for CT
        /// </summary>
        [XmlElement("obsaro-ratio-cap-windings")]
        public ObsaroRatioCapWindings DRCapWindings
        {
            get { return m_oCapWindings; }
            set { m_oCapWindings = value; }
        }

        /// <summary>
        /// Double Ratio connections for CT
        /// </summary>
        [XmlElement("obsaro-ratio-connections")]
        public ObsaroRatioConnections DRConnections
        {
            // Unlike DRCapWindings, this connection object is copied without the results flag, so
            // it comes across the same whether or not results are included.
            get { return m_oDRConnections; }
            set { m_oDRConnections = value; }
        }
        #endregion Variables/Properties


        #region Constructors (1)

        /// <summary>
        /// Default Constructor. Initializes all required lists
        /// </summary>
        public InstrumentTransformer()
            : base()
        {
            // Inherited fields get fresh empty instances here, because CopyInstrumentTransformer
            // calls Copy on TurnsRatioConnections, TurnsRatioNameplate, WaterContentTest and
            // ManualTest and would throw on a null one.
            m_cBushingLists = new List<Bushing>();
            m_cHotCollarTests = new List<HotCollarTest>();
            m_cInsulatingFluidTests = new List<InsulatingFluidTest>();
            m_cInsulatingFluidOilQuality = new List<InsulatingFluidOilQuality>();
            m_cDissolvedGas = new List<DissolvedGas>();
            m_cTurnsRatioTests = new List<TurnsRatioTest>();
            m_cObsaroDCTests = new List<ObsaroDCTest>();
            m_oTurnsRatioConnections = new TurnsRatioConnections();
            m_oTurnsRatioNameplate = new TurnsRatioNameplate();
            // ManualTest must exist before BuildManualDataConnections writes its ManualConnection
            // list.
            m_oManualTest = new ManualTest();
            m_oWaterContentTest = new WaterContentTest();
        }
        #endregion Constructors

        #region Methods (3)

        // Public Methods (3)

        /// <summary>
        /// Copy instrument transformer
        /// </summary>
        /// <param name="oNew">New IT</param>
        /// <param name="oModel">Data Model</param>
        /// <param name="bIncludeResults">true - include results</param>
        public void CopyInstrumentTransformer(InstrumentTransformer oNew, DataModel oModel, bool bIncludeResults)
        {
            // Base apparatus data is copied first; the instrument-transformer members follow into
            // the same target.
            CopyApparatus(oNew, oModel, bIncludeResults);

            // Lists are copied through DataModel.CopyApparatusList with the results flag, and
            // single objects through their own Copy method, so the target gets its own list and
            // object instances.
            oNew.Bushings = DataModel.CopyApparatusList<Bushing>(this.Bushings, oModel, bIncludeResults);
            oNew.HotCollarTests = DataModel.CopyApparatusList<HotCollarTest>(this.HotCollarTests, oModel, bIncludeResults);
            oNew.DRCapWindings = this.DRCapWindings.Copy(oModel, bIncludeResults);
            oNew.ObsaroRatioTest = DataModel.CopyApparatusList<ObsaroRatioTest>(this.ObsaroRatioTest, oModel, bIncludeResults);
            oNew.DRConnections = this.DRConnections.Copy(oModel);
            oNew.InsulatingFluidTests = DataModel.CopyApparatusList<InsulatingFluidTest>(this.InsulatingFluidTests, oModel, bIncludeResults);
            // Connection objects take only the model, so bIncludeResults has no effect on them;
            // the nameplate and other single test objects do receive it.
            oNew.TurnsRatioConnections = this.TurnsRatioConnections.Copy(oModel);
            oNew.TurnsRatioNameplate = this.TurnsRatioNameplate.Copy(oModel, bIncludeResults);
            oNew.TurnsRatioTests = DataModel.CopyApparatusList<TurnsRatioTest>(this.TurnsRatioTests, oModel, bIncludeResults);
            oNew.InsulatingFluidOilQuality = DataModel.CopyApparatusList<InsulatingFluidOilQuality>(this.InsulatingFluidOilQuality, oModel, bIncludeResults);
            oNew.DissolvedGas = DataModel.CopyApparatusList<DissolvedGas>(this.DissolvedGas, oModel, bIncludeResults);
            oNew.WaterContentTest = this.WaterContentTest.Copy(oModel, bIncludeResults);
            oNew.ManualTest = this.ManualTest.Copy(oModel, bIncludeResults);
            oNew.LVTTRatioTest = DataModel.CopyApparatusList<LV_TTRatioTest>(this.LVTTRatioTest, oModel, bIncludeResults);
        }

        /// <summary>
        /// Override for setting lists to empty lists
        /// </summary>
        public override void InitializeTestLists()
        {
            // Base setup runs first; the manual connection list is then built and stored on
            // ManualTest, and its return value is not needed here.
            base.InitializeTestLists();

            // Create the manual data connection list
            BuildManualDataConnections();
        }
        #endregion Methods
        /// <summary>
        /// Builds sixteen connection rows in a fixed order, sets only Fields.Connection on each,
        /// assigns the list to ManualTest and also returns it. Each call replaces the list
        /// ManualTest held, so rows from an earlier list are no longer attached.
        /// </summary>
        public List<ManualConnection> BuildManualDataConnections()
        {
            List<ManualConnection> list = new List<ManualConnection>();
            // A new ManualConnection is created for every row; reusing one instance after Add
            // would put the same object in the list many times, all showing the last connection
            // set.
            ManualConnection col = new ManualConnection();

            // Rows come in groups of five per winding pair A/B: A to B with earth, A to earth
            // guarding B, B to A with earth, B to earth guarding A, and A to B guarding earth.
            // This first group is high/low.
            col.Fields.Connection = EInsResConnection.HiToLoEarth;
            list.Add(col);
            col = new ManualConnection();
            col.Fields.Connection = EInsResConnection.HiToEarthGuardLo;
            list.Add(col);
            col = new ManualConnection();
            col.Fields.Connection = EInsResConnection.LoToHiEarth;
            list.Add(col);
            col = new ManualConnection();
            col.Fields.Connection = EInsResConnection.LoToEarthGuardHi;
            list.Add(col);
            col = new ManualConnection();
            col.Fields.Connection = EInsResConnection.HiToLoGuardEarth;
            list.Add(col);
            col = new ManualConnection();
            // Second group of five: the same pattern for high/tertiary.
            col.Fields.Connection = EInsResConnection.HiToTertEarth;
            list.Add(col);
            col = new ManualConnection();
            col.Fields.Connection = EInsResConnection.HiToEarthGuardTert;
            list.Add(col);
            col = new ManualConnection();
            col.Fields.Connection = EInsResConnection.TertToHiEarth;
            list.Add(col);
            col = new ManualConnection();
            col.Fields.Connection = EInsResConnection.TertToEarthGuardHi;
            list.Add(col);
            col = new ManualConnection();
            col.Fields.Connection = EInsResConnection.HiToTertGuardEarth;
            list.Add(col);
            col = new ManualConnection();
            // Third group of five: the same pattern for low/tertiary.
            col.Fields.Connection = EInsResConnection.LoToTertEarth;
            list.Add(col);
            col = new ManualConnection();
            col.Fields.Connection = EInsResConnection.LoToEarthGuardTert;
            list.Add(col);
            col = new ManualConnection();
            col.Fields.Connection = EInsResConnection.TertToLoEarth;
            list.Add(col);
            col = new ManualConnection();
            col.Fields.Connection = EInsResConnection.TertToEarthGuardLo;
            list.Add(col);
            col = new ManualConnection();
            col.Fields.Connection = EInsResConnection.LoToTertGuardEarth;
            list.Add(col);
            col = new ManualConnection();
            // Single closing row, core to earth, bringing the count to 3 × 5 + 1 = 16.
            col.Fields.Connection = EInsResConnection.CoreToEarth;
            list.Add(col);

            // ManualTest must be non-null here; the constructor guarantees that for a newly
            // created object.
            this.ManualTest.ManualConnection = list;
            return list;
        }
    }
}
