/*
 * Presents one row of a CSVFile as a movable view. The object holds only the file and a row index,
 * and every access fetches that row's list of strings from the file again. Reads go through Get,
 * which checks the index against the file's column count and trims the text. The typed getters
 * build on Get and either throw when the text is empty or unparsable, or fall back to a default
 * the caller supplies. Name-based members first resolve the name through the file and then reuse
 * the index overloads. Add grows the file's column count, and the navigation methods return new
 * views at other indexes, or null past either end.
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
        /// The file that owns the cell data. The parameterless constructor leaves it null, so
        /// members that reach the file need the CSVFile constructor.
        /// </summary>
        private CSVFile _csf;
        /// <summary>
        /// Position in the file's row list. Only the number is kept, so removing an earlier row
        /// makes this view point at the data of the row that followed.
        /// </summary>
        private int _index;
        /// <summary>
        /// Backs Isカラムがなければなにもしない and is read only by the string indexer setter.
        /// </summary>
        private bool _column_not_exists_do_nothing;

        public int Index
        {
            get { return _index; }
            set { _index = value; }
        }

        /// <summary>
        /// Fetched again on each call rather than cached, so the view sees rows added or removed
        /// after it was made.
        /// </summary>
        private List<string> _getCells()
        {
            return _csf.Cells[_index];
        }

        public object this[int column]
        {
            get
            {
                return Get(column);
            }

            set
            {
                // Checks against the file's ColumnCount, not the length of this row's list.
                _checkIndex(column);
                // A null is stored as an empty string, so this setter never writes null into the
                // cell list.
                if (value == null)
                {
                    this._getCells()[column] = string.Empty;
                }
                else
                {
                    this._getCells()[column] = value.ToString();
                }
            }
        }

        public object this[string column_name]
        {
            get
            {
                return Get(column_name);
            }

            set
            {
                var idx = this._getColumnIndex(column_name);
                // When the name lookup gives -1 (the value Exists treats as absent) and the flag
                // is set, the write is dropped without error.
                if (idx == -1 && this.Isカラムがなければなにもしない)
                {
                    return;
                }

                // Unlike the int indexer, the resolved index is not passed through _checkIndex.
                if (value == null)
                {
                    this._getCells()[idx] = string.Empty;
                }
                else
                {
                    this._getCells()[idx] = value.ToString();
                }
            }
        }

        public CSVCellCollection Cells
        {
            get
            {
                // A new collection is built on each access. It holds this row view, so its cells
                // follow this row's index.
                return new CSVCellCollection(this);
            }
        }

        public int CellCount
        {
            get
            {
                return _csf.ColumnCount;
            }
        }

        /// <summary>
        /// Affects only the string indexer setter. Get and the typed getters ignore it.
        /// </summary>
        public bool Isカラムがなければなにもしない { get { return _column_not_exists_do_nothing; } set { _column_not_exists_do_nothing = value; } }


        public CSVRow()
        {
        }

        public CSVRow(CSVFile csv)
        {
            _csf = csv;
        }

        public override string ToString()
        {
            // Cells are joined with Resources.DelimiterString exactly as stored, without trimming.
            // A row holding a, b and c gives a, the delimiter, b, the delimiter, c.
            var sb = new StringBuilder();
            var cells = this._getCells();
            for (int c = 0; c < cells.Count; c++)
            {
                if (c != 0)
                {
                    sb.Append(Resources.DelimiterString);
                }
                sb.Append(cells[c]);
            }
            return sb.ToString();
        }

        private void _checkIndex(int index)
        {
            // Valid indexes run from 0 to ColumnCount - 1. With 4 columns, both 4 and -1 throw
            // ArgumentOutOfRangeException.
            if (0 > index ||
                index >= this._csf.ColumnCount)
            {
                throw new ArgumentOutOfRangeException(string.Format(Resources.インデックスは0から_0_までの値でなければなりません, index, this._csf.ColumnCount));
            }
        }

        private int _getColumnIndex(string column_name)
        {
            return _csf.GetColumnIndex(column_name);
        }

        /// <summary>
        /// Each Is* check parses obj.ToString() with TryParse and returns false for null.
        /// bool.TryParse accepts True or False in any letter case, with surrounding spaces.
        /// </summary>
        public bool IsBoolean(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            bool ret;
            return bool.TryParse(obj.ToString(), out ret);
        }

        /// <summary>
        /// DateTime.TryParse follows the current culture's date formats, so the same text can pass
        /// on one machine and fail on another.
        /// </summary>
        public bool IsDateTime(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            DateTime ret;
            return DateTime.TryParse(obj.ToString(), out ret);
        }

        public bool IsDecimal(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            decimal ret;
            return decimal.TryParse(obj.ToString(), out ret);
        }

        public bool IsDouble(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            double ret;
            return double.TryParse(obj.ToString(), out ret);
        }

        public bool IsInt32(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            int ret;
            return int.TryParse(obj.ToString(), out ret);
        }

        public bool IsInt64(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            long ret;
            return long.TryParse(obj.ToString(), out ret);
        }

        public bool IsTimeSpan(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            TimeSpan ret;
            return TimeSpan.TryParse(obj.ToString(), out ret);
        }

        public string Get(int column)
        {
            // The trim here means every typed getter sees text without surrounding spaces, so a
            // cell holding " 42 " makes GetInt32 return 42.
            _checkIndex(column);
            return this._getCells()[column].Trim();
        }

        public string Get(string column_name)
        {
            // The file resolves the name. An index of -1 then fails the range check and throws.
            return Get(this._getColumnIndex(column_name));
        }

        public string Get(int column, string default_value)
        {
            // Column -1 is what a missed name lookup yields (see Exists), so the name-based
            // default getters return the default instead of throwing. Other indexes are not
            // range-checked here, and one past the list's end throws from the List indexer.
            if (column == -1)
            {
                return default_value;
            }
            var ret = this._getCells()[column].Trim();
            if (string.IsNullOrEmpty(ret))
            {
                return default_value;
            }
            return ret;
        }

        public string Get(string column_name, string default_value)
        {
            return Get(this._getColumnIndex(column_name), default_value);
        }

        public bool GetBoolean(int column)
        {
            // Get throws on a bad column before any parsing. Empty text raises a plain Exception
            // carrying the column and row index. Text that fails IsBoolean raises another
            // Exception that also carries the text.
            var val = this.Get(column);
            if (string.IsNullOrEmpty(val))
            {
                throw new Exception(string.Format(Resources.Column0の値が空の列_1, column, _index));
            }
            if (this.IsBoolean(val))
            {
                // The text has just passed IsBoolean, so Parse cannot fail here.
                return bool.Parse(val);
            }
            throw new Exception(string.Format(Resources.Column0の値がBoolean型に変換できない値_1, column, _index, val));

        }

        public bool GetBoolean(string column_name)
        {
            return GetBoolean(this._getColumnIndex(column_name));
        }

        public bool GetBoolean(int column, bool default_value)
        {
            // Passing string.Empty as the fallback lets a missing column and an empty cell share
            // one check. Unparsable text also yields default_value, so this overload throws only
            // for a column index outside the list other than -1.
            var val = this.Get(column, string.Empty);
            if (string.IsNullOrEmpty(val))
            {
                return default_value;
            }
            if (this.IsBoolean(val))
            {
                return bool.Parse(val);
            }
            return default_value;
        }

        public bool GetBoolean(string column_name, bool default_value)
        {
            return GetBoolean(this._getColumnIndex(column_name), default_value);
        }

        public DateTime GetDateTime(int column)
        {
            // DateTime.Parse uses the current culture, the same as the IsDateTime check before it.
            var val = this.Get(column);
            if (string.IsNullOrEmpty(val))
            {
                throw new Exception(string.Format(Resources.Column0の値が空の列_1, column, _index));
            }
            if (this.IsDateTime(val))
            {
                return DateTime.Parse(val);
            }
            throw new Exception(string.Format(Resources.Column0の値が日時型に変換できない値_1, column, _index, val));
        }

        public DateTime GetDateTime(string column_name)
        {
            return GetDateTime(this._getColumnIndex(column_name));
        }

        public DateTime GetDateTime(int column, DateTime default_value)
        {
            var val = this.Get(column, string.Empty);
            if (string.IsNullOrEmpty(val))
            {
                return default_value;
            }
            if (this.IsDateTime(val))
            {
                return DateTime.Parse(val);
            }
            return default_value;
        }

        public DateTime GetDateTime(string column_name, DateTime default_value)
        {
            return GetDateTime(this._getColumnIndex(column_name), default_value);
        }

        /// <summary>
        /// The default NumberStyles.Number accepts a sign and thousands separators but no exponent.
        /// Under an en-US culture, "1,234.5" gives 1234.5 and "1e3" throws.
        /// </summary>
        public decimal GetDecimal(int column)
        {
            var val = this.Get(column);
            if (string.IsNullOrEmpty(val))
            {
                throw new Exception(string.Format(Resources.Column0の値が空の列_1, column, _index));
            }
            if (this.IsDecimal(val))
            {
                return decimal.Parse(val);
            }
            throw new Exception(string.Format(Resources.Column0の値が小数型に変換できない値_1, column, _index, val));
        }

        public decimal GetDecimal(string column_name)
        {
            return GetDecimal(this._getColumnIndex(column_name));
        }

        public decimal GetDecimal(int column, decimal default_value)
        {
            var val = this.Get(column, string.Empty);
            if (string.IsNullOrEmpty(val))
            {
                return default_value;
            }
            if (this.IsDecimal(val))
            {
                return decimal.Parse(val);
            }
            return default_value;
        }

        public decimal GetDecimal(string column_name, decimal default_value)
        {
            return GetDecimal(this._getColumnIndex(column_name), default_value);
        }

        /// <summary>
        /// Parsing a double allows an exponent and thousands separators, so "1e3" gives 1000.
        /// </summary>
        public double GetDouble(int column)
        {
            var val = this.Get(column);
            if (string.IsNullOrEmpty(val))
            {
                throw new Exception(string.Format(Resources.Column0の値が空の列_1, column, this._index));
            }
            if (this.IsDouble(val))
            {
                return double.Parse(val);
            }
            throw new Exception(string.Format(Resources.Column0の値が実数型に変換できない値_1, column, this._index, val));
        }

        public double GetDouble(string column_name)
        {
            return GetDouble(this._getColumnIndex(column_name));
        }

        public double GetDouble(int column, double default_value)
        {
            var val = this.Get(column, string.Empty);
            if (string.IsNullOrEmpty(val))
            {
                return default_value;
            }
            if (this.IsDouble(val))
            {
                return double.Parse(val);
            }
            return default_value;
        }

        public double GetDouble(string column_name, double default_value)
        {
            return GetDouble(this._getColumnIndex(column_name), default_value);
        }

        /// <summary>
        /// The text is checked as a double and then parsed as a float, so the result has float
        /// precision: 0.1 becomes the nearest float value.
        /// </summary>
        public float GetFloat(int column)
        {
            var val = this.Get(column);
            if (string.IsNullOrEmpty(val))
            {
                throw new Exception(string.Format(Resources.Column0の値が空の列_1, column, this._index));
            }
            if (this.IsDouble(val))
            {
                return float.Parse(val);
            }
            throw new Exception(string.Format(Resources.Column0の値が実数型に変換できない値_1, column, this._index, val));
        }

        public float GetFloat(string column_name)
        {
            return GetFloat(this._getColumnIndex(column_name));
        }

        public float GetFloat(int column, float default_value)
        {
            var val = this.Get(column, string.Empty);
            if (string.IsNullOrEmpty(val))
            {
                return default_value;
            }
            if (this.IsDouble(val))
            {
                return float.Parse(val);
            }
            return default_value;
        }

        public float GetFloat(string column_name, float default_value)
        {
            return GetFloat(this._getColumnIndex(column_name), default_value);
        }

        /// <summary>
        /// Only whole numbers in Int32 range pass. "3.0" and "3000000000" both fail IsInt32 and
        /// throw.
        /// </summary>
        public int GetInt32(int column)
        {
            var val = this.Get(column);
            if (string.IsNullOrEmpty(val))
            {
                throw new Exception(string.Format(Resources.Column0の値が空の列_1, column, this._index));
            }
            if (this.IsInt32(val))
            {
                return int.Parse(val);
            }
            throw new Exception(string.Format(Resources.Column0の値が整数型に変換できない値_1, column, this._index, val));
        }

        public int GetInt32(string column_name)
        {
            return GetInt32(this._getColumnIndex(column_name));
        }

        public int GetInt32(int column, int default_value)
        {
            var val = this.Get(column, string.Empty);
            if (string.IsNullOrEmpty(val))
            {
                return default_value;
            }
            if (this.IsInt32(val))
            {
                return int.Parse(val);
            }
            return default_value;
        }

        public int GetInt32(string column_name, int default_value)
        {
            return GetInt32(this._getColumnIndex(column_name), default_value);
        }

        /// <summary>
        /// The same rules as GetInt32 with a 64-bit range, so "3000000000" succeeds here.
        /// </summary>
        public long GetInt64(int column)
        {
            var val = this.Get(column);
            if (string.IsNullOrEmpty(val))
            {
                throw new Exception(string.Format(Resources.Column0の値が空の列_1, column, this._index));
            }
            if (this.IsInt64(val))
            {
                return long.Parse(val);
            }
            throw new Exception(string.Format(Resources.Column0の値が長整数型に変換できない値_1, column, this._index, val));
        }

        public long GetInt64(string column_name)
        {
            return GetInt64(this._getColumnIndex(column_name));
        }

        public long GetInt64(int column, long default_value)
        {
            var val = this.Get(column, string.Empty);
            if (string.IsNullOrEmpty(val))
            {
                return default_value;
            }
            if (this.IsInt64(val))
            {
                return long.Parse(val);
            }
            return default_value;
        }

        public long GetInt64(string column_name, long default_value)
        {
            return GetInt64(this._getColumnIndex(column_name), default_value);
        }

        /// <summary>
        /// Text such as "1:30:00" gives 1 hour 30 minutes, while a bare "5" is read as 5 days.
        /// </summary>
        public TimeSpan GetTimeSpan(int column)
        {
            var val = this.Get(column);
            if (string.IsNullOrEmpty(val))
            {
                throw new Exception(string.Format(Resources.Column0の値が空の列_1, column, this._index));
            }
            if (this.IsTimeSpan(val))
            {
                return TimeSpan.Parse(val);
            }
            throw new Exception(string.Format(Resources.Column0の値が時間間隔型に変換できない値_1, column, this._index, val));
        }

        public TimeSpan GetTimeSpan(string column_name)
        {
            return GetTimeSpan(this._getColumnIndex(column_name));
        }

        public TimeSpan GetTimeSpan(int column, TimeSpan default_value)
        {
            var val = this.Get(column, string.Empty);
            if (string.IsNullOrEmpty(val))
            {
                return default_value;
            }
            if (this.IsTimeSpan(val))
            {
                return TimeSpan.Parse(val);
            }
            return default_value;
        }

        public TimeSpan GetTimeSpan(string column_name, TimeSpan default_value)
        {
            return GetTimeSpan(this._getColumnIndex(column_name), default_value);
        }


        /// <summary>
        /// Each argument appends one column to the file and writes into the newest column of this
        /// row. With 3 columns, Add("a", "b") leaves 5 columns, with "a" at index 3 and "b" at
        /// index 4. Calling it with no arguments still adds one empty column.
        /// </summary>
        public void Add(params object[] cells)
        {
            if (cells.Length == 0)
            {
                _csf.AddColumn();
                return;
            }
            foreach (var cell in cells)
            {
                _csf.AddColumn();
                // ColumnCount is read after AddColumn, so ColumnCount - 1 is the column just
                // added.
                this[_csf.ColumnCount - 1] = cell.ToString();
            }
        }

        /// <summary>
        /// A count of zero or less adds nothing.
        /// </summary>
        public void Add(int count)
        {
            for (int i = 0; i < count; i++)
            {
                _csf.AddColumn();
            }
        }

        public bool Exists(string column_name)
        {
            return _csf.GetColumnIndex(column_name) != -1;
        }

        /// <summary>
        /// Returns every matching column, whereas Exists and the name-based getters work from a
        /// single index.
        /// </summary>
        public List<int> GetColumnIndexes(string header)
        {
            return _csf.GetColumnIndexes(header);
        }

        /// <summary>
        /// Builds a new view on the same file and leaves this view's index unchanged. At index 0 it
        /// returns null. Header rows are not skipped, so stepping back from the first data row can
        /// land on a header row.
        /// </summary>
        public CSVRow Previous()
        {
            if (_index - 1 < 0)
            {
                return null;
            }
            return new CSVRow(this._csf) { Index = this.Index - 1 };
        }

        public CSVRow Next()
        {
            // In a 5-row file, index 4 has no next row, so null comes back.
            if (_index + 1 >= _csf.RowCount)
            {
                return null;
            }
            return new CSVRow(this._csf) { Index = this.Index + 1 };
        }

        public void SetCells(params object[] cells)
        {
            if (cells.Length == 0)
            {
                return;
            }
            // Values go to columns 0, 1, 2 and on, in order, and columns after the last argument
            // keep their text. More arguments than the list holds make the List indexer throw
            // ArgumentOutOfRangeException.
            var ci = 0;
            foreach (var cell in cells)
            {
                this._getCells()[ci++] = cell.ToString();
            }
        }

        public CSVRow Relative(int offset)
        {
            // From index 3 in a 5-row file, Relative(-2) gives row 1 and Relative(2) gives null.
            if (_index + offset < 0 || _index + offset >= _csf.RowCount)
            {
                return null;
            }
            return new CSVRow(this._csf) { Index = this.Index + offset };
        }

        public CSVRow Absolute(int index)
        {
            // The range is checked against the whole row count, header rows included.
            if (index < 0 || index >= _csf.RowCount)
            {
                return null;
            }
            return new CSVRow(this._csf) { Index = index  };
        }
    }
}
