/*
 * Stores a transformer's physical layout as sixteen free-text LTC entries, an LTC position, a DETC
 * position, a core type and a yes/no flag. Every value is persisted as an XML attribute. Copy
 * builds a new layout field by field from this one. It takes a model argument but never uses it.
 */
using System.Xml.Serialization;
using Obsaro.DtaCommon;

namespace Obsaro.SFRA6DataModel
{
   #region PhysicalLayout Methods

   /// <summary>
   /// layout of the physical transformer. Includes info such as ltc position and ltc numbers 
   /// </summary>
   public class TransformerLayout
   {
      /// <summary>
      /// The sixteen LTC slots each start as an empty string rather than null, so a new layout
      /// serializes every slot and readers can compare without null checks.
      /// </summary>
      private string m_sLtc1 = string.Empty;
      private string m_sLtc2 = string.Empty;
      private string m_sLtc3 = string.Empty;
      private string m_sLtc4 = string.Empty;
      private string m_sLtc5 = string.Empty;
      private string m_sLtc6 = string.Empty;
      private string m_sLtc7 = string.Empty;
      private string m_sLtc8 = string.Empty;
      private string m_sLtc9 = string.Empty;
      private string m_sLtc10 = string.Empty;
      private string m_sLtc11 = string.Empty;
      private string m_sLtc12 = string.Empty;
      private string m_sLtc13 = string.Empty;
      private string m_sLtc14 = string.Empty;
      private string m_sLtc15 = string.Empty;
      private string m_sLtc16 = string.Empty;
      private string m_sLtcPos = string.Empty;
      private string m_sDetcPos = string.Empty;
      /// <summary>
      /// These two enum fields are not initialized, so they start at each enum's zero value until
      /// set or read from XML.
      /// </summary>
      private ECoreType m_eETCore;
      private EYesNo m_eETAlt;

      #region Properties
      /// <summary>
      /// Each slot has its own fixed attribute name, ltc-1 through ltc-16, so adding a slot needs a
      /// new field, property, attribute name and Copy line together.
      /// </summary>
      [XmlAttribute("ltc-1")]
      public string Ltc1 { get { return m_sLtc1; } set { m_sLtc1 = value; } }

      [XmlAttribute("ltc-2")]
      public string Ltc2 { get { return m_sLtc2; } set { m_sLtc2 = value; } }

      [XmlAttribute("ltc-3")]
      public string Ltc3 { get { return m_sLtc3; } set { m_sLtc3 = value; } }

      [XmlAttribute("ltc-4")]
      public string Ltc4 { get { return m_sLtc4; } set { m_sLtc4 = value; } }

      [XmlAttribute("ltc-5")]
      public string Ltc5 { get { return m_sLtc5; } set { m_sLtc5 = value; } }

      [XmlAttribute("ltc-6")]
      public string Ltc6 { get { return m_sLtc6; } set { m_sLtc6 = value; } }

      [XmlAttribute("ltc-7")]
      public string Ltc7 { get { return m_sLtc7; } set { m_sLtc7 = value; } }

      [XmlAttribute("ltc-8")]
      public string Ltc8 { get { return m_sLtc8; } set { m_sLtc8 = value; } }

      [XmlAttribute("ltc-9")]
      public string Ltc9 { get { return m_sLtc9; } set { m_sLtc9 = value; } }

      [XmlAttribute("ltc-10")]
      public string Ltc10 { get { return m_sLtc10; } set { m_sLtc10 = value; } }

      [XmlAttribute("ltc-11")]
      public string Ltc11 { get { return m_sLtc11; } set { m_sLtc11 = value; } }

      [XmlAttribute("ltc-12")]
      public string Ltc12 { get { return m_sLtc12; } set { m_sLtc12 = value; } }

      [XmlAttribute("ltc-13")]
      public string Ltc13 { get { return m_sLtc13; } set { m_sLtc13 = value; } }

      [XmlAttribute("ltc-14")]
      public string Ltc14 { get { return m_sLtc14; } set { m_sLtc14 = value; } }

      [XmlAttribute("ltc-15")]
      public string Ltc15 { get { return m_sLtc15; } set { m_sLtc15 = value; } }

      [XmlAttribute("ltc-16")]
      public string Ltc16 { get { return m_sLtc16; } set { m_sLtc16 = value; } }

      /// <summary>
      /// This attribute name uses an underscore where the others use hyphens; saved files depend on
      /// the exact spelling, so changing it would stop existing values from loading.
      /// </summary>
      [XmlAttribute("ltc_pos")]
      public string LtcPos { get { return m_sLtcPos; } set { m_sLtcPos = value; } }

      [XmlAttribute("detc-pos")]
      public string DetcPos { get { return m_sDetcPos; } set { m_sDetcPos = value; } }

      [XmlAttribute("et-core")]
      public ECoreType ETCore { get { return m_eETCore; } set { m_eETCore = value; } }

      [XmlAttribute("et-alt")]
      public EYesNo ETAlt { get { return m_eETAlt; } set { m_eETAlt = value; } }

      #endregion
      #region METHOD: Copy
      /// <summary>
      /// oModel is not read. Every field is assigned directly, so a new field left out of this list
      /// would come back as its initial value in the copy.
      /// </summary>
      public TransformerLayout Copy(DataModel oModel)
      {
         var oNewLayout = new TransformerLayout();

         oNewLayout.m_sLtc1 = m_sLtc1;
         oNewLayout.m_sLtc2 = m_sLtc2;
         oNewLayout.m_sLtc3 = m_sLtc3;
         oNewLayout.m_sLtc4 = m_sLtc4;
         oNewLayout.m_sLtc5 = m_sLtc5;
         oNewLayout.m_sLtc6 = m_sLtc6;
         oNewLayout.m_sLtc7 = m_sLtc7;
         oNewLayout.m_sLtc8 = m_sLtc8;
         oNewLayout.m_sLtc9 = m_sLtc9;
         oNewLayout.m_sLtc10 = m_sLtc10;
         oNewLayout.m_sLtc11 = m_sLtc11;
         oNewLayout.m_sLtc12 = m_sLtc12;
         oNewLayout.m_sLtc13 = m_sLtc13;
         oNewLayout.m_sLtc14 = m_sLtc14;
         oNewLayout.m_sLtc15 = m_sLtc15;
         oNewLayout.m_sLtc16 = m_sLtc16;
         oNewLayout.m_sLtcPos = m_sLtcPos;
         oNewLayout.m_sDetcPos = m_sDetcPos;
         oNewLayout.m_eETCore = m_eETCore;
         oNewLayout.m_eETAlt = m_eETAlt;
         // The copied strings are shared references to immutable values, so later edits to either
         // layout do not affect the other.
         return oNewLayout;
      }
      #endregion

   }
   #endregion
}
