/*
 * Wraps one column position of a CSVRow so that a single cell can be read and written as an
 * object. Each reader passes the stored column index to the row's method of the same name, so
 * trimming, parsing, defaults and errors all come from CSVRow. Writes go through the row's int
 * indexer, which checks the column range and stores a null as an empty string. The row is fixed
 * when the cell is built, but ColumnIndex can still be set, and the cell points at column 0 until
 * a caller sets it.
 */
using System;

namespace Arch.IO
{
    public class CSVCell
    {
        /// <summary>
        /// Every read and write goes through this row view. The cell keeps no text of its own, so
        /// it always shows the row's current content.
        /// </summary>
        private CSVRow _csr;
        private int _column_index;
        private int _row_index;

        public int ColumnIndex
        {
            get { return _column_index; }
            set { _column_index = value; }
        }

        /// <summary>
        /// Carried only for callers. No member here reads it, and Get uses the row's own index, not
        /// this value.
        /// </summary>
        public int RowIndex
        {
            get { return _row_index; }
            set { _row_index = value; }
        }

        public object Value
        {
            get
            {
                return this.Get();
            }
            set
            {
                // The value is turned into text here, so the row receives a string. Text, in
                // contrast, passes a null straight to the row, which stores it as empty.
                this._csr[this._column_index] = value.ToString();
            }
        }

        public string Text
        {
            get
            {
                return Get();
            }
            set
            {
                this._csr[this._column_index] = value;
            }
        }

        public bool IsEmpty
        {
            get
            {
                // Get trims, so a cell holding only spaces counts as empty. An out-of-range column
                // throws rather than returning true.
                return string.IsNullOrEmpty(this.Get());
            }
        }

        public CSVCell(CSVRow row)
        {
            this._csr = row;
        }

        public override string ToString()
        {
            return Get();
        }

        public string Get()
        {
            return this._csr.Get(this._column_index);
        }

        /// <summary>
        /// The default comes back when the trimmed text is empty. Unlike Get(), this path skips the
        /// row's range check, apart from its special case for column -1.
        /// </summary>
        public string Get(string default_value)
        {
            return this._csr.Get(this._column_index, default_value);
        }

        public bool GetBoolean()
        {
            return this._csr.GetBoolean(this._column_index);
        }

        public bool GetBoolean(bool default_value)
        {
            return this._csr.GetBoolean(this._column_index, default_value);
        }

        public DateTime GetDateTime()
        {
            return this._csr.GetDateTime(this._column_index);
        }

        public DateTime GetDateTime(DateTime default_value)
        {
            return this._csr.GetDateTime(this._column_index, default_value);
        }

        public decimal GetDecimal()
        {
            return this._csr.GetDecimal(this._column_index);
        }

        public decimal GetDecimal(decimal default_value)
        {
            return this._csr.GetDecimal(this._column_index, default_value);
        }

        public double GetDouble()
        {
            return this._csr.GetDouble(this._column_index);
        }

        public double GetDouble(double default_value)
        {
            return this._csr.GetDouble(this._column_index, default_value);
        }

        public float GetFloat()
        {
            return this._csr.GetFloat(this._column_index);
        }

        public float GetFloat(float default_value)
        {
            return this._csr.GetFloat(this._column_index, default_value);
        }

        public int GetInt32()
        {
            return this._csr.GetInt32(this._column_index);
        }

        public int GetInt32(int default_value)
        {
            return this._csr.GetInt32(this._column_index, default_value);
        }

        public long GetInt64()
        {
            return this._csr.GetInt64(this._column_index);
        }

        public long GetInt64(long default_value)
        {
            return this._csr.GetInt64(this._column_index, default_value);
        }

        public TimeSpan GetTimeSpan()
        {
            return this._csr.GetTimeSpan(this._column_index);
        }

        public TimeSpan GetTimeSpan(TimeSpan default_value)
        {
            return this._csr.GetTimeSpan(this._column_index, default_value);
        }
    }
}
