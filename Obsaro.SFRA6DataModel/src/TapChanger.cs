/*
 * Records a load tap changer's line id and the positions it was found in and left in, under a
 * persisted Guid. A new instance gets a fresh id from its constructor. Copy keeps the source's id
 * instead, so a copy refers to the same tap changer.
 */
using System;
using System.Xml.Serialization;

namespace Obsaro.SFRA6DataModel
{
   public class TapChanger : ICopyApparatus<TapChanger>
   {
      private Guid m_oId;

      private string m_sLineId = string.Empty;

      private string m_sPositionFound = string.Empty;

      private string m_sPositionLeft = string.Empty;

      public TapChanger()
      {
         // Deserialization and Copy can overwrite this generated id afterwards.
         Id = System.Guid.NewGuid();
      }
      #region Properties

      [XmlAttribute ("id")]
      public Guid Id { get { return m_oId; } set { m_oId = value; } }

      [XmlAttribute ("line_id")]
      public string LineId { get { return m_sLineId; } set { m_sLineId = value; } }

      /// <summary>
      /// position LTC was found
      /// </summary>
      [XmlAttribute ("position_found")]
      public string PositionFound { get { return m_sPositionFound; } set { m_sPositionFound = value; } }

      /// <summary>
      /// position LTC left it
      /// </summary>
      [XmlAttribute ("position_left")]
      public string PositionLeft { get { return m_sPositionLeft; } set { m_sPositionLeft = value; } }


      #endregion

      #region METHOD: Copy

      public TapChanger Copy()
      {
         // The object initializer runs after the constructor, so the Guid generated there is
         // replaced by this instance's id.
         return new TapChanger()
         {
            m_oId = m_oId,
            m_sLineId = m_sLineId,
            m_sPositionFound = m_sPositionFound,
            m_sPositionLeft = m_sPositionLeft
         };
      }
      /// <summary>
      /// Both arguments are ignored; the result is the same as the parameterless Copy.
      /// </summary>
      public TapChanger Copy(DataModel oModel, bool bIncludeResults)
      {
         return Copy();
      }

      #endregion
   }
}
