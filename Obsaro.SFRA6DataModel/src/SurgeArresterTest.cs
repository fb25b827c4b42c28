/*
 * Holds one surge arrester test, linked by id to an arrester nameplate, with a separate circuit
 * description for each of three HV modes. GetCircuitDescription picks the matching field for a
 * mode. Copy looks up the arrester's nameplate in the supplied model and copies the test only when
 * that arrester is in service, so it may return null.
 */
using System;
using System.Xml.Serialization;
using Obsaro.DtaCommon;

namespace Obsaro.SFRA6DataModel
{
   #region Surge Arrester Test Methods

   /// <summary>
   /// surge arrester test - class used to hold test data
   /// </summary>
   public class SurgeArresterTest : TestBase, ICopyApparatus<SurgeArresterTest>
   {
      #region Local Data
      private string m_sSerialNumber = string.Empty;

      /// <summary>
      /// All three descriptions start as NotSelected, which GetCircuitDescription also returns for
      /// an unmapped mode, so "nothing chosen" reads the same either way.
      /// </summary>
      private ECircuitDescription m_eM4CircuitDescription = ECircuitDescription.NotSelected;
      private ECircuitDescription m_eSingleM7CircuitDescription = ECircuitDescription.NotSelected;
      private ECircuitDescription m_eDualM7CircuitDescription = ECircuitDescription.NotSelected;


      private Guid m_SurgeArresterId;
      #endregion

      #region Properties
      [XmlAttribute("arrester-id")]
      public Guid ArresterId { get { return m_SurgeArresterId; } set { m_SurgeArresterId = value; } }


      /// <summary>
      /// serial number of the surge arrester
      /// </summary>
      [XmlAttribute ("sa-serial-num")]
      public string SerialNumber { get { return m_sSerialNumber; } set { m_sSerialNumber = value; } }


      /// <summary>
      /// m4 circuit description of test
      /// </summary>
      [XmlAttribute("circuit-description")]
      public ECircuitDescription M4CircuitDescription
      {
         get
         {
            return m_eM4CircuitDescription;
         }
         set
         {
            m_eM4CircuitDescription = value;
         }
      }
      /// <summary>
      /// single m7 circuit description of test
      /// </summary>
      [XmlAttribute("SingleM7circuit-description")]
      public ECircuitDescription SingleM7CircuitDescription
      {
         get
         {
            return m_eSingleM7CircuitDescription;
         }
         set
         {
            m_eSingleM7CircuitDescription = value;
         }
      }
      /// <summary>
      /// dual m7 circuit description of test
      /// </summary>
      [XmlAttribute("DualM7circuit-description")]
      public ECircuitDescription DualM7CircuitDescription
      {
         get
         {
            return m_eDualM7CircuitDescription;
         }
         set
         {
            m_eDualM7CircuitDescription = value;
         }
      }
      #endregion

      #region Methods

      #region METHOD: Copy
      /// <summary>
      /// creates a copy of this test if its arrester is in service, otherwise returns null
      /// </summary>
      public SurgeArresterTest Copy(DataModel oModel, bool bIncludeResults)
      {
         SurgeArresterTest oCpTest = null;
         // oModel must not be null, since it is dereferenced without a check; the lookup result
         // may be null.
         ArresterNameplate oNp = oModel.GetNameplateArrester(ArresterId);

         // A missing nameplate and an arrester with any status other than InService are treated
         // alike: nothing is copied. Copying an in-service arrester also copies its id, so the new
         // test points at the same nameplate.
         if (oNp != null && oNp.Status == EArresterStatus.InService)
         {
            oCpTest = new SurgeArresterTest();
            oCpTest.m_sSerialNumber = m_sSerialNumber;
            oCpTest.m_eM4CircuitDescription = m_eM4CircuitDescription;
            oCpTest.m_eSingleM7CircuitDescription = m_eSingleM7CircuitDescription;
            oCpTest.m_eDualM7CircuitDescription = m_eDualM7CircuitDescription;
            oCpTest.m_SurgeArresterId = m_SurgeArresterId;

            BasicCopy(oCpTest, oModel, bIncludeResults);
         }

         // Callers must handle null here, returned when the arrester was skipped.
         return oCpTest;
      }

      #endregion

      #region METHOD : GetCircuitDescription 
      /// <summary>
      /// returns circuit description given a hvmode
      /// </summary>
      public ECircuitDescription GetCircuitDescription(EHVMode eHVMode)
      {
         // GSTGroundedM4 maps to the M4 field, GSTM7 to the single M7 field and Combined to the
         // dual M7 field.
         switch (eHVMode)
         {
            case EHVMode.GSTGroundedM4:
               return M4CircuitDescription;
            case EHVMode.GSTM7:
               return SingleM7CircuitDescription;
            case EHVMode.Combined:
               return DualM7CircuitDescription;
         }
         // Any mode outside these three falls through to here.
         return ECircuitDescription.NotSelected;

      }
      #endregion 
      #endregion
   }
   #endregion
}
