/*
 * Holds one named section's entries in a dictionary keyed by entry name. Blank-line and comment
 * placeholders live in the same dictionary under generated "!"+GUID keys, so they don't collide
 * with each other or with normal names. The typed getters and setters do not touch the dictionary
 * themselves; they forward to the owning BufferedIniFile with this section's name. They therefore
 * need the constructor that supplies the file, because the parameterless one leaves it null.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Arch.IO
{
    public class Section : IEnumerable
    {
        private BufferedIniFile ini;
        private string name;

        private Dictionary<string, Entry> all_entries = new Dictionary<string, Entry>();
        private StringBuilder comment = new StringBuilder();

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public Dictionary<string, Entry> AllEntries
        {
            get { return all_entries; }
            set { all_entries = value; }
        }

        public List<Entry> Entries
        {
            // Drops blank placeholders but keeps comment-only entries; each call builds a new list
            // in dictionary enumeration order.
            get { return all_entries.Where(N => !N.Value.IsEmpty).Select(N => N.Value).ToList(); }
        }

        /// <summary>
        /// The getter throws KeyNotFoundException for an unknown name, while the setter adds or
        /// updates.
        /// </summary>
        public Entry this [string entry_name]
        {
            get { return all_entries[entry_name]; }
            set {
                Entry entry;
                if (all_entries.TryGetValue(entry_name, out entry))
                {
                    // An existing entry is updated in place, so references to it held elsewhere
                    // see the new value; Key and IsCommentON are left unchanged.
                    entry.Value = value.Value;
                    entry.Comment = value.Comment;
                }
                else
                {
                    all_entries.Add(entry_name, value);
                }
            }
        }

        public int Count
        {
            get { return all_entries.Count; }
        }

        /// <summary>
        /// Blank and comment placeholders count too, so a section holding only blank lines is not
        /// empty.
        /// </summary>
        public bool IsEmpty
        {
            get { return all_entries.Count == 0; }
        }

        public StringBuilder Comment
        {
            get { return comment; }
            set { comment = value; }
        }

        public Section()
        {
        }

        public Section(BufferedIniFile ini, string name)
        {
            this.ini = ini;
            this.name = name;
        }

        /// <summary>
        /// Yields KeyValuePair&lt;string, Entry&gt; items rather than Entry objects, so foreach
        /// callers must cast to that pair type.
        /// </summary>
        public IEnumerator GetEnumerator()
        {
            foreach (KeyValuePair<string, Entry> entry in all_entries)
            {
                yield return entry;
            }
        }

        public bool TryGetValue(string entry_name, out Entry value)
        {
            return all_entries.TryGetValue(entry_name, out value);
        }

        public void Remove(string entry_name)
        {
            all_entries.Remove(entry_name);
        }

        public override string ToString()
        {
            // For example, a section "Main" with 3 stored items, placeholders included, gives
            // "[Main] (3)".
            return string.Format("[{0}] ({1})", name, all_entries.Count);
        }

        public bool Exists(string entry_name)
        {
            return all_entries.ContainsKey(entry_name);
        }

        public string Get(string entry_name, string default_value = null)
        {
            return ini.Get(name, entry_name, default_value);
        }

        public bool GetBoolean(string entry_name, bool default_value = false)
        {
            return ini.GetBoolean(name, entry_name, default_value);
        }

        public int GetInt32(string entry_name, int default_value = 0)
        {
            return ini.GetInt32(name, entry_name, default_value);
        }

        public long GetInt64(string entry_name, long default_value = 0)
        {
            return ini.GetInt64(name, entry_name, default_value);
        }

        public int GetHex32(string entry_name, int default_value = 0)
        {
            return ini.GetHex32(name, entry_name, default_value);
        }

        public double GetDouble(string entry_name, double default_value = 0)
        {
            return ini.GetDouble(name, entry_name, default_value);
        }

        public decimal GetDecimal(string entry_name, decimal default_value = 0)
        {
            return ini.GetDecimal(name, entry_name, default_value);
        }

        public List<Entry> GetList<T>(string entry_name, IList<T> value) where T : struct
        {
            return ini.GetList<T>(name, entry_name, value);
        }

        public DateTime GetDateTime(string entry_name, DateTime default_value = default(DateTime))
        {
            return ini.GetDateTime(name, entry_name, default_value);
        }

        public TimeSpan GetTimeSpan(string entry_name, TimeSpan default_value = default(TimeSpan))
        {
            return ini.GetTimeSpan(name, entry_name, default_value);
        }

        public Entry Set<T>(string entry_name, T value)
        {
            return ini.Set<T>(name, entry_name, value);
        }

        public Entry Set<T>(string entry_name, T value, string comment)
        {
            Entry entry = ini.Set<T>(name, entry_name, value);
            // The comment is applied to the entry returned by the file after the value has been
            // stored.
            entry.Comment = comment;
            return entry;
        }

        public List<Entry> SetList<T>(string entry_name, IList<T> value)
        {
            List<Entry> entries = new List<Entry>();
            StringBuilder buffer = new StringBuilder();
            // Joins the items with ", ", so [1, 2, 3] becomes "1, 2, 3" and an empty list becomes
            // an empty string.
            for (int i = 0; i < value.Count; i++)
            {
                if (i != 0) buffer.Append(", ");
                buffer.AppendFormat("{0}", value[i]);
            }
            // The whole list is stored as one entry, so the returned list always has exactly one
            // element.
            entries.Add(ini.Set<StringBuilder>(name, entry_name, buffer));
            return entries;
        }

        public void AddEmpty()
        {
            // Every blank line reuses the shared Entry.Empty instance under its own new key.
            all_entries.Add("!" + Guid.NewGuid().ToString(), Entry.Empty);
        }

        public void AddComment(string comment)
        {
            all_entries.Add("!" + Guid.NewGuid().ToString(), new Entry(comment));
        }

        public void RemoveAllEmpty()
        {
            // Iterates over a snapshot because removing from a Dictionary while enumerating it
            // throws InvalidOperationException.
            foreach (KeyValuePair<string, Entry> entry in all_entries.ToList())
            {
                if (entry.Value.IsEmpty)
                {
                    all_entries.Remove(entry.Key);
                }
            }
        }
    }
}
