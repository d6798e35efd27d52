/*
 * Keeps rows indexed two ways: ConversionCacheRowCollection stores each row in a list for position
 * and order, and in a dictionary keyed by its exact timestamp. Add, Clear and RemoveDay change
 * both structures together, while Sort reorders only the list. Each row records its list position
 * in Index, a list of point strings and an optional Previous row, and ConversionCacheStore wraps
 * one collection.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace LORMEVEL
{
    /// <summary>
    /// 値変換キャッシュ
    /// </summary>
    public class ConversionCacheStore
    {
        public ConversionCacheRowCollection Rows = new ConversionCacheRowCollection();

        public override string ToString()
        {
            return string.Format(ka.lp.eC(), this.Rows.Count);
        }
    }

    public class ConversionCacheRow
    {
        public DateTime TimeStamp;

        /// <summary>
        /// テーブル上のインデックス
        /// </summary>
        public int Index { get; set; }

        /// <summary>
        /// ポイント名を値を保持する
        /// </summary>
        public List<string> Points = new List<string>();

        /// <summary>
        /// 直前の時間と同じ場合は、
        /// 直前のセルを参照する
        /// </summary>
        public ConversionCacheRow Previous { get; set; }

        public override string ToString()
        {
            return string.Format(ka.lp.ec(), TimeStamp, Points.Count);
        }
    }

    /// <summary>
    /// 特定の時刻に対して、
    /// 複数のポイントの値を持つ
    /// </summary>
    public class ConversionCacheRowCollection
    {
        /// <summary>
        /// The list gives order and positions, and the dictionary maps each timestamp to the same
        /// row object for First.
        /// </summary>
        private List<ConversionCacheRow> m_rows = new List<ConversionCacheRow>();
        private Dictionary<DateTime, ConversionCacheRow> m_store = new Dictionary<DateTime, ConversionCacheRow>();

        public ConversionCacheRow this[int row]
        {
            get
            {
                if ((0 > row) || (row >= m_rows.Count))
                {
                    throw new ArgumentOutOfRangeException(string.Format(ka.lp.eD(), row, m_rows.Count));
                }
                return m_rows[row];
            }
        }

        public int Count
        {
            get { return m_rows.Count; }
        }
 
        public ConversionCacheRow Add(DateTime time_stamp)
        {
            ConversionCacheRow row = new ConversionCacheRow();
            row.TimeStamp = time_stamp;
            this.m_rows.Add(row);
            // A timestamp already present makes Dictionary.Add throw ArgumentException, so each
            // timestamp can be added only once. Index is the new row's list position, starting at
            // 0.
            this.m_store.Add( time_stamp, row );
            row.Index = this.m_rows.Count - 1;
            return row;
        }

		/// <summary>
		/// Reorders only m_rows and leaves Index values and the dictionary untouched, so Index
		/// keeps the position assigned by Add or RemoveDay.
		/// </summary>
		public void Sort(Comparison<ConversionCacheRow> comparison)
		{
            this.m_rows.Sort(comparison);
        }

        public void Clear()
        {
            this.m_rows.Clear();
            this.m_store.Clear();
        }

   
        /// <summary>
        /// 指定された時間の最初の行を返す
        /// </summary>
        /// <param name="time_stamp"></param>
        /// <returns></returns>
        public ConversionCacheRow First(DateTime time_stamp)
        {
            // DateTime equality compares ticks, so only the exact same instant matches. Keys are
            // unique, so this is the only row for that time; otherwise the result is null.
            if (this.m_store.ContainsKey(time_stamp) == true)
            {
                return this.m_store[time_stamp];
            }
            return null;
        }

        /// <summary>
        /// Lets foreach run over the collection, yielding rows in current list order.
        /// </summary>
        public IEnumerator<ConversionCacheRow> GetEnumerator()
        {
            foreach (var row in this.m_rows)
            {
                yield return row;
            }
        }

        /// <summary>
        /// 指定された日を削除する
        /// </summary>
        /// <param name="date"></param>
        public void RemoveDay(DateTime date)
        {
            List<ConversionCacheRow> rows = new List<ConversionCacheRow>();
            Dictionary<DateTime, ConversionCacheRow> store = new Dictionary<DateTime, ConversionCacheRow>();
            foreach( var row in this.m_rows )
            {
                // Only rows whose TimeStamp.Date equals date exactly are dropped, so a date with a
                // time of day drops none. Kept rows are renumbered 0, 1, 2 … in their current
                // order, and both structures are then replaced by the rebuilt ones.
                if (row.TimeStamp.Date != date)
                {
                    rows.Add(row);
                    row.Index = rows.Count - 1;
                    store.Add(row.TimeStamp, row);
                }
                else
                {
                    row.Previous = null;
                }
            }
            this.m_rows.Clear();
            this.m_store.Clear();
            this.m_rows = rows;
            this.m_store = store;
        }
    }
}
