using Arch;
using System;
using System.Collections.Generic;
using System.Text;

namespace FileCollectionTool
{
	/// <summary>
	/// Job settings read from ToolConfig.txt. Line 1 is the type, where 0 means welvevik and
	/// anything else means teldera. Line 2 is the output folder, and every remaining line is a raw
	/// file.
	/// </summary>
	public class ToolConfig
	{
		private readonly Global _Global = Global.Instance;
		private readonly SystemLog _Log = SystemLog.Instance;

		public FctFileType FileType;

		public List<string> RawFiles = new List<string>();

		public DateTime StartDate, EndDate;
		public int StartDate24, EndDate24;

		/// <summary>
		/// The welvevik start moves back one hour. The teldera start is truncated to midnight.
		/// </summary>
		public DateTime TrueStart
		{
			get
			{
				var result = StartDate;
				switch (FileType)
				{
					case FctFileType.welvevik:
						result = StartDate.AddHours(-1);
						break;
					case FctFileType.teldera:
						result = StartDate.Date;
						break;
				}
				return result;
			}
		}
		public DateTime TrueEnd
		{
			get
			{
				var result = EndDate;
				switch (FileType)
				{
					case FctFileType.welvevik:
						result = EndDate.AddHours(-1);
						break;
					case FctFileType.teldera:
						result = EndDate.Date;
						break;
				}
				return result;
			}
		}

		public string OutputDir { get; private set; }

		public ToolConfig()
		{
		}

		public void Load(string tool_config_path)
		{
			if (!LoadToolConfig(tool_config_path))
			{
				return;
			}
			// Dates are computed from file names only for teldera. Welvevik uses the ranges kept in
			// BritevexFileStore.
			switch (FileType)
			{
				case FctFileType.welvevik:
					break;
				case FctFileType.teldera:
					CalcDate();
					break;
			}
		}

		private bool LoadToolConfig(string tool_config_path)
		{
			if (!Helper.FileExists(tool_config_path))
			{
				return false;
			}
			int file_type;
			var store = BritevexFileStore.Instance;
			// Empties the shared store's file list before it is refilled. The filters added
			// earlier are kept.
			store.Clear();

			var lines = Helper.ReadAllLines(tool_config_path, Encoding.GetEncoding(Strings.Instance.EncodingUTF8));
			// An unparsable type line leaves 0 and falls to welvevik.
			int.TryParse(lines[0], out file_type);
			if (file_type == 0)
			{
				FileType = FctFileType.welvevik;
			}
			else
			{
				FileType = FctFileType.teldera;
			}
			lines.RemoveAt(0);
			OutputDir = lines[0];
			lines.RemoveAt(0);
			RawFiles.Clear();
			foreach (var line in lines)
			{
				RawFiles.Add(line);
				if (FileType == FctFileType.welvevik)
				{
					// Only welvevik files go into the store. A file that matches no filter is still
					// kept in RawFiles but logged as ignored.
					if (!store.AddFile(line))
					{
						_Log.Warn(string.Format("{0} は無視されました。", line));
					}
				}
			}
			if (FileType == FctFileType.welvevik)
			{
				store.DebugOutFiles();
			}
			return true;
		}

		private void CalcDate()
		{
			int year, month, day, hour;
			bool hour24 = false;
			for (int i = 0; i < RawFiles.Count; i++)
			{
				hour24 = false;
				var filename = Helper.GetFileName(RawFiles[i]);
				if (FileType == FctFileType.welvevik)
				{
					int.TryParse(filename.Substring(3, 4), out year);
					int.TryParse(filename.Substring(7, 2), out month);
					int.TryParse(filename.Substring(9, 2), out day);
					int.TryParse(filename.Substring(11, 2), out hour);
					// Hour 24 becomes 23:00 plus one hour, so "…24" rolls over to 00:00 of the
					// next day.
					if (hour == 24)
					{
						hour24 = true;
						hour = 23;
					}
				}
				else
				{
					// In the teldera branch the name carries a two-digit year at offset 2, read as
					// 20yy, followed by month and day. Hour is fixed at 1.
					int.TryParse(filename.Substring(2, 2), out year);
					year += 2000;
					int.TryParse(filename.Substring(4, 2), out month);
					int.TryParse(filename.Substring(6, 2), out day);
					hour = 1;
				}
				var date = new DateTime(year, month, day, hour, 0, 0);
				if (hour24)
				{
					date = date.AddHours(1);
				}
				if (i == 0)
				{
					StartDate = date;
					EndDate = date;
					if (hour24)
					{
						StartDate24 = 1;
						EndDate24 = 1;
					}
				}
				else
				{
					// Uses >= and <=, so an equal date still overwrites the 24-hour flag of the
					// start or end.
					if (StartDate >= date)
					{
						StartDate = date;
						StartDate24 = 0;
						if (hour24)
						{
							StartDate24 = 1;
						}
					}
					if (EndDate <= date)
					{
						EndDate = date;
						EndDate24 = 0;
						if (hour24)
						{
							EndDate24 = 1;
						}
					}
				}
			}
		}
	}
}
