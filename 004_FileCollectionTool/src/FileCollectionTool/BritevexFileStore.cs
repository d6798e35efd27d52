/*
 * Shared store of welvevik raw files, grouped under the name of the filter each file matched,
 * together with the earliest and latest date parsed from their names. Filters are registered once
 * through AddFilder, then each path goes through AddFile. Clear empties the files and the range
 * but keeps the filters and SelectedFilter.
 */
using Arch;
using FileCollectionTool.Models;
using System;
using System.Collections.Generic;

namespace FileCollectionTool
{
	public class BritevexFileInfo
	{
		public DateTime Date { get; set; }
		public string FileName { get; set; }

		public override string ToString()
		{
			return string.Format("{0} - {1}", Date, Helper.GetFileName(FileName));
		}
	}

	public class BritevexFileStore
	{
		private readonly SystemLog _Log = SystemLog.Instance;

		public static BritevexFileStore Instance = new BritevexFileStore();

		private List<FileFilterModel> _Filders = new List<FileFilterModel>();

		private Dictionary<string, List<BritevexFileInfo>> _Files = new Dictionary<string, List<BritevexFileInfo>>();

		/// <summary>
		/// Starts inverted so the first file sets both ends; with no files Start stays after End.
		/// </summary>
		public DateTime Start { get; set; } = DateTime.MaxValue;
		public DateTime End { get; set; } = DateTime.MinValue;

		public FileFilterModel SelectedFilter { get; set; }

		public BritevexFileStore()
		{
		}

		public void AddFilder(string key, string value)
		{
			if (_Filders.Exists(b => b.Name == key))
			{
				return;
			}
			_Filders.Add(FileFilterModel.Parse(key, value));
		}

		public void Clear()
		{
			_Files.Clear();
			Start = DateTime.MaxValue;
			End = DateTime.MinValue;
		}

		public bool AddFile(string path)
		{
			bool result = false;
			// Every filter is tested, so a path matching two filters is stored under both.
			foreach (var model in _Filders)
			{
				if (model.Wildcard.IsMatch(Helper.GetFileName(path)))
				{
					result = true;
					// The first filter to match becomes SelectedFilter and is kept for all later
					// files.
					if (SelectedFilter == null)
					{
						SelectedFilter = model;
						_Log.Info(string.Format(">> 選択されたフィルター: {0}", model));
					}
					var info = model.GetFileInfo(path);
					Start = Helper.MinDateTime(Start, info.Date);
					End = Helper.MaxDateTime(End, info.Date);
					if (_Files.ContainsKey(model.Name))
					{
						_Files[model.Name].Add(info);
					}
					else
					{
						_Files.Add(model.Name, new List<BritevexFileInfo>() { info });
					}
				}
			}
			return result;
		}

		public void DebugOutFiles()
		{
			foreach (var kvp in _Files)
			{
				_Log.Debug(string.Format("収容完了: {0},{1}件", kvp.Key, kvp.Value.Count));
			}
		}
	}
}
