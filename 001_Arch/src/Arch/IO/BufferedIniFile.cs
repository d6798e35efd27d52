/*
 * Holds an INI-style text in memory as ordered sections, reads typed values from it, and writes it
 * back in the same layout. Load parses line by line. A '[name]' line switches the current section,
 * 'key = value' lines become entries, and comment and blank lines are kept as placeholder entries
 * so that Save writes them back in place. Lines before any header go into a section whose name is
 * the empty string, which is written without a header. Get, the typed getters and Set all reach
 * sections through GetSection, which creates missing ones, so reading an absent section also adds
 * it.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Collections;
using System.IO;

namespace Arch.IO
{
	public class BufferedIniFile
	{
		/// <summary>
		/// Set by Load(path) only when the file exists, and by Save(path); the parameterless Load
		/// and Save use it.
		/// </summary>
		private string _Path;
		
		/// <summary>
		/// Shared by all instances: a new instance copies it into _Encoding when constructed, and
		/// Entry.ToString measures padding with its current value.
		/// </summary>
		public static Encoding DefaultEncoding
		{
			get
			{
				return BufferedIniFile._DefaultEncoding;
			}
			set
			{
				BufferedIniFile._DefaultEncoding = value;
			}
		}
		
		/// <summary>
		/// Applied only by ToString, which copies it onto every entry; Save writes each entry with
		/// whatever flag it last had.
		/// </summary>
		public bool IsCommentON
		{
			get
			{
				return this._IsCommentON;
			}
			set
			{
				this._IsCommentON = value;
			}
		}
		
		private bool _IsCommentON = true;
		
		/// <summary>
		/// Sections in insertion order, which after Load is file order; keyed by section name.
		/// </summary>
		private SectionKeyedCollection _Sections = new SectionKeyedCollection();
		
		public virtual SectionKeyedCollection Sections
		{
			get
			{
				return this._Sections;
			}
		}
		
		/// <summary>
		/// The getter returns the raw stored text, or null when the entry is missing, without
		/// unescaping, and it accepts an empty section name. The setter goes through
		/// Set&lt;string&gt;, which escapes the value and throws for an empty section name or a
		/// null value.
		/// </summary>
		public string this[string section, string key]
		{
			get
			{
				return this.GetEntry(section, key)?.Value;
			}
			set
			{
				this.Set<string>(section, key, value);
			}
		}
		
		public BufferedIniFile()
		{
		}
		
		/// <summary>
		/// Loads with the default encoding; if the file does not exist, the path is not remembered,
		/// so a parameterless Save throws until a path is given.
		/// </summary>
		public BufferedIniFile(string path)
		{
			this.Load(path);
		}
		
		public BufferedIniFile(Encoding encoding)
		{
			this._Encoding = encoding;
		}
		
		public BufferedIniFile(string path, Encoding encoding)
		{
			this._Encoding = encoding;
			this.Load(path, encoding);
		}
		
		public void Load(TextReader reader)
		{
			if(reader == null)
			{
				throw new ArgumentNullException("TextReader の値が null です。");
			}
			
			// Clearing first makes Load replace earlier content instead of merging with it.
			this._Sections.Clear();
			
			string line;
			string sectionName;
			string entryName;
			string entryValue;
			string entryCommnet;
			
			// Creates the unnamed section that collects lines before the first header.
			var currentSection = this.GetSection(string.Empty);
			
			int lineCount = 0;
			
			line = reader.ReadLine();
			
			try
			{
				while(line != null)
				{
					//コメント行かどうか
					if(line.StartsWith(";") || line.StartsWith("#"))
					{
						// Only a ';' or '#' in the first column marks a comment line; an indented
						// comment without '=' fails every later test and is discarded.
						currentSection.AddComment(line);
					}
					else if(this.IsSectionName(line))
					{
						// A header needs '[' in the first column and a ']' anywhere. The name lies
						// between the first '[' and the last ']' and is not trimmed, so '[ A ]'
						// gives ' A ' and '[]' switches back to the unnamed section.
						this.StripSectionName(line, out sectionName);
						
						if(sectionName != null)
						{
							currentSection = this.GetSection(sectionName);
						}
					}
					else if(this.StripEntryValue(line, out entryName, out entryValue, out entryCommnet))
					{
						if(entryName != null && entryValue != null)
						{
							// For a repeated key, the Section indexer updates the first Entry in
							// place, so the last value wins but the entry keeps its first
							// position.
							currentSection[entryName] = new Entry()
							{
								Key = entryName,
								Value = entryValue,
								Comment = entryCommnet
							};
						}
					}
					else
					{
						// Non-blank lines that match nothing, such as text without '=', are
						// dropped and are not written back by Save.
						if(string.IsNullOrEmpty(line.Trim()) == true)
						{
							currentSection.AddEmpty();
						}
					}
					
					line = reader.ReadLine();
					
					// Counts the lines already finished, so in the error message it is the
					// zero-based index of the line that failed.
					lineCount++;
				}
			}
			catch (System.Exception e)
			{
				throw new Exception
					(
						string.Format("次の行の処理中にエラーが発生しました。\r\n\tline:[{0}]\r\n\t{1}", lineCount, line),
						e
					);
			}
		}
		
		public void Load(string path)
		{
			this.Load(path, this._Encoding);
		}
		
		public void Load(string path, Encoding encoding)
		{
			if(string.IsNullOrEmpty(path) == true)
			{
				throw new ArgumentNullException("ファイルパスの指定がありません。");
			}
			
			if(encoding == null)
			{
				throw new ArgumentNullException("エンコード指定がありません。");
			}
			
			// A missing file is not an error: the current sections stay as they are and _Path is
			// not changed.
			if(File.Exists(path) == false)
			{
				return;
			}
			
			this._Path = path;
			
			// FileShare.ReadWrite lets the file be read while another process has it open for
			// writing.
			using(var stream = File.Open(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
			using(var sr = new StreamReader(stream, encoding))
			{
				this.Load(sr);
			}
		}
		
		public void Load()
		{
			this.Load(this._Path, this._Encoding);
		}
		
		/// <summary>
		/// Writes the sections in collection order, and each section's entries in the order its
		/// dictionary enumerates them. Unlike ToString, it adds no blank line between sections and
		/// does not apply IsCommentON.
		/// </summary>
		public void Save(TextWriter writer)
		{
			if(writer == null)
			{
				throw new ArgumentNullException("TextWriter の値が null です。");
			}
			
			foreach(var section in this._Sections)
			{
				//コメント行はSectionの要素にセットされいるので、
				//そのまま出力。
				if(section.Name != string.Empty)
				{
					writer.WriteLine("[{0}]", section.Name);
				}
				
				foreach(KeyValuePair<string, Entry> keyValue in section)
				{
					//コメント行はSectionの要素にセットされいるので、
					//そのまま出力する。
					writer.WriteLine("{0}", keyValue.Value.ToString());
				}
			}
		}
		
		public void Save(string path, Encoding encoding)
		{
			if(string.IsNullOrEmpty(path) == true)
			{
				throw new ArgumentNullException("ファイルパスの指定がありません。");
			}
			
			if(encoding == null)
			{
				throw new ArgumentNullException("エンコード指定がありません。");
			}
			
			// The path is remembered before writing, so it is kept even if the write then fails.
			this._Path = path;
			
			// FileMode.Create truncates an existing file, so the in-memory sections replace its
			// whole content.
			using(FileStream stream = File.Open(path, FileMode.Create, FileAccess.Write, FileShare.ReadWrite))
			using(var sw = new StreamWriter(stream, encoding))
			{
				this.Save(sw);
			}
		}
		
		public void Save(string path)
		{
			this.Save(path, this._Encoding);
		}
		
		public void Save()
		{
			this.Save(this._Path, this._Encoding);
		}
		
		/// <summary>
		/// Removes the blank-line placeholders from every section; comment lines stay.
		/// </summary>
		public void RemoveAllEmpty()
		{
			foreach(var section in this._Sections)
			{
				section.RemoveEmptyAll();
			}
		}
		
		private static Encoding _DefaultEncoding = Encoding.GetEncoding("UTF-8");
		
		private Encoding _Encoding = BufferedIniFile._DefaultEncoding;

		#region   Get

		#region   型指定メソッド（ジェネリック）

		/// <summary>
		/// A missing entry, a failed conversion or any exception during conversion all give
		/// defaultValue. Unlike the typed getters, an empty section name is accepted here and
		/// addresses the unnamed section.
		/// </summary>
		public T Get<T>(string sectionName, string entryName, T defaultValue = default(T))
		{
			if(sectionName == null)
			{
				throw new ArgumentNullException("section の値が null です。");
			}
			
			if(entryName == null)
			{
				throw new ArgumentNullException("entryName の値が null です。");
			}
			
			if(entryName == string.Empty)
			{
				throw new ArgumentException("entryName の値の値が空です。");
			}
			
			Entry entry = this.GetEntry(sectionName, entryName);
			
			if(entry == null)
			{
				return defaultValue;
			}
			
			try
			{
				T value = this.ConvertFromString<T>(entry.Value, defaultValue);
				
				return value;
			}
			catch(FormatException)
			{
			}
			catch(ArgumentException)
			{
			}
			catch(InvalidCastException)
			{
			}
			catch(Exception)
			{
			}
			
			return defaultValue;
		}
		
		/// <summary>
		/// Enum handling is detected from the runtime type of defaultValue, which for an enum T is
		/// still an enum. Only Int32, Int64, Decimal and String are converted; any other T returns
		/// defaultValue. Example: Get&lt;int&gt; on 'x' fails TryParse and returns the default, and
		/// Get&lt;double&gt; always returns the default.
		/// </summary>
		private T ConvertFromString<T>(string value, T defaultValue)
		{
			if(defaultValue is Enum)
			{
				// The parse is case-sensitive, and an unknown name throws ArgumentException, which
				// Get turns into defaultValue.
				return (T)Enum.Parse(typeof(T), value, false);
			}
			
			string tstr = typeof(T).Name;
			
			switch(tstr)
			{
				case "Int32":
					int x;
					// TryParse only validates the text; Convert.ChangeType then parses it again,
					// and both use the current culture.
					if(int.TryParse(value, out x))
					{
						return (T)Convert.ChangeType(value, typeof(T), null);
					}
					break;
				case "Int64":
					long k;
					if(long.TryParse(value, out k))
					{
						return (T)Convert.ChangeType(value, typeof(T), null);
					}
					break;
				case "Decimal":
					decimal s;
					if(decimal.TryParse(value, out s))
					{
						return (T)Convert.ChangeType(value, typeof(T), null);
					}
					break;
				case "String":
					// Strings are passed through UnEscapeString before they are returned.
					return (T)Convert.ChangeType(UnEscapeString(value), typeof(T), null);
			}
			
			return defaultValue;
		}
		
		private Entry GetEntry(string sectionName, string entryName)
		{
			if(sectionName == null)
			{
				throw new ArgumentNullException("section の値が null です。");
			}
			
			if(entryName == null)
			{
				throw new ArgumentNullException("entryName の値が null です。");
			}
			
			if(entryName == string.Empty)
			{
				throw new ArgumentException("entryName の値の値が空です。");
			}
			
			// GetSection creates a missing section, so looking up an entry in an absent section
			// adds that section as a side effect.
			Section section = this.GetSection(sectionName);
			
			if(section == null)
			{
				return null;
			}
			
			Entry entry;
			
			if(section.TryGetValue(entryName, out entry) == false)
			{
				return null;
			}
			
			return entry;
		}

		#endregion

		#region   型指定メソッド

		public bool GetBoolean(string sectionName, string entryName, bool defaultValue = false)
		{
			if(string.IsNullOrEmpty(sectionName))
			{
				throw new ArgumentNullException("section の値が null です。");
			}
			
			if(string.IsNullOrEmpty(entryName))
			{
				throw new ArgumentNullException("entryName の値が null です。");
			}
			
			bool value;
			
			Entry entry = this.GetEntry(sectionName, entryName);
			if(entry == null)
			{
				return defaultValue;
			}
			
			// bool.TryParse accepts True or False in any letter case; after that only '0' and '1'
			// are recognized, and anything else, such as 'yes', returns defaultValue.
			if(bool.TryParse(entry.Value, out value))
			{
				return value;
			}
			
			if(entry.Value == "0")
			{
				return false;
			}
			else if(entry.Value == "1")
			{
				return true;
			}
			else
			{
				return defaultValue;
			}
		}
		
		public int GetInt32(string sectionName, string entryName, int defaultValue = 0)
		{
			if(string.IsNullOrEmpty(sectionName))
			{
				throw new ArgumentNullException("section の値が null です。");
			}
			
			if(string.IsNullOrEmpty(entryName))
			{
				throw new ArgumentNullException("entryName の値が null です。");
			}
			
			int value;
			
			Entry entry = this.GetEntry(sectionName, entryName);
			if(entry == null)
			{
				return defaultValue;
			}
			
			if(int.TryParse(entry.Value, out value))
			{
				return value;
			}
			else
			{
				return defaultValue;
			}
		}

		public long GetInt64(string sectionName, string entryName, long defaultValue = 0)
		{
			if(string.IsNullOrEmpty(sectionName))
			{
				throw new ArgumentNullException("section の値が null です。");
			}
			
			if(string.IsNullOrEmpty(entryName))
			{
				throw new ArgumentNullException("entryName の値が null です。");
			}
			
			long value;
			
			Entry entry = this.GetEntry(sectionName, entryName);
			if(entry == null)
			{
				return defaultValue;
			}
			
			if(long.TryParse(entry.Value, out value))
			{
				return value;
			}
			else
			{
				return defaultValue;
			}
		}
		
		public int GetHex32(string sectionName, string entryName, int defaultValue = 0)
		{
			if(string.IsNullOrEmpty(sectionName))
			{
				throw new ArgumentNullException("section の値が null です。");
			}
			
			if(string.IsNullOrEmpty(entryName))
			{
				throw new ArgumentNullException("entryName の値が null です。");
			}
			
			Entry entry = this.GetEntry(sectionName, entryName);
			if(entry == null)
			{
				return defaultValue;
			}
			
			// Unlike the other getters, an unparsable value throws FormatException rather than
			// returning defaultValue, and an empty value gives 0.
			return this.HexToInt(entry.Value);
		}
		
		public int HexToInt(string hexString)
		{
			if(string.IsNullOrEmpty(hexString) == true)
			{
				return 0;
			}

			// Base 16 accepts an optional 0x prefix; 'FF' gives 255 and 'FFFFFFFF' gives -1.
			return Convert.ToInt32(hexString, 16);
		}
		
		public double GetDouble(string sectionName, string entryName, double defaultValue = 0.0d)
		{
			if(string.IsNullOrEmpty(sectionName))
			{
				throw new ArgumentNullException("section の値が null です。");
			}
			
			if(string.IsNullOrEmpty(entryName))
			{
				throw new ArgumentNullException("entryName の値が null です。");
			}
			
			double value;
			
			Entry entry = this.GetEntry(sectionName, entryName);
			if(entry == null)
			{
				return defaultValue;
			}
			
			if(double.TryParse(entry.Value, out value))
			{
				return value;
			}
			else
			{
				return defaultValue;
			}
		}

		public decimal GetDecimal(string sectionName, string entryName, decimal defaultValue = decimal.Zero)
		{
			if(string.IsNullOrEmpty(sectionName))
			{
				throw new ArgumentNullException("section の値が null です。");
			}
			
			if(string.IsNullOrEmpty(entryName))
			{
				throw new ArgumentNullException("entryName の値が null です。");
			}
			
			Entry entry = this.GetEntry(sectionName, entryName);
			if(entry == null)
			{
				return defaultValue;
			}
			
			decimal value;
			
			if(decimal.TryParse(entry.Value, out value))
			{
				return value;
			}
			else
			{
				return defaultValue;
			}
		}
		
		/// <summary>
		/// Splits the stored text at '/' and fills value in place, up to the shorter of the two
		/// lengths. Example: '1/2/3' read into an int list of length 2 sets 1 and 2. Conversion
		/// exceptions, such as an unknown enum name, are not caught here. Results are delivered
		/// through value; the returned list has no items.
		/// </summary>
		public List<Entry> GetList<T>(string sectionName, string entryName, IList<T> value)
			where T  : struct
		{
			List<Entry> entries = new List<Entry>();
			
			string[] results = this.Get<string>(sectionName, entryName, string.Empty).Split('/');
			
			for(int i = 0; i < Math.Min(results.Length, value.Count); i++)
			{
				T a = this.ConvertFromString<T>(results[i].Trim(), default(T));
				
				value[i] = a;
			}
			
			return entries;
		}

		public DateTime GetDateTime(string sectionName, string entryName, DateTime defaultValue = new DateTime())
		{
			if(string.IsNullOrEmpty(sectionName))
			{
				throw new ArgumentNullException("section の値が null です。");
			}
			
			if(string.IsNullOrEmpty(entryName))
			{
				throw new ArgumentNullException("entryName の値が null です。");
			}
			
			DateTime value;
			
			Entry entry = this.GetEntry(sectionName, entryName);
			if(entry == null)
			{
				return defaultValue;
			}
			
			// DateTime.TryParse and TimeSpan.TryParse below both follow the current culture.
			if(DateTime.TryParse(entry.Value, out value))
			{
				return value;
			}
			else
			{
				return defaultValue;
			}
		}
		
		public TimeSpan GetTimeSpan(string sectionName, string entryName, TimeSpan defaultValue = new TimeSpan())
		{
			if(string.IsNullOrEmpty(sectionName))
			{
				throw new ArgumentNullException("section の値が null です。");
			}
			
			if(string.IsNullOrEmpty(entryName))
			{
				throw new ArgumentNullException("entryName の値が null です。");
			}
			
			TimeSpan value;
			
			Entry entry = this.GetEntry(sectionName, entryName);
			if(entry == null)
			{
				return defaultValue;
			}
			
			if(TimeSpan.TryParse(entry.Value, out value))
			{
				return value;
			}
			else
			{
				return defaultValue;
			}
		}

		#endregion

		#endregion

		#region   Set

		/// <summary>
		/// Every branch stores value.ToString(). Int32, Int64 and Decimal are stored as they are,
		/// while strings and all other types, such as bool, double or StringBuilder, are also
		/// passed through EscapeString. An existing entry keeps its position, but its comment is
		/// replaced by the new Entry's null comment.
		/// </summary>
		public Entry Set<T>(string sectionName, string entryName, T value)
		{
			if(string.IsNullOrEmpty(sectionName))
			{
				throw new ArgumentNullException("section の値が null です。");
			}
			
			if(string.IsNullOrEmpty(entryName))
			{
				throw new ArgumentNullException("entryName の値が null です。");
			}
			
			if(value == null)
			{
				throw new ArgumentNullException("value の値が null です。");
			}
			
			Section section = this.GetSection(sectionName);
			
			switch(typeof(T).Name)
			{
				case "Int32":
					section[entryName] = new Entry()
					{
						Key = entryName,
						Value = value.ToString()
					};
					break;
				case "Int64":
					section[entryName] = new Entry()
					{
						Key = entryName,
						Value = value.ToString()
					};
					break;
				case "Decimal":
					section[entryName] = new Entry()
					{
						Key = entryName,
						Value = value.ToString()
					};
					break;
				case "String":
					section[entryName] = new Entry()
					{
						Key = entryName,
						Value = EscapeString(value.ToString())
					};
					break;
				default:
					section[entryName] = new Entry()
					{
						Key = entryName,
						Value = EscapeString(value.ToString())
					};
					break;
			}
			
			// For an existing key this is the old Entry, updated in place, not the new object
			// built above.
			return section[entryName];
		}
		
		/// <summary>
		/// Writes one entry per element, named entryName plus index plus startOffset. Example:
		/// 'Item' with offset 1 and three values gives Item1, Item2 and Item3. Section.SetList
		/// instead stores one entry joined with '/', which is the form GetList reads.
		/// </summary>
		public List<Entry> SetList<T>(string sectionName, string entryName, IList<T> value, int startOffset = 0)
		{
			List<Entry> entris = new List<Entry>();
			
			for(int i = 0; i < value.Count; i++)
			{
				entris.Add(this.Set<T>(sectionName, string.Format("{0}{1}", entryName, i + startOffset), value[i]));
			}
			
			return entris;
		}
		
		#endregion

		#region   Remove

		public void Remove(string sectionName, string entryName)
		{
			if(string.IsNullOrEmpty(sectionName))
			{
				throw new ArgumentNullException("section の値が null です。");
			}
			
			if(string.IsNullOrEmpty(entryName))
			{
				throw new ArgumentNullException("entryName の値が null です。");
			}
			
			Section section;
			
			if(this._Sections.TryGetValue(sectionName, out section) == false)
			{
				return;
			}
			
			section.Remove(entryName);
			
			// Comment and blank placeholders count as entries, so a section that still holds them
			// is kept.
			if(section.Count == 0)
			{
				this._Sections.Remove(sectionName);
			}
		}
		
		public void Clear()
		{
			this._Sections.Clear();
		}
		
		#endregion

		#region   Strip

		private void StripSectionName(string line, out string sectionName)
		{
			int start = line.IndexOf('[');
			
			if(start == -1)
			{
				sectionName = null;
				return;
			}
			
			int end = line.LastIndexOf(']');
			
			if(end == -1)
			{
				sectionName = null;
				return;
			}
			
			sectionName = line.Substring(start + 1, end - start - 1);
		}
		
		/// <summary>
		/// Example: for '  key = value', nameStart is 2, and the walk back from '=' over blanks
		/// stops at 'y', so nameEnd becomes 5 and the name is 'key'. The value starts at the first
		/// character after that which is neither blank nor '=', giving 'value'. A line without '=',
		/// or one that starts with '=', returns false. Blanks include the full-width space.
		/// </summary>
		private bool StripEntryValue(string line, out string entryName, out string entryValue, out string entryComment)
		{
			entryComment = string.Empty;
			
			int nameStart;
			int nameEnd;
			int valueStart;
			int valueEnd;
			int lineEnd;
			int commentStart;
			
			//名前の先頭を検出。
			nameStart = this.GetFirstCharIndex(line, " 　\t", 0);
			
			if(nameStart != -1)
			{
				//名前の最後を検出
				//これより空白を使用している文字列は対象外とする。
				nameEnd = this.GetFirstCharLastIndex(line, " 　\t=", line.IndexOf("="));
				
				if(nameEnd != -1)
				{
					nameEnd = nameEnd + 1;
					
					// Skipping '=' here as well means 'key == v' still yields the value 'v', and
					// 'a = b=c' yields 'b=c'.
					valueStart = this.GetFirstCharIndex(line, " 　\t=", nameEnd);
					
					//値が省略されている時は、
					//ヌル文字を設定する。
					if(valueStart == -1)
					{
						valueStart = valueEnd = line.Length;
					}
					else
					{
						//コメント符号を検索
						valueEnd = this.GetFirstCharLastIndex(line, " 　\t", line.IndexOf("#"));
						
						//コメントがない場合は、
						//ヌル文字で設定する。
						if(valueEnd == -1)
						{
							valueEnd = line.Length;
						}
						else if(this.GetFirstCharLastIndex(line, " 　\t", line.IndexOf("=")) != -1)
						{
							//「=」を複数使用している場合は、
							//ヌル文字と想定する。
							valueEnd = line.Length;
						}
						else
						{
							//コメント中に空白を含んでいる場合も考慮。
							commentStart = this.GetFirstCharIndex(line, " 　\t", valueEnd + 2);
							
							if(commentStart != -1)
							{
								lineEnd = line.Length - 1;
								
								if(lineEnd != -1)
								{
									lineEnd = lineEnd + 1;
									
									entryComment = line.Substring(commentStart, lineEnd - commentStart).Trim();
								}
							}
						}
					}
					
					entryName = line.Substring(nameStart, nameEnd - nameStart);
					// Only the value needs trimming; both ends of the name were found at non-blank
					// characters.
					entryValue = line.Substring(valueStart, valueEnd - valueStart).Trim();
					
					return true;
				}
			}
			
			entryName = null;
			entryValue = null;
			
			return false;
		}
		
		private bool IsSectionLine(string line)
		{
			if(this.GetFirstCharIndex(line, " 　\t") < line.IndexOf("="))
			{
				return true;
			}
			
			return false;
		}
		
		private bool IsSectionName(string line)
		{
			if(line.StartsWith("[") == true && line.LastIndexOf(']') != -1)
			{
				return true;
			}
			
			return false;
		}
		
		#endregion

		/// <summary>
		/// Get-or-create: a missing name adds a new empty section at the end, so read-only lookups
		/// also add sections that Save writes out as bare headers.
		/// </summary>
		public Section GetSection(string sectionName)
		{
			Section section;
			
			if(this._Sections.TryGetValue(sectionName, out section))
			{
				return section;
			}
			
			section = new Section(this, sectionName);
			
			this._Sections.Add(section);
			
			return section;
		}
		
		#region   Function
		
		///<summary>検索文字列以外にぶつかったらそのインデックスを返す</summary>
		private int GetFirstCharIndex(string line, string strChars)
		{
			return this.GetFirstCharIndex(line, strChars, 0);
		}
		
		///<summary>検索文字列以外にぶつかったらそのインデックスを返す</summary>
		private int GetFirstCharIndex(string line, string strChars, int startIndex)
		{
			int i,j;
			bool flag = false;

			//指定されたインデックスから順に参照する
			for(i = startIndex; i < line.Length; i++)
			{
				for(j = 0; j < strChars.Length; j++)
				{
					//検索文字列の何れかにぶつかったら、
					//フラグを立てて、ループを抜ける。
					if(line[i] == strChars[j])
					{
						flag = true;

						break;
					}
				}
				
				//一致しなかったら、
				//ループを抜けて、現在のインデックスを返す
				if(flag == false)
				{
					return i;
				}
				
				flag = false;
			}

			return -1;
		}

		///<summary>指定位置から前方へ遡り、検索文字列以外にぶつかったらそのインデックスを返す</summary>
		private int GetFirstCharLastIndex(string line, string strChars, int startIndex)
		{
			int i,j;
			bool flag = false;

			//指定されたインデックスから逆順に参照する
			for(i = startIndex; i >= 0; i--)
			{
				for(j = 0; j < strChars.Length; j++)
				{
					//検索文字列の何れかにぶつかったら、
					//フラグを立てて、ループを抜ける。
					if(line[i] == strChars[j])
					{
						flag = true;

						break;
					}
				}
				
				//一致しなかったら、
				//ループを抜けて、現在のインデックスを返す
				if(flag == false)
				{
					return i;
				}
				
				flag = false;
			}

			return -1;
		}

		/// <summary>
		/// Joins the pieces of a value split at '\n' with two backslash characters; the '\r' of a
		/// CRLF pair stays in place. A value without '\n' is returned unchanged.
		/// </summary>
		private string EscapeString(string value)
		{
			if(string.IsNullOrEmpty(value))
			{
				return string.Empty;
			}
			
			string[] words = value.Split(new char[] { '\n', }, StringSplitOptions.None);
			
			if(words.Length < 2)
			{
				return value;
			}
			
			string s = string.Empty;
			
			for(int i = 0; i < words.Length; i++)
			{
				if(i > 0)
				{
					s += "\\\\";
				}
				
				s += words[i];
			}
			
			return s;
		}
		
		/// <summary>
		/// Each pair of backslashes becomes a single backslash, and text without a pair is returned
		/// unchanged. Example: a, two backslashes, b gives a, one backslash, b.
		/// </summary>
		private string UnEscapeString(string value)
		{
			if(string.IsNullOrEmpty(value))
			{
				return string.Empty;
			}
			
			string[] words = value.Split(new string[] { "\\\\", }, StringSplitOptions.None);
			
			if(words.Length < 2)
			{
				return value;
			}
			
			string s = string.Empty;
			
			for(int i = 0; i < words.Length; i++)
			{
				if(i > 0)
				{
					s += "\\";
				}
				
				s += words[i];
			}
			
			return s;
		}
		
		/// <summary>
		/// Same layout as Save, but it adds a blank line after every section and first copies
		/// IsCommentON onto each entry, a setting that stays on the entries for later Save calls.
		/// </summary>
		public override string ToString()
		{
			TextWriter t = new StringWriter();
			
			foreach(var section in this._Sections)
			{
				//コメント行はSectionの要素にセットされいるので、
				//そのまま出力。
				if(section.Name != string.Empty)
				{
					t.WriteLine("[{0}]", section.Name);
				}
				
				foreach(KeyValuePair<string, Entry> keyValue in section)
				{
					//指定以下の場合は、コメントを出力しない。
					keyValue.Value.IsCommentON = this._IsCommentON;
					
					//コメント行はSectionの要素にセットされいるので、
					//そのまま出力する。
					t.WriteLine("{0}", keyValue.Value.ToString());
				}
				
				t.WriteLine();
			}
			
			return t.ToString();
		}

		///<summary>指定されたSection名が存在するかを判定</summary>
		public bool Exists(string sectionName)
		{
			// Checks only whether the section exists, without creating it as GetSection would.
			return this._Sections.Contains(sectionName);
		}
		
		#endregion		
	}
}
