/*
 * Turns raw data files into one CSV file per day, from start to end inclusive, with a fixed 24
 * hourly rows per file, and reports progress through the ProgressObserver base. StartConvertFiles
 * loads the shared _header from every raw file, then calls ConvertCsv for each day. ConvertCsv
 * collects every raw file whose name without extension matches a per-day name. It reads each
 * file's rows in pairs: a tag row, then a row holding 24 hourly values. The values go into one
 * grid of tags by hours for the whole day, and the grid is written after three header rows.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Arch;
using Arch.IO;
using Localization;

namespace FileCollectionTool.Conversion
{
    /// <summary>
    /// CxDMの京都方式変換クラス
    /// </summary>
    public class NorvaviaConverter : Arch.ProgressObserver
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
        /// システムログ
        /// </summary>
        private readonly SystemLog _log = SystemLog.Instance;

        /// <summary>
        /// 京都方式解析済みヘッダ
        /// </summary>
        CxDMNorvaviaHeader _header = new CxDMNorvaviaHeader();

        /// <summary>
        /// 変換対象開始日
        /// </summary>
        private DateTime _targetStart;

        /// <summary>
        /// 変換対象終了日
        /// </summary>
        private DateTime _targetEnd;

        /// <summary>
        /// 京都方式CSV変換を非同期で開始する
        /// </summary>
        public ProgressObserver StartConvertFilesAsync(DateTime start, DateTime end)
        {
            // Passes the synchronous StartConvertFiles to the base class's StartAsync as the
            // background work.
            return StartAsync(() => StartConvertFiles(start, end));
        }

        /// <summary>
        /// 京都方式CSV変換を開始する
        /// </summary>
        public void StartConvertFiles(DateTime start, DateTime end)
        {
            _targetStart = start;
            _targetEnd = end;
            Progress(StringTable.DecodedText523());

            // 進捗バー最大値
            var total = (end - start).Days + 1; // 総日数
            // A single counter spans both header loading and the days, so Maximum equals the raw
            // file count plus the number of days.
            var current = 0;

            // 最大値を設定
            Maximum = RawFiles.Count + total;

            // ヘッダ行を解析する
            _header.Load(RawFiles, (file) =>
            {
                // Advances the shared counter for each file read by Load and returns the Progress
                // result to Load.
                return Progress(++current, string.Format(StringTable.DecodedText538(), Helper.GetFileName(file)));
            });

            // 全対象日を作成する
            while (start <= end)
            {
                // Keeps the day being converted before start is advanced.
                var target = start;

                // CSVファイルを出力する
                ConvertCsv(target);

                // 進捗報告
                if (!Progress(++current, string.Format(StringTable.DecodedText526(), Helper.GetFileName(string.Format(StringTable.DecodedText524(), OutputDir, start.ToString(StringTable.DecodedText525())))))) break;
                // Runs only when the preceding progress report returned true. Otherwise the
                // remaining days are skipped.
                start = start.AddDays(1);
            }
        }

        /// <summary>
        /// 京都方式CSV変換を実行し、指定された日付のファイルを出力する
        /// </summary>
        private void ConvertCsv(DateTime target)
        {
            // Reused for every output line.
            var sb = new StringBuilder();

            // 出力CSVファイル
            using (var writer = new StreamWriter(string.Format(StringTable.DecodedText524(), OutputDir, target.ToString(StringTable.DecodedText525())), false, Encoding.GetEncoding(StringTable.DecodedText527())))
            {
                // Written before any raw file is checked, so a day with no matching files still
                // gets the three header rows.
                WriteCsvHeader(writer);

                // 対象の生ファイルリストを取得する
                var rows = GetRawFiles(string.Format(StringTable.DecodedText528(), target));

                // One grid serves all files of the day. A later file that carries the same tag
                // overwrites the hours written by an earlier one.
                var datas = new string[_header.Tags.Count, 24];

                // 複数ファイルに対して処理する
                var date = target;
                // The files are processed in the order they appear in RawFiles.
                foreach (var file in rows)
                {
                    // Cancelling returns partway through the day. The using block closes the
                    // writer, which leaves a file with header rows and no data rows.
                    if (IsCanceled) return;
                    if (File.Exists(file))
                    {
                        var csv = new CSVFile(file);
                        // The first row of each raw file is dropped before the tag and value pairs
                        // are read.
                        csv.RemoveRow(0);

                        var header = _header;
                        // Needed for each file, because the same _header is reused across all
                        // files and days.
                        header.ResetMatch();

                        var i = 0;
                        foreach (var row in csv.Rows)
                        {
                            // Rows in even positions (0, 2, 4, and so on) name a tag, and
                            // row.Next() supplies its values. Rows in odd positions are not
                            // handled directly.
                            if (i++ % 2 == 0)
                            {
                                var fullname = header.GetFullName(row);
                                var headerrow = header.Get(fullname);
                                var index = headerrow.Index;
                                var datarow = row.Next();
                                // A value row with fewer than 24 cells is skipped entirely, so all
                                // of that tag's hours stay empty.
                                if (datarow.CellCount >= 24)
                                {
                                    for (var col = 0; col < 24; ++col)
                                    {
                                        // Cells 0 to 23 map directly to hours 0 to 23 of the day.
                                        datas[index, col] = datarow.Get(col);
                                    }
                                }
                            }
                        }
                    }
                }

                // 変換したデータをファイルに書き込む
                for (var hourcol = 0; hourcol < 24; ++hourcol)
                {
                    sb.Clear();
                    // date starts at target as given, not at target.Date, and moves forward one
                    // hour per row.
                    sb.Append(date.ToString(StringTable.DecodedText529()));
                    for (var tagcol = 0; tagcol < datas.GetLength(0); ++tagcol)
                    {
                        // Hours that were never filled are null and come out as empty fields.
                        sb.Append(StringTable.DecodedText81()).Append(datas[tagcol, hourcol]);
                    }
                    writer.WriteLine(sb.ToString());
                    date = date.AddHours(1);
                }
            }
        }

        /// <summary>
        /// ヘッダ行をファイルに書き込む
        /// </summary>
        private void WriteCsvHeader(StreamWriter writer)
        {
            // Writes rows of names, logical addresses and units. Only the first row has a leading
            // label cell. The other two begin directly with the text placed before each field.
            var headers = _header.Tags;
            var sb = new StringBuilder();

            // 1行目: 名称
            sb.Append(StringTable.DecodedText530());
            foreach (var tag in headers)
            {
                sb.Append(StringTable.DecodedText81()).Append(CSVFile.Escape(tag.Name));
            }
            writer.WriteLine(sb.ToString());
            sb.Clear();

            // 2行目: AL列
            foreach (var tag in headers)
            {
                sb.Append(StringTable.DecodedText81()).Append(CSVFile.Escape(tag.LogicalAddress));
            }
            writer.WriteLine(sb.ToString());
            sb.Clear();

            // 3行目: 単位.Unit列
            foreach (var tag in headers)
            {
                sb.Append(StringTable.DecodedText81()).Append(CSVFile.Escape(tag.Unit));
            }
            writer.WriteLine(sb.ToString());
        }

        /// <summary>
        /// 対象の生ファイルリストを取得する
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public List<string> GetRawFiles(string name)
        {
            // Compares the name without extension exactly, including case, and returns every
            // match, or an empty list when none match.
            return RawFiles.Where(p => Helper.GetFileNameWithoutExtension(p) == name).ToList();
        }
    }
}
