/*
 * Reads cells from a CSVFile, joining several cells into one string or returning a single cell.
 * Setting ColumnCellText or RowCellText turns 1-based number text into 0-based indexes. Direction
 * decides which of the two texts becomes the MultiIndexes list and which becomes SingleIndex.
 * Get() pairs each entry of MultiIndexes with SingleIndex + Offset and joins the cells it finds,
 * stopping at the first missing cell and setting EndOfCells. Get(row, column) reads one cell,
 * applying Offset the same way.
 */
using System.Collections.Generic;
using System.Linq;
using Arch.IO;

namespace LORMEVEL
{
    /// <summary>
    /// セル読み取りクラス
    /// </summary>
    public class CSVJointCellReader
    {
        //-------------------------------
        // ヘッド、データ部セル読み込み用
        //-------------------------------
        private CSVFile csvFile;

        /// <summary>
        /// 変換の方向
        /// </summary>
        public LORMEVEL.Enums.ConversionDirection Direction { get; set; }

        /// <summary>
        /// 列名、行名の複数添え字の列
        /// </summary>
        public List<int> MultiIndexes { get; set; }

        /// <summary>
        /// 列名、行名の添え字
        /// </summary>
        public int SingleIndex { get; set; }

        /// <summary>
        /// 列名セル文字列
        /// </summary>
        string columnCellText;
        public string ColumnCellText
        {
            get { return columnCellText; }
            set
            {
                columnCellText = value;
                // Direction is read when this text is assigned, so it must be set first; for any
                // other direction value neither index changes. In Vertical, "2, 4" gives
                // MultiIndexes [1, 3]; in Horizon, "3" gives SingleIndex 2.
                switch (this.Direction)
                {
                    case LORMEVEL.Enums.ConversionDirection.Vertical:
                        this.MultiIndexes = ConvertToInt32(value);
                        break;
                    case LORMEVEL.Enums.ConversionDirection.Horizon:
                        // int.Parse throws on non-numeric text, including a comma list such as
                        // "1,2".
                        this.SingleIndex = int.Parse(value) - 1;
                        break;
                }
            }
        }
        /// <summary>
        /// 行名セル文字列
        /// </summary>
        string rowCellText;
        public string RowCellText
        {
            get { return rowCellText; }
            set
            {
                rowCellText = value;
                // This mirrors ColumnCellText: in Vertical the row text is one row, and in Horizon
                // it is a list of rows.
                switch (this.Direction)
                {
                    case LORMEVEL.Enums.ConversionDirection.Vertical:
                        this.SingleIndex = int.Parse(value) - 1;
                        break;
                    case LORMEVEL.Enums.ConversionDirection.Horizon:
                        this.MultiIndexes = ConvertToInt32(value);
                        break;
                }
            }
        }

        /// <summary>
        /// オフセット(列名位置から、列名セルの位置か行名位置から読み込みセルの位置への変換用)
        /// </summary>
        public int Offset { get; set; }

        /// <summary>
        /// 列番号取得
        /// </summary>
        public int ColumnIndex { get; private set; }

        /// <summary>
        /// 行番号取得
        /// </summary>
        public int RowIndex { get; private set; }

        /// <summary>
        /// セルが終わりに達したか
        /// </summary>
        public bool EndOfCells { get; set; }

        public CSVJointCellReader(CSVFile csv)
        {
            csvFile = csv;
        }

        /// <summary>
        /// CSVの1列目基準で添字を設定
        /// </summary>
        /// <param name="text">取得セルの選択テキスト</param>
        private List<int> ConvertToInt32(string text)
        {
            // Each comma-separated piece is trimmed and shifted from 1-based to 0-based, so " 1,
            // 3" gives [0, 2]; an empty or non-numeric piece makes int.Parse throw.
            return text.Split(',').Select(c => int.Parse(c.Trim()) - 1).ToList();
        }

        /// <summary>
        /// セルデータ取得
        /// </summary>
        /// <returns>セルデータ</returns>
        public string Get()
        {
            var obj = new List<string>();

            int rowIndex = 0;
            int columnIndex = 0;

            // MultiIndexes must already be set through ColumnCellText or RowCellText, and each
            // entry reads one cell.
            foreach (int index in this.MultiIndexes)
            {
                switch (this.Direction)
                {
                    //縦方向に読み込む場合
                    case LORMEVEL.Enums.ConversionDirection.Vertical:
                        // For example, SingleIndex 2, Offset 1 and MultiIndexes [0, 3] read row 3
                        // at columns 0 and 3.
                        rowIndex = this.SingleIndex + this.Offset;
                        columnIndex = index;
                        break;

                    //横方向に読み込む場合
                    case LORMEVEL.Enums.ConversionDirection.Horizon:
                        rowIndex = index;
                        columnIndex = this.SingleIndex + this.Offset;
                        break;
                }

                // At the first missing cell the loop stops, and cells read before it are still
                // joined and returned.
                if (!this.csvFile.IsExistsCell(rowIndex, columnIndex))
                {
                    this.EndOfCells = true;
                    break;
                }

                obj.Add(this.csvFile[rowIndex][columnIndex]);
            }

            // These keep the last position computed, which may be the missing cell that stopped
            // the loop; with an empty MultiIndexes both are 0 and the result is an empty string.
            this.ColumnIndex = columnIndex;
            this.RowIndex = rowIndex;

            return string.Join(Prog.ENCODING_DELIM, obj).Trim();
        }

        /// <summary>
        /// セルデータ取得
        /// </summary>
        /// <returns>セルデータ</returns>
        public string Get(int row_index, int column_index)
        {
            int rowIndex = 0;
            int columnIndex = 0;

            // Positions come straight from the arguments here, Offset is added to the row in
            // Vertical and to the column in Horizon, and ColumnIndex and RowIndex are left
            // unchanged.
            switch (this.Direction)
            {
                //縦方向に読み込む場合
                case LORMEVEL.Enums.ConversionDirection.Vertical:
                    rowIndex = row_index + this.Offset;
                    columnIndex = column_index;
                    break;

                //横方向に読み込む場合
                case LORMEVEL.Enums.ConversionDirection.Horizon:
                    rowIndex = row_index;
                    columnIndex = column_index + this.Offset;
                    break;
            }

            if (!this.csvFile.IsExistsCell(rowIndex, columnIndex))
            {
                // A missing cell returns the same empty string an empty cell could hold, so
                // EndOfCells is what tells them apart.
                this.EndOfCells = true;
                return string.Empty;
            }

            return this.csvFile[rowIndex][columnIndex];
        }
    }
}
