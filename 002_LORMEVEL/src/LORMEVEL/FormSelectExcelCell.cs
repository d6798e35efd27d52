/*
 * Shows a CSV file in a read-only grid so the user can mark cells, and returns the marks as
 * comma-separated 1-based row and column numbers. The constructor loads the file, builds numbered
 * columns and pre-marks cells from rows_text and colums_text. Double-click or Enter toggles a
 * cell's mark, and OK scans the grid to build RowsText and ColumnsText. A cell counts as marked
 * only while its BackColor is Color.Lime, which is the one state these steps share. The direction
 * passed in decides which text holds a list and which holds a single number.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Arch.IO;
using System.Linq;

namespace LORMEVEL
{
    public class FormSelectExcelCell : Form
    {

        /// <summary>
        /// 0 means the rows text is a list and the columns text is one number; 1 means the reverse.
        /// Any other value pre-marks nothing, and OK then returns empty strings.
        /// </summary>
        private int m_Direction;
        private string m_ColumnsText;
        /// <summary>
        /// Stays null until OK is clicked, because only btnOK_Click assigns it; Cancel leaves both
        /// results null.
        /// </summary>
        public string ColumnsText
        {
            get { return m_ColumnsText; }
            private set { m_ColumnsText = value; }
        }

        private string m_RowsText;
        public string RowsText
        {
            get
            {
                return m_RowsText;
            }
            private set
            {
                m_RowsText = value;
            }
        }

        /// <summary>
        /// Setting this class style greys out the title-bar close button, so the dialog is normally
        /// ended through OK or Cancel.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams CP = base.CreateParams;
                CP.ClassStyle |= 0x200;  // CS_NOCLOSE を追加
                return CP;
            }
        }

        /// <summary>
        /// Supplies the row and column limits used both for loading the file and for the number of
        /// grid columns.
        /// </summary>
        Global Glo = Global.Instance;

        public FormSelectExcelCell(string path, string title, int direction, string rows_text, string colums_text)
        {
            this.InitializeComponent();
            Arch.Helper.DoubleBufferControl(grdSheet);
            this.Text = title;
            txtPath.Text = path;
            m_Direction = direction;

            // Columns come only from SetColGrid, which also replaces the single column that
            // InitializeComponent adds, so this call must follow InitializeComponent.
            grdSheet.AutoGenerateColumns = false;
            this.SetColGrid();

            //クリア
            grdSheet.Rows.Clear();

            // ファイルチェック
            CSVFile csv = new CSVFile(Arch.Helper.GetEncoding(path));
            csv.Load(path, Glo.SelectExcelCell_MaxRow, Glo.SelectExcelCell_MaxCol);

            foreach (CSVRow r in csv.Rows)
            {
                grdSheet.Rows.Add();

                for (int i = 0; i < r.CellCount; i++)
                {
                    // Cell i of each CSV row goes into grid column i of the row just added, which
                    // is the last row.
                    grdSheet[i, grdSheet.RowCount - 1].Value = r[i];
                }
            }

            // 行番号セット
            for (int i = 0; i < grdSheet.Rows.Count; i++)
            {
                // Row headers use the same 1-based numbering as the column headers and as the
                // returned texts.
                grdSheet.Rows[i].HeaderCell.Value = (i + 1).ToString();
            }


            //  リストをセット
            int rows_num = 0;
            int cols_num = 0;
            int index = 0;
            string[] check_text = { };
            switch (direction)
            {
                case 0:
                    check_text = rows_text.Split(',');
                    break;
                case 1:
                    check_text = colums_text.Split(',');
                    break;
            }

            for (int i = 0; i < check_text.Length; i++)
            {
                switch (direction)
                {
                    case 0:
                        int i0 = 0;
                        // i0 only tests that both strings parse; the values are parsed again
                        // below. Blank or non-numeric entries are skipped.
                        if (!int.TryParse(check_text[i], out i0) || !int.TryParse(colums_text, out i0)) continue;

                        rows_num = int.Parse(check_text[i]) - 1;
                        // index is never changed, so it adds nothing. Example: direction 0,
                        // rows_text "3,5", colums_text "2" gives zero-based (row 2, col 1) and
                        // (row 4, col 1), which are displayed rows 3 and 5 of column 2.
                        cols_num = int.Parse(colums_text) + index - 1;
                        break;
                    case 1:
                        int i1 = 0;
                        if (!int.TryParse(rows_text, out i1) || !int.TryParse(check_text[i], out i1)) continue;

                        rows_num = int.Parse(rows_text) + index - 1;
                        cols_num = int.Parse(check_text[i]) - 1;
                        break;
                }

                // 行数、列数チェック
                if (grdSheet.RowCount > rows_num && grdSheet.ColumnCount > cols_num )
                {
                    // The selection colour is set as well so the mark stays visible while the cell
                    // is current. The check above skips positions beyond the loaded grid.
                    grdSheet[cols_num, rows_num].Style.BackColor = Color.Lime;
                    grdSheet[cols_num, rows_num].Style.SelectionBackColor = Color.Lime;

                }

            }

        }

        private void SetColGrid()
        {
            List<DataGridViewColumn> cols = new List<DataGridViewColumn>();
            DataGridViewColumn col = null;
            // Every column is a read-only, unsortable 50-pixel text column headed by its 1-based
            // number.
            for (int i = 0; i < Glo.SelectExcelCell_MaxCol; i++)
            {
                col = new DataGridViewTextBoxColumn();
                col.HeaderText = (i + 1).ToString();
                col.ReadOnly = true;
                col.SortMode = DataGridViewColumnSortMode.NotSortable;
                col.Width = 50;
                cols.Add(col);
            }

            grdSheet.Columns.Clear();
            grdSheet.Columns.AddRange(cols.ToArray());
        }


        /// <summary>
        /// [Event]OK
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            int direction = m_Direction;
            switch (direction)
            {
                case 0: // 行

                    // Columns form the outer loop and rows the inner one, so row numbers within a
                    // column come out in ascending order.
                    for (int col = 0; col < grdSheet.ColumnCount; col++)
                    {
                        string col_name = "";
                        string rows_name = "";

                        for (int row = 0; row < grdSheet.RowCount; row++)
                        {
                            if (grdSheet[col, row].Style.BackColor == Color.Lime)
                            {
                                col_name = (col + 1).ToString();
                                // For column 2 with rows 3 and 5 marked, ColumnsText gets "2"
                                // and RowsText gets "3,5".
                                rows_name += (row + 1).ToString() + ",";
                            }
                        }

                        // Columns with no mark add nothing. Each marked column adds its number to
                        // ColumnsText and its whole row list to RowsText. For example, column 2
                        // with rows 3 and 5, plus column 4 with row 1, gives ColumnsText "2,4" and
                        // RowsText "3,5,1".
                        if (col_name != "")
                        {
                            ColumnsText += col_name.TrimEnd(',') + ",";
                            RowsText += rows_name.TrimEnd(',') + ",";

                        }
                    }

                    break;

                case 1: // 列

                    // Mirrors the direction 0 case with rows outer: each marked row adds its
                    // number once to RowsText and its marked column numbers to ColumnsText.
                    for (int row = 0; row < grdSheet.RowCount; row++)
                    {
                        string col_name = "";
                        string rows_name = "";

                        for (int col = 0; col < grdSheet.ColumnCount; col++)
                        {
                            if (grdSheet[col, row].Style.BackColor == Color.Lime)
                            {
                                rows_name = (row + 1).ToString();
                                col_name += (col + 1).ToString() + ",";
                            }
                        }
                        if (rows_name != "")
                        {
                            RowsText += rows_name.TrimEnd(',') + ",";
                            ColumnsText += col_name.TrimEnd(',') + ",";
                        }
                    }

                    break;

            }

            // With no marks the texts are still null; ?? turns them into "". TrimEnd removes the
            // trailing comma left after the last group.
            RowsText = (RowsText ?? "").TrimEnd(',');
            ColumnsText = (ColumnsText ?? "").TrimEnd(',');
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// [Event]キャンセル
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // No DialogResult is set here and neither result property is assigned.
            this.Close();
        }

        /// <summary>
        /// [Event]エンター
        /// </summary>
        private void grdSheet_KeyDown(object sender, KeyEventArgs e)
        {
            // エンター
            if (e.KeyCode == Keys.Return)
            {
                // The handler reads only CurrentCell, so passing null event data is fine; Enter
                // toggles the current cell just as a double-click does.
                this.grdSheet_CellDoubleClick(sender, null);
            }
        }

        /// <summary>
        /// [Event]セルダブルクリック
        /// </summary>
        private void grdSheet_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (grdSheet.CurrentCell == null) return;
            // Toggles the cell between Lime and White, the grid's default colour, setting the
            // selection colour as well so that a current cell still shows its real state.
            if (grdSheet.CurrentCell.Style.BackColor != Color.Lime)
            {
                grdSheet.CurrentCell.Style.BackColor = Color.Lime;
                grdSheet.CurrentCell.Style.SelectionBackColor = Color.Lime;
            }
            else
            {
                grdSheet.CurrentCell.Style.BackColor = Color.White;
                grdSheet.CurrentCell.Style.SelectionBackColor = Color.White;
            }
        }

        private IContainer components = null;
        private DataGridView grdSheet;
        private DataGridViewTextBoxColumn Column1;
        private Button btnCancel;
        private Button btnOK;
        private TextBox txtPath;
        private Label lblPath;
        private Label lblSelected;
        private Label lblSelectedNote;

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
            DataGridViewCellStyle columnHeaderStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle defaultStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle rowHeaderStyle = new DataGridViewCellStyle();
            this.grdSheet = new DataGridView();
            this.Column1 = new DataGridViewTextBoxColumn();
            this.btnCancel = new Button();
            this.btnOK = new Button();
            this.txtPath = new TextBox();
            this.lblPath = new Label();
            this.lblSelected = new Label();
            this.lblSelectedNote = new Label();
            ((ISupportInitialize)(this.grdSheet)).BeginInit();
            this.SuspendLayout();
            // 
            // grdSheet
            // 
            this.grdSheet.AllowUserToAddRows = false;
            this.grdSheet.AllowUserToResizeRows = false;
            columnHeaderStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            columnHeaderStyle.BackColor = SystemColors.ControlDark;
            columnHeaderStyle.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            columnHeaderStyle.ForeColor = SystemColors.WindowText;
            columnHeaderStyle.SelectionBackColor = SystemColors.Highlight;
            columnHeaderStyle.SelectionForeColor = SystemColors.HighlightText;
            columnHeaderStyle.WrapMode = DataGridViewTriState.True;
            this.grdSheet.ColumnHeadersDefaultCellStyle = columnHeaderStyle;
            this.grdSheet.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdSheet.Columns.AddRange(new DataGridViewColumn[] { this.Column1 });
            defaultStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            defaultStyle.BackColor = Color.White;
            defaultStyle.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            defaultStyle.ForeColor = SystemColors.ControlText;
            defaultStyle.SelectionBackColor = Color.White;
            defaultStyle.SelectionForeColor = SystemColors.ControlText;
            defaultStyle.WrapMode = DataGridViewTriState.False;
            this.grdSheet.DefaultCellStyle = defaultStyle;
            this.grdSheet.Location = new Point(12, 60);
            this.grdSheet.MultiSelect = false;
            this.grdSheet.Name = "grdSheet";
            rowHeaderStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            rowHeaderStyle.BackColor = SystemColors.ControlDark;
            rowHeaderStyle.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            rowHeaderStyle.ForeColor = SystemColors.WindowText;
            rowHeaderStyle.SelectionBackColor = SystemColors.Highlight;
            rowHeaderStyle.SelectionForeColor = SystemColors.HighlightText;
            rowHeaderStyle.WrapMode = DataGridViewTriState.True;
            this.grdSheet.RowHeadersDefaultCellStyle = rowHeaderStyle;
            this.grdSheet.RowHeadersWidth = 50;
            this.grdSheet.RowTemplate.Height = 21;
            this.grdSheet.SelectionMode = DataGridViewSelectionMode.CellSelect;
            this.grdSheet.Size = new Size(890, 497);
            this.grdSheet.TabIndex = 0;
            this.grdSheet.CellDoubleClick += new DataGridViewCellEventHandler(this.grdSheet_CellDoubleClick);
            this.grdSheet.KeyDown += new KeyEventHandler(this.grdSheet_KeyDown);
            // 
            // Column1
            // 
            this.Column1.HeaderText = "Column1";
            this.Column1.Name = "Column1";
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btnCancel.Location = new Point(793, 572);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(109, 34);
            this.btnCancel.TabIndex = 26;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btnOK.Location = new Point(673, 572);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(109, 34);
            this.btnOK.TabIndex = 25;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // txtPath
            // 
            this.txtPath.Location = new Point(81, 12);
            this.txtPath.MaxLength = 32;
            this.txtPath.Name = "txtPath";
            this.txtPath.Size = new Size(821, 19);
            this.txtPath.TabIndex = 27;
            this.txtPath.Text = "";
            // 
            // lblPath
            // 
            this.lblPath.AutoSize = true;
            this.lblPath.Location = new Point(14, 15);
            this.lblPath.Name = "lblPath";
            this.lblPath.Size = new Size(64, 12);
            this.lblPath.TabIndex = 28;
            this.lblPath.Text = "ファイル";
            // 
            // lblSelected
            // 
            this.lblSelected.AutoSize = true;
            this.lblSelected.BackColor = Color.Lime;
            this.lblSelected.BorderStyle = BorderStyle.FixedSingle;
            this.lblSelected.Location = new Point(23, 570);
            this.lblSelected.Name = "lblSelected";
            this.lblSelected.Size = new Size(51, 14);
            this.lblSelected.TabIndex = 29;
            this.lblSelected.Text = "選択";
            // 
            // lblSelectedNote
            // 
            this.lblSelectedNote.AutoSize = true;
            this.lblSelectedNote.Location = new Point(76, 572);
            this.lblSelectedNote.Name = "lblSelectedNote";
            this.lblSelectedNote.Size = new Size(152, 12);
            this.lblSelectedNote.TabIndex = 30;
            this.lblSelectedNote.Text = "ダブルクリックで選択/解除";
            // 
            // FormSelectExcelCell
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(914, 618);
            this.Controls.Add(this.lblSelected);
            this.Controls.Add(this.lblSelectedNote);
            this.Controls.Add(this.txtPath);
            this.Controls.Add(this.lblPath);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.grdSheet);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "FormSelectExcelCell";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "FormSelectExcelCell";
            ((ISupportInitialize)(this.grdSheet)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
