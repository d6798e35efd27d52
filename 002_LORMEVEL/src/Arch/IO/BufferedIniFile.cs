/*
 * Keeps an INI-style file in memory as a collection of Section objects, each holding Entry objects
 * by key, so values can be read and changed without touching the disk until Save runs. Load reads
 * a TextReader line by line and sorts each line into a comment, a section header, a key/value
 * entry or a blank line. Gathered comment lines are attached to the next section or entry. The
 * typed getters all go through GetEntry, which finds the section through GetSection; Set stores
 * every value as text. The filePath and encoding fields are shared by the parameterless Load and
 * Save overloads, so a path-taking overload must run before them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
namespace Arch.IO {
	/// <summary>
	/// INIファイルを表します
	/// </summary>
	public class BufferedIniFile {
		/// <summary>
		/// Holds every section; Load clears and refills it, GetSection adds to it, Remove can drop
		/// from it, and Save, ToString and RemoveAllEmpty walk it.
		/// </summary>
		private SectionKeyedCollection sections = new SectionKeyedCollection();
		/// <summary>
		/// セクションの一覧
		/// </summary>
		public virtual SectionKeyedCollection Sections {
			get { return this.sections; }
		}

		/// <summary>
		/// 指定したセクションに属するキー名の値
		/// </summary>
		/// <param name="section"></param>
		/// <param name="key"></param>
		/// <returns></returns>
		public string this[string section, string key] {
			get {
				// A missing key gives null rather than an exception, but GetEntry still throws for
				// a null key or one equal to ka.lp.D(), and its GetSection call adds the section
				// if it was unknown.
				return GetEntry( section, key)?.Value;
			}
			set {
				// Goes through Set<string>, so the same null check, the IsAssertOverlapEntry
				// duplicate check and the type-name choice between plain ToString and Cut apply
				// here.
				this.Set( section, key, value);
			}
		}

		/// <summary>
		/// ファイルの読み書きに使用するエンコード
		/// </summary>
		public Encoding Encoding {
			get { return this.encoding; }
			set { this.encoding = value; }
		}

		/// <summary>
		/// コメントも同時に書き込むかどうか
		/// </summary>
		public bool IsCommentON {
			get { return this.isCommentON; }
			set { this.isCommentON = value; }
		}

		/// <summary>
		/// セクション間に空行を挿入するかどうか
		/// </summary>
		public bool IsPaddingSections {
			get { return this.isPaddingSections; }
			set { this.isPaddingSections = value; }
		}
		/// <summary>
		/// エントリ間に空行を挿入するかどうか
		/// </summary>
		public bool IsPaddingEntries {
			get { return this.isPaddingEntries; }
			set { this.isPaddingEntries = value; }
		}
		/// <summary>
		/// インラインでのコメントを挿入するかどうか
		/// </summary>
		public bool IsInlineComment {
			get { return this.isInlineComment; }
			set { this.isInlineComment = value; }
		}
		/// <summary>
		/// 重複を確認する
		/// </summary>
		public bool IsAssertOverlapEntry {
			get { return this.isAssertOverlapEntry; }
			set { this.isAssertOverlapEntry = value; }
		}
		/// <summary>
		/// セクションのコメント欄に記載しているコメントを<!-- -->でコメントにするかどうか、デフォルトはfalseで、コメント文がそのまま出力される。trueの場合は<!-- -->で囲う処理がされたように出力される
		/// </summary>
		public bool IsUseDefaultSectionComment {
			get { return this.isUseDefaultSectionComment; }
			set { this.isUseDefaultSectionComment = value; }
		}

		/// <summary>
		/// Set by Load(path, encoding) only when the file exists, and by Save(path, encoding)
		/// before it writes. Load(), Save() and Save(Encoding) read it back, so they throw
		/// ArgumentNullException while it is still null.
		/// </summary>
		private string filePath;
		/// <summary>
		/// Used by the Load and Save overloads that take no encoding. Load(path, encoding) replaces
		/// it, but only after the file was found; Save(path, encoding) leaves it unchanged.
		/// </summary>
		private Encoding encoding = Encoding.GetEncoding( ka.lp.A());
		private bool isCommentON = true;
		private bool isPaddingSections = true;
		private bool isPaddingEntries = true;
		private bool isInlineComment = false;
		/// <summary>
		/// When true, Set throws instead of overwriting a key that already exists, so the indexer
		/// setter and SetList also fail on existing keys.
		/// </summary>
		private bool isAssertOverlapEntry = false;
		private bool isUseDefaultSectionComment = false;

		/// <summary>
		/// ファイルの読み書きにシステムの既定のエンコードを使用して、BufferedIniFileクラスの新しいインスタンスを初期化する
		/// </summary>
		public BufferedIniFile() {
		}
		/// <summary>
		/// 指定のエンコードでBufferedIniFileクラスの新しいインスタンスを初期化する
		/// </summary>
		/// <param name="encoding"></param>
		public BufferedIniFile(Encoding encoding) {
			this.encoding = encoding;
		}
		/// <summary>
		/// 指定したファイルを読み書きする
		/// </summary>
		/// <param name="path"></param>
		public BufferedIniFile(string path) {
			// A missing file leaves the collection empty and filePath unset, because Load returns
			// before it records the path.
			this.Load( path);
		}
		/// <summary>
		/// 指定したファイルを指定したエンコードで読み書きする
		/// </summary>
		/// <param name="path"></param>
		/// <param name="encoding"></param>
		public BufferedIniFile(string path, Encoding encoding) {
			this.Load( path, encoding);
		}

		/// <summary>
		/// 指定したTextReaderから読み込む
		/// </summary>
		/// <param name="reader"></param>
		public void Load(TextReader reader) {
			if ( reader == null) throw new ArgumentNullException( ka.lp.jJ());

			// Earlier content is dropped, so loading replaces rather than merges.
			this.sections.Clear();

			// The section that later entries and blank lines go to; it changes at each header
			// line.
			Section target = null;
			// Incremented after each ReadLine, so while a line is processed it holds that line's
			// zero-based index, which the error message reports.
			int line = 0;
			// Buffers comment lines until a section header or an entry without an inline comment
			// takes them.
			StringBuilder comment = new StringBuilder();
			string section_, key_, value_, comment_;
			string line_ = reader.ReadLine();
			try {
				while (line_ != null) {
					// A line starting with either marker is kept verbatim, marker included, for
					// the next section or entry.
					if (line_.StartsWith( ka.lp.GP()) || line_.StartsWith( ka.lp.jj())) {
						comment.AppendLine( line_);
					} else if (this.IsSection( line_)) {
						this.GetSectionName( line_, out section_);
						if (section_ != null) {
							// GetSection reuses an existing section, so a repeated header
							// continues that section, and its Comment is replaced by the lines
							// gathered just before the repeat.
							target = this.GetSection( section_);
							target.Comment = new StringBuilder( comment.ToString());
							comment.Clear();
						}
					} else if (this.IsEntry( line_, out key_, out value_, out comment_)) {
						if (key_ != null && value_ != null) {
							// An inline comment takes priority; the buffered lines are then left
							// in place and pass on to the next entry or section.
							if (string.IsNullOrEmpty( comment_)) {
								//行中にコメントがない場合、前の行の処理でコメントを収集しているはず→そのコメントを使う
								comment_ = Purge( comment.ToString());
								comment.Clear();
							}
							target[key_] = new Entry { Key = key_, Value = value_, Comment = comment_ , };
						}
					} else if (string.IsNullOrEmpty( line_.Trim())) {
						//空行の処理
						if (target != null) target.AddEmpty();
					}
					// Reading happens at the end of the loop body, so a line whose processing
					// throws is still the one held in line_ for the error text.
					line_ = reader.ReadLine();
					line++;
				}
			} catch (Exception e_) {
				// Any failure is rethrown with the line index and text, and the original exception
				// is kept as the inner exception.
				throw new Exception( string.Format( ka.lp.jK(), line, line_), e_);
			}
		}

		/// <summary>
		/// 指定したファイルを読み込む
		/// </summary>
		/// <param name="path"></param>
		public void Load(string path) {
			this.Load( path, this.encoding);
		}
		/// <summary>
		/// 指定したファイルを指定したエンコードで読み込む
		/// </summary>
		/// <param name="path"></param>
		/// <param name="encoding"></param>
		public void Load(string path, Encoding encoding) {
			if ( string.IsNullOrEmpty( path)) throw new ArgumentNullException( ka.lp.jk());
			if ( encoding == null) throw new ArgumentNullException( ka.lp.jL());
			// A missing file is not an error: the method returns without clearing sections,
			// recording the path or changing the encoding.
			if (!File.Exists( path)) {
				return;
			}
			this.filePath = path;
			this.encoding = encoding;

			// FileShare.ReadWrite lets the file be opened while another process still has it open
			// for writing.
			using (FileStream stream = File.Open( path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
			using (StreamReader reader = new StreamReader( stream, encoding)) {
				this.Load( reader);
			}
		}
		/// <summary>
		/// 既定のファイルから読み込む
		/// </summary>
		public void Load() {
			// Uses the path and encoding recorded by the last successful Load(path, encoding) or
			// Save(path, encoding).
			this.Load( filePath, encoding);
		}

		/// <summary>
		/// 指定したTextWriterに出力する
		/// </summary>
		/// <param name="writer"></param>
		public void Save(TextWriter writer) {
			if ( writer == null) throw new ArgumentNullException( ka.lp.jl());

			int count = 0;
			// Records whether the last line written was empty, so padding does not stack two blank
			// lines.
			bool flagSpace = false;
			string name = ka.lp.D();
			// A section with an empty name writes no header or comment, only its entries.
			foreach ( Section section in this.sections) {
				// 空白行の出力
				if (this.IsPaddingSections && count != 0 && !flagSpace) writer.WriteLine();
				// セクションおよびコメント出力
				if (!string.IsNullOrEmpty( section.Name)) {
					if (this.IsUseDefaultSectionComment) {
						// FixComment strips and re-adds the ka.lp.jM() wrapper lines, so even an
						// empty comment produces the wrapper here.
						writer.Write( this.FixComment( section.Comment.ToString()));
					} else {
						if ( section.Comment.Length != 0) writer.Write( section.Comment);
					}
					name = section.Name;
					writer.WriteLine( ka.lp.Gt(), name);
					// Inside this branch the name is non-empty, so this resets flagSpace to false
					// after the header line.
					flagSpace = string.IsNullOrEmpty( section.Name);
				}
				// エントリ(とコメント)の出力
				foreach ( var item in section) {
					var entry = item.Value;
					// 空白行の出力
					if (this.IsPaddingEntries && !flagSpace && !entry.IsEmpty) writer.WriteLine();
					// The file-level setting is copied onto each entry before formatting, so
					// Entry.ToString sees it and not a per-entry value.
					entry.IsCommentON = this.IsCommentON;
					name = entry.ToString( this.IsInlineComment);
					writer.WriteLine( ka.lp.eI(), name);
					// An entry that formats to an empty string suppresses the next entry's padding
					// line.
					flagSpace = string.IsNullOrEmpty( name);
				}
				count++;
			}
		}

		/// <summary>
		/// Strips the ka.lp.jM() and ka.lp.jN() markers from the comment through PurgeCommentTags,
		/// then writes the rest through the ka.lp.jm() format between two ka.lp.jM() lines.
		/// </summary>
		private string FixComment(string comment) {
			StringBuilder sb = new StringBuilder();
			sb.AppendLine(ka.lp.jM());
			sb.AppendLine( string.Format( ka.lp.jm(), PurgeCommentTags(comment)));
			sb.AppendLine(ka.lp.jM());
			return sb.ToString();
		}

		private string PurgeCommentTags(string comment) {
			// Trim drops the leading and trailing whitespace, including the line breaks left by
			// AppendLine in the loaded comment.
			return comment.Replace(ka.lp.jM(), ka.lp.D()).Replace(ka.lp.jN(), ka.lp.D()).Trim();
		}

		/// <summary>
		/// 指定したエンコードで指定したパスに書き込む
		/// </summary>
		/// <param name="path"></param>
		/// <param name="encoding"></param>
		public void Save(string path, Encoding encoding) {
			if ( string.IsNullOrEmpty( path)) throw new ArgumentNullException( ka.lp.jk());
			if ( encoding == null) throw new ArgumentNullException( ka.lp.jL());

			// The path is recorded before the file is opened, so later Save() and Load() calls use
			// it even if writing then fails.
			this.filePath = path;

			// FileMode.Create truncates an existing file, so the whole content is rewritten from
			// the in-memory sections.
			using (FileStream stream = File.Open( path, FileMode.Create, FileAccess.Write, FileShare.ReadWrite))
			using (StreamWriter writer = new StreamWriter( stream, encoding)) {
				this.Save( writer);
			}
		}
		/// <summary>
		/// 指定したパスに書き込む
		/// </summary>
		/// <param name="path"></param>
		public void Save(string path) {
			this.Save( path, this.encoding);
		}
		/// <summary>
		/// 既定のパスに既定のエンコードで書き込む
		/// </summary>
		/// <param name="encoding"></param>
		public void Save(Encoding encoding) {
			// Only this call uses the given encoding; the stored encoding stays as it was.
			this.Save( this.filePath, encoding);
		}
		/// <summary>
		/// 現在のパスに書き込む
		/// </summary>
		public void Save() {
			this.Save( this.filePath, this.encoding);
		}

		/// <summary>
		/// 指定したキーの値を取得する
		/// </summary>
		/// <typeparam name="T">取得したい型</typeparam>
		/// <param name="section_name"></param>
		/// <param name="entry_name"></param>
		/// <param name="default_value">指定したキー名が存在しない場合に返す初期値</param>
		/// <returns></returns>
		public T Get<T>(string section_name, string entry_name, T default_value = default) {
			if ( section_name == null) throw new ArgumentNullException( ka.lp.jn());
			if ( entry_name == null) throw new ArgumentNullException( ka.lp.jO());
			if ( entry_name == ka.lp.D()) throw new ArgumentException( ka.lp.jo());
			var entry = GetEntry( section_name, entry_name);
			// A missing entry returns default_value without attempting conversion.
			if ( entry == null) return default_value;

			// Every conversion exception, not only the three named ones, becomes default_value,
			// because the last catch takes Exception.
			try {
				return this.ConvertTo<T>( entry.Value, default_value);
			} catch ( FormatException) {
				return default_value;
			} catch ( ArgumentException) {
				return default_value;
			} catch ( InvalidCastException) {
				return default_value;
			} catch ( Exception) {
				return default_value;
			}
		}

		private T ConvertTo<T>(string value, T default_value) {
			// For an enum T, default(T) boxes to an Enum, so this branch is taken; the false
			// argument makes Enum.Parse case-sensitive, and it throws on an unknown name.
			if ( default_value is Enum) {
				return (T)Enum.Parse( typeof( T), value, false);
			} else {
				// Other types are chosen by short type name against the ka.lp strings. The three
				// parsing branches fall back to default_value when TryParse fails, and a type that
				// matches no name returns default_value.
				string type_name = typeof( T).Name;
				if ( type_name == ka.lp.jP()) {
					if ( int.TryParse( value, out _)) return (T)Convert.ChangeType( value, typeof( T));
				} else if ( type_name == ka.lp.jp()) {
					if ( long.TryParse( value, out _)) return (T)Convert.ChangeType( value, typeof( T));
				} else if ( type_name == ka.lp.jQ()) {
					if ( decimal.TryParse( value, out _)) return (T)Convert.ChangeType( value, typeof( T));
				} else if ( type_name == ka.lp.jq()) {
					// The stored text goes through Restore first, undoing the escaping that Cut
					// applied in Set.
					return (T)Convert.ChangeType( Restore(value), typeof( T));
				}
				return default_value;
			}
		}

		private Entry GetEntry(string section_name, string entry_name) {
			if ( section_name == null) throw new ArgumentNullException( ka.lp.jn());
			if ( entry_name == null) throw new ArgumentNullException( ka.lp.jO());
			if ( entry_name == ka.lp.D()) throw new ArgumentException( ka.lp.jo());

			// GetSection creates the section when it is missing, so looking up a key in an unknown
			// section leaves an empty section in the collection, and Save will write its header.
			Section section = this.GetSection( section_name);
			if ( section == null) return null;

			// A missing key gives null, which every caller maps to its default value.
			return !section.TryGetValue( entry_name, out var result) ? null : result;
		}

		/// <summary>
		/// 指定したキーの値をbool型で取得する
		/// </summary>
		/// <param name="section_name"></param>
		/// <param name="entry_name"></param>
		/// <param name="default_value">指定したキー名が存在しない場合に返す初期値</param>
		/// <returns></returns>
		public bool GetBoolean(string section_name, string entry_name, bool default_value = false) {
			// Stricter than GetEntry: empty section or key names throw ArgumentNullException.
			if ( string.IsNullOrEmpty( section_name)) throw new ArgumentNullException( ka.lp.jn());
			if ( string.IsNullOrEmpty( entry_name)) throw new ArgumentNullException( ka.lp.jO());

			Entry entry = GetEntry( section_name, entry_name);
			if ( entry == null) return default_value;

			//値が設定されていなかったらプログラムのデフォルトを返すようにする
			if ( bool.TryParse( entry.Value, out var result)) return result;
			// Besides the text bool.TryParse accepts (case-insensitive, whitespace allowed), the
			// two ka.lp strings are matched exactly as false and true; any other text gives
			// default_value.
			if ( entry.Value == ka.lp.GY()) return false;
			if ( entry.Value == ka.lp.Cq()) return true;
			return default_value;
		}

		/// <summary>
		/// 指定したキーの値をint型で取得する
		/// </summary>
		/// <param name="section_name"></param>
		/// <param name="entry_name"></param>
		/// <param name="default_value">指定したキー名が存在しない場合に返す初期値</param>
		/// <returns></returns>
		public int GetInt32(string section_name, string entry_name, int default_value = 0) {
			if ( string.IsNullOrEmpty( section_name)) throw new ArgumentNullException( ka.lp.jn());
			if ( string.IsNullOrEmpty( entry_name)) throw new ArgumentNullException( ka.lp.jO());

			Entry entry = GetEntry( section_name, entry_name);
			if ( entry == null) return default_value;
			// Text out of range, such as 3000000000, fails TryParse and gives default_value.
			return int.TryParse( entry.Value, out var result) ? result : default_value;
		}

		/// <summary>
		/// 指定したキーの値をlong型で取得する
		/// </summary>
		/// <param name="section_name"></param>
		/// <param name="entry_name"></param>
		/// <param name="default_value">指定したキー名が存在しない場合に返す初期値</param>
		/// <returns></returns>
		public long GetInt64(string section_name, string entry_name, long default_value = 0) {
			if ( string.IsNullOrEmpty( section_name)) throw new ArgumentNullException( ka.lp.jn());
			if ( string.IsNullOrEmpty( entry_name)) throw new ArgumentNullException( ka.lp.jO());

			Entry entry = GetEntry( section_name, entry_name);
			if ( entry == null) return default_value;
			return long.TryParse( entry.Value, out var result) ? result : default_value;
		}

		/// <summary>
		/// 指定したキーの値をhex型で取得する
		/// </summary>
		/// <param name="section_name"></param>
		/// <param name="entry_name"></param>
		/// <param name="default_value">指定したキー名が存在しない場合に返す初期値</param>
		/// <returns></returns>
		public int GetHex32(string section_name, string entry_name, int default_value = 0) {
			if ( string.IsNullOrEmpty( section_name)) throw new ArgumentNullException( ka.lp.jn());
			if ( string.IsNullOrEmpty( entry_name)) throw new ArgumentNullException( ka.lp.jO());

			Entry entry = GetEntry( section_name, entry_name);
			if ( entry == null) return default_value;
			// Unlike the other getters, bad text is not mapped to default_value: HexToInt throws
			// FormatException for non-hex text and returns 0, not default_value, for an empty
			// value.
			return HexToInt( entry.Value);
		}

		/// <summary>
		/// hexString指定の16進数文字列あるintの10進数に変換する
		/// </summary>
		/// <param name="hexString"></param>
		/// <returns></returns>
		public int HexToInt(string hexString) {
			if ( string.IsNullOrEmpty( hexString)) return 0;
			// Convert.ToInt32 with base 16 accepts an optional 0x prefix and reads eight digits as
			// two's complement, so FFFFFFFF gives -1.
			return Convert.ToInt32( hexString, 16);
		}

		/// <summary>
		/// 指定したキーの値をdouble型で取得する
		/// </summary>
		/// <param name="section_name"></param>
		/// <param name="entry_name"></param>
		/// <param name="default_value">指定したキー名が存在しない場合に返す初期値</param>
		/// <returns></returns>
		public double GetDouble(string section_name, string entry_name, double default_value = 0) {
			if ( string.IsNullOrEmpty( section_name)) throw new ArgumentNullException( ka.lp.jn());
			if ( string.IsNullOrEmpty( entry_name)) throw new ArgumentNullException( ka.lp.jO());

			Entry entry = GetEntry( section_name, entry_name);
			if ( entry == null) return default_value;
			// Parsing uses the current culture, so a decimal separator written under another
			// culture may fall back to default_value.
			return double.TryParse( entry.Value, out var result) ? result : default_value;
		}

		/// <summary>
		/// 指定したキーの値をdecimal型で取得する
		/// </summary>
		/// <param name="section_name"></param>
		/// <param name="entry_name"></param>
		/// <param name="default_value">指定したキー名が存在しない場合に返す初期値</param>
		/// <returns></returns>
		public decimal GetDecimal(string section_name, string entry_name, decimal default_value = 0) {
			if ( string.IsNullOrEmpty( section_name)) throw new ArgumentNullException( ka.lp.jn());
			if ( string.IsNullOrEmpty( entry_name)) throw new ArgumentNullException( ka.lp.jO());

			Entry entry = GetEntry( section_name, entry_name);
			if ( entry == null) return default_value;
			return decimal.TryParse( entry.Value, out var result) ? result : default_value;
		}

		/// <summary>
		/// 指定したキーの値を'/'で区切り、指定したリストの先頭から順に格納する。
		/// 戻り値は空のリスト
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <param name="value"></param>
		/// <returns></returns>
		public List<Entry> GetList<T>(string section_name, string entry_name, IList<T> value) where T : struct {
			// Splits the stored text on '/', trims each piece and converts it with ConvertTo,
			// using default(T) as the fallback. Only the first min(pieces, value.Count) slots are
			// written; for text "a/b" and a list of three, slot 2 keeps its old value.
			List<Entry> ret = new List<Entry>();
			// A missing key yields an empty string, which splits into one empty piece, so slot 0
			// is still overwritten.
			var str = Get<string>( section_name, entry_name, string.Empty);
			var temp = str.Split('/');
			for (int n = 0; n < Math.Min(temp.Length, value.Count()); n++) {
				var v = ConvertTo<T>(temp[n].Trim(), default(T));
				value[n] = v;
			}

			return ret;
		}

		/// <summary>
		/// 指定したキーの値をDateTime型で取得する
		/// </summary>
		/// <param name="section_name"></param>
		/// <param name="entry_name"></param>
		/// <param name="default_value">指定したキー名が存在しない場合に返す初期値</param>
		/// <returns></returns>
		public DateTime GetDateTime(string section_name, string entry_name, DateTime default_value = default) {
			if ( string.IsNullOrEmpty( section_name)) throw new ArgumentNullException( ka.lp.jn());
			if ( string.IsNullOrEmpty( entry_name)) throw new ArgumentNullException( ka.lp.jO());

			Entry entry = GetEntry( section_name, entry_name);
			if ( entry == null) return default_value;
			// Uses the current culture, so the same text can parse differently on machines with
			// different regional settings.
			return DateTime.TryParse( entry.Value, out var result) ? result : default_value;
		}

		/// <summary>
		/// 指定したキーの値をTimeSpan型で取得する
		/// </summary>
		/// <param name="section_name"></param>
		/// <param name="entry_name"></param>
		/// <param name="default_value">指定したキー名が存在しない場合に返す初期値</param>
		/// <returns></returns>
		public TimeSpan GetTimeSpan(string section_name, string entry_name, TimeSpan default_value = default) {
			if ( string.IsNullOrEmpty( section_name)) throw new ArgumentNullException( ka.lp.jn());
			if ( string.IsNullOrEmpty( entry_name)) throw new ArgumentNullException( ka.lp.jO());

			Entry entry = GetEntry( section_name, entry_name);
			if ( entry == null) return default_value;
			return TimeSpan.TryParse( entry.Value, out var result) ? result : default_value;
		}

		/// <summary>
		/// 指定したキーに値を設定する
		/// </summary>
		/// <typeparam name="T">設定する値の型</typeparam>
		/// <param name="section_name"></param>
		/// <param name="entry_name"></param>
		/// <param name="value">設定する値</param>
		public Entry Set<T>(string section_name, string entry_name, T value) {
			if ( string.IsNullOrEmpty( section_name)) throw new ArgumentNullException( ka.lp.jn());
			if ( string.IsNullOrEmpty( entry_name)) throw new ArgumentNullException( ka.lp.jO());
			// For a value-type T this comparison is always false, so only reference-type values
			// can throw here.
			if ( value == null) throw new ArgumentNullException( ka.lp.jR());
			Section section = this.GetSection( section_name);
			// GetSection runs before the duplicate check, so even a rejected call leaves the
			// section created.
			if ( IsAssertOverlapEntry && section.Exists( entry_name)) {
				throw new Exception(string.Format(ka.lp.jr(), section_name, entry_name));
			}
			string type_name = typeof( T).Name;
			// Types whose short name matches ka.lp.jP(), jp() or jQ(), the names ConvertTo parses
			// with TryParse, are stored with plain ToString; every other value goes through Cut so
			// a '\n' in it is escaped.
			if ( type_name == ka.lp.jP() || type_name == ka.lp.jp() || type_name == ka.lp.jQ()) {
				section[entry_name] = new Entry { Key = entry_name, Value = value.ToString() };
			} else {
				section[entry_name] = new Entry { Key = entry_name, Value = Cut( value.ToString()) };
			}
			// Reads the stored Entry back through AllEntries, so the caller gets the object now
			// held by the section.
			return section.AllEntries[entry_name];
		}
		/// <summary>
		/// リストの各値を、キー名に番号を付けたキーにそれぞれ設定する。
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <param name="section_name"></param>
		/// <param name="entry_name"></param>
		/// <param name="value"></param>
		/// <param name="start_offset"></param>
		/// <returns></returns>
		public List<Entry> SetList<T>(string section_name, string entry_name, IList<T> value, int start_offset = 0) {
			List<Entry> result = new List<Entry>();
			for (int n = 0; n < value.Count; n++) {
				// Each key comes from the ka.lp.fV() format applied to entry_name and n +
				// start_offset; with start_offset 1 and three values the numbers passed are 1, 2
				// and 3.
				result.Add(Set<T>(section_name, string.Format(ka.lp.fV(), entry_name, n + start_offset), value[n]));
			}
			return result;
		}

		/// <summary>
		/// 指定した値を削除する
		/// </summary>
		/// <param name="section_name"></param>
		/// <param name="entry_name"></param>
		public void Remove(string section_name, string entry_name) {
			if ( string.IsNullOrEmpty( section_name)) throw new ArgumentNullException( ka.lp.jn());
			if ( string.IsNullOrEmpty( entry_name)) throw new ArgumentNullException( ka.lp.jO());

			// A missing section is ignored; when the section's Count reaches zero the section
			// itself is dropped, so Save writes no header for it.
			if (!this.sections.TryGetValue( section_name, out var section)) return;
			section.Remove( entry_name);
			if ( section.Count == 0) this.sections.Remove( section_name);
		}

		/// <summary>
		/// すべてのセクションとエントリを削除する
		/// </summary>
		public void Clear() {
			this.sections.Clear();
		}

		//文字列から[]で囲まれたセクション名を取得する、見つからなければnull
		private void GetSectionName(string line, out string section) {
			// Takes the text between the first ka.lp.fZ() and the last ka.lp.FG(), so characters
			// after the last ka.lp.FG() are ignored.
			int start_idx = line.IndexOf( ka.lp.fZ());
			if ( start_idx == -1) {
				section = null;
				return;
			}
			int end_idx = line.LastIndexOf( ka.lp.FG());
			if ( end_idx == -1) {
				section = null;
				return;
			}
			section = line.Substring( start_idx + 1, end_idx - start_idx - 1);
		}

		bool IsEntry(string str, out string key, out string value, out string comment) {
			comment = string.Empty;
			// Despite its name, this holds the first index not in the ka.lp.jS() set, which is
			// where the key substring begins.
			int valueStartIdx = FindNotOf(str, ka.lp.jS(), 0);
			if ( valueStartIdx != -1) {
				// Scans backward from the first ka.lp.GL(); if the line has none, IndexOf returns
				// -1, the scan returns -1 at once, and the line is not an entry.
				int keyStartIdx = FindLastNotOf( str, ka.lp.jS(), str.IndexOf( ka.lp.GL()));
				if ( keyStartIdx != -1) {
					keyStartIdx = keyStartIdx + 1;//KeyはTrimしない
					// First index after the key end that is not in the ka.lp.jS() set; the value
					// substring starts there, and -1 means nothing follows the key, giving an
					// empty value.
					int keyLength = FindNotOf( str, ka.lp.jS(), keyStartIdx);
					int valueEndIdx;
					if ( keyLength == -1) {
						keyLength = valueEndIdx = str.Length;
					} else {
						// With no ka.lp.jj() on the line IndexOf is -1, the backward scan returns
						// -1, and the value runs to the end of the line.
						valueEndIdx = FindLastNotOf( str, ka.lp.jS(), str.IndexOf( ka.lp.jj()));
						if ( valueEndIdx == -1) {
							valueEndIdx = str.Length;
						} else {
							// Any ka.lp.js() on the line makes the value run to the end, inline
							// marker included, and no inline comment is taken.
							int quot = FindLastNotOf(str, ka.lp.jS(), str.IndexOf( ka.lp.js()));
							if ( quot != -1) {//ダブルクォーテーションで囲まれたセミコロンを無視する
								valueEndIdx = str.Length;
							} else {
								//行内コメントを取得する
								int commentStartIdx = FindNotOf(str, ka.lp.jS(), valueEndIdx + 2);
								if (commentStartIdx != -1) {
									int commentEndIdx = str.Length - 1;
									if (commentEndIdx != -1) {
										commentEndIdx = commentEndIdx + 1;//コメントはTrimする
										comment = Purge(str.Substring( commentStartIdx, commentEndIdx - commentStartIdx));
									}
								}
							}
						}
					}
					key = str.Substring( valueStartIdx, keyStartIdx - valueStartIdx);//keyはTrimしない
					value = str.Substring( keyLength, valueEndIdx - keyLength).Trim();//Key以外はTrimする
					return true;
				}
				key = null;
				value = null;
				return false;
			}
			key = null;
			value = null;
			return false;
		}

		//コメントが;で始まる場合は;を除く
		private string Purge(string comment) {
			if ( comment.StartsWith( ka.lp.jj()))
				return comment.Replace(ka.lp.jj(), ka.lp.D()).Trim();//先頭の;を除く
			return comment.Trim();
		}

		//文字列がkey valueの形式ならtrueを返す
		private bool IsKeyValueLine(string str) {
			// A line with no ka.lp.GL() gives -1 on the right, and FindNotOf never returns less
			// than -1, so the result is false.
			if ( FindNotOf( str, ka.lp.jS()) < str.IndexOf( ka.lp.GL())) {
				return true;
			}
			return false;
		}

		//文字列が[で始まり]を含めばtrueを返す
		private bool IsSection(string str) {
			// Only the start of the line is checked, so text before a header, even a space, makes
			// the line not count as a section.
			if ( str.StartsWith( ka.lp.fZ()) && str.LastIndexOf( ka.lp.FG()) != -1) return true;
			return false;
		}

		/// <summary>
		/// 指定した名前のセクションのオブジェクトを取得する
		/// </summary>
		/// <param name="section_name"></param>
		/// <returns></returns>
		public Section GetSection(string section_name) {
			// Get-or-create: it never returns null, and the new section is added at once, so
			// read-only callers such as GetEntry and EntryExists change the collection.
			if ( this.sections.TryGetValue( section_name, out var result)) return result;
			result = new Section( this, section_name);
			this.sections.Add( result);
			return result;
		}

		//指定した文字以外が現れる最初のindex
		private int FindNotOf(string str, string ignore) {
			return FindNotOf( str, ignore, 0);
		}

		//指定した文字以外が現れる最初のindex
		private int FindNotOf(string str, string ignore, int start_idx) {
			int i, j;
			bool flag = false;
			// A start index at or past the end skips the loop and returns -1.
			for ( i = start_idx; i < str.Length; i++) {
				for ( j = 0; j < ignore.Length; j++) {
					if ( str[i] == ignore[j]) {
						flag = true;
						break;//一致した場合、次の文字へ
					}
				}
				if (!flag) {//一致しなかった場合
					return i;
				}
				flag = false;
			}
			return -1;//見つからない場合
		}

		//指定した位置から後退しながら検索し、指定した文字以外が現れた最初のindexを返し、見つからなかった場合-1を返す
		private int FindLastNotOf(string str, string ignore, int start_idx) {
			int i, j;
			bool flag = false;
			// start_idx must be below str.Length; callers pass IndexOf results, which are -1 or a
			// valid index.
			for ( i = start_idx; i >= 0; i--) {
				for ( j = 0; j < ignore.Length; j++) {
					if ( str[i] == ignore[j]) {
						flag = true;
						break;//一致した場合、次の文字へ
					}
				}
				if (!flag) {//一致しなかった場合
					return i;
				}
				flag = false;
			}
			return -1;//見つからない場合
		}

		//読み込んだ値のエスケープされた改行を改行に戻す
		private string Restore(string str) {
			if ( string.IsNullOrEmpty( str)) return string.Empty;
			string[] temp = { ka.lp.jT()};
			// Splits on the ka.lp.jT() sequence and rejoins the pieces with ka.lp.aU(); text
			// without the sequence is returned unchanged.
			string[] strs = str.Split(temp, StringSplitOptions.None);
			if ( strs.Length == 1) return str;
			string result = ka.lp.D();
			for ( int i = 0; i < strs.Length; i++) {
				if ( i > 0) result += ka.lp.aU();
				result = string.Concat(result, strs[i]);
			}

			return result;
		}

		//書き込む値の改行をエスケープされた文字列に変える
		private string Cut(string str) {
			if ( string.IsNullOrEmpty( str)) return string.Empty;
			char[] temp = {'\n'};
			// Only '\n' is split on, so in "a\r\nb" the '\r' stays and the result is "a\r"
			// followed by ka.lp.jT() and "b".
			string[] strs = str.Split(temp, StringSplitOptions.None);
			if ( strs.Length == 1) return str;
			string result = ka.lp.D();
			for ( int i = 0; i < strs.Length; i++) {
				if ( i > 0) result += ka.lp.jT();
				result = string.Concat(result, strs[i]);
			}
			return result;
		}

		/// <summary>
		/// IniFile全体を文字列に変換する
		/// </summary>
		/// <returns></returns>
		public override string ToString() {
			// Formats like Save but without the flagSpace tracking or IsUseDefaultSectionComment,
			// so its text can differ from a saved file; it also copies IsCommentON onto each
			// entry.
			TextWriter writer = new StringWriter();
			int count = 0;
			foreach ( Section section in this.sections) {
				if (this.IsPaddingSections && count != 0) writer.WriteLine();
				if (!string.IsNullOrEmpty( section.Name)) {
					if ( section.Comment.Length != 0) writer.Write( section.Comment);
					writer.WriteLine( ka.lp.Gt(), section.Name);
				}
				foreach ( var item in section) {
					if ( this.IsPaddingEntries) writer.WriteLine();
					if ( this.IsPaddingEntries) writer.WriteLine();
					var entry = item.Value;
					entry.IsCommentON = this.IsCommentON;
					writer.WriteLine( ka.lp.eI(), entry.ToString( this.IsInlineComment));
				}
				count++;
			}
			return writer.ToString();
		}

		/// <summary>
		/// 特定のセクションが存在するか調べる
		/// </summary>
		/// <param name="section_name"></param>
		/// <returns></returns>
		public bool SectionExists(string section_name) {
			// Unlike EntryExists, this only checks the collection and never creates a section.
			return this.sections.Contains( section_name);
		}

		/// <summary>
		/// 特定のセクション中の特定の値が存在するか調べる
		/// </summary>
		/// <param name="section_name"></param>
		/// <param name="entry_name"></param>
		/// <returns></returns>
		public bool EntryExists(string section_name, string entry_name) {
			// Goes through GetSection, so asking about an unknown section adds that section.
			return this.GetSection( section_name).Exists( entry_name);
		}

		/// <summary>
		/// すべてのセクションに含まれる値が空の値を削除
		/// </summary>
		public void RemoveAllEmpty() {
			foreach ( var item in this.sections) {
				// Sections left empty by this are not removed from the collection, unlike Remove.
				item.RemoveAllEmpty();
			}
		}
	}
}
