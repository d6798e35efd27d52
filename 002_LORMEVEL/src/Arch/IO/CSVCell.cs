/*
 * A thin view of one cell that keeps only its owning CSVRow and a column index and forwards every
 * read and write to that row, so it always shows what the row holds at the time of the call. The
 * typed getters mirror the row's methods for the stored column, with and without a default value.
 * RowIndex is only kept for the caller; no member here reads it.
 */
using System;
namespace Arch.IO
{
    /// <summary>
    /// CSVのセルを表します
    /// </summary>
    /// <remarks>Arch.IO Ver.1.1</remarks>
    public class CSVCell
    {
        /// <summary>
        /// Every value access goes through this row; the constructor sets it and the class offers
        /// no way to change it.
        /// </summary>
        private CSVRow row;
        /// <summary>
        /// Stays 0 until ColumnIndex is set; the collections that create cells set it in an object
        /// initializer.
        /// </summary>
        private int column;
        private int row_;

        public int ColumnIndex
        {
            get { return column; }
            set { column = value; }
        }
        public int RowIndex
        {
            get { return row_; }
            set { row_ = value; }
        }

        /// <summary>
        /// ヘッダを除いて、n行目のm列目のセルの値を取得または設定します。
        /// Value = obj.ToString()
        /// </summary>
        /// <param name="row"></param>
        /// <returns></returns>
        /// <remarks>Arch.IO Ver.1.1</remarks>
        public object Value
        {
            get { return Get(); }
            // A null value throws from ToString, and the row stores only the text, so reading
            // Value back gives a string, not the original object.
            set { this.row[column] = value.ToString(); }
        }

        /// <summary>
        /// ヘッダを除いて、n行目のm列目のセルの値を取得または設定します。
        /// </summary>
        /// <param name="row"></param>
        /// <returns></returns>
        /// <remarks>Arch.IO Ver.1.1</remarks>
        public string Text
        {
            get { return Get(); }
            set { this.row[column] = value; }
        }

        /// <summary>
        /// 値が空かどうかを取得します
        /// </summary>
        public bool IsEmpty
        {
            // True for both a null and an empty string from the row.
            get { return string.IsNullOrEmpty(Get()); }
        }

        public CSVCell(CSVRow row)
        {
            this.row = row;
        }

        /// <summary>
        /// セルの値を文字列で返します
        /// </summary>
        public override string ToString()
        {
            return Get();
        }

        public string Get()
        {
            // The result depends on how CSVRow.Get treats a column the row does not have; this
            // class does no range check of its own.
            return this.row.Get(column);
        }
        public string Get(string default_value)
        {
            return this.row.Get(column, default_value);
        }
        public bool GetBoolean()
        {
            return this.row.GetBoolean(column);
        }
        public bool GetBoolean(bool default_value)
        {
            return this.row.GetBoolean(column, default_value);
        }
        public DateTime GetDateTime()
        {
            return this.row.GetDateTime(column);
        }
        public DateTime GetDateTime(DateTime default_value)
        {
            return this.row.GetDateTime(column, default_value);
        }
        public decimal GetDecimal()
        {
            return this.row.GetDecimal(column);
        }
        public decimal GetDecimal(decimal default_value)
        {
            return this.row.GetDecimal(column, default_value);
        }
        public double GetDouble()
        {
            return this.row.GetDouble(column);
        }
        public double GetDouble(double default_value)
        {
            return this.row.GetDouble(column, default_value);
        }
        public float GetFloat()
        {
            return this.row.GetFloat(column);
        }
        public float GetFloat(float default_value)
        {
            return this.row.GetFloat(column, default_value);
        }
        public int GetInt32()
        {
            return this.row.GetInt32(column);
        }
        public int GetInt32(int default_value)
        {
            return this.row.GetInt32(column, default_value);
        }
        public long GetInt64()
        {
            return this.row.GetInt64(column);
        }
        public long GetInt64(long default_value)
        {
            return this.row.GetInt64(column, default_value);
        }
        public TimeSpan GetTimeSpan()
        {
            return this.row.GetTimeSpan(column);
        }
        public TimeSpan GetTimeSpan(TimeSpan default_value)
        {
            return this.row.GetTimeSpan(column, default_value);
        }
    }
}
