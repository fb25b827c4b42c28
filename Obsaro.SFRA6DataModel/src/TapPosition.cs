/*
 * Holds one tap changer's id, winding, type and zero-based position, one of which
 * TapChangerPositionIterator.Iterate returns for each changer.
 */
using System;

namespace Obsaro.SFRA6DataModel
{
    public class TapPosition
    {
        private Guid m_oID = Guid.Empty;
        private EWinding m_eWinding;
        private ETapChangerType m_eTCType;
        private int m_iPosition;

        public EWinding Winding { get { return m_eWinding; } set { m_eWinding = value; } }
        public Guid ID { get { return m_oID; } set { m_oID = value; } }
        public ETapChangerType TCType { get { return m_eTCType; } set { m_eTCType = value; } }
        public int Position { get { return m_iPosition; } set { m_iPosition = value; } }
    }
}
