/*
 * Holds the list of pickup items and the calculation method table, reads and writes them as a
 * two-section CSV settings file, and reduces measured and calculated series into per-period
 * results written to pickup CSV files. Data moves from LoadConversionData and LoadCalcData, which
 * append raw timestamps and values to items, through Aggregate, which builds dated results, to
 * CreatePickupFile, which lays them out as one column per item and pickup type. Calculation points
 * are items whose SystemNo equals the calc system number, and their Code selects
 * CalcConfig.Methods entry Code - 1. HasCalcTag, NeedsMethodHeader and OutputLogYM are instance
 * state shared by the file-writing helpers, so header building only works after CreatePickupFile
 * has set them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Reflection;
using Arch;
using Arch.IO;
using LORMEVEL.Models;
using LORMEVEL.Calc;
using LORMEVEL.Conversion;

namespace LORMEVEL.Pickup
{
    /// <summary>
    /// Pickupツールの設定です。
    /// </summary>
    public class PickupConfig
    {
        /// <summary>演算のシステム番号です。</summary>
        private const int CALC_SYSTEM_NO = Const.CalcSystemNo;

        /// <summary>グローバル情報です。</summary>
        private readonly Global GLOBAL = Global.Instance;
        /// <summary>システムログです。</summary>
        private readonly SystemLog SystemLog = SystemLog.Instance;

        /// <summary>演算対象があるかどうかです。</summary>
        private bool HasCalcTag = false;
        /// <summary>演算式のヘッダを出力するかどうかです。</summary>
        private bool NeedsMethodHeader = false;

        /// <summary>Pickup対象のアイテムの一覧です。</summary>
        public List<PickupItem> Items = new List<PickupItem>();

        /// <summary>日付を出力済みの年月です。</summary>
        private List<DateTime> OutputLogYM = new List<DateTime>();

        /// <summary>演算設定です。</summary>
        public CalcConfig CalcConfig = new CalcConfig();

        /// <summary>
        /// 複製します。
        /// </summary>
        /// <returns>複製オブジェクトです。</returns>
        public object Clone()
        {
            // Shallow copy: the clone shares the same Items list, OutputLogYM list and CalcConfig
            // object with this instance, so a change made through either reaches both; DeepCopy
            // replaces those three references.
            return this.MemberwiseClone();
        }

        /// <summary>
        /// 完全に複製します。
        /// </summary>
        /// <returns>複製オブジェクトです。</returns>
        public PickupConfig DeepCopy()
        {
            var ret = this.Clone() as PickupConfig;

            // Items are rebuilt from each item's own DeepCopy instead of sharing the list with the
            // source.
            ret.Items = new List<PickupItem>();
            foreach (var item in this.Items)
            {
                ret.Items.Add(item.DeepCopy());
            }
            // The month log starts empty rather than being copied, so a copy writes a month date
            // row in CreatePickupDates even for months this instance already wrote.
            ret.OutputLogYM = new List<DateTime>();

            // CalcConfig is copied through its own DeepCopy; HasCalcTag and NeedsMethodHeader were
            // already copied by value by the shallow clone.
            ret.CalcConfig = this.CalcConfig.DeepCopy();

            return ret;
        }

        /// <summary>
        /// 集計・保存データを読み込みます。
        /// </summary>
        [Obsolete("LoadCalcPickup を使用してください。")]
        public void Load()
        {
            this.Load(SystemString.EMPTY);
        }

        /// <summary>
        /// 集計・保存データを読み込みます。
        /// </summary>
        /// <param name="path">集計・保存データのパスです。</param>
        [Obsolete("LoadCalcPickup を使用してください。")]
        public void Load(string path)
        {
            // Items are emptied before the existence check, so a missing file leaves this instance
            // with no items, whereas LoadCalcPickup returns without touching anything.
            this.Items.Clear();
            if (!File.Exists(path))
            {
                return;
            }

            var csv = new CSVFile(path);
            // Row 0 is the caption row written by Save, so reading starts at row 1; every later
            // row holds the 11 columns in the same order Save writes them.
            for (var r = 1; r < csv.RowCount; r++)
            {
                var row = csv.Rows[r];

                var c = 0;
                var item = new PickupItem();
                item.SystemNo = row.GetInt32(c++); // SystemNo
                item.Code = row.GetInt32(c++); // Code
                item.OutputSpan = row.Get(c++); // 保存周期
                // The span cell is normalized to a PickupTimeSpan member name, so a row with an
                // unknown span stops the whole load with an exception.
                item.PickupSpan = this._PickupSpanEnd(row.Get(c++)); // 集計周期
                item.IsPickup = row.GetBoolean(c++); // IsPickup
                item.IsAverage = row.GetBoolean(c++); // IsAverage
                item.IsSum = row.GetBoolean(c++); // IsSum
                item.IsCenter = row.GetBoolean(c++); // IsCenter
                item.IsMax = row.GetBoolean(c++); // IsMax
                item.IsMin = row.GetBoolean(c++); // IsMin
                item.IsDiff = row.GetBoolean(c++); // IsDiff
                this.Items.Add(item);
            }
        }

        /// <summary>
        /// 集計周期を実時間値に変換します。
        /// </summary>
        /// <param name="text">集計周期（実時間値）です。</param>
        /// <returns>集計時間値です。</returns>
        private string _PickupSpanEnd(string text)
        {
            // The initial value only satisfies the out parameter; nothing is returned from it
            // unless a parse succeeds.
            var span = PickupTimeSpan._1Min;

            // Text that already carries the prefix is accepted only if it parses case-sensitively,
            // and is then returned unchanged.
            if (text.StartsWith(SystemString.PICKUP_SPAN_PREFIX) && Enum.TryParse(text, out span))
            {
                return text;
            }
            // Otherwise the prefix is added and the text is parsed ignoring case, and the member's
            // own spelling is returned; a text that matches a member name apart from letter case
            // once prefixed comes back written exactly as that member name.
            if (Enum.TryParse<PickupTimeSpan>(SystemString.PICKUP_SPAN_PREFIX + text, true, out span))
            {
                return span.ToString();
            }

            // Neither form names a member, so the caller's load fails; MSG0088 is formatted with
            // the text as it was read.
            throw new Exception(string.Format(Messages.MSG0088, text));
        }

        /// <summary>
        /// 集計取得設定ファイルを読みこみます。
        /// </summary>
        public void LoadCalcPickup()
        {
            // Default location joins the project's name directory with the settings file name;
            // SaveCalcPickup() builds the same path, so the two round-trip.
            this.LoadCalcPickup(string.Format(SystemString.FORMAT_PATH,
                ProjectConfig.NameDir,
                SystemString.PICKUPCONFIG_NAME));
        }

        /// <summary>
        /// 集計取得設定ファイルを読みこみます。
        /// </summary>
        /// <param name="path"></param>
        public void LoadCalcPickup(string path)
        {
            // A missing file returns before anything is cleared, so the current methods and items
            // stay as they were.
            if (!Helper.FileExists(path))
            {
                return;
            }

            var csv = new CSVFile(path);
            // Drops the calc section marker row and its caption row, which SaveCalcPickup writes
            // first, leaving the method rows at the top.
            csv.RemoveRows(0, 2);

            // methods maps Code to CalcItem; Dictionary.Add throws ArgumentException on a
            // duplicate key, so a file listing the same code twice fails to load.
            var methods = new Dictionary<int, CalcItem>();
            var method_rows = 0;
            this.CalcConfig.Methods.Clear();
            foreach (var row in csv.Rows)
            {
                // The output section marker ends the method section; method_rows counts the rows
                // before it for the second RemoveRows.
                if (row.Get(0) == SystemString.PICKUPCONFIG_OUTPUT)
                {
                    break;
                }
                method_rows++;

                var c = 0;
                var calc_item = new CalcItem();
                calc_item.Code = row.GetInt32(c++); // Code
                calc_item.MethodText = row.Get(c++); // 演算式
                calc_item.Name = row.Get(c++); // ポイント名称
                calc_item.Kind = row.Get(c++); // 種類
                calc_item.Unit = row.Get(c++); // 単位
                calc_item.Span = row.Get(c++); // 演算周期

                // UpdateSpan is given the methods read so far, before this item is added, so it
                // only sees earlier rows of the file.
                calc_item.UpdateSpan(this.CalcConfig.Methods);
                this.CalcConfig.Methods.Add(calc_item);
                methods.Add(calc_item.Code, calc_item);
            }

            // Fills each code from 1 to 999 that the file did not list with an empty CalcItem, so
            // that after the sort Methods[code - 1] is the method for that code. Example: a file
            // with codes 3 and 7 yields 999 entries where Methods[2] and Methods[6] are the loaded
            // ones. This position rule holds only while every listed code lies within 1 to 999.
            for (int i = 1; i < 1000; i++)
            {
                if (!methods.ContainsKey(i))
                {
                    var item = new CalcItem();
                    item.Code = i;
                    this.CalcConfig.Methods.Add(item);
                    methods.Add(item.Code, item);
                }
            }
            // Ascending by Code; GetPointName, GetPointKind, GetPointUnit, LoadCalcData and
            // CreatePickupRecordHeader all look methods up by position Code - 1.
            this.CalcConfig.Methods.Sort((c, d) => c.Code - d.Code);

            // The first RemoveRows left the method rows at the top. This call drops the method
            // rows read above, the output section marker and the output caption row. The Items
            // section then starts at row 0.
            csv.RemoveRows(0, method_rows + 2);

            // Items are cleared only after the method section has been parsed; every remaining row
            // is read as an item in the same 11-column order as the legacy format.
            this.Items.Clear();
            foreach (var row in csv.Rows)
            {
                var c = 0;
                var item = new PickupItem();
                item.SystemNo = row.GetInt32(c++); // SystemNo
                item.Code = row.GetInt32(c++); // Code
                item.OutputSpan = row.Get(c++); // 保存周期
                item.PickupSpan = this._PickupSpanEnd(row.Get(c++)); // 集計周期
                item.IsPickup = row.GetBoolean(c++); // IsPickup
                item.IsAverage = row.GetBoolean(c++); // IsAverage
                item.IsSum = row.GetBoolean(c++); // IsSum
                item.IsCenter = row.GetBoolean(c++); // IsCenter
                item.IsMax = row.GetBoolean(c++); // IsMax
                item.IsMin = row.GetBoolean(c++); // IsMin
                item.IsDiff = row.GetBoolean(c++); // IsDiff
                this.Items.Add(item);
            }
        }

        /// <summary>
        /// 集計結果ファイルを保存します。
        /// </summary>
        [Obsolete("SaveCalcPickup を使用してください。")]
        public void Save()
        {
            this.Save(SystemString.EMPTY);
        }

        /// <summary>
        /// 集計結果ファイルを保存します。
        /// </summary>
        /// <param name="path">集計保存データのパスです。</param>
        [Obsolete("SaveCalcPickup を使用してください。")]
        public void Save(string path)
        {
            // dir stays empty for a blank path; it is only used to place the backup file.
            string dir = SystemString.EMPTY;
            if (path.Trim() != SystemString.EMPTY)
            {
                dir = System.IO.Path.GetDirectoryName(path);
            }
            // An existing file is renamed to a timestamped backup in the same directory before
            // writing, so its previous contents are kept; File.Move throws IOException if that
            // backup name already exists.
            if (File.Exists(path))
            {
                string backup = string.Format(SystemString.FORMAT_PICKUP_BACKUP,
                    dir, SystemString.PICKUPCONFIG_OUTPUT, DateTime.Now.ToString(SystemString.FORMAT_CALCCONFIG_BACKUP));
                File.Move(path, backup);
            }

            try
            {
                var csv = new CSVFile();
                // The header row uses the same 11 captions, in the same order, that Load(string)
                // skips as row 0.
                csv.Header.Add(new string[]
                {
                    PickupItem.CAPTION_SYSTEM,
                    PickupItem.CAPTION_CODE,
                    PickupItem.CAPTION_OUTPUT,
                    PickupItem.CAPTION_SPAN,
                    PickupItem.CAPTION_PICKUP,
                    PickupItem.CAPTION_AVERAGE,
                    PickupItem.CAPTION_SUM,
                    PickupItem.CAPTION_CENTER,
                    PickupItem.CAPTION_MAX,
                    PickupItem.CAPTION_MIN,
                    PickupItem.CAPTION_DIFF
                });

                foreach (var item in this.Items)
                {
                    // The span column is written as PickupSpanText; Load(string) passes it back
                    // through _PickupSpanEnd, so it must read as a member name with or without the
                    // prefix.
                    csv.Rows.Add().Set(new object[]
                    {
                        item.SystemNo, // system_no
                        item.Code, // point_no
                        item.OutputSpan,
                        item.PickupSpanText,
                        item.IsPickup,
                        item.IsAverage,
                        item.IsSum,
                        item.IsCenter,
                        item.IsMax,
                        item.IsMin,
                        item.IsDiff,
                    });
                }

                csv.Save(path, Const.FileEncode);
            }
            catch (Exception ex)
            {
                // Adds the method name as a Data key with MSG0089 formatted with the path, then
                // rethrows with throw; so the original stack trace is kept.
                ex.Data.Add(MethodBase.GetCurrentMethod().Name, string.Format(Messages.MSG0089, path));
                throw;
            }
        }

        /// <summary>
        /// 集計取得設定ファイルを保存します。
        /// </summary>
        public void SaveCalcPickup()
        {
            this.SaveCalcPickup(string.Format(SystemString.FORMAT_PATH,
                ProjectConfig.NameDir,
                SystemString.PICKUPCONFIG_NAME));
        }

        /// <summary>
        /// 集計取得設定ファイルを保存します。
        /// </summary>
        /// <param name="path"></param>
        public void SaveCalcPickup(string path)
        {
            // Builds the two-section layout LoadCalcPickup parses: calc marker, method captions,
            // one row per method, output marker, item captions, one row per item. No backup is
            // made; an existing file is overwritten.
            var csv = new CSVFile();
            csv.AddRow(new string[]
            {
                SystemString.PICKUPCONFIG_CALC,
            });
            csv.AddRow(new string[]
            {
                CalcRecord.CAPTION_POINT,
                CalcRecord.CAPTION_METHOD,
                CalcRecord.CAPTION_NAME,
                CalcRecord.CAPTION_KIND,
                CalcRecord.CAPTION_UNIT,
                CalcRecord.CAPTION_SPAN,
            });
            // Writes every entry of Methods, including the empty placeholders LoadCalcPickup adds
            // for unused codes, so a loaded and saved file lists those codes too.
            foreach (var item in this.CalcConfig.Methods)
            {
                csv.AddRow(new object[]
                {
                    item.Code,
                    item.MethodText,
                    item.Name,
                    item.Kind,
                    item.Unit,
                    item.Span
                });
            }

            // When the file is read back, LoadCalcPickup compares cell 0 of each row with this
            // marker to find where the method rows end.
            csv.AddRow(new string[]
            {
                SystemString.PICKUPCONFIG_OUTPUT,
            });
            // Item caption row; LoadCalcPickup drops it together with the marker through
            // RemoveRows(0, method_rows + 2).
            csv.AddRow(new string[]
                {
                    PickupItem.CAPTION_SYSTEM,
                    PickupItem.CAPTION_CODE,
                    PickupItem.CAPTION_OUTPUT,
                    PickupItem.CAPTION_SPAN,
                    PickupItem.CAPTION_PICKUP,
                    PickupItem.CAPTION_AVERAGE,
                    PickupItem.CAPTION_SUM,
                    PickupItem.CAPTION_CENTER,
                    PickupItem.CAPTION_MAX,
                    PickupItem.CAPTION_MIN,
                    PickupItem.CAPTION_DIFF
                });

            foreach (var item in this.Items)
            {
                csv.AddRow(new object[]
                {
                    item.SystemNo, // system_no
                    item.Code, // point_no
                    item.OutputSpan,
                    item.PickupSpanText,
                    item.IsPickup,
                    item.IsAverage,
                    item.IsSum,
                    item.IsCenter,
                    item.IsMax,
                    item.IsMin,
                    item.IsDiff,
                });
            }

            csv.Save(path, Const.FileEncode);
        }

        /// <summary>
        /// 集計取得設定ファイル（プロパティ確認用）を保存します。
        /// </summary>
        public void SaveCalcPickupProperty(string path)
        {
            // Writes a review sheet that joins each measured item with its conversion item: 9
            // fixed columns, an optional project code column, one column per project attribute
            // except the project code one, then the 9 pickup setting columns.
            var project = ProjectConfig.Current;

            var csv = new CSVFile();

            var add = csv.Rows.Add();
            add.Add(new object[]
                {
                    PickupItem.CAPTION_SYSTEM,
                    PickupItem.CAPTION_SYSTEM_NAME,
                    PickupItem.CAPTION_CODE,
                    ConversionItem.CAPTION_NAME,
                    ConversionItem.CAPTION_UNIT,
                    ConversionItem.CAPTION_KIND,
                    ConversionItem.CAPTION_UPDATE_DATE,
                    ConversionItem.CAPTION_DELETE_KIND,
                    ConversionItem.CAPTION_SPAN_MAX,
                });
            // The project code column sits at index 9, right after the fixed columns, which is
            // where each row writes conversion.ProjectCode.
            if (project.HasProjectCode)
            {
                add.Add(new object[]
                {
                    // プロジェクトコードの拡張
                    ConversionItem.CAPTION_PROJECT_CODE,
                });
            }
            // An attribute named like the project code caption is left out here because that value
            // already has its own column.
            for (int i = 0; i < project.Attributes.Count; i++)
            {
                if (project.Attributes[i].Name == ConversionItem.CAPTION_PROJECT_CODE)
                {
                    continue;
                }
                add.Add(new object[] // 属性
                {
                    project.Attributes[i].Name
                });
            }
            // Records where the pickup setting columns begin; it depends on how many attribute
            // columns were added, so rows use this saved index rather than a constant.
            var pickupConfigIndex = add.CellCount;
            add.Add(new object[]
                {
                    PickupItem.CAPTION_OUTPUT, // output_span
                    PickupItem.PROPERTY_SPAN, // pickup_span
                    PickupItem.PROPERTY_PICKUP, // IsPickup
                    PickupItem.PROPERTY_AVERAGE, // IsAverage
                    PickupItem.PROPERTY_SUM, // IsSum
                    PickupItem.PROPERTY_CENTER, // IsCenter
                    PickupItem.PROPERTY_MAX, // IsMax
                    PickupItem.PROPERTY_MIN, // IsMin
                    PickupItem.PROPERTY_DIFF // IsDiff
                });

            // Calculation items have no conversion item, so they are left out of this sheet.
            foreach (var picupItem in this.Items)
            {
                // 演算
                if (picupItem.SystemNo == PickupConfig.CALC_SYSTEM_NO)
                {
                    continue;
                }

                // The item's Code is passed as Code - 1, the same lookup LoadConversionData uses.
                var conversion = project.GetConversionItem(picupItem.SystemNo, picupItem.Code - 1);

                var row = csv.Rows.Add();
                // Cells 0 to 8 line up with the 9 fixed captions; the delete cell stays empty when
                // DeleteKind equals the name of DeleteKind.__ and otherwise shows the name of
                // DeleteKind.削除.
                row.Set(new object[]
                {
                    picupItem.SystemNo, // output_no
                    conversion.SystemName, // output_name
                    picupItem.Code, // output_code
                    conversion.Name, // name
                    conversion.Unit, // unit
                    conversion.Kind, // kind
                    conversion.LastDate, // update date
                    conversion.DeleteKind == DeleteKind.__.ToString() ? // 削除状態
                        SystemString.EMPTY : DeleteKind.削除.ToString(),
                    conversion.Max // span_max
                });

                // attr_index is the first column after the fixed ones; with a project code that
                // column holds the code.
                var attr_index = 9;
                if (project.HasProjectCode)
                {
                    row[attr_index] = conversion.ProjectCode;
                }
                // Each conversion attribute is written at column 9 plus its position in
                // project.Attributes, matched by name; attributes the project does not list are
                // dropped.
                conversion.Attributes.ForEach(c =>
                {
                    if (c.Name == ConversionItem.CAPTION_PROJECT_CODE)
                    {
                        return; // ProjectCodeの拡張はすでに出力
                    }

                    var write_attr_index = project.Attributes.FindIndex(d => d.Name == c.Name);
                    if (write_attr_index != -1)
                    {
                        row[attr_index + write_attr_index] = c.Value;
                    }
                });

                // Pickup settings go from pickupConfigIndex onward, in the same order as their
                // captions.
                var cell_index = pickupConfigIndex;
                row[cell_index++] = picupItem.OutputSpan;
                row[cell_index++] = picupItem.PickupSpanText;
                row[cell_index++] = picupItem.IsPickup;
                row[cell_index++] = picupItem.IsAverage;
                row[cell_index++] = picupItem.IsSum;
                row[cell_index++] = picupItem.IsCenter;
                row[cell_index++] = picupItem.IsMax;
                row[cell_index++] = picupItem.IsMin;
                row[cell_index++] = picupItem.IsDiff;
            }

            csv.Save(path, Const.FileEncode);
        }


        /// <summary>
        /// マッピング対象のとき、一番高い周期（集計周期最小値）を取得します。
        /// </summary>
        /// <returns>一番高い周期です。</returns>
        private int _GetMaxSpan()
        {
            // Returns the position, among the PickupTimeSpan names, of the shortest pickup span
            // used by any item flagged for pickup, average, sum, center, max or min; IsDiff alone
            // does not count. It starts at the last member, so with no such item the last member's
            // position is returned.
            int findex = Enum.GetNames(typeof(PickupTimeSpan)).Length - 1;

            foreach (var p_item in this.Items)
            {
                if (p_item.IsPickup || p_item.IsAverage || p_item.IsSum || p_item.IsCenter || p_item.IsMax || p_item.IsMin)
                {
                    // Compares the item's span in seconds, from GLOBAL.Get_TimeSpanSec, with the
                    // value of the current best member, which is also read as seconds; a shorter
                    // span moves findex to that item's member. Example: items on _1Hour and _10Min
                    // end with findex at _10Min.
                    if (GLOBAL.Get_TimeSpanSec(p_item.PickupSpan) < // TimeSpanSec(sec)
                        (int)Enum.GetValues(typeof(PickupTimeSpan)).GetValue(findex)) // TimeSpanSec(sec)
                    {
                        // IndexOf looks up the item's PickupSpan, which _PickupSpanEnd normalized
                        // to an exact member name when the settings were read.
                        findex = Enumerable.ToList(Enum.GetNames(typeof(PickupTimeSpan))).IndexOf(p_item.PickupSpan);
                    }
                }
            }

            return findex;
        }

        /// <summary>
        /// マッピング対象のとき、一番高い周期（集計周期最小値）を取得します。
        /// </summary>
        /// <returns>一番高い周期です。</returns>
        public int GetPickupTimeSpanMaxValue()
        {
            // Collects the span in seconds of each item flagged for pickup, average, sum, center,
            // max or min, and returns the largest of them, that is the longest span.
            var max_values = new List<int>();

            foreach (var p_item in this.Items)
            {
                if (p_item.IsPickup || p_item.IsAverage || p_item.IsSum || p_item.IsCenter || p_item.IsMax || p_item.IsMin)
                {
                    int max_value = GLOBAL.Get_TimeSpanSec(p_item.PickupSpan); // TimeSpanSec(sec)
                    max_values.Add(max_value);
                }
            }

            // Enumerable.Max throws InvalidOperationException when no item is flagged; the monthly
            // CreatePickupFile overload calls this before anything else.
            return max_values.Max();
        }

        /// <summary>
        /// 計測データマージファイルを読み込みます。
        /// </summary>
        /// <param name="target_date">対象日です。</param>
        /// <param name="common_file_manager"></param>
        public void LoadConversionData(DateTime target_date, CommonFileManager common_file_manager)
        {
            var project = ProjectConfig.Current;

            // ポイント毎にタグを取得して入れちゃう
            var items = this.Items.Where(c => c.SystemNo != PickupConfig.CALC_SYSTEM_NO);
            // Only measured items are filled here; calculation items get their series from
            // LoadCalcData.
            foreach (var item in items)
            {
                var conversion = project.GetConversionItem(item.SystemNo, item.Code - 1);

                // A reader for target_date is requested again for each item; the file is picked by
                // the conversion item's system name.
                var reader = common_file_manager.GetReader(target_date);

                var file = reader.GetFile(conversion.SystemName);
                // No file for that system on this date leaves the item's series unchanged.
                if (file == null)
                {
                    // 計測データがない場合はスルー
                }
                else
                {
                    // The file's span must match the item's save span, compared ignoring case, or
                    // the item is passed over for this date.
                    if (file.SpanString.ToUpper() != item.OutputSpan.ToUpper())
                    {
                        continue; // 保存周期が違ったらスルー
                    }

                    // TimeStamp
                    var timestamps = file.Csv.GetColumnDateTimes(0);
                    // The first three cells of the date column are header rows and are dropped, so
                    // timestamps line up with the values trimmed the same way below.
                    timestamps.RemoveRange(0, 3);
                    // Timestamps are appended rather than replaced, so series from several dates
                    // accumulate on the item across calls.
                    item.CommonTimeStamps.AddRange(timestamps);

                    // Values
                    var value_start = item.CommonValues.Count;
                    // value_start marks where this date's values begin, so the length check and
                    // overwrites below only touch values added by this call. Each project item
                    // tied to the conversion item is read from its own system's file; a missing
                    // file or column is passed over.
                    foreach (var target in project.GetProjectItems(conversion))
                    {
                        file = reader.GetFile(target.SystemName);
                        if (file == null // CSV COLUMNがなかったらスルー
                            || !file.ContainsColumn(target.Name))
                        {
                            continue;
                        }

                        var values = file.Csv.GetColumnValues(target.Name);
                        values.RemoveRange(0, 3);

                        // The first column found is appended as it is; each later one must have
                        // the same length and only writes its non-empty cells over it. Example:
                        // [1, '', 3] then ['', 5, ''] gives [1, 5, 3].
                        if (item.CommonValues.Count == value_start)
                        {
                            item.CommonValues.AddRange(values);
                        }
                        else
                        {
                            // A length mismatch aborts the load with a message naming the project
                            // code, both points and both value counts.
                            if (item.CommonValues.Count - value_start != values.Count)
                            {
                                var sb = new StringBuilder();
                                sb.AppendLine(Messages.MSG0013);
                                sb.AppendLine(string.Format(Messages.MSG0090, conversion.ProjectCode));
                                sb.AppendLine(string.Format(Messages.MSG0091, conversion.SystemName, conversion.Name));
                                sb.AppendLine(string.Format(Messages.MSG0092, target.SystemName, target.Name));
                                sb.AppendLine(string.Format(Messages.MSG0093, item.CommonValues.Count - value_start, values.Count));

                                throw new Exception(sb.ToString());
                            }

                            for (int i = 0; i < values.Count; i++)
                            {
                                var value = values[i];
                                if (!string.IsNullOrEmpty(value))
                                {
                                    item.CommonValues[value_start + i] = value;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 演算データファイルを読み込みます。
        /// </summary>
        /// <param name="calc">演算設定です。</param>
        /// <param name="target_date">対象日です。</param>
        public void LoadCalcData(CalcConfig calc, DateTime target_date)
        {
            // Calculation series come from files in CalcCommonDir whose names match the target
            // date format plus the CSV extension; a missing directory or no matching file leaves
            // every item unchanged.
            var dir = ProjectConfig.CalcCommonDir;
            if (!Directory.Exists(dir))
            {
                return;
            }

            // ポイント毎にタグを取得して入れちゃう
            var filter = target_date.ToString(SystemString.FORMAT_CALCCONV_CALCFILE) + SystemString.CSV_EXT;
            var files = Directory.GetFiles(dir, filter, SearchOption.TopDirectoryOnly);
            if (files.Length == 0)
            {
                return;
            }

            foreach (var file_path in files)
            {
                var file = new CommonFile(file_path);
                file.Load();

                // Each file is checked for every calculation item; the column name is the Name of
                // the passed calc's method at Code - 1, so that list needs the code-ordered layout
                // LoadCalcPickup builds.
                foreach (var item in this.Items)
                {
                    if (item.SystemNo != CALC_SYSTEM_NO)
                    {
                        continue;
                    }

                    // TimeStamp
                    var method_name = calc.Methods[item.Code - 1].Name;
                    // Each file that has the column appends its own timestamps and values, after
                    // dropping the three header rows as LoadConversionData does.
                    if (file.ContainsColumn(method_name))
                    {
                        var timestamps = file.Csv.GetColumnDateTimes(0);
                        timestamps.RemoveRange(0, 3);
                        item.CommonTimeStamps.AddRange(timestamps);

                        // Values
                        var values = file.Csv.GetColumnValues(method_name);
                        values.RemoveRange(0, 3);
                        item.CommonValues.AddRange(values);
                    }
                }
            }
        }

        /// <summary>
        /// 集計処理をします。
        /// </summary>
        /// <param name="pickup_item"></param>
        public void Aggregate(PickupItem pickup_item)
        {
            // The PickupTimeSpan value is used as a length in seconds, the same way
            // CreatePickupDates uses it, and sets the step between periods for every span but
            // _1Month.
            var pUnit = (int)Enum.Parse(typeof(PickupTimeSpan), pickup_item.PickupSpan); // TimeSpanSec(sec)
            var pSpan = (PickupTimeSpan)Enum.Parse(typeof(PickupTimeSpan), pickup_item.PickupSpan);

            // stampOut is the timestamp at which the next period begins and starts at the first
            // sample, so CommonTimeStamps must not be empty; AggregateItems skips items whose
            // IsEmptyCommonData is set.
            var stampOut = pickup_item.CommonTimeStamps[0];

            var center = new CxDMCenterModel();
            var average = new CxDMAverageModel();
            var sum = new CxDMSumModel();
            var max = new CxDMMaxModel();
            var min = new CxDMMinModel();
            // _goodCount counts samples of the current period that parsed as numbers; stats are
            // only written to a result when it is not zero.
            var _goodCount = 0;
            double value = double.NaN;

            // Unlike the other accumulators, diff is never cleared in this method, so it carries
            // over from one period to the next through Set and SetBack.
            var diff = new CxDMDiffModel();

            for (int i = 0; i < pickup_item.CommonTimeStamps.Count; i++) // CommonValues, CommonTimeStampを全部回して集計
            {
                var stampCurr = pickup_item.CommonTimeStamps[i];

                // 集計周期ごとにデータ格納
                var pResult = new PickupResult();

                // Reaching the next period start after the first sample closes the period before
                // it: the last result added receives the accumulated stats, then the accumulators
                // restart.
                if (stampOut == stampCurr && // 周期ごとにデータ格納
                    i != 0)
                {
                    // 処理の最後にも入れるから最後のはここでは入れない。
                    var pResultBack = pickup_item.LastResult;
                    if (_goodCount != 0)
                    {
                        pResultBack.Average = average.ToString();
                        pResultBack.Sum = sum.ToString();
                        pResultBack.Center = center.ToString();
                        pResultBack.Max = max.ToString();
                        pResultBack.Min = min.ToString();
                        pResultBack.Diff = diff.ToString(); // フォーマット出力
                    }

                    center.Clear();
                    average.Clear();
                    sum.Clear();
                    max.Clear();
                    min.Clear();
                    _goodCount = 0;
                }

                // A cell that does not parse becomes NaN and is still fed to every accumulator;
                // only the good-sample count tells whether the period had data.
                if (double.TryParse(pickup_item.CommonValues[i], out value)) // doubleに変換
                {
                    _goodCount++;
                }
                else
                {
                    value = double.NaN;
                }

                average.Add(value);
                sum.Add(value);
                center.Add(value);
                max.Set(value);
                min.Set(value);
                diff.Set(value); // 差分の場合はデータをセットして前回値を置換

                // Period starts are found by exact equality with stampOut, so a new period only
                // opens at a sample whose timestamp equals it. Example with _10Min and one sample
                // a minute from 00:00: 00:00 opens a result dated 00:00 and moves stampOut to
                // 00:10; samples 00:00 to 00:09 feed its stats, which are written when 00:10
                // arrives.
                pResult.Date = stampOut;
                if (stampOut == pickup_item.CommonTimeStamps[i])
                {
                    // PickUp takes the period's first sample itself, and stays unset when that
                    // sample did not parse, since the count was reset just before it.
                    pickup_item.AddResult(pResult);
                    if (_goodCount != 0)
                    {
                        pResult.PickUp = value.ToString(); // 周期ごとにデータ格納
                    }

                    diff.SetBack(); // 差分の場合は、最後の結果にセットされた値を退避
                    // _1Month advances by one calendar month rather than by seconds; a span not
                    // listed in these cases leaves stampOut where it is.
                    switch (pSpan) // TimeSpanSec(sec)
                    {
                        case PickupTimeSpan._1Min: // TimeSpanSec(sec)
                        case PickupTimeSpan._10Min: // TimeSpanSec(sec)
                        case PickupTimeSpan._1Hour: // TimeSpanSec(sec)
                        case PickupTimeSpan._1Day: // TimeSpanSec(sec)
                            stampOut = stampOut.AddSeconds(pUnit);
                            break;

                        case PickupTimeSpan._1Month:
                            stampOut = stampOut.AddMonths(1);
                            break;
                    }
                }
            }

            // 集計処理の場合は最後にたされたデータを退避してしまうのでセットする必要がある。
            if (_goodCount != 0)
            {
                // The last period has no following start, so its stats are written here after the
                // loop, again only when it had a good sample.
                var pResultBack = pickup_item.LastResult;
                pResultBack.Average = average.ToString();
                pResultBack.Sum = sum.ToString();
                pResultBack.Center = center.ToString();
                pResultBack.Max = max.ToString();
                pResultBack.Min = min.ToString();
                pResultBack.Diff = diff.ToString(); // フォーマット出力
            }

            // ClearConversion is called once results are built; CreatePickupFile then reads those
            // results by date.
            pickup_item.ClearConversion();
        }

        /// <summary>
        /// 全ポイントの集計処理をします。
        /// </summary>
        public void AggregateItems()
        {
            // Aggregates every item that has loaded data, including monthly ones, however many
            // days were loaded.
            foreach (var item in this.Items)
            {
                if (item.IsEmptyCommonData) // データが４行しかなかったら設定しない。
                {
                    continue;
                }

                this.Aggregate(item);
            }
        }
        /// <summary>
        /// Items on a monthly span are not aggregated until the caller reports a full month, so
        /// their loaded series keep growing with each load until then.
        /// </summary>
        public void AggregateItems(Boolean is_aggregate_available_1month)
        {
            foreach (var item in this.Items)
            {
                if (item.IsEmptyCommonData) // データが４行しかなかったら設定しない。
                {
                    continue;
                }

                if (!item.Is1Month || is_aggregate_available_1month)//ピックアップ周期が月の場合は1month分になったら集計する。
                {
                    this.Aggregate(item);
                }
            }
        }


        /// <summary>
        /// 集計ファイルのパスを取得します。
        /// </summary>
        /// <param name="output_config">比較ファイル出力設定です。</param>
        /// <param name="date">対象日です。</param>
        /// <returns>比較ファイルのパス</returns>
        private string _GetPickupPath(PickupOutputConfig output_config, DateTime date)
        {
            // The file name uses the shortest span among flagged items, so all items go into one
            // file named after that span.
            int findex = this._GetMaxSpan();

            var span_name = (string)Enum.GetNames(typeof(PickupTimeSpan)).GetValue(findex); // 周期ごと

            var outdir = output_config.OutputDir;
            // The output directory is created if needed before the path is built.
            Helper.CreateDirectoryNotExists(outdir);

            string periodName = SystemString.EMPTY;
            // Day, Month and Year give date-based names, so calls for dates in the same period
            // share one path and CreatePickupFile appends to it; All gives one fixed name for
            // every date.
            switch (output_config.FileSpan)
            {
                case PickupOutputFileSpan.Day:
                    periodName = date.ToString(SystemString.FORMAT_CALCCONV_CALCFILE);
                    break;

                case PickupOutputFileSpan.Month:
                    periodName = date.ToString(SystemString.FORMAT_CALCCONV_MONTH);
                    break;

                case PickupOutputFileSpan.Year:
                    periodName = date.ToString(SystemString.FORMAT_PICKUP_YEAR);
                    break;

                case PickupOutputFileSpan.All:
                    periodName = SystemString.PICKUP_ALL;
                    break;
            }

            return string.Format(SystemString.FORMAT_PICKUP, outdir, periodName, span_name);
        }

        /// <summary>
        /// pickupファイルを作成します。
        /// </summary>
        /// <param name="output_config">Pickupファイルの出力設定です。</param>
        /// <param name="date">対象日です。</param>
        public void CreatePickupFile(PickupOutputConfig output_config, DateTime date)
        {
            // rowCount is really the number of data columns, the sum of each item's
            // MaxPickupCount; column 0 holds labels and dates, hence the + 1 below. Each item also
            // gets its own copy of the attribute indexes.
            int rowCount = 0;
            foreach (var item in this.Items)
            {
                item.AttrIndexes = output_config.AttrIndexes.ToArray();
                rowCount += item.MaxPickupCount;
            }

            // PickupConfigに演算対象がいるか？
            this.HasCalcTag = this.IsCalcTagExists();
            // Both flags must be set before the header helpers run, because the label rows and
            // each column's header both decide on them whether to include the method row.
            this.NeedsMethodHeader = output_config.NeedsMethodHeader;

            // Pickupフォルダパスを取得
            var pickup_path = this._GetPickupPath(output_config, date);

            var csv = new CSVFile();
            csv.ColumnCount = rowCount + 1;

            // ヘッダ（1行目）生成、すでに保存されていたらスルー
            if (!output_config.IsSaved(pickup_path))
            {
                // A path not yet saved through this output_config gets the label column for the
                // header rows; an already saved path only gets new date rows, appended to the
                // existing file below.
                this.CreatePickupHeader(csv, output_config);
            }

            // date列生成
            this.CreatePickupDates(csv, date);

            // One column per flagged PickupType of each item, in item order then PickupType order,
            // starting right after the date column; colIndex is advanced in finally, so every
            // flagged pair takes its column.
            int colIndex = 1; // 列indexは1
            foreach (var item in this.Items)
            {
                foreach (PickupType saveType in Enum.GetValues(typeof(PickupType)))
                {
                    if (item.HasPickupType(saveType))
                    {
                        try
                        {
                            // When appending there are no header rows, so the first row is already
                            // a date row; otherwise CreatePickupRecordHeader fills the header
                            // cells and returns the first date row.
                            var row = csv.FirstRow;

                            // ヘッダ（7行）生成、
                            if (!output_config.IsSaved(pickup_path))
                            {
                                // すでに保存されていたらスルー
                                row = this.CreatePickupRecordHeader(csv, colIndex, item, saveType);
                            }

                            while (row != null)
                            {
                                // Cell 0 holds the date written by CreatePickupDates; each row is
                                // matched with the item's result of that date.
                                var csvDate = row.GetDateTime(0);
                                if (item.IsEmptyResult || item.LastResult.Date < csvDate) // 値が０件か、集計対象の最後の日付が比較CSVの日付より小さい場合は値は入らない
                                {
                                    break;
                                }

                                if (!item.ContainsResult(csvDate)) // 存在チェック
                                {
                                    row = row.Next();
                                    continue;
                                }

                                // 対象データ格納
                                row[colIndex] = item.GetPickupValue(saveType, csvDate);

                                // 行を移動（横持ち時は次のPickupTageを処理）
                                row = row.Next();
                            }
                        }
                        catch (Exception ex)
                        {
                            // The failure is wrapped with MSG0094 naming the item and type,
                            // keeping the original as the inner exception.
                            throw new Exception(string.Format(Messages.MSG0094, item, saveType), ex);
                        }
                        finally
                        {
                            //システム、Pickup取得種類毎
                            colIndex++;
                        }
                    }
                }
            }

            // 棲み分け（出力するとき）
            if (output_config.IsSaved(pickup_path))
            {
                // A saved path only gets the new rows appended; a new one is written whole, with
                // its header.
                csv.SaveAppend(pickup_path);
            }
            else
            {
                csv.Save(pickup_path);
            }
            // Registering the path makes later calls with the same output_config append instead of
            // writing the header again.
            output_config.AddSavedFile(pickup_path);

            foreach (var item in this.Items)
            {
                // Clear is called on every item after writing, including monthly ones, unlike the
                // other overload.
                item.Clear();
            }
        }
        public void CreatePickupFile(PickupOutputConfig output_config, DateTime date, Boolean is_aggregate_available_1month)
        {
            //各PickupItemにPickupConfigの出力field内容を受け渡してやる
            int rowCount = 0;

            // Monthly mode applies when the longest flagged span exceeds 86400 seconds, one day;
            // GetPickupTimeSpanMaxValue throws if no item is flagged.
            Boolean IsMonthlyData = this.GetPickupTimeSpanMaxValue() > 86400;//集計周期の最大値が1Dayより長ければ月次データ

            foreach (var item in this.Items)
            {
                // Unlike the other overload, items are given output_config.AttrIndexes itself
                // rather than a ToArray copy.
                item.AttrIndexes = output_config.AttrIndexes;
                rowCount += item.MaxPickupCount;
            }

            // PickupConfigに演算対象がいるか？
            this.HasCalcTag = this.IsCalcTagExists();
            this.NeedsMethodHeader = output_config.NeedsMethodHeader;

            // Pickupフォルダパスを取得
            var pickup_path = this._GetPickupPath(output_config, date);

            //Pickupフォルダパスの月次データがすでに存在していた場合
            var last_row_index = 0;

            CSVFile csv = null;

            // With monthly data and a complete month, the existing pickup file at this path is
            // loaded and updated; last_row_index points at its last row. Otherwise a fresh sheet
            // is built as in the other overload.
            if (IsMonthlyData && is_aggregate_available_1month) // ピックアップ周期が１Day以上のもので１ヶ月集計の場合
            {
                csv = new Arch.IO.CSVFile(pickup_path);
                last_row_index = csv.RowCount - 1;
            }
            else
            {
                csv = new CSVFile();
                csv.ColumnCount = rowCount + 1;
            }


            // Counts the header rows without writing them: 5 fixed rows, one more for the method
            // row, one per attribute index. In a fresh file this is the index of the first date
            // row. Example: method row on and 2 attributes gives 8.
            var date_index_of_daily_data = this.CreatePickupHeader(output_config);//...１Dayデータの日付のRowを格納

            // ヘッダ（1行目）生成、すでに保存されていたらスルー
            if (!output_config.IsSaved(pickup_path))
            {
                this.CreatePickupHeader(csv, output_config);
            }

            // date列生成
            this.CreatePickupDates(csv, date);

            int colIndex = 1; // 列indexは1
            foreach (var item in this.Items)
            {
                foreach (PickupType saveType in Enum.GetValues(typeof(PickupType)))
                {
                    if (item.HasPickupType(saveType))
                    {
                        try
                        {
                            // Leaves this column untouched when the sheet has no row at
                            // last_row_index.
                            if (csv.RowCount <= last_row_index) // 月次データ以下の周期ならば
                            {
                                continue;
                            }

                            // Writing starts at last_row_index, the last existing row of a loaded
                            // monthly file, or row 0 in a fresh sheet, where
                            // CreatePickupRecordHeader then moves it to the first date row.
                            var row = csv.Rows[last_row_index];

                            // ヘッダ（7行）生成、
                            if (!output_config.IsSaved(pickup_path))
                            {
                                // すでに保存されていたらスルー
                                row = this.CreatePickupRecordHeader(csv, colIndex, item, saveType);
                            }

                            //１ヶ月周期になる１Dayデータの場合...１ヶ月分のデータが集計されたら値を代入するそれまではcontinue;
                            if (item.Is1Month)
                            {
                                // A monthly item whose month is not complete keeps its column slot
                                // but receives no values, so later columns keep their positions.
                                if (!is_aggregate_available_1month)
                                {
                                    colIndex++;
                                    continue;
                                }
                                else
                                {
                                    // Once the month is complete, values are written from the
                                    // first row after the header, walking every date row of the
                                    // file.
                                    row = csv.Rows[date_index_of_daily_data];
                                }
                            }

                            while (row != null)
                            {
                                var csvDate = row.GetDateTime(0);
                                if (item.IsEmptyResult || item.LastResult.Date < csvDate) // 値が０件か、集計対象の最後の日付が比較CSVの日付より小さい場合は値は入らない
                                {
                                    break;
                                }

                                if (!item.ContainsResult(csvDate)) // 存在チェック
                                {
                                    row = row.Next();
                                    continue;
                                }

                                // 対象データ格納
                                row[colIndex] = item.GetPickupValue(saveType, csvDate);

                                // 行を移動（横持ち時は次のPickupTageを処理）
                                row = row.Next(); // 行を移動（横持ち時は次のPickupTageを処理）
                            }

                            //システム、Pickup取得種類毎
                            colIndex++;
                        }
                        catch (Exception ex)
                        {
                            // Failures are wrapped with MSG0095 naming the item and type, keeping
                            // the original as the inner exception.
                            throw new Exception(string.Format(Messages.MSG0095, item, saveType), ex);
                        }
                    }
                }
            }

            // 棲み分け（出力するとき）
            if (output_config.IsSaved(pickup_path) && !IsMonthlyData)
            {
                // A saved file of daily or shorter spans is appended to, as in the other overload.
                csv.SaveAppend(pickup_path);
            }
            else if (output_config.IsSaved(pickup_path) && !is_aggregate_available_1month)
            {
                // 月次データがあったが演算対象が現在該当しない場合
                csv.SaveAppend(pickup_path);
            }
            else
            {
                // Every other case rewrites the whole file: a new path, or a monthly file loaded
                // above and now holding the completed month's values.
                csv.Save(pickup_path);
            }
            output_config.AddSavedFile(pickup_path);

            foreach (var item in this.Items)
            {
                if (!item.Is1Month || is_aggregate_available_1month) //演算対象が日次でないか、当該演算結果が1ヶ月分集計された時
                {
                    // Monthly items whose month is not yet complete are not cleared, so their data
                    // stays for a later call.
                    item.Clear();
                }
            }
        }


        /// <summary>
        /// pickupファイルヘッダデータ生成
        /// </summary>
        /// <param name="csv">ピックアップファイルです。</param>
        /// <param name="output_config">Pickupファイルの出力設定です。</param>
        private void CreatePickupHeader(CSVFile csv, PickupOutputConfig output_config)
        {
            // Five fixed label rows in column 0; their order must match the cells
            // CreatePickupRecordHeader writes: column number, name, kind, unit and pickup type.
            csv.Rows.Add()[0] = Messages.PICK001;
            csv.Rows.Add()[0] = Messages.PICK002;
            csv.Rows.Add()[0] = Messages.PICK003;
            csv.Rows.Add()[0] = Messages.PICK004;
            csv.Rows.Add()[0] = Messages.PICK005;

            // The method row needs both flags, the same test used by CreatePickupRecordHeader and
            // by the counting overload, so all three agree on the header height.
            if (this.HasCalcTag && this.NeedsMethodHeader)
            {
                csv.Rows.Add()[0] = Messages.PICK012;
            }

            // One label row per attribute index, formatted with that index.
            for (var i = 0; i < output_config.AttrIndexes.Length; i++)
            {
                csv.Rows.Add()[0] = string.Format(Messages.PICK013, output_config.AttrIndexes[i]);
            }
        }

        /// <summary>
        /// pickupファイルヘッダデータ生成（行数カウント用）
        /// </summary>
        /// <param name="output_config">Pickupファイルの出力設定です。</param>
        private int CreatePickupHeader(PickupOutputConfig output_config)
        {
            // Must mirror the writing overload row for row; a change to one needs the same change
            // in the other, or date rows are looked up at the wrong index.
            int i_row = 5; // ヘッダ部の行数 
            if (this.HasCalcTag && this.NeedsMethodHeader) { i_row++; } // 演算ありの場合

            for (var i = 0; i < output_config.AttrIndexes.Length; i++)
            {
                i_row++;
            }

            return i_row;
        }

        /// <summary>
        /// pickupファイル日付部データ生成
        /// </summary>
        /// <param name="csv">ピックアップファイルです。</param>
        /// <param name="date">対象日です。</param>
        private void CreatePickupDates(CSVFile csv, DateTime date)
        {
            // Date rows follow the shortest flagged span, the same span used in the file name.
            int findex = this._GetMaxSpan();
            var pSpan = (PickupTimeSpan)Enum.GetValues(typeof(PickupTimeSpan)).GetValue(findex);
            int pUnit = (int)pSpan; // TimeSpanSec(sec)

            var current = date;
            var dateEnd = date.AddDays(1);
            switch (pSpan) // TimeSpanSec(sec)
            {
                case PickupTimeSpan._1Min: // TimeSpanSec(sec)
                case PickupTimeSpan._10Min: // TimeSpanSec(sec)
                case PickupTimeSpan._1Hour: // TimeSpanSec(sec)
                case PickupTimeSpan._1Day: // TimeSpanSec(sec)
                    // Steps from date by the span until the day of the month equals the next
                    // day's, one row per step within that day. Example: _1Hour from midnight gives
                    // 24 rows, 00:00 to 23:00; _1Day gives one row.
                    while (current.Day != dateEnd.Day)
                    {
                        this.CreatePickupDate(csv, current);
                        current = current.AddSeconds(pUnit);
                    }
                    break;

                case PickupTimeSpan._1Month: // TimeSpanSec(sec)
                    // CSVに一回しか記載しない
                    if (this.OutputLogYM.Exists(c => c.Year == current.Year && c.Month == current.Month))
                    {
                        break;
                    }

                    // A month gets one date row per instance: OutputLogYM keeps the year-months
                    // already written across calls, so later days of the same month add no row.
                    this.OutputLogYM.Add(current);
                    csv.Rows.Add()[0] = current.ToString(SystemString.FORMAT_CALCCONV_DAY);
                    break;
            }
        }

        /// <summary>
        /// pickupファイル日付部データ生成。
        /// </summary>
        /// <param name="csv">ピックアップファイルです。</param>
        /// <param name="date">対象日です。</param>
        private void CreatePickupDate(CSVFile csv, DateTime date)
        {
            // 日付（ファイル吐くと勝手に付く日付が変わるからこの書式で）
            csv.Rows.Add()[0] = date.ToString(SystemString.FORMAT_CALCCONV_DAY);
        }


        /// <summary>
        /// pickupファイルヘッダ３行目データ生成
        /// </summary>
        /// <param name="csv">ピックアップファイルです。</param>
        /// <param name="point_index">対象Pointの列indexです。</param>
        /// <param name="item">Pickupの対象アイテムです。</param>
        /// <param name="pickup_type">集計の種類です。</param>
        private CSVRow CreatePickupRecordHeader(CSVFile csv, int point_index, PickupItem item, PickupType pickup_type)
        {
            var project = ProjectConfig.Current;

            // 列番号
            var row = csv.FirstRow;
            // Fills this column's header cells from the first row down, in the same order as the
            // labels from CreatePickupHeader, so those rows must already exist. The first cell is
            // the column's own index.
            row[point_index] = point_index;
            row = row.Next();

            // 名前
            var name = new StringBuilder();
            // The name cell is the system name and the code, each formatted with FORMAT_UDERSCORE,
            // followed by the point name.
            name.AppendFormat(SystemString.FORMAT_UDERSCORE, project.GetSystemName(item.SystemNo));
            name.AppendFormat(SystemString.FORMAT_UDERSCORE, item.Code);
            name.Append(this.GetPointName(item.SystemNo, item.Code));
            row[point_index] = name.ToString();
            row = row.Next();

            // 種類
            row[point_index] = this.GetPointKind(item.SystemNo, item.Code);
            row = row.Next();

            // 単位
            row[point_index] = this.GetPointUnit(item.SystemNo, item.Code);
            row = row.Next();

            // 集計方法
            row[point_index] = item.GetPickupText(pickup_type);
            row = row.Next();

            // メソッド
            if (this.HasCalcTag && this.NeedsMethodHeader)
            {
                // Measured points get an empty method cell and calculation points the method text
                // of CalcConfig entry Code - 1; any other PickupSource leaves the cell as it is,
                // while the row still advances.
                switch (item.PickupSource)
                {
                    case PickupSource.測定:
                        row[point_index] = SystemString.EMPTY;
                        break;
                    case PickupSource.演算:
                        row[point_index] = this.CalcConfig.Methods[item.Code - 1].MethodText; // 演算式
                        break;
                }

                row = row.Next();
            }

            // 属性
            foreach (var attr_index in item.AttrIndexes)
            {
                // One cell per attribute index, in the same order as the attribute label rows.
                row[point_index] = this.GetPointAttr(item.SystemNo, item.Code, attr_index);
                row = row.Next();
            }

            // The row after the header is the first date row, where CreatePickupFile starts
            // writing values.
            return row;
        }

        /// <summary>
        /// 演算対象があるか。
        /// </summary>
        public bool IsCalcTagExists()
        {
            // This local hides the field of the same name; the method only reads Items and returns
            // true at the first calculation-sourced item with a positive MaxPickupCount, otherwise
            // false.
            var HasCalcTag = false;

            foreach (var item in this.Items)
            {
                if (item.PickupSource == PickupSource.演算
                    && item.MaxPickupCount > 0)
                {
                    return true;
                }
            }

            return HasCalcTag;
        }


        /// <summary>
        /// ポイント名称を取得します。
        /// </summary>
        /// <param name="system_no">システム番号です。</param>
        /// <param name="code">Code番号です。</param>
        /// <returns>ポイント名称です。</returns>
        public string GetPointName(int system_no, int code)
        {
            var project = ProjectConfig.Current;

            // 演算の場合
            if (system_no == PickupConfig.CALC_SYSTEM_NO) // 演算のポイント名称は演算設定内の記載内容になる
            {
                // Calculation codes select CalcConfig.Methods entry Code - 1, which relies on the
                // code-ordered list LoadCalcPickup builds.
                return this.CalcConfig.Methods[code - 1].Name; // 演算の場合は設定
            }

            // System and code numbers are both 1-based, hence the - 1 on each index.
            return project.Systems[system_no - 1].Conversion.Items[code - 1].Name;
        }

        /// <summary>
        /// ポイント種類を取得します。
        /// </summary>
        /// <param name="system_no">システム番号です。</param>
        /// <param name="code">Code番号です。</param>
        /// <returns>ポイント種類です。</returns>
        public string GetPointKind(int system_no, int code)
        {
            var project = ProjectConfig.Current;

            // 演算の場合
            if (system_no == PickupConfig.CALC_SYSTEM_NO) // 演算のポイント種類は演算設定内の記載内容になる
            {
                // Same Code - 1 lookup as GetPointName.
                return this.CalcConfig.Methods[code - 1].Kind; // 演算の場合は設定
            }

            return project.Systems[system_no - 1].Conversion.Items[code - 1].Kind;
        }

        /// <summary>
        /// ポイント単位を取得します。
        /// </summary>
        /// <param name="system_no">システム番号です。</param>
        /// <param name="code">Code番号です。</param>
        /// <returns>ポイント単位です。</returns>
        public string GetPointUnit(int system_no, int code)
        {
            var project = ProjectConfig.Current;

            // 演算の場合
            if (system_no == PickupConfig.CALC_SYSTEM_NO) // 演算のポイント単位は演算設定内の記載内容になる
            {
                // Same Code - 1 lookup as GetPointName.
                return this.CalcConfig.Methods[code - 1].Unit; // 演算の場合は設定
            }

            return project.Systems[system_no - 1].Conversion.Items[code - 1].Unit;
        }

        /// <summary>
        /// ポイント属性を取得します。
        /// </summary>
        /// <param name="system_no">システム番号です。</param>
        /// <param name="code">Code番号です。</param>
        /// <param name="attr_no">属性番号です。</param>
        /// <returns></returns>
        public string GetPointAttr(int system_no, int code, int attr_no)
        {
            var project = ProjectConfig.Current;

            if (system_no == PickupConfig.CALC_SYSTEM_NO)
            {
                // Calculation points have no attributes, so their attribute cells stay empty.
                return SystemString.EMPTY;
            }

            // attr_no is 1-based; a number past the conversion item's attribute list gives an
            // empty cell rather than an error, e.g. attr_no 3 on an item with 2 attributes.
            var i = attr_no - 1;
            var item = project.Systems[system_no - 1].Conversion.Items[code - 1];
            if (item.Attributes.Count <= i)
            {
                return SystemString.EMPTY;
            }

            return item.Attributes[i].Value;
        }

        /// <summary>
        /// 一時ファイルを削除する
        /// </summary>
        public void DeleteTemporaryFiles()
        {
            // Removes ProjectConfig.CalcDir through Helper.DeleteDirectory; LoadCalcData reads the
            // separate CalcCommonDir.
            Helper.DeleteDirectory(ProjectConfig.CalcDir, true);
        }
    }
}
