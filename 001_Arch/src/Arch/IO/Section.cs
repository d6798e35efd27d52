/*
 * One section of a BufferedIniFile: a dictionary of entries in which comment and blank lines sit
 * under generated unique keys, so they stay with the section. Its typed Get and Set methods pass
 * the section's own name to the owning BufferedIniFile. They therefore need a Section built with
 * the two-argument constructor, because the parameterless one leaves that owner null. Enumeration
 * yields KeyValuePair<string, Entry> items, which the file's Save and ToString read.
 */
using System;
using System.Text;
using System.Collections;
using System.Collections.Generic;

namespace Arch.IO
{
	public class Section : IEnumerable
	{
		private BufferedIniFile _BufferedIni;

		public Section()
		{
		}
		
		public Section(BufferedIniFile ini, string name)
		{
			this._BufferedIni = ini;
			this._Name = name;
		}
		
		#region   Property
		
		private string _Name;
		
		public string Name
		{
			get
			{
				return this._Name;
			}
			set
			{
				this._Name = value;
			}
		}

		/// <summary>
		/// Its enumeration order is the order in which Save writes the lines.
		/// </summary>
		private Dictionary<string, Entry> _Entries = new Dictionary<string, Entry>();

		/// <summary>
		/// Only the key and value entries, in file order; blank and comment lines are left out.
		/// </summary>
		public IEnumerable<Entry> Entries
		{
			get
			{
				foreach(var entry in this._Entries.Values)
				{
					if(entry != Entry.Empty && entry.Key != null)
						yield return entry;
				}
			}
		}

		/// <summary>
		/// The getter throws KeyNotFoundException for a missing name. For an existing name, the
		/// setter copies only Value and Comment into the old Entry and discards the passed object;
		/// the object itself is stored only under a new name.
		/// </summary>
		public Entry this[string entryName]
		{
			get
			{
				return this._Entries[entryName];
			}
			set
			{
				Entry old;
				
				if(this._Entries.TryGetValue(entryName, out old))
				{
					old.Value = value.Value;
					old.Comment = value.Comment;
					
					return;
				}
				
				this._Entries.Add(entryName, value);
			}
		}
		
		/// <summary>
		/// Includes the comment and blank placeholders, so this is not the number of key/value
		/// pairs.
		/// </summary>
		public int Count
		{
			get
			{
				return this._Entries.Count;
			}
		}
		
		public bool IsEmpty
		{
			get
			{
				return this._Entries.Count == 0;
			}
		}
		
		#endregion

		#region   IEnumerable 実装
		
		/// <summary>
		/// Non-generic, so each item is a boxed KeyValuePair&lt;string, Entry&gt; that callers must
		/// cast, as the foreach loops in BufferedIniFile do.
		/// </summary>
		public IEnumerator GetEnumerator()
		{
			foreach (var kv in this._Entries)
			{
				yield return kv;
			}
		}
		
		#endregion
		
		public bool TryGetValue(string entryName, out Entry value)
		{
			return this._Entries.TryGetValue(entryName, out value);
		}
		
		public void Remove(string entryName)
		{
			this._Entries.Remove(entryName);
		}
		
		public override string ToString()
		{
			return string.Format(null, "{0} [count:{1}]", this._Name, this._Entries.Count);
		}
		
		public bool Exists(string entryName)
		{
			return this._Entries.ContainsKey(entryName);
		}
		
		#region   Get

		#region   型指定メソッド（ジェネリック）

		/// <summary>
		/// Works for the unnamed section because BufferedIniFile.Get accepts an empty section name;
		/// the typed getters below throw for it.
		/// </summary>
		public string Get(string entryName, string defaultValue = null)
		{
			return this._BufferedIni.Get<string>(this._Name, entryName, defaultValue);
		}

		#endregion

		#region   型指定メソッド

		public bool GetBoolean(string entryName, bool defaultValue = false)
		{
			return this._BufferedIni.GetBoolean(this._Name, entryName, defaultValue);
		}
		
		public int GetInt32(string entryName, int defaultValue = 0)
		{
			return this._BufferedIni.GetInt32(this._Name, entryName, defaultValue);
		}

		public long GetInt64(string entryName, long defaultValue = 0)
		{
			return this._BufferedIni.GetInt64(this._Name, entryName, defaultValue);
		}
		
		public int GetHex32(string entryName, int defaultValue = 0)
		{
			return this._BufferedIni.GetHex32(this._Name, entryName, defaultValue);
		}
		
		public double GetDouble(string entryName, double defaultValue = 0.0d)
		{
			return this._BufferedIni.GetDouble(this._Name, entryName, defaultValue);
		}

		public decimal GetDecimal(string entryName, decimal defaultValue = decimal.Zero)
		{
			return this._BufferedIni.GetDecimal(this._Name, entryName, defaultValue);
		}
		
		public List<Entry> GetList<T>(string entryName, IList<T> value)
			where T  : struct
		{
			return this._BufferedIni.GetList<T>(this._Name, entryName, value);
		}

		public DateTime GetDateTime(string entryName, DateTime defaultValue = new DateTime())
		{
			return this._BufferedIni.GetDateTime(this._Name, entryName, defaultValue);
		}

		public TimeSpan GetTimeSpan(string entryName, TimeSpan defaultValue = new TimeSpan())
		{
			return this._BufferedIni.GetTimeSpan(this._Name, entryName, defaultValue);
		}

		#endregion

		#endregion
		
		#region   Set

		public Entry Set<T>(string entryName, T value)
		{
			return this._BufferedIni.Set<T>(this._Name, entryName, value);
		}
		
		/// <summary>
		/// Stores all elements as one '/'-separated entry, the format GetList reads back. Example:
		/// 1, 2, 3 becomes '1/2/3'. Because the value passed on is a StringBuilder, Set also
		/// escapes the joined text.
		/// </summary>
		public List<Entry> SetList<T>(string entryName, IList<T> value)
		{
			List<Entry> entris = new List<Entry>();
			
			var sb = new StringBuilder();
			
			for(int i = 0; i < value.Count; i++)
			{
				if(i != 0)
				{
					sb.Append("/");
				}
				
				sb.AppendFormat("{0}", value[i]);
			}
			
			entris.Add(this._BufferedIni.Set<StringBuilder>(this._Name, entryName, sb));
			
			return entris;
		}

		#endregion
		
		public void AddEmpty()
		{
			// A fresh Guid key lets one section hold any number of blank lines without key
			// collisions, each one mapped to the shared Entry.Empty.
			this._Entries.Add("EMPTY_" + Guid.NewGuid().ToString(), Entry.Empty);
		}
		
		public void AddComment(string comment)
		{
			this._Entries.Add("COMMENT_" + Guid.NewGuid().ToString(), new Entry(comment));
		}
		
		public void RemoveEmptyAll()
		{
			// Keys are collected first so that the dictionary is not changed while it is being
			// enumerated.
			var list = new List<string>();
			
			foreach(var ed in this._Entries)
			{
				if(ed.Value == Entry.Empty)
				{
					list.Add(ed.Key);
				}
			}
			
			foreach(var key in list)
			{
				this._Entries.Remove(key);
			}
		}
	}
}
