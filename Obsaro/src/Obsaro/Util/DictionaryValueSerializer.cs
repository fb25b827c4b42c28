using System.Collections.Generic;

namespace Obsaro.Util
{
    /// <summary>
    /// One set of values seen two ways: a dictionary by each value's key for lookup, and a list
    /// for XML serialization. Each view is brought up to date from the other when it is read, so
    /// items added to the list (as the XML reader does) show in the dictionary and the other way.
    /// </summary>
    public class DictionaryValueSerializer<K, V> where V : IKeyHolder<K>
    {
        private Dictionary<K, V> m_cDictionary = new Dictionary<K, V>();
        private readonly List<V> m_cList = new List<V>();
        private bool m_bListHandedOut;

        public Dictionary<K, V> Dictionary
        {
            get
            {
                if (m_bListHandedOut)
                {
                    m_cDictionary.Clear();
                    foreach (V oValue in m_cList)
                        m_cDictionary[oValue.Key] = oValue;
                    m_bListHandedOut = false;
                }
                return m_cDictionary;
            }
            set
            {
                m_cDictionary = value ?? new Dictionary<K, V>();
                m_bListHandedOut = false;
            }
        }

        public List<V> List
        {
            get
            {
                Dictionary<K, V> cDictionary = Dictionary;
                m_cList.Clear();
                m_cList.AddRange(cDictionary.Values);
                m_bListHandedOut = true;
                return m_cList;
            }
        }
    }
}
