/*
 * Holds one on/off switch per report section, plus a free-text description, and round-trips the
 * whole set through XML text. A new instance turns every section on except LSR_LFM_Detail. Copy
 * overwrites the flags of an existing instance from another one. SerializeToString and
 * DeserializeFromString convert to and from a string through XmlSerializerHelper.
 * DeserializeFromString passes no exception on: on failure it returns a freshly constructed
 * default instance, so callers get either the stored flags or the defaults.
 */
using System;
using System.IO;
using System.Text;
using System.Xml.Serialization;

using Obsaro.Util;

namespace Obsaro.SFRA6DataModel {
    /// <summary>
    /// This attribute is for runtime serialization formatters; the XML round trip below goes
    /// through XmlSerializer, which does not use it.
    /// </summary>
    [Serializable]
    public class ReportContentPreferences {
        #region Properties ...
        /// <summary>
        /// No default is set for this, so it starts as null, and Copy does not assign it, so a copy
        /// target keeps its own description.
        /// </summary>
        public string sDescription { get; set; }
        /// <summary>
        /// As public read/write properties, the flags from here to LSR_LFM_Detail are picked up by
        /// XmlSerializer. A new flag must also be added to the constructor chain and to Copy, or it
        /// will start false and be skipped when copying.
        /// </summary>
        public bool OverallTests { get; set; }
        public bool ExternalReferenceTests { get; set; }
        public bool BushingTests { get; set; }
        public bool HotCollarTests { get; set; }
        public bool ContactResistenceTests { get; set; }
        public bool CoreGroundTests { get; set; }
        public bool DielectricAbsorptionTests { get; set; }
        public bool ObsaroRatioTests { get; set; }
        public bool CurrentTransformerTests { get; set; }
        public bool VisualInspection { get; set; }
        public bool CapacitorTests { get; set; }
        public bool ExcitingCurrentTests { get; set; }
        public bool IexPlot { get; set; }
        public bool InsulationResistenceTests { get; set; }
        public bool OutageConditions { get; set; }
        public bool DGATests { get; set; }
        public bool GasTests { get; set; }
        public bool GasSpaceTests { get; set; }
        public bool OilQualityTests { get; set; }
        public bool WaterContentTest { get; set; }
        public bool InsulationFluidTests { get; set; }
        public bool SurgeArresterTests { get; set; }
        public bool TurnsRatioTests { get; set; }
        public bool WindingResistenceTests { get; set; }
        public bool LeakageReactanceTests { get; set; }
        public bool ElectricMagneticProbeTests { get; set; }
        public bool HighPotentialTests { get; set; }
        public bool CapBankPlot { get; set; }
        public bool CapBankTests { get; set; }
        public bool RmPlot { get; set; }
        public bool ConfigurableTests { get; set; }
        public bool Notes { get; set; }
        public bool FrankRatings { get; set; }
        public bool FrankMessages { get; set; }
        public bool GoodFrankMessages { get; set; }
        public bool MainNameplate { get; set; }
        public bool InstalledAssetNameplate { get; set; }
        public bool AllNameplates { get; set; }
        public bool LVTTRTests { get; set; }
        public bool ConfigContactResistTests { get; set; }
        public bool DFRTests { get; set; }
        public bool VFPFTests { get; set; }
        public bool NewWindingResistanceTests { get; set; }
        public bool NewWindingResistancePlot { get; set; }
        public bool LSR_LFM_Detail { get; set; }
        #endregion //Properties ...

        #region Constructor ...
        /// <summary>
        /// Chained assignment evaluates right to left: OverallTests is set to true, and that value
        /// is passed along to every property in the chain, so every flag listed starts on.
        /// </summary>
        public ReportContentPreferences() {
            NewWindingResistanceTests = NewWindingResistancePlot = this.VFPFTests = this.DFRTests =
            this.ConfigContactResistTests = this.LVTTRTests = this.AllNameplates = this.InstalledAssetNameplate = this.MainNameplate = this.GoodFrankMessages =
            this.FrankMessages = this.FrankRatings = this.Notes = this.ConfigurableTests = this.RmPlot = this.CapBankTests = this.CapBankPlot = 
            this.HighPotentialTests = this.ElectricMagneticProbeTests = this.LeakageReactanceTests = this.WindingResistenceTests = 
            this.TurnsRatioTests = this.SurgeArresterTests = this.InsulationFluidTests = this.WaterContentTest = this.OilQualityTests = 
            this.GasSpaceTests = this.GasTests = this.DGATests = this.OutageConditions = this.InsulationResistenceTests = 
            this.IexPlot = this.ExcitingCurrentTests = this.CapacitorTests = this.VisualInspection = 
            this.CurrentTransformerTests = this.ObsaroRatioTests = this.DielectricAbsorptionTests =
            this.CoreGroundTests = this.ContactResistenceTests = this.HotCollarTests =
            this.BushingTests = this.ExternalReferenceTests = OverallTests = true;
            // This is the only flag that defaults to off, so it is kept out of the chain to take
            // false.
            LSR_LFM_Detail = false;
        }
        #endregion //Constructor ...

        #region public virtual void Copy(ReportContentPreferences oSettings) {...}
        /// <summary>
        /// Copies each bool flag, one at a time, from oSettings into this instance. A null
        /// oSettings throws NullReferenceException at the first read, before any flag has changed.
        /// Because the method is virtual, a subclass can override it to copy its own fields as
        /// well.
        /// </summary>
        public virtual void Copy(ReportContentPreferences oSettings) {
            OverallTests = oSettings.OverallTests;
            ExternalReferenceTests = oSettings.ExternalReferenceTests;
            BushingTests = oSettings.BushingTests;
            HotCollarTests = oSettings.HotCollarTests;
            ContactResistenceTests = oSettings.ContactResistenceTests;
            CoreGroundTests = oSettings.CoreGroundTests;
            DielectricAbsorptionTests = oSettings.DielectricAbsorptionTests;
            ObsaroRatioTests = oSettings.ObsaroRatioTests;
            CurrentTransformerTests = oSettings.CurrentTransformerTests;
            VisualInspection = oSettings.VisualInspection;
            CapacitorTests = oSettings.CapacitorTests;
            ExcitingCurrentTests = oSettings.ExcitingCurrentTests;
            IexPlot = oSettings.IexPlot;
            InsulationResistenceTests = oSettings.InsulationResistenceTests;
            OutageConditions = oSettings.OutageConditions;
            DGATests = oSettings.DGATests;
            GasTests = oSettings.GasTests;
            GasSpaceTests = oSettings.GasSpaceTests;
            OilQualityTests = oSettings.OilQualityTests;
            WaterContentTest = oSettings.WaterContentTest;
            InsulationFluidTests = oSettings.InsulationFluidTests;
            SurgeArresterTests = oSettings.SurgeArresterTests;
            TurnsRatioTests = oSettings.TurnsRatioTests;
            WindingResistenceTests = oSettings.WindingResistenceTests;
            LeakageReactanceTests = oSettings.LeakageReactanceTests;
            ElectricMagneticProbeTests = oSettings.ElectricMagneticProbeTests;
            HighPotentialTests = oSettings.HighPotentialTests;
            CapBankPlot = oSettings.CapBankPlot;
            CapBankTests = oSettings.CapBankTests;
            RmPlot = oSettings.RmPlot;
            ConfigurableTests = oSettings.ConfigurableTests;
            Notes = oSettings.Notes;
            FrankRatings = oSettings.FrankRatings;
            FrankMessages = oSettings.FrankMessages;
            GoodFrankMessages = oSettings.GoodFrankMessages;
            MainNameplate = oSettings.MainNameplate;
            InstalledAssetNameplate = oSettings.InstalledAssetNameplate;
            AllNameplates = oSettings.AllNameplates;
            LVTTRTests = oSettings.LVTTRTests;
            ConfigContactResistTests = oSettings.ConfigContactResistTests;
            DFRTests = oSettings.DFRTests;
            VFPFTests = oSettings.VFPFTests;
            NewWindingResistanceTests = oSettings.NewWindingResistanceTests;
            NewWindingResistancePlot = oSettings.NewWindingResistancePlot;
            LSR_LFM_Detail = oSettings.LSR_LFM_Detail;
        }
        #endregion public virtual void Copy(ReportContentPreferences oSettings) {...}

        #region public static string SerializeToString(ReportContentPreferences oFlags) {...}
        /// <summary>
        /// Writes into a StringWriter backed by oBuffer and reads the buffer before the writer is
        /// disposed. StringWriter reports UTF-16, so the XML declaration in the result names
        /// utf-16. The serializer is requested from XmlSerializerHelper for this exact type, with
        /// null as the second argument. Exceptions thrown during serialization are not caught here.
        /// </summary>
        public static string SerializeToString(ReportContentPreferences oFlags) {
            StringBuilder oBuffer = new StringBuilder();
            using (StringWriter oStream = new StringWriter(oBuffer)) {
                System.Xml.Serialization.XmlSerializer oXmlSerializer = XmlSerializerHelper.GetXmlSerializer(typeof(ReportContentPreferences), null);
                oXmlSerializer.Serialize(oStream, oFlags);
                return oBuffer.ToString();
            }
        }
        #endregion //public static string SerializeToString(ReportContentPreferences oFlags) {...}

        #region public static ReportContentPreferences DeserializeFromString(string sXML) {...}
        /// <summary>
        /// Any exception from the helper, for any input, is caught and replaced by a new default
        /// instance. A corrupt or unreadable string therefore becomes all sections on except
        /// LSR_LFM_Detail. Callers cannot tell this fallback apart from a stored value that happens
        /// to equal the defaults.
        /// </summary>
        public static ReportContentPreferences DeserializeFromString(string sXML) {
            try {
                return XmlSerializerHelper.DeserializeFromString<ReportContentPreferences>(sXML);
            } catch {
                return new ReportContentPreferences();
            }
        }
        #endregion //public static ReportContentPreferences DeserializeFromString(string sXML) {...}

    }
}
