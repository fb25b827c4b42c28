/*
 * Holds a list of formula owners and keeps each item's context in step with the collection's own
 * context. Adding, inserting or assigning an item hands it the stored context, and SetContext
 * re-sends a new context to every held item. Removing an item sets its context to null, but only
 * once no slot in the list still holds it, so duplicates keep their context until the last copy
 * leaves. Reordering with MoveItemAtTo or Sort leaves contexts alone.
 */
using System.Collections.Generic;

namespace Obsaro.FormulaEngine
{
    public class FormulaOwnerCollection<T> : IList<T>, IFormulaOwner where T : IFormulaOwner
    {
        private List<T> m_cItems = new List<T>();
        /// <summary>
        /// Context given to every item; it is null until SetContext is called, so items added
        /// before then receive null.
        /// </summary>
        private FormulaContext m_oContext;

        public void SetContext(FormulaContext oContext)
        {
            m_oContext = oContext;

            foreach (var oItem in m_cItems)
            {
                AddToContext(oItem);
            }
        }

        public FormulaContext GetContext()
        {
            return m_oContext;
        }

        public void AddRange(IEnumerable<T> collection)
        {
            foreach(var oItem in collection)
            {
                Add(oItem);
            }
        }

        #region IList<T> Members

        public int IndexOf(T item)
        {
            return m_cItems.IndexOf(item);
        }

        public void Insert(int index, T item)
        {
            //for list usage we don't want to clear contexts like we do for a normal collection
            AddToContext(item);
            m_cItems.Insert(index, item);
        }

        public void RemoveAt(int index)
        {
            var oItem = m_cItems[index];
            // The removal must come before RemoveFromContext, whose Contains check would otherwise
            // still find the item. With [a, a], removing index 0 leaves a in the list, so a keeps
            // its context.
            m_cItems.RemoveAt(index);
            //for list usage we don't want to clear contexts like we do for a normal collection
            RemoveFromContext(oItem);
        }

        public void MoveItemAtTo(int ixSrc, int ixDest)
        {
            // Removal and reinsertion go straight to the inner list and skip the context helpers,
            // so the moved item keeps its context.
            var oItem = m_cItems[ixSrc];
            m_cItems.RemoveAt(ixSrc);
            m_cItems.Insert(ixDest, oItem);
        }

        public T this[int index]
        {
            get { return m_cItems[index]; }
            set
            {
                var old = m_cItems[index];
                m_cItems[index] = default(T); // clear index entry to ensure RemoveFromContext doesn't see it
                RemoveFromContext(old);
                m_cItems[index] = value;
                AddToContext(value);
            }
        }

        public void Sort(IComparer<T> oComparer)
        {
            m_cItems.Sort(oComparer);
        }

        #endregion IList<T> Members

        #region ICollection<T> Members

        public void Add(T item)
        {
            AddToContext(item);
            m_cItems.Add(item);
        }

        public void Clear()
        {
            while(this.Count > 0) //Clearing manually instead of calling items.clear to ensure that contexts are cleared properly.
            {
                RemoveAt(0);
            }
        }

        public bool Contains(T item)
        {
            return m_cItems.Contains(item);
        }

        public void CopyTo(T[] array, int arrayIndex)
        {
            m_cItems.CopyTo(array, arrayIndex);
        }

        public int Count
        {
            get { return m_cItems.Count; }
        }

        public bool IsReadOnly
        {
            get { return false; }
        }

        public bool Remove(T item)
        {
            // Even when ret is false, an item the list does not hold still has its context set to
            // null.
            var ret = m_cItems.Remove(item);
            RemoveFromContext(item);
            return ret;
        }

        #endregion ICollection<T> Members

        #region IEnumerable<T> Members

        public IEnumerator<T> GetEnumerator()
        {
            return m_cItems.GetEnumerator();
        }

        #endregion IEnumerable<T> Members

        #region IEnumerable Members

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return m_cItems.GetEnumerator();
        }

        #endregion IEnumerable Members

        private void RemoveFromContext(T item)
        {
            // The test uses the list's Contains, so an item equal to one still held counts as
            // still present and keeps its context.
            if (item != null && !m_cItems.Contains(item))
            {
                item.SetContext(null);
            }
        }

        private void AddToContext(T item)
        {
            // Null items are stored but get no SetContext call.
            if (item != null)
            {
                item.SetContext(m_oContext);
            }
        }
    }
}
