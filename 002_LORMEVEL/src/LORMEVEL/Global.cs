/*
 * Holds application-wide settings in one shared instance. Load_IniFile reads an ini file whose
 * path is built from the startup directory and executable name, creating the file with defaults
 * when it is absent. It then sets ProjectConfig values, the cell-dialog limits and three tool
 * entries before opening or creating the last project. Two CSV files supply name patterns mapped
 * to default data kinds and units, which GetDefaultDataKind and GetDefaultUnit match against a
 * name. The other helpers convert time-span settings to labels and seconds and count inclusive
 * day, month and year spans.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Arch;
using Arch.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace LORMEVEL
{
	public class Global
	{
        public static Global Instance = new Global();
		
		#region インスタンス変数
		private readonly Arch.SystemLog m_log = Arch.SystemLog.Instance;
		public List<ToolModel> ToolModels = new List<ToolModel>();
		public DataKindModel DataKindModels = new DataKindModel();
		public UnitModel UnitModels = new UnitModel();
        #endregion

        #region プロパティ

        /// <summary>
		/// カレントディレクトリを返します
		/// </summary>
		public string CurrentDir { get { return Application.StartupPath; } }

		/// <summary>
		/// 実行ファイル名を返します
		/// </summary>
		public string CurrentFile_Name { get { return Path.GetFileNameWithoutExtension(Assembly.GetExecutingAssembly().Location); } }

		/// <summary>
		/// ツールフォルダへのパス
		/// </summary>
		public string ToolsDir { get; private set; }

		/// <summary>
		/// 選択ダイヤログの最大行数
		/// </summary>
		public int SelectExcelCell_MaxRow;

		/// <summary>
		/// 選択ダイヤログの最大桁数
		/// </summary>
		public int SelectExcelCell_MaxCol;

		#endregion

		/// <summary>
		/// Only writes the ini file back through Save_IniFile. Global implements no interface, so
		/// nothing calls this automatically.
		/// </summary>
		public void Dispose()
		{
            Save_IniFile();
		}

		/// <summary>
		/// 初期化ファイルを読み込みます
		/// </summary>
		public void Load_IniFile()
		{
			// Replaced up front so that a repeated load yields three tool entries rather than an
			// accumulation.
			ToolModels = new List<ToolModel>();

			string filePath = string.Format(ka.lp.EK(), CurrentDir, CurrentFile_Name);
			if (!Helper.FileExists(filePath))
			{
				// Writes every key Load_IniFile reads except the root directory entry, which then
				// falls back to CurrentDir.
				CreateDefaultIniFile(filePath);
			}

			BufferedIniFile ini = new BufferedIniFile(filePath);
			Section sct;
			sct = ini.GetSection(ka.lp.Ek());
			ProjectConfig.RootDir = sct.Get(ka.lp.EL(), CurrentDir);

			ProjectConfig.IsEnabledメモリ節約機能 = sct.GetBoolean(ka.lp.El(), false);
			m_log.Debug(string.Format(ka.lp.EM(), ProjectConfig.IsEnabledメモリ節約機能 ? ka.lp.EN() : ka.lp.Em()));

			// Read here but used only after the tool sections, so the three ToolModels are filled
			// even when no project exists.
			var lastProjectPath = sct.Get(ka.lp.En(), null);

			sct = ini.GetSection(ka.lp.EO());
			SelectExcelCell_MaxRow = sct.GetInt32(ka.lp.Eo(), 30);
			SelectExcelCell_MaxCol = sct.GetInt32(ka.lp.EP(), 30);


			ToolsDir = string.Format(ka.lp.BD(), CurrentDir, ka.lp.Ep());

			// ツール1
			sct = ini.GetSection(ka.lp.EQ());
			ToolModel model;
			model = new ToolModel();
			model.Title = sct.Get(ka.lp.Eq(), ka.lp.ER());
			model.FileName = sct.Get(ka.lp.Er(), ka.lp.ES());
			ToolModels.Add(model);
			// ツール2
			sct = ini.GetSection(ka.lp.Es());
			model = new ToolModel();
			model.Title = sct.Get(ka.lp.Eq(), ka.lp.ET());
			model.FileName = sct.Get(ka.lp.Er(), ka.lp.ES());
			ToolModels.Add(model);
			// ツール3
			sct = ini.GetSection(ka.lp.Et());
			model = new ToolModel();
			model.Title = sct.Get(ka.lp.Eq(), ka.lp.EU());
			model.FileName = sct.Get(ka.lp.Er(), ka.lp.Eu());
			ToolModels.Add(model);


			if (string.IsNullOrEmpty(lastProjectPath))
			{
				ProjectConfig.CreateProject();
				return;
			}
			var p = ProjectConfig.Load(lastProjectPath);
			// When the loaded file has this particular name, a warning is logged and the project
			// is saved again into the same directory.
			if (Helper.GetFileName(lastProjectPath) == ka.lp.EV())
			{
				m_log.Warn(string.Format(ka.lp.Ev(), lastProjectPath));
				p.Save(Helper.GetDirectoryName(lastProjectPath));
			}
		}

		/// <summary>
		/// 初期化ファイルを再作成します
		/// </summary>
		private void CreateDefaultIniFile(string filePath)
		{
			// 基本設定
			BufferedIniFile ini = new BufferedIniFile();
			Section sct;
			sct = ini.GetSection(ka.lp.Ek());
			sct.Set<string>(ka.lp.En(), ka.lp.D());
			sct.Set<bool>(ka.lp.El(), false);
			sct = ini.GetSection(ka.lp.EO());
			sct.Set<int>(ka.lp.Eo(), 30);
			sct.Set<int>(ka.lp.EP(), 30);
			// ツール1
			sct = ini.GetSection(ka.lp.EQ());
			sct.Set<string>(ka.lp.Eq(), ka.lp.ER());
			sct.Set<string>(ka.lp.Er(), ka.lp.ES());
			// ツール2
			sct = ini.GetSection(ka.lp.Es());
			sct.Set<string>(ka.lp.Eq(), ka.lp.ET());
			sct.Set<string>(ka.lp.Er(), ka.lp.ES());
			// ツール3
			sct = ini.GetSection(ka.lp.Et());
			sct.Set<string>(ka.lp.Eq(), ka.lp.EU());
			sct.Set<string>(ka.lp.Er(), ka.lp.Eu());

			ini.Save(filePath);
		}

		/// <summary>
		/// 初期化ファイルを保存します
		/// </summary>
		public void Save_IniFile()
		{
			// Reopens the file on disk and overwrites only the last project path, so other values
			// changed in memory, such as the dialog limits, are not written back.
			BufferedIniFile ini = new BufferedIniFile(string.Format(ka.lp.EK(), CurrentDir, CurrentFile_Name));
            ini.Set(ka.lp.Ek(), ka.lp.En(), ProjectConfig.LastProjectPath);
            ini.RemoveAllEmpty();
            ini.Save();
		}

		/// <summary>
		/// データ種類初期値設定ファイルを読み込みます
		/// </summary>
		public void Load_DefaultDataKindFile()
		{
			DataKindModels = new DataKindModel();

			string filePath = string.Format(ka.lp.BD(), CurrentDir, ka.lp.EW());

			// A missing file leaves an empty model, so later lookups fall back to the caller's
			// kind.
			if (!File.Exists(filePath)) 
				return;

			var csv = new CSVFile(filePath);
			// ヘッダーは除外する
			for (int r = 1; r < csv.RowCount; r++)
			{
				// Row 0 is the header. Column 0 feeds Name and column 1 feeds Kind, which keeps
				// the two lists parallel by index.
				var row = csv.Rows[r];
				DataKindModels.Name.Add(row.Get(0));
				DataKindModels.Kind.Add(row.Get(1));
			}
		}
		/// <summary>
		/// データ種類初期値設定ファイルを保存します
		/// </summary>
		public void Save_DefaultDataKindFile()
		{
			string filePath = string.Format(ka.lp.BD(), CurrentDir, ka.lp.EW());

			var csv = new CSVFile();
			var row = csv.Rows.Add();
			row.Add(ka.lp.l());
			row.Add(ka.lp.C());
			// Writes one row per Name entry and reads Kind at the same index, so Kind must hold at
			// least as many entries as Name.
			for (int i = 0; i < DataKindModels.Name.Count; i++)
			{
				row = csv.Rows.Add();
				row[0] = DataKindModels.Name[i];
				row[1] = DataKindModels.Kind[i].ToString();
			}
			csv.Save(filePath);
		}

		/// <summary>
		/// 単位初期値設定ファイルを読み込みます
		/// </summary>
		public void Load_DefaultUnitFile()
		{
			UnitModels = new UnitModel();

			string filePath = string.Format(ka.lp.BD(), CurrentDir, ka.lp.Ew());

			if (!File.Exists(filePath)) 
				return;

			var csv = new CSVFile(filePath);
			// ヘッダーは除外する
			for (int r = 1; r < csv.RowCount; r++)
			{
				// Uses the same layout as the data-kind file: header skipped, column 0 the
				// pattern, column 1 the unit.
				var row = csv.Rows[r];
				UnitModels.Name.Add(row.Get(0));
				UnitModels.Unit.Add(row.Get(1));
			}
		}

		/// <summary>
		/// 単位初期値設定ファイルを保存します
		/// </summary>
		public void Save_DefaultUnitFile()
		{
			string filePath = string.Format(ka.lp.BD(), CurrentDir, ka.lp.Ew());

			var csv = new CSVFile();
			var row = csv.Rows.Add();
			row.Add(ka.lp.l());
			row.Add(ka.lp.i());
			// As with data kinds, Unit needs at least as many entries as Name.
			for (int i = 0; i < UnitModels.Name.Count; i++)
			{
				row = csv.Rows.Add();
				row[0] = UnitModels.Name[i];
				row[1] = UnitModels.Unit[i];
			}
			csv.Save(filePath);
		}

		/// <summary>
		/// 既定のデータ種類を取得します
		/// </summary>
		public bool GetDefaultDataKind(string name, string kind, out string default_kind)
		{
			// Each Name entry is split on '-'. The first segment must occur inside name, and any
			// further segments are exact names excluded from that entry. Every entry is checked
			// and the last match wins. Example: with the entry "Temp - Temp2", "Temp1" matches,
			// while "Temp2" is excluded. An empty first segment matches every name. With no match,
			// kind is returned unchanged with false.
			int no = -1;
			for (int i = 0; i < DataKindModels.Name.Count; i++)
			{
				var keys = DataKindModels.Name[i].Split('-');
				if (name.Contains(keys[0].Trim()))
				{
					if (1 < keys.Length)
					{
						bool isexclude = false;
						for (int k = 1; k < keys.Length; k++)
						{
							if (name == keys[k].Trim())
							{
								isexclude = true;
							}
						}
						if (isexclude)
						{
							continue;
						}
					}
					// この設定でよい
					no = i;
				}
			}
			if (no < 0)
			{
				default_kind = kind;
				return false;
			}
			default_kind = DataKindModels.Kind[no];
			return true;
		}

		/// <summary>
		/// 既定の単位を取得します
		/// </summary>
		public bool GetDefaultUnit(string name, string unit, out string default_unit)
		{
            // Applies the same rules as GetDefaultDataKind to UnitModels: the last match wins,
            // exclusions are exact, and with no match the given unit comes back with false.
            int no = -1;
			for (int i = 0; i < UnitModels.Name.Count; i++)
			{
				var keys = UnitModels.Name[i].Split('-');
				if (name.Contains(keys[0].Trim()))
				{
					if (1 < keys.Length)
					{
						bool isexclude = false;
						for (int k = 1; k < keys.Length; k++)
						{
							if (name == keys[k].Trim())
							{
								isexclude = true;
							}
						}
						if (isexclude)
						{
							continue;
						}
					}
					// この設定でよい
					no = i;
				}
			}
			if (no < 0)
			{
				default_unit = unit;
				return false;
			}
			default_unit = UnitModels.Unit[no];
			return true;
		}

		/// <summary>
		/// 取得時間幅の文字列を返します。
		/// </summary>
		public string Get_TimeSpanStr(int time_value, int unit)
		{
			string span_type = ka.lp.D();
			// time_value indexes the ConvertTimeValue values, which Enum.GetValues returns in
			// ascending numeric order. An index outside that array throws
			// IndexOutOfRangeException.
			var val = (int)Enum.GetValues(typeof(LORMEVEL.ConvertTimeValue)).GetValue(time_value);
			// Units 0 to 2 each pick a prefix for the same number format. Any other unit returns
			// the initial string.
			switch (unit)
			{
				case 0:
					span_type = ka.lp.EX() + val.ToString(ka.lp.Ex());
					break;
				case 1:
					span_type = ka.lp.EY() + val.ToString(ka.lp.Ex());
					break;
				case 2:
					span_type = ka.lp.Ey() + val.ToString(ka.lp.Ex());
					break;
			}
			return span_type;
        }

        /// <summary>
        /// 取得時間幅を秒で返します。
        /// </summary>
        public int Get_TimeSpanSec(string span_type)
        {
            // All matches of the pattern are joined in order and parsed as one int, so int.Parse
            // throws FormatException when nothing matches.
            int src_time = int.Parse(string.Concat(Regex.Matches(span_type, ka.lp.EZ()).Cast<Match>().Select(c => c.Value).ToArray()));
            int unit_time = 0;
            // Keywords are checked in this order on the lower-cased text, and the first one found
            // wins. The first two both mean 60 seconds, and no keyword leaves the multiplier at 0.
            // Example: 5 with the third keyword gives 5 × 3600 = 18000.
            if (span_type.ToLower().Contains(ka.lp.Ez()))
            {
                unit_time = 60;
            }
            else if (span_type.ToLower().Contains(ka.lp.eA()))
            {
                unit_time = 60;
            }
            else if (span_type.ToLower().Contains(ka.lp.ea()))
            {
                unit_time = 3600;
            }
            else if (span_type.ToLower().Contains(ka.lp.eB()))
            {
                unit_time = 24 * 3600;
            }
            else if (span_type.ToLower().Contains(ka.lp.eb()))
            {
                // Each unit here is 31 days, or 2,678,400 seconds, so numbers above 801 exceed
                // int.MaxValue.
                unit_time = 31 * 24 * 3600;
            }
            return src_time * unit_time;
        }

        /// <summary>
        /// 期間日を求める
        /// </summary>
        public int GetSpanDays(DateTime date1, DateTime date2)
        {
            DateTime start = DateTime.MinValue;
            DateTime end = DateTime.MaxValue;
            if (date1 < date2)
            {
                start = date1;
                end = date2;
            }
            else
            {
                start = date2;
                end = date1;
            }

            // The dates are ordered first, so argument order does not matter. TimeSpan.Days
            // truncates partial days, and + 1 makes the count inclusive: 1 Jan 12:00 to 2 Jan
            // 06:00 is 18 hours and gives 1.
            return (end - start).Days + 1;
        }

        /// <summary>
        /// 期間月数を求める
        /// </summary>
        public int GetSpanMonths(DateTime date1, DateTime date2)
        {
            DateTime start = DateTime.MinValue;
            DateTime end = DateTime.MaxValue;
            if (date1 < date2)
            {
                start = date1;
                end = date2;
            }
            else
            {
                start = date2;
                end = date1;
            }
            // Counts calendar months inclusively and ignores the day: 31 Dec 2019 to 1 Jan 2020
            // gives 1 + 12 − 12 + 1 = 2.
            return (end.Month + ((end.Year - start.Year ) * 12)) - start.Month + 1;
        }

        /// <summary>
        /// 期間年数を求める
        /// </summary>
        public int GetSpanYears(DateTime date1, DateTime date2)
        {
            DateTime start = DateTime.MinValue;
            DateTime end = DateTime.MaxValue;
            if (date1 < date2)
            {
                start = date1;
                end = date2;
            }
            else
            {
                start = date2;
                end = date1;
            }
            // Counts calendar years inclusively, so 31 Dec 2019 to 1 Jan 2020 gives 2020 − 2019 +
            // 1 = 2.
            return end.Year - start.Year + 1;
        }
    }
}
