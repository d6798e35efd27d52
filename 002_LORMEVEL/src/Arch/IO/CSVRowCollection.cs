/*
 * Presents the rows of a CSVFile as CSVRow views made on demand from an index, while adding and
 * removing rows is passed on to the file. The indexer and GetRow accept header indexes, but
 * enumeration starts at HeaderRowCount, so foreach skips header rows.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
namespace Arch.IO
{
    /// <summary>
    /// CSV行のコレクションを表します
    /// </summary>
    /// <remarks>Arch.IO Ver.1.1</remarks>
    public class CSVRowCollection
    {
        private CSVFile csv;

        /// <summary>
        /// 指定した行番号にある行を取得します
        /// </summary>
        public CSVRow this[int row]
        {
            get
            {
                if (0 > row || row >= csv.RowCount)
                {
                    // The message carries the requested index and the current row count.
                    throw new ArgumentOutOfRangeException(string.Format(ka.lp.eD(), row, csv.RowCount));
                }
                return new CSVRow(csv) { Index = row, };
            }
        }

        public CSVRowCollection(CSVFile csv)
        {
            this.csv = csv;
        }

        public CSVRow GetRow(int row)
        {
            // On an empty file a row is added and returned whatever index was asked for; otherwise
            // a bad index gives null, not an exception.
            if (csv.RowCount == 0)
            {
                return this.Add();
            }
            if (0 > row || row >= csv.RowCount)
            {
                return null;
            }
            return new CSVRow(csv) { Index = row, };
        }

        /// <summary>
        /// コレクションを反復処理するために使用できる列挙子を返します
        /// </summary>
        /// <returns></returns>
        public IEnumerator<CSVRow> GetEnumerator()
        {
            for (int r = csv.HeaderRowCount; r < csv.RowCount; r++)
            {
                yield return new CSVRow(csv) { Index = r, };
            }
        }

        /// <summary>
        /// 最後の行として行を追加します
        /// </summary>
        public CSVRow Add()
        {
            csv.AddRow();
            // After AddRow the new row is the last one, so its index is RowCount - 1.
            return new CSVRow(csv) { Index = csv.RowCount - 1 };
        }

        /// <summary>
        /// 指定された行を削除します
        /// </summary>
        /// <param name="row"></param>
        /// <remarks>Arch.IO Ver.1.1</remarks>
        public void Remove(CSVRow row)
        {
            // Uses the view's stored Index, so a view made before an earlier removal may now point
            // at a different row.
            csv.RemoveRow(row.Index);
        }

        /// <summary>
        /// 指定した位置の行を削除します
        /// </summary>
        /// <param name="index"></param>
        /// <remarks>Arch.IO Ver.1.1</remarks>
        public void RemoveAt(int index)
        {
            csv.RemoveRow(index);
        }

        /// <summary>
        /// 先頭の行を指定した行数だけ削除します
        /// </summary>
        /// <param name="count"></param>
        public void RemoveFirst(int count = 1)
        {
            for (int i = 0; i < count; i++)
            {
                // Always removes index 0, header rows included; with count 3 the file's first
                // three rows go.
                csv.RemoveRow(0);
            }
        }

        /// <summary>
        /// 最後の行を指定した行数だけ削除します
        /// </summary>
        /// <param name="count"></param>
        public void RemoveLast(int count = 1)
        {
            for (int i = 0; i < count; i++)
            {
                // RowCount is re-read each pass, so each step removes the current last row.
                csv.RemoveRow(csv.RowCount - 1);
            }
        }
    }
}
