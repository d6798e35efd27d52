namespace LORMEVEL
{
	partial class FormProperty
	{
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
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
		/// このメソッドの内容をコード エディターで変更しないでください。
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
			this.dataGridView = new System.Windows.Forms.DataGridView();
			this.txtSystemName = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.txtCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.txtName = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.txtUnit = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.cmbKind = new System.Windows.Forms.DataGridViewComboBoxColumn();
			this.dtLastDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.cmbDeleteKind = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.txtMax = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.att01 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.att02 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.att03 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.contextMenuMouseRight = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.menuIgnoreCase = new System.Windows.Forms.ToolStripMenuItem();
			this.menuIgnoreMatch = new System.Windows.Forms.ToolStripMenuItem();
			this.menuSystemSearch = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.menuAscSort = new System.Windows.Forms.ToolStripMenuItem();
			this.menuDescSort = new System.Windows.Forms.ToolStripMenuItem();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.labelLegendInsert = new System.Windows.Forms.Label();
			this.labelInsert = new System.Windows.Forms.Label();
			this.labelLegendNone = new System.Windows.Forms.Label();
			this.labelNone = new System.Windows.Forms.Label();
			this.labelLegend = new System.Windows.Forms.Label();
			this.labelUpdate = new System.Windows.Forms.Label();
			this.buttonSave = new System.Windows.Forms.Button();
			this.txtFind = new System.Windows.Forms.TextBox();
			((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
			this.contextMenuMouseRight.SuspendLayout();
			this.SuspendLayout();
			// 
			// dataGridView
			// 
			this.dataGridView.AllowUserToAddRows = false;
			this.dataGridView.AllowUserToDeleteRows = false;
			this.dataGridView.AllowUserToResizeRows = false;
			dataGridViewCellStyle1.BackColor = System.Drawing.Color.Azure;
			this.dataGridView.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
			this.dataGridView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle2.Font = new System.Drawing.Font(Arch.Language.TextSource.Instance[LORMEVEL.LanguageTextName.FontName], 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
			this.dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.txtSystemName,
            this.txtCode,
            this.txtName,
            this.txtUnit,
            this.cmbKind,
            this.dtLastDate,
            this.cmbDeleteKind,
            this.txtMax,
            this.att01,
            this.att02,
            this.att03});
			this.dataGridView.ContextMenuStrip = this.contextMenuMouseRight;
			this.dataGridView.Location = new System.Drawing.Point(12, 44);
			this.dataGridView.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.dataGridView.Name = "dataGridView";
			this.dataGridView.RowHeadersVisible = false;
			this.dataGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			this.dataGridView.RowTemplate.Height = 21;
			this.dataGridView.ShowCellToolTips = false;
			this.dataGridView.Size = new System.Drawing.Size(970, 635);
			this.dataGridView.TabIndex = 1;
			this.dataGridView.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.OnCellFormatting);
			this.dataGridView.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dataGridView_EditingControlShowing);
			this.dataGridView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dataGridView_MouseDown);
			// 
			// txtSystemName
			// 
			this.txtSystemName.HeaderText = Arch.Language.TextSource.Instance[LORMEVEL.LanguageTextName.SystemName];
			this.txtSystemName.Name = LORMEVEL.TagName.ColumnSystemName;
			this.txtSystemName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.txtSystemName.Width = 150;
			// 
			// txtCode
			// 
			dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.txtCode.DefaultCellStyle = dataGridViewCellStyle3;
			this.txtCode.HeaderText = Arch.Language.TextSource.Instance[LORMEVEL.LanguageTextName.Code];
			this.txtCode.Name = LORMEVEL.TagName.ColumnCode;
			this.txtCode.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.txtCode.Width = 55;
			// 
			// txtName
			// 
			this.txtName.HeaderText = Arch.Language.TextSource.Instance[LORMEVEL.LanguageTextName.ItemName];
			this.txtName.Name = LORMEVEL.TagName.ColumnName;
			this.txtName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.txtName.Width = 180;
			// 
			// txtUnit
			// 
			dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.txtUnit.DefaultCellStyle = dataGridViewCellStyle4;
			this.txtUnit.HeaderText = Arch.Language.TextSource.Instance[LORMEVEL.LanguageTextName.Unit];
			this.txtUnit.Name = LORMEVEL.TagName.ColumnUnit;
			this.txtUnit.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.txtUnit.Width = 65;
			// 
			// cmbKind
			// 
			dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.cmbKind.DefaultCellStyle = dataGridViewCellStyle5;
			this.cmbKind.HeaderText = Arch.Language.TextSource.Instance[LORMEVEL.LanguageTextName.DataKind];
			this.cmbKind.Items.AddRange(new object[] {
            Arch.Language.TextSource.Instance[LORMEVEL.LanguageTextName.NameOnlyEven],
            Arch.Language.TextSource.Instance[LORMEVEL.LanguageTextName.Study],
            Arch.Language.TextSource.Instance[LORMEVEL.LanguageTextName.String]});
			this.cmbKind.Name = LORMEVEL.TagName.ColumnKind;
			this.cmbKind.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			// 
			// dtLastDate
			// 
			dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.dtLastDate.DefaultCellStyle = dataGridViewCellStyle6;
			this.dtLastDate.HeaderText = Arch.Language.TextSource.Instance[LORMEVEL.LanguageTextName.LastDate];
			this.dtLastDate.Name = LORMEVEL.TagName.ColumnLastDate;
			this.dtLastDate.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.dtLastDate.Width = 80;
			// 
			// cmbDeleteKind
			// 
			dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.cmbDeleteKind.DefaultCellStyle = dataGridViewCellStyle7;
			this.cmbDeleteKind.HeaderText = Arch.Language.TextSource.Instance[LORMEVEL.LanguageTextName.Erease];
			this.cmbDeleteKind.Name = LORMEVEL.TagName.ColumnDeleteKind;
			this.cmbDeleteKind.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.cmbDeleteKind.Width = 60;
			// 
			// txtMax
			// 
			dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.txtMax.DefaultCellStyle = dataGridViewCellStyle8;
			this.txtMax.HeaderText = Arch.Language.TextSource.Instance[LORMEVEL.LanguageTextName.Max];
			this.txtMax.Name = LORMEVEL.TagName.ColumnMax;
			this.txtMax.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.txtMax.Width = 55;
			// 
			// att01
			// 
			this.att01.HeaderText = Arch.Language.TextSource.Instance[LORMEVEL.LanguageTextName.Att01];
			this.att01.Name = LORMEVEL.TagName.ColumnAttribute01;
			this.att01.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.att01.Width = 65;
			// 
			// att02
			// 
			this.att02.HeaderText = Arch.Language.TextSource.Instance[LORMEVEL.LanguageTextName.Att02];
			this.att02.Name = LORMEVEL.TagName.ColumnAttribute02;
			this.att02.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.att02.Width = 65;
			// 
			// att03
			// 
			this.att03.HeaderText = Arch.Language.TextSource.Instance[LORMEVEL.LanguageTextName.Att03];
			this.att03.Name = LORMEVEL.TagName.ColumnAttribute03;
			this.att03.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.att03.Width = 65;
			// 
			// contextMenuMouseRight
			// 
			this.contextMenuMouseRight.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuIgnoreCase,
            this.menuIgnoreMatch,
            this.menuSystemSearch,
            this.toolStripSeparator1,
            this.menuAscSort,
            this.menuDescSort});
			this.contextMenuMouseRight.Name = LORMEVEL.TagName.ContextMenu;
			this.contextMenuMouseRight.Size = new System.Drawing.Size(186, 120);
			// 
			// menuIgnoreCase
			// 
			this.menuIgnoreCase.CheckOnClick = true;
			this.menuIgnoreCase.Name = LORMEVEL.TagName.MenuIgnoreCase;
			this.menuIgnoreCase.Size = new System.Drawing.Size(185, 22);
			this.menuIgnoreCase.Text = Arch.Language.TextSource.Instance[LORMEVEL.LanguageTextName.IgonoreFlag];
			this.menuIgnoreCase.Click += new System.EventHandler(this.OnIgnoreFlagClick);
			// 
			// menuIgnoreMatch
			// 
			this.menuIgnoreMatch.CheckOnClick = true;
			this.menuIgnoreMatch.Name = LORMEVEL.TagName.MenuIgnoreMatch;
			this.menuIgnoreMatch.Size = new System.Drawing.Size(185, 22);
			this.menuIgnoreMatch.Text = Arch.Language.TextSource.Instance[LORMEVEL.LanguageTextName.IgonoreBorder];
			this.menuIgnoreMatch.Click += new System.EventHandler(this.OnIgnoreBorderClick);
			// 
			// menuSystemSearch
			// 
			this.menuSystemSearch.CheckOnClick = true;
			this.menuSystemSearch.Name = LORMEVEL.TagName.MenuSystemSearch;
			this.menuSystemSearch.Size = new System.Drawing.Size(185, 22);
			this.menuSystemSearch.Text = Arch.Language.TextSource.Instance[LORMEVEL.LanguageTextName.SearchOnlySystem];
			this.menuSystemSearch.Click += new System.EventHandler(this.OnSystemSearchCheck);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = LORMEVEL.TagName.MenuSeparator1;
			this.toolStripSeparator1.Size = new System.Drawing.Size(182, 6);
			// 
			// menuAscSort
			// 
			this.menuAscSort.CheckOnClick = true;
			this.menuAscSort.Name = LORMEVEL.TagName.MenuAscSort;
			this.menuAscSort.Size = new System.Drawing.Size(185, 22);
			this.menuAscSort.Text = Arch.Language.TextSource.Instance[LORMEVEL.LanguageTextName.Asc];
			this.menuAscSort.Click += new System.EventHandler(this.OnAscSortClick);
			// 
			// menuDescSort
			// 
			this.menuDescSort.CheckOnClick = true;
			this.menuDescSort.Name = LORMEVEL.TagName.MenuDescSort;
			this.menuDescSort.Size = new System.Drawing.Size(185, 22);
			this.menuDescSort.Text = Arch.Language.TextSource.Instance[LORMEVEL.LanguageTextName.Desc];
			this.menuDescSort.Click += new System.EventHandler(this.OnDescSortClick);
			// 
			// buttonOK
			// 
			this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonOK.Location = new System.Drawing.Point(758, 686);
			this.buttonOK.Name = LORMEVEL.TagName.ButtonOK;
			this.buttonOK.Size = new System.Drawing.Size(109, 34);
			this.buttonOK.TabIndex = 2;
			this.buttonOK.Text = Arch.Language.TextSource.Instance[LORMEVEL.LanguageTextName.OK];
			this.buttonOK.UseVisualStyleBackColor = true;
			this.buttonOK.Click += new System.EventHandler(this.OnOKButtonClick);
			// 
			// buttonCancel
			// 
			this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonCancel.Location = new System.Drawing.Point(873, 686);
			this.buttonCancel.Name = LORMEVEL.TagName.ButtonCancel;
			this.buttonCancel.Size = new System.Drawing.Size(109, 34);
			this.buttonCancel.TabIndex = 3;
			this.buttonCancel.Text = Arch.Language.TextSource.Instance[LORMEVEL.LanguageTextName.Cancel];
			this.buttonCancel.UseVisualStyleBackColor = true;
			this.buttonCancel.Click += new System.EventHandler(this.OnCancelButtonClick);
			// 
			// labelLegendInsert
			// 
			this.labelLegendInsert.AutoSize = true;
			this.labelLegendInsert.BackColor = System.Drawing.Color.Pink;
			this.labelLegendInsert.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelLegendInsert.Location = new System.Drawing.Point(21, 694);
			this.labelLegendInsert.Name = LORMEVEL.TagName.LabelLegendInsert;
			this.labelLegendInsert.Size = new System.Drawing.Size(70, 20);
			this.labelLegendInsert.TabIndex = 3;
			this.labelLegendInsert.Text = "     ";
			// 
			// labelInsert
			// 
			this.labelInsert.AutoSize = true;
			this.labelInsert.Location = new System.Drawing.Point(88, 696);
			this.labelInsert.Name = LORMEVEL.TagName.LabelInsert;
			this.labelInsert.Size = new System.Drawing.Size(42, 18);
			this.labelInsert.TabIndex = 4;
			this.labelInsert.Text = Arch.Language.TextSource.Instance[LORMEVEL.LanguageTextName.Add];
			// 
			// labelLegendNone
			// 
			this.labelLegendNone.AutoSize = true;
			this.labelLegendNone.BackColor = System.Drawing.Color.Gray;
			this.labelLegendNone.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelLegendNone.Location = new System.Drawing.Point(145, 694);
			this.labelLegendNone.Name = LORMEVEL.TagName.LabelLegendNone;
			this.labelLegendNone.Size = new System.Drawing.Size(70, 20);
			this.labelLegendNone.TabIndex = 5;
			this.labelLegendNone.Text = "     ";
			// 
			// labelNone
			// 
			this.labelNone.AutoSize = true;
			this.labelNone.Location = new System.Drawing.Point(212, 696);
			this.labelNone.Name = LORMEVEL.TagName.LabelNone;
			this.labelNone.Size = new System.Drawing.Size(54, 18);
			this.labelNone.TabIndex = 6;
			this.labelNone.Text = Arch.Language.TextSource.Instance[LORMEVEL.LanguageTextName.Undefined];
			// 
			// labelLegend
			// 
			this.labelLegend.AutoSize = true;
			this.labelLegend.BackColor = System.Drawing.Color.LightYellow;
			this.labelLegend.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelLegend.Location = new System.Drawing.Point(281, 694);
			this.labelLegend.Name = LORMEVEL.TagName.LabelLegend;
			this.labelLegend.Size = new System.Drawing.Size(58, 20);
			this.labelLegend.TabIndex = 7;
			this.labelLegend.Text = "     ";
			// 
			// labelUpdate
			// 
			this.labelUpdate.AutoSize = true;
			this.labelUpdate.Location = new System.Drawing.Point(336, 696);
			this.labelUpdate.Name = LORMEVEL.TagName.LabelUpdate;
			this.labelUpdate.Size = new System.Drawing.Size(66, 18);
			this.labelUpdate.TabIndex = 8;
			this.labelUpdate.Text = Arch.Language.TextSource.Instance[LORMEVEL.LanguageTextName.Update];
			// 
			// buttonSave
			// 
			this.buttonSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonSave.Location = new System.Drawing.Point(643, 686);
			this.buttonSave.Name = LORMEVEL.TagName.ButtonSave;
			this.buttonSave.Size = new System.Drawing.Size(109, 34);
			this.buttonSave.TabIndex = 4;
			this.buttonSave.Text = Arch.Language.TextSource.Instance[LORMEVEL.LanguageTextName.SaveCsv];
			this.buttonSave.UseVisualStyleBackColor = true;
			this.buttonSave.Click += new System.EventHandler(this.OnSaveButtonClick);
			// 
			// txtFind
			// 
			this.txtFind.Location = new System.Drawing.Point(12, 12);
			this.txtFind.Name = LORMEVEL.TagName.TextBoxFind;
			this.txtFind.Size = new System.Drawing.Size(970, 25);
			this.txtFind.TabIndex = 0;
			this.txtFind.TextChanged += new System.EventHandler(this.OnFilterTextBoxChange);
			// 
			// FormProperty
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 18F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(994, 732);
			this.Controls.Add(this.txtFind);
			this.Controls.Add(this.buttonSave);
			this.Controls.Add(this.labelLegend);
			this.Controls.Add(this.labelUpdate);
			this.Controls.Add(this.labelLegendNone);
			this.Controls.Add(this.labelNone);
			this.Controls.Add(this.labelLegendInsert);
			this.Controls.Add(this.labelInsert);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.dataGridView);
			this.Font = new System.Drawing.Font(Arch.Language.TextSource.Instance[LORMEVEL.LanguageTextName.FontName], 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.MaximizeBox = false;
			this.Name = LORMEVEL.TagName.FormProperty;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = Arch.Language.TextSource.Instance[LORMEVEL.LanguageTextName.FormProperty];
			this.Load += new System.EventHandler(this.OnLoadFormProperty);
			((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
			this.contextMenuMouseRight.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.DataGridView dataGridView;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.Label labelLegendInsert;
		private System.Windows.Forms.Label labelInsert;
		private System.Windows.Forms.Label labelLegendNone;
		private System.Windows.Forms.Label labelNone;
		private System.Windows.Forms.Label labelLegend;
		private System.Windows.Forms.Label labelUpdate;
		private System.Windows.Forms.DataGridViewTextBoxColumn txtSystemName;
		private System.Windows.Forms.DataGridViewTextBoxColumn txtCode;
		private System.Windows.Forms.DataGridViewTextBoxColumn txtName;
		private System.Windows.Forms.DataGridViewTextBoxColumn txtUnit;
		private System.Windows.Forms.DataGridViewComboBoxColumn cmbKind;
		private System.Windows.Forms.DataGridViewTextBoxColumn dtLastDate;
		private System.Windows.Forms.DataGridViewTextBoxColumn cmbDeleteKind;
		private System.Windows.Forms.DataGridViewTextBoxColumn txtMax;
		private System.Windows.Forms.DataGridViewTextBoxColumn att01;
		private System.Windows.Forms.DataGridViewTextBoxColumn att02;
		private System.Windows.Forms.DataGridViewTextBoxColumn att03;
		private System.Windows.Forms.Button buttonSave;
		private System.Windows.Forms.TextBox txtFind;
		private System.Windows.Forms.ContextMenuStrip contextMenuMouseRight;
		private System.Windows.Forms.ToolStripMenuItem menuIgnoreCase;
		private System.Windows.Forms.ToolStripMenuItem menuIgnoreMatch;
		private System.Windows.Forms.ToolStripMenuItem menuSystemSearch;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripMenuItem menuAscSort;
		private System.Windows.Forms.ToolStripMenuItem menuDescSort;
	}
}
