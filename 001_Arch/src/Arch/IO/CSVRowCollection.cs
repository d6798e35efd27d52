/*
 * Exposes a CSVFile's rows as CSVRow views and passes adds and removals on to the file. Each
 * access creates a new view that holds only a row index. A view taken before a removal therefore
 * refers to whichever row later sits at that index.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Arch.IO
{
    public class CSVRowCollection
    {
        private CSVFile _csf;
        public CSVRowCollection(CSVFile csv)
        {
            this._csf = csv;
        }

        public CSVRow GetRow(int row)
        {
            // An empty file gets a row appended, and that row is returned whatever index was asked
            // for, so GetRow(5) on an empty file gives the new row at index 0.
            if (this._csf.RowCount == 0)
            {
                return this.Add();
            }
            if (0 > row || row >= _csf.RowCount)
            {
                return null;
            }
            else
            {
                return new CSVRow(this._csf) { Index = row };
            }
        }

        public CSVRow this[int row]
        {
            get
            {
                // Unlike GetRow, an out-of-range index throws instead of returning null, and no
                // row is added.
                if (0 > row || row >= _csf.RowCount)
                {
                    throw new ArgumentOutOfRangeException(string.Format(Resources.インデックスは0から1までの値でなければなりません, row, _csf.RowCount));
                }
                else
                {
                    return new CSVRow(this._csf) { Index = row };
                }
            }
        }

        public IEnumerator<CSVRow> GetEnumerator()
        {
            // Enumeration starts after the header rows, while the indexer and GetRow count from 0
            // and include them. With 1 header row and 4 rows, foreach yields indexes 1 to 3.
            for (int i = this._csf.HeaderRowCount; i < this._csf.RowCount; i++)
            {
                yield return new CSVRow(this._csf) { Index = i };
            }
        }

        public CSVRow Add()
        {
            this._csf.AddRow();
            // RowCount is read after AddRow, so RowCount - 1 is the new row.
            return new CSVRow(this._csf) { Index = this._csf.RowCount - 1 };
        }

        public void Remove(CSVRow row)
        {
            this._csf.RemoveRow(row.Index);
        }

        public void RemoveAt(int index)
        {
            this._csf.RemoveRow(index);
        }

        public void RemoveFirst(int count = 1)
        {
            // Always removes index 0, header rows included, since later rows move down after each
            // pass.
            for (int i = 0; i < count; i++)
            {
                this._csf.RemoveRow(0);
            }
        }

        public void RemoveLast(int count = 1)
        {
            // RowCount is read again on each pass, so RemoveLast(2) on 5 rows removes index 4 and
            // then index 3.
            for (int i = 0; i < count; i++)
            {
                this._csf.RemoveRow(this._csf.RowCount - 1);
            }
        }
    }
}
