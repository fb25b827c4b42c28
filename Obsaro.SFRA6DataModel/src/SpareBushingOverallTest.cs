/*
 * Holds the settings and readings of an overall power-factor test on a spare bushing, and supplies
 * the connection labels each insulation kind needs under a given HV mode. Copy builds a new test
 * from this one's own fields plus the shared base copy. ConvertToHotCollarTest moves this test's
 * base data and readings into a HotCollarTest that the caller supplies. For grounded-specimen
 * circuits it parks the readings in the target's legacy fields. It then resets the circuit
 * description on both tests, so the conversion changes the source as well as the target.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Obsaro.DtaCommon;

namespace Obsaro.SFRA6DataModel
{
   #region Spare Bushing Overall Methods

   public class SpareBushingOverallTest : CorrectedPowerFactorTestBase, ICopyApparatus<SpareBushingOverallTest>
   {
      #region local data
      
      private EBushingInsulation m_eInsulation;
      /// <summary>
      /// The circuit description is kept only in memory, because its property is marked XmlIgnore;
      /// the other fields are written as XML attributes.
      /// </summary>
      private ECircuitDescription m_eM4CircuitDescription;
      private string m_sLineId = string.Empty;
      private string m_sSkirtNum = string.Empty;
      private string m_sMiscHVHook = string.Empty;
      private string m_sMiscGround = string.Empty;
      private string m_sMiscLVRed = string.Empty;

      #endregion
      #region properties
      [XmlAttribute ("bushing-insulation")]
      public EBushingInsulation Insulation { get { return m_eInsulation; } set { m_eInsulation = value; } }

      [XmlAttribute("line-id")]
      public string LineId { get { return m_sLineId; } set { m_sLineId = value; } }

      [XmlAttribute("misc-hvhook")]
      public string MiscHVHook { get { return m_sMiscHVHook; } set { m_sMiscHVHook = value; } }

      [XmlAttribute("misc-ground")]
      public string MiscGround { get { return m_sMiscGround; } set { m_sMiscGround = value; } }

      [XmlAttribute("misc-lvred")]
      public string MiscLVRed { get { return m_sMiscLVRed; } set { m_sMiscLVRed = value; } }

      /// <summary>
      /// XmlSerializer skips this property, so a test read back from XML carries the enum's default
      /// value here, whatever was set before saving.
      /// </summary>
      [XmlIgnore]
      public ECircuitDescription CircuitDescription { get { return m_eM4CircuitDescription; } set { m_eM4CircuitDescription = value; } }

      [XmlAttribute("skirt-number")]
      public string SkirtNumber { get { return m_sSkirtNum;  } set{m_sSkirtNum = value; } }
      #endregion

      #region METHOD: Copy
      /// <summary>
      /// creates a new spare bushing overall test with the same values as this overall test
      /// </summary>
      public SpareBushingOverallTest Copy(DataModel oModel, bool bIncludeResults)
      {
         // The subclass fields are copied here, then BasicCopy handles the base-class state,
         // passing bIncludeResults through so the caller decides whether readings travel with the
         // copy.
         var oNewTest = new SpareBushingOverallTest();
         oNewTest.m_eInsulation = m_eInsulation;
         oNewTest.m_sLineId = m_sLineId;
         oNewTest.m_eM4CircuitDescription = m_eM4CircuitDescription;
         oNewTest.m_sSkirtNum = m_sSkirtNum;
         oNewTest.MiscHVHook = MiscHVHook;
         oNewTest.MiscGround = MiscGround;
         oNewTest.MiscLVRed = MiscLVRed;
         BasicCopy(oNewTest, oModel, bIncludeResults);


         return oNewTest;
      }

      #endregion

      #region Methods

      /// <summary>
      /// Returns a new dictionary on each call, keyed by insulation kind, where every value is a
      /// two-label array of localized connection names for the test leads. For example, with GSTM7,
      /// C1 maps to HV1 then M1, while C2, C1_PLUS_C2 and C1_INV map to M1 then HV1. OVERALL always
      /// pairs the HV lead with the localized "unused" label.
      /// </summary>
      public static Dictionary<EBushingInsulation, string[]> OverallTestConnections(EHVMode eHVMode)
      {
         Dictionary<EBushingInsulation, string[]> shDictionary = new Dictionary<EBushingInsulation, string[]>();
         string[] sHighRef = null;
         // Only three modes are handled; any other mode matches no case and returns an empty
         // dictionary, so callers must not assume the keys exist. Each entry gets its own freshly
         // allocated array, so changing one entry's labels leaves the others untouched.
         switch (eHVMode)
         {
            case EHVMode.Combined:
               sHighRef = new string[2] { LocalizedStrings.SR.Connection_HV1, LocalizedStrings.SR.Connection_HV2 };
               shDictionary.Add(EBushingInsulation.C1, sHighRef);
               sHighRef = new string[2] { LocalizedStrings.SR.Connection_HV1, LocalizedStrings.SR.Connection_HV2 };
               shDictionary.Add(EBushingInsulation.C2, sHighRef);
               sHighRef = new string[2] { LocalizedStrings.SR.Connection_HV1, LocalizedStrings.SR.Connection_HV2 };
               shDictionary.Add(EBushingInsulation.C1_PLUS_C2, sHighRef);
               sHighRef = new string[2] { LocalizedStrings.SR.Connection_HV1, LocalizedStrings.SR.Connection_HV2 };
               shDictionary.Add(EBushingInsulation.C1_INV, sHighRef);
               sHighRef = new string[2] { LocalizedStrings.SR.Connection_HV1, LocalizedStrings.SR.TestPlanOverall_Unused };
               shDictionary.Add(EBushingInsulation.OVERALL, sHighRef);
               break;
            case EHVMode.GSTM7:
               sHighRef = new string[2] { LocalizedStrings.SR.Connection_HV1, LocalizedStrings.SR.Connection_M1 };
               shDictionary.Add(EBushingInsulation.C1, sHighRef);
               sHighRef = new string[2] { LocalizedStrings.SR.Connection_M1, LocalizedStrings.SR.Connection_HV1 };
               shDictionary.Add(EBushingInsulation.C2, sHighRef);
               sHighRef = new string[2] { LocalizedStrings.SR.Connection_M1, LocalizedStrings.SR.Connection_HV1 };
               shDictionary.Add(EBushingInsulation.C1_PLUS_C2, sHighRef);
               sHighRef = new string[2] { LocalizedStrings.SR.Connection_M1, LocalizedStrings.SR.Connection_HV1 };
               shDictionary.Add(EBushingInsulation.C1_INV, sHighRef);
               sHighRef = new string[2] { LocalizedStrings.SR.Connection_HV1, LocalizedStrings.SR.TestPlanOverall_Unused };
               shDictionary.Add(EBushingInsulation.OVERALL, sHighRef);
               break;
            case EHVMode.GSTGroundedM4:
               sHighRef = new string[2] { LocalizedStrings.SR.Connection_HV, LocalizedStrings.SR.Connection_Red };
               shDictionary.Add(EBushingInsulation.C1, sHighRef);
               sHighRef = new string[2] { LocalizedStrings.SR.Connection_Red, LocalizedStrings.SR.Connection_HV };
               shDictionary.Add(EBushingInsulation.C2, sHighRef);
               sHighRef = new string[2] { LocalizedStrings.SR.Connection_Red, LocalizedStrings.SR.Connection_HV };
               shDictionary.Add(EBushingInsulation.C1_PLUS_C2, sHighRef);
               sHighRef = new string[2] { LocalizedStrings.SR.Connection_Red, LocalizedStrings.SR.Connection_HV };
               shDictionary.Add(EBushingInsulation.C1_INV, sHighRef);
               sHighRef = new string[2] { LocalizedStrings.SR.Connection_HV, LocalizedStrings.SR.TestPlanOverall_Unused };
               shDictionary.Add(EBushingInsulation.OVERALL, sHighRef);
               break;
         }

         return shDictionary;
      }

      #endregion

      #region ConvertToHotCollarTest - convert this spare bushing overall test to a hot collar test

      /// <summary>
      /// The target must be created by the caller. BasicCopy runs first with results included, then
      /// the bushing link and designation are blanked, so the hot collar test starts with no
      /// bushing assigned but keeps the skirt number.
      /// </summary>
      public void ConvertToHotCollarTest(HotCollarTest oNewTest, DataModel oModel)
      {
         BasicCopy(oNewTest, oModel, true);
         oNewTest.BushingId = Guid.Empty;
         oNewTest.Designation = string.Empty;
         oNewTest.SkirtNumber = SkirtNumber;

         // This switch reads this test's circuit description, so it must run before the reset at
         // the end of the method. If the method is called a second time, the description is
         // already NotSelected and no readings are moved.
         switch (CircuitDescription)
         {
            case ECircuitDescription.GroundedSpecimenTest:
               oNewTest.LegacyGST_TestkV = TestkV;
               oNewTest.LegacyGST_mA = mA;
               oNewTest.LegacyGST_Watts = Watts;
               // Chained assignment: TestkV, mA and Watts of the new test are all set to MinValue.
               // On the new test the readings live on only in the legacy fields.
               oNewTest.TestkV = oNewTest.mA = oNewTest.Watts = double.MinValue;
               break;
            case ECircuitDescription.GroundedSpecimenTest_M7:
               oNewTest.LegacyGAR_TestkV = TestkV;
               oNewTest.LegacyGAR_mA = mA;
               oNewTest.LegacyGAR_Watts = Watts;
               oNewTest.TestkV = oNewTest.mA = oNewTest.Watts = double.MinValue;
               break;
            // These circuit kinds, and any value not listed, leave the target's TestkV, mA and
            // Watts as BasicCopy set them, with no legacy fields filled.
            case ECircuitDescription.GroundedSpecimenTestM4Grounded:
            case ECircuitDescription.UngroundedSpecimenTest:
            case ECircuitDescription.UngroundedSpecimenTestM4Grounded:
               break;
         }
         // Both the source and the target are set to NotSelected, so after a conversion this spare
         // bushing test no longer records which circuit it used.
         CircuitDescription = ECircuitDescription.NotSelected;
         oNewTest.CircuitDescription = ECircuitDescription.NotSelected;
      }
      #endregion

      #endregion
   }
}
