/*
 * Holds the calculation table: a list of CalcItem entries with codes 1 to 999, plus the
 * common-data points their formulas may reference. Load reads a CSV through a temporary copy and
 * rebuilds each item's span from items already read. It then adds a blank item for each missing
 * code and sorts by Code. Save writes the same columns back, moving any existing file to a
 * time-stamped backup first. Verify walks the sorted list and throws on the first formula with no
 * arguments, a reference to an item at or after its own position, or a tag absent from Points.
 */
using Arch;
using Arch.IO;
using Pas;
using TalraFen.Models;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace LORMEVEL.Calc
{
    public partial class CalcConfig
    {
        private readonly Global globalInstance = Global.Instance;
        /// <summary>
        /// Verify matches each non-calc formula argument against these points by TagName.
        /// </summary>
        private List<TalraFen.Models.CommonDataModel> points = new List<TalraFen.Models.CommonDataModel>();
        private List<CalcItem> methods = new List<CalcItem>();

        public List<CommonDataModel> Points
        {
            get
            {
                return points;
            }
            set
            {
                points = value;
            }
        }
        public List<CalcItem> Methods
        {
            get
            {
                return methods;
            }
            set
            {
                methods = value;
            }
        }
        /// <summary>
        /// Pre-fills 999 blank items with codes 1 through 999, so index n-1 holds code n;
        /// CalcItem.UpdateSpan relies on that layout.
        /// </summary>
        public CalcConfig()
        {
            for (int i = 1; i < 1000; ++i)
            {
                CalcItem Calc = new CalcItem();
                Calc.Code = i;
                this.Methods.Add(Calc);
            }
        }
        public object Clone()
        {
            return MemberwiseClone();
        }
        /// <summary>
        /// MemberwiseClone shares every field. Points and Methods are then replaced with new lists
        /// of per-item copies, so edits to the copy do not reach this instance; globalInstance
        /// stays shared.
        /// </summary>
        public CalcConfig DeepCopy()
        {
            CalcConfig conf = this.Clone() as CalcConfig;
            conf.Points = new List<CommonDataModel>();
            foreach (CommonDataModel row in points)
            {
                conf.Points.Add(row.DeepCopy());
            }
            conf.Methods = new List<CalcItem>();
            foreach (CalcItem row in methods)
            {
                conf.Methods.Add(row.DeepCopy());
            }
            return conf;
        }

        /// <summary>
        /// Parses a copy placed beside the original and deletes the copy afterwards; if the CSVFile
        /// constructor throws, the delete is not reached.
        /// </summary>
        protected CSVFile ReadCSVFile(string path)
        {
            path = this.CreateTmpFile(path);
            CSVFile file = new CSVFile(path);
            this.DeleteTmpfile(path);
            return file;
        }
        private void DeleteTmpfile(string tmp)
        {
            File.Delete(tmp);
        }
        private string CreateTmpFile(string org)
        {
            // The copy overwrites any earlier temp file with the same name.
            string dest = Helper.AddFileNameSuffix(org, FileName.Tmp);
            File.Copy(org, dest, true);
            return dest;
        }

        /// <summary>
        /// Writes to the default file under ProjectConfig.CalcDir, creating the folder when it is
        /// absent.
        /// </summary>
        public void Save()
        {
            string dir = ProjectConfig.CalcDir;
            string path = string.Format(savePath, dir, savename);
            if (!Directory.Exists(dir))
            {
                Directory.CreateDirectory(dir);
            }
            // An existing file is renamed to a backup name that carries the current time, so its
            // previous contents survive; File.Move throws if that backup name is already taken.
            if (File.Exists(path))
            {
                string backup = string.Format(backupPath, dir, savename, DateTime.Now.ToString(timeFormat));
                File.Move(path, backup);
            }
            Save(path);
        }
        /// <summary>
        /// Writes one header row, then one row per item in Methods with blank items included, so a
        /// saved table lists every code it holds.
        /// </summary>
        public void Save(string path)
        {
            CSVFile file = new CSVFile();
            file.HeaderRowCount = 1;
            file.Rows.Add().Add(header.CodeText, header.Method, header.CalcName, header.Kind, header.CalcUnit, header.CalcSpan);
            foreach (CalcItem Calc in Methods)
            {
                CSVRow row = file.Rows.Add();
                row[header.CodeText] = Calc.Code.ToString();
                row[header.Method] = Calc.MethodText;
                row[header.CalcName] = Calc.Name;
                row[header.Kind] = Calc.Kind;
                row[header.CalcUnit] = Calc.Unit;
                row[header.CalcSpan] = Calc.Span;
            }
            file.Save(path);
        }
        /// <summary>
        /// A missing file is not an error: Methods keeps what it already holds, such as the
        /// constructor's 999 blank items.
        /// </summary>
        public void Load()
        {
            string path = string.Format(savePath, ProjectConfig.CalcDir, savename);
            if (!File.Exists(path))
            {
                return;
            }
            Load(path);
        }
        public void Load(string path)
        {
            // Methods is emptied first, so while rows are read it holds only the items loaded so
            // far, in file order.
            Methods.Clear();
            CSVFile file = ReadCSVFile(path);
            file.HeaderRowCount = 1;
            Dictionary<int, CalcItem> CalcDic = new Dictionary<int, CalcItem>();
            foreach (CSVRow row in file.Rows)
            {
                CalcItem Calc = new CalcItem();
                Calc.Code = row.GetInt32(header.CodeText);
                Calc.MethodText = row.Get(header.Method);
                Calc.Name = row.Get(header.CalcName);
                Calc.Kind = row.Get(header.Kind);
                Calc.Unit = row.Get(header.CalcUnit);
                Calc.Span = row.Get(header.CalcSpan);
                // UpdateSpan looks up a referenced code n at Methods[n-1]. It finds the right item
                // only when the file lists codes in order from 1, with no gaps before the
                // referenced code.
                Calc.UpdateSpan(Methods);
                Methods.Add(Calc);
                // A code that repeats in the file makes this Add throw, which stops the load with
                // Methods only partly filled.
                CalcDic.Add(Calc.Code, Calc);
            }
            // Adds a blank item for each code from 1 to 999 that the file lacks. For example, a
            // file with codes 1 and 3 ends with 999 items; codes outside that range that were read
            // from the file are kept.
            for (int i = 1; i < 1000; ++i)
            {
                if (!CalcDic.ContainsKey(i))
                {
                    CalcItem Calc = new CalcItem();
                    Calc.Code = i;
                    Methods.Add(Calc);
                    CalcDic.Add(Calc.Code, Calc);
                }
            }
            // The subtraction comparer sorts by ascending Code.
            Methods.Sort(delegate (CalcItem a, CalcItem b)
            {
                return a.Code - b.Code;
            });
        }
        /// <summary>
        /// Relies on Methods being sorted by Code with no gaps, as Load and the constructor leave
        /// it, so previousRowCode equals the current item's Code minus 1.
        /// </summary>
        public void Verify()
        {
            int previousRowCode = 0;
            foreach (CalcItem Calc in Methods)
            {
                // Items with an empty formula are skipped but still advance the counter, which
                // keeps it aligned with list positions.
                if (string.IsNullOrEmpty(Calc.MethodText))
                {
                    previousRowCode += 1;
                    continue;
                }
                MethodParser method = Calc.Method;
                List<MethodArg> args = method.GetMethodArgs();
                if (args.Count == 0)
                {
                    throw new Exception(string.Format("演算{0}:{1}\r\n演算式はエラーです", Calc.Code, Calc.MethodText));
                }
                foreach(MethodArg arg in args)
                {
                    if (arg.IsCalcArg)
                    {
                        // A calc argument may only name an earlier item. For code 5,
                        // previousRowCode is 4, so a reference to 3 passes and a reference to 5 or
                        // 6 throws.
                        if (previousRowCode < arg.UniqueId)
                        {
                            throw new Exception(string.Format("演算{0}:{2}\r\n{1}は定義されていません", Calc.Code, arg.TagName, Calc.MethodText));
                        }
                    }
                    else
                    {
                        // Every other argument must match a common-data point through its
                        // TagNameSource.
                        if (Points.FirstOrDefault(c => c.TagName == arg.TagNameSource) == null)
                        {
                            throw new Exception(string.Format("演算{0}:{2}\r\n{1}は共通データを参照できないデータです", Calc.Code, arg.TagName, Calc.MethodText));
                        }
                    }
                }
                try
                {
                    method.VerifyIf();
                }
                catch (Exception ex)
                {
                    // Rethrows the parser's error with the item's ToString text appended and the
                    // original kept as the inner exception.
                    throw new Exception(string.Format("{0}\r\n{1}", ex.Message, Calc), ex);
                }
                // Refreshes this item's span after it passes, so later items that reference it
                // read the updated value.
                Calc.UpdateSpan(Methods);
                previousRowCode += 1;
            }
        }
    }
}
