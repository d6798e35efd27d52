/*
 * Converts each raw CSV file into a one-day table with one row per DataSpan step, written into
 * OutputDir. Start walks RawFiles, reports progress per file and hands each .csv file to
 * ConvertFile. ConvertFile reads a base date with GetDate, column names with GetName, units with
 * GetUnit and timed records with GetData, which calls GetTime for each record; it then fills a new
 * CSVFile and saves it. The public properties supply every cell position, range and format that is
 * read. NameRanges and UnitRanges are indexed at 0 and DataRange is read before the first file, so
 * these must be set before Start runs.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Text;
using System.Linq;
using Arch.IO;

namespace FormatConverter
{
	public class CSVFormatConverter : Arch.ProgressNotifyBase
	{
		// フィールド ///////////////

		private readonly Arch.SystemLog _Log = Arch.SystemLog.Instance;

		// プロパティ ///////////////

		/// <summary>
		/// 変換対象の生データCSVファイルのパスのリストを取得または設定します。
		/// </summary>
		/// <value>
		/// 変換対象の生データCSVファイルパス。
		/// </value>
		public List<string> RawFiles { get; set; } = new List<string>();

		/// <summary>
		/// 出力フォルダーのパスを取得または設定します。
		/// </summary>
		/// <value>
		/// 出力フォルダーのパス。
		/// </value>
		public string OutputDir { get; set; }

		/// <summary>
		/// 日付の位置を取得または設定します。
		/// </summary>
		/// <value>
		/// 日付の位置。
		/// </value>
		public CellPosition DatePos { get; set; }

		/// <summary>
		/// 年の位置を取得または設定します。
		/// </summary>
		/// <value>
		/// 年の位置。
		/// </value>
		public CellPosition YearPos { get; set; }

		/// <summary>
		/// 月の位置を取得または設定します。
		/// </summary>
		/// <value>
		/// 月の位置。
		/// </value>
		public CellPosition MonthPos { get; set; }

		/// <summary>
		/// 日の位置を取得または設定します。
		/// </summary>
		/// <value>
		/// 日の位置。
		/// </value>
		public CellPosition DayPos { get; set; }

		/// <summary>
		/// 時間の位置を取得または設定します。
		/// </summary>
		/// <value>
		/// 時間の位置
		/// </value>
		public CellPosition TimePos { get; set; }

		/// <summary>
		/// 時間の位置を取得または設定します。
		/// </summary>
		/// <value>
		/// 時間の位置。
		/// </value>
		public CellPosition HourPos { get; set; }

		/// <summary>
		/// 分の位置を取得または設定します。
		/// </summary>
		/// <value>
		/// 分の位置。
		/// </value>
		public CellPosition MinutePos { get; set; }

		/// <summary>
		/// 秒の位置を取得または設定します。
		/// </summary>
		/// <value>
		/// 秒の位置。
		/// </value>
		public CellPosition SecondPos { get; set; }

		/// <summary>
		/// セル範囲の名前リストを取得または設定します。
		/// </summary>
		/// <value>
		/// セル範囲の名前リスト。
		/// </value>
		public List<CellRange> NameRanges { get; set; } = new List<CellRange>();

		/// <summary>
		/// セル範囲の単位リストを取得または設定します。
		/// </summary>
		/// <value>
		/// セル範囲の単位リスト。
		/// </value>
		public List<CellRange> UnitRanges { get; set; } = new List<CellRange>();

		/// <summary>
		/// セル範囲のデータリストを取得または設定します。
		/// </summary>
		/// <value>
		/// セル範囲のデータリスト。
		/// </value>
		public CellRange DataRange { get; set; }

		/// <summary>
		/// 日付のフォーマットを取得または設定します。
		/// </summary>
		/// <value>
		/// 日付のフォーマット。
		/// </value>
		public string FormatDate { get; set; }

		/// <summary>
		/// 年のフォーマットを取得または設定します。
		/// </summary>
		/// <value>
		/// 年のフォーマット。
		/// </value>
		public string FormatYear { get; set; }

		/// <summary>
		/// 月のフォーマットを取得または設定します。
		/// </summary>
		/// <value>
		/// 月のフォーマット。
		/// </value>
		public string FormatMonth { get; set; }

		/// <summary>
		/// 日のフォーマットを取得または設定します。
		/// </summary>
		/// <value>
		/// 日のフォーマット。
		/// </value>
		public string FormatDay { get; set; }

		/// <summary>
		/// 時間のフォーマットを取得または設定します。
		/// </summary>
		/// <value>
		/// 時間のフォーマット。
		/// </value>
		public string FormatTime { get; set; }

		/// <summary>
		/// 時間のフォーマットを取得または設定します。
		/// </summary>
		/// <value>
		/// 時間のフォーマット。
		/// </value>
		public string FormatHour { get; set; }

		/// <summary>
		/// 分のフォーマットを取得または設定します。
		/// </summary>
		/// <value>
		/// 分のフォーマット。
		/// </value>
		public string FormatMinute { get; set; }

		/// <summary>
		/// 秒のフォーマットを取得または設定します。
		/// </summary>
		/// <value>
		/// 秒のフォーマット。
		/// </value>
		public string FormatSecond { get; set; }

		/// <summary>
		/// データ取得間隔を取得または設定します。
		/// </summary>
		/// <value>
		/// データ取得間隔。
		/// </value>
		public TimeSpan DataSpan { get; set; }

		/// <summary>
		/// 開始時刻のオフセットを取得または設定します。
		/// </summary>
		/// <value>
		/// 開始時刻のオフセット。
		/// </value>
		public TimeSpan StartOffset { get; set; }

		/// <summary>
		/// データ変換後に、元データをバックアップフォルダーに移動して削除するなら真。それ以外は偽。
		/// </summary>
		/// <value>
		/// 真ならデータ変換後に、元データをバックアップフォルダーに移動して削除する。
		/// </value>
		public bool IsDeleteOnConverted { get; set; } = false;
		/// <summary>
		/// ファイル名内の数値を日時として使用するなら <c>true</c> 、それ以外は <c>false</c> 。
		/// </summary>
		/// <value><c>true</c> ならファイル名内の数値を日時として使用する。</value>
		public bool IsFileNameDatePosition { get; set; } = false;

		/// <summary>
		/// <see cref="CSVFormatConverter" /> クラスの新しいインスタンスを初期化します。
		/// </summary>
		public CSVFormatConverter()
		{
		}

		// メソッド ////////

		/// <summary>
		/// 世代データ変換処理を行う処理を、非同期処理として起こします。
		/// </summary>
		/// <returns>世代データ変換処理。</returns>
		public Arch.Work StartAsync()
		{
			// Start runs on an Arch.Work, and Unsubscribe is chained to run after it.
			return Arch.Work.Run(() => Start())
				.Next(w => Unsubscribe());
		}

		/// <summary>
		/// 世代データ変換処理を行います。
		/// </summary>
		public void Start()
		{
			// These settings are logged once per run, not once per file.
			_Log.Info("データ取得間隔: {0}", Arch.Helper.GetTimeSpanString(DataSpan, true));
			_Log.Info("データ取得方向: {0}", DataRange.Direction);
			_Log.Info("開始時刻オフセット: {0}", StartOffset);

			// Counts files that were converted or found missing, and gives the progress position.
			// Non-.csv entries are skipped without advancing it. For example, a.csv, b.txt, c.csv
			// report 1 and then 2 against a Maximum of 3.
			int maxfile = 0;
			Maximum = RawFiles.Count;
			try
			{
				foreach (var item in RawFiles)
				{
					// Tabs anywhere in the entry are removed and surrounding whitespace is trimmed
					// before the extension test and the existence check.
					var file = item.Replace("\t", string.Empty).Trim();
					// 拡張子が異なるなら、次のファイルへ。
					if (Arch.Helper.GetExtension(file).ToLower() != ".csv")
					{
						continue;
					}
					var name = Path.GetFileName(file);

					// Progress is reported before the existence check, so a missing file still
					// shows in progress. A false result stops the loop, and Complete still runs
					// afterwards.
					if (!Progress(maxfile + 1, _Log.Info("CSVフォーマット変換処理中({0})", name)))
					{
						break;
					}

					// A missing file is logged as a warning and counted, and the run goes on to
					// the next file.
					if (!Arch.Helper.FileExists(file))
					{
						_Log.Warn("ログファイルが存在しません。{0}", file);
						maxfile++;
						continue;
					}

					ConvertFile(file);
					maxfile++;
				}
				// Complete is reached whether the loop ends normally or by break. An exception
				// from any file goes to Throw instead, which skips Complete and the remaining
				// files.
				Complete();
			}
			catch (Exception ex)
			{
				Throw(ex);
			}
		}

		/// <summary>
		/// Builds the output for one file. It makes a grid from the base date for one day in
		/// DataSpan steps and puts each record's values on the slot whose time of day matches
		/// exactly.
		/// </summary>
		private void ConvertFile(string path)
		{
			// The output file keeps the input file name and only the folder changes, so an input
			// folder equal to OutputDir is refused. Both folders are compared as full paths without
			// trailing separators, ignoring letter case.
			if(OutputDir != null && string.Equals(NormalizeDir(Path.GetDirectoryName(path)), NormalizeDir(OutputDir), StringComparison.OrdinalIgnoreCase))
			{
				throw new Exception(string.Format("インプットファイル '{0}' と アウトプットフォルダー ({1}) が同じため、処理を中止しました。", path, OutputDir));
			}

			if (IsCanceled)
			{
				return;
			}

			// Any return before the save below leaves no output file for this input.
			var csv = new CSVFile(path);

			if (IsCanceled)
			{
				return;
			}

			var start = GetDate(csv);
			// The grid covers exactly one day from the base date, with the end excluded.
			var end = start.AddDays(1);

			var names = GetName(csv);
			var units = GetUnit(csv);
			var records = GetData(csv);

			// 出力
			var tsvBuiler = new CSVFile();
			// Column 0 holds the timestamp, so the header starts with an empty cell and the names
			// follow from column 1.
			tsvBuiler.Header.Add(string.Empty);
			tsvBuiler.Header.Add(names.ToArray());
			var tsvRow = tsvBuiler.Rows.Add();
			// The units row is shifted by one column so that each unit sits under its name.
			for (int i = 0; i < units.Count; i++)
			{
				tsvRow[i + 1] = units[i];
			}
			// 時刻による回帰検査のための初期化
			// 最後に見つかった記録位置
			int lastPosition = 0;
			// 一日全時間のデータが含まれているかどうか
			int foundRecordsCount = 0;
			// 時刻を初期化
			var dt = start;
			// The loop ends only when dt reaches end, so DataSpan has to be positive. With a base
			// time of midnight and a 10-minute span there are 144 slots, from 00:00 to 23:50.
			while (dt < end)
			{
				var isFound = false;
				// The search resumes after the last matched record, so records are expected in
				// ascending time order, and a record earlier than one already matched is never
				// placed. For example, records at 00:00 and 00:20 with a 10-minute span give rows
				// for 00:00 with values, 00:10 with the time only, and 00:20 with values.
				for (int i = lastPosition; i < records.Count; i++)
				{
					var record = records[i];
					if (record.Time == dt.TimeOfDay)
					{
						lastPosition = i + 1;
						foundRecordsCount++;
						isFound = true;
						tsvRow = tsvBuiler.Rows.Add();
						// record.Time equals dt.TimeOfDay here, so this timestamp is the slot's
						// own time.
						tsvRow[0] = start.Add(record.Time).ToString("yyyy/MM/dd HH:mm");

						for (int j = 0; j < record.Data.Count; j++)
						{
							tsvRow[j + 1] = record.Data[j];
						}
						break;
					}
				}

				// A slot with no matching record still gets a row that holds only its timestamp.
				if (!isFound)
				{
					tsvRow = tsvBuiler.Rows.Add();
					tsvRow[0] = dt.ToString("yyyy/MM/dd HH:mm");
				}
				// 時刻を進める
				dt = dt.Add(DataSpan);

				// Returning here skips the save, so a canceled conversion writes nothing.
				if (IsCanceled)
				{
					return;
				}
			}

			// A record is left out, and this found count falls below the total, when its time
			// falls between slots, lies outside the day, or appears out of order.
			if (foundRecordsCount != records.Count)
			{
				_Log.Warn("一日全時間のデータが含まれていません。 Found:{0}, Total:{1}", foundRecordsCount, records.Count);
			}

			// 出力パスを決定
			var outputPath = Arch.Helper.ChangeDirectoryName(path, OutputDir);
			tsvBuiler.Save(outputPath);
			_Log.Info("変換ファイルを出力しました。(変換後ファイル) {0}", outputPath);

		}

		private static string NormalizeDir(string dir)
		{
			return Path.GetFullPath(dir).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
		}

		/// <summary>
		/// The base date comes from the file name when IsFileNameDatePosition is true, which takes
		/// priority, or from the DatePos cell. Otherwise it is assembled from three separate year,
		/// month and day cells.
		/// </summary>
		private DateTime GetDate(CSVFile csv)
		{
			DateTime date;
			if (DatePos != null || IsFileNameDatePosition)
			{
				_Log.Info("時刻を取得します。");
				_Log.Debug("フォーマット : {0}", FormatDate);
				if (IsFileNameDatePosition)
				{
					// In this mode DatePos is not read; FormatDate is turned into a parser that is
					// applied to the file name of the CSV.
					date = IndexParser.Parse(FormatDate).Convert(Arch.Helper.GetFileName(csv.FileName));
				}
				else
				{
					var strDate = csv[DatePos.Y][DatePos.X];
					_Log.Debug("取得位置 : {0} = {1}", DatePos.A1, strDate);
					// A null provider means the current culture. Text that does not match
					// FormatDate throws, which ends the whole run through the catch in Start.
					date = DateTime.ParseExact(strDate, FormatDate, null);
				}
			}
			else
			{
				_Log.Debug("年フォーマット : {0}", FormatYear);
				_Log.Debug("月フォーマット : {0}", FormatMonth);
				_Log.Debug("日フォーマット : {0}", FormatDay);
				_Log.Info("日付を取得します。");
				var strYear = csv[YearPos.Y][YearPos.X];
				_Log.Debug("取得した年 : {0}", strYear);
				DateTime year;
				if (strYear.Contains("年"))
				{
					year = DateTime.ParseExact(strYear, FormatYear, null);
				}
				else
				{
					year = DateTime.ParseExact(strYear + "年", FormatYear + "年", null);
				}
				_Log.Debug(year);

				_Log.Info("月を取得します。");
				var strMonth = csv[MonthPos.Y][MonthPos.X];
				_Log.Debug("取得した月 : {0}", strMonth);
				DateTime month;
				// When the cell lacks the suffix, it is added to both the text and the format. For
				// example, a cell "5" with FormatMonth "M" is parsed as "5月" against "M月".
				if (strMonth.Contains("月"))
				{
					month = DateTime.ParseExact(strMonth, FormatMonth, null);
				}
				else
				{
					month = DateTime.ParseExact(strMonth + "月", FormatMonth + "月", null);
				}
				_Log.Debug(month);

				_Log.Info("日を取得します。");
				var strDay = csv[DayPos.Y][DayPos.X];
				_Log.Debug("取得した日 : {0}", strDay);
				DateTime day;
				if (strDay.Contains("月"))
				{
					day = DateTime.ParseExact(strDay, FormatDay, null);
				}
				else
				{
					day = DateTime.ParseExact(strDay + "日", FormatDay + "日", null);
				}
				_Log.Debug(day);

				// Only the year, month and day parts of the three parsed values are used. A
				// combination that does not exist, such as day 31 in a 30-day month, throws here.
				date = new DateTime(year.Year, month.Month, day.Day);
			}
			return date;
		}

		/// <summary>
		/// 時刻を取得します。
		/// </summary>
		/// <param name="csv">対象のCSVファイル。</param>
		/// <param name="xOffset">X方向のオフセット。</param>
		/// <param name="yOffset">Y方向のオフセット。</param>
		/// <returns>取得した時刻。</returns>
		private TimeSpan GetTime(CSVFile csv, int xOffset, int yOffset)
		{
			TimeSpan time;
			if (TimePos != null)
			{
				if (!csv.IsExistsCell(TimePos.Y + yOffset, TimePos.X + xOffset))
				{
					// 無いなら、読み取らない。
					return TimeSpan.MinValue;
				}
				var strTime = csv[TimePos.Y + yOffset][TimePos.X + xOffset];
				// For example, "9:30" becomes "9:30:00". Any text that ends up without exactly two
				// colons throws below.
				if (strTime.Count(c => c == ':') == 1)
				{
					// 区切りが1つなら秒が省略されている
					strTime = strTime + ":00";
				}
				var strTimes = strTime.Split(':');
				if (strTimes.Length != 3)
				{
					throw new Exception(_Log.Error("Time 項目がフォーマットと合致しません。:{0}", strTime));
				}
				// Only the Hours part of StartOffset is subtracted. For example, "10:15:00" with a
				// 1-hour StartOffset gives 09:15:00, and a 90-minute StartOffset also subtracts
				// just 1 hour.
				time = new TimeSpan(int.Parse(strTimes[0]) - StartOffset.Hours, int.Parse(strTimes[1]), int.Parse(strTimes[2]));
			}
			else
			{
				_Log.Info("時分秒を取得します。");
				// セルが無いなら、読み取らない。
				if (!csv.IsExistsCell(HourPos.Y + yOffset, HourPos.X + xOffset))
				{
					return TimeSpan.MinValue;
				}
				if (!csv.IsExistsCell(MinutePos.Y + yOffset, MinutePos.X + xOffset))
				{
					return TimeSpan.MinValue;
				}
				if (!csv.IsExistsCell(SecondPos.Y + yOffset, SecondPos.X + xOffset))
				{
					return TimeSpan.MinValue;
				}
				var strHour = csv[HourPos.Y + yOffset][HourPos.X + xOffset];
				_Log.Debug("取得した時 : {0}", strHour);
				// The unit suffix is removed before parsing, so "12時" with FormatHour "時" gives
				// 12. Any other non-numeric text makes int.Parse throw.
				if (strHour.Contains(FormatHour))
				{
					strHour = strHour.Replace(FormatHour, string.Empty);
				}

				var hour = new TimeSpan(int.Parse(strHour), 0, 0);
				_Log.Debug(hour);

				_Log.Info("![分] を取得します。");
				var strMinute = csv[MinutePos.Y + yOffset][MinutePos.X + xOffset];
				_Log.Debug("取得した分 : {0}", strMinute);
				if (strMinute.Contains(FormatMinute))
				{
					strMinute = strMinute.Replace(FormatMinute, string.Empty);
				}
				var minute = new TimeSpan(0, int.Parse(strMinute), 0);
				_Log.Debug(minute);

				_Log.Info("秒を取得します。");
				var strSecond = csv[SecondPos.Y + yOffset][SecondPos.X + xOffset];
				_Log.Debug("取得した秒 : {0}", strSecond);
				if (strSecond.Contains(FormatSecond))
				{
					strSecond = strSecond.Replace(FormatSecond, string.Empty);
				}
				var second = new TimeSpan(0, 0, int.Parse(strSecond));
				_Log.Debug(second);

				// Only the component of each part is kept, so an hour of 24 adds 0 hours and a
				// minute of 75 adds 15 minutes. StartOffset is not applied in this branch.
				time = new TimeSpan(hour.Hours, minute.Minutes, second.Seconds);
			}

			return time;
		}

		/// <summary>
		/// Builds one name per position along NameRanges[0] by joining the cells at the same offset
		/// in every entry of NameRanges, which merges multi-line headers into one name. For
		/// example, horizontal ranges starting at rows 0 and 1 in column 2 give, for j = 0, the
		/// text of (2,0) followed by (2,1). Later entries contribute only their Start position.
		/// </summary>
		private List<string> GetName(CSVFile csv)
		{
			List<string> names = new List<string>();

			var nameRange = NameRanges[0];
			_Log.Info("名前リストを取得します。({0})", nameRange);
			switch (nameRange.Direction)
			{
				case CellRangeDirection.Horizon:
					for (int j = 0; j < nameRange.Length; j++)
					{
						StringBuilder sb = new StringBuilder();
						foreach (var nameSubRange in NameRanges)
						{
							// When a row is too short, the remaining ranges are skipped for this
							// offset, but the partial name is still added, so the list keeps its
							// full length.
							if (csv.Rows[nameSubRange.Start.Y].CellCount <= nameSubRange.Start.X + j)
							{
								break;
							}

							var text = csv[nameSubRange.Start.Y][nameSubRange.Start.X + j];
							sb.Append(text);
						}
						names.Add(sb.ToString());
					}

					break;
				case CellRangeDirection.Vertical:
					for (int j = 0; j < nameRange.Length; j++)
					{
						StringBuilder sb = new StringBuilder();
						foreach (var nameSubRange in NameRanges)
						{
							if (csv.RowCount <= nameSubRange.Start.Y + j)
							{
								break;
							}

							var text = csv[nameSubRange.Start.Y + j][nameSubRange.Start.X];
							sb.Append(text);
						}
						names.Add(sb.ToString());
					}
					break;
			}
			_Log.Debug("取得した名前リスト(個数={0})", names.Count);
			if (names.Count != nameRange.Length)
			{
				_Log.Warn("名前リストの取得範囲(({0})) と 取得できた単位リストの量(LEN={1}) が異なります。", nameRange, names.Count);
			}
			return names;
		}

		/// <summary>
		/// Uses the same joining as GetName, applied to UnitRanges, so each unit lines up with its
		/// name column.
		/// </summary>
		private List<string> GetUnit(CSVFile csv)
		{
			List<string> units = new List<string>();

			var unitRange = UnitRanges[0];
			_Log.Info("単位リストを取得します。({0})", unitRange);
			switch (unitRange.Direction)
			{
				case CellRangeDirection.Horizon:
					for (int j = 0; j < unitRange.Length; j++)
					{
						StringBuilder sb = new StringBuilder();
						foreach (var unitSubRange in UnitRanges)
						{
							if (csv.Rows[unitSubRange.Start.Y].CellCount <= unitSubRange.Start.X + j)
							{
								break;
							}

							var text = csv[unitSubRange.Start.Y][unitSubRange.Start.X + j];
							sb.Append(text);
						}
						units.Add(sb.ToString());
					}

					break;
				case CellRangeDirection.Vertical:
					for (int j = 0; j < unitRange.Length; j++)
					{
						StringBuilder sb = new StringBuilder();
						foreach (var unitSubRange in UnitRanges)
						{
							if (csv.RowCount <= unitSubRange.Start.Y + j)
							{
								break;
							}

							var text = csv[unitSubRange.Start.Y + j][unitSubRange.Start.X];
							sb.Append(text);
						}
						units.Add(sb.ToString());
					}
					break;
			}
			_Log.Debug("取得した単位リスト(個数={0})", units.Count);
			if (units.Count != unitRange.Length)
			{
				_Log.Warn("単位リストの取得範囲(({0})) と 取得できた単位リストの量(LEN={1}) が異なります。", unitRange, units.Count);
			}
			return units;
		}

		/// <summary>
		/// The direction of NameRanges[0], not of DataRange, chooses the layout. Horizontal names
		/// give one record per data row, and vertical names give one record per data column. Each
		/// record takes up to one value per name and stops early at a short row or at the end of
		/// the file.
		/// </summary>
		private List<CSVRecord> GetData(CSVFile csv)
		{
			List<CSVRecord> records = new List<CSVRecord>();

			var nameRange = NameRanges[0];
			var dataRange = DataRange;
			_Log.Info("データリストを取得します。({0})", dataRange);
			switch (nameRange.Direction)
			{
				case CellRangeDirection.Horizon:
					for (int i = 0; i < dataRange.Length; i++)
					{
						var record = new CSVRecord();
						// The row offset i moves the time cells down with each data row.
						record.Time = GetTime(csv, 0, i);
						// A row with no time cell is dropped, which lowers the count and triggers
						// the warning below.
						if (record.Time == TimeSpan.MinValue)
						{
							continue;
						}
						for (int j = 0; j < nameRange.Length; j++)
						{
							if (csv.Rows[dataRange.Start.Y + i].CellCount <= dataRange.Start.X + j)
							{
								break;
							}

							var text = csv[dataRange.Start.Y + i][dataRange.Start.X + j];
							record.Data.Add(text);
						}
						records.Add(record);
					}

					break;
				case CellRangeDirection.Vertical:
					for (int i = 0; i < dataRange.Length; i++)
					{
						var record = new CSVRecord();
						// The column offset i moves the time cells right with each data column.
						record.Time = GetTime(csv, i, 0);
						if (record.Time == TimeSpan.MinValue)
						{
							continue;
						}
						for (int j = 0; j < nameRange.Length; j++)
						{
							// In this layout j walks rows and i walks columns, so value j of
							// record i is the cell at row Start.Y + j and column Start.X + i.
							if (csv.RowCount <= dataRange.Start.Y + j)
							{
								break;
							}

							var text = csv[dataRange.Start.Y + j][dataRange.Start.X + i];
							record.Data.Add(text);
						}
						records.Add(record);
					}
					break;
			}
			_Log.Debug("取得したデータリスト(個数={0})", records.Count);
			if (records.Count != dataRange.Length)
			{
				_Log.Warn("データリストの取得範囲(({0})) と 取得できたデータリストの量(LEN={1}) が異なります。", dataRange, records.Count);
			}
			return records;
		}
	}
}
