/*
 * Keeps the active project configuration as a static current instance, and reads and writes it as
 * a row-based CSV file. The file holds the project name, the system count, a header and one row
 * per system. Load replaces Current through CreateProject before parsing, then records the file
 * path and derives RootDir from it; Save derives RootDir from the project folder and writes the
 * columns in the order Load reads them. LoadConversionTags and UpdateAttributes merge the
 * attributes of every system's conversion items into one shared, indexed list and align each item
 * to it.
 */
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
        /// <summary>
        /// Used only by the two attribute rebuild methods, to log the merged attribute names at
        /// debug level.
        /// </summary>
        private readonly SystemLog log = SystemLog.Instance;
        /// <summary>
        /// Order matters: Save numbers rows by position from 1, and GetSystemName indexes this list
        /// by system number minus one.
        /// </summary>
        public List<SystemConfig> Systems = new List<SystemConfig>();
        private string name;
        /// <summary>
        /// Merged attribute templates across all systems, rebuilt by LoadConversionTags or
        /// UpdateAttributes; each entry's Index is its position here.
        /// </summary>
        private List<ConversionAttribute> attributes = new List<ConversionAttribute>();

        public string Name
        {
            get => this.name;
            set
            {
                // A real change of name discards the remembered project file path, since Save
                // builds the file name from Name; assigning the same name keeps the path.
                if (this.name != value)
                    ProjectConfig.path = ka.lp.D();
                this.name = value;
            }
        }

        /// <summary>
        /// Shared by all the static directory properties; replaced by SetProject, CreateProject and
        /// Load.
        /// </summary>
        private static ProjectConfig cur_project = null;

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
            // Reads Current.Name, so it throws NullReferenceException if no project has been set
            // or created; CalcDir and CalcCommonDir have the same need.
            get => string.Format(ka.lp.BD(), ProjectConfig.RootDir, ProjectConfig.Current.Name);
        }

        public static string CalcDir
        {
            get => string.Format(ka.lp.Bg(), ProjectConfig.RootDir, ProjectConfig.Current.Name, ka.lp.eg());
        }

        public static string CalcCommonDir
        {
            get => string.Format(ka.lp.eH(), ProjectConfig.RootDir, ProjectConfig.Current.Name, ka.lp.eg(), ka.lp.eh());
        }

        /// <summary>
        /// Parent of the project folder: Load sets it to the grandparent of the project file, Save
        /// to the parent of the folder it writes into.
        /// </summary>
        public static string RootDir;
        /// <summary>
        /// Path of the current project file; the parameterless Save writes into this path's folder.
        /// </summary>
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

        /// <summary>
        /// Static, so shared by every project; neither Load nor Save reads or writes it.
        /// </summary>
        private static bool is_enabled_memory_save = false;

        public static bool IsEnabledメモリ節約機能
        {
            get => ProjectConfig.is_enabled_memory_save;
            set => ProjectConfig.is_enabled_memory_save = value;
        }

        public override string ToString() => string.Format(ka.lp.eI(), this.Name);

        /// <summary>
        /// Only swaps the static reference; the previous project object is left untouched.
        /// </summary>
        public static ProjectConfig SetProject(ProjectConfig project)
        {
            ProjectConfig.cur_project = project;
            return project;
        }

        public static ProjectConfig CreateProject()
        {
            // Forgets the previous file path before the new empty project becomes Current.
            ProjectConfig.path = ka.lp.D();
            return ProjectConfig.SetProject(new ProjectConfig());
        }

        public static ProjectConfig Load(string path)
        {
            // Current is replaced before the file is checked, so a missing file leaves a new empty
            // project as Current and returns it.
            ProjectConfig projectConfig = CreateProject();
            if (!File.Exists(path))
                return projectConfig;
            // Row layout: the name in row 0 column 1, a skipped row, the system count in row 2
            // column 1, a skipped header row, then one row per system, as Save writes them.
            int rowIndex = 0;
            CSVFile csvFile = new CSVFile(path);
            CSVRow nameRow = csvFile.Rows[rowIndex++];
            projectConfig.Name = nameRow.Get(1);
            rowIndex++;
            CSVRow countRow = csvFile.Rows[rowIndex++];
            int systemCount = countRow.GetInt32(1);
            rowIndex++;
            projectConfig.Systems.Clear();
            for (int index = 0; index < systemCount; ++index)
            {
                CSVRow systemRow = csvFile.Rows[rowIndex++];
                SystemConfig systemConfig = new SystemConfig();
                int column = 0;
                // Fields are read strictly in sequence, so column must advance once per field, and
                // the sequence must match the line Save builds.
                systemConfig.No = systemRow.GetInt32(column++);
                systemConfig.Name = systemRow.Get(column++);
                systemConfig.ConversionMode = (ConversionMode) systemRow.GetInt32(column++);
                systemConfig.ConvertToolId = systemRow.GetInt32(column++);
                // Save writes commas in these fields as periods; each Replace here turns them back
                // into commas.
                systemConfig.ConvertHeaderNameRow = systemRow.Get(column++).Replace('.', ',');
                systemConfig.ConvertHeaderNameColumn = systemRow.Get(column++).Replace('.', ',');
                // The logical address fields are not stored in the file but set from the tool id;
                // a tool id other than 0 or 1 leaves them untouched.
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
                systemConfig.ConvertHeaderUnitRow = systemRow.Get(column++).Replace('.', ',');
                systemConfig.ConvertHeaderUnitColumn = systemRow.Get(column++).Replace('.', ',');
                systemConfig.ConvertTimeStampRow = systemRow.Get(column++).Replace('.', ',');
                systemConfig.ConvertTimeStampColumn = systemRow.Get(column++).Replace('.', ',');
                systemConfig.ConvertTimeStampFormat = systemRow.Get(column++).Replace('.', ',');
                systemConfig.ConvertTimeStampSpanValue = systemRow.GetInt32(column++);
                systemConfig.ConvertTimeStampSpanUnit = systemRow.GetInt32(column++);
                // The two stored span numbers are positions, not values: they index the declared
                // values of ConvertTimeValue and ConvertTimeUnit, and the product is stored. For
                // example, if position 2 held 30 and position 1 held 60, the result would be 1800.
                // A position past the end throws IndexOutOfRangeException.
                systemConfig.ConvertTimeStampSpanSeconds = (int) Enum.GetValues(typeof (ConvertTimeValue)).GetValue(systemConfig.ConvertTimeStampSpanValue);
                systemConfig.ConvertTimeStampSpanSeconds *= (int) Enum.GetValues(typeof (ConvertTimeUnit)).GetValue(systemConfig.ConvertTimeStampSpanUnit);
                systemConfig.ConvertDataRow = systemRow.Get(column++).Replace('.', ',');
                systemConfig.ConvertDataColumn = systemRow.Get(column++).Replace('.', ',');
                systemConfig.ConvertDirection = (ConversionDirection) systemRow.GetInt32(column++);
                systemConfig.RoundInvalidType = systemRow.GetInt32(column++);
                systemConfig.ConvertTimeType = (ConversionHourType) systemRow.GetInt32(column++);
                systemConfig.IsRangeReplaceEnabled = systemRow.GetBoolean(column++);
                systemConfig.RangeReplaceStart = systemRow.Get(column++);
                systemConfig.RangeReplaceEnd = systemRow.Get(column++);
                systemConfig.IsReplaceOnlyNewFace = systemRow.GetBoolean(column++);
                systemConfig.ConvertPathMode = systemRow.GetInt32(column++);
                systemConfig.ConvertDir = systemRow.Get(column++);
                systemConfig.ConvertFileWildcard = systemRow.Get(column++);
                // The file count and file list are read whatever ConvertPathMode says; in mode 0,
                // Save writes a fixed value in this slot instead of a count.
                int fileCount = systemRow.GetInt32(column++);
                systemConfig.ConvertFiles.Clear();
                for (int fileIndex = 0; fileIndex < fileCount; ++fileIndex)
                    systemConfig.ConvertFiles.Add(systemRow.Get(column++));
                projectConfig.Systems.Add(systemConfig);
            }
            // Path and RootDir are recorded only after every row has parsed; if parsing throws,
            // Current stays the partly filled project and the old path is already gone.
            ProjectConfig.path = path;
            // Grandparent of the file: the file sits in the project folder, whose parent is the
            // root.
            ProjectConfig.RootDir = Directory.GetParent(Directory.GetParent(path).ToString()).ToString();
            return projectConfig;
        }

        public void Save()
        {
            // Writes into the folder that holds the last recorded project file.
            this.Save(Directory.GetParent(ProjectConfig.path).ToString());
        }

        public void Save(string project_dir)
        {
            ProjectConfig.RootDir = Directory.GetParent(project_dir).ToString();
            // Creates the project folder and every system folder before writing, so these exist
            // even if writing the file fails.
            Helper.CreateDirectoryNotExists(project_dir);
            foreach (SystemConfig system in this.Systems)
                Helper.CreateDirectoryNotExists(system.Dir);
            string path = string.Format(ka.lp.ei(), project_dir, this.Name, ka.lp.BK());
            if (string.IsNullOrEmpty(path))
                path = ProjectConfig.path;
            if (string.IsNullOrEmpty(path))
                throw new Exception(ka.lp.eJ());
            // The new path is remembered before writing, so it is kept even when the write fails.
            ProjectConfig.path = path;
            try
            {
                using (StreamWriter file = new StreamWriter(path, false, Const.FileEncode))
                {
                    // The four leading lines match the rows Load reads or skips: name, a spacer,
                    // count and header.
                    file.WriteLine(string.Format(ka.lp.ej(), this.Name));
                    file.WriteLine(ka.lp.D());
                    file.WriteLine(string.Format(ka.lp.eK(), this.Systems.Count.ToString()));
                    string header = ka.lp.D() + ka.lp.ek() + ka.lp.eL() + ka.lp.el() + ka.lp.eM() + ka.lp.em() + ka.lp.eN() + ka.lp.en() + ka.lp.eO() + ka.lp.eo() + ka.lp.eP() + ka.lp.ep() + ka.lp.eQ() + ka.lp.eq() + ka.lp.eR() + ka.lp.er() + ka.lp.eS() + ka.lp.es() + ka.lp.eT() + ka.lp.et() + ka.lp.eU() + ka.lp.eu() + ka.lp.eV() + ka.lp.ev() + ka.lp.eW() + ka.lp.ew() + ka.lp.eX() + ka.lp.ex();
                    // TrimEnd strips every trailing comma, not just the last one.
                    file.WriteLine(header.TrimEnd(','));
                    for (int index = 0; index < this.Systems.Count; ++index)
                    {
                        SystemConfig system = this.Systems[index];
                        // The first column is the position plus one rather than system.No, so
                        // systems are renumbered from 1 on each save. Commas in the address and
                        // format fields are written as periods, while the name and range fields
                        // are written as they are.
                        string line = ka.lp.D() + (index + 1) + ka.lp.Ce() + system.Name + ka.lp.Ce() + ((int) system.ConversionMode).ToString() + ka.lp.Ce() + system.ConvertToolId.ToString() + ka.lp.Ce() + system.ConvertHeaderNameRow.Replace(',', '.') + ka.lp.Ce() + system.ConvertHeaderNameColumn.Replace(',', '.') + ka.lp.Ce() + system.ConvertHeaderUnitRow.Replace(',', '.') + ka.lp.Ce() + system.ConvertHeaderUnitColumn.Replace(',', '.') + ka.lp.Ce() + system.ConvertTimeStampRow.Replace(',', '.') + ka.lp.Ce() + system.ConvertTimeStampColumn.Replace(',', '.') + ka.lp.Ce() + system.ConvertTimeStampFormat.Replace(',', '.') + ka.lp.Ce() + system.ConvertTimeStampSpanValue.ToString() + ka.lp.Ce() + system.ConvertTimeStampSpanUnit.ToString() + ka.lp.Ce() + system.ConvertDataRow.Replace(',', '.') + ka.lp.Ce() + system.ConvertDataColumn.Replace(',', '.') + ka.lp.Ce() + ((int) system.ConvertDirection).ToString() + ka.lp.Ce() + system.RoundInvalidType.ToString() + ka.lp.Ce() + ((int) system.ConvertTimeType).ToString() + ka.lp.Ce() + system.IsRangeReplaceEnabled.ToString() + ka.lp.Ce() + system.RangeReplaceStart + ka.lp.Ce() + system.RangeReplaceEnd + ka.lp.Ce() + system.IsReplaceOnlyNewFace.ToString() + ka.lp.Ce() + system.ConvertPathMode.ToString() + ka.lp.Ce();
                        // Mode 0 writes the folder and wildcard plus a fixed value in the count
                        // slot; mode 1 leaves those two slots empty and writes the count and then
                        // each file. Any other mode ends the row after the mode column.
                        switch (system.ConvertPathMode)
                        {
                            case 0:
                                line = line + system.ConvertDir + ka.lp.Ce() + system.ConvertFileWildcard + ka.lp.Ce() + ka.lp.eY();
                                break;
                            case 1:
                                line = line + ka.lp.Ce() + ka.lp.Ce() + system.ConvertFiles.Count + ka.lp.Ce();
                                for (int fileIndex = 0; fileIndex < system.ConvertFiles.Count; ++fileIndex)
                                    line = line + system.ConvertFiles[fileIndex] + ka.lp.Ce();
                                break;
                        }
                        file.WriteLine(line.TrimEnd(','));
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure while writing is rethrown with the file path in the message and the
                // original exception as inner exception.
                throw new Exception(string.Format(ka.lp.ey(), path), ex);
            }
        }

        public string GetSystemName(int system_no)
        {
            // CalcSystemNo gets a fixed name; any other number is a 1-based position in Systems,
            // matching the numbering Save writes. A number out of range throws
            // ArgumentOutOfRangeException.
            return system_no == Const.CalcSystemNo ? ka.lp.eZ() : this.Systems[system_no - 1].Name;
        }

        public void LoadConversionTags()
        {
            // Rebuilds from scratch and reloads each system's conversion data first;
            // UpdateAttributes runs the same merge on data already loaded.
            this.Attributes.Clear();
            this.HasProjectCode = false;
            foreach (SystemConfig system in this.Systems)
            {
                system.LoadConversionProperty();
                if (system.HasProjectCode)
                    this.HasProjectCode = true;
                if (system.Conversion.Items.Count != 0)
                {
                    // Only each system's first item contributes names, added in first-seen order,
                    // so earlier systems fix the order. Example: first items [X, Y] and [Y, Z]
                    // give X, Y, Z with Index 0, 1 and 2.
                    foreach (ConversionAttribute attribute in system.Conversion.Items[0].Attributes)
                    {
                        if (!this.Attributes.Exists(f => f.Name == attribute.Name))
                            this.Attributes.Add(attribute.GetTemplete());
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
                        foreach (ConversionAttribute attribute in this.Attributes)
                        {
                            // Every item gets a template for each merged attribute it lacks, so
                            // all items end up with the same attribute set.
                            if (!conversionItem.Attributes.Exists(f => f.Name == attribute.Name))
                                conversionItem.Attributes.Add(attribute.GetTemplete());
                        }
                        foreach (ConversionAttribute attribute in conversionItem.Attributes)
                            attribute.Index = this.Attributes.FindIndex(f => f.Name == attribute.Name);
                        // OrderBy is stable, so attributes with equal Index keep their order.
                        // Continuing the example, an item holding [Z, Y] gets X added and ends as
                        // X, Y, Z.
                        conversionItem.Attributes.Sources = conversionItem.Attributes.Sources.OrderBy(f => f.Index).ToList();
                    }
                }
            }
            this.log.Debug(string.Format(ka.lp.ez(), this.name, string.Join(ka.lp.FA(), this.Attributes.Select(f => f.Name).ToArray())));
        }

        /// <summary>
        /// Performs the same merge as LoadConversionTags without reloading conversion data, and
        /// takes HasProjectCode from the items' IsProjectCodeAvailable instead of from each system.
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
                        // The break leaves only the item loop; the attribute merge below still
                        // runs for this system.
                        break;
                    }
                }
                if (system.Conversion.Items.Count != 0)
                {
                    foreach (ConversionAttribute attribute in system.Conversion.Items[0].Attributes)
                    {
                        if (!this.Attributes.Exists(f => f.Name == attribute.Name))
                            this.Attributes.Add(attribute.GetTemplete());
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
                        foreach (ConversionAttribute attribute in this.Attributes)
                        {
                            if (!conversionItem.Attributes.Exists(f => f.Name == attribute.Name))
                                conversionItem.Attributes.Add(attribute.GetTemplete());
                        }
                        foreach (ConversionAttribute attribute in conversionItem.Attributes)
                            attribute.Index = this.Attributes.FindIndex(f => f.Name == attribute.Name);
                        conversionItem.Attributes.Sources = conversionItem.Attributes.Sources.OrderBy(f => f.Index).ToList();
                    }
                }
            }
            this.log.Debug(string.Format(ka.lp.ez(), this.name, string.Join(ka.lp.FA(), this.Attributes.Select(f => f.Name).ToArray())));
        }

        public string GetPropertyLoadedMessage(bool is_read_only, string elapsed_text)
        {
            // Each system's text starts from the message built so far, so the result grows one
            // system at a time.
            string message = string.Format(ka.lp.Fa()) + ka.lp.aU() + ka.lp.FB();
            foreach (SystemConfig system in this.Systems)
            {
                string countText = message + system.Name + ka.lp.aV() + system.Conversion.Items.Count + ka.lp.Fb();
                // Read-only mode reports only the item count. Otherwise the text also gets the
                // new-item count, the first new item's code, and the tallies for names not found
                // and for unit or kind replacements.
                if (!is_read_only)
                {
                    // Returns -1 when no item is new, and then the code part is left out.
                    int firstNewIndex = system.Conversion.Items.FindIndex(f => f.IsNewCreated);
                    int allCount = system.Conversion.Items.CalcCount(f => f.IsNewCreated);
                    string newItemText = countText + ka.lp.FC() + ka.lp.Fc() + allCount;
                    if (0 <= firstNewIndex)
                    {
                        ConversionItem conversionItem = system.Conversion.Items[firstNewIndex];
                        newItemText = newItemText + ka.lp.FD() + ka.lp.Fd() + conversionItem.Code;
                        if (1 <= allCount)
                            newItemText += ka.lp.FE();
                        newItemText += ka.lp.Fe();
                    }
                    message = newItemText + ka.lp.a() + ka.lp.FF() + system.Conversion.Items.CalcCount(f => !f.IsNameFound) + ka.lp.a() + ka.lp.Ff() + system.Conversion.Items.CalcCount(f => f.IsUnitReplaced || f.IsKindReplaced) + ka.lp.a() + ka.lp.FG() + ka.lp.aU();
                }
                else
                    message = countText + ka.lp.aU();
            }
            return message + ka.lp.FB() + string.Format(ka.lp.aW(), elapsed_text);
        }

        public void DeleteToolData()
        {
            foreach (SystemConfig system in this.Systems)
                system.DeleteToolData();
        }

        public List<ConversionItem> GetProjectItems(ConversionItem conv_item)
        {
            // An item without a project code stands alone and is returned by itself, whether or
            // not it belongs to a system.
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
            // Gathers items from every system that share the code, including conv_item when it
            // belongs to one, oldest LastDate first and then by system number. DateTime.Parse
            // throws FormatException on an unreadable LastDate.
            return list.Where(f => f.ProjectCode == conv_item.ProjectCode).OrderBy(f => DateTime.Parse(f.LastDate)).ThenBy(f => f.SystemNo).ToList();
        }

        public ConversionItem GetConversionItem(int system_no, string name)
        {
            // Matches on No, not on list position, and returns null when no system has that
            // number.
            return this.Systems.FirstOrDefault(f => f.No == system_no)?.Conversion.Items.First(name);
        }

        public ConversionItem GetConversionItem(int system_no, int index)
        {
            return this.Systems.FirstOrDefault(f => f.No == system_no)?.Conversion.Items[index];
        }

        /// <summary>
        /// Each system moves its own RawFiles list.
        /// </summary>
        public void MoveToRawDataFiles() => this.Systems.ForEach(f => f.MoveToRawDataFiles(f.RawFiles));

        public void CreateSystemDirs() => this.Systems.ForEach(f => f.CreateDir());
    }
}
