/*
 * Pairs a column and a row IndexModel, each parsed by Parse from comma-separated 1-based number
 * text. A cell counts as empty when either side parsed as empty, so Parse("3", "") gives IsEmpty
 * true. A freshly constructed CellModel holds IndexModels with no indexes, whose IsEmpty is still
 * false.
 */
namespace LORMEVEL.Models
{
    /// <summary>
    /// セルモデルクラス
    /// </summary>
    public class CellModel
    {
        /// <summary>
        /// 列のIndex
        /// </summary>
        IndexModel column = new IndexModel();
        public IndexModel Column
        {
            get { return this.column; }
            set { this.column = value; }
        }

        /// <summary>
        /// 行のIndex
        /// </summary>
        IndexModel row = new IndexModel();
        public IndexModel Row
        {
            get { return this.row; }
            set { this.row = value; }
        }

        public bool IsEmpty
        {
            get { return Column.IsEmpty || Row.IsEmpty; }
        }

        public CellModel()
        {
        }

        public static CellModel Parse(string column, string row)
        {
            var obj = new CellModel();
            obj.Column = IndexModel.Parse(column);
            obj.Row = IndexModel.Parse(row);
            return obj;
        }
    }
}
