// Stand-in for Syncfusion's shared style classes (Syncfusion.Styles), which no registry serves:
// a style is a set of property values kept in a store; a style that lacks a value reads it from
// the stores it inherits from (its chain). Written from the project's callers.
using System;
using System.Collections.Generic;

namespace Syncfusion.Styles
{
    /// <summary>One property a style can hold.</summary>
    [Serializable]
    public class StyleInfoProperty
    {
        public StyleInfoProperty(Type type, string name)
        {
            PropertyType = type;
            PropertyName = name;
        }

        public Type PropertyType { get; }
        public string PropertyName { get; }
        /// <summary>False: Clone hands the same object on instead of a copy.</summary>
        public bool IsCloneable { get; set; } = true;
        /// <summary>False: the store never disposes the value.</summary>
        public bool IsDisposable { get; set; } = true;

        public override string ToString() { return PropertyName; }
    }

    public enum StyleModifyType
    {
        /// <summary>Values set in the changes replace the old ones; the rest stay.</summary>
        Override,
        /// <summary>Only values not yet set are taken from the changes.</summary>
        ApplyNew,
        /// <summary>The old values are dropped and the changes copied in.</summary>
        Copy,
        /// <summary>Values set in the changes are removed.</summary>
        Remove,
        Changes
    }

    /// <summary>The values one style holds itself. A sub-object (font, borders...) is kept as a nested store.</summary>
    [Serializable]
    public class StyleInfoStore : ICloneable
    {
        private Dictionary<string, object> m_cValues = new Dictionary<string, object>();

        public bool IsEmpty { get { return m_cValues.Count == 0; } }

        public bool IsValueSet(StyleInfoProperty p) { return m_cValues.ContainsKey(p.PropertyName); }

        public object GetValue(StyleInfoProperty p)
        {
            object o;
            return m_cValues.TryGetValue(p.PropertyName, out o) ? o : null;
        }

        public void SetValue(StyleInfoProperty p, object value) { m_cValues[p.PropertyName] = value; }

        public void ResetValue(StyleInfoProperty p) { m_cValues.Remove(p.PropertyName); }

        public virtual void Clear() { m_cValues.Clear(); }

        internal IEnumerable<KeyValuePair<string, object>> Values { get { return m_cValues; } }

        public virtual object Clone()
        {
            StyleInfoStore o = (StyleInfoStore)MemberwiseClone();
            o.m_cValues = new Dictionary<string, object>();
            foreach (KeyValuePair<string, object> kv in m_cValues)
                o.m_cValues[kv.Key] = kv.Value is StyleInfoStore sub ? sub.Clone() : kv.Value;
            return o;
        }

        /// <summary>Applies the values set in oChanges, nested stores merged value by value.</summary>
        public void ModifyStyle(StyleInfoStore oChanges, StyleModifyType eType)
        {
            if (oChanges == null)
                return;
            if (eType == StyleModifyType.Copy)
                m_cValues.Clear();
            foreach (KeyValuePair<string, object> kv in oChanges.m_cValues)
            {
                object old;
                bool bHas = m_cValues.TryGetValue(kv.Key, out old);
                if (eType == StyleModifyType.Remove)
                {
                    if (bHas && old is StyleInfoStore oldSub && kv.Value is StyleInfoStore remSub)
                        oldSub.ModifyStyle(remSub, eType);
                    else
                        m_cValues.Remove(kv.Key);
                    continue;
                }
                if (kv.Value is StyleInfoStore sub)
                {
                    if (bHas && old is StyleInfoStore oldSub)
                        oldSub.ModifyStyle(sub, eType);
                    else
                        m_cValues[kv.Key] = sub.Clone();
                }
                else if (!bHas || eType != StyleModifyType.ApplyNew)
                    m_cValues[kv.Key] = kv.Value;
            }
        }
    }

    /// <summary>
    /// A style as callers see it: reads go through the chain of stores (its own first), writes go
    /// to its own store.
    /// </summary>
    public abstract class StyleInfoBase
    {
        /// <summary>The stores to read from, own store first.</summary>
        protected internal abstract IEnumerable<StyleInfoStore> GetChain();

        /// <summary>The store to write into; null refuses the write.</summary>
        protected internal abstract StyleInfoStore GetWriteStore();

        protected internal virtual void OnStyleChanged() { }

        public object GetValue(StyleInfoProperty p)
        {
            foreach (StyleInfoStore s in GetChain())
                if (s != null && s.IsValueSet(p))
                    return s.GetValue(p);
            return null;
        }

        public void SetValue(StyleInfoProperty p, object value)
        {
            StyleInfoStore s = GetWriteStore();
            if (s == null)
                return;
            s.SetValue(p, value);
            OnStyleChanged();
        }

        /// <summary>True when any store of the chain holds a value for p.</summary>
        public bool HasValue(StyleInfoProperty p)
        {
            foreach (StyleInfoStore s in GetChain())
                if (s != null && s.IsValueSet(p))
                    return true;
            return false;
        }

        public void ResetValue(StyleInfoProperty p)
        {
            StyleInfoStore s = GetWriteStore();
            if (s == null)
                return;
            s.ResetValue(p);
            OnStyleChanged();
        }

        protected T Get<T>(StyleInfoProperty p)
        {
            object o = GetValue(p);
            return o is T t ? t : default(T);
        }
    }

    /// <summary>
    /// A nested part of a style (font, borders, margins...). Alone it keeps its own store; taken
    /// from a style it reads and writes the nested store of that style's property.
    /// </summary>
    public abstract class StyleInfoSubObjectBase : StyleInfoBase
    {
        private readonly StyleInfoBase m_oParent;
        private readonly StyleInfoProperty m_oParentProperty;
        private readonly StyleInfoStore m_oOwn;

        protected StyleInfoSubObjectBase()
        {
            m_oOwn = new StyleInfoStore();
        }

        protected StyleInfoSubObjectBase(StyleInfoBase oParent, StyleInfoProperty oProperty)
        {
            m_oParent = oParent;
            m_oParentProperty = oProperty;
        }

        /// <summary>The values a sub-object has when no store sets them.</summary>
        protected abstract StyleInfoStore DefaultStore { get; }

        /// <summary>The values set on this sub-object itself (for a style's property, its own nested store).</summary>
        public StyleInfoStore Store
        {
            get
            {
                if (m_oParent == null)
                    return m_oOwn;
                foreach (StyleInfoStore s in m_oParent.GetChain())
                    if (s != null && s.GetValue(m_oParentProperty) is StyleInfoStore sub)
                        return sub;
                return null;
            }
        }

        protected internal override IEnumerable<StyleInfoStore> GetChain()
        {
            if (m_oParent == null)
                yield return m_oOwn;
            else
            {
                foreach (StyleInfoStore s in m_oParent.GetChain())
                    if (s != null && s.GetValue(m_oParentProperty) is StyleInfoStore sub)
                        yield return sub;
            }
            yield return DefaultStore;
        }

        protected internal override StyleInfoStore GetWriteStore()
        {
            if (m_oParent == null)
                return m_oOwn;
            StyleInfoStore parent = m_oParent.GetWriteStore();
            if (parent == null)
                return null;
            StyleInfoStore sub = parent.GetValue(m_oParentProperty) as StyleInfoStore;
            if (sub == null)
            {
                sub = new StyleInfoStore();
                parent.SetValue(m_oParentProperty, sub);
            }
            return sub;
        }

        protected internal override void OnStyleChanged()
        {
            m_oParent?.OnStyleChanged();
        }

        /// <summary>A store holding the values this sub-object reads now, for assigning it elsewhere.</summary>
        internal StyleInfoStore Snapshot()
        {
            StyleInfoStore s = new StyleInfoStore();
            List<StyleInfoStore> chain = new List<StyleInfoStore>(GetChain());
            chain.RemoveAt(chain.Count - 1);
            for (int i = chain.Count - 1; i >= 0; i--)
                s.ModifyStyle(chain[i], StyleModifyType.Override);
            return s;
        }
    }
}
