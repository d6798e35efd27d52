/*
 * Builds a list of uniquely named tags from CSV files: the caption in column 2 gives the name,
 * LogicalAddressColumn gives the address and column 4 gives the unit. IsNameFound marks names
 * already used by the current file and is cleared before each file. A repeated caption is
 * therefore numbered within a file, while a later file maps its rows onto the tags already
 * created.
 */
using Arch;
using Arch.IO;
using FileCollectionTool.Models;
using System;
using System.Collections.Generic;
using System.IO;

namespace FileCollectionTool
{
	public class CxDMBritevexHeader
	{
		private readonly SystemLog _Log = SystemLog.Instance;

		/// <summary>
		/// IOの実名(重複しない)
		/// </summary>
		private Dictionary<string, CxDMTagModel> _IOs = new Dictionary<string, CxDMTagModel>();

		public List<CxDMTagModel> Tags { get; set; } = new List<CxDMTagModel>();

		public int LogicalAddressColumn { get; set; }

		public CxDMBritevexHeader()
		{
		}

		/// <summary>
		/// loaded_func runs after each file; returning false skips the remaining files.
		/// </summary>
		public void Load(List<string> files, Func<string, bool> loaded_func)
		{
			_IOs.Clear();
			Tags.Clear();
			foreach (var file in files)
			{
				ResetMatch();
				ReadFile(file);
				if (!loaded_func(file))
				{
					break;
				}
			}
		}

		public void ResetMatch()
		{
			foreach (var tag in Tags)
			{
				tag.IsNameFound = false;
			}
		}

		private void ReadFile(string filepath)
		{
			if (!File.Exists(filepath))
			{
				return;
			}
			var csv = new CSVFile(filepath);
			foreach (var row in csv.Rows)
			{
				string addr = GetLogicalAddress(row);
				string fullname = GetFullName(row);
				string name = fullname;
				int index = 1;
				CxDMTagModel tag = null;
				// Example: captions A, A, A give tags A, A_#2, A_#3; in the next file the same
				// rows land on those three tags again.
				for (; ; )
				{
					tag = First(name);
					if (tag == null)
					{
						tag = Add(name, addr);
						break;
					}
					if (tag.IsNameFound == false)
					{
						break;
					}
					index++;
					name = fullname + "_#" + index;
				}
				tag.Unit = row.Get(4);
				tag.IsNameFound = true;
			}
		}

		public string GetFullName(CSVRow row)
		{
			string item_name = row.Get(1);
			string caption = row.Get(2);
			return caption;
		}

		public string GetLogicalAddress(CSVRow row)
		{
			string laddr = row.Get(LogicalAddressColumn);
			return laddr;
		}

		public CxDMTagModel First(string name)
		{
			if (_IOs.ContainsKey(name))
			{
				return _IOs[name];
			}
			return null;
		}

		public CxDMTagModel Add(string name, string logical_address)
		{
			var m = new CxDMTagModel()
			{
				LogicalAddress = logical_address,
				Name = name,
			};
			Tags.Add(m);
			_IOs.Add(name, m);
			m.Index = Tags.Count - 1;
			return m;
		}

		/// <summary>
		/// Lookup with the same numbering: the nth Get of a name in one pass returns its nth tag,
		/// and throws once that numbered name was never loaded.
		/// </summary>
		public CxDMTagModel Get(string name)
		{
			var new_name = name;
			var index = 1;
			CxDMTagModel tag = null;
			for (; ; )
			{
				tag = First(new_name);
				if (tag == null)
				{
					throw new Exception(string.Format("{0} のIOが見つかりませんでした。", name));
				}
				if (tag.IsNameFound == false)
				{
					break;
				}
				index++;
				new_name = name + "_#" + index;
			}
			tag.IsNameFound = true;
			return tag;
		}
	}
}
