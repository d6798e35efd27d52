/*
 * Turns a set of raw data files into one CSV file per day, from start to end inclusive, and
 * reports progress through the ProgressObserver base. StartConvertFiles first loads the shared
 * _header from every raw file, then calls ConvertCsv once for each day. ConvertCsv writes three
 * header rows from _header.Tags. It then steps through the day in filter.Span intervals, finding
 * one raw file per step by its file name through GetRawPath. Values from column 5 onward go into a
 * grid of tags by time slot, and each slot is written as one line. When a raw file is missing,
 * rows with empty values are written instead.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Arch;
using Arch.IO;
using FileCollectionTool.Models;
using Localization;

namespace FileCollectionTool.Conversion
{
    /// <summary>
    /// CxDMのやまたけ方式変換クラス
    /// </summary>
    public class BritevexConverter : Arch.ProgressObserver
    {
        /// <summary>
        /// Array形式データファイルリスト
        /// </summary>
        public List<string> RawFiles { get; set; } = new List<string>();

        /// <summary>
        /// 出力先ディレクトリ
        /// </summary>
        public string OutputDir { get; set; } = null!;

        /// <summary>
        /// 論理アドレス列番号（ビル名）
        /// </summary>
        public int LogicalAddressColumn { get; set; }

        /// <summary>
        /// システムログ
        /// </summary>
        private readonly SystemLog _log = SystemLog.Instance;

        /// <summary>
        /// やまたけ方式解析済みヘッダ
        /// </summary>
        CxDMBritevexHeader _header = new CxDMBritevexHeader();

        /// <summary>
        /// 変換対象開始日
        /// </summary>
        private DateTime _targetStart;

        /// <summary>
        /// 変換対象終了日
        /// </summary>
        private DateTime _targetEnd;

        /// <summary>
        /// CSV変換を非同期で開始する
        /// </summary>
        public ProgressObserver StartConvertFilesAsync(DateTime start, DateTime end)
        {
            // Passes the synchronous StartConvertFiles to the base class's StartAsync as the
            // background work.
            return StartAsync(() => StartConvertFiles(start, end));
        }

        /// <summary>
        /// CSV変換を開始する
        /// </summary>
        public void StartConvertFiles(DateTime start, DateTime end)
        {
            _targetStart = start;
            _targetEnd = end;
            Progress(StringTable.DecodedText523());

            // 進捗バー最大値
            var total = (end - start).Days + 1; // 総日数
            // One counter covers both phases. For example, with 3 raw files and a range of Jan 1
            // to Jan 2, total is 2 and Maximum is 5. Header loading reports 1 to 3, and the two
            // days report 4 and 5.
            var current = 0;

            // 最大値を設定
            Maximum = RawFiles.Count + total;

            // 論理アドレス列番号を設定
            _header.LogicalAddressColumn = LogicalAddressColumn;

            // ヘッダ行を解析する
            _header.Load(RawFiles, (file) =>
            {
                // Each raw file read by Load advances the shared counter, and the result of
                // Progress is handed back to Load.
                return Progress(++current, string.Format(StringTable.DecodedText538(), Helper.GetFileName(file)));
            });

            // 全対象日を作成する
            while (start <= end)
            {
                // Copies the current day before start is moved forward.
                var target = start;

                // CSVファイルを出力する
                ConvertCsv(target);

                // 進捗報告
                if (!Progress(++current, string.Format(StringTable.DecodedText526(), Helper.GetFileName(string.Format(StringTable.DecodedText524(), OutputDir, start.ToString(StringTable.DecodedText525())))))) break;
                // Reached only when the progress report above returned true. A false result stops
                // the remaining days without writing their files.
                start = start.AddDays(1);
            }
        }


        /// <summary>
        /// CSV変換を実行し、指定された日付のファイルを出力する
        /// </summary>
        private void ConvertCsv(DateTime target)
        {
            // Returns before the StreamWriter is created, so a cancelled day gets no output file
            // at all.
            if (IsCanceled) return;

            // 出力CSVファイル
            using (var writer = new StreamWriter(string.Format(StringTable.DecodedText524(), OutputDir, target.ToString(StringTable.DecodedText525())), false, Encoding.GetEncoding(StringTable.DecodedText527())))
            {
                // Reused for every output line. The loop below advances date by filter.Span for
                // each written row, so it ends once the timestamps cross into the next calendar
                // day. For example, a one-minute Span with 60 values per file consumes one file
                // per hour.
                var sb = new StringBuilder();

                // ヘッダーを作成する
                WriteCsvHeader(writer);

                // フィルター
                var filter = BritevexFileStore.Instance.SelectedFilter;

                // 出力対象日付(繰り返し用)
                var date = target.Date;

                // 対象の生ファイルリストを取得する
                while (date.Day == target.Day)
                {
                    // 時刻部分
                    var time_hour = filter.MaxFileCount == 1 ? StringTable.DecodedText61() : string.Format(StringTable.DecodedText531(), date.Hour + 1);

                    // 生ファイル名
                    var kyotoraw1 = string.Format(StringTable.DecodedText532(), filter.Prefix, date, time_hour);

                    // 生ファイルパスを取得する
                    var rawfile = GetRawPath(kyotoraw1);

                    // このファイルはないので警告を出す
                    if (string.IsNullOrEmpty(rawfile)) _log.Warn(string.Format(StringTable.DecodedText533(), kyotoraw1));

                    // データ時間
                    _log.Debug(string.Format(StringTable.DecodedText534(), filter.MaxDataCount));

                    // ヘッダの照合状態をリセットする
                    var header = _header;
                    // Called before each raw file, because the same _header object is shared
                    // across every file and every day.
                    header.ResetMatch();
                    var tags = header.Tags;
                    // A null path from GetRawPath makes File.Exists return false, so missing files
                    // fall through to the empty-row branch.
                    if (File.Exists(rawfile))
                    {
                        var csv = new CSVFile(rawfile);
                        // Rows follow the tag Index and columns follow the time slot. Cells that
                        // are never filled stay null, and a null is appended as nothing, which
                        // gives an empty CSV field.
                        var rawdata = new string[tags.Count, filter.MaxDataCount]; // 生データを保存する

                        foreach (var row in csv.Rows)
                        {
                            // Finds the tag entry for this raw row, so that its Index picks the
                            // grid row.
                            var fullname = header.GetFullName(row);
                            var headerrow = header.Get(fullname);

                            // Time-slot values start at cell 5 of each raw row. Slots past the
                            // row's CellCount are left unset, so a row with 35 cells fills only
                            // slots 0 to 29.
                            for (var time_col = 0; time_col < filter.MaxDataCount; ++time_col)
                            {
                                // 以下のインデックスはやまたけRawファイル固有のインデックス。
                                if (row.CellCount > 5 + time_col)
                                {
                                    rawdata[headerrow.Index, time_col] = row.Get(5 + time_col);
                                }
                            }
                        }

                        // データを書き込む
                        for (var time_col = 0; time_col < filter.MaxDataCount; ++time_col)
                        {
                            // Writes one line per time slot: the slot's timestamp followed by one
                            // field per tag.
                            sb.Clear();
                            sb.Append(date.ToString(StringTable.DecodedText535()));
                            for (var tag_row = 0; tag_row < rawdata.GetLength(0); ++tag_row)
                            {
                                sb.Append(StringTable.DecodedText81()).Append(rawdata[tag_row, time_col]);
                            }
                            writer.WriteLine(sb.ToString());
                            // Moving date forward here also decides when the outer loop within the
                            // day ends.
                            date = date.Add(filter.Span);
                        }

                    }
                    else
                    {
                        // 空データ行挿入
                        for (var time_col = 0; time_col < filter.MaxDataCount; ++time_col)
                        {
                            // Writes the same number of rows as a present file would, with the
                            // next timestamps and one empty field per tag, so the timeline has no
                            // gaps.
                            sb.Clear();
                            sb.Append(date.ToString(StringTable.DecodedText535()));
                            foreach (var tag in tags)
                            {
                                sb.Append(StringTable.DecodedText81());
                            }
                            writer.WriteLine(sb.ToString());
                            date = date.Add(filter.Span);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// ヘッダ行をファイルに書き込む
        /// </summary>
        private void WriteCsvHeader(StreamWriter writer)
        {
            // Writes three rows: names, logical addresses and units. Each row starts with a
            // leading label cell and then has one escaped field per tag, in the order of
            // _header.Tags.
            var headers = _header.Tags;
            var sb = new StringBuilder();

            // 1行目: 名称
            sb.Append(StringTable.DecodedText536());
            foreach (var tag in headers)
            {
                sb.Append(StringTable.DecodedText81()).Append(CSVFile.Escape(tag.Name));
            }
            writer.WriteLine(sb.ToString());
            sb.Clear();

            // 2行目: AL列
            sb.Append(StringTable.DecodedText537());
            foreach (var tag in headers)
            {
                sb.Append(StringTable.DecodedText81()).Append(CSVFile.Escape(tag.LogicalAddress));
            }
            writer.WriteLine(sb.ToString());
            sb.Clear();

            // 3行目: 単位.Unit列
            sb.Append(StringTable.DecodedText537());
            foreach (var tag in headers)
            {
                sb.Append(StringTable.DecodedText81()).Append(CSVFile.Escape(tag.Unit));
            }
            writer.WriteLine(sb.ToString());
        }


        /// <summary>
        /// 対象の生ファイル全パスを取得する
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public string GetRawPath(string name)
        {
            // Compares file names without regard to case and returns the first match, or null when
            // no raw file matches.
            return RawFiles.FirstOrDefault(p => Helper.GetFileName(p).ToLower() == name.ToLower());
        }
    }
}
