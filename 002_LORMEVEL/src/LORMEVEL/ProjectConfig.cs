using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using LORMEVEL.Enums;
using Arch;
using Arch.IO;
using LORMEVEL.Conversion;
namespace LORMEVEL
{
    public class ProjectConfig
    {
        private readonly SystemLog log = SystemLog.Instance;
        public List<SystemConfig> Systems = new List<SystemConfig>();
        private string name;
        private List<ConversionAttribute> attributes = new List<ConversionAttribute>();

        public string Name
        {
            get => this.name;
            set
            {
                // Renaming a project clears the stored path, so the next parameterless Save has no
                // path to fall back on until Save(project_dir) sets one.
                if (this.name != value)
                    ProjectConfig.path = ka.lp.D();
                this.name = value;
            }
        }

        private static ProjectConfig cur_project = (ProjectConfig) null;

        public static ProjectConfig Current
        {
            get => ProjectConfig.cur_project;
        }

        public static bool ExistsLastPath
        {
            get => !string.IsNullOrEmpty(ProjectConfig.LastProjectPath);
        }

        public static string NameDir
        {
            get => string.Format(ka.lp.BD(), (object) ProjectConfig.RootDir, (object) ProjectConfig.Current.Name);
        }

        public static string CalcDir
        {
            get => string.Format(ka.lp.Bg(), (object) ProjectConfig.RootDir, (object) ProjectConfig.Current.Name, (object) ka.lp.eg());
        }

        public static string CalcCommonDir
        {
            get => string.Format(ka.lp.eH(), (object) ProjectConfig.RootDir, (object) ProjectConfig.Current.Name, (object) ka.lp.eg(), (object) ka.lp.eh());
        }

        public static string RootDir;
        private static string path;

        public static string LastProjectPath
        {
            get => ProjectConfig.path;
            set => ProjectConfig.path = value;
        }

        public List<ConversionAttribute> Attributes
        {
            get => this.attributes;
            set => this.attributes = value;
        }

        private bool has_project_code = false;

        public bool HasProjectCode
        {
            get => this.has_project_code;
            private set => this.has_project_code = value;
        }

        private static bool is_enabled_memory_save = false;

        public static bool IsEnabledメモリ節約機能
        {
            get => ProjectConfig.is_enabled_memory_save;
            set => ProjectConfig.is_enabled_memory_save = value;
        }

        public override string ToString() => string.Format(ka.lp.eI(), (object) this.Name);

        public static ProjectConfig SetProject(ProjectConfig project)
        {
            ProjectConfig.cur_project = project;
            return project;
        }

        public static ProjectConfig CreateProject()
        {
            ProjectConfig.path = ka.lp.D();
            return ProjectConfig.SetProject(new ProjectConfig());
        }

        public static ProjectConfig Load(string path)
        {
            ProjectConfig projectConfig = CreateProject();
            if (!File.Exists(path))
                return projectConfig;
            int num1 = 0;
            CSVFile csvFile = new CSVFile(path);
            CSVRow row1 = csvFile.Rows[num1++];
            projectConfig.Name = row1.Get(1);
            num1++;
            CSVRow row2 = csvFile.Rows[num1++];
            int int32 = row2.GetInt32(1);
            num1++;
            projectConfig.Systems.Clear();
            for (int index = 0; index < int32; ++index)
            {
                CSVRow row3 = csvFile.Rows[num1++];
                SystemConfig systemConfig = new SystemConfig();
                int num2 = 0;
                systemConfig.No = row3.GetInt32(num2++);
                systemConfig.Name = row3.Get(num2++);
                systemConfig.ConversionMode = (ConversionMode) row3.GetInt32(num2++);
                systemConfig.ConvertToolId = row3.GetInt32(num2++);
                // Commas in cell addresses are stored as dots so they do not split the CSV row;
                // Save applies the reverse replacement, and every address field must go through
                // both to round-trip.
                systemConfig.ConvertHeaderNameRow = row3.Get(num2++).Replace('.', ',');
                systemConfig.ConvertHeaderNameColumn = row3.Get(num2++).Replace('.', ',');
                // Logical address fields are not read from the file; they are fixed by tool id,
                // and any other id leaves them as the SystemConfig defaults.
                switch (systemConfig.ConvertToolId)
                {
                    case 0:
                        systemConfig.ConvertHeaderLogicalAddressRow = ka.lp.Cr();
                        systemConfig.ConvertHeaderLogicalAddressColumn = ka.lp.CR();
                        break;
                    case 1:
                        systemConfig.ConvertHeaderLogicalAddressRow = ka.lp.Cr();
                        systemConfig.ConvertHeaderLogicalAddressColumn = ka.lp.Cr();
                        break;
                }
                systemConfig.ConvertHeaderUnitRow = row3.Get(num2++).Replace('.', ',');
                systemConfig.ConvertHeaderUnitColumn = row3.Get(num2++).Replace('.', ',');
                systemConfig.ConvertTimeStampRow = row3.Get(num2++).Replace('.', ',');
                systemConfig.ConvertTimeStampColumn = row3.Get(num2++).Replace('.', ',');
                systemConfig.ConvertTimeStampFormat = row3.Get(num2++).Replace('.', ',');
                systemConfig.ConvertTimeStampSpanValue = row3.GetInt32(num2++);
                systemConfig.ConvertTimeStampSpanUnit = row3.GetInt32(num2++);
                // The span value and unit are positions into the declared order of the two enums,
                // not enum values; the seconds are the product of the two looked-up members, so
                // reordering either enum changes loaded spans, and an index past the last member
                // throws.
                systemConfig.ConvertTimeStampSpanSeconds = (int) Enum.GetValues(typeof (ConvertTimeValue)).GetValue(systemConfig.ConvertTimeStampSpanValue);
                systemConfig.ConvertTimeStampSpanSeconds *= (int) Enum.GetValues(typeof (ConvertTimeUnit)).GetValue(systemConfig.ConvertTimeStampSpanUnit);
                systemConfig.ConvertDataRow = row3.Get(num2++).Replace('.', ',');
                systemConfig.ConvertDataColumn = row3.Get(num2++).Replace('.', ',');
                systemConfig.ConvertDirection = (ConversionDirection) row3.GetInt32(num2++);
                systemConfig.RoundInvalidType = row3.GetInt32(num2++);
                systemConfig.ConvertTimeType = (ConversionHourType) row3.GetInt32(num2++);
                systemConfig.IsRangeReplaceEnabled = row3.GetBoolean(num2++);
                systemConfig.RangeReplaceStart = row3.Get(num2++);
                systemConfig.RangeReplaceEnd = row3.Get(num2++);
                systemConfig.IsReplaceOnlyNewFace = row3.GetBoolean(num2++);
                systemConfig.ConvertPathMode = row3.GetInt32(num2++);
                systemConfig.ConvertDir = row3.Get(num2++);
                systemConfig.ConvertFileWildcard = row3.Get(num2++);
                // The file count is always read; the list that follows is the remainder of the
                // row, so each entry takes one column after the count.
                int num3 = row3.GetInt32(num2++);
                systemConfig.ConvertFiles.Clear();
                for (int existing = 0; existing < num3; ++existing)
                    systemConfig.ConvertFiles.Add(row3.Get(num2++));
                projectConfig.Systems.Add(systemConfig);
            }
            // The path is recorded only after every row parsed; a short or malformed file throws
            // out of Load with the new, partly filled project already set as Current and the path
            // cleared.
            ProjectConfig.path = path;
            // RootDir is two levels above the project file, so the file is expected inside the
            // project's own directory under the root; Save(project_dir) derives the same root from
            // one level above the directory.
            ProjectConfig.RootDir = Directory.GetParent(Directory.GetParent(path).ToString()).ToString();
            return projectConfig;
        }

        public void Save()
        {
            // Save() needs a prior Load or Save(project_dir); with the path cleared by
            // CreateProject or a rename, GetParent receives an empty path and throws.
            string str = Directory.GetParent(ProjectConfig.path).ToString();
            this.Save(str);
        }

        public void Save(string project_dir)
        {
            ProjectConfig.RootDir = Directory.GetParent(project_dir).ToString();
            Helper.CreateDirectoryNotExists(project_dir);
            // Each system directory is created before the file is written, so a save also lays out
            // the directory tree.
            foreach (SystemConfig system in this.Systems)
                Helper.CreateDirectoryNotExists(system.Dir);
            string path = string.Format(ka.lp.ei(), (object) project_dir, (object) this.Name, (object) ka.lp.BK());
            // string.Format never returns null or empty here when the format is non-empty, so this
            // fallback and the throw below only matter for a format that yields nothing.
            if (string.IsNullOrEmpty(path))
                path = ProjectConfig.path;
            if (string.IsNullOrEmpty(path))
                throw new Exception(ka.lp.eJ());
            ProjectConfig.path = path;
            try
            {
                using (StreamWriter file = new StreamWriter(path, false, Const.FileEncode))
                {
                    string str = string.Format(ka.lp.ej(), (object) this.Name);
                    file.WriteLine(str);
                    string s1 = ka.lp.D();
                    file.WriteLine(s1);
                    string stringToEscape = string.Format(ka.lp.eK(), (object) this.Systems.Count.ToString());
                    file.WriteLine(stringToEscape);
                    string s2 = ka.lp.D() + ka.lp.ek() + ka.lp.eL() + ka.lp.el() + ka.lp.eM() + ka.lp.em() + ka.lp.eN() + ka.lp.en() + ka.lp.eO() + ka.lp.eo() + ka.lp.eP() + ka.lp.ep() + ka.lp.eQ() + ka.lp.eq() + ka.lp.eR() + ka.lp.er() + ka.lp.eS() + ka.lp.es() + ka.lp.eT() + ka.lp.et() + ka.lp.eU() + ka.lp.eu() + ka.lp.eV() + ka.lp.ev() + ka.lp.eW() + ka.lp.ew() + ka.lp.eX() + ka.lp.ex();
                    // Trailing commas are trimmed, so a row whose last fields are empty comes back
                    // with fewer columns; readers of the row must tolerate that.
                    file.WriteLine(s2.TrimEnd(','));
                    for (int index = 0; index < this.Systems.Count; ++index)
                    {
                        SystemConfig system = this.Systems[index];
                        // The system number is written as its one-based position, not as
                        // system.No, so numbering is renumbered 1..n on every save.
                        string s3 = ka.lp.D() + (object) (index + 1) + ka.lp.Ce() + system.Name + ka.lp.Ce() + ((int) system.ConversionMode).ToString() + ka.lp.Ce() + system.ConvertToolId.ToString() + ka.lp.Ce() + system.ConvertHeaderNameRow.Replace(',', '.') + ka.lp.Ce() + system.ConvertHeaderNameColumn.Replace(',', '.') + ka.lp.Ce() + system.ConvertHeaderUnitRow.Replace(',', '.') + ka.lp.Ce() + system.ConvertHeaderUnitColumn.Replace(',', '.') + ka.lp.Ce() + system.ConvertTimeStampRow.Replace(',', '.') + ka.lp.Ce() + system.ConvertTimeStampColumn.Replace(',', '.') + ka.lp.Ce() + system.ConvertTimeStampFormat.Replace(',', '.') + ka.lp.Ce() + system.ConvertTimeStampSpanValue.ToString() + ka.lp.Ce() + system.ConvertTimeStampSpanUnit.ToString() + ka.lp.Ce() + system.ConvertDataRow.Replace(',', '.') + ka.lp.Ce() + system.ConvertDataColumn.Replace(',', '.') + ka.lp.Ce() + ((int) system.ConvertDirection).ToString() + ka.lp.Ce() + system.RoundInvalidType.ToString() + ka.lp.Ce() + ((int) system.ConvertTimeType).ToString() + ka.lp.Ce() + system.IsRangeReplaceEnabled.ToString() + ka.lp.Ce() + system.RangeReplaceStart + ka.lp.Ce() + system.RangeReplaceEnd + ka.lp.Ce() + system.IsReplaceOnlyNewFace.ToString() + ka.lp.Ce() + system.ConvertPathMode.ToString() + ka.lp.Ce();
                        switch (system.ConvertPathMode)
                        {
                            case 0:
                                s3 = s3 + system.ConvertDir + ka.lp.Ce() + system.ConvertFileWildcard + ka.lp.Ce() + ka.lp.eY();
                                break;
                            case 1:
                                // In list mode the directory and wildcard columns are written
                                // empty so the count lands in the same column Load reads it from;
                                // Load's column order and Save's column order must stay identical.
                                s3 = s3 + ka.lp.Ce() + ka.lp.Ce() + (object) system.ConvertFiles.Count + ka.lp.Ce();
                                for (int index1 = 0; index1 < system.ConvertFiles.Count; ++index1)
                                    s3 = s3 + system.ConvertFiles[index1] + ka.lp.Ce();
                                break;
                        }
                        file.WriteLine(s3.TrimEnd(','));
                    }
                }
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(ka.lp.ey(), (object) path), ex);
            }
        }

        public string GetSystemName(int system_no)
        {
            // 999 is a reserved system number with its own label; any other value is one-based and
            // must be between 1 and the system count or the list indexer throws.
            return system_no == Const.CalcSystemNo ? ka.lp.eZ() : this.Systems[system_no - 1].Name;
        }

        /// <summary>
        /// The shared attribute list takes names from the first item of each system, in system
        /// order, keeping the first occurrence of each name; every item is then padded with
        /// templates for missing names and reordered so each attribute sits at its shared index.
        /// </summary>
        public void LoadConversionTags()
        {
            this.Attributes.Clear();
            this.HasProjectCode = false;
            foreach (SystemConfig system in this.Systems)
            {
                system.LoadConversionProperty();
                if (system.HasProjectCode)
                    this.HasProjectCode = true;
                if (system.Conversion.Items.Count != 0)
                {
                    foreach (ConversionAttribute attribute1 in system.Conversion.Items[0].Attributes)
                    {
                        ConversionAttribute attr = attribute1;
                        if (!this.Attributes.Exists((Predicate<ConversionAttribute>) (f => f.Name == attr.Name)))
                            this.Attributes.Add(attr.GetTemplete());
                    }
                }
            }
            // Indexes must be assigned before the second pass, because the items' attributes are
            // sorted by these indexes.
            for (int index = 0; index < this.Attributes.Count; ++index)
                this.Attributes[index].Index = index;
            foreach (SystemConfig system in this.Systems)
            {
                if (system.Conversion.Items.Count != 0)
                {
                    foreach (ConversionItem conversionItem in system.Conversion.Items)
                    {
                        foreach (ConversionAttribute attribute2 in this.Attributes)
                        {
                            ConversionAttribute add_item = attribute2;
                            if (!conversionItem.Attributes.Exists((Predicate<ConversionAttribute>) (f => f.Name == add_item.Name)))
                                conversionItem.Attributes.Add(add_item.GetTemplete());
                        }
                        foreach (ConversionAttribute attribute2 in conversionItem.Attributes)
                            attribute2.Index = this.Attributes.FindIndex((Predicate<ConversionAttribute>) (f => f.Name == attribute2.Name));
                        conversionItem.Attributes.Sources = conversionItem.Attributes.Sources.OrderBy<ConversionAttribute, int>((Func<ConversionAttribute, int>) (f => f.Index)).ToList<ConversionAttribute>();
                    }
                }
            }
            this.log.Debug(string.Format(ka.lp.ez(), (object) this.name, (object) string.Join(ka.lp.FA(), this.Attributes.Select<ConversionAttribute, string>((Func<ConversionAttribute, string>) (f => f.Name)).ToArray<string>())));
        }

        /// <summary>
        /// Same merge as LoadConversionTags but without reloading each system's properties; the
        /// project-code flag comes from the items already loaded instead of from the systems.
        /// </summary>
        public void UpdateAttributes()
        {
            this.Attributes.Clear();
            this.HasProjectCode = false;
            foreach (SystemConfig system in this.Systems)
            {
                foreach (ConversionItem conversionItem in system.Conversion.Items)
                {
                    if (conversionItem.IsProjectCodeAvailable)
                    {
                        this.HasProjectCode = true;
                        break;
                    }
                }
                if (system.Conversion.Items.Count != 0)
                {
                    foreach (ConversionAttribute attribute1 in system.Conversion.Items[0].Attributes)
                    {
                        ConversionAttribute attr = attribute1;
                        if (!this.Attributes.Exists((Predicate<ConversionAttribute>) (f => f.Name == attr.Name)))
                            this.Attributes.Add(attr.GetTemplete());
                    }
                }
            }
            for (int index = 0; index < this.Attributes.Count; ++index)
                this.Attributes[index].Index = index;
            foreach (SystemConfig system in this.Systems)
            {
                if (system.Conversion.Items.Count != 0)
                {
                    foreach (ConversionItem conversionItem in system.Conversion.Items)
                    {
                        foreach (ConversionAttribute attribute2 in this.Attributes)
                        {
                            ConversionAttribute add_item = attribute2;
                            if (!conversionItem.Attributes.Exists((Predicate<ConversionAttribute>) (f => f.Name == add_item.Name)))
                                conversionItem.Attributes.Add(add_item.GetTemplete());
                        }
                        foreach (ConversionAttribute attribute2 in conversionItem.Attributes)
                            attribute2.Index = this.Attributes.FindIndex((Predicate<ConversionAttribute>) (f => f.Name == attribute2.Name));
                        conversionItem.Attributes.Sources = conversionItem.Attributes.Sources.OrderBy<ConversionAttribute, int>((Func<ConversionAttribute, int>) (f => f.Index)).ToList<ConversionAttribute>();
                    }
                }
            }
            this.log.Debug(string.Format(ka.lp.ez(), (object) this.name, (object) string.Join(ka.lp.FA(), this.Attributes.Select<ConversionAttribute, string>((Func<ConversionAttribute, string>) (f => f.Name)).ToArray<string>())));
        }

        public string GetPropertyLoadedMessage(bool is_read_only, string elapsed_text)
        {
            string str1 = string.Format(ka.lp.Fa()) + ka.lp.aU() + ka.lp.FB();
            foreach (SystemConfig system in this.Systems)
            {
                string str2 = str1 + system.Name + ka.lp.aV() + (object) system.Conversion.Items.Count + ka.lp.Fb();
                if (!is_read_only)
                {
                    // The first newly created item's code is shown as a sample; when any new item
                    // exists the count is at least 1, so the following suffix is added whenever a
                    // sample is shown.
                    int num = system.Conversion.Items.FindIndex((Predicate<ConversionItem>) (f => f.IsNewCreated));
                    int allCount = system.Conversion.Items.CalcCount((Func<ConversionItem, bool>) (f => f.IsNewCreated));
                    string str3 = str2 + ka.lp.FC() + ka.lp.Fc() + (object) allCount;
                    if (0 <= num)
                    {
                        ConversionItem conversionItem = system.Conversion.Items[num];
                        str3 = str3 + ka.lp.FD() + ka.lp.Fd() + conversionItem.Code;
                        if (1 <= allCount)
                            str3 += ka.lp.FE();
                        str3 += ka.lp.Fe();
                    }
                    str1 = str3 + ka.lp.a() + ka.lp.FF() + (object) system.Conversion.Items.CalcCount((Func<ConversionItem, bool>) (f => !f.IsNameFound)) + ka.lp.a() + ka.lp.Ff() + (object) system.Conversion.Items.CalcCount((Func<ConversionItem, bool>) (f => f.IsUnitReplaced || f.IsKindReplaced)) + ka.lp.a() + ka.lp.FG() + ka.lp.aU();
                }
                else
                    str1 = str2 + ka.lp.aU();
            }
            return str1 + ka.lp.FB() + string.Format(ka.lp.aW(), (object) elapsed_text);
        }

        public void DeleteToolData()
        {
            foreach (SystemConfig system in this.Systems)
                system.DeleteToolData();
        }

        public List<ConversionItem> GetProjectItems(ConversionItem conv_item)
        {
            // An item with no project code stands alone; otherwise all items sharing the code
            // across every system are returned, oldest LastDate first, ties broken by system
            // number.
            if (string.IsNullOrEmpty(conv_item.ProjectCode))
                return new List<ConversionItem>()
                {
                    conv_item
                };
            List<ConversionItem> list = new List<ConversionItem>();
            foreach (SystemConfig system in this.Systems)
            {
                foreach (ConversionItem conversionItem in system.Conversion.Items)
                    list.Add(conversionItem);
            }
            // LastDate is parsed with the current culture, and a value that does not parse throws
            // for the whole call.
            return list.Where<ConversionItem>((Func<ConversionItem, bool>) (f => f.ProjectCode == conv_item.ProjectCode)).OrderBy<ConversionItem, DateTime>((Func<ConversionItem, DateTime>) (f => DateTime.Parse(f.LastDate))).ThenBy<ConversionItem, int>((Func<ConversionItem, int>) (f => f.SystemNo)).ToList<ConversionItem>();
        }

        public ConversionItem GetConversionItem(int system_no, string name)
        {
            // Returns null when no system has that number; systems are matched by their No, not by
            // list position.
            return this.Systems.FirstOrDefault<SystemConfig>((Func<SystemConfig, bool>) (f => f.No == system_no))?.Conversion.Items.First(name);
        }

        public ConversionItem GetConversionItem(int system_no, int index)
        {
            return this.Systems.FirstOrDefault<SystemConfig>((Func<SystemConfig, bool>) (f => f.No == system_no))?.Conversion.Items[index];
        }

        public void MoveToRawDataFiles() => this.Systems.ForEach((Action<SystemConfig>) (f => f.MoveToRawDataFiles(f.RawFiles)));

        public void CreateSystemDirs() => this.Systems.ForEach((Action<SystemConfig>) (f => f.CreateDir()));
    }
}
