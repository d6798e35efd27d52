/*
 * Describes one data file whose name carries a date and a sampling interval, and gives keyed
 * access to its rows. Setting Path parses the name. Load reads the CSV body lazily on the first
 * Read, ContainsColumn or Csv access and indexes it by the timestamp in column 0. Clear drops the
 * loaded rows so the next access reads the file again.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Arch;
using Arch.IO;

namespace LORMEVEL.Calc
{
	public class CommonFile
	{
		private readonly SystemLog log = SystemLog.Instance;
		/// <summary>
		/// Maps each row's column-0 timestamp to that row; Load fills it and Clear empties it.
		/// </summary>
		private Dictionary<DateTime, CSVRow> rowdic = new Dictionary<DateTime, CSVRow>();

		private string path;

		public string Path
		{
			get { return path; }
			// The CMT mark is stripped before splitting, so the rest must be exactly
			// date_interval. A wrong part count throws to the caller, while parse failures below
			// are only logged, which leaves date and span at their defaults.
			set
			{
				path = value;
				var filename = System.IO.Path.GetFileNameWithoutExtension(value);
				if (filename.Contains(Lang.CMTFileMark))
				{
					iscmt = true;
					filename = filename.Replace(Lang.CMTFileMark, Lang.Empty);
				}
				var words = filename.Split('_');
				if (words.Length != 2)
					throw new Exception(string.Format(Lang.Common_Load_Exp1, value));
				try
				{
					#region 读取日期和长度
					var dstr = words[0];
					date = new DateTime(int.Parse(dstr.Substring(0, 4)), int.Parse(dstr.Substring(4, 2)), int.Parse(dstr.Substring(6, 2)));
					// The last two characters are the count and the rest is the unit: a second
					// part made of the minute unit followed by 15 gives a 15-minute span.
					var lstr = words[1].Substring(words[1].Length - 2, 2);
					var ustr = words[1].Replace(lstr, Lang.Empty);
					switch (ustr)
					{
						case Lang.Minute:
							span = TimeSpan.FromMinutes(int.Parse(lstr));
							break;
						case Lang.Second:
							span = TimeSpan.FromSeconds(int.Parse(lstr));
							break;
						case Lang.Hour:
							span = TimeSpan.FromHours(int.Parse(lstr));
							break;
					}
					// An unknown unit matches no case and leaves span at zero, so this check
					// catches it.
					if (span == TimeSpan.Zero)
						throw new Exception(string.Format(Lang.Common_Load_Exp2, value));
					#endregion
				}
				catch (Exception exc)
				{
					log.Fatal(exc);
				}
			}
		}
		private DateTime date;

		public DateTime Date
		{
			get { return date; }
		}

		private bool iscmt;

		public bool IsCMT
		{
			get { return iscmt; }
		}

		private TimeSpan span = TimeSpan.Zero;

		public TimeSpan Span
		{
			get { return span; }
		}

		public string SpanString
		{
			get
			{
				// Reports only the largest non-zero component: 30 minutes gives the minute format
				// with 30, and 1 h 30 min gives the hour format with 1.
				if (span.Hours > 0)
					return string.Format(Lang.Common_Span_HourFormat, span.Hours, iscmt ? Lang.CMTFileMark : Lang.Empty);
				else if (span.Minutes > 0)
					return string.Format(Lang.Common_Span_MinuteFormat, span.Minutes, iscmt ? Lang.CMTFileMark : Lang.Empty);
				else if (span.Seconds > 0)
					return string.Format(Lang.Common_Span_SecondFormat, span.Seconds, iscmt ? Lang.CMTFileMark : Lang.Empty);
				else
					return Helper.GetTimeSpanString(span, true);
			}
		}

		public string SystemName
		{
			get { return systemname; }
			set { systemname = value; }
		}
		private string systemname;


		public CommonFile()
		{

		}

		public CommonFile(string path)
		{
			Path = path;
		}

		public override string ToString()
		{
			return string.Format(Lang.Common_ToStringFormat, date, Helper.GetTimeSpanString(span, true), iscmt);
		}

		/// <summary>
		/// Parses a copy instead of the file itself; the finally deletes the copy even when parsing
		/// throws.
		/// </summary>
		protected CSVFile ReadCSVFile(string path)
		{
			CSVFile file = null;
			path = CopyTempFile(path);
			try
			{
				file = new CSVFile(path);
			}
			finally
			{
				DeleteTempFile(path);
			}
			return file;
		}
		private void DeleteTempFile(string path)
		{
			File.Delete(path);
		}
		private string CopyTempFile(string path)
		{
			var temppath = Helper.AddFileNameSuffix(path, Lang.CommonTempFileSuffix);
			File.Copy(path, temppath, true);
			return temppath;
		}

		public CSVFile Csv
		{
			get
			{
				if (!loaded)
					Load();
				return csv;
			}
		}
		private CSVFile csv;

		public bool Loaded
		{
			get { return loaded; }
		}
		private bool loaded = false;

		public void Load()
		{
			csv = new CSVFile(path);
			// The first row is removed and three header rows are declared before the rows are
			// indexed.
			csv.RemoveRow(0);
			csv.HeaderRowCount = 3;
			rowdic.Clear();
			foreach (CSVRow row in csv.Rows)
			{
				// Dictionary.Add throws on a repeated timestamp, which leaves loaded false so the
				// next access tries again.
				rowdic.Add(row.GetDateTime(0), row);
			}
			loaded = true;
		}

		public object Read(DateTime time, string name)
		{
			if (!loaded)
				Load();
			if(!ContainsColumn(name))
				return null;
			if (rowdic.ContainsKey(time))
				return rowdic[time][name];
			return null;
		}

		public bool ContainsColumn(string name)
		{
			if (!loaded)
				Load();
			if (csv.GetColumnIndex(name) == -1)
				return false;
			return true;
		}

		public void Clear()
		{
			rowdic.Clear();
			csv = null;
			loaded = false;
		}
	}
}
