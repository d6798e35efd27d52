/*
 * Runs one conversion from a minimized window. Load reads the .ini beside the executable, creating
 * a default one when absent, to register file filters and the logical address column, then reads
 * ToolConfig.txt from the startup folder. StartConvert takes the date range from BritevexFileStore
 * for welvevik or from ToolConfig for teldera, starts the matching converter and shows its
 * ProgressObserver in DialogProgress. The observer's callbacks log the outcome and report it
 * through ToolResult, and Next closes the form.
 */
using App;
using Arch;
using Arch.Controls;
using Arch.IO;
using LORMEVEL;
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using FileCollectionTool.Conversion;

namespace FileCollectionTool
{
	public class FormMain : Form
	{
		private readonly Global _Global = Global.Instance;
		private readonly SystemLog _Log = SystemLog.Instance;

		private ToolConfig _ToolConfig = new ToolConfig();

		private int _LogicalAdderssStart = 0;

		private System.ComponentModel.IContainer components = null;

		public FormMain()
		{
			InitializeComponent();
			Icon = AppResources.GetIcon();
		}

		private void FormMain_Load(object sender, EventArgs e)
		{
			// Filters must be registered first: loading a welvevik ToolConfig passes each raw file
			// to BritevexFileStore.AddFile, which matches only against filters already added.
			LoadSettings();
			string tool_config_path = string.Format(@"{0}\ToolConfig.txt", _Global.CurrentDir);
			_ToolConfig.Load(tool_config_path);
			StartConvert();
		}

		private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
		{
			_Log.Info("終了");
		}

		private void LoadSettings()
		{
			var assemblyName = Path.GetFileNameWithoutExtension(Assembly.GetExecutingAssembly().CodeBase);
			var configpath = string.Format(@"{0}\{1}.ini", Application.StartupPath, assemblyName);
			if (!Helper.FileExists(configpath))
			{
				CreateConfig(configpath);
			}
			var ini = new BufferedIniFile(configpath, Helper.GetEncoding(configpath));
			foreach (var e in ini.GetSection("FileType").Entries)
			{
				BritevexFileStore.Instance.AddFilder(e.Key, e.Value);
			}
			var logical_address = ini.GetSection("SubConfig").Get("Logical_Address", null);
			// No value gives column 1; otherwise the 1-based letter number minus one is used, so
			// "A" gives 0 and "C" gives 2; this becomes the converter's LogicalAddressColumn.
			if (string.IsNullOrEmpty(logical_address))
			{
				_LogicalAdderssStart = 1;
				_Log.Debug(string.Format("_LogicalAdderssStart={0}", _LogicalAdderssStart));
			}
			else
			{
				_LogicalAdderssStart = LogicalAddressToInt(logical_address) - 1;
				_Log.Debug(string.Format("_LogicalAdderssStart={0}", _LogicalAdderssStart));
			}
		}

		private void CreateConfig(string path)
		{
			var ini = new BufferedIniFile(Helper.GetEncoding(path));
			var section = ini.GetSection("FileType");
			// Key: <span>_秒間隔|分間隔|時間間隔, value: pattern ending in "*" (the date follows it),
			// files per day, data per file.
			section.Set("1_分間隔", "Snap______*,1,1440");
			section.Set("1_秒間隔", "Event_____*,24,3600");
			// The default letter "A" becomes column 0 in LoadSettings.
			ini.GetSection("SubConfig").Set("Logical_Address", "A");
			ini.Save(path);
		}

		private void StartConvert()
		{
			DateTime start = DateTime.MinValue, end = DateTime.MinValue;
			switch (_ToolConfig.FileType)
			{
				case FctFileType.welvevik:
					{
						var store = BritevexFileStore.Instance;
						start = store.Start;
						end = store.End;
					}
					break;
				case FctFileType.teldera:
					start = _ToolConfig.TrueStart;
					end = _ToolConfig.TrueEnd;
					break;
			}
			// Stops when the range is inverted. For welvevik this also catches the case where no
			// file matched any filter.
			if (start > end)
			{
				Helper.ShowMessageError(string.Format("ログファイルの日時が不正です。出力を中止します。<{0}~{1}>", start, end));
				Close();
				return;
			}
			_Log.Debug(string.Format("<{0}~{1}> で変換開始", start, end));

			ProgressObserver po = null;
			Helper.CreateDirectoryNotExists(_ToolConfig.OutputDir);
			switch (_ToolConfig.FileType)
			{
				case FctFileType.welvevik:
					po = new BritevexConverter()
					{
						RawFiles = _ToolConfig.RawFiles,
						OutputDir = _ToolConfig.OutputDir,
						LogicalAddressColumn = _LogicalAdderssStart,
					}.StartConvertFilesAsync(start, end);
					break;
				case FctFileType.teldera:
					po = new NorvaviaConverter()
					{
						RawFiles = _ToolConfig.RawFiles,
						OutputDir = _ToolConfig.OutputDir,
					}.StartConvertFilesAsync(start, end);
					break;
			}
			var dialog = new DialogProgress() { Icon = AppResources.GetIcon(), };
			dialog.SubscribeFrom(po);
			dialog.Show();
			// Complete, Cancel and Catch each report to ToolResult in the startup folder; Next
			// closes this main form, which ends Application.Run.
			po.Complete(Po_Complete)
				.Cancel(Po_Cancel)
				.Catch(Po_Catch)
				.Next(Po_Next);
		}

		/// <summary>
		/// Reads column letters as base 26 with digits 1 to 26, last letter first: "AB" gives 'B' -
		/// 64 = 2 plus 1 × 26, so 28.
		/// </summary>
		private int LogicalAddressToInt(string s)
		{
			s = s.ToUpper();
			int result = s.Substring(s.Length - 1, 1)[0] - 64; // 65==A
			if (s.Length - 1 > 0)
			{
				s = s.Substring(0, s.Length - 1);
				result += LogicalAddressToInt(s) * 26;
			}
			return result;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 18F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(284, 121);
			this.Font = new System.Drawing.Font("Meiryo", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.Name = "FormMain";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "FormMain";
			this.WindowState = System.Windows.Forms.FormWindowState.Minimized;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMain_FormClosing);
			this.Load += new System.EventHandler(this.FormMain_Load);
			this.ResumeLayout(false);
		}

		private void Po_Complete(ProgressObserver po)
		{
			_Log.Info("終了({0})", po.ElapsedString);
			ToolResult.Complete(_Global.CurrentDir);
		}

		private void Po_Cancel(ProgressObserver po)
		{
			Helper.ShowMessageInfo("キャンセルされました。");
			ToolResult.Cancel(_Global.CurrentDir);
		}

		private void Po_Catch(ProgressObserver po)
		{
			_Log.Fatal(po.StackTrace);
			Helper.ShowMessageError(string.Format("致命的なエラーが起こりました。({0})", po.Message));
			ToolResult.Error(_Global.CurrentDir, po.Message);
		}

		private void Po_Next(ProgressObserver po)
		{
			Close();
		}
	}
}
