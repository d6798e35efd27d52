using System;
using System.Drawing;
using System.Windows.Forms;
using LORMEVEL.Properties;

namespace LORMEVEL
{
    partial class FormSystemProperty
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSystemProperty));
            System.Windows.Forms.DataGridViewCellStyle alternatingCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle headerCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.labelName = new System.Windows.Forms.Label();
            this.textBoxName = new System.Windows.Forms.TextBox();
            this.groupBoxConvertFiles = new System.Windows.Forms.GroupBox();
            this.textBoxConvertFileWildcard = new System.Windows.Forms.TextBox();
            this.labelWildcard = new System.Windows.Forms.Label();
            this.buttonFileDown = new System.Windows.Forms.Button();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.buttonFileUp = new System.Windows.Forms.Button();
            this.buttonGridDown = new System.Windows.Forms.Button();
            this.buttonGridUp = new System.Windows.Forms.Button();
            this.labelFileNote2 = new System.Windows.Forms.Label();
            this.labelFileNote1 = new System.Windows.Forms.Label();
            this.buttonConvertDirRef = new System.Windows.Forms.Button();
            this.textConvertDir = new System.Windows.Forms.TextBox();
            this.radioFile = new System.Windows.Forms.RadioButton();
            this.radioFolder = new System.Windows.Forms.RadioButton();
            this.dataGridView = new System.Windows.Forms.DataGridView();
            this.columnFileName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBoxHeader = new System.Windows.Forms.GroupBox();
            this.buttonSelectHeaderUnit = new System.Windows.Forms.Button();
            this.buttonSelectHeaderName = new System.Windows.Forms.Button();
            this.labelHeaderUnitRow = new System.Windows.Forms.Label();
            this.labelHeaderNote = new System.Windows.Forms.Label();
            this.textConvertHeaderUnitColumn = new System.Windows.Forms.TextBox();
            this.textConvertHeaderUnitRow = new System.Windows.Forms.TextBox();
            this.textConvertHeaderNameColumn = new System.Windows.Forms.TextBox();
            this.textConvertHeaderNameRow = new System.Windows.Forms.TextBox();
            this.labelHeaderUnit = new System.Windows.Forms.Label();
            this.labelHeaderNameRow = new System.Windows.Forms.Label();
            this.labelHeaderName = new System.Windows.Forms.Label();
            this.labelHeaderUnitColumn = new System.Windows.Forms.Label();
            this.labelHeaderNameColumn = new System.Windows.Forms.Label();
            this.buttonOk = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.groupBoxTimeType = new System.Windows.Forms.GroupBox();
            this.comboBoxTimeType = new System.Windows.Forms.ComboBox();
            this.labelTimeType = new System.Windows.Forms.Label();
            this.comboConvertTimeStampUnit = new System.Windows.Forms.ComboBox();
            this.labelTimeStampSpan = new System.Windows.Forms.Label();
            this.groupBoxTimeStamp = new System.Windows.Forms.GroupBox();
            this.labelTimeStampNote2 = new System.Windows.Forms.Label();
            this.buttonSelectTimeStamp = new System.Windows.Forms.Button();
            this.comboConvertTimeStampValue = new System.Windows.Forms.ComboBox();
            this.labelTimeStampBlank = new System.Windows.Forms.Label();
            this.labelTimeStampNote = new System.Windows.Forms.Label();
            this.textConvertTimeStampFormat = new System.Windows.Forms.TextBox();
            this.labelTimeStampFormat = new System.Windows.Forms.Label();
            this.textConvertTimeStampColumn = new System.Windows.Forms.TextBox();
            this.textConvertTimeStampRow = new System.Windows.Forms.TextBox();
            this.labelTimeStampColumn = new System.Windows.Forms.Label();
            this.labelTimeStampRow = new System.Windows.Forms.Label();
            this.labelTimeStampPosition = new System.Windows.Forms.Label();
            this.groupBoxConvert = new System.Windows.Forms.GroupBox();
            this.groupBoxRange = new System.Windows.Forms.GroupBox();
            this.checkBoxOnlyNewData = new System.Windows.Forms.CheckBox();
            this.labelOnlyNewData = new System.Windows.Forms.Label();
            this.textBoxTimeRangeEnd = new System.Windows.Forms.TextBox();
            this.textBoxTimeRangeStart = new System.Windows.Forms.TextBox();
            this.labelRangeEnd = new System.Windows.Forms.Label();
            this.labelRangeStart = new System.Windows.Forms.Label();
            this.checkBoxTimeRange = new System.Windows.Forms.CheckBox();
            this.labelRange = new System.Windows.Forms.Label();
            this.labelRangeNote = new System.Windows.Forms.Label();
            this.groupBoxData = new System.Windows.Forms.GroupBox();
            this.buttonSelectData = new System.Windows.Forms.Button();
            this.comboRoundInvalidType = new System.Windows.Forms.ComboBox();
            this.labelRoundInvalidType = new System.Windows.Forms.Label();
            this.comboDirection = new System.Windows.Forms.ComboBox();
            this.labelDirection = new System.Windows.Forms.Label();
            this.textConvertDataColumn = new System.Windows.Forms.TextBox();
            this.textConvertDataRow = new System.Windows.Forms.TextBox();
            this.labelDataColumn = new System.Windows.Forms.Label();
            this.labelDataRow = new System.Windows.Forms.Label();
            this.labelDataPosition = new System.Windows.Forms.Label();
            this.comboBoxTool = new System.Windows.Forms.ComboBox();
            this.radioConvert = new System.Windows.Forms.RadioButton();
            this.radioTool = new System.Windows.Forms.RadioButton();
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.buttonLinkChangeSystemNameToProjectName = new System.Windows.Forms.Button();
            this.comboBoxCopy = new System.Windows.Forms.ComboBox();
            this.buttonCopy = new System.Windows.Forms.Button();
            this.groupBoxConvertFiles.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
            this.groupBoxHeader.SuspendLayout();
            this.groupBoxTimeType.SuspendLayout();
            this.groupBoxTimeStamp.SuspendLayout();
            this.groupBoxConvert.SuspendLayout();
            this.groupBoxRange.SuspendLayout();
            this.groupBoxData.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelName
            // 
            this.labelName.AutoSize = true;
            this.labelName.Location = new System.Drawing.Point(9, 17);
            this.labelName.Name = "labelName";
            this.labelName.Size = new System.Drawing.Size(80, 18);
            this.labelName.TabIndex = 2;
            this.labelName.Text = StringResources.LabelSystemName;
            // 
            // textBoxName
            // 
            this.textBoxName.Location = new System.Drawing.Point(95, 14);
            this.textBoxName.MaxLength = 32;
            this.textBoxName.Name = "textBoxName";
            this.textBoxName.Size = new System.Drawing.Size(248, 25);
            this.textBoxName.TabIndex = 0;
            this.textBoxName.Tag = StringResources.ItemName;
            this.textBoxName.Text = StringResources.DefaultSystemName;
            // 
            // groupBoxConvertFiles
            // 
            this.groupBoxConvertFiles.Controls.Add(this.textBoxConvertFileWildcard);
            this.groupBoxConvertFiles.Controls.Add(this.labelWildcard);
            this.groupBoxConvertFiles.Controls.Add(this.buttonFileDown);
            this.groupBoxConvertFiles.Controls.Add(this.buttonFileUp);
            this.groupBoxConvertFiles.Controls.Add(this.buttonGridDown);
            this.groupBoxConvertFiles.Controls.Add(this.buttonGridUp);
            this.groupBoxConvertFiles.Controls.Add(this.labelFileNote2);
            this.groupBoxConvertFiles.Controls.Add(this.labelFileNote1);
            this.groupBoxConvertFiles.Controls.Add(this.buttonConvertDirRef);
            this.groupBoxConvertFiles.Controls.Add(this.textConvertDir);
            this.groupBoxConvertFiles.Controls.Add(this.radioFile);
            this.groupBoxConvertFiles.Controls.Add(this.radioFolder);
            this.groupBoxConvertFiles.Controls.Add(this.dataGridView);
            this.groupBoxConvertFiles.Location = new System.Drawing.Point(12, 55);
            this.groupBoxConvertFiles.Name = "groupBoxConvertFiles";
            this.groupBoxConvertFiles.Size = new System.Drawing.Size(428, 622);
            this.groupBoxConvertFiles.TabIndex = 11;
            this.groupBoxConvertFiles.TabStop = false;
            this.groupBoxConvertFiles.Text = StringResources.GroupConvertFiles;
            // 
            // textBoxConvertFileWildcard
            // 
            this.textBoxConvertFileWildcard.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.textBoxConvertFileWildcard.Location = new System.Drawing.Point(209, 83);
            this.textBoxConvertFileWildcard.MaxLength = 32;
            this.textBoxConvertFileWildcard.Name = "textBoxConvertFileWildcard";
            this.textBoxConvertFileWildcard.Size = new System.Drawing.Size(162, 25);
            this.textBoxConvertFileWildcard.TabIndex = 32;
            this.textBoxConvertFileWildcard.Tag = StringResources.TagFormat;
            this.textBoxConvertFileWildcard.Text = StringResources.AllTxtSearch;
            this.textBoxConvertFileWildcard.DoubleClick += new System.EventHandler(this.textBoxConvertFileWildcard_DoubleClick);
            // 
            // labelWildcard
            // 
            this.labelWildcard.AutoSize = true;
            this.labelWildcard.Location = new System.Drawing.Point(110, 88);
            this.labelWildcard.Name = "labelWildcard";
            this.labelWildcard.Size = new System.Drawing.Size(104, 18);
            this.labelWildcard.TabIndex = 33;
            this.labelWildcard.Text = StringResources.LabelWildcard;
            // 
            // buttonFileDown
            // 
            this.buttonFileDown.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.buttonFileDown.ImageIndex = 2;
            this.buttonFileDown.ImageList = this.imageList;
            this.buttonFileDown.Location = new System.Drawing.Point(274, 143);
            this.buttonFileDown.Name = "buttonFileDown";
            this.buttonFileDown.Size = new System.Drawing.Size(70, 28);
            this.buttonFileDown.TabIndex = 31;
            this.buttonFileDown.Text = StringResources.ButtonFileDown;
            this.buttonFileDown.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonFileDown.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonFileDown.UseVisualStyleBackColor = true;
            this.buttonFileDown.Click += new System.EventHandler(this.buttonFileDown_Click);
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, StringResources.ImageKey0);
            this.imageList.Images.SetKeyName(1, StringResources.ImageKey1);
            this.imageList.Images.SetKeyName(2, StringResources.ImageKey2);
            this.imageList.Images.SetKeyName(3, StringResources.ImageKey3);
            this.imageList.Images.SetKeyName(4, StringResources.ImageKey4);
            this.imageList.Images.SetKeyName(5, StringResources.ImageKey5);
            // 
            // buttonFileUp
            // 
            this.buttonFileUp.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.buttonFileUp.ImageIndex = 3;
            this.buttonFileUp.ImageList = this.imageList;
            this.buttonFileUp.Location = new System.Drawing.Point(198, 143);
            this.buttonFileUp.Name = "buttonFileUp";
            this.buttonFileUp.Size = new System.Drawing.Size(70, 28);
            this.buttonFileUp.TabIndex = 30;
            this.buttonFileUp.Text = StringResources.ButtonFileUp;
            this.buttonFileUp.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonFileUp.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonFileUp.UseVisualStyleBackColor = true;
            this.buttonFileUp.Click += new System.EventHandler(this.buttonFileUp_Click);
            // 
            // buttonGridDown
            // 
            this.buttonGridDown.AutoSize = true;
            this.buttonGridDown.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.buttonGridDown.ImageIndex = 4;
            this.buttonGridDown.ImageList = this.imageList;
            this.buttonGridDown.Location = new System.Drawing.Point(350, 143);
            this.buttonGridDown.Name = "buttonGridDown";
            this.buttonGridDown.Size = new System.Drawing.Size(62, 28);
            this.buttonGridDown.TabIndex = 29;
            this.buttonGridDown.Text = StringResources.ButtonSortDescending;
            this.buttonGridDown.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonGridDown.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonGridDown.UseVisualStyleBackColor = true;
            this.buttonGridDown.Click += new System.EventHandler(this.buttonGridDown_Click);
            // 
            // buttonGridUp
            // 
            this.buttonGridUp.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.buttonGridUp.ImageIndex = 5;
            this.buttonGridUp.ImageList = this.imageList;
            this.buttonGridUp.Location = new System.Drawing.Point(130, 143);
            this.buttonGridUp.Name = "buttonGridUp";
            this.buttonGridUp.Size = new System.Drawing.Size(62, 28);
            this.buttonGridUp.TabIndex = 28;
            this.buttonGridUp.Text = StringResources.ButtonSortAscending;
            this.buttonGridUp.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonGridUp.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonGridUp.UseVisualStyleBackColor = true;
            this.buttonGridUp.Click += new System.EventHandler(this.buttonGridUp_Click);
            // 
            // labelFileNote2
            // 
            this.labelFileNote2.AutoSize = true;
            this.labelFileNote2.Location = new System.Drawing.Point(33, 586);
            this.labelFileNote2.Name = "labelFileNote2";
            this.labelFileNote2.Size = new System.Drawing.Size(286, 18);
            this.labelFileNote2.TabIndex = 27;
            this.labelFileNote2.Text = StringResources.LabelFileNote2;
            // 
            // labelFileNote1
            // 
            this.labelFileNote1.AutoSize = true;
            this.labelFileNote1.Location = new System.Drawing.Point(33, 568);
            this.labelFileNote1.Name = "labelFileNote1";
            this.labelFileNote1.Size = new System.Drawing.Size(254, 18);
            this.labelFileNote1.TabIndex = 25;
            this.labelFileNote1.Text = StringResources.LabelFileNote1;
            // 
            // buttonConvertDirRef
            // 
            this.buttonConvertDirRef.Location = new System.Drawing.Point(377, 51);
            this.buttonConvertDirRef.Name = "buttonConvertDirRef";
            this.buttonConvertDirRef.Size = new System.Drawing.Size(35, 27);
            this.buttonConvertDirRef.TabIndex = 3;
            this.buttonConvertDirRef.Text = StringResources.ButtonReference;
            this.buttonConvertDirRef.UseVisualStyleBackColor = true;
            this.buttonConvertDirRef.Click += new System.EventHandler(this.buttonConvertDirRef_Click);
            // 
            // textConvertDir
            // 
            this.textConvertDir.Location = new System.Drawing.Point(36, 52);
            this.textConvertDir.Name = "textConvertDir";
            this.textConvertDir.Size = new System.Drawing.Size(335, 25);
            this.textConvertDir.TabIndex = 2;
            this.textConvertDir.DoubleClick += new System.EventHandler(this.textConvertDir_DoubleClick);
            // 
            // radioFile
            // 
            this.radioFile.AutoSize = true;
            this.radioFile.Location = new System.Drawing.Point(15, 138);
            this.radioFile.Name = "radioFile";
            this.radioFile.Size = new System.Drawing.Size(110, 22);
            this.radioFile.TabIndex = 4;
            this.radioFile.Text = StringResources.RadioFile;
            this.radioFile.UseVisualStyleBackColor = true;
            this.radioFile.Click += new System.EventHandler(this.radioFile_Click);
            // 
            // radioFolder
            // 
            this.radioFolder.AutoSize = true;
            this.radioFolder.Checked = true;
            this.radioFolder.Location = new System.Drawing.Point(15, 24);
            this.radioFolder.Name = "radioFolder";
            this.radioFolder.Size = new System.Drawing.Size(110, 22);
            this.radioFolder.TabIndex = 1;
            this.radioFolder.TabStop = true;
            this.radioFolder.Text = StringResources.RadioFolder;
            this.radioFolder.UseVisualStyleBackColor = true;
            this.radioFolder.Click += new System.EventHandler(this.radioFolder_Click);
            // 
            // dataGridView
            // 
            this.dataGridView.AllowUserToAddRows = false;
            this.dataGridView.AllowUserToDeleteRows = false;
            this.dataGridView.AllowUserToResizeColumns = false;
            this.dataGridView.AllowUserToResizeRows = false;
            alternatingCellStyle.BackColor = System.Drawing.Color.Azure;
            this.dataGridView.AlternatingRowsDefaultCellStyle = alternatingCellStyle;
            this.dataGridView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            headerCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            headerCellStyle.BackColor = System.Drawing.SystemColors.Control;
            headerCellStyle.Font = new System.Drawing.Font(StringResources.DefaultFontName, 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            headerCellStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            headerCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            headerCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            headerCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView.ColumnHeadersDefaultCellStyle = headerCellStyle;
            this.dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridView.ColumnHeadersVisible = false;
            this.dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.columnFileName});
            this.dataGridView.Location = new System.Drawing.Point(36, 177);
            this.dataGridView.MultiSelect = false;
            this.dataGridView.Name = "dataGridView";
            this.dataGridView.ReadOnly = true;
            this.dataGridView.RowHeadersVisible = false;
            this.dataGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridView.RowTemplate.Height = 21;
            this.dataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView.Size = new System.Drawing.Size(376, 388);
            this.dataGridView.TabIndex = 5;
            this.dataGridView.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_CellDoubleClick);
            this.dataGridView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dataGridView_KeyDown);
            // 
            // columnFileName
            // 
            this.columnFileName.HeaderText = StringResources.ItemName;
            this.columnFileName.Name = "columnFileName";
            this.columnFileName.ReadOnly = true;
            this.columnFileName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.columnFileName.Width = 200;
            // 
            // groupBoxHeader
            // 
            this.groupBoxHeader.Controls.Add(this.buttonSelectHeaderUnit);
            this.groupBoxHeader.Controls.Add(this.buttonSelectHeaderName);
            this.groupBoxHeader.Controls.Add(this.labelHeaderUnitRow);
            this.groupBoxHeader.Controls.Add(this.labelHeaderNote);
            this.groupBoxHeader.Controls.Add(this.textConvertHeaderUnitColumn);
            this.groupBoxHeader.Controls.Add(this.textConvertHeaderUnitRow);
            this.groupBoxHeader.Controls.Add(this.textConvertHeaderNameColumn);
            this.groupBoxHeader.Controls.Add(this.textConvertHeaderNameRow);
            this.groupBoxHeader.Controls.Add(this.labelHeaderUnit);
            this.groupBoxHeader.Controls.Add(this.labelHeaderNameRow);
            this.groupBoxHeader.Controls.Add(this.labelHeaderName);
            this.groupBoxHeader.Controls.Add(this.labelHeaderUnitColumn);
            this.groupBoxHeader.Controls.Add(this.labelHeaderNameColumn);
            this.groupBoxHeader.Location = new System.Drawing.Point(36, 116);
            this.groupBoxHeader.Name = "groupBoxHeader";
            this.groupBoxHeader.Size = new System.Drawing.Size(477, 90);
            this.groupBoxHeader.TabIndex = 12;
            this.groupBoxHeader.TabStop = false;
            this.groupBoxHeader.Text = StringResources.GroupHeader;
            // 
            // buttonSelectHeaderUnit
            // 
            this.buttonSelectHeaderUnit.Location = new System.Drawing.Point(257, 54);
            this.buttonSelectHeaderUnit.Name = "buttonSelectHeaderUnit";
            this.buttonSelectHeaderUnit.Size = new System.Drawing.Size(35, 27);
            this.buttonSelectHeaderUnit.TabIndex = 31;
            this.buttonSelectHeaderUnit.Text = StringResources.ButtonReference;
            this.buttonSelectHeaderUnit.UseVisualStyleBackColor = true;
            this.buttonSelectHeaderUnit.Click += new System.EventHandler(this.textConvertTimeStampFormat2_Click);
            // 
            // buttonSelectHeaderName
            // 
            this.buttonSelectHeaderName.Location = new System.Drawing.Point(257, 23);
            this.buttonSelectHeaderName.Name = "buttonSelectHeaderName";
            this.buttonSelectHeaderName.Size = new System.Drawing.Size(35, 27);
            this.buttonSelectHeaderName.TabIndex = 30;
            this.buttonSelectHeaderName.Text = StringResources.ButtonReference;
            this.buttonSelectHeaderName.UseVisualStyleBackColor = true;
            this.buttonSelectHeaderName.Click += new System.EventHandler(this.textConvertTimeStampFormat_Click);
            // 
            // labelHeaderUnitRow
            // 
            this.labelHeaderUnitRow.AutoSize = true;
            this.labelHeaderUnitRow.Location = new System.Drawing.Point(97, 58);
            this.labelHeaderUnitRow.Name = "labelHeaderUnitRow";
            this.labelHeaderUnitRow.Size = new System.Drawing.Size(20, 18);
            this.labelHeaderUnitRow.TabIndex = 19;
            this.labelHeaderUnitRow.Text = StringResources.LabelRow;
            // 
            // labelHeaderNote
            // 
            this.labelHeaderNote.Location = new System.Drawing.Point(294, 21);
            this.labelHeaderNote.Name = "labelHeaderNote";
            this.labelHeaderNote.Size = new System.Drawing.Size(177, 39);
            this.labelHeaderNote.TabIndex = 18;
            this.labelHeaderNote.Text = StringResources.LabelCellNote;
            // 
            // textConvertHeaderUnitColumn
            // 
            this.textConvertHeaderUnitColumn.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.textConvertHeaderUnitColumn.Location = new System.Drawing.Point(193, 55);
            this.textConvertHeaderUnitColumn.MaxLength = 8;
            this.textConvertHeaderUnitColumn.Name = "textConvertHeaderUnitColumn";
            this.textConvertHeaderUnitColumn.Size = new System.Drawing.Size(58, 25);
            this.textConvertHeaderUnitColumn.TabIndex = 12;
            this.textConvertHeaderUnitColumn.Tag = StringResources.TagHeaderUnitColumn;
            this.textConvertHeaderUnitColumn.Text = StringResources.ConvertDefaultXls_Content6;
            this.textConvertHeaderUnitColumn.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            // 
            // textConvertHeaderUnitRow
            // 
            this.textConvertHeaderUnitRow.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.textConvertHeaderUnitRow.Location = new System.Drawing.Point(117, 55);
            this.textConvertHeaderUnitRow.MaxLength = 8;
            this.textConvertHeaderUnitRow.Name = "textConvertHeaderUnitRow";
            this.textConvertHeaderUnitRow.Size = new System.Drawing.Size(58, 25);
            this.textConvertHeaderUnitRow.TabIndex = 11;
            this.textConvertHeaderUnitRow.Tag = StringResources.TagHeaderUnitRow;
            this.textConvertHeaderUnitRow.Text = StringResources.ConvertDefaultXls_Content7;
            this.textConvertHeaderUnitRow.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            // 
            // textConvertHeaderNameColumn
            // 
            this.textConvertHeaderNameColumn.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.textConvertHeaderNameColumn.Location = new System.Drawing.Point(193, 24);
            this.textConvertHeaderNameColumn.MaxLength = 8;
            this.textConvertHeaderNameColumn.Name = "textConvertHeaderNameColumn";
            this.textConvertHeaderNameColumn.Size = new System.Drawing.Size(58, 25);
            this.textConvertHeaderNameColumn.TabIndex = 10;
            this.textConvertHeaderNameColumn.Tag = StringResources.TagHeaderNameColumn;
            this.textConvertHeaderNameColumn.Text = StringResources.ConvertDefaultXls_Content6;
            this.textConvertHeaderNameColumn.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            // 
            // textConvertHeaderNameRow
            // 
            this.textConvertHeaderNameRow.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.textConvertHeaderNameRow.Location = new System.Drawing.Point(117, 24);
            this.textConvertHeaderNameRow.MaxLength = 8;
            this.textConvertHeaderNameRow.Name = "textConvertHeaderNameRow";
            this.textConvertHeaderNameRow.Size = new System.Drawing.Size(58, 25);
            this.textConvertHeaderNameRow.TabIndex = 9;
            this.textConvertHeaderNameRow.Tag = StringResources.TagHeaderNameRow;
            this.textConvertHeaderNameRow.Text = StringResources.DefaultCellIndex;
            this.textConvertHeaderNameRow.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            // 
            // labelHeaderUnit
            // 
            this.labelHeaderUnit.AutoSize = true;
            this.labelHeaderUnit.Location = new System.Drawing.Point(9, 61);
            this.labelHeaderUnit.Name = "labelHeaderUnit";
            this.labelHeaderUnit.Size = new System.Drawing.Size(92, 18);
            this.labelHeaderUnit.TabIndex = 10;
            this.labelHeaderUnit.Text = StringResources.LabelHeaderUnit;
            // 
            // labelHeaderNameRow
            // 
            this.labelHeaderNameRow.AutoSize = true;
            this.labelHeaderNameRow.Location = new System.Drawing.Point(97, 27);
            this.labelHeaderNameRow.Name = "labelHeaderNameRow";
            this.labelHeaderNameRow.Size = new System.Drawing.Size(20, 18);
            this.labelHeaderNameRow.TabIndex = 4;
            this.labelHeaderNameRow.Text = StringResources.LabelRow;
            // 
            // labelHeaderName
            // 
            this.labelHeaderName.AutoSize = true;
            this.labelHeaderName.Location = new System.Drawing.Point(9, 30);
            this.labelHeaderName.Name = "labelHeaderName";
            this.labelHeaderName.Size = new System.Drawing.Size(92, 18);
            this.labelHeaderName.TabIndex = 3;
            this.labelHeaderName.Text = StringResources.LabelHeaderName;
            // 
            // labelHeaderUnitColumn
            // 
            this.labelHeaderUnitColumn.AutoSize = true;
            this.labelHeaderUnitColumn.Location = new System.Drawing.Point(175, 58);
            this.labelHeaderUnitColumn.Name = "labelHeaderUnitColumn";
            this.labelHeaderUnitColumn.Size = new System.Drawing.Size(20, 18);
            this.labelHeaderUnitColumn.TabIndex = 20;
            this.labelHeaderUnitColumn.Text = StringResources.LabelColumn;
            // 
            // labelHeaderNameColumn
            // 
            this.labelHeaderNameColumn.AutoSize = true;
            this.labelHeaderNameColumn.Location = new System.Drawing.Point(175, 27);
            this.labelHeaderNameColumn.Name = "labelHeaderNameColumn";
            this.labelHeaderNameColumn.Size = new System.Drawing.Size(20, 18);
            this.labelHeaderNameColumn.TabIndex = 5;
            this.labelHeaderNameColumn.Text = StringResources.LabelColumn;
            // 
            // buttonOk
            // 
            this.buttonOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOk.Location = new System.Drawing.Point(753, 686);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(109, 34);
            this.buttonOk.TabIndex = 23;
            this.buttonOk.Text = StringResources.ButtonOk;
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.Location = new System.Drawing.Point(873, 686);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(109, 34);
            this.buttonCancel.TabIndex = 24;
            this.buttonCancel.Text = StringResources.ButtonCancel;
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // groupBoxTimeType
            // 
            this.groupBoxTimeType.Controls.Add(this.comboBoxTimeType);
            this.groupBoxTimeType.Controls.Add(this.labelTimeType);
            this.groupBoxTimeType.Location = new System.Drawing.Point(36, 560);
            this.groupBoxTimeType.Name = "groupBoxTimeType";
            this.groupBoxTimeType.Size = new System.Drawing.Size(477, 53);
            this.groupBoxTimeType.TabIndex = 28;
            this.groupBoxTimeType.TabStop = false;
            this.groupBoxTimeType.Text = StringResources.GroupTimeType;
            // 
            // comboBoxTimeType
            // 
            this.comboBoxTimeType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTimeType.FormattingEnabled = true;
            this.comboBoxTimeType.Items.AddRange(new object[] {
            StringResources.TimeTypeItem0,
            StringResources.TimeTypeItem1});
            this.comboBoxTimeType.Location = new System.Drawing.Point(100, 18);
            this.comboBoxTimeType.Name = "comboBoxTimeType";
            this.comboBoxTimeType.Size = new System.Drawing.Size(172, 26);
            this.comboBoxTimeType.TabIndex = 22;
            // 
            // labelTimeType
            // 
            this.labelTimeType.AutoSize = true;
            this.labelTimeType.Location = new System.Drawing.Point(9, 21);
            this.labelTimeType.Name = "labelTimeType";
            this.labelTimeType.Size = new System.Drawing.Size(92, 18);
            this.labelTimeType.TabIndex = 24;
            this.labelTimeType.Text = StringResources.LabelTimeType;
            // 
            // comboConvertTimeStampUnit
            // 
            this.comboConvertTimeStampUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboConvertTimeStampUnit.FormattingEnabled = true;
            this.comboConvertTimeStampUnit.Items.AddRange(new object[] {
            StringResources.TimeUnitItem0,
            StringResources.TimeUnitItem1,
            StringResources.TimeUnitItem2});
            this.comboConvertTimeStampUnit.Location = new System.Drawing.Point(164, 86);
            this.comboConvertTimeStampUnit.Name = "comboConvertTimeStampUnit";
            this.comboConvertTimeStampUnit.Size = new System.Drawing.Size(58, 26);
            this.comboConvertTimeStampUnit.TabIndex = 17;
            this.comboConvertTimeStampUnit.SelectedIndexChanged += new System.EventHandler(this.comboConvertTimeStampUnit_SelectedIndexChanged);
            // 
            // labelTimeStampSpan
            // 
            this.labelTimeStampSpan.AutoSize = true;
            this.labelTimeStampSpan.Location = new System.Drawing.Point(21, 89);
            this.labelTimeStampSpan.Name = "labelTimeStampSpan";
            this.labelTimeStampSpan.Size = new System.Drawing.Size(80, 18);
            this.labelTimeStampSpan.TabIndex = 22;
            this.labelTimeStampSpan.Text = StringResources.LabelTimeStampSpan;
            // 
            // groupBoxTimeStamp
            // 
            this.groupBoxTimeStamp.Controls.Add(this.labelTimeStampNote2);
            this.groupBoxTimeStamp.Controls.Add(this.buttonSelectTimeStamp);
            this.groupBoxTimeStamp.Controls.Add(this.comboConvertTimeStampValue);
            this.groupBoxTimeStamp.Controls.Add(this.comboConvertTimeStampUnit);
            this.groupBoxTimeStamp.Controls.Add(this.labelTimeStampBlank);
            this.groupBoxTimeStamp.Controls.Add(this.labelTimeStampNote);
            this.groupBoxTimeStamp.Controls.Add(this.labelTimeStampSpan);
            this.groupBoxTimeStamp.Controls.Add(this.textConvertTimeStampFormat);
            this.groupBoxTimeStamp.Controls.Add(this.labelTimeStampFormat);
            this.groupBoxTimeStamp.Controls.Add(this.textConvertTimeStampColumn);
            this.groupBoxTimeStamp.Controls.Add(this.textConvertTimeStampRow);
            this.groupBoxTimeStamp.Controls.Add(this.labelTimeStampColumn);
            this.groupBoxTimeStamp.Controls.Add(this.labelTimeStampRow);
            this.groupBoxTimeStamp.Controls.Add(this.labelTimeStampPosition);
            this.groupBoxTimeStamp.Location = new System.Drawing.Point(36, 212);
            this.groupBoxTimeStamp.Name = "groupBoxTimeStamp";
            this.groupBoxTimeStamp.Size = new System.Drawing.Size(477, 121);
            this.groupBoxTimeStamp.TabIndex = 21;
            this.groupBoxTimeStamp.TabStop = false;
            this.groupBoxTimeStamp.Text = StringResources.GroupTimeStamp;
            // 
            // labelTimeStampNote2
            // 
            this.labelTimeStampNote2.Location = new System.Drawing.Point(294, 55);
            this.labelTimeStampNote2.Name = "labelTimeStampNote2";
            this.labelTimeStampNote2.Size = new System.Drawing.Size(177, 43);
            this.labelTimeStampNote2.TabIndex = 33;
            this.labelTimeStampNote2.Text = StringResources.LabelTimeStampNote2;
            // 
            // buttonSelectTimeStamp
            // 
            this.buttonSelectTimeStamp.Location = new System.Drawing.Point(257, 23);
            this.buttonSelectTimeStamp.Name = "buttonSelectTimeStamp";
            this.buttonSelectTimeStamp.Size = new System.Drawing.Size(35, 27);
            this.buttonSelectTimeStamp.TabIndex = 32;
            this.buttonSelectTimeStamp.Text = StringResources.ButtonReference;
            this.buttonSelectTimeStamp.UseVisualStyleBackColor = true;
            this.buttonSelectTimeStamp.Click += new System.EventHandler(this.textConvertTimeStampFormat3_Click);
            // 
            // comboConvertTimeStampValue
            // 
            this.comboConvertTimeStampValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboConvertTimeStampValue.FormattingEnabled = true;
            this.comboConvertTimeStampValue.Items.AddRange(new object[] {
            StringResources.ConvertDefaultXls_Content4,
            StringResources.ConvertDefaultXls_Content6,
            StringResources.TimeValueItem2,
            StringResources.TimeValueItem3,
            StringResources.TimeValueItem4,
            StringResources.TimeValueItem5,
            StringResources.TimeValueItem6});
            this.comboConvertTimeStampValue.Location = new System.Drawing.Point(100, 86);
            this.comboConvertTimeStampValue.Name = "comboConvertTimeStampValue";
            this.comboConvertTimeStampValue.Size = new System.Drawing.Size(58, 26);
            this.comboConvertTimeStampValue.TabIndex = 16;
            this.comboConvertTimeStampValue.SelectedIndexChanged += new System.EventHandler(this.comboConvertTimeStampValue_SelectedIndexChanged);
            // 
            // labelTimeStampBlank
            // 
            this.labelTimeStampBlank.AutoSize = true;
            this.labelTimeStampBlank.Location = new System.Drawing.Point(12, 132);
            this.labelTimeStampBlank.Name = "labelTimeStampBlank";
            this.labelTimeStampBlank.Size = new System.Drawing.Size(0, 18);
            this.labelTimeStampBlank.TabIndex = 24;
            // 
            // labelTimeStampNote
            // 
            this.labelTimeStampNote.Location = new System.Drawing.Point(294, 21);
            this.labelTimeStampNote.Name = "labelTimeStampNote";
            this.labelTimeStampNote.Size = new System.Drawing.Size(177, 43);
            this.labelTimeStampNote.TabIndex = 23;
            this.labelTimeStampNote.Text = StringResources.LabelCellNote;
            // 
            // textConvertTimeStampFormat
            // 
            this.textConvertTimeStampFormat.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.textConvertTimeStampFormat.Location = new System.Drawing.Point(100, 55);
            this.textConvertTimeStampFormat.MaxLength = 32;
            this.textConvertTimeStampFormat.Name = "textConvertTimeStampFormat";
            this.textConvertTimeStampFormat.Size = new System.Drawing.Size(192, 25);
            this.textConvertTimeStampFormat.TabIndex = 15;
            this.textConvertTimeStampFormat.Tag = StringResources.TagFormat;
            this.textConvertTimeStampFormat.Text = StringResources.DefaultTimeStampFormat;
            this.textConvertTimeStampFormat.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TimeStampFormat_KeyPress);
            // 
            // labelTimeStampFormat
            // 
            this.labelTimeStampFormat.AutoSize = true;
            this.labelTimeStampFormat.Location = new System.Drawing.Point(57, 58);
            this.labelTimeStampFormat.Name = "labelTimeStampFormat";
            this.labelTimeStampFormat.Size = new System.Drawing.Size(44, 18);
            this.labelTimeStampFormat.TabIndex = 21;
            this.labelTimeStampFormat.Text = StringResources.LabelTimeStampFormat;
            // 
            // textConvertTimeStampColumn
            // 
            this.textConvertTimeStampColumn.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.textConvertTimeStampColumn.Location = new System.Drawing.Point(193, 24);
            this.textConvertTimeStampColumn.MaxLength = 8;
            this.textConvertTimeStampColumn.Name = "textConvertTimeStampColumn";
            this.textConvertTimeStampColumn.Size = new System.Drawing.Size(58, 25);
            this.textConvertTimeStampColumn.TabIndex = 14;
            this.textConvertTimeStampColumn.Tag = StringResources.TagTimeStampColumn;
            this.textConvertTimeStampColumn.Text = StringResources.DefaultCellIndex;
            this.textConvertTimeStampColumn.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            // 
            // textConvertTimeStampRow
            // 
            this.textConvertTimeStampRow.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.textConvertTimeStampRow.Location = new System.Drawing.Point(117, 24);
            this.textConvertTimeStampRow.MaxLength = 8;
            this.textConvertTimeStampRow.Name = "textConvertTimeStampRow";
            this.textConvertTimeStampRow.Size = new System.Drawing.Size(58, 25);
            this.textConvertTimeStampRow.TabIndex = 13;
            this.textConvertTimeStampRow.Tag = StringResources.TagTimeStampRow;
            this.textConvertTimeStampRow.Text = StringResources.ConvertDefaultXls_Content6;
            this.textConvertTimeStampRow.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            // 
            // labelTimeStampColumn
            // 
            this.labelTimeStampColumn.AutoSize = true;
            this.labelTimeStampColumn.Location = new System.Drawing.Point(175, 27);
            this.labelTimeStampColumn.Name = "labelTimeStampColumn";
            this.labelTimeStampColumn.Size = new System.Drawing.Size(20, 18);
            this.labelTimeStampColumn.TabIndex = 18;
            this.labelTimeStampColumn.Text = StringResources.LabelColumn;
            // 
            // labelTimeStampRow
            // 
            this.labelTimeStampRow.AutoSize = true;
            this.labelTimeStampRow.Location = new System.Drawing.Point(97, 27);
            this.labelTimeStampRow.Name = "labelTimeStampRow";
            this.labelTimeStampRow.Size = new System.Drawing.Size(20, 18);
            this.labelTimeStampRow.TabIndex = 17;
            this.labelTimeStampRow.Text = StringResources.LabelRow;
            // 
            // labelTimeStampPosition
            // 
            this.labelTimeStampPosition.AutoSize = true;
            this.labelTimeStampPosition.Location = new System.Drawing.Point(33, 26);
            this.labelTimeStampPosition.Name = "labelTimeStampPosition";
            this.labelTimeStampPosition.Size = new System.Drawing.Size(68, 18);
            this.labelTimeStampPosition.TabIndex = 16;
            this.labelTimeStampPosition.Text = StringResources.LabelPosition;
            // 
            // groupBoxConvert
            // 
            this.groupBoxConvert.Controls.Add(this.groupBoxRange);
            this.groupBoxConvert.Controls.Add(this.groupBoxTimeType);
            this.groupBoxConvert.Controls.Add(this.groupBoxData);
            this.groupBoxConvert.Controls.Add(this.comboBoxTool);
            this.groupBoxConvert.Controls.Add(this.radioConvert);
            this.groupBoxConvert.Controls.Add(this.radioTool);
            this.groupBoxConvert.Controls.Add(this.groupBoxHeader);
            this.groupBoxConvert.Controls.Add(this.groupBoxTimeStamp);
            this.groupBoxConvert.Location = new System.Drawing.Point(457, 55);
            this.groupBoxConvert.Name = "groupBoxConvert";
            this.groupBoxConvert.Size = new System.Drawing.Size(525, 622);
            this.groupBoxConvert.TabIndex = 22;
            this.groupBoxConvert.TabStop = false;
            this.groupBoxConvert.Text = StringResources.GroupConvert;
            // 
            // groupBoxRange
            // 
            this.groupBoxRange.Controls.Add(this.checkBoxOnlyNewData);
            this.groupBoxRange.Controls.Add(this.labelOnlyNewData);
            this.groupBoxRange.Controls.Add(this.textBoxTimeRangeEnd);
            this.groupBoxRange.Controls.Add(this.textBoxTimeRangeStart);
            this.groupBoxRange.Controls.Add(this.labelRangeEnd);
            this.groupBoxRange.Controls.Add(this.labelRangeStart);
            this.groupBoxRange.Controls.Add(this.checkBoxTimeRange);
            this.groupBoxRange.Controls.Add(this.labelRange);
            this.groupBoxRange.Controls.Add(this.labelRangeNote);
            this.groupBoxRange.Location = new System.Drawing.Point(36, 469);
            this.groupBoxRange.Name = "groupBoxRange";
            this.groupBoxRange.Size = new System.Drawing.Size(477, 85);
            this.groupBoxRange.TabIndex = 29;
            this.groupBoxRange.TabStop = false;
            this.groupBoxRange.Text = StringResources.GroupRange;
            // 
            // checkBoxOnlyNewData
            // 
            this.checkBoxOnlyNewData.AutoSize = true;
            this.checkBoxOnlyNewData.Location = new System.Drawing.Point(208, 53);
            this.checkBoxOnlyNewData.Name = "checkBoxOnlyNewData";
            this.checkBoxOnlyNewData.Size = new System.Drawing.Size(99, 22);
            this.checkBoxOnlyNewData.TabIndex = 32;
            this.checkBoxOnlyNewData.Text = StringResources.CheckOnlyNewData;
            this.checkBoxOnlyNewData.UseVisualStyleBackColor = true;
            // 
            // labelOnlyNewData
            // 
            this.labelOnlyNewData.AutoSize = true;
            this.labelOnlyNewData.Location = new System.Drawing.Point(144, 55);
            this.labelOnlyNewData.Name = "labelOnlyNewData";
            this.labelOnlyNewData.Size = new System.Drawing.Size(68, 18);
            this.labelOnlyNewData.TabIndex = 31;
            this.labelOnlyNewData.Text = StringResources.LabelOnlyNewData;
            // 
            // textBoxTimeRangeEnd
            // 
            this.textBoxTimeRangeEnd.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.textBoxTimeRangeEnd.Location = new System.Drawing.Point(424, 24);
            this.textBoxTimeRangeEnd.MaxLength = 8;
            this.textBoxTimeRangeEnd.Name = "textBoxTimeRangeEnd";
            this.textBoxTimeRangeEnd.Size = new System.Drawing.Size(43, 25);
            this.textBoxTimeRangeEnd.TabIndex = 27;
            this.textBoxTimeRangeEnd.Tag = StringResources.TagDataColumn;
            this.textBoxTimeRangeEnd.Text = StringResources.ConvertDefaultXls_Content4;
            this.textBoxTimeRangeEnd.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.SecondControl_KeyPress);
            // 
            // textBoxTimeRangeStart
            // 
            this.textBoxTimeRangeStart.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.textBoxTimeRangeStart.Location = new System.Drawing.Point(351, 24);
            this.textBoxTimeRangeStart.MaxLength = 8;
            this.textBoxTimeRangeStart.Name = "textBoxTimeRangeStart";
            this.textBoxTimeRangeStart.Size = new System.Drawing.Size(43, 25);
            this.textBoxTimeRangeStart.TabIndex = 26;
            this.textBoxTimeRangeStart.Tag = StringResources.TagDataRow;
            this.textBoxTimeRangeStart.Text = StringResources.ConvertDefaultXls_Content4;
            this.textBoxTimeRangeStart.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.SecondControl_KeyPress);
            // 
            // labelRangeEnd
            // 
            this.labelRangeEnd.AutoSize = true;
            this.labelRangeEnd.Location = new System.Drawing.Point(396, 28);
            this.labelRangeEnd.Name = "labelRangeEnd";
            this.labelRangeEnd.Size = new System.Drawing.Size(32, 18);
            this.labelRangeEnd.TabIndex = 29;
            this.labelRangeEnd.Text = StringResources.LabelRangeEnd;
            // 
            // labelRangeStart
            // 
            this.labelRangeStart.AutoSize = true;
            this.labelRangeStart.Location = new System.Drawing.Point(322, 27);
            this.labelRangeStart.Name = "labelRangeStart";
            this.labelRangeStart.Size = new System.Drawing.Size(32, 18);
            this.labelRangeStart.TabIndex = 28;
            this.labelRangeStart.Text = StringResources.LabelRangeStart;
            // 
            // checkBoxTimeRange
            // 
            this.checkBoxTimeRange.AutoSize = true;
            this.checkBoxTimeRange.Location = new System.Drawing.Point(208, 25);
            this.checkBoxTimeRange.Name = "checkBoxTimeRange";
            this.checkBoxTimeRange.Size = new System.Drawing.Size(111, 22);
            this.checkBoxTimeRange.TabIndex = 25;
            this.checkBoxTimeRange.Text = StringResources.CheckTimeRange;
            this.checkBoxTimeRange.UseVisualStyleBackColor = true;
            // 
            // labelRange
            // 
            this.labelRange.AutoSize = true;
            this.labelRange.Location = new System.Drawing.Point(144, 27);
            this.labelRange.Name = "labelRange";
            this.labelRange.Size = new System.Drawing.Size(68, 18);
            this.labelRange.TabIndex = 24;
            this.labelRange.Text = StringResources.LabelRange;
            // 
            // labelRangeNote
            // 
            this.labelRangeNote.Location = new System.Drawing.Point(12, 21);
            this.labelRangeNote.Name = "labelRangeNote";
            this.labelRangeNote.Size = new System.Drawing.Size(143, 61);
            this.labelRangeNote.TabIndex = 33;
            this.labelRangeNote.Text = StringResources.LabelRangeNote;
            // 
            // groupBoxData
            // 
            this.groupBoxData.Controls.Add(this.buttonSelectData);
            this.groupBoxData.Controls.Add(this.comboRoundInvalidType);
            this.groupBoxData.Controls.Add(this.labelRoundInvalidType);
            this.groupBoxData.Controls.Add(this.comboDirection);
            this.groupBoxData.Controls.Add(this.labelDirection);
            this.groupBoxData.Controls.Add(this.textConvertDataColumn);
            this.groupBoxData.Controls.Add(this.textConvertDataRow);
            this.groupBoxData.Controls.Add(this.labelDataColumn);
            this.groupBoxData.Controls.Add(this.labelDataRow);
            this.groupBoxData.Controls.Add(this.labelDataPosition);
            this.groupBoxData.Location = new System.Drawing.Point(36, 339);
            this.groupBoxData.Name = "groupBoxData";
            this.groupBoxData.Size = new System.Drawing.Size(477, 124);
            this.groupBoxData.TabIndex = 27;
            this.groupBoxData.TabStop = false;
            this.groupBoxData.Text = StringResources.GroupData;
            // 
            // buttonSelectData
            // 
            this.buttonSelectData.Location = new System.Drawing.Point(257, 23);
            this.buttonSelectData.Name = "buttonSelectData";
            this.buttonSelectData.Size = new System.Drawing.Size(35, 27);
            this.buttonSelectData.TabIndex = 33;
            this.buttonSelectData.Text = StringResources.ButtonReference;
            this.buttonSelectData.UseVisualStyleBackColor = true;
            this.buttonSelectData.Click += new System.EventHandler(this.textConvertTimeStampFormat4_Click);
            // 
            // comboRoundInvalidType
            // 
            this.comboRoundInvalidType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboRoundInvalidType.FormattingEnabled = true;
            this.comboRoundInvalidType.Items.AddRange(new object[] {
            StringResources.RoundInvalidTypeItem0,
            StringResources.RoundInvalidTypeItem1,
            StringResources.RoundInvalidTypeItem2});
            this.comboRoundInvalidType.Location = new System.Drawing.Point(100, 89);
            this.comboRoundInvalidType.Name = "comboRoundInvalidType";
            this.comboRoundInvalidType.Size = new System.Drawing.Size(122, 26);
            this.comboRoundInvalidType.TabIndex = 21;
            // 
            // labelRoundInvalidType
            // 
            this.labelRoundInvalidType.AutoSize = true;
            this.labelRoundInvalidType.Location = new System.Drawing.Point(9, 92);
            this.labelRoundInvalidType.Name = "labelRoundInvalidType";
            this.labelRoundInvalidType.Size = new System.Drawing.Size(92, 18);
            this.labelRoundInvalidType.TabIndex = 28;
            this.labelRoundInvalidType.Text = StringResources.LabelRoundInvalidType;
            // 
            // comboDirection
            // 
            this.comboDirection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboDirection.FormattingEnabled = true;
            this.comboDirection.Items.AddRange(new object[] {
            StringResources.DirectionItem0,
            StringResources.DirectionItem1});
            this.comboDirection.Location = new System.Drawing.Point(100, 57);
            this.comboDirection.Name = "comboDirection";
            this.comboDirection.Size = new System.Drawing.Size(58, 26);
            this.comboDirection.TabIndex = 20;
            // 
            // labelDirection
            // 
            this.labelDirection.AutoSize = true;
            this.labelDirection.Location = new System.Drawing.Point(21, 60);
            this.labelDirection.Name = "labelDirection";
            this.labelDirection.Size = new System.Drawing.Size(80, 18);
            this.labelDirection.TabIndex = 26;
            this.labelDirection.Text = StringResources.LabelDirection;
            // 
            // textConvertDataColumn
            // 
            this.textConvertDataColumn.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.textConvertDataColumn.Location = new System.Drawing.Point(193, 24);
            this.textConvertDataColumn.MaxLength = 8;
            this.textConvertDataColumn.Name = "textConvertDataColumn";
            this.textConvertDataColumn.Size = new System.Drawing.Size(58, 25);
            this.textConvertDataColumn.TabIndex = 19;
            this.textConvertDataColumn.Tag = StringResources.TagDataColumn;
            this.textConvertDataColumn.Text = StringResources.ConvertDefaultXls_Content4;
            this.textConvertDataColumn.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.SecondControl_KeyPress);
            // 
            // textConvertDataRow
            // 
            this.textConvertDataRow.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.textConvertDataRow.Location = new System.Drawing.Point(117, 24);
            this.textConvertDataRow.MaxLength = 8;
            this.textConvertDataRow.Name = "textConvertDataRow";
            this.textConvertDataRow.Size = new System.Drawing.Size(58, 25);
            this.textConvertDataRow.TabIndex = 18;
            this.textConvertDataRow.Tag = StringResources.TagDataRow;
            this.textConvertDataRow.Text = StringResources.ConvertDefaultXls_Content6;
            this.textConvertDataRow.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.SecondControl_KeyPress);
            // 
            // labelDataColumn
            // 
            this.labelDataColumn.AutoSize = true;
            this.labelDataColumn.Location = new System.Drawing.Point(175, 27);
            this.labelDataColumn.Name = "labelDataColumn";
            this.labelDataColumn.Size = new System.Drawing.Size(20, 18);
            this.labelDataColumn.TabIndex = 23;
            this.labelDataColumn.Text = StringResources.LabelColumn;
            // 
            // labelDataRow
            // 
            this.labelDataRow.AutoSize = true;
            this.labelDataRow.Location = new System.Drawing.Point(97, 27);
            this.labelDataRow.Name = "labelDataRow";
            this.labelDataRow.Size = new System.Drawing.Size(20, 18);
            this.labelDataRow.TabIndex = 22;
            this.labelDataRow.Text = StringResources.LabelRow;
            // 
            // labelDataPosition
            // 
            this.labelDataPosition.AutoSize = true;
            this.labelDataPosition.Location = new System.Drawing.Point(33, 26);
            this.labelDataPosition.Name = "labelDataPosition";
            this.labelDataPosition.Size = new System.Drawing.Size(68, 18);
            this.labelDataPosition.TabIndex = 21;
            this.labelDataPosition.Text = StringResources.LabelPosition;
            // 
            // comboBoxTool
            // 
            this.comboBoxTool.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTool.FormattingEnabled = true;
            this.comboBoxTool.Items.AddRange(new object[] {
            StringResources.ToolItem0,
            StringResources.ToolItem1});
            this.comboBoxTool.Location = new System.Drawing.Point(36, 51);
            this.comboBoxTool.Name = "comboBoxTool";
            this.comboBoxTool.Size = new System.Drawing.Size(423, 26);
            this.comboBoxTool.TabIndex = 7;
            // 
            // radioConvert
            // 
            this.radioConvert.AutoSize = true;
            this.radioConvert.Checked = true;
            this.radioConvert.Location = new System.Drawing.Point(19, 88);
            this.radioConvert.Name = "radioConvert";
            this.radioConvert.Size = new System.Drawing.Size(62, 22);
            this.radioConvert.TabIndex = 8;
            this.radioConvert.TabStop = true;
            this.radioConvert.Text = StringResources.RadioConvert;
            this.radioConvert.UseVisualStyleBackColor = true;
            this.radioConvert.Click += new System.EventHandler(this.radioConvert_Click);
            // 
            // radioTool
            // 
            this.radioTool.AutoSize = true;
            this.radioTool.Location = new System.Drawing.Point(19, 24);
            this.radioTool.Name = "radioTool";
            this.radioTool.Size = new System.Drawing.Size(134, 22);
            this.radioTool.TabIndex = 6;
            this.radioTool.Text = StringResources.RadioTool;
            this.radioTool.UseVisualStyleBackColor = true;
            this.radioTool.Click += new System.EventHandler(this.radioTool_Click);
            // 
            // buttonLinkChangeSystemNameToProjectName
            // 
            this.buttonLinkChangeSystemNameToProjectName.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.buttonLinkChangeSystemNameToProjectName.Image = Resources.LinkFolder;
            this.buttonLinkChangeSystemNameToProjectName.Location = new System.Drawing.Point(349, 14);
            this.buttonLinkChangeSystemNameToProjectName.Name = "buttonLinkChangeSystemNameToProjectName";
            this.buttonLinkChangeSystemNameToProjectName.Size = new System.Drawing.Size(91, 25);
            this.buttonLinkChangeSystemNameToProjectName.TabIndex = 30;
            this.buttonLinkChangeSystemNameToProjectName.Text = StringResources.ButtonLinkFolder;
            this.buttonLinkChangeSystemNameToProjectName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonLinkChangeSystemNameToProjectName.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonLinkChangeSystemNameToProjectName.UseVisualStyleBackColor = true;
            this.buttonLinkChangeSystemNameToProjectName.Click += new System.EventHandler(this.buttonLinkChangeSystemNameToProjectName_Click);
            // 
            // comboBoxCopy
            // 
            this.comboBoxCopy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCopy.FormattingEnabled = true;
            this.comboBoxCopy.Location = new System.Drawing.Point(12, 691);
            this.comboBoxCopy.Name = "comboBoxCopy";
            this.comboBoxCopy.Size = new System.Drawing.Size(268, 26);
            this.comboBoxCopy.TabIndex = 31;
            // 
            // buttonCopy
            // 
            this.buttonCopy.Location = new System.Drawing.Point(286, 690);
            this.buttonCopy.Name = "buttonCopy";
            this.buttonCopy.Size = new System.Drawing.Size(75, 28);
            this.buttonCopy.TabIndex = 32;
            this.buttonCopy.Text = StringResources.ButtonCopy;
            this.buttonCopy.UseVisualStyleBackColor = true;
            this.buttonCopy.Click += new System.EventHandler(this.buttonCopy_Click);
            // 
            // FormSystemProperty
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(994, 732);
            this.Controls.Add(this.buttonCopy);
            this.Controls.Add(this.comboBoxCopy);
            this.Controls.Add(this.buttonLinkChangeSystemNameToProjectName);
            this.Controls.Add(this.groupBoxConvert);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.groupBoxConvertFiles);
            this.Controls.Add(this.textBoxName);
            this.Controls.Add(this.labelName);
            this.Font = new System.Drawing.Font(StringResources.DefaultFontName, 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.Name = "FormSystemProperty";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = StringResources.TitleSystemProperty;
            this.Load += new System.EventHandler(this.FormSystemProperty_Load);
            this.groupBoxConvertFiles.ResumeLayout(false);
            this.groupBoxConvertFiles.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
            this.groupBoxHeader.ResumeLayout(false);
            this.groupBoxHeader.PerformLayout();
            this.groupBoxTimeType.ResumeLayout(false);
            this.groupBoxTimeType.PerformLayout();
            this.groupBoxTimeStamp.ResumeLayout(false);
            this.groupBoxTimeStamp.PerformLayout();
            this.groupBoxConvert.ResumeLayout(false);
            this.groupBoxConvert.PerformLayout();
            this.groupBoxRange.ResumeLayout(false);
            this.groupBoxRange.PerformLayout();
            this.groupBoxData.ResumeLayout(false);
            this.groupBoxData.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelName;
        private System.Windows.Forms.TextBox textBoxName;
        private System.Windows.Forms.GroupBox groupBoxConvertFiles;
        private System.Windows.Forms.Button buttonConvertDirRef;
        private System.Windows.Forms.TextBox textConvertDir;
        private System.Windows.Forms.RadioButton radioFile;
        private System.Windows.Forms.RadioButton radioFolder;
        private System.Windows.Forms.GroupBox groupBoxHeader;
        private System.Windows.Forms.Label labelHeaderNote;
        private System.Windows.Forms.TextBox textConvertHeaderUnitColumn;
        private System.Windows.Forms.TextBox textConvertHeaderUnitRow;
        private System.Windows.Forms.TextBox textConvertHeaderNameColumn;
        private System.Windows.Forms.TextBox textConvertHeaderNameRow;
        private System.Windows.Forms.Label labelHeaderUnit;
        private System.Windows.Forms.Label labelHeaderNameColumn;
        private System.Windows.Forms.Label labelHeaderNameRow;
        private System.Windows.Forms.Label labelHeaderName;
        private System.Windows.Forms.Button buttonOk;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.GroupBox groupBoxTimeType;
        private System.Windows.Forms.ComboBox comboConvertTimeStampUnit;
        private System.Windows.Forms.Label labelTimeStampSpan;
        private System.Windows.Forms.GroupBox groupBoxTimeStamp;
        private System.Windows.Forms.Label labelTimeStampBlank;
        private System.Windows.Forms.Label labelTimeStampNote;
        private System.Windows.Forms.TextBox textConvertTimeStampFormat;
        private System.Windows.Forms.Label labelTimeStampFormat;
        private System.Windows.Forms.TextBox textConvertTimeStampColumn;
        private System.Windows.Forms.TextBox textConvertTimeStampRow;
        private System.Windows.Forms.Label labelTimeStampColumn;
        private System.Windows.Forms.Label labelTimeStampRow;
        private System.Windows.Forms.Label labelTimeStampPosition;
        private System.Windows.Forms.ComboBox comboBoxTimeType;
        private System.Windows.Forms.Label labelTimeType;
        private System.Windows.Forms.Label labelFileNote1;
        private System.Windows.Forms.GroupBox groupBoxConvert;
        private System.Windows.Forms.ComboBox comboBoxTool;
        private System.Windows.Forms.RadioButton radioConvert;
        private System.Windows.Forms.RadioButton radioTool;
        private System.Windows.Forms.DataGridView dataGridView;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnFileName;
        private System.Windows.Forms.ComboBox comboConvertTimeStampValue;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
        private System.Windows.Forms.Label labelFileNote2;
        private System.Windows.Forms.GroupBox groupBoxData;
        private System.Windows.Forms.ComboBox comboRoundInvalidType;
        private System.Windows.Forms.Label labelRoundInvalidType;
        private System.Windows.Forms.ComboBox comboDirection;
        private System.Windows.Forms.Label labelDirection;
        private System.Windows.Forms.TextBox textConvertDataColumn;
        private System.Windows.Forms.TextBox textConvertDataRow;
        private System.Windows.Forms.Label labelDataColumn;
        private System.Windows.Forms.Label labelDataRow;
        private System.Windows.Forms.Label labelDataPosition;
        private System.Windows.Forms.GroupBox groupBoxRange;
        private System.Windows.Forms.TextBox textBoxTimeRangeEnd;
        private System.Windows.Forms.TextBox textBoxTimeRangeStart;
        private System.Windows.Forms.Label labelRangeStart;
        private System.Windows.Forms.CheckBox checkBoxTimeRange;
        private System.Windows.Forms.Label labelRange;
        private System.Windows.Forms.Label labelRangeNote;
        private System.Windows.Forms.CheckBox checkBoxOnlyNewData;
        private System.Windows.Forms.Label labelOnlyNewData;
        private System.Windows.Forms.Button buttonGridUp;
        private System.Windows.Forms.ImageList imageList;
        private System.Windows.Forms.Button buttonGridDown;
        private System.Windows.Forms.Label labelHeaderUnitRow;
        private System.Windows.Forms.Label labelHeaderUnitColumn;
        private System.Windows.Forms.Label labelRangeEnd;
        private System.Windows.Forms.Button buttonFileDown;
        private System.Windows.Forms.Button buttonFileUp;
        private System.Windows.Forms.Button buttonLinkChangeSystemNameToProjectName;
        private System.Windows.Forms.TextBox textBoxConvertFileWildcard;
        private System.Windows.Forms.Label labelWildcard;
        private System.Windows.Forms.Button buttonSelectHeaderName;
        private System.Windows.Forms.Button buttonSelectHeaderUnit;
        private System.Windows.Forms.Button buttonSelectTimeStamp;
        private System.Windows.Forms.Button buttonSelectData;
        private System.Windows.Forms.Label labelTimeStampNote2;
        private System.Windows.Forms.ComboBox comboBoxCopy;
        private System.Windows.Forms.Button buttonCopy;
    }
}
