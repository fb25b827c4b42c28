/*
 * Keeps pairs of identifiers for nameplates of a given kind, a new GUID alongside an old one, so
 * that a caller can look up a pair from its kind and new GUID.
 */
using System;
using System.Collections.Generic;

namespace Obsaro.SFRA6DataModel
{
    public class MergedGUIDs
    {
        public enum NameplateType
        {
            Arrester,
            Bushing,
            Termination,
            Capacitor,
            CapBankCapacitor,
            CapBankReactor,
            TapChanger,
            LReactance
        }

        private NameplateType m_GuidType;
        private Guid m_NewGuid;
        private Guid m_OldGuid;

        public NameplateType Type
        {
            get { return m_GuidType; }
            set { m_GuidType = value; }
        }

        public Guid NewGuid
        {
            get { return m_NewGuid; }
            set { m_NewGuid = value; }
        }

        public Guid OldGuid
        {
            get { return m_OldGuid; }
            set { m_OldGuid = value; }
        }

        public MergedGUIDs(NameplateType eType, Guid oNewId, Guid oOldId)
        {
            Type = eType;
            NewGuid = oNewId;
            OldGuid = oOldId;
        }

        /// <summary>
        /// Linear scan that returns the first entry whose Type and NewGuid both match. An entry
        /// that matches only on OldGuid is not found. Duplicates resolve to the earliest one in
        /// list order, and null comes back when nothing matches.
        /// </summary>
        public static MergedGUIDs Find(List<MergedGUIDs> cEntries, NameplateType eType, Guid oId)
        {
            foreach (MergedGUIDs lGuids in cEntries)
            {
                if (lGuids.Type == eType && lGuids.NewGuid == oId)
                {
                    return lGuids;
                }
            }

            return null;
        }
    }
}
