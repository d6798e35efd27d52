/*
 * Describes one filter from the FileType section: the key gives a sampling interval, the value
 * gives a wildcard pattern and two counts, and GetFileInfo reads a date from a matching file name
 * at the position of the pattern's "*".
 */
using Arch;
using System;

namespace FileCollectionTool.Models
{
	public class FileFilterModel
	{
		private readonly SystemLog _Log = SystemLog.Instance;

		public string Name { get; private set; }
		public Wildcard Wildcard { get; set; } = new Wildcard();

		public TimeSpan Span { get; set; }

		public int MaxFileCount { get; set; }
		public int MaxDataCount { get; set; }

		public string Prefix => Wildcard.Format.Replace("*", string.Empty);

		public override string ToString()
		{
			return string.Format("Name=[{0}],Wildcard=[{1}],MaxFileCount=[{2}],MaxDataCount=[{3}]", Name, Wildcard, MaxFileCount, MaxDataCount);
		}

		public static FileFilterModel Parse(string key, string value)
		{
			var result = new FileFilterModel();
			result.Name = key;
			if (key.Contains("_秒間隔"))
			{
				// Example: "1_秒間隔" becomes "1", so Span is one second; a key with none of the
				// three suffixes leaves Span zero.
				int sec = int.Parse(key.Replace("_秒間隔", string.Empty).Trim());
				result.Span = TimeSpan.FromSeconds(sec);
			}
			else if (key.Contains("_分間隔"))
			{
				int min = int.Parse(key.Replace("_分間隔", string.Empty).Trim());
				result.Span = TimeSpan.FromMinutes(min);
			}
			else if (key.Contains("_時間間隔"))
			{
				int hour = int.Parse(key.Replace("_時間間隔", string.Empty).Trim());
				result.Span = TimeSpan.FromHours(hour);
			}
			var list = System.Linq.Enumerable.ToList(System.Linq.Enumerable.Select(Helper.SplitComma(value, StringSplitOptions.RemoveEmptyEntries), b => b.Trim()));
			// Empty fields are dropped before counting, so "a,,1" leaves two entries and throws.
			if (list.Count < 3)
			{
				throw new Exception(string.Format("引数設定エラー：{0}({1})", key, value));
			}
			result.Wildcard.Format = list[0];
			result.MaxFileCount = int.Parse(list[1]);
			result.MaxDataCount = int.Parse(list[2]);
			return result;
		}

		public BritevexFileInfo GetFileInfo(string path)
		{
			var result = new BritevexFileInfo() { FileName = path, };
			var filename = Helper.GetFileNameWithoutExtension(path);
			// With pattern "Event_____*" (11 characters) the name without extension holds the year
			// at 10–13, month at 14–15, day at 16–17 and hour at 18–19.
			int start_index = Wildcard.Format.Length - 1;
			bool isHourFormat = false;
			int year = 0, month = 0, day = 0, hour = 0;
			bool hour24 = false;
			int.TryParse(filename.Substring(start_index, 4), out year);
			int.TryParse(filename.Substring(start_index + 4, 2), out month);
			int.TryParse(filename.Substring(start_index + 6, 2), out day);
			// Hour is read only if the name is long enough and the filter allows more than one
			// file per day; the date is then moved back an hour, so hour 05 gives 04:00.
			if (start_index + 10 <= filename.Length && MaxFileCount > 1)
			{
				int.TryParse(filename.Substring(start_index + 8, 2), out hour);
				isHourFormat = true;
			}
			// Hour 24 becomes 23 plus one hour, midnight of the next day; with the hour format the
			// later step brings it to 23:00 of the named day.
			if (hour == 24)
			{
				hour24 = true;
				hour = 23;
			}
			var date = new DateTime(year, month, day, hour, 0, 0);
			if (hour24)
			{
				date = date.AddHours(1);
			}
			if (isHourFormat)
			{
				date = date.AddHours(-1);
			}
			result.Date = date;
			return result;
		}
	}
}
