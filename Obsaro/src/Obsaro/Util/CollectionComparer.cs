/*
 * Compares two string-keyed dictionaries and reports each key that was added, deleted or changed
 * between them. GetDifferences copies both dictionaries into key-sorted lists and walks them
 * together in one merge pass, always advancing the side that holds the smaller key, or both sides
 * when the keys match. Each mismatch becomes a CollectionDifference, whose constructor turns two
 * "missing" flags into the change type. The result list is a field that is cleared and refilled on
 * every call, so a caller holding an earlier result sees it overwritten.
 */
using System;
using System.Collections.Generic;

namespace Obsaro.Util
{
    public class CollectionComparer<T>
    {
        private Dictionary<string, T> m_cCollection1;
        private Dictionary<string, T> m_cCollection2;

        /// <summary>
        /// Reused across calls; GetDifferences returns this same instance rather than a new list.
        /// </summary>
        List<CollectionDifference<T>> m_cDiffs = new List<CollectionDifference<T>>();

        public CollectionComparer(Dictionary<string, T> cCollection1, Dictionary<string, T> cCollection2)
        {
            m_cCollection1 = cCollection1;
            m_cCollection2 = cCollection2;
        }

        public List<CollectionDifference<T>> GetDifferences()
        {
            int iCounter1 = 0;
            int iCounter2 = 0;

            int iCount1 = m_cCollection1.Count;
            int iCount2 = m_cCollection2.Count;

            // Sorting both sides with the same default string order is what lets the merge walk
            // below pair equal keys by position.
            SortedList<String, T> cSortedProjects1 = new SortedList<string, T>(new SortedDictionary<String, T>(m_cCollection1));
            SortedList<String, T> cSortedProjects2 = new SortedList<string, T>(new SortedDictionary<String, T>(m_cCollection2));

            m_cDiffs.Clear();

            while (iCounter1 < iCount1 || iCounter2 < iCount2)
            {
                // Dictionary keys are never null, so null here only marks a side whose keys are
                // used up.
                String sKey1 = iCounter1 < iCount1 ? cSortedProjects1.Keys[iCounter1] : null;
                String sKey2 = iCounter2 < iCount2 ? cSortedProjects2.Keys[iCounter2] : null;

                T oValue1 = default(T);
                T oValue2 = default(T);

                // An exhausted first side forces a positive result, so the second side is read.
                // Example: {a:1, b:2} against {b:3, c:4} gives a (negative, Delete), then b (zero,
                // 2≠3, Change), then null against c (positive, Add).
                int iComp = sKey1 == null ? 1 : sKey2 == null ? -1 : sKey1.CompareTo(sKey2);

                if (iComp <= 0)
                {
                    oValue1 = cSortedProjects1.Values[iCounter1];
                }
                if (iComp >= 0)
                {
                    oValue2 = cSortedProjects2.Values[iCounter2];
                }

                // For equal keys sKey1 and sKey2 are the same, so either one serves.
                String sKey = iComp <= 0 ? sKey1 : sKey2;

                // With equal keys, values are compared through the static Equals, so a null
                // first value is compared as well.
                if (iComp != 0 || !object.Equals(oValue1, oValue2))
                {
                    m_cDiffs.Add(new CollectionDifference<T>(sKey, iComp > 0, oValue1, iComp < 0, oValue2));
                }

                if (iComp <= 0)
                {
                    iCounter1++;
                }
                if (iComp >= 0)
                {
                    iCounter2++;
                }
            }

            return m_cDiffs;
        }
    }

    public class CollectionDifference<T>
    {
        public string Key { get; set; }
        public EChangeType ChangeType { get; set; }
        public T Value1 { get; set; }
        public T Value2 { get; set; }
        /// <summary>
        /// A missing first value means the key exists only in the second collection (Add); a
        /// missing second value means it exists only in the first (Delete). The missing side's
        /// value is left at default(T).
        /// </summary>
        public CollectionDifference(String sKey, Boolean bIsValue1Missing, T oValue1, Boolean bIsValue2Missing, T oValue2)
        {
            Key = sKey;
            ChangeType = EChangeType.Change;
            if (bIsValue1Missing)
            {
                ChangeType = EChangeType.Add;
            }
            else
            {
                Value1 = oValue1;
            }
            if (bIsValue2Missing)
            {
                ChangeType = EChangeType.Delete;
            }
            else
            {
                Value2 = oValue2;
            }
        }
    }
}
