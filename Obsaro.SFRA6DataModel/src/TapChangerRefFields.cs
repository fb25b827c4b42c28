/*
 * Refers to a tap changer by id, position and type, stored as three XML attributes, rather than
 * holding the nameplate object itself. The nameplate is resolved on demand from a DataModel. Copy
 * produces an independent instance with the same three values.
 */
using System;
using System.Xml.Serialization;

namespace Obsaro.SFRA6DataModel
{
    public class TapChangerRefFields
    {
        public TapChangerRefFields()
        {
        }

        public TapChangerRefFields(Guid Id, int iPos, ETapChangerType eType)
        {
            m_oTCId = Id;
            m_iTCPosition = iPos;
            m_eTapChangerType = eType;
        }

        /// <summary>
        /// Guid.Empty means no tap changer is referenced yet; the parameterless constructor, which
        /// XmlSerializer needs, leaves it that way.
        /// </summary>
        Guid m_oTCId = Guid.Empty;
        int m_iTCPosition;
        ETapChangerType m_eTapChangerType;

        [XmlAttribute("tapchanger-id")]
        public Guid TCId
        {
            get { return m_oTCId; }
            set { m_oTCId = value; }
        }

        [XmlAttribute("tapchanger-position")]
        public int Position
        {
            get { return m_iTCPosition; }
            set { m_iTCPosition = value; }
        }

        [XmlAttribute("tapchanger-type")]
        public ETapChangerType TapChangerType
        {
            get { return m_eTapChangerType; }
            set { m_eTapChangerType = value; }
        }

        /// <summary>
        /// Returns a reference to the TapChangerNameplate stored in the data model.
        /// </summary>
        /// <param name="oModel"></param>
        /// <returns></returns>
        public TapChangerNameplate GetTapChangerNameplate(DataModel oModel)
        {
            // The lookup runs on every call with the stored id, so the result depends on the model
            // passed in. What comes back for an unknown id is decided by FindTapChanger.
            return oModel.FindTapChanger(TCId);
        }

        /// <summary>
        /// All three fields are value types, so the copy shares no state with the original.
        /// </summary>
        public TapChangerRefFields Copy()
        {
            return new TapChangerRefFields(TCId, Position, TapChangerType);
        }
    }
}
