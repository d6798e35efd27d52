/*
 * Collects the data files of each configured system, tracks the overall date range and hands out
 * per-date readers. AddCommonDir is called once per system to fill the shared list. Verify then
 * checks that each system's non-CMT files share one interval, and GetReader and Clear select files
 * by exact date.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Arch;

namespace LORMEVEL.Calc
{
	public class CommonFileManager
	{
		private readonly Global global = Global.Instance;
		private readonly SystemLog log = SystemLog.Instance;

		public List<CommonFile> Files
		{
			get { return files; }
			set { files = value; }
		}
		private List<CommonFile> files = new List<CommonFile>();

		public DateTime StartDate
		{
			get { return startdate; }
		}
		/// <summary>
		/// Starts at MaxValue, and enddate at MinValue, so the first added file sets both; with no
		/// files the range stays inverted.
		/// </summary>
		private DateTime startdate = DateTime.MaxValue;
		public DateTime EndDate
		{
			get { return enddate; }
		}
		private DateTime enddate = DateTime.MinValue;


		public CommonFileManager()
		{

		}

		public void AddCommonDir(SystemConfig system)
		{
			var dir = string.Format(Lang.CommonDir, system.Dir, Lang.LORMEVEL);
			if (!Directory.Exists(dir))
				throw new Exception(string.Format(Lang.CommonManager_AddCommonDir_Exp1, dir));
			var files = Directory.GetFiles(dir, Lang.RtcmOrCoordinateFiles, SearchOption.TopDirectoryOnly);
			foreach (var file in files)
			{
				var common = new CommonFile(file)
				{
					SystemName = system.Name
				};
				if (startdate > common.Date)
					startdate = common.Date;
				if (enddate < common.Date)
					enddate = common.Date;
				this.files.Add(common);
			}
			// Counts the whole list, so the warning appears only when the manager holds no files
			// at all, not merely when this directory was empty.
			if (this.files.Count == 0)
				log.Warn(string.Format(Lang.CommonFileManager_AddCommonDir_Warn1, system.Name, dir));
		}

		public void Verify()
		{
			var list = from f in files where f.IsCMT == false group f by f.SystemName;
			foreach (var group in list)
			{
				// Two different interval strings for one system, such as 5-minute and 1-minute
				// files, make this throw with both keys listed.
				var times = from f in @group group f by f.SpanString;
				if (times.Count() > 1)
					throw new Exception(string.Format(Lang.CommonFileManager_Verify_Exp1, group.Key,
						string.Join(Lang.JoinComma, (from t in times select t.Key).ToList())));
			}
		}

		public void Clear(DateTime date)
		{
			var list = files.Where(c => { return c.Date == date; }).ToList();
			foreach (var item in list)
			{
				item.Clear();
			}
		}

		public List<string> GetSpans(SystemConfig system)
		{
			return (from f in (from f in files where f.SystemName == system.Name group f by f.SpanString).Select(i => i.First()) select f.SpanString).ToList();
		}

		public CommonFileReader GetReader(DateTime date)
		{
			return new CommonFileReader(files.Where(c => { return c.Date == date; }).ToList()) { Date = date };
		}
	}
}
