/*
 * Holds one system's settings. These cover where its raw files come from, how the headers, time
 * stamps and data are laid out, and its list of conversion items. Items are read from and written
 * to a CSV property file in the system folder under the project's name folder, and
 * LoadConversionProperty and SaveConversionProperty share that layout. WriteProperty2 adds the
 * same items to a project-wide listing, and the remaining methods gather raw files, fill defaults
 * on new items, place data columns, and move or delete files after conversion.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Arch;
using Arch.IO;
using LORMEVEL.Conversion;
using LORMEVEL.Enums;
using LORMEVEL.Models;

namespace LORMEVEL
{
    /// <summary>
    /// 系統の設定 (変換ファイルの場所と並び、変換項目)
    /// </summary>
    public class SystemConfig
    {
        /// <summary>
        /// Singleton that supplies the default units and data kinds used in SetUnitAndDataType.
        /// </summary>
        private readonly Global _Global = Global.Instance;

        public int No { get; set; }
        /// <summary>
        /// Name is both the system folder name and the stem of the property file, and it is copied
        /// into every loaded item.
        /// </summary>
        public string Name { get; set; } = "";
        public ConversionMode ConversionMode { get; set; } = ConversionMode.標準変換;
        public int ConvertToolId { get; set; }
        public string ConvertHeaderNameRow { get; set; } = "";
        public string ConvertHeaderNameColumn { get; set; } = "";
        public string ConvertHeaderLogicalAddressRow { get; set; } = "";
        public string ConvertHeaderLogicalAddressColumn { get; set; } = "";
        public string ConvertHeaderUnitRow { get; set; } = "";
        public string ConvertHeaderUnitColumn { get; set; } = "";
        public string ConvertTimeStampRow { get; set; } = "";
        public string ConvertTimeStampColumn { get; set; } = "";
        public string ConvertTimeStampFormat { get; set; } = "";
        public int ConvertTimeStampSpanValue { get; set; }
        public int ConvertTimeStampSpanUnit { get; set; }
        public int ConvertTimeStampSpanSeconds { get; set; }
        public string ConvertDataRow { get; set; } = "";
        public string ConvertDataColumn { get; set; } = "";
        public ConversionDirection ConvertDirection { get; set; }
        public int RoundInvalidType { get; set; }
        public ConversionHourType ConvertTimeType { get; set; }
        public bool IsRangeReplaceEnabled { get; set; }
        public string RangeReplaceStart { get; set; } = "";
        public string RangeReplaceEnd { get; set; } = "";
        public bool IsReplaceOnlyNewFace { get; set; }
        /// <summary>
        /// 0: フォルダ指定 (ConvertDir と ConvertFileWildcard)、1: ファイル指定 (ConvertFiles)
        /// </summary>
        public int ConvertPathMode { get; set; }
        public string ConvertDir { get; set; } = "";
        public string ConvertFileWildcard { get; set; } = "";
        public List<string> ConvertFiles { get; set; } = new List<string>();

        public ConversionProperty Conversion { get; set; } = new ConversionProperty();

        /// <summary>
        /// 今回の変換で読み込んだ生データファイル
        /// </summary>
        public List<string> RawFiles { get; set; } = new List<string>();

        /// <summary>
        /// 変換するファイル (外部ツール変換ではツールの出力、標準変換では生データファイル)
        /// </summary>
        public List<string> PreConversionFiles { get; set; } = new List<string>();

        /// <summary>
        /// 系統フォルダ
        /// </summary>
        public string Dir => Path.Combine(ProjectConfig.NameDir, Name);

        /// <summary>
        /// 系統の変換プロパティファイル
        /// </summary>
        public string PropertyFile => Path.Combine(Dir, Name + "." + Const.SystemConversionPropertyName);

        /// <summary>
        /// False when the item list is empty; true as soon as any item reports a usable project
        /// code.
        /// </summary>
        public bool HasProjectCode => Conversion.Items.Exists(f => f.IsProjectCodeAvailable);

        public override string ToString()
        {
            return Name;
        }

        public void CreateDir()
        {
            Helper.CreateDirectoryNotExists(Dir);
            Helper.CreateDirectoryNotExists(Path.Combine(Dir, Const.RawDataDirName));
            Helper.CreateDirectoryNotExists(Path.Combine(Dir, Const.CommonDataDirName));
        }

        /// <summary>
        /// 変換する生データファイルを取得します。
        /// </summary>
        public List<string> LoadRawFiles()
        {
            // Mode 1 keeps the listed files in their given order and drops any that no longer
            // exist; every other mode value reads the folder instead.
            if (ConvertPathMode == 1)
                return ConvertFiles.Where(File.Exists).ToList();
            // A missing folder gives an empty list rather than an error from GetFiles.
            if (!Directory.Exists(ConvertDir))
                return new List<string>();
            // An empty wildcard falls back to "*", and GetFiles searches only the top folder.
            var files = Directory.GetFiles(ConvertDir, string.IsNullOrEmpty(ConvertFileWildcard) ? "*" : ConvertFileWildcard);
            // Case-insensitive ordinal sort, so "a2.csv" comes before "B1.csv" whatever order the
            // file system returns.
            Array.Sort(files, StringComparer.OrdinalIgnoreCase);
            return files.ToList();
        }

        public CSVFile LoadFile(string file)
        {
            // The encoding is chosen per file by Helper.GetEncoding, unlike the property file,
            // which always uses Const.FileEncode.
            var csv = new CSVFile(Helper.GetEncoding(file));
            csv.Load(file);
            return csv;
        }

        /// <summary>
        /// 新しい項目に既定の単位とデータ種類を設定します。既存の項目は編集済みの値を保ちます。
        /// </summary>
        public void SetUnitAndDataType(ConversionItem item, string unit)
        {
            // Items loaded from an existing property file keep their unit and kind; only newly
            // created items get defaults.
            if (!item.IsNewCreated)
                return;
            string value;
            // The out value is assigned even when a call returns false. The returned flags are
            // kept in IsUnitReplaced and IsKindReplaced.
            item.IsUnitReplaced = _Global.GetDefaultUnit(item.Name, unit, out value);
            item.Unit = value;
            item.IsKindReplaced = _Global.GetDefaultDataKind(item.Name, item.Kind, out value);
            item.Kind = value;
        }

        /// <summary>
        /// 項目の値を画面で扱える形にそろえます (データ種類は DataKind の名前、最大値は前後の空白なし)。
        /// </summary>
        public void SetFormats(ConversionItem item)
        {
            // Compares case-sensitively with the DataKind member names, so a null, empty or
            // unknown kind becomes 瞬時値.
            if (!Enum.GetNames(typeof(DataKind)).Contains(item.Kind))
                item.Kind = DataKind.瞬時値.ToString();
            item.Max = (item.Max ?? "").Trim();
        }

        /// <summary>
        /// データの開始位置 (行配置ならデータ列、列配置ならデータ行)
        /// </summary>
        public IndexModel CreateIndexModel()
        {
            // Row direction reads the start from ConvertDataColumn; every other direction reads
            // ConvertDataRow.
            return IndexModel.Parse(ConvertDirection == ConversionDirection.Row ? ConvertDataColumn : ConvertDataRow);
        }

        /// <summary>
        /// ヘッダで offset 番目の項目に、データの位置を設定します。
        /// </summary>
        public void ResetColumns(ConversionItem item, IndexModel index, int offset)
        {
            // For example, a start index whose First is 3 with offset 2 gives DataIndex 5, and an
            // empty index gives just the offset.
            item.DataIndex = (index.IsEmpty ? 0 : index.First) + offset;
        }

        public void LoadConversionProperty()
        {
            LoadConversionProperty(PropertyFile);
        }

        /// <summary>
        /// 変換プロパティファイルを読み込みます。1 行目は見出し (コード, 名称, 単位, データ種類, 更新日, 削除, 最大値, 属性...)。
        /// </summary>
        public void LoadConversionProperty(string path)
        {
            // Clearing first means a missing file leaves the item list empty instead of holding
            // the previous items.
            Conversion.Items.Clear();
            if (!File.Exists(path))
                return;
            var csv = new CSVFile(path, Const.FileEncode);
            var header = csv.Rows[0];
            // Row 0 is the header, so data starts at row 1 and Index counts from 0 in file order.
            for (int r = 1; r < csv.RowCount; r++)
            {
                var row = csv.Rows[r];
                // Cells past the end of a short row fall back to empty strings, except Code and
                // Name, which are read without a default.
                var item = new ConversionItem
                {
                    Index = r - 1,
                    Code = row.GetInt32(0),
                    Name = row.Get(1),
                    Unit = row.Get(2, ""),
                    Kind = row.Get(3, ""),
                    LastDate = row.Get(4, ""),
                    DeleteKind = row.Get(5, ""),
                    Max = row.Get(6, ""),
                    SystemNo = No,
                    SystemName = Name,
                };
                // Columns 7 and beyond are attributes keyed by their header text, so the header
                // decides the attribute names.
                for (int c = 7; c < header.CellCount; c++)
                    item.Attributes.Upsert(header.Get(c), row.Get(c, ""));
                Conversion.Items.Add(item);
            }
        }

        /// <summary>
        /// 変換プロパティファイルを保存します (LoadConversionProperty と同じ形)。
        /// </summary>
        public void SaveConversionProperty(string path)
        {
            // Collects each attribute name once, in the order first met across the items. For
            // example, items with x,y and y,z give the columns x, y, z.
            var names = Conversion.Items.SelectMany(f => f.Attributes.Sources.Select(a => a.Name)).Distinct().ToList();
            var csv = new CSVFile(Const.FileEncode);
            var header = csv.Rows.Add();
            // These seven captions fill columns 0 to 6, the positions that LoadConversionProperty
            // reads back.
            header.Add(CAPTION_CODE, ConversionItem.CAPTION_NAME, ConversionItem.CAPTION_UNIT, ConversionItem.CAPTION_KIND,
                ConversionItem.CAPTION_UPDATE_DATE, ConversionItem.CAPTION_DELETE_KIND, ConversionItem.CAPTION_SPAN_MAX);
            names.ForEach(f => header.Add(f));
            foreach (var item in Conversion.Items)
            {
                var values = new List<object> { item.Code, item.Name, item.Unit, item.Kind, item.LastDate, item.DeleteKind, item.Max };
                // An item without an attribute gets an empty cell, so every row has as many cells
                // as the header.
                values.AddRange(names.Select(f => item.Attributes.First(f)?.Value ?? ""));
                SetRow(csv.Rows.Add(), values);
            }
            // Index, SystemNo and SystemName are not written; on load they come from row order and
            // from this system.
            csv.Save(path, Const.FileEncode);
        }

        private const string CAPTION_CODE = "コード";

        /// <summary>
        /// 変換プロパティの一覧 (FormProperty の CSV 保存) に、この系統の項目を書き込みます。
        /// </summary>
        public void WriteProperty2(CSVFile csv)
        {
            var project = ProjectConfig.Current;
            foreach (var item in Conversion.Items)
            {
                // Column 0 holds the system name, ahead of the seven columns that
                // SaveConversionProperty also writes.
                var values = new List<object> { Name, item.Code, item.Name, item.Unit, item.Kind, item.LastDate, item.DeleteKind, item.Max };
                // Whether the project-code column appears, and which attributes follow it, depends
                // on the project rather than the item, so every row from one project has the same
                // columns.
                if (project.HasProjectCode)
                    values.Add(item.ProjectCode);
                foreach (var attribute in project.Attributes)
                {
                    // The project-code attribute is skipped here; its value comes only from
                    // item.ProjectCode above.
                    if (attribute.Name == TagName.PropertyProjectCode)
                        continue;
                    values.Add(item.Attributes.First(attribute.Name)?.Value ?? "");
                }
                SetRow(csv.Rows.Add(), values);
            }
        }

        /// <summary>
        /// Writes the values into cells 0, 1, 2 and so on through the row indexer, in list order.
        /// </summary>
        private static void SetRow(CSVRow row, List<object> values)
        {
            for (int i = 0; i < values.Count; i++)
                row[i] = values[i];
        }

        /// <summary>
        /// 変換した生データファイルを系統の RawData フォルダに移動します。
        /// </summary>
        public void MoveToRawDataFiles(List<string> files)
        {
            var dir = Path.Combine(Dir, Const.RawDataDirName);
            Helper.CreateDirectoryNotExists(dir);
            foreach (var file in files.Where(File.Exists))
            {
                var to = Path.Combine(dir, Path.GetFileName(file));
                // A file with the same name already in RawData is deleted before the move, and
                // paths that no longer exist are skipped. If two source files share a file name,
                // only the later one remains.
                if (File.Exists(to))
                    File.Delete(to);
                Helper.MoveFile(file, to);
            }
        }

        /// <summary>
        /// 外部ツールの出力フォルダを削除します。
        /// </summary>
        public void DeleteToolData()
        {
            var dir = Path.Combine(Dir, Const.ToolDataDirName);
            // Deletes the tool folder with all its contents; nothing happens when it does not
            // exist.
            if (Directory.Exists(dir))
                Directory.Delete(dir, true);
        }

        /// <summary>
        /// ツール 3 の出力を読み直す前に、項目の名称検出をリセットします。
        /// </summary>
        public void CreateCSValResetProc()
        {
            Conversion.ClearItemFound();
        }
    }
}
