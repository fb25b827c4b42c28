/*
 * Models a bushing test as six insulation measurements tied to one bushing by its Guid.
 * BushingTestItem is one corrected power factor measurement tagged with its EBushingInsulation
 * mode, and M7BushingTestGroup holds a list of them. Its two dictionaries give each mode a fixed
 * position from 0 to 5, and InitializeTestResultsList fills the list in that order. Copy checks
 * the model's bushing nameplate and copies only groups whose bushing is in service.
 * BushingTestConnections and GetBushingCircuitDescription turn an HV mode and an insulation mode
 * into lead labels and a circuit description, for the modes C1, C2, C1_PLUS_C2 and C1_INV only.
 */
using Obsaro.DtaCommon;
using Obsaro.IO;
using Obsaro.SFRA6DataModel.LocalizedStrings;
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;

namespace Obsaro.SFRA6DataModel
{
    public class BushingTestItem : CorrectedPowerFactorTestBase, ICopyApparatus<BushingTestItem>
    {
        private EBushingInsulation m_eInsulation;

        [XmlAttribute("bushing-insulation")]
        public EBushingInsulation Insulation
        {
            get { return m_eInsulation; }
            set { m_eInsulation = value; }
        }

        public BushingTestItem()
        {
        }

        /// <summary>
        /// Used by InitializeTestResultsList so that each new item already knows its insulation
        /// mode.
        /// </summary>
        public BushingTestItem(EBushingInsulation eInsulation)
        {
            m_eInsulation = eInsulation;
        }

        /// <summary>
        /// Only the insulation is copied here; BasicCopy copies everything shared with other
        /// corrected power factor tests and uses bIncludeResults to decide whether results are
        /// carried over.
        /// </summary>
        public BushingTestItem Copy(DataModel oModel, bool bIncludeResults)
        {
            BushingTestItem oCopy = new BushingTestItem();
            oCopy.Insulation = this.Insulation;
            this.BasicCopy(oCopy, oModel, bIncludeResults);
            return oCopy;
        }
    }

    public class M7BushingTestGroup : ICopyApparatus<M7BushingTestGroup>
    {
        /// <summary>
        /// Matches the six entries in IndexToTestMode and TestModeToIndex.
        /// </summary>
        public const Int32 BUSHING_TEST_COUNT = 6;

        private Guid m_BushingId;

        [XmlAttribute("bushing-id")]
        public Guid BushingId
        {
            get { return m_BushingId; }
            set { m_BushingId = value; }
        }

        [XmlArray("bushing-test-results-set")]
        [XmlArrayItem("bushing-test-results")]
        public List<BushingTestItem> BushingTestItems
        {
            get { return m_cBushingItems; }
            set { m_cBushingItems = value; }
        }

        private List<BushingTestItem> m_cBushingItems = new List<BushingTestItem>();

        /// <summary>
        /// Not serialized; each instance builds it from this initializer. TestModeToIndex must stay
        /// its exact inverse, e.g. 2 maps to C1_PLUS_C2 here and C1_PLUS_C2 maps back to 2.
        /// </summary>
        [XmlIgnore]
        public Dictionary<Int32, EBushingInsulation> IndexToTestMode = new Dictionary<int, EBushingInsulation>() {
            {0, EBushingInsulation.C1},            
            {1, EBushingInsulation.C2},
            {2, EBushingInsulation.C1_PLUS_C2},
            {3, EBushingInsulation.C1_INV},
            {4, EBushingInsulation.C1C2_MINUS_C1C2},
            {5, EBushingInsulation.C1_MINUS_C1_INV},
        };

        [XmlIgnore]
        public Dictionary<EBushingInsulation, Int32> TestModeToIndex = new Dictionary<EBushingInsulation, Int32>(){
            {EBushingInsulation.C1, 0},
            {EBushingInsulation.C2, 1},
            {EBushingInsulation.C1_PLUS_C2, 2},
            {EBushingInsulation.C1_INV, 3},
            {EBushingInsulation.C1C2_MINUS_C1C2, 4},
            {EBushingInsulation.C1_MINUS_C1_INV, 5},
        };

        public M7BushingTestGroup()
        {
        }

        /// <summary>
        /// Reads IndexToTestMode by the keys 0 to Count-1, so those keys must run without gaps from
        /// 0. It appends and does not clear, so on an empty list it leaves six items whose
        /// positions equal the TestModeToIndex values, e.g. the C1_INV item lands at index 3.
        /// </summary>
        public void InitializeTestResultsList()
        {
            for (int i = 0; i < IndexToTestMode.Count; i++)
            {
                BushingTestItems.Add(new BushingTestItem(IndexToTestMode[i]));
            }
        }

        public M7BushingTestGroup Copy(DataModel oModel, bool bIncludeResults)
        {           
            M7BushingTestGroup oCopy = null;
            // The nameplate lookup decides whether the group is copied at all.
            BushingNameplate oBushingNamePlate = oModel.GetNameplateBushing(this.BushingId);

            // A missing nameplate, or a bushing whose status is anything other than InService,
            // makes Copy return null, so callers must handle a null copy.
            if (oBushingNamePlate != null && oBushingNamePlate.Status == EBushingStatus.InService)
            {
                oCopy = new M7BushingTestGroup();
                oCopy.BushingId = this.BushingId;

                // Sets the field directly; the items go through DataModel.CopyApparatusList with
                // the same model and results flag.
                oCopy.m_cBushingItems = DataModel.CopyApparatusList<BushingTestItem>(m_cBushingItems, oModel, bIncludeResults);
            }
            return oCopy;
        }

        /// <summary>
        /// Gets the bushing test connections.
        /// </summary>
        /// <param name="eHVMode">Sets Meas 2 position (HV/M1 or M1/HV)</param>
        /// <returns></returns>
        public Dictionary<EBushingInsulation, String[]> BushingTestConnections(EHVMode eHVMode)
        {
            // Each entry gets its own new two-label array, so no two keys share one array
            // instance.
            Dictionary<EBushingInsulation, String[]> oDictionary = new Dictionary<EBushingInsulation, string[]>();

            String[] oConnections = null;

            // Only three HV modes fill the dictionary, each with the same four keys; any other
            // mode reaches default and returns an empty dictionary. C1C2_MINUS_C1C2 and
            // C1_MINUS_C1_INV never get an entry, so looking them up with the indexer throws
            // KeyNotFoundException.
            switch (eHVMode)
            {
                // The pair is in one order for C1 and reversed for the other three modes, e.g. C1
                // gives HV1 then HV2 while C2 gives HV2 then HV1.
                case EHVMode.NormalCTHV1:
                    oConnections = new string[2];
                    oConnections[0] = SR.Connection_HV1;
                    oConnections[1] = SR.Connection_HV2;
                    oDictionary.Add(EBushingInsulation.C1, oConnections);

                    oConnections = new string[2];
                    oConnections[0] = SR.Connection_HV2;
                    oConnections[1] = SR.Connection_HV1;
                    oDictionary.Add(EBushingInsulation.C2, oConnections);

                    oConnections = new string[2];
                    oConnections[0] = SR.Connection_HV2;
                    oConnections[1] = SR.Connection_HV1;
                    oDictionary.Add(EBushingInsulation.C1_PLUS_C2, oConnections);

                    oConnections = new string[2];
                    oConnections[0] = SR.Connection_HV2;
                    oConnections[1] = SR.Connection_HV1;
                    oDictionary.Add(EBushingInsulation.C1_INV, oConnections);
                    break;

                case EHVMode.SwappedHVCT:
                    oConnections = new string[2];
                    oConnections[0] = SR.Connection_HV1;
                    oConnections[1] = SR.Connection_M1;
                    oDictionary.Add(EBushingInsulation.C1, oConnections);

                    oConnections = new string[2];
                    oConnections[0] = SR.Connection_M1;
                    oConnections[1] = SR.Connection_HV1;
                    oDictionary.Add(EBushingInsulation.C2, oConnections);

                    oConnections = new string[2];
                    oConnections[0] = SR.Connection_M1;
                    oConnections[1] = SR.Connection_HV1;
                    oDictionary.Add(EBushingInsulation.C1_PLUS_C2, oConnections);

                    oConnections = new string[2];
                    oConnections[0] = SR.Connection_M1;
                    oConnections[1] = SR.Connection_HV1;
                    oDictionary.Add(EBushingInsulation.C1_INV, oConnections);
                    break;

                case EHVMode.SingleReverseGSTG:
                    oConnections = new string[2];
                    oConnections[0] = SR.Connection_HV;
                    oConnections[1] = SR.Connection_Red;
                    oDictionary.Add(EBushingInsulation.C1, oConnections);

                    oConnections = new string[2];
                    oConnections[0] = SR.Connection_Red;
                    oConnections[1] = SR.Connection_HV;
                    oDictionary.Add(EBushingInsulation.C2, oConnections);

                    oConnections = new string[2];
                    oConnections[0] = SR.Connection_Red;
                    oConnections[1] = SR.Connection_HV;
                    oDictionary.Add(EBushingInsulation.C1_PLUS_C2, oConnections);

                    oConnections = new string[2];
                    oConnections[0] = SR.Connection_Red;
                    oConnections[1] = SR.Connection_HV;
                    oDictionary.Add(EBushingInsulation.C1_INV, oConnections);
                    break;
                default:
                    break;
            }

            return oDictionary;
        }

        /// <summary>
        /// Gets the circuit description based on the HV Mode and the proper arrangement.
        /// </summary>
        /// <param name="eHVMode">Mode</param>
        /// <param name="eInsulation">Insulation</param>
        /// <returns></returns>
        public ECircuitDescription GetBushingCircuitDescription(EHVMode eHVMode, EBushingInsulation eInsulation)
        {
            // The cases below read this array at positions 0 to 3, in the same order as
            // TestModeToIndex for those modes, so CircuitFactory must return at least four entries
            // for this mode.
            ECircuitDescription[] oeCD = CircuitFactory.GetCircuits(EApparatus.TTR_M7, ETest.BushingTest, eHVMode);

            ECircuitDescription eCD;
            switch (eInsulation)
            {
                case EBushingInsulation.C1:
                    eCD = oeCD[0];
                    break;
                case EBushingInsulation.C2:
                    eCD = oeCD[1];
                    break;
                case EBushingInsulation.C1_PLUS_C2:
                    eCD = oeCD[2];
                    break;
                case EBushingInsulation.C1_INV:
                    eCD = oeCD[3];
                    break;
                // C1C2_MINUS_C1C2, C1_MINUS_C1_INV and any other value give Undefined without
                // reading the array.
                default:
                    eCD = ECircuitDescription.Undefined;
                    break;
            }

            return eCD;
        }
    }
}
