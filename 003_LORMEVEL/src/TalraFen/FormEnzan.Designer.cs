using TalraFen.Const;

namespace TalraFen
{
    partial class FormEnzan
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgv_calculator = new System.Windows.Forms.DataGridView();
            this.cmsCalculator = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.miPhraseCase = new System.Windows.Forms.ToolStripMenuItem();
            this.miPhraseMatch = new System.Windows.Forms.ToolStripMenuItem();
            this.miPhraseSystemSearch = new System.Windows.Forms.ToolStripMenuItem();
            this.tssCalculator = new System.Windows.Forms.ToolStripSeparator();
            this.miPhraseAsc = new System.Windows.Forms.ToolStripMenuItem();
            this.miPhraseDesc = new System.Windows.Forms.ToolStripMenuItem();
            this.lblCommon = new System.Windows.Forms.Label();
            this.lblCalculator = new System.Windows.Forms.Label();
            this.dgv_common = new System.Windows.Forms.DataGridView();
            this.colCommon1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCommon2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCommon3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCommon4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCommon5 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colCommon6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCommon7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCommon8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCommon9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCommon10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCommon11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cmsCommon = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.miCommonCase = new System.Windows.Forms.ToolStripMenuItem();
            this.miCommonMatch = new System.Windows.Forms.ToolStripMenuItem();
            this.miCommonSystemSearch = new System.Windows.Forms.ToolStripMenuItem();
            this.tssCommon = new System.Windows.Forms.ToolStripSeparator();
            this.commonAsc = new System.Windows.Forms.ToolStripMenuItem();
            this.commonDesc = new System.Windows.Forms.ToolStripMenuItem();
            this.excFunction = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnExport = new System.Windows.Forms.Button();
            this.btnCalculatorClear = new System.Windows.Forms.Button();
            this.cmsTextBox = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.miTextInsert1 = new System.Windows.Forms.ToolStripMenuItem();
            this.miTextInsert2 = new System.Windows.Forms.ToolStripMenuItem();
            this.miTextInsert3 = new System.Windows.Forms.ToolStripMenuItem();
            this.miTextInsert4 = new System.Windows.Forms.ToolStripMenuItem();
            this.miTextInsert5 = new System.Windows.Forms.ToolStripMenuItem();
            this.miTextInsert6 = new System.Windows.Forms.ToolStripMenuItem();
            this.miTextInsert7 = new System.Windows.Forms.ToolStripMenuItem();
            this.tssTextBox1 = new System.Windows.Forms.ToolStripSeparator();
            this.miTextInsert8 = new System.Windows.Forms.ToolStripMenuItem();
            this.tssTextBox2 = new System.Windows.Forms.ToolStripSeparator();
            this.btnPickupDown = new System.Windows.Forms.Button();
            this.btnPickupUp = new System.Windows.Forms.Button();
            this.btnCommonAdd = new System.Windows.Forms.Button();
            this.btnCommonInsert = new System.Windows.Forms.Button();
            this.btnPickupRemove = new System.Windows.Forms.Button();
            this.dgv_pickup = new System.Windows.Forms.DataGridView();
            this.colPickup1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPickup2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPickup3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPickup4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPickup5 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colPickup6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPickup7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPickup8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPickup9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPickup10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPickup11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPickup12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPickup13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cmsPickup = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.miPickupPropertyCase = new System.Windows.Forms.ToolStripMenuItem();
            this.miPicupPropertyMatch = new System.Windows.Forms.ToolStripMenuItem();
            this.miPickupPropertySystemName = new System.Windows.Forms.ToolStripMenuItem();
            this.tssPickup = new System.Windows.Forms.ToolStripSeparator();
            this.miPickupPropertyClear = new System.Windows.Forms.ToolStripMenuItem();
            this.miPickupPropertyAcs = new System.Windows.Forms.ToolStripMenuItem();
            this.lblPickupColor = new System.Windows.Forms.Label();
            this.lblPickupColorNote = new System.Windows.Forms.Label();
            this.btnCalculatorAdd = new System.Windows.Forms.Button();
            this.btnCalculatorInsert = new System.Windows.Forms.Button();
            this.btnPickupSpanAll = new System.Windows.Forms.Button();
            this.cxSelectionSpan = new System.Windows.Forms.ComboBox();
            this.btnCommonAddAll = new System.Windows.Forms.Button();
            this.lblPickup = new System.Windows.Forms.Label();
            this.btnImport = new System.Windows.Forms.Button();
            this.m_common_query = new System.Windows.Forms.TextBox();
            this.m_calculate_query = new System.Windows.Forms.TextBox();
            this.m_pickup_query = new System.Windows.Forms.TextBox();
            this.btnSaveProperty = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_calculator)).BeginInit();
            this.cmsCalculator.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_common)).BeginInit();
            this.cmsCommon.SuspendLayout();
            this.cmsTextBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_pickup)).BeginInit();
            this.cmsPickup.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgv_calculator
            // 
            this.dgv_calculator.AllowUserToAddRows = false;
            this.dgv_calculator.AllowUserToDeleteRows = false;
            this.dgv_calculator.AllowUserToResizeRows = false;
            this.dgv_calculator.ColumnHeadersHeight = 46;
            this.dgv_calculator.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgv_calculator.ContextMenuStrip = this.cmsCalculator;
            this.dgv_calculator.Location = new System.Drawing.Point(631, 47);
            this.dgv_calculator.Name = Text_df.strDgvCalculatorName();
            this.dgv_calculator.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgv_calculator.RowTemplate.Height = 21;
            this.dgv_calculator.Size = new System.Drawing.Size(581, 469);
            this.dgv_calculator.TabIndex = 1;
            this.dgv_calculator.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_calculator_CellDoubleClick);
            this.dgv_calculator.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_calculator_CellEndEdit);
            this.dgv_calculator.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgv_calculator_CellFormatting);
            this.dgv_calculator.CellLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_calculator_CellLeave);
            this.dgv_calculator.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dgv_calculator_EditingControlShowing);
            this.dgv_calculator.DragDrop += new System.Windows.Forms.DragEventHandler(this.dgv_calculator_DragDrop);
            this.dgv_calculator.DragOver += new System.Windows.Forms.DragEventHandler(this.dgv_calculator_DragOver);
            this.dgv_calculator.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgv_calculator_MouseDown);
            // 
            // cmsCalculator
            // 
            this.cmsCalculator.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miPhraseCase,
            this.miPhraseMatch,
            this.miPhraseSystemSearch,
            this.tssCalculator,
            this.miPhraseAsc,
            this.miPhraseDesc});
            this.cmsCalculator.Name = Text_df.strContextMenuName();
            this.cmsCalculator.Size = new System.Drawing.Size(186, 120);
            // 
            // miPhraseCase
            // 
            this.miPhraseCase.CheckOnClick = true;
            this.miPhraseCase.Name = Text_df.strMiPhraseCaseName();
            this.miPhraseCase.Size = new System.Drawing.Size(185, 22);
            this.miPhraseCase.Text = Text_df.strIgnoreCaseText();
            this.miPhraseCase.Click += new System.EventHandler(this.miCaculatorNameIgnoreCaseChecked);
            // 
            // miPhraseMatch
            // 
            this.miPhraseMatch.CheckOnClick = true;
            this.miPhraseMatch.Name = Text_df.strMiPhraseMatchName();
            this.miPhraseMatch.Size = new System.Drawing.Size(185, 22);
            this.miPhraseMatch.Text = Text_df.strMatchText();
            this.miPhraseMatch.Click += new System.EventHandler(this.miCaculatorNameIgnoreMatchChecked);
            // 
            // miPhraseSystemSearch
            // 
            this.miPhraseSystemSearch.CheckOnClick = true;
            this.miPhraseSystemSearch.Name = Text_df.strMiPhraseSystemSearchName();
            this.miPhraseSystemSearch.Size = new System.Drawing.Size(185, 22);
            this.miPhraseSystemSearch.Text = Text_df.strSystemSearchText();
            this.miPhraseSystemSearch.Visible = false;
            // 
            // tssCalculator
            // 
            this.tssCalculator.Name = Text_df.strTssCalculatorName();
            this.tssCalculator.Size = new System.Drawing.Size(182, 6);
            // 
            // miPhraseAsc
            // 
            this.miPhraseAsc.CheckOnClick = true;
            this.miPhraseAsc.Name = Text_df.strMiPhraseAscName();
            this.miPhraseAsc.Size = new System.Drawing.Size(185, 22);
            this.miPhraseAsc.Text = Text_df.strAscText();
            this.miPhraseAsc.Click += new System.EventHandler(this.miPhraseAsc_Click);
            // 
            // miPhraseDesc
            // 
            this.miPhraseDesc.CheckOnClick = true;
            this.miPhraseDesc.Name = Text_df.strMiPhraseDescName();
            this.miPhraseDesc.Size = new System.Drawing.Size(185, 22);
            this.miPhraseDesc.Text = Text_df.strDescText();
            this.miPhraseDesc.Click += new System.EventHandler(this.miPhraseDesc_Click);
            // 
            // lblCommon
            // 
            this.lblCommon.AutoSize = true;
            this.lblCommon.Font = new System.Drawing.Font(Text_df.strTitleFontName(), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblCommon.Location = new System.Drawing.Point(12, 18);
            this.lblCommon.Name = Text_df.strLblCommonName();
            this.lblCommon.Size = new System.Drawing.Size(120, 16);
            this.lblCommon.TabIndex = 2;
            this.lblCommon.Text = Text_df.strLblCommonText();
            // 
            // lblCalculator
            // 
            this.lblCalculator.AutoSize = true;
            this.lblCalculator.Font = new System.Drawing.Font(Text_df.strTitleFontName(), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblCalculator.Location = new System.Drawing.Point(628, 18);
            this.lblCalculator.Name = Text_df.strLblCalculatorName();
            this.lblCalculator.Size = new System.Drawing.Size(120, 16);
            this.lblCalculator.TabIndex = 3;
            this.lblCalculator.Text = Text_df.strLblCalculatorText();
            // 
            // dgv_common
            // 
            this.dgv_common.AllowUserToAddRows = false;
            this.dgv_common.AllowUserToDeleteRows = false;
            this.dgv_common.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Azure;
            this.dgv_common.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font(Text_df.strHeaderFontName(), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv_common.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgv_common.ColumnHeadersHeight = 46;
            this.dgv_common.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgv_common.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colCommon1,
            this.colCommon2,
            this.colCommon3,
            this.colCommon4,
            this.colCommon5,
            this.colCommon6,
            this.colCommon7,
            this.colCommon8,
            this.colCommon9,
            this.colCommon10,
            this.colCommon11});
            this.dgv_common.ContextMenuStrip = this.cmsCommon;
            this.dgv_common.Location = new System.Drawing.Point(12, 47);
            this.dgv_common.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dgv_common.Name = Text_df.strDgvCommonName();
            this.dgv_common.RowHeadersVisible = false;
            this.dgv_common.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgv_common.RowTemplate.Height = 21;
            this.dgv_common.ShowCellToolTips = false;
            this.dgv_common.Size = new System.Drawing.Size(613, 469);
            this.dgv_common.TabIndex = 4;
            this.dgv_common.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgv_common_CellFormatting);
            this.dgv_common.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgv_common_MouseDown);
            // 
            // colCommon1
            // 
            this.colCommon1.HeaderText = Text_df.strSystemName();
            this.colCommon1.Name = Text_df.strColCommon1Name();
            this.colCommon1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colCommon1.Width = 150;
            // 
            // colCommon2
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colCommon2.DefaultCellStyle = dataGridViewCellStyle3;
            this.colCommon2.HeaderText = Text_df.strPointCode();
            this.colCommon2.Name = Text_df.strColCommon2Name();
            this.colCommon2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colCommon2.Width = 55;
            // 
            // colCommon3
            // 
            this.colCommon3.HeaderText = Text_df.strName();
            this.colCommon3.Name = Text_df.strColCommon3Name();
            this.colCommon3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colCommon3.Width = 180;
            // 
            // colCommon4
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colCommon4.DefaultCellStyle = dataGridViewCellStyle4;
            this.colCommon4.HeaderText = Text_df.strUnit();
            this.colCommon4.Name = Text_df.strColCommon4Name();
            this.colCommon4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colCommon4.Width = 65;
            // 
            // colCommon5
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colCommon5.DefaultCellStyle = dataGridViewCellStyle5;
            this.colCommon5.HeaderText = Text_df.strCalc_Method();
            this.colCommon5.Items.AddRange(new object[] {
            Text_df.strSpanItem1(),
            Text_df.strSpanItem2(),
            Text_df.strSpanItem3()});
            this.colCommon5.Name = Text_df.strColCommon5Name();
            this.colCommon5.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // colCommon6
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colCommon6.DefaultCellStyle = dataGridViewCellStyle6;
            this.colCommon6.HeaderText = Text_df.strColCommon6Header();
            this.colCommon6.Name = Text_df.strColCommon6Name();
            this.colCommon6.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colCommon6.Width = 80;
            // 
            // colCommon7
            // 
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colCommon7.DefaultCellStyle = dataGridViewCellStyle7;
            this.colCommon7.HeaderText = Text_df.strDeleteText();
            this.colCommon7.Name = Text_df.strColCommon7Name();
            this.colCommon7.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colCommon7.Width = 60;
            // 
            // colCommon8
            // 
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colCommon8.DefaultCellStyle = dataGridViewCellStyle8;
            this.colCommon8.HeaderText = Text_df.strColCommon8Header();
            this.colCommon8.Name = Text_df.strColCommon8Name();
            this.colCommon8.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colCommon8.Width = 55;
            // 
            // colCommon9
            // 
            this.colCommon9.HeaderText = Text_df.strColCommon9Header();
            this.colCommon9.Name = Text_df.strColCommon9Name();
            this.colCommon9.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colCommon9.Width = 65;
            // 
            // colCommon10
            // 
            this.colCommon10.HeaderText = Text_df.strColCommon10Header();
            this.colCommon10.Name = Text_df.strColCommon10Name();
            this.colCommon10.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colCommon10.Width = 65;
            // 
            // colCommon11
            // 
            this.colCommon11.HeaderText = Text_df.strColCommon11Header();
            this.colCommon11.Name = Text_df.strColCommon11Name();
            this.colCommon11.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colCommon11.Width = 65;
            // 
            // cmsCommon
            // 
            this.cmsCommon.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miCommonCase,
            this.miCommonMatch,
            this.miCommonSystemSearch,
            this.tssCommon,
            this.commonAsc,
            this.commonDesc});
            this.cmsCommon.Name = Text_df.strContextMenuName();
            this.cmsCommon.Size = new System.Drawing.Size(186, 120);
            // 
            // miCommonCase
            // 
            this.miCommonCase.CheckOnClick = true;
            this.miCommonCase.Name = Text_df.strMiCommonCaseName();
            this.miCommonCase.Size = new System.Drawing.Size(185, 22);
            this.miCommonCase.Text = Text_df.strIgnoreCaseText();
            this.miCommonCase.Click += new System.EventHandler(this.AllCheckCommonNameContext);
            // 
            // miCommonMatch
            // 
            this.miCommonMatch.CheckOnClick = true;
            this.miCommonMatch.Name = Text_df.strMiCommonMatchName();
            this.miCommonMatch.Size = new System.Drawing.Size(185, 22);
            this.miCommonMatch.Text = Text_df.strMatchText();
            this.miCommonMatch.Click += new System.EventHandler(this.AllCheckCommonMatchContext);
            // 
            // miCommonSystemSearch
            // 
            this.miCommonSystemSearch.CheckOnClick = true;
            this.miCommonSystemSearch.Name = Text_df.strMiCommonSystemSearchName();
            this.miCommonSystemSearch.Size = new System.Drawing.Size(185, 22);
            this.miCommonSystemSearch.Text = Text_df.strSystemSearchText();
            this.miCommonSystemSearch.Visible = false;
            this.miCommonSystemSearch.Click += new System.EventHandler(this.AllCheckCommonSystemContext);
            // 
            // tssCommon
            // 
            this.tssCommon.Name = Text_df.strTssCommonName();
            this.tssCommon.Size = new System.Drawing.Size(182, 6);
            // 
            // commonAsc
            // 
            this.commonAsc.CheckOnClick = true;
            this.commonAsc.Name = Text_df.strCommonAscName();
            this.commonAsc.Size = new System.Drawing.Size(185, 22);
            this.commonAsc.Text = Text_df.strAscText();
            this.commonAsc.Click += new System.EventHandler(this.MiCommonAscCheckOnClick);
            // 
            // commonDesc
            // 
            this.commonDesc.CheckOnClick = true;
            this.commonDesc.Name = Text_df.strCommonDescName();
            this.commonDesc.Size = new System.Drawing.Size(185, 22);
            this.commonDesc.Text = Text_df.strDescText();
            this.commonDesc.Click += new System.EventHandler(this.MiCommonDescCheckOnClick);
            // 
            // excFunction
            // 
            this.excFunction.Location = new System.Drawing.Point(753, 807);
            this.excFunction.Name = Text_df.strExcFunctionName();
            this.excFunction.Size = new System.Drawing.Size(116, 34);
            this.excFunction.TabIndex = 5;
            this.excFunction.Text = Text_df.strExcFunctionText();
            this.excFunction.UseVisualStyleBackColor = true;
            this.excFunction.Click += new System.EventHandler(this.Pickup);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(1105, 807);
            this.btnCancel.Name = Text_df.strBtnCancelName();
            this.btnCancel.Size = new System.Drawing.Size(109, 34);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = Text_df.strBtnCancelText();
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.Cancel);
            // 
            // btnExport
            // 
            this.btnExport.Location = new System.Drawing.Point(875, 807);
            this.btnExport.Name = Text_df.strBtnExportName();
            this.btnExport.Size = new System.Drawing.Size(109, 34);
            this.btnExport.TabIndex = 6;
            this.btnExport.Text = Text_df.strBtnExportText();
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Click += new System.EventHandler(this.ExportCalcer);
            // 
            // btnCalculatorClear
            // 
            this.btnCalculatorClear.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnCalculatorClear.Image = Icons.Delete;
            this.btnCalculatorClear.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCalculatorClear.Location = new System.Drawing.Point(833, 523);
            this.btnCalculatorClear.Name = Text_df.strBtnCalculatorClearName();
            this.btnCalculatorClear.Size = new System.Drawing.Size(75, 30);
            this.btnCalculatorClear.TabIndex = 9;
            this.btnCalculatorClear.Text = Text_df.strDeleteText();
            this.btnCalculatorClear.UseVisualStyleBackColor = true;
            this.btnCalculatorClear.Click += new System.EventHandler(this.remainderRemove_Click);
            // 
            // cmsTextBox
            // 
            this.cmsTextBox.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miTextInsert1,
            this.miTextInsert2,
            this.miTextInsert3,
            this.miTextInsert4,
            this.miTextInsert5,
            this.miTextInsert6,
            this.miTextInsert7,
            this.tssTextBox1,
            this.miTextInsert8,
            this.tssTextBox2});
            this.cmsTextBox.Name = Text_df.strCmsTextBoxName();
            this.cmsTextBox.Size = new System.Drawing.Size(115, 192);
            // 
            // miTextInsert1
            // 
            this.miTextInsert1.Name = Text_df.strMiTextInsert1Name();
            this.miTextInsert1.Size = new System.Drawing.Size(114, 22);
            this.miTextInsert1.Text = Text_df.strMiTextInsert1Text();
            this.miTextInsert1.Click += new System.EventHandler(this.MoveUpCommonGrid);
            // 
            // miTextInsert2
            // 
            this.miTextInsert2.Name = Text_df.strMiTextInsert2Name();
            this.miTextInsert2.Size = new System.Drawing.Size(114, 22);
            this.miTextInsert2.Text = Text_df.strMiTextInsert2Text();
            this.miTextInsert2.Click += new System.EventHandler(this.MoveUpCommonGrid);
            // 
            // miTextInsert3
            // 
            this.miTextInsert3.Name = Text_df.strMiTextInsert3Name();
            this.miTextInsert3.Size = new System.Drawing.Size(114, 22);
            this.miTextInsert3.Text = Text_df.strMiTextInsert3Text();
            this.miTextInsert3.Click += new System.EventHandler(this.MoveUpCommonGrid);
            // 
            // miTextInsert4
            // 
            this.miTextInsert4.Name = Text_df.strMiTextInsert4Name();
            this.miTextInsert4.Size = new System.Drawing.Size(114, 22);
            this.miTextInsert4.Text = Text_df.strMiTextInsert4Text();
            this.miTextInsert4.Click += new System.EventHandler(this.MoveUpCommonGrid);
            // 
            // miTextInsert5
            // 
            this.miTextInsert5.Name = Text_df.strMiTextInsert5Name();
            this.miTextInsert5.Size = new System.Drawing.Size(114, 22);
            this.miTextInsert5.Text = Text_df.strMiTextInsert5Text();
            this.miTextInsert5.Click += new System.EventHandler(this.MoveUpCommonGrid);
            // 
            // miTextInsert6
            // 
            this.miTextInsert6.Name = Text_df.strMiTextInsert6Name();
            this.miTextInsert6.Size = new System.Drawing.Size(114, 22);
            this.miTextInsert6.Text = Text_df.strMiTextInsert6Text();
            this.miTextInsert6.Click += new System.EventHandler(this.MoveUpCommonGrid);
            // 
            // miTextInsert7
            // 
            this.miTextInsert7.Name = Text_df.strMiTextInsert7Name();
            this.miTextInsert7.Size = new System.Drawing.Size(114, 22);
            this.miTextInsert7.Text = Text_df.strMiTextInsert7Text();
            this.miTextInsert7.Click += new System.EventHandler(this.MoveUpCommonGrid);
            // 
            // tssTextBox1
            // 
            this.tssTextBox1.Name = Text_df.strTssTextBox1Name();
            this.tssTextBox1.Size = new System.Drawing.Size(111, 6);
            this.tssTextBox1.Click += new System.EventHandler(this.MoveUpCommonGrid);
            // 
            // miTextInsert8
            // 
            this.miTextInsert8.Name = Text_df.strMiTextInsert8Name();
            this.miTextInsert8.Size = new System.Drawing.Size(114, 22);
            this.miTextInsert8.Text = Text_df.strMiTextInsert8Text();
            this.miTextInsert8.Click += new System.EventHandler(this.MoveUpCommonGrid);
            // 
            // tssTextBox2
            // 
            this.tssTextBox2.Name = Text_df.strTssTextBox2Name();
            this.tssTextBox2.Size = new System.Drawing.Size(111, 6);
            // 
            // btnPickupDown
            // 
            this.btnPickupDown.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnPickupDown.Image = Icons.Down;
            this.btnPickupDown.Location = new System.Drawing.Point(113, 782);
            this.btnPickupDown.Name = Text_df.strBtnPickupDownName();
            this.btnPickupDown.Size = new System.Drawing.Size(95, 28);
            this.btnPickupDown.TabIndex = 16;
            this.btnPickupDown.Text = Text_df.strBtnPickupDownText();
            this.btnPickupDown.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnPickupDown.UseVisualStyleBackColor = true;
            this.btnPickupDown.Click += new System.EventHandler(this.MoveDownPickupGrid);
            // 
            // btnPickupUp
            // 
            this.btnPickupUp.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnPickupUp.Image = Icons.Up;
            this.btnPickupUp.Location = new System.Drawing.Point(12, 782);
            this.btnPickupUp.Name = Text_df.strBtnPickupUpName();
            this.btnPickupUp.Size = new System.Drawing.Size(95, 28);
            this.btnPickupUp.TabIndex = 15;
            this.btnPickupUp.Text = Text_df.strBtnPickupUpText();
            this.btnPickupUp.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnPickupUp.UseVisualStyleBackColor = true;
            this.btnPickupUp.Click += new System.EventHandler(this.MoveUpPickupGrid);
            // 
            // btnCommonAdd
            // 
            this.btnCommonAdd.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnCommonAdd.Image = Icons.Add;
            this.btnCommonAdd.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.btnCommonAdd.Location = new System.Drawing.Point(113, 523);
            this.btnCommonAdd.Name = Text_df.strBtnCommonAddName();
            this.btnCommonAdd.Size = new System.Drawing.Size(95, 30);
            this.btnCommonAdd.TabIndex = 12;
            this.btnCommonAdd.Text = Text_df.strAddText();
            this.btnCommonAdd.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnCommonAdd.UseVisualStyleBackColor = true;
            this.btnCommonAdd.Click += new System.EventHandler(this.cmsCalculatorClickAllAdd_Click);
            // 
            // btnCommonInsert
            // 
            this.btnCommonInsert.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnCommonInsert.Image = Icons.Add;
            this.btnCommonInsert.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnCommonInsert.Location = new System.Drawing.Point(12, 523);
            this.btnCommonInsert.Name = Text_df.strBtnCommonInsertName();
            this.btnCommonInsert.Size = new System.Drawing.Size(95, 30);
            this.btnCommonInsert.TabIndex = 11;
            this.btnCommonInsert.Text = Text_df.strInsertText();
            this.btnCommonInsert.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnCommonInsert.UseVisualStyleBackColor = true;
            this.btnCommonInsert.Click += new System.EventHandler(this.collationAdd_Click);
            // 
            // btnPickupRemove
            // 
            this.btnPickupRemove.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnPickupRemove.Image = Icons.Delete;
            this.btnPickupRemove.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPickupRemove.Location = new System.Drawing.Point(214, 782);
            this.btnPickupRemove.Name = Text_df.strBtnPickupRemoveName();
            this.btnPickupRemove.Size = new System.Drawing.Size(95, 28);
            this.btnPickupRemove.TabIndex = 13;
            this.btnPickupRemove.Text = Text_df.strBtnPickupRemoveText();
            this.btnPickupRemove.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnPickupRemove.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnPickupRemove.UseVisualStyleBackColor = true;
            this.btnPickupRemove.Click += new System.EventHandler(this.RemovePickupGrid);
            // 
            // dgv_pickup
            // 
            this.dgv_pickup.AllowUserToAddRows = false;
            this.dgv_pickup.AllowUserToDeleteRows = false;
            this.dgv_pickup.AllowUserToResizeRows = false;
            dataGridViewCellStyle9.BackColor = System.Drawing.Color.Azure;
            this.dgv_pickup.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle9;
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle10.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle10.Font = new System.Drawing.Font(Text_df.strHeaderFontName(), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle10.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle10.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle10.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle10.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv_pickup.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle10;
            this.dgv_pickup.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgv_pickup.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colPickup1,
            this.colPickup2,
            this.colPickup3,
            this.colPickup4,
            this.colPickup5,
            this.colPickup6,
            this.colPickup7,
            this.colPickup8,
            this.colPickup9,
            this.colPickup10,
            this.colPickup11,
            this.colPickup12,
            this.colPickup13});
            this.dgv_pickup.ContextMenuStrip = this.cmsPickup;
            this.dgv_pickup.Location = new System.Drawing.Point(12, 601);
            this.dgv_pickup.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dgv_pickup.Name = Text_df.strDgvPickupName();
            this.dgv_pickup.RowHeadersVisible = false;
            this.dgv_pickup.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgv_pickup.RowTemplate.Height = 21;
            this.dgv_pickup.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv_pickup.ShowCellToolTips = false;
            this.dgv_pickup.Size = new System.Drawing.Size(1201, 174);
            this.dgv_pickup.TabIndex = 14;
            this.dgv_pickup.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_pickup_CellClick);
            this.dgv_pickup.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_pickup_CellDoubleClick);
            this.dgv_pickup.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgv_pickup_CellFormatting);
            this.dgv_pickup.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgv_pickup_KeyDown);
            this.dgv_pickup.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgv_pickup_MouseDown);
            // 
            // colPickup1
            // 
            this.colPickup1.HeaderText = Text_df.strSystemName();
            this.colPickup1.Name = Text_df.strColPickup1Name();
            this.colPickup1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colPickup1.Width = 150;
            // 
            // colPickup2
            // 
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colPickup2.DefaultCellStyle = dataGridViewCellStyle11;
            this.colPickup2.HeaderText = Text_df.strPointCode();
            this.colPickup2.Name = Text_df.strColPickup2Name();
            this.colPickup2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colPickup2.Width = 55;
            // 
            // colPickup3
            // 
            this.colPickup3.HeaderText = Text_df.strName();
            this.colPickup3.Name = Text_df.strColPickup3Name();
            this.colPickup3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colPickup3.Width = 180;
            // 
            // colPickup4
            // 
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colPickup4.DefaultCellStyle = dataGridViewCellStyle12;
            this.colPickup4.HeaderText = Text_df.strUnit();
            this.colPickup4.Name = Text_df.strColPickup4Name();
            this.colPickup4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colPickup4.Width = 65;
            // 
            // colPickup5
            // 
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colPickup5.DefaultCellStyle = dataGridViewCellStyle13;
            this.colPickup5.HeaderText = Text_df.strCalc_Method();
            this.colPickup5.Items.AddRange(new object[] {
            Text_df.strSpanItem1(),
            Text_df.strSpanItem2(),
            Text_df.strSpanItem3()});
            this.colPickup5.Name = Text_df.strColPickup5Name();
            this.colPickup5.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // colPickup6
            // 
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colPickup6.DefaultCellStyle = dataGridViewCellStyle14;
            this.colPickup6.HeaderText = Text_df.strColPickup6Header();
            this.colPickup6.Name = Text_df.strColPickup6Name();
            this.colPickup6.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colPickup6.Width = 60;
            // 
            // colPickup7
            // 
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colPickup7.DefaultCellStyle = dataGridViewCellStyle15;
            this.colPickup7.HeaderText = Text_df.strPickupIs();
            this.colPickup7.Name = Text_df.strColPickup7Name();
            this.colPickup7.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colPickup7.Width = 40;
            // 
            // colPickup8
            // 
            this.colPickup8.HeaderText = Text_df.strAverageIs();
            this.colPickup8.Name = Text_df.strColPickup8Name();
            this.colPickup8.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colPickup8.Width = 40;
            // 
            // colPickup9
            // 
            this.colPickup9.HeaderText = Text_df.strSumIs();
            this.colPickup9.Name = Text_df.strColPickup9Name();
            this.colPickup9.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colPickup9.Width = 40;
            // 
            // colPickup10
            // 
            this.colPickup10.HeaderText = Text_df.strInnerIs();
            this.colPickup10.Name = Text_df.strColPickup10Name();
            this.colPickup10.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colPickup10.Width = 40;
            // 
            // colPickup11
            // 
            this.colPickup11.HeaderText = Text_df.strMaxIs();
            this.colPickup11.Name = Text_df.strColPickup11Name();
            this.colPickup11.Width = 40;
            // 
            // colPickup12
            // 
            this.colPickup12.HeaderText = Text_df.strMinIs();
            this.colPickup12.Name = Text_df.strColPickup12Name();
            this.colPickup12.Width = 40;
            // 
            // colPickup13
            // 
            this.colPickup13.HeaderText = Text_df.strDiffIs();
            this.colPickup13.Name = Text_df.strColPickup13Name();
            this.colPickup13.Width = 40;
            // 
            // cmsPickup
            // 
            this.cmsPickup.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miPickupPropertyCase,
            this.miPicupPropertyMatch,
            this.miPickupPropertySystemName,
            this.tssPickup,
            this.miPickupPropertyClear,
            this.miPickupPropertyAcs});
            this.cmsPickup.Name = Text_df.strContextMenuName();
            this.cmsPickup.Size = new System.Drawing.Size(186, 120);
            // 
            // miPickupPropertyCase
            // 
            this.miPickupPropertyCase.CheckOnClick = true;
            this.miPickupPropertyCase.Name = Text_df.strMiPickupPropertyCaseName();
            this.miPickupPropertyCase.Size = new System.Drawing.Size(185, 22);
            this.miPickupPropertyCase.Text = Text_df.strIgnoreCaseText();
            this.miPickupPropertyCase.Click += new System.EventHandler(this.miPickupPropertyCase_Click);
            // 
            // miPicupPropertyMatch
            // 
            this.miPicupPropertyMatch.CheckOnClick = true;
            this.miPicupPropertyMatch.Name = Text_df.strMiPickupPropertyMatchName();
            this.miPicupPropertyMatch.Size = new System.Drawing.Size(185, 22);
            this.miPicupPropertyMatch.Text = Text_df.strMatchText();
            this.miPicupPropertyMatch.Click += new System.EventHandler(this.miPicupPropertyMatch_Click);
            // 
            // miPickupPropertySystemName
            // 
            this.miPickupPropertySystemName.CheckOnClick = true;
            this.miPickupPropertySystemName.Name = Text_df.strMiPickupPropertySystemNameName();
            this.miPickupPropertySystemName.Size = new System.Drawing.Size(185, 22);
            this.miPickupPropertySystemName.Text = Text_df.strSystemSearchText();
            this.miPickupPropertySystemName.Click += new System.EventHandler(this.miPickupPropertySystemName_Click);
            // 
            // tssPickup
            // 
            this.tssPickup.Name = Text_df.strTssPickupName();
            this.tssPickup.Size = new System.Drawing.Size(182, 6);
            // 
            // miPickupPropertyClear
            // 
            this.miPickupPropertyClear.CheckOnClick = true;
            this.miPickupPropertyClear.Name = Text_df.strMiPickupPropertyAscName();
            this.miPickupPropertyClear.Size = new System.Drawing.Size(185, 22);
            this.miPickupPropertyClear.Text = Text_df.strAscText();
            this.miPickupPropertyClear.Click += new System.EventHandler(this.miPickupPropertyAcs_Click);
            // 
            // miPickupPropertyAcs
            // 
            this.miPickupPropertyAcs.CheckOnClick = true;
            this.miPickupPropertyAcs.Name = Text_df.strMiPickupPropertyDescName();
            this.miPickupPropertyAcs.Size = new System.Drawing.Size(185, 22);
            this.miPickupPropertyAcs.Text = Text_df.strDescText();
            this.miPickupPropertyAcs.Click += new System.EventHandler(this.miPickupPropertyClear_Click);
            // 
            // lblPickupColor
            // 
            this.lblPickupColor.BackColor = System.Drawing.Color.Orange;
            this.lblPickupColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblPickupColor.Location = new System.Drawing.Point(1023, 583);
            this.lblPickupColor.Name = Text_df.strLblPickupColorName();
            this.lblPickupColor.Size = new System.Drawing.Size(38, 14);
            this.lblPickupColor.TabIndex = 17;
            this.lblPickupColor.Text = Text_df.strLblPickupColorText();
            // 
            // lblPickupColorNote
            // 
            this.lblPickupColorNote.AutoSize = true;
            this.lblPickupColorNote.Location = new System.Drawing.Point(1061, 584);
            this.lblPickupColorNote.Name = Text_df.strLblPickupColorNoteName();
            this.lblPickupColorNote.Size = new System.Drawing.Size(152, 12);
            this.lblPickupColorNote.TabIndex = 18;
            this.lblPickupColorNote.Text = Text_df.strLblPickupColorNoteText();
            // 
            // btnCalculatorAdd
            // 
            this.btnCalculatorAdd.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnCalculatorAdd.Image = Icons.Add;
            this.btnCalculatorAdd.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.btnCalculatorAdd.Location = new System.Drawing.Point(732, 523);
            this.btnCalculatorAdd.Name = Text_df.strBtnCalculatorAddName();
            this.btnCalculatorAdd.Size = new System.Drawing.Size(95, 30);
            this.btnCalculatorAdd.TabIndex = 20;
            this.btnCalculatorAdd.Text = Text_df.strAddText();
            this.btnCalculatorAdd.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnCalculatorAdd.UseVisualStyleBackColor = true;
            this.btnCalculatorAdd.Click += new System.EventHandler(this.CalculateInsert_Click);
            // 
            // btnCalculatorInsert
            // 
            this.btnCalculatorInsert.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnCalculatorInsert.Image = Icons.Add;
            this.btnCalculatorInsert.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnCalculatorInsert.Location = new System.Drawing.Point(631, 523);
            this.btnCalculatorInsert.Name = Text_df.strBtnCalculatorInsertName();
            this.btnCalculatorInsert.Size = new System.Drawing.Size(95, 30);
            this.btnCalculatorInsert.TabIndex = 19;
            this.btnCalculatorInsert.Text = Text_df.strInsertText();
            this.btnCalculatorInsert.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnCalculatorInsert.UseVisualStyleBackColor = true;
            this.btnCalculatorInsert.Click += new System.EventHandler(this.CalculateAdd_Click);
            // 
            // btnPickupSpanAll
            // 
            this.btnPickupSpanAll.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnPickupSpanAll.Location = new System.Drawing.Point(923, 580);
            this.btnPickupSpanAll.Name = Text_df.strBtnPickupSpanAllName();
            this.btnPickupSpanAll.Size = new System.Drawing.Size(85, 20);
            this.btnPickupSpanAll.TabIndex = 21;
            this.btnPickupSpanAll.Text = Text_df.strBtnPickupSpanAllText();
            this.btnPickupSpanAll.UseVisualStyleBackColor = true;
            this.btnPickupSpanAll.Click += new System.EventHandler(this.PickupAllTermChange);
            // 
            // cxSelectionSpan
            // 
            this.cxSelectionSpan.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cxSelectionSpan.FormattingEnabled = true;
            this.cxSelectionSpan.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cxSelectionSpan.Location = new System.Drawing.Point(838, 580);
            this.cxSelectionSpan.Name = Text_df.strCxSelectionSpanName();
            this.cxSelectionSpan.Size = new System.Drawing.Size(85, 20);
            this.cxSelectionSpan.TabIndex = 22;
            // 
            // btnCommonAddAll
            // 
            this.btnCommonAddAll.Location = new System.Drawing.Point(214, 523);
            this.btnCommonAddAll.Name = Text_df.strBtnCommonAddAllName();
            this.btnCommonAddAll.Size = new System.Drawing.Size(74, 30);
            this.btnCommonAddAll.TabIndex = 23;
            this.btnCommonAddAll.Text = Text_df.strBtnCommonAddAllText();
            this.btnCommonAddAll.UseVisualStyleBackColor = true;
            this.btnCommonAddAll.Visible = false;
            this.btnCommonAddAll.Click += new System.EventHandler(this.seigenInAdd_Click);
            // 
            // lblPickup
            // 
            this.lblPickup.AutoSize = true;
            this.lblPickup.Font = new System.Drawing.Font(Text_df.strTitleFontName(), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblPickup.Location = new System.Drawing.Point(12, 572);
            this.lblPickup.Name = Text_df.strLblPickupName();
            this.lblPickup.Size = new System.Drawing.Size(120, 16);
            this.lblPickup.TabIndex = 24;
            this.lblPickup.Text = Text_df.strLblPickupText();
            // 
            // btnImport
            // 
            this.btnImport.Location = new System.Drawing.Point(990, 807);
            this.btnImport.Name = Text_df.strBtnImportName();
            this.btnImport.Size = new System.Drawing.Size(109, 34);
            this.btnImport.TabIndex = 25;
            this.btnImport.Text = Text_df.strBtnImportText();
            this.btnImport.UseVisualStyleBackColor = true;
            this.btnImport.Click += new System.EventHandler(this.ImportCalcer);
            // 
            // m_common_query
            // 
            this.m_common_query.Location = new System.Drawing.Point(138, 16);
            this.m_common_query.Name = Text_df.strCommonQueryName();
            this.m_common_query.Size = new System.Drawing.Size(487, 19);
            this.m_common_query.TabIndex = 26;
            this.m_common_query.TextChanged += new System.EventHandler(this.m_common_query_TextChanged);
            // 
            // m_calculate_query
            // 
            this.m_calculate_query.Location = new System.Drawing.Point(754, 17);
            this.m_calculate_query.Name = Text_df.strCalculateQueryName();
            this.m_calculate_query.Size = new System.Drawing.Size(458, 19);
            this.m_calculate_query.TabIndex = 27;
            this.m_calculate_query.TextChanged += new System.EventHandler(this.m_calculate_query_TextChanged);
            // 
            // m_pickup_query
            // 
            this.m_pickup_query.Location = new System.Drawing.Point(138, 571);
            this.m_pickup_query.Name = Text_df.strPickupQueryName();
            this.m_pickup_query.Size = new System.Drawing.Size(487, 19);
            this.m_pickup_query.TabIndex = 28;
            this.m_pickup_query.TextChanged += new System.EventHandler(this.m_pickup_query_TextChanged);
            // 
            // btnSaveProperty
            // 
            this.btnSaveProperty.Location = new System.Drawing.Point(631, 807);
            this.btnSaveProperty.Name = Text_df.strBtnSavePropertyName();
            this.btnSaveProperty.Size = new System.Drawing.Size(116, 34);
            this.btnSaveProperty.TabIndex = 29;
            this.btnSaveProperty.Text = Text_df.strBtnSavePropertyText();
            this.btnSaveProperty.UseVisualStyleBackColor = true;
            this.btnSaveProperty.Click += new System.EventHandler(this.excFuncCalcPropertyEdit_Click);
            // 
            // FormEnzan
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1224, 852);
            this.Controls.Add(this.btnSaveProperty);
            this.Controls.Add(this.m_pickup_query);
            this.Controls.Add(this.m_calculate_query);
            this.Controls.Add(this.m_common_query);
            this.Controls.Add(this.btnImport);
            this.Controls.Add(this.lblPickup);
            this.Controls.Add(this.btnCommonAddAll);
            this.Controls.Add(this.cxSelectionSpan);
            this.Controls.Add(this.btnPickupSpanAll);
            this.Controls.Add(this.btnCalculatorAdd);
            this.Controls.Add(this.btnCalculatorInsert);
            this.Controls.Add(this.btnPickupDown);
            this.Controls.Add(this.btnPickupUp);
            this.Controls.Add(this.btnCommonAdd);
            this.Controls.Add(this.btnCommonInsert);
            this.Controls.Add(this.btnPickupRemove);
            this.Controls.Add(this.dgv_pickup);
            this.Controls.Add(this.lblPickupColor);
            this.Controls.Add(this.lblPickupColorNote);
            this.Controls.Add(this.btnCalculatorClear);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnExport);
            this.Controls.Add(this.excFunction);
            this.Controls.Add(this.dgv_common);
            this.Controls.Add(this.lblCalculator);
            this.Controls.Add(this.lblCommon);
            this.Controls.Add(this.dgv_calculator);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = Text_df.strFormName();
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = Text_df.strFormText();
            this.Load += new System.EventHandler(this.OnLoad);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_calculator)).EndInit();
            this.cmsCalculator.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_common)).EndInit();
            this.cmsCommon.ResumeLayout(false);
            this.cmsTextBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_pickup)).EndInit();
            this.cmsPickup.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DataGridView dgv_calculator;
        private System.Windows.Forms.Label lblCommon;
        private System.Windows.Forms.Label lblCalculator;
        private System.Windows.Forms.DataGridView dgv_common;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCommon1;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCommon2;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCommon3;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCommon4;
        private System.Windows.Forms.DataGridViewComboBoxColumn colCommon5;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCommon6;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCommon7;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCommon8;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCommon9;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCommon10;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCommon11;
        private System.Windows.Forms.Button excFunction;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnExport;
        private System.Windows.Forms.Button btnCalculatorClear;
        private System.Windows.Forms.ContextMenuStrip cmsTextBox;
        private System.Windows.Forms.ToolStripMenuItem miTextInsert1;
        private System.Windows.Forms.ToolStripMenuItem miTextInsert2;
        private System.Windows.Forms.ToolStripMenuItem miTextInsert3;
        private System.Windows.Forms.ToolStripMenuItem miTextInsert4;
        private System.Windows.Forms.ToolStripMenuItem miTextInsert6;
        private System.Windows.Forms.ToolStripSeparator tssTextBox1;
        private System.Windows.Forms.ToolStripMenuItem miTextInsert8;
        private System.Windows.Forms.Button btnPickupDown;
        private System.Windows.Forms.Button btnPickupUp;
        private System.Windows.Forms.Button btnCommonAdd;
        private System.Windows.Forms.Button btnCommonInsert;
        private System.Windows.Forms.Button btnPickupRemove;
        private System.Windows.Forms.DataGridView dgv_pickup;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPickup1;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPickup2;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPickup3;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPickup4;
        private System.Windows.Forms.DataGridViewComboBoxColumn colPickup5;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPickup6;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPickup7;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPickup8;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPickup9;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPickup10;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPickup11;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPickup12;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPickup13;
        private System.Windows.Forms.Label lblPickupColor;
        private System.Windows.Forms.Label lblPickupColorNote;
        private System.Windows.Forms.Button btnCalculatorAdd;
        private System.Windows.Forms.Button btnCalculatorInsert;
        private System.Windows.Forms.ToolStripMenuItem miTextInsert5;
        private System.Windows.Forms.ToolStripMenuItem miTextInsert7;
        private System.Windows.Forms.ToolStripSeparator tssTextBox2;
        private System.Windows.Forms.Button btnPickupSpanAll;
        private System.Windows.Forms.ComboBox cxSelectionSpan;
        private System.Windows.Forms.Button btnCommonAddAll;
        private System.Windows.Forms.Label lblPickup;
        private System.Windows.Forms.Button btnImport;
        private System.Windows.Forms.TextBox m_common_query;
        private System.Windows.Forms.TextBox m_calculate_query;
        private System.Windows.Forms.TextBox m_pickup_query;
        private System.Windows.Forms.ContextMenuStrip cmsCommon;
        private System.Windows.Forms.ToolStripMenuItem miCommonCase;
        private System.Windows.Forms.ToolStripMenuItem miCommonMatch;
        private System.Windows.Forms.ToolStripMenuItem miCommonSystemSearch;
        private System.Windows.Forms.ToolStripSeparator tssCommon;
        private System.Windows.Forms.ToolStripMenuItem commonAsc;
        private System.Windows.Forms.ToolStripMenuItem commonDesc;
        private System.Windows.Forms.ContextMenuStrip cmsCalculator;
        private System.Windows.Forms.ToolStripMenuItem miPhraseCase;
        private System.Windows.Forms.ToolStripMenuItem miPhraseMatch;
        private System.Windows.Forms.ToolStripMenuItem miPhraseSystemSearch;
        private System.Windows.Forms.ToolStripSeparator tssCalculator;
        private System.Windows.Forms.ToolStripMenuItem miPhraseAsc;
        private System.Windows.Forms.ToolStripMenuItem miPhraseDesc;
        private System.Windows.Forms.ContextMenuStrip cmsPickup;
        private System.Windows.Forms.ToolStripMenuItem miPickupPropertyCase;
        private System.Windows.Forms.ToolStripMenuItem miPicupPropertyMatch;
        private System.Windows.Forms.ToolStripMenuItem miPickupPropertySystemName;
        private System.Windows.Forms.ToolStripSeparator tssPickup;
        private System.Windows.Forms.ToolStripMenuItem miPickupPropertyClear;
        private System.Windows.Forms.ToolStripMenuItem miPickupPropertyAcs;
        private System.Windows.Forms.Button btnSaveProperty;
    }
}
