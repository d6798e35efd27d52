/*
 * Enumerates the cells of one row limited to a list of column indexes, in the list's order, making
 * a new CSVCell for each.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Arch.IO
{
    /// <summary>
    /// CSVのある行のセルの集合を表します
    /// </summary>
    public class CSVSelectedCellCollection
    {
        private CSVRow row;

        private List<int> colum_indexes;
        public List<int> ColumnIndexes
        {
            get { return colum_indexes; }
            set { colum_indexes = value; }
        }

        public CSVSelectedCellCollection(CSVRow row)
        {            
            this.row = row;
        }

        public IEnumerator<CSVCell> GetEnumerator()
        {
            // ColumnIndexes must be set before enumeration; while it is null, the first step of
            // the loop throws.
            for (int i = 0; i < colum_indexes.Count; i++)
            {
                yield return new CSVCell(row) { ColumnIndex = colum_indexes[i], RowIndex = row.Index, };
            }
        }
    }
}
