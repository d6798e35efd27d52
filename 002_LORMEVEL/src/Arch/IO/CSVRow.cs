/*
 * Gives typed, header-aware access to one row of a CSVFile without copying it: a CSVRow holds only
 * its parent file and a row index, and every read or write goes through the parent's Cells list.
 * The typed getters trim the cell text, check it with the matching Is* helper and then parse it.
 * Setters store ToString() text, or an empty string for null, and in non-strict mode they first
 * grow the row through the parent's AddColumn methods. Navigation methods return new views on the
 * same parent, so the parent and Index must both be set before any cell is touched.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Arch.IO
{
	public class CSVRow
	{
		/// <summary>
		/// Stays null when the parameterless constructor is used, so any cell access on such a row
		/// throws.
		/// </summary>
		private CSVFile parent_csv;
		/// <summary>
		/// Never checked against the parent's row count here; a bad value fails only when cells is
		/// first read.
		/// </summary>
		private int index;

		/// <summary>
		/// このオブジェクトが、参照する ARCH.CSVFile.CSVRow 内にある
		/// 配列のセルの内容を取得します
		/// </summary>
		private List<string> cells
		{
			get 
			{ 
				// The row list is looked up again on every access, so after rows are removed from
				// the parent the same index refers to whichever row has moved into that position.
				return this.parent_csv.Cells[this.index];
			}
		}

		/// <summary>
		/// 指定した列にあるセルの値を取得します
		/// </summary>
        /// <param name="column_index">0から始まる指定行の列</param>
		public object this[int column_index]
		{
			get { return this.Get(column_index); }
			// Writes through SetCell, so in non-strict mode assigning past the end grows the row
			// first.
			set { this.SetCell(column_index, value); }
		}

		/// <summary>
		/// ヘッダー名からセルの値を取得または設定します
		/// </summary>
		public object this[string column_name]
		{
			get { return this.Get(column_name); }
			set
			{
				// GetColumnIndex matches against the parent's first row and returns -1 when
				// nothing matches.
				int index = this.GetColumnIndex(column_name);
				// In non-strict mode an unknown name is silently ignored; in strict mode the -1
				// reaches the list indexer, which throws ArgumentOutOfRangeException. This setter
				// never adds columns.
				if (index == -1 && !IsStrictMode) return; 
				if (value == null) this.cells[index] = string.Empty;
				else this.cells[index] = value.ToString();
			}
		}

		/// <summary>
		/// この CSV ファイルのセルの数を返します
		/// </summary>
		public CSVCellCollection Cells
		{
			get { return new CSVCellCollection(this); }
		}

		/// <summary>
		/// この CSV ファイルのセル数を取得します。
		/// </summary>
		public int CellCount
		{
			get {
				// A non-jagged row reports the parent's ColumnCount rather than its own length;
				// after Load pads rows of 3 and 5 cells, both report 5.
				if (!this.parent_csv.IsJaggedRows) return parent_csv.ColumnCount;
				return this.cells.Count; 
			}
		}

        /// <summary>
        /// 各行のカラム数を可変にするかを取得します
        /// </summary>
        bool IsJaggedRows
        {
            get
            {
                return parent_csv.IsJaggedRows;
            }
        }

		/// <summary>
		/// 厳密な型チェックを行うかを取得します
		/// </summary>
		bool IsStrictMode
		{
			get
			{
				return this.parent_csv.IsStrictMode;
			}
		}

        /// <summary>
        /// Arch.IO.CSVFile.CSVRow クラスの新しいインスタンスを初期化します。
        /// </summary>
        public CSVRow()
        {
        }
		/// <summary>
		/// Arch.IO.CSVFile.CSVRow クラスの新しいインスタンスを初期化します。
		/// </summary>
		/// <param name="csv">所属する Arch.IO.CSVFile</param>
		public CSVRow(CSVFile csv) {
			this.parent_csv = csv;
		}

        /// <summary>
        /// 行の値を CSV 文字列として返します
        /// </summary>
        /// <returns>CSV 文字列</returns>
		public override string ToString()
		{
			StringBuilder sb = new StringBuilder();
			var lst = this.cells;
			for (int i = 0; i < lst.Count; i++)
			{
				if (i != 0) sb.Append(',');
				string v = lst[i] ?? string.Empty;
				// Quotes a value containing a comma, quote, CR or LF and doubles inner quotes, so
				// a"b becomes "a""b"; cell contents are not trimmed here.
				if (v.IndexOfAny(new[] { ',', '"', '\r', '\n' }) >= 0) v = "\"" + v.Replace("\"", "\"\"") + "\"";
				sb.Append(v);
			}
			return sb.ToString();
		}

		private void RangeCheck(int column)
		{
			// Checks against CellCount rather than the list length, so in non-jagged mode the list
			// indexer can still throw when a row is shorter than ColumnCount.
			if (0 > column || column >= this.CellCount)
			{
				throw new ArgumentOutOfRangeException(string.Format("column が、0 未満または CellCount ({1}) を超えています \nColumn: {0}", column, this.CellCount));
			}
		}

		/// <summary>
		/// 指定した値が、型として有効かチェックします。
		/// </summary>
		public bool IsBoolean(object obj)
		{
			// Every Is* helper returns false for null and otherwise tests ToString() with the
			// framework TryParse of that type under the current culture.
			if (obj == null) return false;
			bool v;
			return bool.TryParse(obj.ToString(), out v);
		}

		/// <summary>
		/// 指定した値が、型として有効かチェックします。
		/// </summary>
		public bool IsDateTime(object obj)
		{
			if (obj == null) return false;
			DateTime v;
			return DateTime.TryParse(obj.ToString(), out v);
		}

		/// <summary>
		/// 指定した値が、型として有効かチェックします。
		/// </summary>
		public bool IsDecimal(object obj)
		{
			if (obj == null) return false;
			decimal d;
			return decimal.TryParse(obj.ToString(), out d);
		}

		/// <summary>
		/// 指定した値が、型として有効かチェックします。
		/// </summary>
		public bool IsDouble(object obj)
		{
			if (obj == null) return false;
			double v;
			return double.TryParse(obj.ToString(), out v);
		}

		/// <summary>
		/// 指定した値が、型として有効かチェックします。
		/// </summary>
		public bool IsInt32(object obj)
		{
			if (obj == null) return false;
			int v;
			return int.TryParse(obj.ToString(), out v);
		}

		/// <summary>
		/// 指定した値が、型として有効かチェックします。
		/// </summary>
		public bool IsInt64(object obj)
		{
			if (obj == null) return false;
			long v;
			return long.TryParse(obj.ToString(), out v);
		}

		/// <summary>
		/// 指定した値が、型として有効かチェックします。
		/// </summary>
		public bool IsTimeSpan(object obj)
		{
			if (obj == null) return false;
			TimeSpan v;
			return TimeSpan.TryParse(obj.ToString(), out v);
		}

		public string Get(int column)
		{
			// An unknown column name reaches here as -1 and throws ArgumentOutOfRangeException.
			this.RangeCheck(column);
			return this.cells[column].Trim();
		}

		public string Get(string column_name)
		{
			return Get(GetColumnIndex(column_name));
		}

		public string Get(int column, string default_value)
		{
			// Only -1, the not-found result of a name lookup, returns the default; any other
			// out-of-range index skips RangeCheck and throws from the list.
			if (column == -1) return default_value;
			string value = this.cells[column].Trim();
			// A cell holding only whitespace trims to empty and also yields the default.
			if (string.IsNullOrEmpty(value)) return default_value;
			return value;
		}

		public string Get(string column_name, string default_value)
		{
			return Get(GetColumnIndex(column_name), default_value);
		}

		public bool GetBoolean(int column)
		{
			string value = this.Get(column);
			// The message shows the column first and the row index second; the same layout is used
			// by every throwing getter below.
			if (string.IsNullOrEmpty(value)) throw new Exception(string.Format("[{0}, {1}] のセルはなにも入っていません。", column, index));
			if (IsBoolean(value)) return bool.Parse(value);
            throw new Exception(string.Format("[{0}, {1}] 値 {2} は Boolean 値として無効な値です。", column, index, value));
		}

		public bool GetBoolean(string column_name)
		{
			return GetBoolean(GetColumnIndex(column_name));
		}

		public bool GetBoolean(int column, bool default_value)
		{
			// Overloads that take a default never throw for empty or unparsable text, and an
			// unknown column name also gives the default.
			string value = this.Get(column, string.Empty);
			if (string.IsNullOrEmpty(value)) return default_value;
			if (IsBoolean(value)) return bool.Parse(value);
			return default_value;
		}

		public bool GetBoolean(string column_name, bool default_value)
		{
			return GetBoolean(GetColumnIndex(column_name), default_value);
		}


		public DateTime GetDateTime(int column)
		{
			string value = this.Get(column);
			if (string.IsNullOrEmpty(value)) throw new Exception(string.Format("[{0}, {1}] のセルはなにも入っていません。", column, index));
			if (IsDateTime(value)) return DateTime.Parse(value);
			throw new Exception(string.Format("[{0}, {1}] 値 {2} は DateTime 値として無効な値です。", column, index, value));
		}

		public DateTime GetDateTime(string column_name)
		{
			return GetDateTime(GetColumnIndex(column_name));
		}

		public DateTime GetDateTime(int column, DateTime default_value)
		{
			string value = this.Get(column, string.Empty);
			if (string.IsNullOrEmpty(value)) return default_value;
			if (IsDateTime(value)) return DateTime.Parse(value);
			return default_value;
		}

		public DateTime GetDateTime(string column_name, DateTime default_value)
		{
			return GetDateTime(GetColumnIndex(column_name), default_value);
		}



		public decimal GetDecimal(int column)
		{
			string value = this.Get(column);
			if (string.IsNullOrEmpty(value)) throw new Exception(string.Format("[{0}, {1}] のセルはなにも入っていません。", column, index));
			if (IsDecimal(value)) return decimal.Parse(value);
            throw new Exception(string.Format("[{0}, {1}] 値 {2} は Decimal 値として無効な値です。", column, index, value));
		}

		public decimal GetDecimal(string column_name)
		{
			return GetDecimal(GetColumnIndex(column_name));
		}

		public decimal GetDecimal(int column, decimal default_value)
		{
			string value = this.Get(column, string.Empty);
			if (string.IsNullOrEmpty(value)) return default_value;
			if (IsDecimal(value)) return decimal.Parse(value);
			return default_value;
		}

		public decimal GetDecimal(string column_name, decimal default_value)
		{
			return GetDecimal(GetColumnIndex(column_name), default_value);
		}

		public Double GetDouble(int column)
		{
			string value = this.Get(column);
			if (string.IsNullOrEmpty(value)) throw new Exception(string.Format("[{0}, {1}] のセルはなにも入っていません。", column, index));
			if (IsDouble(value)) return Double.Parse(value);
            throw new Exception(string.Format("[{0}, {1}] 値 {2} は Double 値として無効な値です。", column, index, value));
		}

		public Double GetDouble(string column_name)
		{
			return GetDouble(GetColumnIndex(column_name));
		}

		public Double GetDouble(int column, Double default_value)
		{
			string value = this.Get(column, string.Empty);
			if (string.IsNullOrEmpty(value)) return default_value;
			if (IsDouble(value)) return Double.Parse(value);
			return default_value;
		}

		public Double GetDouble(string column_name, Double default_value)
		{
			return GetDouble(GetColumnIndex(column_name), default_value);
		}

		public float GetFloat(int column)
		{
			string value = this.Get(column);
			if (string.IsNullOrEmpty(value)) throw new Exception(string.Format("[{0}, {1}] のセルはなにも入っていません。", column, index));
			// The check uses the double parser, so the text is tested as a double before
			// float.Parse converts it.
			if (IsDouble(value)) return float.Parse(value);
            throw new Exception(string.Format("[{0}, {1}] 値 {2} は Double 値として無効な値です。", column, index, value));
		}

		public float GetFloat(string column_name)
		{
			return GetFloat(GetColumnIndex(column_name));
		}
		
		public float GetFloat(int column, float default_value)
		{
			string value = this.Get(column, string.Empty);
			if (string.IsNullOrEmpty(value)) return default_value;
			if (IsDouble(value)) return float.Parse(value);
			return default_value;
		}

		public float GetFloat(string column_name, float default_value)
		{
			return GetFloat(GetColumnIndex(column_name), default_value);
		}

		public int GetInt32(int column)
		{
			string value = this.Get(column);
			if (string.IsNullOrEmpty(value)) throw new Exception(string.Format("[{0}, {1}] のセルはなにも入っていません。", column, index));
			if (IsInt32(value)) return int.Parse(value);
            throw new Exception(string.Format("[{0}, {1}] 値 {2} は Int32 値として無効な値です。", column, index, value));
		}

		public int GetInt32(string column_name)
		{
			return GetInt32(GetColumnIndex(column_name));
		}

		public int GetInt32(int column, int default_value)
		{
			string value = this.Get(column, string.Empty);
			if (string.IsNullOrEmpty(value)) return default_value;
			if (IsInt32(value)) return int.Parse(value);
			return default_value;
		}

		public int GetInt32(string column_name, int default_value)
		{
			return GetInt32(GetColumnIndex(column_name), default_value);
		}

		public long GetInt64(int column)
		{
			string value = this.Get(column);
			if (string.IsNullOrEmpty(value)) throw new Exception(string.Format("[{0}, {1}] のセルはなにも入っていません。", column, index));
			if (IsInt64(value)) return long.Parse(value);
            throw new Exception(string.Format("[{0}, {1}] 値 {2} は Int64 値として無効な値です。", column, index, value));
		}

		public long GetInt64(string column_name)
		{
			return GetInt64(GetColumnIndex(column_name));
		}

		public long GetInt64(int column, long default_value)
		{
			string value = this.Get(column, string.Empty);
			if (string.IsNullOrEmpty(value)) return default_value;
			if (IsInt64(value)) return long.Parse(value);
			return default_value;
		}

		public long GetInt64(string column_name, long default_value)
		{
			return GetInt64(GetColumnIndex(column_name), default_value);
		}

		public TimeSpan GetTimeSpan(int column)
		{
			string value = this.Get(column);
			if (string.IsNullOrEmpty(value)) throw new Exception(string.Format("[{0}, {1}] のセルはなにも入っていません。", column, index));
			if (IsTimeSpan(value)) return TimeSpan.Parse(value);
			throw new Exception(string.Format("[{0}, {1}] 値 {2} は TimeSpan 値として無効な値です。", column, index, value));
		}

		/// <summary>
		/// TimeSpan値を取得する
		/// </summary>
		public TimeSpan GetTimeSpan(string column_name)
		{
			return GetTimeSpan(GetColumnIndex(column_name));
		}

		public TimeSpan GetTimeSpan(int column, TimeSpan default_value)
		{
			string value = this.Get(column, string.Empty);
			if (string.IsNullOrEmpty(value)) return default_value;
			if (IsTimeSpan(value)) return TimeSpan.Parse(value);
			return default_value;
		}

		public TimeSpan GetTimeSpan(string column_name, TimeSpan default_value)
		{
			return GetTimeSpan(GetColumnIndex(column_name), default_value);
		}

		/// <summary>
		/// 新しい列を、行の末尾に追加します
		/// </summary>
		/// <param name="cells">追加する列の値</param>
		public void Add(params object[] cells)
		{
			// With no arguments one empty column is still added.
			if (cells.Length == 0)
			{
				AddColumn();
				return;
			}
			foreach (object b in cells) 
			{
				// In non-jagged mode each added column extends every row of the parent, but only
				// this row receives the value. The parent throws here if it was built with
				// explicit row and column counts.
				AddColumn();
				SetCell(CellCount - 1, b);
			}
		}

		/// <summary>
		/// この CSV ファイルに、指定した数の 列を追加します
		/// </summary>
		/// <param name="count">追加する列の数</param>
		public void Add(int count)
		{
			// Zero or a negative count adds nothing.
			for (int i = 0; i < count; i++)
			{
				this.AddColumn();
			}
		}

		/// <summary>
		/// このファイルに新しい列を「指定した行」に追加します。
		/// 既にcellsがあるCSVRowでは、利用できません。
		/// </summary>
		private void AddColumn()
		{
            // Jagged files grow only this row; otherwise every row grows. The parent throws if the
            // chosen overload does not match its IsJaggedRows setting.
            if (IsJaggedRows)
            {
                parent_csv.AddColumn(index);
                return;
            }
			parent_csv.AddColumn();
		}

        /// <summary>
        /// 指定した値の列の列が存在するかを調べます
        /// </summary>
        /// <param name="column_name">ヘッダーの値</param>
        /// <returns>存在する場合、true を返します</returns>
        public bool Exists(string column_name)
        {
            // Searches the parent's first row, whatever row this object points at.
            return !(this.parent_csv.GetColumnIndex(column_name) == -1);
        }

        /// <summary>
        /// 指定したヘッダーの値の列番号を調べます
        /// </summary>
        /// <param name="column_name">ヘッダーの値</param>
        /// <returns>見つかった場合列の序数。見つからなかった場合 -1 が帰る</returns>
        public int GetColumnIndex(string column_name)
        {
            return this.parent_csv.GetColumnIndex(column_name);
        }
		/// <summary>
		/// 指定したヘッダーの値の列番号を調べます
		/// </summary>
		/// <param name="header">ヘッダーの値</param>
		/// <returns>見つかった列の序数一覧</returns>
		public List<int> GetColumnIndexes(string header)
		{
			return this.parent_csv.GetColumnIndexes(header);
		}

		/// <summary>
		/// 前の行を返します
		/// </summary>
		public CSVRow Previous()
		{
			// Returns null at the boundary instead of throwing; the new view shares the same
			// parent.
			if (index - 1 < 0) return null;
			return new CSVRow(this.parent_csv) { Index = this.index - 1 };
		}

		/// <summary>
		/// 次の行を返します
		/// </summary>
		public CSVRow Next()
		{
			// The bound is the parent's current RowCount, read at call time.
			if (index + 1 >= this.parent_csv.RowCount) return null;
			return new CSVRow(this.parent_csv) { Index = this.index + 1 };
		}

		/// <summary>
		/// この行を、指定した値で置き換えます
		/// </summary>
		/// <param name="cells">値</param>
		[Obsolete("Set を使用してください。")]
		public void SetCells(params object[] cells)
		{
			this.Set(cells);
		}

		/// <summary>
		/// この行を、指定した値で置き換えます
		/// </summary>
		/// <param name="cells">値</param>
		public void Set(params object[] cells)
		{
			if (cells.Length == 0) return;
			// Strict mode rejects more values than CellCount; non-strict mode lets SetCell grow
			// the row instead. Fewer values leave the rest unchanged: with CellCount 3,
			// Set("a","b") writes only columns 0 and 1.
			if (this.CellCount < cells.Length && IsStrictMode) throw new ArgumentOutOfRangeException(string.Format("CellCount( {0} ) より、引数で与えられた数( {1} )のほうが多いです。引数: {2}", this.CellCount, cells.Length, string.Join(",", cells)));
			int i = 0;
			foreach (object b in cells) this.SetCell(i++, b);
		}

		/// <summary>
		/// 指定した列の値を設定します
		/// </summary>
		/// <param name="column">列数</param>
		/// <param name="value">値</param>
		private void SetCell(int column, object value)
		{
			// 新しいカラムをセット
			if (!IsStrictMode)
			{
				// The length is taken before the loop because each AddColumn call lengthens the
				// list; for a 2-cell row and column 4, 4 + 1 - 2 = 3 columns are added.
				int m = this.cells.Count;
				for (int l = 0; l < column + 1 - m; l++)
				{
					this.AddColumn();
				}
			}
			// Still runs after growth, so strict mode throws for any column at or past CellCount.
			RangeCheck(column);
			if (value == null)
			{
				// Null is stored as an empty string, which Save writes as an empty field.
				this.cells[column] = string.Empty;
			}
			else
			{
				this.cells[column] = value.ToString();
			}
		}

		/// <summary>
		/// 相対位置での行を返します
		/// </summary>
		/// <param name="offset">オフセット</param>
		public CSVRow Relative(int offset)
		{
			// Bounds use the parent's current RowCount; an offset of 0 returns a new view of the
			// same row.
			if (index + offset < 0 || index + offset >= this.parent_csv.RowCount) return null;
			return new CSVRow(this.parent_csv) { Index = this.index + offset };
		}

		/// <summary>
		/// 指定したオフセットでの行を返します
		/// </summary>
		/// <param name="index">オフセット</param>
		public CSVRow Absolute(int index)
		{
			if (index < 0 || index >= this.parent_csv.RowCount) return null;
			// The parameter shadows the index field, so this is the target row number rather than
			// an offset.
			return new CSVRow(this.parent_csv) { Index = index };
		}

		/// <summary>
		/// 行番号を取得または設定します
		/// </summary>
		public int Index
		{
			get { return this.index; }
			// Not validated; Absolute and Relative check bounds before setting it, but a direct
			// assignment can leave an invalid index.
			set { this.index = value; }
		}
	}

}
