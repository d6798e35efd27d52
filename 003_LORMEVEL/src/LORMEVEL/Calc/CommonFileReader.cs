/*
 * Serves values for one day from that day's files. Next points to the reader of a following day,
 * so one reader can answer across a date boundary.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TalraFen.Models;

namespace LORMEVEL.Calc
{
	public class CommonFileReader
	{
		private CommonFileReader _next;

		public List<CommonFile> Files
		{
			get { return files; }
			set { files = value; }
		}
		private List<CommonFile> files = new List<CommonFile>();

		public bool Exists
		{
			get { return files.Count > 0; }
		}

		public CommonFileReader Next
		{
			get { return _next; }
			set { _next = value; }
		}

		public DateTime Date
		{
			get { return date; }
			set { date = value; }
		}
		private DateTime date;

		public CommonFileReader()
		{

		}

		public CommonFileReader(List<CommonFile> files)
		{
			this.files = files;
		}

		public override string ToString()
		{
			return string.Format(Lang.CommonReader_ToStringFormat, date, files.Count);
		}

		public object Read(DateTime time, CommonDataModel point)
		{
			if (Next != null && Next.Date == time.Date) // 是下一次读取
			{
				return Next.Read(time, point);
			}
			// Uses the first file whose system name and CMT flag match the point; with none, or
			// with a missing column or timestamp inside the file, the result is null.
			var file = files.FirstOrDefault(b => { return b.SystemName == point.SystemName && b.IsCMT == point.IsCMT; });
			if (file == null) return null;
			var obj = file.Read(time, point.Name);
			return obj;
		}

		public CommonFile GetFile(string system_name)
		{
			return files.FirstOrDefault(b => { return b.SystemName == system_name; });
		}
	}
}
