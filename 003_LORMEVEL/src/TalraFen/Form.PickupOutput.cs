/*
 * Lets the user edit a PickupOutputConfig: a date range, a comma-separated list of integer IDs,
 * two flags and a file span of day, month, year or all. On Load, ShowConfig copies the config into
 * the controls. The output button runs ApplyConfig, which checks the inputs and writes them back
 * into the same config object, then asks for a folder and closes with DialogResult.OK. The day
 * span is switched off whenever the PickupConfig's largest pickup time span exceeds 24 * 3600. The
 * three date buttons only move values between the two pickers.
 */
namespace TalraFen {
    using LORMEVEL;
    using LORMEVEL.Pickup;
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    
    public class FormPickupOutput : Form {
        /// <summary>
        /// The caller's config object; ApplyConfig and cmdOutputFile_Click write into it in place,
        /// so the caller sees the edits without any return value.
        /// </summary>
        private PickupOutputConfig outputConfig;
        /// <summary>
        /// Read only through GetPickupTimeSpanMaxValue, which decides whether a one-day file span
        /// is offered.
        /// </summary>
        private PickupConfig pickupConfig;
        private System.ComponentModel.IContainer components;
        private GroupBox groupBox1;
        private Label lblEnd;
        private Label lblObjectIDListNote;
        private TextBox txtObjectIDList;
        private Label lblObjectIDList;
        private DateTimePicker dtpEnd;
        private Label lblStart;
        private DateTimePicker dtpStart;
        private Button cmdCancel;
        private Button cmdOutputFile;
        private RadioButton rdFileSpanYear;
        private RadioButton rdFileSpanMonth;
        private RadioButton rdFileSpanDay;
        private Label lblFileSpan;
        private Button cmdEndToStart;
        private Button cmdStartToEnd;
        private Button cmdSwap;
        private CheckBox chkIsCreateHeader;
        private RadioButton rdFileSpanAll;
        private GroupBox groupBox2;
        private CheckBox chkValidateProjectUniqueCode;
        private Global appGlobal = Global.Instance;
        
        public FormPickupOutput() {
            this.InitializeComponent();
        }
        
        /// <summary>
        /// Chains to the parameterless constructor so the controls exist before the two references
        /// are stored.
        /// </summary>
        public FormPickupOutput(PickupConfig pickup, PickupOutputConfig output_config) : 
                this() {
            this.pickupConfig = pickup;
            this.outputConfig = output_config;
        }
        
        private void FormPickupOutput_Load(object sender, EventArgs e) {
            this.ShowConfig();
        }
        
        private void ShowConfig() {
            this.dtpStart.Value = this.outputConfig.Start;
            this.dtpEnd.Value = this.outputConfig.End;
            this.txtObjectIDList.Text = this.outputConfig.AttrText;
            this.chkIsCreateHeader.Checked = this.outputConfig.NeedsMethodHeader;
            this.chkValidateProjectUniqueCode.Checked = this.outputConfig.NeedsProjectUniqueCodeDoubleCheck;
            this.rdFileSpanDay.Checked = false;
            this.rdFileSpanMonth.Checked = false;
            this.rdFileSpanYear.Checked = false;
            // 24 * 3600 is 86400, a day counted in seconds; if the largest pickup span is longer,
            // a file per day is not offered.
            if ((this.pickupConfig.GetPickupTimeSpanMaxValue() > (24 * 3600))) {
                this.rdFileSpanDay.Enabled = false;
            }
            // A stored Day span is shown as Month when day is not allowed. With a maximum of
            // 172800, which is more than 86400, rdFileSpanMonth is checked instead, and
            // ApplyConfig will later store Month.
            switch (this.outputConfig.FileSpan) {
                case PickupOutputFileSpan.Day:
                    if ((this.pickupConfig.GetPickupTimeSpanMaxValue() > (24 * 3600))) {
                        this.rdFileSpanMonth.Checked = true;
                    }
                    else {
                        this.rdFileSpanDay.Checked = true;
                    }
                    break;
                case PickupOutputFileSpan.Month:
                    this.rdFileSpanMonth.Checked = true;
                    break;
                case PickupOutputFileSpan.Year:
                    this.rdFileSpanYear.Checked = true;
                    break;
                case PickupOutputFileSpan.All:
                    this.rdFileSpanAll.Checked = true;
                    break;
            }
        }
        
        /// <summary>
        /// Returns -1 after showing an error and focusing the offending control, or 0 after copying
        /// every control into outputConfig; nothing is written unless both checks pass.
        /// </summary>
        private int ApplyConfig() {
            // The message is built from the two pickers' Tag values set in InitializeComponent, so
            // those Tags must stay non-null.
            if ((this.dtpEnd.Value < this.dtpStart.Value)) {
                Arch.Helper.ShowMessageError(((this.dtpEnd.Tag.ToString() + jy.lp.CY()) 
                                + (this.dtpStart.Tag.ToString() + jy.lp.Cy())));
                this.dtpEnd.Focus();
                return -1;
            }
            // Each comma-separated part must parse as an int. "12,34" passes, while "12,,34" or a
            // trailing comma gives an empty part that fails TryParse, and the whole text is then
            // selected for correction.
            if ((this.txtObjectIDList.Text.Trim() != jy.lp.Y())) {
                string[] parts = this.txtObjectIDList.Text.Split(',');
                int test;
                foreach (string part in parts) {
                    if (!int.TryParse(part, out test)) {
                        Arch.Helper.ShowMessageError((this.txtObjectIDList.Tag.ToString() + jy.lp.CZ()));
                        this.txtObjectIDList.Focus();
                        this.txtObjectIDList.SelectAll();
                        return -1;
                    }
                }
            }
            // Each picker value is formatted with jy.lp.Cz() as the format string and parsed back,
            // so the stored Start and End keep only what that format writes.
            this.outputConfig.Start = System.DateTime.Parse(this.dtpStart.Value.ToString(jy.lp.Cz()));
            this.outputConfig.End = System.DateTime.Parse(this.dtpEnd.Value.ToString(jy.lp.Cz()));
            this.outputConfig.AttrText = this.txtObjectIDList.Text;
            this.outputConfig.NeedsMethodHeader = this.chkIsCreateHeader.Checked;
            this.outputConfig.NeedsProjectUniqueCodeDoubleCheck = this.chkValidateProjectUniqueCode.Checked;
            // The four radios share groupBox1, so at most one is checked; if none is, FileSpan
            // keeps its earlier value.
            if (this.rdFileSpanDay.Checked) {
                this.outputConfig.FileSpan = PickupOutputFileSpan.Day;
            }
            if (this.rdFileSpanMonth.Checked) {
                this.outputConfig.FileSpan = PickupOutputFileSpan.Month;
            }
            if (this.rdFileSpanYear.Checked) {
                this.outputConfig.FileSpan = PickupOutputFileSpan.Year;
            }
            if (this.rdFileSpanAll.Checked) {
                this.outputConfig.FileSpan = PickupOutputFileSpan.All;
            }
            return 0;
        }
        
        /// <summary>
        /// ApplyConfig runs before the folder dialog, so cancelling the folder choice still leaves
        /// the checked values in outputConfig while the form stays open.
        /// </summary>
        private void cmdOutputFile_Click(object sender, EventArgs e) {
            if ((this.ApplyConfig() < 0)) {
                return;
            }
            FolderBrowserDialog FolderDialog = new FolderBrowserDialog();
            // A null or empty OutputDir starts the dialog at ProjectConfig.NameDir, and that
            // default is also stored back into the config.
            if (string.IsNullOrEmpty(this.outputConfig.OutputDir)) {
                this.outputConfig.OutputDir = LORMEVEL.ProjectConfig.NameDir;
            }
            FolderDialog.SelectedPath = this.outputConfig.OutputDir;
            if ((FolderDialog.ShowDialog() == DialogResult.Cancel)) {
                return;
            }
            this.outputConfig.OutputDir = FolderDialog.SelectedPath;
            // This is the only place the form reports success; cmdCancel_Click just closes.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
        
        private void cmdCancel_Click(object sender, EventArgs e) {
            this.Close();
        }
        
        /// <summary>
        /// Lets through digits 0 to 9 (codes 48 to 57), the comma (44) and backspace (8), and marks
        /// any other typed character as handled so it is dropped. Text set another way, such as the
        /// stored AttrText, is not filtered, so ApplyConfig still parses it.
        /// </summary>
        private void txtObjectIDList_KeyPress(object sender, KeyPressEventArgs e) {
            if (((e.KeyChar < 48) 
                        || (57 < e.KeyChar))) {
                if ((e.KeyChar == 44)) {
                    return;
                }
                if ((e.KeyChar == 8)) {
                    return;
                }
                e.Handled = true;
            }
        }
        
        private void cmdStartToEnd_Click(object sender, EventArgs e) {
            this.dtpEnd.Value = this.dtpStart.Value;
        }
        
        private void cmdEndToStart_Click(object sender, EventArgs e) {
            this.dtpStart.Value = this.dtpEnd.Value;
        }
        
        /// <summary>
        /// Both values are read before either is written; assigning the start picker first without
        /// the copy would lose its old value.
        /// </summary>
        private void cmdSwap_Click(object sender, EventArgs e) {
            System.DateTime Start = this.dtpStart.Value;
            System.DateTime End = this.dtpEnd.Value;
            this.dtpStart.Value = End;
            this.dtpEnd.Value = Start;
        }
        
        protected override void Dispose(bool disposing) {
            if ((disposing && (null != this.components))) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        /// <summary>
        /// Creates and lays out the controls. It sets the Tag texts that ApplyConfig uses in its
        /// error messages, hooks the button, key press and Load handlers, and places all four span
        /// radios in groupBox1, which makes them exclusive.
        /// </summary>
        private void InitializeComponent() {
            this.groupBox1 = new GroupBox();
            this.rdFileSpanAll = new RadioButton();
            this.chkIsCreateHeader = new CheckBox();
            this.cmdSwap = new Button();
            this.cmdStartToEnd = new Button();
            this.cmdEndToStart = new Button();
            this.rdFileSpanYear = new RadioButton();
            this.rdFileSpanMonth = new RadioButton();
            this.rdFileSpanDay = new RadioButton();
            this.lblObjectIDListNote = new Label();
            this.txtObjectIDList = new TextBox();
            this.dtpEnd = new DateTimePicker();
            this.dtpStart = new DateTimePicker();
            this.lblFileSpan = new Label();
            this.lblEnd = new Label();
            this.lblObjectIDList = new Label();
            this.lblStart = new Label();
            this.cmdCancel = new Button();
            this.cmdOutputFile = new Button();
            this.groupBox2 = new GroupBox();
            this.chkValidateProjectUniqueCode = new CheckBox();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = (((AnchorStyles.Top | AnchorStyles.Bottom)
                        | AnchorStyles.Left)
                        | AnchorStyles.Right);
            this.groupBox1.Controls.Add(this.groupBox2);
            this.groupBox1.Controls.Add(this.rdFileSpanAll);
            this.groupBox1.Controls.Add(this.chkIsCreateHeader);
            this.groupBox1.Controls.Add(this.cmdSwap);
            this.groupBox1.Controls.Add(this.cmdStartToEnd);
            this.groupBox1.Controls.Add(this.cmdEndToStart);
            this.groupBox1.Controls.Add(this.rdFileSpanYear);
            this.groupBox1.Controls.Add(this.rdFileSpanMonth);
            this.groupBox1.Controls.Add(this.rdFileSpanDay);
            this.groupBox1.Controls.Add(this.lblObjectIDListNote);
            this.groupBox1.Controls.Add(this.txtObjectIDList);
            this.groupBox1.Controls.Add(this.dtpEnd);
            this.groupBox1.Controls.Add(this.dtpStart);
            this.groupBox1.Controls.Add(this.lblFileSpan);
            this.groupBox1.Controls.Add(this.lblEnd);
            this.groupBox1.Controls.Add(this.lblObjectIDList);
            this.groupBox1.Controls.Add(this.lblStart);
            this.groupBox1.Location = new System.Drawing.Point(27, 23);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox1.Name = jy.lp.Cj();
            this.groupBox1.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox1.Size = new System.Drawing.Size(505, 328);
            this.groupBox1.TabIndex = 30;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = jy.lp.cA();
            // 
            // rdFileSpanAll
            // 
            this.rdFileSpanAll.AutoSize = true;
            this.rdFileSpanAll.Location = new System.Drawing.Point(99, 291);
            this.rdFileSpanAll.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rdFileSpanAll.Name = jy.lp.ca();
            this.rdFileSpanAll.Size = new System.Drawing.Size(110, 22);
            this.rdFileSpanAll.TabIndex = 37;
            this.rdFileSpanAll.TabStop = true;
            this.rdFileSpanAll.Text = jy.lp.cB();
            this.rdFileSpanAll.UseVisualStyleBackColor = true;
            // 
            // chkIsCreateHeader
            // 
            this.chkIsCreateHeader.AutoSize = true;
            this.chkIsCreateHeader.Location = new System.Drawing.Point(88, 141);
            this.chkIsCreateHeader.Name = jy.lp.cb();
            this.chkIsCreateHeader.Size = new System.Drawing.Size(243, 22);
            this.chkIsCreateHeader.TabIndex = 36;
            this.chkIsCreateHeader.Text = jy.lp.cC();
            this.chkIsCreateHeader.UseVisualStyleBackColor = true;
            // 
            // cmdSwap
            // 
            this.cmdSwap.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cmdSwap.Image = global::TalraFen.Properties.Resources.SwapIcon;
            this.cmdSwap.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.cmdSwap.Location = new System.Drawing.Point(136, 68);
            this.cmdSwap.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmdSwap.Name = jy.lp.cc();
            this.cmdSwap.Size = new System.Drawing.Size(27, 25);
            this.cmdSwap.TabIndex = 2;
            this.cmdSwap.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cmdSwap.UseVisualStyleBackColor = true;
            this.cmdSwap.Click += new System.EventHandler(this.cmdSwap_Click);
            // 
            // cmdStartToEnd
            // 
            this.cmdStartToEnd.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cmdStartToEnd.Image = global::TalraFen.Properties.Resources.StartToEndIcon;
            this.cmdStartToEnd.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.cmdStartToEnd.Location = new System.Drawing.Point(228, 43);
            this.cmdStartToEnd.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmdStartToEnd.Name = jy.lp.cD();
            this.cmdStartToEnd.Size = new System.Drawing.Size(27, 24);
            this.cmdStartToEnd.TabIndex = 1;
            this.cmdStartToEnd.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cmdStartToEnd.UseVisualStyleBackColor = true;
            this.cmdStartToEnd.Click += new System.EventHandler(this.cmdStartToEnd_Click);
            // 
            // cmdEndToStart
            // 
            this.cmdEndToStart.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cmdEndToStart.Image = global::TalraFen.Properties.Resources.EndToStartIcon;
            this.cmdEndToStart.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.cmdEndToStart.Location = new System.Drawing.Point(228, 95);
            this.cmdEndToStart.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmdEndToStart.Name = jy.lp.cd();
            this.cmdEndToStart.Size = new System.Drawing.Size(27, 26);
            this.cmdEndToStart.TabIndex = 4;
            this.cmdEndToStart.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cmdEndToStart.UseVisualStyleBackColor = true;
            this.cmdEndToStart.Click += new System.EventHandler(this.cmdEndToStart_Click);
            // 
            // rdFileSpanYear
            // 
            this.rdFileSpanYear.AutoSize = true;
            this.rdFileSpanYear.Location = new System.Drawing.Point(99, 265);
            this.rdFileSpanYear.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rdFileSpanYear.Name = jy.lp.cE();
            this.rdFileSpanYear.Size = new System.Drawing.Size(74, 22);
            this.rdFileSpanYear.TabIndex = 8;
            this.rdFileSpanYear.TabStop = true;
            this.rdFileSpanYear.Text = jy.lp.ce();
            this.rdFileSpanYear.UseVisualStyleBackColor = true;
            // 
            // rdFileSpanMonth
            // 
            this.rdFileSpanMonth.AutoSize = true;
            this.rdFileSpanMonth.Location = new System.Drawing.Point(99, 239);
            this.rdFileSpanMonth.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rdFileSpanMonth.Name = jy.lp.cF();
            this.rdFileSpanMonth.Size = new System.Drawing.Size(86, 22);
            this.rdFileSpanMonth.TabIndex = 7;
            this.rdFileSpanMonth.TabStop = true;
            this.rdFileSpanMonth.Text = jy.lp.cf();
            this.rdFileSpanMonth.UseVisualStyleBackColor = true;
            // 
            // rdFileSpanDay
            // 
            this.rdFileSpanDay.AutoSize = true;
            this.rdFileSpanDay.Location = new System.Drawing.Point(99, 213);
            this.rdFileSpanDay.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rdFileSpanDay.Name = jy.lp.cG();
            this.rdFileSpanDay.Size = new System.Drawing.Size(74, 22);
            this.rdFileSpanDay.TabIndex = 6;
            this.rdFileSpanDay.TabStop = true;
            this.rdFileSpanDay.Text = jy.lp.cg();
            this.rdFileSpanDay.UseVisualStyleBackColor = true;
            // 
            // lblObjectIDListNote
            // 
            this.lblObjectIDListNote.Location = new System.Drawing.Point(327, 170);
            this.lblObjectIDListNote.Name = jy.lp.cH();
            this.lblObjectIDListNote.Size = new System.Drawing.Size(145, 54);
            this.lblObjectIDListNote.TabIndex = 33;
            this.lblObjectIDListNote.Text = jy.lp.ch();
            // 
            // txtObjectIDList
            // 
            this.txtObjectIDList.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtObjectIDList.Location = new System.Drawing.Point(88, 170);
            this.txtObjectIDList.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtObjectIDList.MaxLength = 8;
            this.txtObjectIDList.Name = jy.lp.cI();
            this.txtObjectIDList.Size = new System.Drawing.Size(233, 25);
            this.txtObjectIDList.TabIndex = 5;
            this.txtObjectIDList.Tag = jy.lp.ci();
            this.txtObjectIDList.Text = jy.lp.cJ();
            this.txtObjectIDList.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtObjectIDList_KeyPress);
            // 
            // dtpEnd
            // 
            this.dtpEnd.Font = new System.Drawing.Font(jy.lp.aU(), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.dtpEnd.Location = new System.Drawing.Point(88, 94);
            this.dtpEnd.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dtpEnd.Name = jy.lp.cj();
            this.dtpEnd.Size = new System.Drawing.Size(134, 25);
            this.dtpEnd.TabIndex = 3;
            this.dtpEnd.Tag = jy.lp.cK();
            // 
            // dtpStart
            // 
            this.dtpStart.Font = new System.Drawing.Font(jy.lp.aU(), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.dtpStart.Location = new System.Drawing.Point(88, 42);
            this.dtpStart.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dtpStart.Name = jy.lp.ck();
            this.dtpStart.Size = new System.Drawing.Size(134, 25);
            this.dtpStart.TabIndex = 0;
            this.dtpStart.Tag = jy.lp.cL();
            // 
            // lblFileSpan
            // 
            this.lblFileSpan.AutoSize = true;
            this.lblFileSpan.Location = new System.Drawing.Point(23, 215);
            this.lblFileSpan.Name = jy.lp.bQ();
            this.lblFileSpan.Size = new System.Drawing.Size(68, 18);
            this.lblFileSpan.TabIndex = 35;
            this.lblFileSpan.Text = jy.lp.cl();
            // 
            // lblEnd
            // 
            this.lblEnd.AutoSize = true;
            this.lblEnd.Location = new System.Drawing.Point(23, 97);
            this.lblEnd.Name = jy.lp.aS();
            this.lblEnd.Size = new System.Drawing.Size(68, 18);
            this.lblEnd.TabIndex = 34;
            this.lblEnd.Text = jy.lp.cM();
            // 
            // lblObjectIDList
            // 
            this.lblObjectIDList.AutoSize = true;
            this.lblObjectIDList.Location = new System.Drawing.Point(23, 173);
            this.lblObjectIDList.Name = jy.lp.cm();
            this.lblObjectIDList.Size = new System.Drawing.Size(68, 18);
            this.lblObjectIDList.TabIndex = 32;
            this.lblObjectIDList.Text = jy.lp.cN();
            // 
            // lblStart
            // 
            this.lblStart.AutoSize = true;
            this.lblStart.Location = new System.Drawing.Point(23, 45);
            this.lblStart.Name = jy.lp.aT();
            this.lblStart.Size = new System.Drawing.Size(68, 18);
            this.lblStart.TabIndex = 29;
            this.lblStart.Text = jy.lp.cn();
            // 
            // cmdCancel
            // 
            this.cmdCancel.Anchor = ((AnchorStyles.Bottom | AnchorStyles.Right));
            this.cmdCancel.Location = new System.Drawing.Point(405, 361);
            this.cmdCancel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmdCancel.Name = jy.lp.cO();
            this.cmdCancel.Size = new System.Drawing.Size(127, 32);
            this.cmdCancel.TabIndex = 1;
            this.cmdCancel.Text = jy.lp.Bj();
            this.cmdCancel.UseVisualStyleBackColor = true;
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // cmdOutputFile
            // 
            this.cmdOutputFile.Anchor = ((AnchorStyles.Bottom | AnchorStyles.Right));
            this.cmdOutputFile.Location = new System.Drawing.Point(265, 361);
            this.cmdOutputFile.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmdOutputFile.Name = jy.lp.co();
            this.cmdOutputFile.Size = new System.Drawing.Size(127, 32);
            this.cmdOutputFile.TabIndex = 0;
            this.cmdOutputFile.Text = jy.lp.cP();
            this.cmdOutputFile.UseVisualStyleBackColor = true;
            this.cmdOutputFile.Click += new System.EventHandler(this.cmdOutputFile_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.chkValidateProjectUniqueCode);
            this.groupBox2.Location = new System.Drawing.Point(256, 214);
            this.groupBox2.Name = jy.lp.cp();
            this.groupBox2.Size = new System.Drawing.Size(233, 58);
            this.groupBox2.TabIndex = 38;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = jy.lp.H();
            // 
            // chkValidateProjectUniqueCode
            // 
            this.chkValidateProjectUniqueCode.AutoSize = true;
            this.chkValidateProjectUniqueCode.Location = new System.Drawing.Point(20, 25);
            this.chkValidateProjectUniqueCode.Name = jy.lp.cQ();
            this.chkValidateProjectUniqueCode.Size = new System.Drawing.Size(123, 22);
            this.chkValidateProjectUniqueCode.TabIndex = 0;
            this.chkValidateProjectUniqueCode.Text = jy.lp.cq();
            this.chkValidateProjectUniqueCode.UseVisualStyleBackColor = true;
            // 
            // FormPickupOutput
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(556, 406);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.cmdOutputFile);
            this.Controls.Add(this.groupBox1);
            this.Font = new System.Drawing.Font(jy.lp.aU(), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = jy.lp.cR();
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = jy.lp.cr();
            this.Load += new System.EventHandler(this.FormPickupOutput_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
