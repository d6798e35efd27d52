using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Data;
using System.Linq;

namespace Arch.IO
{
	/// <summary>
	/// CSVファイルを読み込み、操作するクラス
	/// </summary>
	public class CSVFile
	{
		/// <summary>
		/// -1 means no column count has been set. ColumnCount then falls back to the width of the
		/// first row.
		/// </summary>
		private int default_column_count = -1;	// AddRowで自動的に追加するカラムの数
		/// <summary>
		/// Any value other than -1 blocks AddRow and AddColumn. Only the (rows, columns)
		/// constructor sets it.
		/// </summary>
		private int default_row_count = -1;		// 既に値がある場合、それは無視される
		private string file_name;
		/// <summary>
		/// This is the default for both Load and Save, so a file is read back with the encoding it
		/// was written in unless one is passed explicitly.
		/// </summary>
		private Encoding encoding = Encoding.GetEncoding("Shift_JIS");
		private bool is_remove_last_empty_line;
		private List<List<string>> cells = new List<List<string>>();

		private int header_row_count;	// ヘッダーが 1 行を越える可能性がある場合に使用する変数

        private bool isJaggedRows;
		private bool isStrictMode = true;

		/// <summary>
		/// 保存時のエンコードを取得/設定します。デフォルトは shift_jis です。
		/// </summary>
		public Encoding Encoding
		{
			get { return this.encoding; }
			set { this.encoding = value; }
		}

		/// <summary>
		/// ファイル名を取得します。
		/// </summary>
		public string FileName
		{
			get { return this.file_name; }
		}

		/// <summary>
		/// ファイルの最後に改行しかない行をリストから削除するかを取得/設定します
		/// </summary>
		public bool IsRemoveLastEmptyLine
		{
			get { return this.is_remove_last_empty_line; }
			set { this.is_remove_last_empty_line = value; }
		}

		/// <summary>
		/// セルを取得します。
		/// </summary>
		public List<List<string>> Cells
		{
			get { return this.cells; }
		}

		/// <summary>
		/// セルを取得します。
		/// </summary>
		public List<string> this[int row]
		{
			get {
				if(0 > row || row >= this.cells.Count) {
					throw new ArgumentOutOfRangeException(string.Format("row が、0 未満または Cells の総数 ({1}) を超えています \nrow: {0}", row, this.cells.Count));
				}
				return this.cells[row]; 
			}
		}

		/// <summary>
		/// ARCH.CSVFile.CSVRow の配列を取得します
		/// </summary>
		public CSVRowCollection Rows
		{
			get { return new CSVRowCollection(this); }
		}

		/// <summary>
		/// ヘッダー行です
		/// </summary>
		[Obsolete("Rows.Add で行を追加後、row.Addしてください。")]
		public CSVRow Header
		{
			get { return (new CSVRowCollection(this)).GetRow(0); }
		}

		/// <summary>
		/// 行ごとのカラムの数を取得または設定します。
		/// </summary>
		public int ColumnCount
		{
			// A set value takes priority over the loaded data. Load stores the widest row here, so
			// after loading this is the padded width.
			get {
				if (default_column_count != -1) return default_column_count;			// 設定された値があればそれを返す
                if (this.cells.Count == 0) return 0;	// ファイルが空	
				return cells[0].Count;					// ファイルから読み込んだ内容から判別する
			}
			set {
				default_column_count = value;
			}
		}

		/// <summary>
		/// 列の取得
		/// </summary>
		public List<string> this[string name]
		{
			// Returns the column's values without the header row. If the name is not found, an
			// empty list is returned.
			get
			{
				List<string> names = new List<string>();
				int index = -1;
				for (int i = 0; i<this.ColumnCount;i++ )
				{
					if (this.cells[0][i] == name) 
					{
						index = i;
						break;
					}
				}
				if (index == -1) return names;

				// Starts at 1 to skip the header row. The header is always taken to be exactly one
				// row, whatever HeaderRowCount says.
				for (int i = 1; i < this.cells.Count; i++ )
				{
					names.Add(this.cells[i][index]);
				}

				return names;
			}
		}

		/// <summary>
		/// ファイルの行数を取得します。
		/// </summary>
		public int RowCount
		{
			get { return this.cells.Count; }
		}

		/// <summary>
		/// ヘッダーの行数を設定します
		/// </summary>
		public int HeaderRowCount
		{
			get { return this.header_row_count; }
			set { this.header_row_count = value; }
		}

		/// <summary>
		/// この CSV ファイルの 1 行目を返します
		/// </summary>
		public CSVRow FirstRow
		{
			get
			{
				if (this.RowCount == 0) return null;
				return this.Rows[0];
			}
		}

		/// <summary>
		/// この CSV ファイルの 最終行を返します
		/// </summary>
		public CSVRow LastRow
		{
			get
			{
				// This is the same as RowCount == 0. It returns null on an empty file instead of
				// throwing.
				if (this.RowCount-1 < 0) return null;
				return this.Rows[this.RowCount - 1];
			}
		}

        /// <summary>
        /// 各行のカラム数を可変にするかを取得または設定します
        /// </summary>
        public bool IsJaggedRows
        {
            get
            {
                return isJaggedRows;
            }
            set
            {
                isJaggedRows = value;
            }
        }
		/// <summary>
		/// 厳密な型チェックを行うかを取得または設定します
		/// </summary>
		public bool IsStrictMode
		{
			get
			{
				return this.isStrictMode;
			}
			set
			{
				this.isStrictMode = value;
			}
		}

        /// <summary>
        /// Arch.IO.CSVFile クラスの新しいインスタンスを初期化します。
        /// </summary>
        public CSVFile()
        {
            // Does nothing
        }
		/// <summary>
		/// Arch.IO.CSVFile クラスの新しいインスタンスを初期化します。
		/// </summary>
		/// <param name="encoding">保存時のエンコードを指定します</param>
		public CSVFile(Encoding encoding)
		{
			this.encoding = encoding;
		}

		/// <summary>
		/// Arch.IO.CSVFile クラスの新しいインスタンスを初期化します。
		/// </summary>
		/// <param name="path">読み込む CSV ファイルのファイルパス</param>
		public CSVFile(string path)
		{
			this.Load(path, false);
		}

		/// <summary>
		/// Arch.IO.CSVFile クラスの新しいインスタンスを初期化します。
		/// </summary>
		/// <param name="path">読み込む CSV ファイルのファイルパス</param>
		/// <param name="encoding">保存時のエンコードを指定します</param>
		public CSVFile(string path, Encoding encoding)
		{
			this.encoding = encoding;
			this.Load(path, false);
		}

		/// <summary>
		/// Arch.IO.CSVFile クラスの新しいインスタンスを初期化します。
		/// </summary>
		/// <param name="path">読み込む CSV ファイルのファイルパス</param>
		/// <param name="is_read_only">読み込み専用かを指定します</param>
		public CSVFile(string path, bool is_read_only)
		{
			this.Load(path, is_read_only);
		}

		/// <summary>
		/// Arch.IO.CSVFile クラスの新しいインスタンスを初期化します。
		/// </summary>
		/// <param name="path">読み込む CSV ファイルのファイルパス</param>
		/// <param name="is_read_only">読み込み専用かを指定します</param>
		/// <param name="encoding">保存時のエンコードを指定します</param>
		public CSVFile(string path, bool is_read_only, Encoding encoding)
		{
			this.encoding = encoding;
			this.Load(path, is_read_only);
		}

		/// <summary>
		/// Arch.IO.CSVFile クラスの新しいインスタンスを初期化します。
		/// </summary>
		/// <param name="table">読み込むデータベースのテーブル</param>
        public CSVFile(DataTable table)
		{
            // The first row holds the trimmed column names and each later row holds one DataRow.
            // DBNull becomes an empty string through ToString.
            List<List<string>> ret = new List<List<string>>();

			List<string> ary = new List<string>();
			for (int i = 0; i < table.Columns.Count; i++)
			{
				ary.Add(table.Columns[i].ColumnName.Trim());
			}
            ret.Add(ary);

			// A fresh list is allocated for each row because ret keeps the reference to the
			// previous one. Reusing it would alias every row.
			ary = new List<string>(ary.Count);

			foreach (DataRow dr in table.Rows)
			{
				for (int i = 0; i < dr.ItemArray.Length; i++)
				{
					string value = dr[i].ToString();
					// Null or empty values both become string.Empty, so every stored cell is
					// non-null.
					if (string.IsNullOrEmpty(value)) ary.Add(string.Empty);
					else ary.Add(value);
				}
                ret.Add(ary);
				ary = new List<string>(ary.Count);
			}
            this.cells = ret;
		}

        /// <summary>
        /// デフォルトの行数と列数を指定して、CSVFileを初期化する
        /// </summary>
        /// <param name="default_row_count">デフォルトの行数</param>
        /// <param name="default_column_count">デフォルトの列数</param>
        public CSVFile(int default_row_count, int default_column_count) {
            // This locks the shape of the grid: AddRow and AddColumn throw from here on, because
            // default_row_count is no longer -1.
            this.default_column_count = default_column_count;
            this.default_row_count = default_row_count;

            List<List<string>> ret = new List<List<string>>();

            for (int i = 0; i < default_row_count; i++) {
                List<string> ary = new List<string>();
                for (int i2 = 0; i2 < default_column_count; i2++) {
                    ary.Add(string.Empty);
                }
                ret.Add(ary);
            }
            cells = ret;
        }

		/// <summary>
		/// この CSVFile に CSV ファイルを読み込みます
		/// </summary>
		/// <param name="path">読み込む CSV ファイルのパス</param>
		/// <param name="is_read_only">ファイルへのアクセスを読み込みのみにするかを設定します</param>
		public void Load(string path, bool is_read_only = false)
		{
			// The path is recorded even if reading then fails or the file is empty, so a later
			// Save() writes back here.
			this.file_name = path;
			List<List<string>> ret = new List<List<string>>();
			string csv_string = string.Empty;
			if (is_read_only)
			{
				// FileShare.ReadWrite allows reading a file that another process has open for
				// writing.
				using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
				{
					using (StreamReader sr = new StreamReader(fs, this.encoding))
					{
						csv_string = sr.ReadToEnd();
					}
				}
			}
			else
			{
				csv_string = File.ReadAllText(path, this.encoding);
			}
			// For an empty file, cells and default_column_count stay as they were. The previous
			// contents are not cleared.
			if (string.IsNullOrEmpty(csv_string)) return;
			ret = Parse(csv_string);
			// The widest row wins. For example, with rows of 3, 5 and 4 cells, max is 5, and the
			// shorter rows are padded with empty strings to 5.
			int max = 0;
            foreach (List<string> item in ret)
            {
                max = Math.Max(max, item.Count);
            }
			
			// 各行列数が一定でない場合
			foreach (List<string> lstItem in ret)
			{
				while(lstItem.Count < max) lstItem.Add(string.Empty);
			}

			// Storing the width makes ColumnCount report the padded width even after rows are
			// removed.
			this.default_column_count = max;
			cells = ret;
		}

		/// <summary>
		/// csvを読み込みます
		/// </summary>
		/// <param name="path">csvファイルのパス</param>
		/// <param name="max_row_count">読み込む最大行数</param>
		/// <param name="max_column_count">読み込む最大列数</param>
		public void Load(string path, int max_row_count, int max_column_count)
		{
			this.file_name = path;
			List<List<string>> ret = new List<List<string>>();

			// Any negative value is turned into -1, meaning no column limit.
			if (max_column_count < 0) max_column_count = -1;

			string csv_string = File.ReadAllText(path, this.encoding);
			if (string.IsNullOrEmpty(csv_string)) return;
			ret = Parse(csv_string, max_row_count, max_column_count);
			// With no column limit, pad to the widest row as the other Load does. Otherwise every
			// row is padded to exactly max_column_count, even past the data.
			if (max_column_count == -1)
			{
				int max = 0;
				foreach (List<string> item in ret)
				{
					max = Math.Max(max, item.Count);
				}
				max_column_count = max;
			}

			// 各行列数が一定でない場合
			foreach (List<string> lstItem in ret)
			{
				while (lstItem.Count < max_column_count) lstItem.Add(string.Empty);
			}

			this.default_column_count = max_column_count;
			cells = ret;
		}

		/// <summary>
		/// CSVを解析してリストにして返す
		/// </summary>
		/// <param name="s">CSVの文字列</param>
		/// <returns>行のリスト</returns>
		List<List<string>> Parse(string s)
		{
			// Leading and trailing CR/LF are removed so that a final newline does not produce an
			// extra empty row.
			s = s.Trim(new char[] { '\r', '\n' });

			List<List<string>> ret = new List<List<string>>();
			List<string> row = new List<string>();
			int limit = s.Length;
			int i = 0;
			int j = 0;
			string cell = string.Empty;

			// CSVを1文字ずつ見ていく
			while(true) {
				// 現在位置から、空白文字、タブ以外の文字まで読み進める
				while (i < limit && (s[i] == ' ' || s[i] == '\t')) ++i;

				if(i < limit && s[i] == '"') {	// 現在位置が引用符で括られたセルだった場合
					j = i;		// 終了位置を一旦セットする
					while (true) {
						// A doubled quote ("") is an escaped quote inside the cell. It is skipped
						// over, and the search continues for the first quote that is not followed
						// by another.
						j = s.IndexOf('"', j + 1);		// 終了位置の後に引用符がないか探して、見つからなかった場合は例外を吐く
						if(j < 0) throw new ApplicationException("CSV形式が間違っています。引用符の数を確認してください。");
						if (j + 1 == limit || s[j + 1] != '"') break;	// 引用符がないか、見つかった場所が最後の場合はループ脱出
						++j;	// ループ脱出できなかった場合は最終位置だけ改めて設定してループを続行
					}

					cell = s.Substring(i, j - i + 1);				// セルを取得
					// This strips the outer quotes and unescapes "" to ". For example, "a""b"
					// gives a"b.
					cell = cell.Substring(1, cell.Length - 2).Replace("\"\"", "\"");	// 引用符の前後の文字列と、続けて引用符を使った引用符部分を削除して置き換え
					++j;  // カーソルを進めて

					// Any text between the closing quote and the next delimiter is dropped.
					// Because the search only stops at a quote, a quoted cell may contain commas
					// and newlines.
					for (; j < limit && s[j] != ',' && s[j] != '\n'; ++j) ;		// 次のコンマか改行が現れるまで移動する
				} else {						// 引用符に囲まれていない普通の文字だった場合
					j = i;

					for( ; j < limit && s[j] != ',' && s[j] != '\n'; ++j );		// 次のコンマか改行が出てくるまでループ
                    cell = s.Substring(i, j - i);								// セルを取得
                    cell = cell.TrimEnd();
                }

				// The trim also removes the \r left by CRLF line ends on unquoted cells. Because
				// Trim is applied to quoted cells too, their surrounding spaces are lost.
				row.Add(cell.Trim(new char[] { '\r', '\n' }).Trim());	// 切り取って、前後の改行とスペースを削除して保存
				// The row ends at a newline or at the end of the string. A comma only moves on to
				// the next cell.
				if (j >= limit || s[j] == '\n') {		// コンマ('')以外の場合
					ret.Add(row);									
                    row = new List<string>(row.Count);
					if(j >= limit) break;		// ファイル終端で終了
				}

				// This also skips the newline. The loop stops only through the break above once j
				// reaches limit.
				i = j + 1;	// コンマをとばす
			}
			return ret;
		}

		/// <summary>
		/// CSVを解析してリストにして返す
		/// </summary>
		/// <param name="s">CSVの文字列</param>
		/// <param name="max_row_count">読む行数</param>
		/// <param name="max_column_count">読むカラム数</param>
		/// <returns>行のリスト</returns>
		List<List<string>> Parse(string s, int max_row_count, int max_column_count)
		{
			s = s.Trim(new char[] { '\r', '\n' });

			List<List<string>> ret = new List<List<string>>();
			List<string> row = new List<string>();
			int limit = s.Length;
			int i = 0;
			int j = 0;
			string cell = string.Empty;

			while (true)
			{
				while (i < limit && (s[i] == ' ' || s[i] == '\t')) ++i;
				if (i < limit && s[i] == '"')
				{
					j = i;		// 終了位置を一旦セットする
					while (true)
					{
						j = s.IndexOf('"', j + 1);		// 終了位置の後に引用符がないか探して、見つからなかった場合は例外を吐く
						if (j < 0) throw new ApplicationException("CSV形式が間違っています。引用符の数を確認してください。");
						if (j + 1 == limit || s[j + 1] != '"') break;	// 引用符がないか、見つかった場所が最後の場合はループ脱出
						++j;	// ループ脱出できなかった場合は最終位置だけ改めて設定してループを続行
					}

					cell = s.Substring(i, j - i + 1);				// セルを取得
					cell = cell.Substring(1, cell.Length - 2).Replace("\"\"", "\"");	// 引用符の前後の文字列と、続けて引用符を使った引用符部分を削除して置き換え
					++j;  // カーソルを進めて

					for (; j < limit && s[j] != ',' && s[j] != '\n'; ++j) ;		// 次のコンマか改行が現れるまで移動する
				}
				else
				{						// 引用符に囲まれていない普通の文字だった場合
					j = i;

					for (; j < limit && s[j] != ',' && s[j] != '\n'; ++j) ;		// 次のコンマか改行が出てくるまでループ
					cell = s.Substring(i, j - i);								// セルを取得
					cell = cell.TrimEnd();
				}

				// Any negative max_column_count keeps every cell. Otherwise, cells past the limit
				// are still parsed so the cursor advances, but they are not stored.
				if (max_column_count <0)
				{
					row.Add(cell.Trim(new char[] { '\r', '\n' }).Trim());
				}
				else if (row.Count < max_column_count) // カラム数制限
				{
					row.Add(cell.Trim(new char[] { '\r', '\n' }).Trim());	// 切り取って、前後の改行とスペースを削除して保存
				}

				if (j >= limit || s[j] == '\n')
				{		// コンマ('')以外の場合
					ret.Add(row);
					// int.MinValue means no row limit. Any other value stops as soon as that many
					// rows are collected, so 0 or a negative value still keeps the first row.
					if (max_row_count != int.MinValue)
					{
						if (max_row_count <= ret.Count) break;			// 最大行数に達したら終了
					}

					// The row is only replaced after the limit check, so the row handed to ret is
					// never modified again.
					row = new List<string>(row.Count);
					if (j >= limit) break;		// ファイル終端で終了
				}

				i = j + 1;	// コンマをとばす
			}

			return ret;
		}
		

		/// <summary>
		/// 指定したエンコードを使用して、ファイルに CSV 文字列を保存します
		/// </summary>
		/// <param name="path">ファイルのパス</param>
		/// <param name="is_append">指定されたファイルが存在する場合、ファイルに追加するかを設定します</param>
		/// <param name="encoding">エンコードを設定します</param>
		public void Save(string path, bool is_append, Encoding encoding)
		{
			using (StreamWriter sw = new StreamWriter(path, is_append, encoding))
			{
				foreach (List<string> row_lists in this.cells)
				{
					StringBuilder row_string = new StringBuilder();
					for (int i = 0; i < row_lists.Count; i++)
					{
						string cell = row_lists[i];
						if (i != 0) row_string.Append(',');
						// Null or empty cells are written as nothing between the commas.
						if (!string.IsNullOrEmpty(cell))
						{
							// Commas, quotes and line breaks cause quoting.
							if ((cell.Contains(',')) || (cell.Contains("\"")) || (cell.Contains("\n")))
								row_string.AppendFormat("\"{0}\"", cell.Replace("\"", "\"\""));
							else
								row_string.Append(cell);
						}
					}
					sw.WriteLine(row_string.ToString());
				}
			}

		}

		/// <summary>
		/// ファイルを Load したパスへ保存します。
		/// </summary>
		public void Save()
		{
			// If there is no recorded path, nothing is saved and no exception is thrown.
			if (!string.IsNullOrEmpty(file_name)) this.Save(file_name);
		}


		/// <summary>
		/// ファイルパスを指定して、ファイルを保存します
		/// </summary>
		/// <param name="path">ファイルのパス</param>
		public void Save(string path)
		{
			this.Save(path, false, this.encoding);
		}

		/// <summary>
		/// ファイルパス とエンコードを指定して、ファイルを保存します
		/// </summary>
		/// <param name="path">ファイルのパス</param>
		/// <param name="encoding">エンコードを指定</param>
		public void Save(string path, Encoding encoding)
		{
			this.Save(path, false, encoding);
		}

        /// <summary>
        /// ファイルパスを指定して、ファイルに追加で保存を行います
        /// </summary>
        /// <param name="path">ファイルのパス</param>
        public void SaveAppend(string path)
        {
            this.Save(path, true, this.encoding);
        }

        /// <summary>
        /// ファイルパス とエンコードを指定して、ファイルに追加で保存を行います
        /// </summary>
        /// <param name="path">ファイルのパス</param>
        /// <param name="encoding">エンコードを指定</param>
        public void SaveAppend(string path, Encoding encoding)
        {
            this.Save(path, true, encoding);
        }

		/// <summary>
		/// 新しい行をこのファイルのデータの末尾に追加します。
		/// </summary>
		/// <param name="cells">追加する行のデータ</param>
		public void AddRow(params object[] cells)
        {
            // AddRow is blocked whenever the grid was created with a fixed row count, even if that
            // count was 0.
            if (default_row_count != -1) throw new Exception("AddRowメソッドは、指定された行数が0の場合のみ使用可能です。");

            List<string> row = new List<string>();
            if (cells.Length != 0)
            {
                foreach (object c in cells)
                {
                    // Null arguments are stored as empty strings, so later values keep their column.
                    row.Add( c != null ? c.ToString() : string.Empty );
                }

                // 各行列数が一定でない場合
                while (row.Count < default_column_count) row.Add(string.Empty);
            }
			else // 空欄データをセット
			{
				// With no set width and non-jagged rows, the width is copied from the first row. A
				// jagged file gets an empty row.
				if (default_column_count == -1)
				{
					if (!IsJaggedRows)
					{
						for (int i = 0; i < this.ColumnCount; i++)
						{
							row.Add(string.Empty);
						}
					}
				}
				else
				{
					for (int i = 0; i < default_column_count; i++)
					{
						row.Add(string.Empty);
					}
				}
			}

            this.cells.Add(row);
		}

		/// <summary>
		/// 指定したインデックスの行を削除します
		/// </summary>
		/// <param name="index">削除する行のインデックス</param>
		public void RemoveRow(int index)
		{
			this.cells.RemoveAt(index);
		}

		/// <summary>
		/// 指定したインデックス、行数の分だけ列を削除します
		/// </summary>
		/// <param name="start">削除を開始するインデックス</param>
		/// <param name="count">削除する行の数</param>
		public void RemoveRows(int start, int count)
		{
			// RemoveRow is called repeatedly at the same index because each removal shifts the
			// following rows down.
			for (; count > 0; count--) this.RemoveRow(start);
		}

		/// <summary>
		/// 新しい列をこのファイルの末尾に追加します
		/// 引数 cells を持つ CSVRow では利用できません。
		/// </summary>
		public void AddColumn()
		{
            if (default_row_count != -1) throw new Exception("AddColumnメソッドは、指定された行数が0の場合のみ使用可能です。");
            if (isJaggedRows) throw new Exception("ファイルの行を「可変」に設定している場合はAddColumnメソッドは使用できません。");
			foreach (List<string> row in this.cells)
			{
				row.Add(string.Empty);
			}
		}
		/// <summary>
		/// 新しい列をこのファイルの指定した行に追加します
		/// 引数 cells を持つ CSVRow では利用できません。
		/// </summary>
        public void AddColumn(int row_index)
        {
            if (default_row_count != -1) throw new Exception("AddColumnメソッドは、指定された行数が0の場合のみ使用可能です。");
            if (!isJaggedRows) throw new Exception("ファイルの行を「可変」に設定していない場合はAddColumn(int row_index)メソッドは使用できません。");
            cells[row_index].Add(string.Empty);
        }

		/// <summary>
		/// DataTable オブジェクトをファイルへ書き込みます
		/// </summary>
		/// <param name="path">書き込むファイルのパス</param>
		/// <param name="table">書き込む DataTable オブジェクト</param>
		public static void WriteTable(string path, DataTable table)
		{
			// This always writes Shift_JIS and ignores any encoding setting. Every value is
			// wrapped in quotes with embedded quotes doubled, and no header row is written.
			using (StreamWriter sw = new StreamWriter(path, false, Encoding.GetEncoding("Shift_JIS")))
			{
				foreach (DataRow dr in table.Rows)
				{
					StringBuilder ary = new StringBuilder();
					for (int i = 0; i < dr.ItemArray.Length; i++)
					{
						if (i != 0) ary.Append(',');
						ary.AppendFormat("\"{0}\"", dr[i].ToString().Replace("\"", "\"\""));
					}
					sw.WriteLine(ary.ToString());
				}
			}

		}

		/// <summary>
		/// ファイルの内容を DataTable に保存します
		/// </summary>
		/// <param name="path">読み込むファイルのパス</param>
		/// <param name="source">値を読み込む、初期化済みの DataTable オブジェクト</param>
		public static void ReadTable(string path, ref DataTable source)
		{
			// This loads with the Shift_JIS default. The header line is copied as a data row, and
			// the DataTable needs at least ColumnCount columns.
			CSVFile f = new CSVFile(path);
			for (int i = 0; i < f.RowCount; i++)
			{
				DataRow row = source.NewRow();
				for (int j = 0; j < f.ColumnCount; j++)
				{
					row[j] = f[i][j];
				}
				source.Rows.Add(row);
			}
		}

		/// <summary>
		/// 指定したカラムの値を配列に入れて返します。
		/// </summary>
		/// <param name="index">値を読み込むカラムを数値で指定</param>
		/// <returns>カラムの値をリスト化したもの</returns>
        public List<string> GetColumnValues(int index)
        {
            List<string> lst = new List<string>();
            // The header row is included as the first value, unlike the string indexer.
            for (int i = 0; i < this.cells.Count; i++)
            {
                lst.Add(this.cells[i][index]);
            }
            return lst;
        }

		/// <summary>
		/// 指定したカラムの値を配列に入れて返します。
		/// </summary>
		/// <param name="index">値を読み込むカラムを数値で指定</param>
		/// <returns>カラムの値をリスト化したもの</returns>
		public List<DateTime> GetColumnDateTimes(int index)
		{
			List<DateTime> lst = new List<DateTime>();
			DateTime d;
			for (int i = 0; i < this.cells.Count; i++)
			{
				// Cells that do not parse, including the header, become DateTime.MinValue, so the
				// list always has one entry per row.
				if (DateTime.TryParse(this.cells[i][index], out d))
				{
					lst.Add(d);
				}
				else
				{
					lst.Add(DateTime.MinValue);
				}
			}
			return lst;
		}

		/// <summary>
		/// 指定したカラムの値を配列に入れて返します。
		/// </summary>
		/// <param name="header">値を読み込むカラムをヘッダー名で指定</param>
		/// <returns>カラムの値をリスト化したもの</returns>
		public List<string> GetColumnValues(string header)
        {
            List<string> lst = new List<string>();
            // If the header is not found, an empty list is returned. Otherwise the header cell
            // itself is the first element.
            int index = GetColumnIndex(header);
			if (index == -1) return lst;
            for (int i = 0; i < this.cells.Count; i++)
            {
				lst.Add(this.cells[i][index]);
            }
            return lst;
        }

		/// <summary>
		/// 指定した値を置き換えます
		/// </summary>
		/// <param name="from">置き換え対象となる文字列</param>
		/// <param name="to">置き換え後の文字列</param>
        public void Replace(string from, string to)
        {
			// Only columns below ColumnCount are visited. In a jagged file, cells past that width
			// are left unchanged.
			for (int i = 0; i < this.ColumnCount; i++) for (int j = 0; j < this.RowCount; j++) if (this.cells[j][i].Contains(from)) this.cells[j][i] = this.cells[j][i].Replace(from, to);
        }


		/// <summary>
		/// 指定したヘッダーの値の列番号を調べます
		/// </summary>
		/// <param name="header">ヘッダーの値</param>
		/// <returns>見つかった場合列の序数。見つからなかった場合 -1</returns>
		public int GetColumnIndex(string header)
        {
			int index = -1;
			// The first row is taken to be the header, and the first match is used.
			// GetColumnIndexes returns every duplicate.
			for (int i = 0; i < this.ColumnCount; i++) if (this.cells[0][i] == header) { index = i; break; }
			return index;
        }
		public List<int> GetColumnIndexes(string header)
		{
			List<int> indexes = new List<int>();
			for (int i = 0; i < this.ColumnCount; i++) if (this.cells[0][i] == header) indexes.Add(i);
			return indexes;
		}

		/// <summary>
		///  指定したインデックスの行 から CSV形式 の文字列を取得します
		/// </summary>
		/// <param name="row_index">行のインデックス</param>
		/// <returns>CSV形式の文字列</returns>
        public string GetCSVString(int row_index)
        {
            // Cells are joined without quoting or escaping, unlike Save.
            StringBuilder sb = new StringBuilder();
            List<string> ary = cells[row_index];
            for (int i = 0; i < ary.Count; i++)
            {
                if (i != 0) sb.Append(',');
                sb.Append(ary[i]);
            }
            return sb.ToString();
        }

		/// <summary>
		/// 指定した位置のセルが存在するか調べます
		/// </summary>
		/// <param name="row_index">行</param>
		/// <param name="column_index">カラム</param>
		/// <returns>存在するなら true を返します</returns>
		public bool IsExistsCell(int row_index, int column_index)
		{
			if (row_index < 0) return false;
			if (column_index < 0) return false;
			if (row_index >= this.RowCount) return false;
			// Checks against ColumnCount, not against the width of this particular row, so a short
			// jagged row can pass the check.
			if (column_index >= this.ColumnCount) return false;
			return true;
		}

        public static string Escape(string text)
        {
            // Strings already wrapped in quotes are returned unchanged. Embedded quotes are
            // doubled.
            if (text.Length < 2) return text;
            if (text[0] == '"' && text[text.Length - 1] == '"') return text;

            if (text.Contains(',') || text.Contains("\""))
            {
                return string.Format("\"{0}\"", text.Replace("\"", "\"\""));
            }

            return text;
        }
	}
}
