using System;
using System.Xml.Serialization;
using Obsaro.DtaCommon;

namespace Obsaro.SFRA6DataModel
{
   /// <summary>
   /// Contains the data model for the supplemental data for the winding resistance tests. 
   /// This is the data model itself,not a "container" for this data.
   /// </summary>
   public class ManualWindingResistanceTest : ICopyApparatus<ManualWindingResistanceTest>
   {
      /// <summary>
      /// Detc position
      /// </summary>
      [XmlAttribute("detc-position")]
      public int ObsoleteDETCPosition
      {
         set
         {
            if(value == int.MinValue)
            {
               m_iDetc = -1;
            }
            else m_iDetc = value;
         }
         get
         {
            return -1;
         }
      }

      /// <summary>
      /// DETC position
      /// </summary>
      [Obsolete]
      public int DETCPosition
      {
         get { return m_iDetc; }
      }

      /// <summary>
      /// Ltc position
      /// </summary>
      [XmlAttribute("ltc-position")]
      public int ObsoleteLTCPosition
      {
         set
         {
            if (value == int.MinValue)
            {
               m_iLtc = -1;
            }
            else m_iLtc = value;
         }
         get
         {
            return -1;
         }
      }

      /// <summary>
      /// LTC position
      /// </summary>
      [Obsolete]
      public int LTCPosition
      {
         get { return m_iLtc; }
      }

      /// <summary>
      /// Detc ID
      /// </summary>
      [XmlAttribute("detc-id")]
      public Guid ObsoleteDETCId
      {
         get { return Guid.Empty; }
         set { m_oDETCId = value; }
      }

      /// <summary>
      /// ltc Id
      /// </summary>
      [XmlAttribute("ltc-id")]
      public Guid ObsoleteLTCId
      {
         get { return Guid.Empty; }
         set { m_oLTCId = value; }
      }

      /// <summary>
      /// DETC ID
      /// </summary>
      [Obsolete]
      public Guid DETCId
      {
         get { return m_oDETCId; }
      }

      /// <summary>
      /// LTC ID
      /// </summary>
      [Obsolete]
      public Guid LTCId
      {
         get { return m_oLTCId; }
      }


      /// <summary>
      /// Contains a reference to the container of where the test is physically located
      /// </summary>
      [XmlElement("tc-references")]
      public TapChangerReferences TapChangers
      {
         get { return m_oTCReferences; }
         set { m_oTCReferences = value; }
      }

      /// <summary>
      /// Contains the winding resistance results
      /// </summary>
      [XmlElement("winding-resistance-bundle")]
      public ManualWindingResistanceTestBundle WindingResistanceBundle
      {
         get { return m_oBundle; }
         set { m_oBundle = value; }
      }

      /// <summary>
      /// init the fields list for configuration
      /// </summary>
      public void InitFieldsList()
      {
         // Creates a new bundle holding one field row per phase, A, B and C in that order, and
         // replaces the current bundle, so earlier fields and results are dropped.
         const int iNumberOfPhases = 3;
         ManualWindingResistanceTestBundle oBundle = new ManualWindingResistanceTestBundle();
         for (int i = 0; i < iNumberOfPhases; i++)
         {
            ManualWindingResistanceFields oField = new ManualWindingResistanceFields();
            oField.PhaseDesignations = SetPhase(i);
            oBundle.WindingResistanceFields.Add(oField);
         }
         WindingResistanceBundle = oBundle;
      }

      /// <summary>
      /// Maps index 0, 1 and 2 to PhaseA, PhaseB and PhaseC; any other index gives Undefined.
      /// </summary>
      private EPhaseDesignations SetPhase(int i)
      {
         EPhaseDesignations eTemp = EPhaseDesignations.Undefined;
         if (i + 1 == 1)
         {
            eTemp = EPhaseDesignations.PhaseA;
         }
         else if (i + 1 == 2)
         {
            eTemp = EPhaseDesignations.PhaseB;
         }

         if (i + 1 == 3)
         {
            eTemp = EPhaseDesignations.PhaseC;
         }
         return eTemp;
      }


      /// <summary>
      /// Copies an instance of the WindingResistanceTest into another instance of WindingResistanceTest
      /// </summary>
      /// <param name="oModel">Model of the data to be copied</param>
      /// <param name="bIncludeResults">Include Results?</param>
      /// <returns></returns>
      public ManualWindingResistanceTest Copy(DataModel oModel, bool bIncludeResults)
      {
         // The obsolete positions and IDs are copied from their backing fields, so a copy keeps
         // values loaded from older files even though saving never writes them back.
         return new ManualWindingResistanceTest()
            {
               m_iDetc = this.m_iDetc,
               m_iLtc = this.m_iLtc,
               m_oDETCId = this.m_oDETCId,
               m_oLTCId = this.m_oLTCId,
               TapChangers = this.TapChangers.Copy(), 
               WindingResistanceBundle = this.m_oBundle.Copy(oModel, bIncludeResults)
            };
      }

      /// <summary>
      /// Private Vars
      /// </summary>
      private int m_iDetc;
      private int m_iLtc;
      private Guid m_oDETCId = Guid.Empty;
      private Guid m_oLTCId = Guid.Empty;
      private TapChangerReferences m_oTCReferences = new TapChangerReferences();
      private ManualWindingResistanceTestBundle m_oBundle = new ManualWindingResistanceTestBundle();

   }
}
