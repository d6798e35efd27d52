/*
 * Loads CSV files into the same kind of tag list: the name comes from column 3, the logical
 * address is built from columns 0 to 2, and the unit comes from column 8. Load clears all tags,
 * then reads each file with IsNameFound reset, and Get resolves a name to its next unused numbered
 * tag.
 */
using Arch;
using Arch.IO;
using FileCollectionTool.Models;
using System;
using System.Collections.Generic;
using System.IO;

namespace FileCollectionTool
{
	/// <summary>
	/// Same duplicate-numbering scheme as CxDMBritevexHeader, with a different CSV layout. Row 0 is
	/// dropped, and tags come only from every other remaining row.
	/// </summary>
	public class CxDMNorvaviaHeader
	{
		private readonly SystemLog _Log = SystemLog.Instance;

		/// <summary>
		/// IOの実名(重複しない)
		/// </summary>
		private Dictionary<string, CxDMTagModel> _IOs = new Dictionary<string, CxDMTagModel>();

		public List<CxDMTagModel> Tags { get; set; } = new List<CxDMTagModel>();

		public CxDMNorvaviaHeader()
		{
		}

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
			// The first row is dropped before counting, so file_idx 0 is the row after it: kept
			// rows are positions 0, 2, 4 of what remains.
			csv.RemoveRow(0);
			int file_idx = 0;
			int renameCount = 0;
			int tagCount = 0;
			foreach (var row in csv.Rows)
			{
				if (file_idx++ % 2 == 0)
				{
					string addr = GetLogicalAddress(row);
					string fullname = GetFullName(row);
					string name = fullname;
					int index = 1;
					CxDMTagModel tag = null;
					// A name already used in this file tries name_#2, name_#3 and so on until one
					// is unused or new; index then ends above 1 and renameCount grows.
					for (; ; )
					{
						tag = First(name);
						if (tag == null)
						{
							tag = Add(name, addr);
							tagCount++;
							break;
						}
						if (tag.IsNameFound == false)
						{
							break;
						}
						index++;
						name = fullname + "_#" + index;
					}
					tag.Unit = row.Get(8);
					tag.IsNameFound = true;
					if (index > 1)
					{
						renameCount++;
					}
				}
			}
		}

		public string GetFullName(CSVRow row)
		{
			string item_name = row.Get(0);
			string display_name = row.Get(1);
			string datatype = row.Get(2);
			string fullname = row.Get(3);
			return fullname;
		}

		public string GetLogicalAddress(CSVRow row)
		{
			string rname = row.Get(0);
			string lab = row.Get(1);
			string bganam = row.Get(2);
			// Example: columns "R", "L", "B" give the address "R!L:B".
			return string.Format("{0}!{1}:{2}", rname, lab, bganam);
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
		/// Repeated Get calls for one name walk name, name_#2, name_#3 while each is already marked
		/// found; the message shows the variant that was missing.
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
					throw new Exception(string.Format("{0} のIOが見つかりませんでした。({1})", name, new_name));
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
