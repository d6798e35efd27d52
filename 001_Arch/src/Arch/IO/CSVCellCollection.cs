/*
 * Gives foreach access to a row's cells, either all columns or only those matching one header
 * name. Both classes expose GetEnumerator directly, which C# foreach accepts without IEnumerable.
 * Each step yields a new CSVCell bound to the same row.
 */
using System;
using System.Collections.Generic;


namespace Arch.IO
{
    public class CSVCellCollection
    {
        private CSVRow _csr;

        public CSVSelectedCellCollection this[string column_name]
        {
            get
            {
                // Every column whose header matches is selected, so duplicate header names yield
                // several cells.
                var idxs = this._csr.GetColumnIndexes(column_name);
                return new CSVSelectedCellCollection(this._csr) { ColumnIndexes= idxs };
            }
        }

        public CSVCellCollection(CSVRow row)
        {
            this._csr = row;
        }

        public System.Collections.Generic.IEnumerator<CSVCell> GetEnumerator()
        {
            // The bound is the file's column count, so one cell is yielded per column.
            for (int i = 0; i < this._csr.CellCount; i++)
            {
                yield return new CSVCell(this._csr) { ColumnIndex = i, RowIndex = this._csr.Index};
            }
        }
    }

    public class CSVSelectedCellCollection
    {
        private CSVRow _row;
        private List<int> _icols;

        public List<int> ColumnIndexes { get { return _icols; } set { _icols = value; } }
        public CSVSelectedCellCollection(CSVRow row)
        {
            this._row = row;
        }

        public System.Collections.Generic.IEnumerator<CSVCell> GetEnumerator()
        {
            // ColumnIndexes must be set first. If it is left null, reading Count throws
            // NullReferenceException.
            for (int i = 0; i < _icols.Count; i++)
            {
                yield return new CSVCell(this._row) { ColumnIndex = this._icols[i], RowIndex = this._row.Index };
            }
        }
    }
}
