/*
 * Keeps CSV data as a list of rows, each a list of string cells, and the name-based lookups treat
 * row 0 as the header. Load reads the whole file and parses it with _AnalysisRowText, which
 * handles quoted cells, doubled quotes and line breaks inside quotes. It then pads every row to
 * the widest one. Save writes the rows back and quotes the cells that need it. ColumnCount is
 * either a set value or the width of row 0, and the rows-and-columns constructor fixes the shape
 * so that AddRow and AddColumn throw. The static WriteTable and ReadTable move data between a file
 * and a DataTable.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Data;
using System.Linq;

using Encoding = System.Text.Encoding;
using Arch.Localization;
using Arch.UnknownPatrol;

namespace Arch.IO
{
	/// <summary>
	/// CSV ファイルの読み取りおよび書き出し操作のクラスです。
	/// </summary>
	public class CSVFile
	{
		/// <summary>CSVを出力時に固定表にしたい場合に設定します。</summary>
		private int _ColumnCount = -1;
		/// <summary>CSVを固定表にしたい場合に設定します。</summary>
		public int ColumnCount
		{
			get
			{
				// A value set by the setter, by Load or by the sized constructor wins; otherwise
				// the width of row 0 is used, or 0 when there are no rows.
				if (this._ColumnCount != -1) return this._ColumnCount;
				if (this._Cells.Count == 0) return 0;
				return this._Cells[0].Count;
			}
			set { this._ColumnCount = value; }
		}
		/// <summary>固定表の場合に行および列の追加を禁止するために利用しています。</summary>
		private int _RowCount = -1;

		/// <summary>ファイル書き出しのときに使用する文字エンコーディングを取得または設定します。</summary>
		public Encoding Encoding { get { return this._Encoding; } set { this._Encoding = value; } }
		/// <summary>CSV ファイルの CSV 文字列の配列を取得します。</summary>
		public List<List<string>> Cells { get { return this._Cells; } }
		/// <summary>値を取得します。</summary>
		public List<string> this[string name]
		{
			get
			{
				List<string> reuslt = new List<string>();
				int columncount = -1;
				// If the name is not found, an empty list is returned. Row 0, the header, is not
				// included in the result.
				for (int i = 0; i < this.ColumnCount; i++)
				{
					// Assumes row 0 exists and holds at least ColumnCount cells; when header names
					// repeat, the first match wins.
					if (this._Cells[0][i] == name)
					{
						columncount = i;
						break;
					}
				}
				if (columncount == -1) return reuslt;
				for (int i = 1; i < this._Cells.Count; i++)
				{
					reuslt.Add(this._Cells[i][columncount]);
				}
				// 代入列分の行数を返します。
				return reuslt;
			}
		}
		/// <summary>特定の行の値を取得します。</summary>
		public List<string> this[int row]
		{
			get
			{
				if (0 > row || row >= this._Cells.Count) throw new ArgumentOutOfRangeException(string.Format(LocalizedStrings.InfomationCSVIndexOutOfRange, row, this._Cells.Count));
				// Returns the stored row list itself, so changing it changes this CSV.
				return this._Cells[row];
			}
		}
		/// <summary>行を取得します。</summary>
		public CSVRowCollection Rows { get { return new CSVRowCollection(this); } }
		/// <summary>ヘッダー行を取得します。</summary>
		public CSVRow Header { get { return new CSVRowCollection(this).GetRow(0); } }
		/// <summary>CSVの行数を取得します。</summary>
		public int RowCount { get { return this._Cells.Count; } }
		/// <summary>ヘッダーの行数を取得、設定します。</summary>
		public int HeaderCount { get; set; }
		/// <summary>CSVの一番最初の行を取得します。</summary>
		public CSVRow FirstRow
		{
			get
			{
				// Returns null instead of throwing when there are no rows; LastRow behaves the
				// same way.
				if (this.RowCount == 0) return null;
				return this.Rows[0];
			}
		}
		/// <summary>CSVの最後の行を取得します。</summary>
		public CSVRow LastRow
		{
			get
			{
				int index = this.RowCount - 1;
				if (index < 0) return null;
				return this.Rows[index];
			}
		}
		/// <summary>ロードしたファイル名を取得します。</summary>
		public string FileName { get { return this._FileName; } }

		/// <summary>
		/// Default encoding for Load and Save, taken from DevelopCenter.InnerExchangeTextCharcode;
		/// the constructors that take an encoding replace it before loading.
		/// </summary>
		private Encoding _Encoding = Encoding.GetEncoding(DevelopCenter.InnerExchangeTextCharcode);
		private List<List<string>> _Cells = new List<List<string>>();
		private string _FileName;
		/// <summary>最後の行の末端に改行が入った場合に生成される空行を削除するかどうかを取得、設定します。</summary>
		private bool _IsRemoveLastEmptyLine;
		/// <summary>最後の行の末端に改行が入った場合に生成される空行を削除するかどうかを取得、設定します。</summary>
		public bool IsRemoveLastEmptyLine { get { return this._IsRemoveLastEmptyLine; } set { this._IsRemoveLastEmptyLine = value; } }

		/// <summary>空の CSV ファイルを生成します。</summary>
		public CSVFile() { }
		/// <summary>CSV ファイルを生成し読み込みます。</summary>
		/// <param name="path">ファイルパス</param>
		public CSVFile(string path)
		{
			this.Load(path);
		}
		/// <summary>CSV ファイルを生成し読み込みます。</summary>
		/// <param name="path">ファイルパス</param>
		/// <param name="encofing">CSV ファイルのエンコーディング</param>
		public CSVFile(string path, Encoding encofing)
		{
			this._Encoding = encofing;
			this.Load(path);
		}
		/// <summary>CSV ファイルを生成し読み込みます。</summary>
		/// <param name="path">ファイルパス</param>
		/// <param name="is_read_only">MicrosoftExcel等で開かれていてもCSVの読み取りだけができるようになります。</param>
		public CSVFile(string path, bool is_read_only)
		{
			this.Load(path, is_read_only);
		}
		/// <summary>CSV ファイルを生成し読み込みます。</summary>
		/// <param name="path">ファイルパス</param>
		/// <param name="encofing">CSV ファイルのエンコーディング</param>
		/// <param name="is_read_only">MicrosoftExcel等で開かれていてもCSVの読み取りだけができるようになります。</param>
		public CSVFile(string path, bool is_read_only, Encoding encofing)
		{
			this._Encoding = encofing;
			this.Load(path, is_read_only);
		}
		/// <summary>CSV ファイルを生成し読み込みます。</summary>
		/// <param name="table">DataTable</param>
		public CSVFile(DataTable table)
		{
			List<List<string>> cells = new List<List<string>>();
			List<string> row = new List<string>();
			// Row 0 is built from the trimmed column names, so name lookups and the derived
			// ColumnCount follow the DataTable's columns.
			for (int i = 0; i < table.Columns.Count; i++) row.Add(table.Columns[i].ColumnName.Trim());
			cells.Add(row);
			row = new List<string>(row.Count);
			foreach (DataRow item in table.Rows)
			{
				for (int i = 0; i < item.ItemArray.Length; i++)
				{
					// DBNull and empty values both give an empty string here, and they are stored
					// as LocalizedStrings.Empty instead.
					string s = item[i].ToString();
					if (string.IsNullOrEmpty(s))
						row.Add(LocalizedStrings.Empty);
					else
						row.Add(s);
				}
				cells.Add(row);
				row = new List<string>(row.Count);
			}
			this._Cells = cells;
		}
		/// <summary>CSV ファイルを初期化して新規作成します。</summary>
		/// <param name="default_row_count">デフォルトの行の数</param>
		/// <param name="default_column_count">デフォルトの列の数</param>
		public CSVFile(int default_row_count, int default_column_count)
		{
			// Setting _RowCount fixes the shape: from now on AddRow and AddColumn throw, while
			// cells can still be changed in place and rows removed.
			this._ColumnCount = default_column_count;
			this._RowCount = default_row_count;
			List<List<string>> cells = new List<List<string>>();
			for (int i = 0; i < default_row_count; i++)
			{
				List<string> row = new List<string>();
				for (int j = 0; j < default_column_count; j++) row.Add(LocalizedStrings.Blank);
				cells.Add(row);
			}
			this._Cells = cells;
		}
		/// <summary>コンストラクタで指定した CSV ファイルを読み込みます。</summary>
		/// <param name="is_read_only">MicrosoftExcel等で開かれていてもCSVの読み取りだけができるようになります。</param>
		public void Load(string path, bool is_read_only = false)
		{
			this._FileName = path;
			List<List<string>> cells = new List<List<string>>();

			string text = LocalizedStrings.Blank;
			if (is_read_only)
			{
				// FileShare.ReadWrite lets the read succeed while another program holds the file
				// open for writing.
				using (FileStream stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
				using (StreamReader reader = new StreamReader(stream, _Encoding))
				{
					text = reader.ReadToEnd();
				}
			}
			else
			{
				text = File.ReadAllText(path, _Encoding);
			}
			// An empty file returns here with FileName already updated, and the previous cells and
			// ColumnCount are kept.
			if (string.IsNullOrEmpty(text)) return;

			cells = this._AnalysisRowText(text);

			// 最大列数を特定する
			int max_columncount = 0;
			// For rows of 3, 5 and 4 cells the width is 5, and the shorter rows get empty strings
			// appended, so every row can be indexed up to ColumnCount - 1.
			foreach (List<string> item in cells)
			{
				max_columncount = Math.Max(max_columncount, item.Count);
			}

			// 各行のリスト数を最大数に合わせる
			foreach (List<string> item in cells)
			{
				while (item.Count < max_columncount)
				{
					item.Add(string.Empty);
				}
			}
			// Stored as a set value, so after a load ColumnCount no longer follows the width of
			// row 0.
			this._ColumnCount = max_columncount;
			this._Cells = cells;
		}
		/// <summary>コンストラクタで指定した CSV ファイルから最大行数を特定し読み込みます。</summary>
		public void Load(string path, int max_row_count, int max_column_count)
		{
			this._FileName = path;
			List<List<string>> cells = new List<List<string>>();
			// Any negative column limit becomes -1, which the parser and the padding below treat
			// as no limit.
			if (max_column_count < 0) max_column_count = -1;
			string text = File.ReadAllText(path, _Encoding);
			if (string.IsNullOrEmpty(text)) return;

			// A max_row_count of int.MinValue reads every row. Any other value stops after that
			// many rows, and 0 or below still yields one row, because the check comes after the
			// first row is added.
			cells = this._AnalysisRowText(text, max_row_count, max_column_count);

			// 最大列数を特定する
			if (max_column_count == -1)
			{
				int absolute_max_columncount = 0;
				foreach (List<string> item in cells)
				{
					absolute_max_columncount = Math.Max(absolute_max_columncount, item.Count);
				}
				max_column_count = absolute_max_columncount;
			}

			// 各行のリスト数を最大数に合わせる
			foreach (List<string> item in cells)
			{
				// With a column limit, the parser cuts rows to it and this loop pads them to it: a
				// limit of 2 turns a,b,c into [a, b] and x into [x, ""].
				while (item.Count < max_column_count)
				{
					item.Add(string.Empty);
				}
			}
			this._ColumnCount = max_column_count;
			this._Cells = cells;
		}
		/// <summary>行テキスト解析メソッドです。すべてを解析します。</summary>
		private List<List<string>> _AnalysisRowText(string row_text)
		{
			// Leading and trailing CR and LF of the whole text are removed first, so blank lines
			// at the end add no rows; a file holding only line breaks becomes one row with one
			// empty cell.
			row_text = row_text.Trim('\r', '\n');
			List<List<string>> result = new List<List<string>>();
			List<string> line = new List<string>();

			int pos = 0;
			int len = row_text.Length;
			int quote_end = 0;
			string cell = LocalizedStrings.Blank;

			while (true)
			{
				// Spaces and tabs before a cell are skipped, so a quote after ", " still opens a
				// quoted cell.
				while (pos < len && (row_text[pos] == ' ' || row_text[pos] == '\t'))
					pos++;

				if (pos < len && row_text[pos] == '"')
				{
					quote_end = pos;
					while (true)
					{
						// The search for the closing quote runs across line breaks, so a quoted
						// cell may hold newlines. A quote followed by another quote is an escaped
						// pair and is stepped over; a quote with no closing partner throws
						// ApplicationException.
						quote_end = row_text.IndexOf('"', quote_end + 1);
						if (quote_end < 0)
							throw new ApplicationException(LocalizedStrings.QuotatiionErrorMessage);
						if (quote_end + 1 == len || row_text[quote_end + 1] != '"')
							break;
						quote_end++;
					}

					cell = row_text.Substring(pos, quote_end - pos + 1);
					// In the text a,"b""c" the quoted span is "b""c"; its outer quotes are cut and
					// the doubled quote collapses, giving b"c.
					cell = cell.Substring(1, cell.Length - 2).Replace(@"""""", @"""");
					// Any characters between the closing quote and the next comma or LF are
					// skipped and lost.
					quote_end++;
					// skip to comma or lf
					while (quote_end < len && row_text[quote_end] != ',' && row_text[quote_end] != '\n')
						quote_end++;
				}
				else
				{
					quote_end = pos;
					while (quote_end < len && (row_text[quote_end] != ',' && row_text[quote_end] != '\n'))
						quote_end++;
					cell = row_text.Substring(pos, quote_end - pos);
					// An unquoted cell runs to the next comma or LF; TrimEnd removes trailing
					// spaces and the CR left by CRLF line endings.
					cell = cell.TrimEnd();
				}

				// Every cell, quoted ones included, is trimmed of CR, LF and surrounding
				// whitespace, so a quoted " a " is stored as a.
				line.Add(cell.Trim('\r', '\n').Trim());
				// A row ends at LF or at the end of the text; a line ending in a comma, such as a,
				// gives the row a final empty cell, [a, ""].
				if (quote_end >= len || row_text[quote_end] == '\n')
				{
					// end of line
					result.Add(line);
					// The capacity of the next row is sized from the number of cells in the
					// previous row.
					line = new List<string>(line.Count);
					// Break out of loop if EOL after a lone comma
					if (quote_end >= len)
						break;
				}
				// Moves past the comma or LF that ended the cell.
				pos = quote_end + 1;
			}

			return result;
		}
		/// <summary>行テキスト解析メソッドです。特定の行まで解析します。</summary>
		private List<List<string>> _AnalysisRowText(string row_text, int max_row_count, int max_column_count)
		{
			// Parses the same way as the full overload above, with row and column limits added.
			row_text = row_text.Trim('\r', '\n');
			List<List<string>> result = new List<List<string>>();
			List<string> line = new List<string>();

			int pos = 0;
			int len = row_text.Length;
			int quote_end = 0;
			string cell = LocalizedStrings.Blank;

			while (true)
			{
				while (pos < len && (row_text[pos] == ' ' || row_text[pos] == '\t'))
					pos++;

				if (pos < len && row_text[pos] == '"')
				{
					quote_end = pos;
					while (true)
					{
						quote_end = row_text.IndexOf('"', quote_end + 1);
						if (quote_end < 0)
							throw new ApplicationException(LocalizedStrings.QuotatiionErrorMessage);
						if (quote_end + 1 == len || row_text[quote_end + 1] != '"')
							break;
						quote_end++;
					}

					cell = row_text.Substring(pos, quote_end - pos + 1);
					cell = cell.Substring(1, cell.Length - 2).Replace(@"""""", @"""");
					quote_end++;
					// skip to comma or lf
					while (quote_end < len && row_text[quote_end] != ',' && row_text[quote_end] != '\n')
						quote_end++;
				}
				else
				{
					quote_end = pos;
					while (quote_end < len && (row_text[quote_end] != ',' && row_text[quote_end] != '\n'))
						quote_end++;
					cell = row_text.Substring(pos, quote_end - pos);
					cell = cell.TrimEnd();
				}

				if (max_column_count < 0)
					line.Add(cell.Trim('\r', '\n').Trim());
				else
				{
					// Cells beyond max_column_count are still parsed, so the positions stay in
					// step, but they are not stored.
					if (line.Count < max_column_count)
						line.Add(cell.Trim('\r', '\n').Trim());
				}

				if (quote_end >= len || row_text[quote_end] == '\n')
				{
					// end of line
					result.Add(line);

					// The row limit is checked right after each completed row is added, so
					// max_row_count 3 stops after the third row and leaves the rest of the text
					// unread.
					if (max_row_count != int.MinValue && max_row_count <= result.Count)
						break;

					line = new List<string>(line.Count);
					// Break out of loop if EOL after a lone comma
					if (quote_end >= len)
						break;
				}
				pos = quote_end + 1;
			}

			return result;
		}

		/// <summary>ファイルを書き出します。</summary>
		/// <param name="path">ファイルパス</param>
		public void Save(string path, bool is_append, Encoding encoding)
		{
			// With is_append true, all rows, row 0 included, are added after whatever the file
			// already holds.
			using (StreamWriter writer = new StreamWriter(path, is_append, encoding))
			{
				foreach (List<string> row in this._Cells)
				{
					StringBuilder sb = new StringBuilder();
					for (int i = 0; i < row.Count; i++)
					{
						if (i != 0) sb.Append(',');
						// Null and empty cells are written as nothing between the commas.
						if (!string.IsNullOrEmpty(row[i]))
						{
							// Cells that contain a comma, a quote or a line break are quoted.
							if (row[i].Contains(',') || row[i].Contains('"') || row[i].Contains('\n') || row[i].Contains('\r'))
								sb.AppendFormat(LocalizedStrings.DoubleQuotation, row[i].Replace("\"", "\"\""));
							else
								sb.Append(row[i]);
						}
					}
					// Each row ends with the writer's line break; leading or trailing spaces in an
					// unquoted cell are written as they are, and a later Load trims them.
					writer.WriteLine(sb.ToString());
				}
			}
		}
		/// <summary>ファイルを書き出します。コンストラクタにてCSVを読み込んでいない場合は何もしません。</summary>
		public void Save()
		{
			if (!string.IsNullOrEmpty(this._FileName)) this.Save(this._FileName);
		}
		/// <summary>ファイルを書き出します。</summary>
		/// <param name="path">ファイルパス</param>
		public void Save(string path)
		{
			this.Save(path, false, this._Encoding);
		}
		/// <summary>ファイルを書き出します。</summary>
		/// <param name="path">ファイルパス</param>
		/// <param name="encoding">CSV ファイルのエンコーディング</param>
		public void Save(string path, Encoding encoding)
		{
			this.Save(path, false, encoding);
		}
		/// <summary>最後の行の末尾にファイルを追加書き出します。</summary>
		/// <param name="path">ファイルパス</param>
		public void SaveAppend(string path)
		{
			this.Save(path, true, this._Encoding);
		}
		/// <summary>最後の行の末尾にファイルを追加書き出します。</summary>
		/// <param name="path">ファイルパス</param>
		/// <param name="encoding">CSV ファイルのエンコーディング</param>
		public void SaveAppend(string path, Encoding encoding)
		{
			this.Save(path, true, encoding);
		}

		/// <summary>行を追加します。</summary>
		/// <param name="cells">CSV の 1 行分の列</param>
		public void AddRow(params object[] cells)
		{
			// Rows cannot be added once the sized constructor has fixed the shape.
			if (_RowCount != -1) throw new Exception(LocalizedStrings.AddEditRowImpossibleMessage);
			List<string> row = new List<string>();
			if (cells.Length != 0)
			{
				// Each value is converted with ToString, and null becomes LocalizedStrings.Blank.
				// Short rows are padded to ColumnCount, while rows longer than ColumnCount are
				// kept as given.
				foreach (object o in cells)
					row.Add(o != null ? o.ToString() : LocalizedStrings.Blank);
				while (row.Count < this.ColumnCount)
					row.Add(LocalizedStrings.Blank);
			}
			else
			{
				// With no values, a row of blanks as wide as ColumnCount is added; with no rows
				// and no set column count this is an empty row.
				if (this._ColumnCount == -1)
				{
					for (int i = 0; i < this.ColumnCount; i++)
						row.Add(LocalizedStrings.Blank);
				}
				else
				{
					for (int i = 0; i < this._ColumnCount; i++)
						row.Add(LocalizedStrings.Blank);
				}
			}
			this._Cells.Add(row);
		}
		/// <summary>特定の行を削除します。</summary>
		public void RemoveRow(int index)
		{
			this._Cells.RemoveAt(index);
		}
		/// <summary>特定の行の範囲を削除します。開始インデックスと削除数を指定して範囲を指定します。</summary>
		public void RemoveRows(int start, int count)
		{
			// The same index is removed count times because later rows shift up: start 2 with
			// count 3 removes the original rows 2, 3 and 4. If the end is passed, RemoveAt throws,
			// and the rows already removed stay removed.
			while (count > 0)
			{
				this.RemoveRow(start);
				count--;
			}
		}
		/// <summary>列を追加します。</summary>
		public void AddColumn()
		{
			if (this._RowCount != -1) throw new Exception(LocalizedStrings.AddEditRowImpossibleMessage);
			// Appends a blank cell to every row; ColumnCount shows the new width only when no
			// column count has been set.
			foreach (List<string> item in this._Cells)
			{
				item.Add(LocalizedStrings.Blank);
			}
		}

		/// <summary>DataTable を CSV ファイルに書き出します クラスメソッドです。</summary>
		/// <param name="path">CSV ファイルのパス</param>
		/// <param name="table">CSV に書き出す DataTable</param>
		public static void WriteTable(string path, DataTable table)
		{
			// Uses the default encoding rather than an instance one, and writes data rows only,
			// with no row of column names.
			using (StreamWriter writer = new StreamWriter(path, false, Encoding.GetEncoding(DevelopCenter.InnerExchangeTextCharcode)))
			{
				foreach (DataRow item in table.Rows)
				{
					StringBuilder sb = new StringBuilder();
					for (int i = 0; i < item.ItemArray.Length; i++)
					{
						if (i != 0) sb.Append(',');
						// Every value goes through LocalizedStrings.DoubleQuotation with its inner
						// quotes doubled, whatever its content.
						sb.AppendFormat(LocalizedStrings.DoubleQuotation, item[i].ToString().Replace("\"", "\"\""));
					}
					writer.WriteLine(sb.ToString());
				}
			}
		}
		/// <summary>DataTable に CSV ファイルのデータを入力します クラスメソッドです。</summary>
		/// <param name="path">CSV ファイルのパス</param>
		/// <param name="source">ソースにしている DataTable</param>
		public static void ReadTable(string path, ref DataTable source)
		{
			// Loads with the default encoding and copies every row, row 0 included, into new rows
			// of source. source needs at least ColumnCount columns whose types accept the string
			// values.
			CSVFile csv = new CSVFile(path);
			for (int i = 0; i < csv.RowCount; i++)
			{
				DataRow row = source.NewRow();
				for (int j = 0; j < csv.ColumnCount; j++)
					row[j] = csv[i][j];
				source.Rows.Add(row);
			}
		}
		/// <summary>指定した列からテキストを生成し返します。区切り文字( , ) は付きません。</summary>
		public List<string> GetColumnValues(int index)
		{
			List<string> values = new List<string>();
			for (int i = 0; i < this._Cells.Count; i++)
			{
				// Row 0 is included, so with a header the first value is the header text.
				values.Add(this._Cells[i][index]);
			}
			return values;
		}
		/// <summary>指定した列から日時型の値を生成し返します。</summary>
		public List<DateTime> GetColumnDateTimes(int index)
		{
			List<DateTime> values = new List<DateTime>();
			for (int i = 0; i < this._Cells.Count; i++)
			{
				DateTime dt;
				// TryParse uses the current culture. Cells that do not parse, such as a header,
				// become DateTime.MinValue, which keeps one value per row.
				if (DateTime.TryParse(this._Cells[i][index], out dt))
					values.Add(dt);
				else
					values.Add(DateTime.MinValue);
			}
			return values;
		}
		/// <summary>指定した見出しから列のテキストを生成し返します。区切り文字( , ) は付きません。</summary>
		public List<string> GetColumnValues(string header)
		{
			List<string> values = new List<string>();
			int n;
			n = this.GetColumnIndex(header);
			// An unknown header gives an empty list; otherwise the header text itself is the first
			// element.
			if (n == -1) return values;
			for (int i = 0; i < _Cells.Count; i++)
			{
				values.Add(_Cells[i][n]);
			}
			return values;
		}
		/// <summary>すべてのセルの文字列を置換します。</summary>
		public void Replace(string from, string to)
		{
			// from must be a non-empty string: String.Replace rejects an empty or null value, and
			// Contains would match an empty one in every cell.
			for (int i = 0; i < this.ColumnCount; i++)
				for (int j = 0; j < this.RowCount; j++)
					if (this._Cells[j][i].Contains(from)) this._Cells[j][i] = this._Cells[j][i].Replace(from, to);
		}
		/// <summary>指定した見出しの列番号を返します。</summary>
		public int GetColumnIndex(string header)
		{
			int n = -1;
			for (int j = 0; j < this.ColumnCount; j++)
			{
				// Only the first match is returned; GetColumnIndexes returns every match when
				// headers repeat.
				if (_Cells[0][j] == header)
				{
					n = j;
					break;
				}
			}
			return n;
		}
		/// <summary>指定した見出しの列を探し番号を返します。</summary>
		public List<int> GetColumnIndexes(string header)
		{
			List<int> values = new List<int>();
			for (int j = 0; j < this.ColumnCount; j++)
			{
				if (_Cells[0][j] == header) values.Add(j);
			}
			return values;
		}
		/// <summary>指定した行のカンマ区切りテキストを返します。</summary>
		/// <param name="row_index">行のインデックス</param>
		public string GetCSVString(int row_index)
		{
			StringBuilder builder = new StringBuilder();
			List<string> arrayList = _Cells[row_index];
			for (int i = 0; i < arrayList.Count; i++)
			{
				if (i != 0) builder.Append(',');
				// Values are joined as stored, without the quoting that Save applies.
				builder.Append(arrayList[i]);
			}
			return builder.ToString();
		}
		/// <summary>指定したセルが存在するかどうかを判定します。</summary>
		public bool IsExistsCell(int row_index, int column_index)
		{
			if (row_index < 0) return false;
			if (column_index < 0) return false;
			if (row_index >= this.RowCount) return false;
			// Checks against RowCount and ColumnCount, not against the length of the individual
			// row.
			if (column_index >= this.ColumnCount) return false;
			return true;
		}
		/// <summary>カンマまたはダブルクォーテーションを含むテキストをダブルクォーテーションで囲みます。 クラスメソッドです。</summary>
		/// <param name="text">テキスト</param>
		public static string Escape(string text)
		{
			// Text shorter than two characters is returned as it is.
			if (text.Length < 2) return text;
			// Text that already starts and ends with a quote is assumed to be escaped. Its inner
			// quotes are not doubled.
			if (text[0] == '"' && text[text.Length - 1] == '"') return text;
			// For example, x"y becomes x""y and is then passed through
			// LocalizedStrings.DoubleQuotation; line breaks alone do not cause quoting here.
			if (text.Contains(',') || text.Contains('"'))
			{
				return string.Format(LocalizedStrings.DoubleQuotation, text.Replace("\"", "\"\""));
			}
			else
			{
				return text;
			}
		}
	}
}
