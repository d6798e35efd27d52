/*
 * Keeps attributes in an ordered list and, beside it, a dictionary keyed by name. Name lookups go
 * straight to the dictionary, while indexing, enumeration, sorting and ForEach follow list order.
 * Add and Upsert write to both containers, and Clear empties both. Duplicate names are rejected on
 * the dictionary side. DeepCopy gives new containers, but the attribute objects in them are shared
 * with the original.
 */
using System;
using System.Collections.Generic;

namespace LORMEVEL.Conversion
{
    public class ConversionAttributeCollection : ICloneable
    {
        #region Fields

        /// <summary>
        /// List order is the order seen by the int indexer, the enumerator, Exists and ForEach.
        /// </summary>
        List<ConversionAttribute> mSource = new List<ConversionAttribute>();
        /// <summary>
        /// Keyed by Name; Dictionary.Add throws ArgumentException on a repeated name and
        /// ArgumentNullException on a null one.
        /// </summary>
        Dictionary<string, ConversionAttribute> mNameDic = new Dictionary<string, ConversionAttribute>();

        #endregion


        #region Properties
        public List<ConversionAttribute> Sources
        {
            get { return mSource; }
            set { mSource = value; }
        }

        public ConversionAttribute this[int index]
        {
            get
            {
                // The range is checked here so the exception message carries both the bad index
                // and the current count.
                if (0 > index || index >= Sources.Count)
                    throw new ArgumentOutOfRangeException(string.Format(ka.lp.fm(), index, Sources.Count));
                return Sources[index];
            }
        }

        /// <summary>
        /// Returns null for an unknown name instead of throwing.
        /// </summary>
        public ConversionAttribute this[string key] => First(key);

        public int Count => Sources.Count;
        #endregion

        public object Clone()
        {
            // Shallow copy: the clone shares the same list and dictionary objects, so an Add on
            // one shows up in the other.
            return MemberwiseClone();
        }

        public ConversionAttributeCollection DeepCopy()
        {
            var att = Clone() as ConversionAttributeCollection;
            // The new containers hold the same attribute objects. Changing an attribute's Value
            // through the copy also changes it in the original; only adding, removing and sorting
            // are independent.
            att.Sources = new List<ConversionAttribute>(Sources);
            att.mNameDic = new Dictionary<string, ConversionAttribute>(mNameDic);
            return att;
        }

        #region publish functions
        public ConversionAttribute Add(string name)
        {
            // The current count, the name and the existing attribute are formatted into the
            // exception message.
            if (mNameDic.ContainsKey(name))
            {
                var temp = mNameDic[name];
                throw new Exception(string.Format(ka.lp.fN(), mSource.Count, name, temp));
            }
                
            ConversionAttribute att = new ConversionAttribute();
            att.Name = name;
            return Add(att);
        }
        public ConversionAttribute Add(ConversionAttribute item)
        {
            // An item passed in directly skips the ContainsKey check of Add(string), so a repeated
            // name is caught only by Dictionary.Add below.
            mSource.Add(item);
            mNameDic.Add(item.Name, item);
            return item;
        }
        public void Sort(Comparison<ConversionAttribute> comparison)
        {
            // Only the list is reordered; the dictionary is keyed by name and needs no update.
            mSource.Sort(comparison);
        }
        public void Clear()
        {
            mSource.Clear();
            mNameDic.Clear();
        }

        public ConversionAttribute First(string name)
        {
            if (mNameDic.ContainsKey(name))
                return mNameDic[name];
            return null;
        }

        public IEnumerator<ConversionAttribute> GetEnumerator()
        {
            // Gives the class the GetEnumerator pattern that foreach needs, walking the live list
            // by index.
            for (int Ii = 0; Ii < mSource.Count; Ii++)
                yield return mSource[Ii];
        }

        public bool Exists(Predicate<ConversionAttribute> match)
        {
            return mSource.Exists(match);
        }

        public void ForEach(Action<ConversionAttribute> selector)
        {
            mSource.ForEach(selector);
        }
        #endregion

        public ConversionAttribute Upsert(string name, string value)
        {
            // If the name exists, its Value is overwritten in place and that same object is
            // returned. Otherwise a new attribute with Index 0 is appended.
            if (mNameDic.ContainsKey(name))
            {
                mNameDic[name].Value = value;
                return mNameDic[name];
            }
            var att = new ConversionAttribute()
            {
                Name = name,
                Value = value,
            };
            return Add(att);
        }
    }
}
