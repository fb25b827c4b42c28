/*
 * Carries a preference change to event handlers: a hint, the affected item and its new value, all
 * of which can be replaced after construction.
 */
using System;

namespace Obsaro.Preferences
{
    public class PreferencesChangedEventArgs : EventArgs
    {
        public PreferencesChangedEventArgs(EPreferenceHint eHint, object oItem, object oValue)
            : base()
        {
            m_eHint = eHint;
            m_oItem = oItem;
            m_oValue = oValue;
        }

        public bool IsItemEqual(object oTest)
        {
            // Item must not be null, since Equals is called on it; the item's own Equals decides
            // the comparison.
            return (m_oItem.Equals(oTest));
        }

        private EPreferenceHint m_eHint;
        public EPreferenceHint Hint
        {
            get { return m_eHint; }
            set { m_eHint = value; }
        }

        private object m_oItem;
        public object Item
        {
            get { return m_oItem; } 
            set { m_oItem = value; }
        }

        private object m_oValue;
        public object Value
        {
            get { return m_oValue; }
            set { m_oValue = value; }
        }

    }
}
