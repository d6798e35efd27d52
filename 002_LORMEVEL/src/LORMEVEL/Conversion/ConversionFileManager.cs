/*
 * Turns each system's raw conversion files into per-day common data CSVs. StartCreateFiles walks
 * the project's systems with progress reporting. ReadFiles reads every pre-conversion file into
 * one cache of rows keyed by time stamp, re-locating item positions from each file's header first.
 * WriteCommonFiles writes one file per date on a fixed grid of time slots at the system's
 * interval. Unreadable time stamps prompt through the cancel token, and interval gaps are reported
 * to TokenIssue. Cancellation is checked between systems, files, rows and days.
 */
namespace LORMEVEL.Conversion
{
  using System;
  using System.Collections.Generic;
  using System.Globalization;
  using System.IO;
  using System.Linq;
  using Arch;
  using Arch.IO;
  using Enums;
  using Models;

  /// <summary>
  /// 変換前処理 (PreConversionFileManager) で項目を決めた系統の変換ファイルを読み、
  /// 系統・日毎の共通データファイル (系統フォルダの CommonData) を書き出します。
  /// </summary>
  public class ConversionFileManager : ProgressObserver
  {
    /// <summary>
    /// The Global singleton is used here only to format the interval text that goes into file
    /// names.
    /// </summary>
    private readonly Global _Global = Global.Instance;

    /// <summary>
    /// 共通データファイルの 1 行目、先頭のセル
    /// </summary>
    private const string TIME_STAMP_CAPTION = "日時";

    /// <summary>
    /// 共通データファイルの時刻の書式
    /// </summary>
    private const string TIME_STAMP_FORMAT = "yyyy/MM/dd HH:mm:ss";

    /// <summary>
    /// 時刻間隔の抜けを検出したときに呼び出します。
    /// </summary>
    public Action<SpanDetectionToken> TokenIssue { get; set; }

    public ProgressObserver StartCreateFilesAsync()
    {
      // Runs StartCreateFiles through the observer's StartAsync and returns the observer so the
      // caller can follow progress.
      return StartAsync(new Action(StartCreateFiles));
    }

    public void StartCreateFiles()
    {
      var project = ProjectConfig.Current;
      // One token serves every system in this run, so its cancel state carries from one system to
      // the next.
      var token = new ConversionCancelToken();

      // Progress advances one step per system. For example, three systems report 1, 2 and 3 out of
      // 3.
      Maximum = project.Systems.Count;
      var progressIndex = 0;

      foreach (var system in project.Systems)
      {
        if (token.IsCanceled)
        {
          Cancel();
          return;
        }

        // A false result from Progress ends the whole run, and no further systems are written.
        if (!Progress(++progressIndex, string.Format(Properties.Resources.ConversionFileManager_PROGRESS, system.Name))) return;

        // The pre step skipped a system without raw files before filling its file lists.
        if (system.RawFiles.Count == 0)
          continue;

        // Null means the read was cancelled. IsCanceled is checked as well, so a cancel that
        // arrives after the read also skips writing.
        var cache = ReadFiles(system, token);
        if (cache == null || IsCanceled) return;

        WriteCommonFiles(system, cache, Path.Combine(system.Dir, Const.CommonDataDirName));
        system.SaveConversionProperty(system.PropertyFile);
      }
    }

    /// <summary>
    /// 系統の変換ファイルを読み、時刻毎の行にまとめます。中止したときは null。
    /// </summary>
    public ConversionCacheStore ReadFiles(SystemConfig system, ConversionCancelToken token)
    {
      // One cache per system: rows from all of its files merge, so a time stamp found in two files
      // fills one row, and a later file overwrites the same item's point.
      var cache = new ConversionCacheStore();
      foreach (var file in system.PreConversionFiles)
      {
        if (IsCanceled) return null;
        // A listed file that no longer exists is skipped without notice.
        if (!File.Exists(file)) continue;

        var csv = system.LoadFile(file);
        ResetColumns(system, csv);
        if (!ReadFile(system, file, csv, cache, token)) return null;
      }

      // Sorted once, after all files are read, because the files can cover times in any order.
      cache.Rows.Sort((a, b) => a.TimeStamp.CompareTo(b.TimeStamp));
      return cache;
    }

    /// <summary>
    /// ファイルのヘッダから、見つかった項目のデータ位置を設定します (変換前処理と同じ読み方)。
    /// </summary>
    private void ResetColumns(SystemConfig system, CSVFile csv)
    {
      // The flags are cleared so that an item found in an earlier file but missing from this one
      // is not read from stale positions.
      system.Conversion.ClearItemFound();
      var index = system.CreateIndexModel();

      var name_cell_reader = new CSVJointCellReader(csv);
      // The name reader walks the opposite direction from the record direction, because item names
      // run across the header at right angles to the records.
      name_cell_reader.Direction = system.ConvertDirection == ConversionDirection.Row ? ConversionDirection.Column : ConversionDirection.Row;
      name_cell_reader.ColumnCellText = system.ConvertHeaderNameColumn;
      name_cell_reader.RowCellText = system.ConvertHeaderNameRow;

      // The loop ends only when the reader reports EndOfCells, and the value read at that offset
      // is discarded.
      for (int offset = 0; ; offset++)
      {
        name_cell_reader.Offset = offset;
        var name = name_cell_reader.Get();
        if (name_cell_reader.EndOfCells) break;

        // Header names that match no item are skipped. Unlike ConversionItemCollection.Get, no new
        // item is created here.
        var item = system.Conversion.Items.First(name);
        if (item == null) continue;
        // The header offset becomes the item's data position for this file, together with the
        // index model.
        system.ResetColumns(item, index, offset);
        item.IsNameFound = true;
      }
    }

    private bool ReadFile(SystemConfig system, string file, CSVFile csv, ConversionCacheStore cache, ConversionCancelToken token)
    {
      var time_reader = new CSVJointCellReader(csv);
      time_reader.Direction = system.ConvertDirection;
      time_reader.ColumnCellText = system.ConvertTimeStampColumn;
      time_reader.RowCellText = system.ConvertTimeStampRow;

      // The data reader gets the time reader's offset on every record, so the points and the time
      // stamp come from the same record.
      var data_reader = new CSVJointCellReader(csv) { Direction = system.ConvertDirection };
      var data_cell = CellModel.Parse(system.ConvertDataColumn, system.ConvertDataRow);
      // The interval is in seconds, for example 300 for five minutes. The detector compares
      // consecutive times of day against it.
      var detector = new SpanDetector { Span = TimeSpan.FromSeconds(system.ConvertTimeStampSpanSeconds) };
      // Only items named in this file's header are filled. Other slots keep empty text or values
      // from earlier files.
      var items = system.Conversion.Items.Where(f => f.IsNameFound).ToList();

      for (int r = 0; ; r++)
      {
        if (IsCanceled) return false;

        time_reader.Offset = data_reader.Offset = r;
        var text = time_reader.Get();
        if (time_reader.EndOfCells) break;

        DateTime time_stamp;
        // NoCurrentDateDefault gives a time-only format the minimum date rather than today's date.
        if (!DateTime.TryParseExact(text, system.ConvertTimeStampFormat, DateTimeFormatInfo.InvariantInfo, DateTimeStyles.NoCurrentDateDefault, out time_stamp))
        {
          // Row and column are shown 1-based. Declining cancels the whole run, while accepting
          // skips only this record.
          if (!token.Prompt(string.Format(Properties.Resources.ConversionFileManager_TIME_STAMP_ERROR, system.Name, Path.GetFileName(file), time_reader.RowIndex + 1, time_reader.ColumnIndex + 1, text)))
          {
            Cancel();
            return false;
          }
          continue;
        }

        // A gap only raises TokenIssue. The record is still stored.
        if (!detector.Next(time_stamp.TimeOfDay))
        {
          TokenIssue?.Invoke(new SpanDetectionToken
          {
            SystemName = system.Name,
            FullName = file,
            RowIndex = time_reader.RowIndex,
            ColumnIndex = time_reader.ColumnIndex,
            TimeStampText = text,
          });
        }

        // Reuses the row with the same time, from this file or an earlier one, or else appends a
        // new row.
        var row = cache.Rows.First(time_stamp) ?? cache.Rows.Add(time_stamp);
        // Pads the row to the full item count so every item's Index is a valid slot, including
        // items this file lacks.
        while (row.Points.Count < system.Conversion.Items.Count)
          row.Points.Add(string.Empty);
        foreach (var item in items)
        {
          // The item's DataIndex picks the position along the record. The data cell's first row
          // (row layout) or first column (column layout) fixes the other coordinate.
          row.Points[item.Index] = system.ConvertDirection == ConversionDirection.Row
            ? data_reader.Get(data_cell.Row.First, item.DataIndex)
            : data_reader.Get(item.DataIndex, data_cell.Column.First);
        }
      }
      return true;
    }

    /// <summary>
    /// 日毎に、0 時から時刻間隔毎の行を持つ共通データファイルを dir に書き出します。データの無い時刻は時刻だけの行です。
    /// </summary>
    public void WriteCommonFiles(SystemConfig system, ConversionCacheStore cache, string dir)
    {
      Helper.CreateDirectoryNotExists(dir);
      var span = TimeSpan.FromSeconds(system.ConvertTimeStampSpanSeconds);
      var span_text = _Global.Get_TimeSpanStr(system.ConvertTimeStampSpanValue, system.ConvertTimeStampSpanUnit);

      // Distinct dates in the order first seen. The rows are already sorted, so this order is
      // ascending.
      var dates = new List<DateTime>();
      foreach (var cached_row in cache.Rows)
      {
        if (!dates.Contains(cached_row.TimeStamp.Date))
          dates.Add(cached_row.TimeStamp.Date);
      }

      foreach (var date in dates)
      {
        if (IsCanceled) return;

        var file = CreateCommonFile(system);
        // Slots start at midnight and step by the span. For example, 300 seconds gives 288 rows
        // from 00:00:00 to 23:55:00.
        for (var time = date; time < date.AddDays(1); time = time.Add(span))
        {
          var row = file.Rows.Add();
          row[0] = time.ToString(TIME_STAMP_FORMAT, CultureInfo.InvariantCulture);
          // Only an exact time match fills a slot. With a five-minute span, a record at 00:02:30
          // is not written.
          var cached = cache.Rows.First(time);
          if (cached == null) continue;
          // Column 0 holds the time, so item i goes to column i + 1.
          for (int i = 0; i < cached.Points.Count; i++)
            row[i + 1] = cached.Points[i];
        }
        // The file name is the date as yyyyMMdd, an underscore, the interval text, and .csv.
        file.Save(Path.Combine(dir, string.Format("{0:yyyyMMdd}_{1}.csv", date, span_text)));

        // Memory-saving mode drops a day's rows once written, because each date is written only
        // once.
        if (ProjectConfig.IsEnabledメモリ節約機能)
          cache.Rows.RemoveDay(date);
      }
    }

    /// <summary>
    /// 4 行の見出し: 日時とコード、名称、データ種類、単位 (項目毎に 1 列、Index 順)。
    /// </summary>
    private CSVFile CreateCommonFile(SystemConfig system)
    {
      var file = new CSVFile();
      var codes = file.Rows.Add();
      codes.Add(TIME_STAMP_CAPTION);
      foreach (var item in system.Conversion.Items)
        codes.Add(item.Code.ToString());
      var names = file.Rows.Add();
      var kinds = file.Rows.Add();
      var units = file.Rows.Add();
      foreach (var item in system.Conversion.Items)
      {
        names[item.Index + 1] = item.Name;
        kinds[item.Index + 1] = item.Kind;
        units[item.Index + 1] = item.Unit;
      }
      return file;
    }
  }
}
