/*
 * Enumerates the cells of one CSVRow, making a new CSVCell for each column from 0 to CellCount -
 * 1, and the string indexer narrows this to the columns the row reports for a name.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Arch.IO
{
    /// <summary>
    /// CSVのセルの集合を表します
    /// </summary>
    /// <remarks>Arch.IO Ver.1.1</remarks>
    public class CSVCellCollection
    {
        private CSVRow row;

        /// <summary>
        /// 指定した列名のセルの集合を取得します。
        /// </summary>
        /// <param name="column_name"></param>
        public CSVSelectedCellCollection this[string column_name]
        {
            get
            {
                // The row may return several indexes for one name, and the selection enumerates
                // each of them.
                var cixs = row.GetColumnIndexes(column_name);
                return new CSVSelectedCellCollection(row) { ColumnIndexes = cixs };
            }
        }
           
        public CSVCellCollection(CSVRow row)
        {
            this.row = row;
        }

        public IEnumerator<CSVCell> GetEnumerator()
        {
            // CellCount is read on every step, so changing the row during enumeration changes how
            // many cells are produced.
            for (int i = 0; i < row.CellCount; i++)
            {
                yield return new CSVCell(row) { ColumnIndex = i, RowIndex = row.Index, };
            }
        }
    }
}
