/*
 * Holds the settings for one pickup output run: file span, header options, date range, output
 * folder and attribute indexes parsed from comma-separated text. It also records which file paths
 * have been written during the run.
 */
using Arch;
using Arch.IO;
using Pas;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace LORMEVEL.Pickup
{
    public class PickupOutputConfig
    {
        private readonly Global Pas = Global.Instance;
        public PickupOutputFileSpan FileSpan;
        public bool NeedsMethodHeader;
        public bool NeedsProjectUniqueCodeDoubleCheck;
        /// <summary>
        /// Start and End default to today's date at midnight.
        /// </summary>
        public DateTime Start = DateTime.Today;
        public DateTime End = DateTime.Today;
        public string OutputDir;

        private List<string> SavedFiles = new List<string>();

        private string attrText = Variables.DIC.Empty;

        private int[] attrIndexes = new int[0];

        public string AttrText
        {
            get
            {
                return attrText;
            }
            set
            {
                // The text is stored first, then split on commas with empty entries dropped, and
                // each part is parsed, so "2,5" gives {2, 5}. A non-integer part throws
                // FormatException after attrText has already changed.
                attrText = value;
                string[] attrs = Helper.SplitComma(value, StringSplitOptions.RemoveEmptyEntries);
                this.attrIndexes = new int[attrs.Length];
                for (int i = 0; i < attrs.Length; ++i)
                {
                    this.attrIndexes[i] = int.Parse(attrs[i]);
                }
            }
        }
        public int[] AttrIndexes
        {
            get
            {
                return attrIndexes;
            }
        }

        public PickupOutputConfig() { }

        public bool IsSaved(string path)
        {
            // Matches paths by exact string equality; AddSavedFile uses this check to skip paths
            // already recorded.
            return SavedFiles.Contains(path);
        }
        public void AddSavedFile(string path)
        {
            if (IsSaved(path))
            {
                return;
            }
            SavedFiles.Add(path);
        }
        public void ClearSavedFiles()
        {
            SavedFiles.Clear();
        }
    }
}
