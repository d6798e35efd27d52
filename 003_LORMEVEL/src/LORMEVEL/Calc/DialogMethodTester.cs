/*
 * Dialog that lets a user edit a calculation item's method text, fill in its argument values in a
 * grid and run it once to see the result. Calc must be set before the dialog is shown: its setter
 * fills the text box and binds the argument list, and the Test handler reads both back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Arch;

namespace LORMEVEL.Calc
{
	public class DialogMethodTester : Form
	{
		private CalcItem calc;

		public CalcItem Calc
		{
			get { return calc; }
			set
			{
				calc = value;
				textBox.Text = value.MethodText;
				// Each set replaces the bound list, so the grid shows the arguments of the method
				// as it was when Calc was assigned.
				argslist = new BindingList<MethodArg>(value.Method.GetMethodArgs());
				dataGridView.DataSource = argslist;
			}
		}
		private BindingList<MethodArg> argslist = new BindingList<MethodArg>();

		#region 窗体相关
		private System.ComponentModel.IContainer components = null;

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
			DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
			btnMethodTester = new Button();
			btnCancel = new Button();
			dataGridView = new DataGridView();
			labelMethod = new Label();
			textBox = new TextBox();
			((ISupportInitialize)(dataGridView)).BeginInit();
			SuspendLayout();
			// 
			// btnMethodTester
			// 
			btnMethodTester.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
			btnMethodTester.Location = new Point(14, 246);
			btnMethodTester.Name = "btnMethodTester";
			btnMethodTester.Size = new Size(75, 23);
			btnMethodTester.TabIndex = 0;
			btnMethodTester.Text = "Test";
			btnMethodTester.UseVisualStyleBackColor = true;
			btnMethodTester.Click += new EventHandler(OnBtnTestClick);
			// 
			// btnCancel
			// 
			btnCancel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
			btnCancel.DialogResult = DialogResult.Cancel;
			btnCancel.Location = new Point(377, 246);
			btnCancel.Name = "btnCancel";
			btnCancel.Size = new Size(75, 23);
			btnCancel.TabIndex = 1;
			btnCancel.Text = "Cancel";
			btnCancel.UseVisualStyleBackColor = true;
			// 
			// dataGridView
			// 
			dataGridView.AllowUserToAddRows = false;
			dataGridView.AllowUserToDeleteRows = false;
			dataGridView.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
            | AnchorStyles.Left)
            | AnchorStyles.Right)));
			dataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle1.BackColor = SystemColors.Window;
			dataGridViewCellStyle1.Font = new Font("Courier New", 12F, FontStyle.Regular, GraphicsUnit.Point, ((Byte)(128)));
			dataGridViewCellStyle1.ForeColor = SystemColors.ControlText;
			dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
			dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
			dataGridViewCellStyle1.WrapMode = DataGridViewTriState.False;
			dataGridView.DefaultCellStyle = dataGridViewCellStyle1;
			dataGridView.Location = new Point(12, 39);
			dataGridView.Name = "dataGridView";
			dataGridView.RowTemplate.Height = 28;
			dataGridView.Size = new Size(440, 201);
			dataGridView.TabIndex = 2;
			// 
			// labelMethod
			// 
			labelMethod.AutoSize = true;
			labelMethod.Font = new Font("Microsoft YaHei", 12F, FontStyle.Regular, GraphicsUnit.Point, ((Byte)(128)));
			labelMethod.Location = new Point(12, 13);
			labelMethod.Name = "labelMethod";
			labelMethod.Size = new Size(24, 16);
			labelMethod.TabIndex = 3;
			labelMethod.Text = "Fx:";
			// 
			// textBox
			// 
			textBox.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
            | AnchorStyles.Right)));
			textBox.Font = new Font("Courier New", 12F, FontStyle.Regular, GraphicsUnit.Point, ((Byte)(128)));
			textBox.Location = new Point(42, 10);
			textBox.Name = "textBox";
			textBox.Size = new Size(410, 23);
			textBox.TabIndex = 4;
			// 
			// DialogMethodTester
			// 
			AutoScaleDimensions = new SizeF(6F, 12F);
			AutoScaleMode = AutoScaleMode.Font;
			CancelButton = btnCancel;
			ClientSize = new Size(464, 281);
			Controls.Add(textBox);
			Controls.Add(labelMethod);
			Controls.Add(dataGridView);
			Controls.Add(btnCancel);
			Controls.Add(btnMethodTester);
			FormBorderStyle = FormBorderStyle.FixedToolWindow;
			Name = "DialogMethodTester";
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterScreen;
			Text = "Method Tester";
			((ISupportInitialize)(dataGridView)).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}

		private Button btnMethodTester;
		private Button btnCancel;
		private DataGridView dataGridView;
		private Label labelMethod;
		private TextBox textBox;

		public DialogMethodTester()
		{
			InitializeComponent();
			// Prepare must run before any DataSource is bound: with AutoGenerateColumns off, only
			// the columns added here are shown.
			Prepare(dataGridView);
			dataGridView.Columns.AddRange(CreateColumns());
		}
		#endregion

		#region 准备
		/// <summary>
		/// 为数据表添加显示格式
		/// </summary>
		private void Prepare(DataGridView dgv)
		{
			dgv.AutoGenerateColumns = false;
			dgv.BorderStyle = BorderStyle.None;
			dgv.AlternatingRowsDefaultCellStyle.BackColor = Color.FromArgb(240, 240, 240);
			dgv.RowHeadersVisible = false;
			dgv.AllowUserToResizeRows = false;
			dgv.MultiSelect = false;
			dgv.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
			dgv.AdvancedColumnHeadersBorderStyle.Left = DataGridViewAdvancedCellBorderStyle.Single;
			dgv.AdvancedColumnHeadersBorderStyle.Top = DataGridViewAdvancedCellBorderStyle.Single;
			dgv.AdvancedColumnHeadersBorderStyle.Right = DataGridViewAdvancedCellBorderStyle.None;
			dgv.AdvancedCellBorderStyle.Top = DataGridViewAdvancedCellBorderStyle.None;
			dgv.AdvancedCellBorderStyle.Right = DataGridViewAdvancedCellBorderStyle.None;
			dgv.AdvancedCellBorderStyle.Bottom = DataGridViewAdvancedCellBorderStyle.None;
			dgv.RowTemplate.Height = 28;
		}

		private DataGridViewColumn[] CreateColumns()
		{
			List<DataGridViewColumn> list = new List<DataGridViewColumn>();
			DataGridViewColumn column = null;
			column = new DataGridViewTextBoxColumn();
			column.HeaderText = "Param";
			column.DataPropertyName = "Text";
			column.ReadOnly = true;
			column.Width = 140;
			list.Add(column);
			column = new DataGridViewTextBoxColumn();
			// Value is the only editable column; its edits land in the bound MethodArg objects
			// that the Test handler passes to GetResult.
			column.HeaderText = "Value";
			column.DataPropertyName = "Value";
			column.Width = 70;
			list.Add(column);
			foreach (DataGridViewColumn item in list)
			{
				item.SortMode = DataGridViewColumnSortMode.NotSortable;
			}
			return list.ToArray();
		}
		#endregion

		#region 事件

		private void OnBtnTestClick(object sender, EventArgs e)
		{
			// The edited text is written to the item before evaluating, so it stays on the item
			// even if the test fails or the dialog is cancelled.
			calc.MethodText = textBox.Text;
			try
			{
				object val = calc.Method.GetResult(argslist.ToList());
				Helper.ShowMessageInfo("Success, Result = {0}", val);
			}
			catch (Exception exc)
			{
				// On failure the full exception text goes to the clipboard and only the short form
				// is shown.
				Clipboard.SetText(Helper.GetFlatExceptionString(exc, true));
				Helper.ShowMessageError("Failed, Details in Clipboard.\r\n\r\n{0}", Helper.GetFlatExceptionString(exc, false));
			}
		}
		#endregion
	}
}
