/*
 * Edits a project, which is a name plus a list of systems, and saves it and runs its conversion
 * from a single window. The constructor loads the global settings and default files, sets up the
 * system grid and reopens the last project when one is recorded. Two fields track change: lastName
 * holds the name at the last load or save, and isModified records edits. GetProjectState and
 * GetProjectStateOnSave compare them with the name box to choose new, modified or rename, and the
 * save, convert and resume handlers act on that choice. Conversion runs in two asynchronous
 * passes: a pre-conversion pass, then, once the property dialog is accepted, the file-creation
 * pass.
 */
namespace LORMEVEL
{
    using LORMEVEL.Conversion;
    using LORMEVEL.Dialog;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;

    using Arch;
    using Arch.Controls;

    using LORMEVEL.Enums;
    using System.Linq;

    public class FormMain : Form
    {
        #region 成员变量

        /// <summary>
        /// 窗口类样式：禁用关闭按钮。
        /// </summary>
        private const int CsNoClose = 0x200;

        /// <summary>
        /// Shared singletons: sysLog records stack traces in the conversion error callbacks, and
        /// global supplies settings and is disposed in MainFormOnClosed.
        /// </summary>
        private readonly SystemLog sysLog = SystemLog.Instance;
        private readonly Global global = Global.Instance;

        /// <summary>
        /// 当前工程最后保存的名称。
        /// </summary>
        private string lastName = ka.lp.D();

        /// <summary>
        /// Set by adding, modifying or deleting a system, and by CheckUI when the trimmed name
        /// differs from lastName. It is cleared by LoadProject and after each successful save,
        /// convert-save or resume.
        /// </summary>
        private bool isModified;
        /// <summary>
        /// Created on demand by ShowSpanDetection and reused while it is not disposed.
        /// ConvertProject closes it before each new run, and ShowConversionCompleted re-enables its
        /// controls afterwards.
        /// </summary>
        private DialogSpanDetection Dig_Spandetection;

        #endregion

        #region 析构 构造

        public FormMain()
        {
            // The INI file is loaded before ToolsDir is read and its directory created, and before
            // the default data-kind and unit files are loaded.
            this.InitializeComponent();
            this.Icon = global::A.a.e();

            this.global.Load_IniFile();

            Helper.CreateDirectoryNotExists(this.global.ToolsDir);

            this.global.Load_DefaultDataKindFile(); // 默认数据类型文件加载
            this.global.Load_DefaultUnitFile(); // 默认单位文件加载

            // fix : 外面设置为false，这里设置，否则容易丢失设置
            this.dataGridView_SystemList.AutoGenerateColumns = false;

            // Replaces the designer's column with the single bound column, so only that column
            // shows once AutoGenerateColumns is off.
            this.InitGridColumns();

            this.AttachNoSystemLabel(this.Label_NoSystem);

            // Without a recorded last path, LoadProject is skipped and lastName keeps its initial
            // ka.lp.D() value, so the first save or convert is treated as CreateNew.
            if (ProjectConfig.ExistsLastPath)
            {
                this.LoadProject();
            }
        }

        /// <summary>
        /// WinForms reads this when it creates the window handle, so the class style is in force
        /// from the first time the form is shown.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams createParams = base.CreateParams;
                // Adds the class style that disables the title-bar close button; the form is meant
                // to be left through btnClose_Click, which asks before discarding changes.
                createParams.ClassStyle = createParams.ClassStyle | CsNoClose;
                return createParams;
            }
        }

        /// <summary>
        /// Runs after the form has closed, so the Global singleton outlives every handler on this
        /// form.
        /// </summary>
        private void MainFormOnClosed(object sender, FormClosedEventArgs args)
        {
            Global.Instance.Dispose();
        }

        protected override void Dispose(bool disposing)
        {
            // The components container exists only when the designer created one, hence the null
            // check.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion

        /// <summary>
        /// Modal editors; nothing is read back from them here.
        /// </summary>
        private void btnDefaultDataKind_Click(object sender, EventArgs e)
        {
            var form = new FormDefaultDataKind();
            form.ShowDialog();
        }

        private void btnDefaultUnit_Click(object sender, EventArgs e)
        {
            var form = new FormDefaultUnit();
            form.ShowDialog();
        }
        

        private void Btn_Version_Click(object sender, EventArgs e)
        {
            // The version dialog receives this form's title text.
            var form = new FormVersion(this.Text);
            form.ShowDialog();
        }

        //--------------------------------------------------------------------------

        #region 主菜单处理

        private ProjectState GetProjectState()
        {
            // The checks run in order. A lastName still equal to ka.lp.D() means the project was
            // never loaded or saved, so the result is CreateNew whatever isModified says.
            // Otherwise Modified or Rename is returned only when isModified is set. For example,
            // lastName "A", box "B" and isModified true give Rename. With no edits the result is
            // None, which lets btnConvert_Click convert without saving.
            if (this.lastName == ka.lp.D())
            {
                return ProjectState.CreateNew;
            }

            if (this.lastName == this.Txt_ProjectName.Text && this.isModified)
            {
                return ProjectState.Modified;
            }

            if (this.lastName != this.Txt_ProjectName.Text && this.isModified)
            {
                return ProjectState.Rename;
            }
            
            return ProjectState.None;
        }

        private ProjectState GetProjectStateOnSave()
        {
            // Same comparison, but isModified is ignored, so this never returns None and every
            // save asks first.
            if (this.lastName == ka.lp.D())
            {
                return ProjectState.CreateNew;
            }

            if (this.lastName == this.Txt_ProjectName.Text)
            {
                return ProjectState.Modified;
            }

            return ProjectState.Rename;
        }
        
        /// <summary>
        /// 保存和创建过程相同：1、熟悉过程相似，2、规避共享文件锁
        /// </summary>
        private void btnConvert_Click(object sender, EventArgs e)
        {
            // CheckUI shows its own error and returns -1 on failure. On success it writes the
            // trimmed name into ProjectConfig.Current.Name, so config.Name below is the new name.
            if (this.CheckUI() < 0)
            {
                return;
            }

            var message = ka.lp.D();
            var config = ProjectConfig.Current;
            var state = this.GetProjectState();
            switch (state)
            {
                case ProjectState.CreateNew:
                    // For a new project, the prompt text depends on whether ProjectConfig.NameDir
                    // already exists.
                    if (Directory.Exists(ProjectConfig.NameDir))
                    {
                        message = ka.lp.ap() + config.Name + ka.lp.aQ();
                    }
                    else
                    {
                        message = ka.lp.ap() + config.Name + ka.lp.aq();
                    }
                    break;
                case ProjectState.Modified:
                    message = ka.lp.ap() + config.Name + ka.lp.aR();
                    break;
                case ProjectState.Rename:
                    // A rename onto an existing ProjectConfig.NameDir is refused outright: an
                    // error is shown and nothing is saved or converted.
                    if (Directory.Exists(ProjectConfig.NameDir))
                    {
                        message = ka.lp.ap() + this.lastName + ka.lp.ar() + config.Name + ka.lp.aS()
                                    + config.Name + ka.lp.@as();
                        Helper.ShowMessageError(message);
                        return;
                    }
                    message = ka.lp.ap() + this.lastName + ka.lp.ar() + config.Name + ka.lp.aT();
                    break;
                case ProjectState.None:
                    break;
            }

            // With state None there is no prompt and no save; conversion starts from the project
            // as it stands.
            if (state != ProjectState.None)
            {
                if (Helper.ShowMessageQuestion(message) == DialogResult.No)
                {
                    return;
                }

                // The move must come first. BackupRenamedOnSave points LastProjectPath at the
                // moved file, so SaveProject then finds it and saves in place instead of creating
                // a new file.
                if (state == ProjectState.Rename)
                {
                    this.BackupRenamedOnSave();
                }

                if (!this.SaveProject())
                {
                    return;
                }

                // The state fields change only after a successful save, so a declined prompt
                // leaves them as they were and the next attempt asks again.
                this.lastName = config.Name;
                this.isModified = false;
            }

            this.FinishConvert();
        }

        /// <summary>
        /// First conversion pass. The progress dialog subscribes to the manager and is owned by
        /// this form until it closes. Completion leads to LoadPreConversionPropertyDialog, cancel
        /// shows a message and failure goes to ConversionPreError. config is taken before the
        /// start, so the completion handler reports on that instance.
        /// </summary>
        private void FinishConvert()
        {
            ProjectConfig config = ProjectConfig.Current;
            var convert = new PreConversionFileManager();
            var creating = new DialogProgress();
            creating.Icon = global::A.a.e();
            creating.SubscribeFrom(convert);
            creating.Show();
            this.AutoBindFormOwner(creating);
            convert.StartConvertFilesAsync()
                .Complete(t => this.LoadPreConversionPropertyDialog(config, t))
                .Cancel(t => Helper.ShowMessageInfo(ka.lp.jy()))
                .Catch(t => this.ConversionPreError(t));
        }

        private void LoadPreConversionPropertyDialog(ProjectConfig config, ProgressObserver progressObserver)
        {
            // Reports the elapsed time of the first pass, then queues ConvertProject through
            // Helper.BeginInvoke with this form instead of calling it directly.
            Helper.ShowMessageInfo(config.GetPropertyLoadedMessage(false, progressObserver.ElapsedString));
            Helper.BeginInvoke(this, this.ConvertProject);
        }
        
        /// <summary>
        /// “执行转换”按钮执行确认
        /// </summary>
        private void ConvertProject()
        {
            // FormProperty(false) is the conversion variant; btnPropertyLoad_Click opens it with
            // true. The second pass runs only when the dialog returns OK.
            var dialog = new FormProperty(false) { Icon = global::A.a.e() };
            if (dialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            // Close disposes a modeless form, so the next span token makes ShowSpanDetection
            // create a fresh dialog for this run.
            if (this.Dig_Spandetection != null)
            {
                this.Dig_Spandetection.Close();
            }

            this.StartConvertFile();
        }
        
        private void StartConvertFile()
        {
            ProjectConfig config = ProjectConfig.Current;
            // TokenIssue reports span tokens during file creation. ShowSpanDetection accepts them
            // from any thread.
            var convert = new ConversionFileManager { TokenIssue = this.ShowSpanDetection };
            var creating = new DialogProgress();
            creating.Icon = global::A.a.e();
            creating.SubscribeFrom(convert);
            creating.Show();
            this.AutoBindFormOwner(creating);
            convert.StartCreateFilesAsync()
                .Complete(t => this.ShowConversionCompleted(config, t))
                .Cancel(t => Helper.ShowMessageInfo(ka.lp.jZ()))
                .Catch(t => this.ConversionError(t));
        }

        private void ShowConversionCompleted(ProjectConfig config, ProgressObserver progressObserver)
        {
            // Asks two separate questions. A Yes to the first moves the raw data files. A Yes to
            // the second, which shows the summary built by CreateProperInfoMation, opens
            // ProjectConfig.NameDir in the shell.
            if (Helper.ShowMessageQuestion(this.OpenDirectory()) == DialogResult.Yes)
            {
                config.MoveToRawDataFiles();
            }

            if (Helper.ShowMessageQuestion(this.CreateProperInfoMation(progressObserver.ElapsedString)) == DialogResult.Yes)
            {
                Process.Start(ProjectConfig.NameDir);
            }

            // The span dialog may already have been closed by the user, hence the IsDisposed check
            // before its controls are re-enabled.
            if (this.Dig_Spandetection != null && !this.Dig_Spandetection.IsDisposed)
            {
                this.Dig_Spandetection.IsControlsEnabled = true;
            }
        }

        private void AutoBindFormOwner(Form form)
        {
            // The FormClosed handler is attached before ownership is added, so
            // ChildFormOnFormClosed always removes the form from OwnedForms when it closes.
            form.FormClosed += this.ChildFormOnFormClosed;
            this.AddOwnedForm(form);
        }

        private void ShowSpanDetection(SpanDetectionToken token)
        {
            // Calls from worker threads re-enter this method on the form's thread through Invoke.
            // Invoke is synchronous, so the caller waits until the row is added.
            if (this.InvokeRequired)
            {
                Action<SpanDetectionToken> showSpan = this.ShowSpanDetection;
                this.Invoke(showSpan, token);
                return;
            }
            
            // A single dialog collects every token. A new one is made only when none exists or the
            // previous one was closed.
            if (this.Dig_Spandetection == null || this.Dig_Spandetection.IsDisposed)
            {
                this.Dig_Spandetection = new DialogSpanDetection();
                this.Dig_Spandetection.Show();
                this.AutoBindFormOwner(this.Dig_Spandetection);
            }
            this.Dig_Spandetection.AddRow(token);
        }

        #endregion

        #region Toolstrip处理

        /// <summary>
        /// 生成工程信息字符串
        /// </summary>
        /// <param name="elapse"></param>
        /// <returns></returns>
        private string CreateProperInfoMation(string elapse)
        {
            // The text is built from ka.lp pieces, then one line per system with its name and its
            // Conversion.Items count, then the elapsed time inserted into the ka.lp.aW() format. A
            // project with two systems gives two system lines.
            ProjectConfig project = ProjectConfig.Current;

            var info = string.Format(ka.lp.at());
            info += ka.lp.aU();
            info += ka.lp.au();

            for (int intNo = 0; intNo < project.Systems.Count; intNo++)
            {
                info += project.Systems[intNo].Name + ka.lp.aV() + project.Systems[intNo].Conversion.Items.Count + ka.lp.av();
            }

            info += ka.lp.au();
            info += string.Format(ka.lp.aW(), elapse);
            info += ka.lp.aU();
            info += ka.lp.aU();
            info += ka.lp.aw();
            return info;
        }

        /// <summary>
        /// 工程生成目录的情报
        /// </summary>
        /// <returns></returns>
        private string OpenDirectory()
        {
            // Returns only fixed text. ShowConversionCompleted uses it as the question about
            // moving the raw data files.
            return ka.lp.aX() + ka.lp.ax();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // The confirmation appears only when there are unsaved edits; otherwise the form
            // closes at once.
            if (this.isModified && Helper.ShowMessageQuestion(ka.lp.aY()) == DialogResult.No)
            {
                return;
            }

            this.Close();
        }

        private void FromMenu_New_Click(object sender, EventArgs e)
        {
            // Always asks; only the wording changes with isModified. LoadProject then resets
            // lastName and isModified from the newly created project.
            var message = ka.lp.D();
            if (!this.isModified)
            {
                message = ka.lp.ay();
            }
            else
            {
                message = ka.lp.aZ();
            }

            if (Helper.ShowMessageQuestion(message) == DialogResult.No)
            {
                return;
            }

            ProjectConfig.CreateProject();
            this.LoadProject();
        }

        private void btnOpen_Click(object sender, EventArgs e)
        {
            if (this.isModified && Helper.ShowMessageQuestion(ka.lp.az()) == DialogResult.No)
            {
                return;
            }

            // The dialog is set up again on every open, starting in ProjectConfig.RootDir with the
            // name cleared.
            this.OpenFileDialog.FileName = ka.lp.D();
            this.OpenFileDialog.InitialDirectory = ProjectConfig.RootDir;
            this.OpenFileDialog.Filter = ka.lp.BA();
            this.OpenFileDialog.Title = ka.lp.Ba();

            if (this.OpenFileDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            // Load replaces the current project, and LoadProject refreshes the controls and resets
            // the change state.
            ProjectConfig.Load(this.OpenFileDialog.FileName);
            this.LoadProject();
        }

        /// <summary>
        /// Same flow as btnConvert_Click but through GetProjectStateOnSave, so an unchanged project
        /// is still saved after confirmation. No conversion follows; system directories are created
        /// instead.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (this.CheckUI() < 0)
            {
                return;
            }

            var message = ka.lp.D();
            var config = ProjectConfig.Current;
            var state = this.GetProjectStateOnSave();
            switch (state)
            {
                case ProjectState.CreateNew:
                    if (Directory.Exists(ProjectConfig.NameDir))
                    {
                        message = ka.lp.ap() + config.Name + ka.lp.BB();
                    }
                    else
                    {
                        message = ka.lp.ap() + config.Name + ka.lp.Bb();
                    }
                    break;
                case ProjectState.Modified:
                    message = ka.lp.ap() + config.Name + ka.lp.BC();
                    break;
                case ProjectState.Rename:
                    if (Directory.Exists(ProjectConfig.NameDir))
                    {
                        message = ka.lp.ap() + this.lastName + ka.lp.ar() + config.Name + ka.lp.aS() + config.Name + ka.lp.@as();
                        Helper.ShowMessageError(message);
                        return;
                    }
                    message = ka.lp.ap() + this.lastName + ka.lp.ar() + config.Name + ka.lp.Bc();
                    break;
                case ProjectState.None:
                    // never
                    break;
            }

            // A No here leaves every file and the state fields untouched.
            if (Helper.ShowMessageQuestion(message) == DialogResult.No)
            {
                return;
            }

            // The file is moved before saving, as in btnConvert_Click.
            if (state == ProjectState.Rename)
            {
                this.BackupRenamedOnSave();
            }

            if (!this.SaveProject())
            {
                return;
            }

            // 创建各系统目录
            config.CreateSystemDirs();
            // Reached only after the save and the directory creation, so a failed save keeps the
            // old state.
            this.lastName = config.Name;
            this.isModified = false;
        }

        /// <summary>
        /// 将设定内容保存到Project.ini文件。
        /// </summary>
        /// <returns>保存成功否？</returns>
        private bool SaveProject()
        {
            // When the recorded LastProjectPath file does not exist, the save target is formatted
            // from RootDir and config.Name; otherwise config.Save() writes to the path it already
            // has. Both branches report success.
            ProjectConfig config = ProjectConfig.Current;

            if (!Helper.FileExists(ProjectConfig.LastProjectPath))
            {
                config.Save(string.Format(ka.lp.BD(), ProjectConfig.RootDir, config.Name));
                return true;
            }

            config.Save();
            return true;
        }

        /// <summary>
        /// 此处错误信息已友好处理，不记录错误日志。
        /// </summary>
        private void btnPropertyLoad_Click(object sender, EventArgs e)
        {
            // Needs at least one system row. The conversion tags are loaded synchronously and
            // timed with a Stopwatch before the inspection dialog opens.
            if (this.dataGridView_SystemList.RowCount == 0)
            {
                return;
            }

            var watch = Stopwatch.StartNew();
            var config = ProjectConfig.Current;
            config.LoadConversionTags();
            Helper.ShowMessageInfo(config.GetPropertyLoadedMessage(true,
                                                                     Helper.GetTimeSpanString(watch.Elapsed, true)));
            var dialog = new FormProperty(true) { Icon = global::A.a.e() };
            dialog.ShowDialog();
        }

        #endregion

        #region 系统列表处理

        private void btnAddSystem_Click(object sender, EventArgs e)
        {
            // The new system is added only when its dialog returns OK. No is one-based, so with
            // three systems the new one gets No 4. The 9999 argument makes UpdateSystemListControl
            // select the last row.
            var system = new SystemConfig();
            var dialog = new FormSystemProperty(system);
            if (dialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            var config = ProjectConfig.Current;
            system.No = config.Systems.Count + 1;
            config.Systems.Add(system);

            this.UpdateSystemListControl(9999);
            this.isModified = true;
        }

        private void btnModifySystem_Click(object sender, EventArgs e)
        {
            if (this.dataGridView_SystemList.RowCount == 0)
            {
                return;
            }

            // The grid is bound to ProjectConfig.Current.Systems, so the row index is also the
            // list index. No is reset to row + 1 before editing, and the dialog edits that same
            // object.
            int rowindex = this.dataGridView_SystemList.CurrentCell.RowIndex;
            if (rowindex < 0)
            {
                return;
            }

            var system = ProjectConfig.Current.Systems[rowindex];
            system.No = rowindex + 1;
            var dialog = new FormSystemProperty(system);
            if (dialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            this.UpdateSystemListControl(rowindex);
            this.isModified = true;
        }

        private void btnDelSystem_Click(object sender, EventArgs e)
        {
            if (this.dataGridView_SystemList.RowCount == 0)
            {
                return;
            }

            // The confirmation shows the current cell's value. After RemoveAt the list is rebound
            // and the selection returns to row 0.
            var rowindex = this.dataGridView_SystemList.CurrentCell.RowIndex;
            if (rowindex < 0)
            {
                return;
            }

            if (Helper.ShowMessageQuestion(ka.lp.Bd() + this.dataGridView_SystemList.CurrentCell.Value + ka.lp.BE()) == DialogResult.No)
            {
                return;
            }

            ProjectConfig.Current.Systems.RemoveAt(rowindex);
            this.UpdateSystemListControl(0);
            this.isModified = true;
        }
        #endregion

        #region 控件显示

        //分别更新工程配置控件、系统列表控件的显示

        private void LoadProject()
        {
            // Treats the project now in ProjectConfig.Current as the saved baseline, then puts the
            // cursor in the name box with its text selected.
            var config = ProjectConfig.Current;

            this.lastName = config.Name;
            this.isModified = false;

            this.Txt_ProjectName.Text = config.Name;
            this.UpdateSystemListControl(0);
            this.Txt_ProjectName.Focus();
            this.Txt_ProjectName.SelectAll();
        }

        private void UpdateSystemListControl(int introwindex)
        {
            // Clearing DataSource before binding the same list again makes the grid read the list
            // afresh. An empty list leaves DataSource null.
            this.dataGridView_SystemList.DataSource = null;
            var config = ProjectConfig.Current;
            if (0 < config.Systems.Count)
            {
                this.dataGridView_SystemList.DataSource = config.Systems;
            }

            if (this.dataGridView_SystemList.CurrentCell == null)
            {
                return;
            }

            if (config.Systems.Count <= 0)
            {
                return;
            }

            int targetrowindex = 0;
            // 9999 means the last row; any other value is used as the row index. With five rows,
            // 9999 selects row 4.
            if (introwindex == 9999)
            {
                targetrowindex = this.dataGridView_SystemList.Rows.Count - 1;
            }
            else
            {
                targetrowindex = introwindex;
            }

            if (targetrowindex != this.dataGridView_SystemList.CurrentCell.RowIndex)
            {
                this.dataGridView_SystemList.CurrentCell = this.dataGridView_SystemList[0, targetrowindex];
            }
            
            this.dataGridView_SystemList.CurrentCell.Selected = true;
            this.dataGridView_SystemList.Focus();
        }


        private int CheckUI()
        {
            // Checks stop at the first failure: a blank trimmed name, then any character from
            // Path.GetInvalidFileNameChars, then an empty system list. Each failure shows an
            // error, focuses the control at fault and returns -1.
            if (this.Txt_ProjectName.Text.Trim() == ka.lp.D())
            {
                Helper.ShowMessageError(ka.lp.Be());
                this.Txt_ProjectName.Focus();
                this.Txt_ProjectName.SelectAll();
                return -1;
            }

            char[] folder_no_use_char = Path.GetInvalidFileNameChars();
            if (this.Txt_ProjectName.Text.IndexOfAny(folder_no_use_char) >= 0)
            {
                Helper.ShowMessageError(ka.lp.BF());
                this.Txt_ProjectName.Focus();
                this.Txt_ProjectName.SelectAll();
                return -1;
            }

            if (this.dataGridView_SystemList.RowCount == 0)
            {
                Helper.ShowMessageError(ka.lp.Bf());
                this.dataGridView_SystemList.Focus();
                return -1;
            }

            ProjectConfig project = ProjectConfig.Current;
            // Only valid input gets here. "Plant A " is stored as "Plant A", and it marks the
            // project modified when it differs from lastName.
            project.Name = this.Txt_ProjectName.Text.Trim();
            if (project.Name != this.lastName)
            {
                this.isModified = true;
            }
            
            return 0;
        }

        #endregion

        #region DataGridView显示

        private void InitGridColumns()
        {
            // Builds one read-only text column, 330 wide, whose DataPropertyName ties it to a
            // property of the bound system objects.
            var list_colums = new List<DataGridViewColumn>();

            DataGridViewColumn objGrvColumnNo = null;
            objGrvColumnNo = new DataGridViewTextBoxColumn();
            objGrvColumnNo.HeaderText = ka.lp.z();
            objGrvColumnNo.DataPropertyName = ka.lp.BG();
            objGrvColumnNo.ReadOnly = true;
            objGrvColumnNo.Width = 330;
            list_colums.Add(objGrvColumnNo);

            this.dataGridView_SystemList.Columns.Clear();
            this.dataGridView_SystemList.Columns.AddRange(list_colums.ToArray());
        }

        //在RowPostPaint事件中，对每行的行头单元格加上绘制序号

        private void dataGridView_SystemList_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            // The rectangle covers the row header minus 4 pixels, so the right-aligned number
            // keeps a small margin. Row index 0 is drawn as "1".
            var rectangle = new Rectangle(e.RowBounds.Location.X, e.RowBounds.Location.Y, this.dataGridView_SystemList.RowHeadersWidth - 4, e.RowBounds.Height);

            TextRenderer.DrawText(
               e.Graphics,
               (e.RowIndex + 1).ToString(),
               this.dataGridView_SystemList.RowHeadersDefaultCellStyle.Font,
               rectangle,
               this.dataGridView_SystemList.RowHeadersDefaultCellStyle.ForeColor,
               TextFormatFlags.Right | TextFormatFlags.VerticalCenter);
        }

        private void AttachNoSystemLabel(Label label)
        {
            // Before this the label and the grid share the GroupBox's coordinates. Subtracting the
            // grid's offset keeps the label in place once it is inside the grid: (25,63) with the
            // grid at (16,58) becomes (9,5).
            this.dataGridView_SystemList.Controls.Add(label);
            label.BackColor = Color.Transparent;
            label.Top = label.Top - this.dataGridView_SystemList.Top;
            label.Left = label.Left - this.dataGridView_SystemList.Left;
        }

        private void dataGridView_SystemList_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // The folder opens only when the name box is enabled, both the project name and the
            // cell value are non-blank, and the directory built from the ka.lp.Bg() format exists.
            // The path uses the name typed in the box, not the saved one.
            if (!this.Txt_ProjectName.Enabled)
            {
                return;
            }
            if (this.Txt_ProjectName.Text.Trim() == ka.lp.D())
            {
                return;
            }
            if (this.dataGridView_SystemList.CurrentCell == null)
            {
                return;
            }
            if (this.dataGridView_SystemList.CurrentCell.Value.ToString().Trim() == ka.lp.D())
            {
                return;
            }
            string tagetdir = string.Format(ka.lp.Bg(), ProjectConfig.RootDir, this.Txt_ProjectName.Text.Trim(),
                                            this.dataGridView_SystemList.CurrentCell.Value.ToString().Trim());
            if (!Directory.Exists(tagetdir))
            {
                return;
            }

            Process.Start(tagetdir);
        }

        private void Txt_ProjectName_DoubleClick(object sender, EventArgs e)
        {
            // Opens the directory formatted from RootDir and the trimmed typed name, and only if
            // it already exists.
            if (this.Txt_ProjectName.Text.Trim() == ka.lp.D())
            {
                return;
            }

            var nameDir = string.Format(ka.lp.BD(), ProjectConfig.RootDir, this.Txt_ProjectName.Text.Trim());
            if (!Directory.Exists(nameDir))
            {
                return;
            }

            Process.Start(nameDir);
        }

        #endregion

        #region 工程操作

        private void Btn_Resume_Click(object sender, EventArgs e)
        {
            if (this.CheckUI() < 0)
            {
                return;
            }

            ProjectConfig config = ProjectConfig.Current;
            // Only Rename continues; CreateNew and Modified return silently. A rename is refused
            // when a directory with the new name already exists under RootDir. Otherwise, after
            // confirmation, the project is moved and saved and each system's directory is created.
            var state = this.GetProjectStateOnSave();
            switch (state)
            {
                case ProjectState.CreateNew:
                    return;
                case ProjectState.Modified:
                    return;
                case ProjectState.Rename:
                    if (Directory.Exists(Helper.Combine(ProjectConfig.RootDir, config.Name)))
                    {
                        Helper.ShowMessageError(ka.lp.BH() + config.Name + ka.lp.Bh());
                        return;
                    }
                    if (Helper.ShowMessageQuestion(ka.lp.ap() + this.lastName + ka.lp.BI() + config.Name + ka.lp.Bi())
                        == DialogResult.No)
                    {
                        return;
                    }
                    break;
            }

            this.BackupRenamedOnSave();

            config.Save();

            // 创建各系统目录
            foreach (var system in config.Systems)
            {
                system.CreateDir();
            }
            this.lastName = config.Name;
            this.isModified = false;
        }

        private void BackupRenamedOnSave()
        {
            // With no previous name there is nothing to move.
            if (string.IsNullOrEmpty(this.lastName))
            {
                return;
            }

            var config = ProjectConfig.Current;

            string srcpath = string.Format(ka.lp.BJ(), ProjectConfig.RootDir, this.lastName);
            string desPath = string.Format(ka.lp.BJ(), ProjectConfig.RootDir, config.Name);
            // The directory is moved first, because the file paths below already use the new name
            // (config.Name) as their directory part.
            Helper.MoveDirectory(srcpath, desPath);

            // The file still carries the old name inside the moved directory and is renamed to the
            // form built from the new name. LastProjectPath then points at it, so a later save
            // writes there.
            string srcProjecttHforePath = string.Format(ka.lp.Bj(), ProjectConfig.RootDir, config.Name, this.lastName, ka.lp.BK());
            string desProjeccBakPath = string.Format(ka.lp.Bk(), ProjectConfig.RootDir, config.Name, ka.lp.BK());
            Helper.MoveFile(srcProjecttHforePath, desProjeccBakPath);

            ProjectConfig.LastProjectPath = desProjeccBakPath;
        }

        #endregion

        #region 回调函数
        

        private void ConversionPreError(ProgressObserver progressobserver)
        {
            // Both callbacks log the stack trace as fatal and show the observer's message. They
            // differ only in the message format used for each pass.
            this.sysLog.Fatal(progressobserver.StackTrace);
            Helper.ShowMessageError(string.Format(ka.lp.bl(), progressobserver.Message));
        }

        private void ConversionError(ProgressObserver progressobserver)
        {
            this.sysLog.Fatal(progressobserver.StackTrace);
            Helper.ShowMessageError(string.Format(ka.lp.bM(), progressobserver.Message));
        }

        private void ChildFormOnFormClosed(object sender, FormClosedEventArgs args)
        {
            // Only Form senders are detached; anything else is ignored.
            var form = sender as Form;
            if (form == null)
            {
                return;
            }
            this.RemoveOwnedForm(form);
        }

        #endregion

        #region 控件

        private IContainer components;
        private MenuStrip menuStrip_Main;
        private ToolStripMenuItem ToolStripMenuItem_File;
        private ToolStripMenuItem ToolStripMenuItem_Help;
        private Label Label_ProjectName;
        private TextBox Txt_ProjectName;
        private DataGridView dataGridView_SystemList;
        private Button Btn_AddSystem;
        private ToolStripMenuItem ToolStripMenuItem_New;
        private ToolStripMenuItem ToolStripMenuItem_Open;
        private ToolStripMenuItem ToolStripMenuItem_Save;
        private Button Btn_DelSystem;
        private Button Btn_ModifySystem;
        private GroupBox GroupBox_SystemList;
        private Button Btn_Convert;
        private Button Btn_Close;
        private ToolStripMenuItem ToolStripMenuItem_Exit;
        private ToolStripMenuItem ToolStripMenuItem_Tools;
        private ToolStripMenuItem ToolStripMenuItem_DefaultSetting;
        private ToolStripMenuItem ToolStripMenuItem_DefaultDataKind;
        private ToolStripMenuItem ToolStripMenuItem_DefaultUnit;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem ToolStripMenuItem_Version;
        private ToolStrip toolStrip_Main;
        private ToolStripButton ToolStripButton_Open;
        private ToolStripButton ToolStripButton_Save;
        private ToolStripButton ToolStripButton_PropertyLoad;
        private ToolStripButton ToolStripButton_New;
        private FolderBrowserDialog folderBrowserDialog;
        /// <summary>
        /// Reconfigured on every use in btnOpen_Click.
        /// </summary>
        private OpenFileDialog OpenFileDialog;
        private SaveFileDialog saveFileDialog;
        private Label Label_NoSystem;
        private DataGridViewTextBoxColumn Column_SystemName;
        private Button Btn_Resume;
        private ToolStripSeparator toolStripSeparator2;

        /// <summary>
        /// Exit and Close run btnClose_Click; the Save menu item and toolbar button run
        /// btnSave_Click; Btn_Convert runs btnConvert_Click.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            this.menuStrip_Main = new MenuStrip();
            this.ToolStripMenuItem_File = new ToolStripMenuItem();
            this.ToolStripMenuItem_New = new ToolStripMenuItem();
            this.ToolStripMenuItem_Open = new ToolStripMenuItem();
            this.ToolStripMenuItem_Save = new ToolStripMenuItem();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.ToolStripMenuItem_Exit = new ToolStripMenuItem();
            this.ToolStripMenuItem_Tools = new ToolStripMenuItem();
            this.ToolStripMenuItem_DefaultSetting = new ToolStripMenuItem();
            this.ToolStripMenuItem_DefaultDataKind = new ToolStripMenuItem();
            this.ToolStripMenuItem_DefaultUnit = new ToolStripMenuItem();
            this.ToolStripMenuItem_Help = new ToolStripMenuItem();
            this.ToolStripMenuItem_Version = new ToolStripMenuItem();
            this.Label_ProjectName = new Label();
            this.Txt_ProjectName = new TextBox();
            this.dataGridView_SystemList = new DataGridView();
            this.Column_SystemName = new DataGridViewTextBoxColumn();
            this.GroupBox_SystemList = new GroupBox();
            this.Label_NoSystem = new Label();
            this.Btn_AddSystem = new Button();
            this.Btn_DelSystem = new Button();
            this.Btn_ModifySystem = new Button();
            this.Btn_Convert = new Button();
            this.Btn_Close = new Button();
            this.toolStrip_Main = new ToolStrip();
            this.ToolStripButton_New = new ToolStripButton();
            this.ToolStripButton_Open = new ToolStripButton();
            this.ToolStripButton_Save = new ToolStripButton();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.ToolStripButton_PropertyLoad = new ToolStripButton();
            this.folderBrowserDialog = new FolderBrowserDialog();
            this.OpenFileDialog = new OpenFileDialog();
            this.saveFileDialog = new SaveFileDialog();
            this.Btn_Resume = new Button();
            this.menuStrip_Main.SuspendLayout();
            ((ISupportInitialize)this.dataGridView_SystemList).BeginInit();
            this.GroupBox_SystemList.SuspendLayout();
            this.toolStrip_Main.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip_Main
            // 
            this.menuStrip_Main.Items.AddRange(new ToolStripItem[]
                {
                    this.ToolStripMenuItem_File,
                    this.ToolStripMenuItem_Tools,
                    this.ToolStripMenuItem_Help
                });
            this.menuStrip_Main.Location = new Point(0, 0);
            this.menuStrip_Main.Name = ka.lp.BL();
            this.menuStrip_Main.Size = new Size(461, 24);
            this.menuStrip_Main.TabIndex = 0;
            this.menuStrip_Main.Text = ka.lp.BL();
            // 
            // ToolStripMenuItem_File
            // 
            this.ToolStripMenuItem_File.DropDownItems.AddRange(new ToolStripItem[]
                {
                    this.ToolStripMenuItem_New,
                    this.ToolStripMenuItem_Open,
                    this.ToolStripMenuItem_Save,
                    this.toolStripSeparator1,
                    this.ToolStripMenuItem_Exit
                });
            this.ToolStripMenuItem_File.Name = ka.lp.Bl();
            this.ToolStripMenuItem_File.Size = new Size(66, 20);
            this.ToolStripMenuItem_File.Text = ka.lp.BM();
            // 
            // ToolStripMenuItem_New
            // 
            this.ToolStripMenuItem_New.Name = ka.lp.Bm();
            this.ToolStripMenuItem_New.Size = new Size(191, 22);
            this.ToolStripMenuItem_New.Text = ka.lp.BN();
            this.ToolStripMenuItem_New.Click += new EventHandler(this.FromMenu_New_Click);
            // 
            // ToolStripMenuItem_Open
            // 
            this.ToolStripMenuItem_Open.Name = ka.lp.Bn();
            this.ToolStripMenuItem_Open.Size = new Size(191, 22);
            this.ToolStripMenuItem_Open.Text = ka.lp.BO();
            this.ToolStripMenuItem_Open.Click += new EventHandler(this.btnOpen_Click);
            // 
            // ToolStripMenuItem_Save
            // 
            this.ToolStripMenuItem_Save.Name = ka.lp.Bo();
            this.ToolStripMenuItem_Save.Size = new Size(191, 22);
            this.ToolStripMenuItem_Save.Text = ka.lp.BP();
            this.ToolStripMenuItem_Save.Click += new EventHandler(this.btnSave_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = ka.lp.Bp();
            this.toolStripSeparator1.Size = new Size(188, 6);
            // 
            // ToolStripMenuItem_Exit
            // 
            this.ToolStripMenuItem_Exit.Name = ka.lp.BQ();
            this.ToolStripMenuItem_Exit.Size = new Size(191, 22);
            this.ToolStripMenuItem_Exit.Text = ka.lp.Bq();
            this.ToolStripMenuItem_Exit.Click += new EventHandler(this.btnClose_Click);
            // 
            // ToolStripMenuItem_Tools
            // 
            this.ToolStripMenuItem_Tools.DropDownItems.AddRange(new ToolStripItem[]
                {
                    this.ToolStripMenuItem_DefaultSetting
                });
            this.ToolStripMenuItem_Tools.Name = ka.lp.BR();
            this.ToolStripMenuItem_Tools.Size = new Size(81, 20);
            this.ToolStripMenuItem_Tools.Text = ka.lp.Br();
            // 
            // ToolStripMenuItem_DefaultSetting
            // 
            this.ToolStripMenuItem_DefaultSetting.DropDownItems.AddRange(new ToolStripItem[]
                {
                    this.ToolStripMenuItem_DefaultDataKind,
                    this.ToolStripMenuItem_DefaultUnit
                });
            this.ToolStripMenuItem_DefaultSetting.Name = ka.lp.BS();
            this.ToolStripMenuItem_DefaultSetting.Size = new Size(169, 22);
            this.ToolStripMenuItem_DefaultSetting.Text = ka.lp.Bs();
            // 
            // ToolStripMenuItem_DefaultDataKind
            // 
            this.ToolStripMenuItem_DefaultDataKind.Name = ka.lp.BT();
            this.ToolStripMenuItem_DefaultDataKind.Size = new Size(139, 22);
            this.ToolStripMenuItem_DefaultDataKind.Text = ka.lp.Bt();
            this.ToolStripMenuItem_DefaultDataKind.Click += new EventHandler(this.btnDefaultDataKind_Click);
            // 
            // ToolStripMenuItem_DefaultUnit
            // 
            this.ToolStripMenuItem_DefaultUnit.Name = ka.lp.BU();
            this.ToolStripMenuItem_DefaultUnit.Size = new Size(139, 22);
            this.ToolStripMenuItem_DefaultUnit.Text = ka.lp.Bu();
            this.ToolStripMenuItem_DefaultUnit.Click += new EventHandler(this.btnDefaultUnit_Click);
            // 
            // ToolStripMenuItem_Help
            // 
            this.ToolStripMenuItem_Help.DropDownItems.AddRange(new ToolStripItem[]
                {
                    this.ToolStripMenuItem_Version
                });
            this.ToolStripMenuItem_Help.Name = ka.lp.BV();
            this.ToolStripMenuItem_Help.Size = new Size(65, 20);
            this.ToolStripMenuItem_Help.Text = ka.lp.Bv();
            // 
            // ToolStripMenuItem_Version
            // 
            this.ToolStripMenuItem_Version.Name = ka.lp.BW();
            this.ToolStripMenuItem_Version.Size = new Size(157, 22);
            this.ToolStripMenuItem_Version.Text = ka.lp.Bw();
            this.ToolStripMenuItem_Version.Click += new EventHandler(this.Btn_Version_Click);
            // 
            // Label_ProjectName
            // 
            this.Label_ProjectName.AutoSize = true;
            this.Label_ProjectName.Location = new Point(12, 68);
            this.Label_ProjectName.Name = ka.lp.BX();
            this.Label_ProjectName.Size = new Size(104, 18);
            this.Label_ProjectName.TabIndex = 1;
            this.Label_ProjectName.Text = ka.lp.Bx();
            // 
            // Txt_ProjectName
            // 
            this.Txt_ProjectName.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.Txt_ProjectName.Location = new Point(15, 89);
            this.Txt_ProjectName.MaxLength = 32;
            this.Txt_ProjectName.Name = ka.lp.BY();
            this.Txt_ProjectName.Size = new Size(330, 25);
            this.Txt_ProjectName.TabIndex = 3;
            this.Txt_ProjectName.DoubleClick += new EventHandler(this.Txt_ProjectName_DoubleClick);
            // 
            // dataGridView_SystemList
            // 
            this.dataGridView_SystemList.AllowUserToAddRows = false;
            this.dataGridView_SystemList.AllowUserToDeleteRows = false;
            this.dataGridView_SystemList.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = Color.Azure;
            this.dataGridView_SystemList.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView_SystemList.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = SystemColors.Control;
            dataGridViewCellStyle2.Font = new Font(ka.lp.k(), 9F, FontStyle.Regular, GraphicsUnit.Point, (byte)128);
            dataGridViewCellStyle2.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
            this.dataGridView_SystemList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView_SystemList.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridView_SystemList.Columns.AddRange(new DataGridViewColumn[]
                {
                    this.Column_SystemName
                });
            this.dataGridView_SystemList.Location = new Point(16, 58);
            this.dataGridView_SystemList.MultiSelect = false;
            this.dataGridView_SystemList.Name = ka.lp.By();
            this.dataGridView_SystemList.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridView_SystemList.RowTemplate.Height = 21;
            this.dataGridView_SystemList.ShowCellToolTips = false;
            this.dataGridView_SystemList.Size = new Size(397, 230);
            this.dataGridView_SystemList.TabIndex = 1;
            this.dataGridView_SystemList.CellDoubleClick += new DataGridViewCellEventHandler(this.dataGridView_SystemList_CellDoubleClick);
            this.dataGridView_SystemList.RowPostPaint += new DataGridViewRowPostPaintEventHandler(this.dataGridView_SystemList_RowPostPaint);
            // 
            // Column_SystemName
            // 
            this.Column_SystemName.HeaderText = ka.lp.z();
            this.Column_SystemName.Name = ka.lp.M();
            this.Column_SystemName.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Column_SystemName.Width = 330;
            // 
            // GroupBox_SystemList
            // 
            this.GroupBox_SystemList.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.GroupBox_SystemList.Controls.Add(this.Label_NoSystem);
            this.GroupBox_SystemList.Controls.Add(this.dataGridView_SystemList);
            this.GroupBox_SystemList.Controls.Add(this.Btn_AddSystem);
            this.GroupBox_SystemList.Controls.Add(this.Btn_DelSystem);
            this.GroupBox_SystemList.Controls.Add(this.Btn_ModifySystem);
            this.GroupBox_SystemList.Location = new Point(10, 138);
            this.GroupBox_SystemList.Name = ka.lp.u();
            this.GroupBox_SystemList.Size = new Size(432, 304);
            this.GroupBox_SystemList.TabIndex = 28;
            this.GroupBox_SystemList.TabStop = false;
            this.GroupBox_SystemList.Text = ka.lp.BZ();
            // 
            // Label_NoSystem
            // 
            this.Label_NoSystem.AutoSize = true;
            this.Label_NoSystem.Location = new Point(25, 63);
            this.Label_NoSystem.Name = ka.lp.Bz();
            this.Label_NoSystem.Size = new Size(24, 18);
            this.Label_NoSystem.TabIndex = 7;
            this.Label_NoSystem.Text = ka.lp.bA();
            // 
            // Btn_AddSystem
            // 
            this.Btn_AddSystem.FlatStyle = FlatStyle.Popup;
            this.Btn_AddSystem.Image = (Image)global::A.a.B();
            this.Btn_AddSystem.Location = new Point(16, 31);
            this.Btn_AddSystem.Name = ka.lp.ba();
            this.Btn_AddSystem.Size = new Size(75, 28);
            this.Btn_AddSystem.TabIndex = 4;
            this.Btn_AddSystem.Text = ka.lp.s();
            this.Btn_AddSystem.TextAlign = ContentAlignment.MiddleRight;
            this.Btn_AddSystem.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.Btn_AddSystem.UseVisualStyleBackColor = true;
            this.Btn_AddSystem.Click += new EventHandler(this.btnAddSystem_Click);
            // 
            // Btn_DelSystem
            // 
            this.Btn_DelSystem.FlatStyle = FlatStyle.Popup;
            this.Btn_DelSystem.Image = (Image)global::A.a.C();
            this.Btn_DelSystem.Location = new Point(164, 31);
            this.Btn_DelSystem.Name = ka.lp.bB();
            this.Btn_DelSystem.Size = new Size(75, 28);
            this.Btn_DelSystem.TabIndex = 5;
            this.Btn_DelSystem.Text = ka.lp.t();
            this.Btn_DelSystem.TextAlign = ContentAlignment.MiddleRight;
            this.Btn_DelSystem.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.Btn_DelSystem.UseVisualStyleBackColor = true;
            this.Btn_DelSystem.Click += new EventHandler(this.btnDelSystem_Click);
            // 
            // Btn_ModifySystem
            // 
            this.Btn_ModifySystem.FlatStyle = FlatStyle.Popup;
            this.Btn_ModifySystem.Image = (Image)global::A.a.b();
            this.Btn_ModifySystem.Location = new Point(90, 31);
            this.Btn_ModifySystem.Name = ka.lp.bb();
            this.Btn_ModifySystem.Size = new Size(75, 28);
            this.Btn_ModifySystem.TabIndex = 6;
            this.Btn_ModifySystem.Text = ka.lp.bC();
            this.Btn_ModifySystem.TextAlign = ContentAlignment.MiddleRight;
            this.Btn_ModifySystem.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.Btn_ModifySystem.UseVisualStyleBackColor = true;
            this.Btn_ModifySystem.Click += new EventHandler(this.btnModifySystem_Click);
            // 
            // Btn_Convert
            // 
            this.Btn_Convert.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.Btn_Convert.Location = new Point(121, 458);
            this.Btn_Convert.Name = ka.lp.bc();
            this.Btn_Convert.Size = new Size(151, 35);
            this.Btn_Convert.TabIndex = 4;
            this.Btn_Convert.Text = ka.lp.bD();
            this.Btn_Convert.UseVisualStyleBackColor = true;
            this.Btn_Convert.Click += new EventHandler(this.btnConvert_Click);
            // 
            // Btn_Close
            // 
            this.Btn_Close.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.Btn_Close.Location = new Point(292, 458);
            this.Btn_Close.Name = ka.lp.bd();
            this.Btn_Close.Size = new Size(151, 35);
            this.Btn_Close.TabIndex = 5;
            this.Btn_Close.Text = ka.lp.bE();
            this.Btn_Close.UseVisualStyleBackColor = true;
            this.Btn_Close.Click += new EventHandler(this.btnClose_Click);
            // 
            // toolStrip_Main
            // 
            this.toolStrip_Main.Items.AddRange(new ToolStripItem[]
                {
                    this.ToolStripButton_New,
                    this.ToolStripButton_Open,
                    this.ToolStripButton_Save,
                    this.toolStripSeparator2,
                    this.ToolStripButton_PropertyLoad
                });
            this.toolStrip_Main.Location = new Point(0, 24);
            this.toolStrip_Main.Name = ka.lp.be();
            this.toolStrip_Main.Size = new Size(461, 25);
            this.toolStrip_Main.TabIndex = 0;
            this.toolStrip_Main.Text = ka.lp.be();
            // 
            // ToolStripButton_New
            // 
            this.ToolStripButton_New.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.ToolStripButton_New.Image = (Image)global::A.a.D();
            this.ToolStripButton_New.ImageTransparentColor = Color.Magenta;
            this.ToolStripButton_New.Name = ka.lp.bF();
            this.ToolStripButton_New.Size = new Size(23, 22);
            this.ToolStripButton_New.ToolTipText = ka.lp.bf();
            this.ToolStripButton_New.Click += new EventHandler(this.FromMenu_New_Click);
            // 
            // ToolStripButton_Open
            // 
            this.ToolStripButton_Open.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.ToolStripButton_Open.Image = (Image)global::A.a.E();
            this.ToolStripButton_Open.ImageTransparentColor = Color.Magenta;
            this.ToolStripButton_Open.Name = ka.lp.bG();
            this.ToolStripButton_Open.Size = new Size(23, 22);
            this.ToolStripButton_Open.ToolTipText = ka.lp.bg();
            this.ToolStripButton_Open.Click += new EventHandler(this.btnOpen_Click);
            // 
            // ToolStripButton_Save
            // 
            this.ToolStripButton_Save.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.ToolStripButton_Save.Image = (Image)global::A.a.f();
            this.ToolStripButton_Save.ImageTransparentColor = Color.Magenta;
            this.ToolStripButton_Save.Name = ka.lp.bH();
            this.ToolStripButton_Save.Size = new Size(23, 22);
            this.ToolStripButton_Save.ToolTipText = ka.lp.bh();
            this.ToolStripButton_Save.Click += new EventHandler(this.btnSave_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.AutoSize = false;
            this.toolStripSeparator2.Name = ka.lp.bI();
            this.toolStripSeparator2.Size = new Size(10, 25);
            // 
            // ToolStripButton_PropertyLoad
            // 
            this.ToolStripButton_PropertyLoad.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.ToolStripButton_PropertyLoad.Image = (Image)global::A.a.d();
            this.ToolStripButton_PropertyLoad.ImageTransparentColor = Color.Magenta;
            this.ToolStripButton_PropertyLoad.Name = ka.lp.bi();
            this.ToolStripButton_PropertyLoad.Size = new Size(23, 22);
            this.ToolStripButton_PropertyLoad.ToolTipText = ka.lp.bJ();
            this.ToolStripButton_PropertyLoad.Click += new EventHandler(this.btnPropertyLoad_Click);
            // 
            // OpenFileDialog
            // 
            this.OpenFileDialog.FileName = ka.lp.U();
            // 
            // Btn_Resume
            // 
            this.Btn_Resume.FlatStyle = FlatStyle.Popup;
            this.Btn_Resume.Image = (Image)global::A.a.G();
            this.Btn_Resume.Location = new Point(351, 89);
            this.Btn_Resume.Name = ka.lp.bj();
            this.Btn_Resume.Size = new Size(91, 25);
            this.Btn_Resume.TabIndex = 29;
            this.Btn_Resume.Text = ka.lp.bK();
            this.Btn_Resume.TextAlign = ContentAlignment.MiddleRight;
            this.Btn_Resume.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.Btn_Resume.UseVisualStyleBackColor = true;
            this.Btn_Resume.Click += new EventHandler(this.Btn_Resume_Click);
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new SizeF(7F, 18F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(461, 508);
            this.Controls.Add(this.Btn_Resume);
            this.Controls.Add(this.toolStrip_Main);
            this.Controls.Add(this.Btn_Close);
            this.Controls.Add(this.Btn_Convert);
            this.Controls.Add(this.GroupBox_SystemList);
            this.Controls.Add(this.Txt_ProjectName);
            this.Controls.Add(this.Label_ProjectName);
            this.Controls.Add(this.menuStrip_Main);
            this.Font = new Font(ka.lp.k(), 9F, FontStyle.Regular, GraphicsUnit.Point, (byte)128);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MainMenuStrip = this.menuStrip_Main;
            this.Margin = new Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.Name = ka.lp.bk();
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = ka.lp.bL();
            this.FormClosed += new FormClosedEventHandler(this.MainFormOnClosed);
            this.menuStrip_Main.ResumeLayout(false);
            this.menuStrip_Main.PerformLayout();
            ((ISupportInitialize)this.dataGridView_SystemList).EndInit();
            this.GroupBox_SystemList.ResumeLayout(false);
            this.GroupBox_SystemList.PerformLayout();
            this.toolStrip_Main.ResumeLayout(false);
            this.toolStrip_Main.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
