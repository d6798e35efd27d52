/*
 * Shows detection tokens in a read-only grid, saves them as CSV, and opens a token's folder when a
 * row is clicked. AddRow may be called from any thread: it moves onto the UI thread, then merges a
 * token whose Key is already present into the first token seen with that Key, so each key gets one
 * row. The grid is bound to a BindingList, so an added token appears without a refresh. Listed
 * tokens are disposed when the form closes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Arch;
using Arch.IO;
using System.ComponentModel;
using System.Linq;
using LORMEVEL.Conversion;

namespace LORMEVEL.Dialog
{
    public partial class DialogSpanDetection : Form
    {
        readonly SystemLog mSystemLog = SystemLog.Instance;
        /// <summary>
        /// Maps a Key to the token that owns its row. Later tokens with that Key are passed to the
        /// owner's Add and get no row.
        /// </summary>
        Dictionary<string, SpanDetectionToken> mKeyLogDic = new Dictionary<string, SpanDetectionToken>();
        /// <summary>
        /// Grid data source. Its order is the row order, which the cell-click handler uses to go
        /// from a row index to a token.
        /// </summary>
        BindingList<SpanDetectionToken> spanDetectionTokens = new BindingList<SpanDetectionToken>();

        #region Constructor

        public DialogSpanDetection()
        {
            InitializeComponent();

            Icon = global::A.a.e();

            // Main DataGridView.
            Helper.DoubleBufferControl(dataGridSystemLog);
            // Layout runs first and turns AutoGenerateColumns off, so binding the list adds no
            // columns beyond the ones built here.
            DataGridLayout(dataGridSystemLog);
            dataGridSystemLog.Columns.Clear();
            dataGridSystemLog.Columns.AddRange(CreateSystemLogGridViewColumns());
            // Binding comes after the columns exist, so each column finds its property through
            // DataPropertyName.
            dataGridSystemLog.DataSource = spanDetectionTokens;

            // Both buttons stay disabled until IsControlsEnabled is set to true.
            IsControlsEnabled = false;
        }

        #endregion


        #region Private Event Handler

        private void OnFormClosing(object sender, FormClosingEventArgs args)
        {
            // Runs on every close, whatever the DialogResult.
            foreach (var token in spanDetectionTokens)
            {
                token.Dispose();
            }
        }

        void buttonExit_Click(object sender, EventArgs e)
        {
            // The result is set before closing, so a ShowDialog caller receives Cancel.
            DialogResult = DialogResult.Cancel;
            Close();
        }

        void buttonLogLoad_Click(object sender, EventArgs e)
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.InitialDirectory = ProjectConfig.NameDir;
            sfd.FileName = ka.lp.D();
            sfd.Filter = ka.lp.br();
            // Cancelling the save dialog returns before the buttons or any file are touched.
            if (sfd.ShowDialog() == DialogResult.Cancel)
                return;
            // Buttons are disabled while the file is written.
            IsControlsEnabled = false;
            var path = sfd.FileName;
            CSVFile csvFile = new CSVFile();
            var c = ProjectConfig.Current;

            // The header strings and their order match the grid column headers, so the CSV mirrors
            // the grid.
            csvFile.Rows.Add().Add(ka.lp.fb(), ka.lp.z(), ka.lp.fC(), ka.lp.fc(), ka.lp.fD(), ka.lp.fd());
            foreach (SpanDetectionToken item in spanDetectionTokens)
            {
                // One CSV row per grid row. Tokens merged into an owner are not written as rows of
                // their own.
                csvFile.Rows.Add().Set(item.DateText, item.SystemName, item.FileName,item.StartCell, item.Description,item.DetectionCount);
            }
            try
            {
                // A failed save shows the error message, and execution still reaches the line that
                // re-enables the buttons.
                csvFile.Save(path, Const.FileEncode);
            }
            catch (Exception ex)
            {
                Helper.ShowMessageError(ex.Message);
            }

            IsControlsEnabled = true;
        }
        #endregion

        #region Private Method

        void DataGridLayout(DataGridView dg)
        {

            dg.AutoGenerateColumns = false;
            dg.BorderStyle = BorderStyle.None;
            dg.RowsDefaultCellStyle.SelectionBackColor = Color.Yellow;
            dg.RowsDefaultCellStyle.SelectionForeColor = Color.Black;
            dg.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dg.AlternatingRowsDefaultCellStyle.BackColor = Color.FromArgb(240, 240, 240);
            dg.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            dg.RowHeadersWidth = 25;
            dg.RowHeadersVisible = false;    // RowHeader 스타일에서 안보이게 설정함.
            dg.ReadOnly = true;
            dg.RowHeadersDefaultCellStyle.ForeColor = Color.Gray;
            dg.RowHeadersDefaultCellStyle.SelectionBackColor = Color.Yellow;
            dg.RowHeadersDefaultCellStyle.SelectionForeColor = SystemColors.ControlText;
            dg.ColumnHeadersHeight = 54;
            dg.RowTemplate.Height = 32;
            dg.ColumnHeadersDefaultCellStyle.Font = new Font(ka.lp.fE(), 12.0F);
            dg.DefaultCellStyle.Font = new Font(ka.lp.fE(), 12.0F);

            // DataGrid highlight 한줄 파란줄 제거하기.
            dg.RowPrePaint += delegate (object sender, DataGridViewRowPrePaintEventArgs e)
            {
                // Drops only the focus part from each row's painting; the rest of the row paints
                // normally.
                e.PaintParts &= ~DataGridViewPaintParts.Focus;
            };
            Helper.DoubleBufferControl(dg);
        }
        DataGridViewColumn[] CreateSystemLogGridViewColumns()
        {
            List<DataGridViewColumn> dvc = new List<DataGridViewColumn>();

            DataGridViewColumn tb = null;
            tb = new DataGridViewTextBoxColumn();
            tb.HeaderText = ka.lp.fb();
            tb.DataPropertyName = ka.lp.fe();
            tb.ReadOnly = true;
            tb.Width = 150;
            dvc.Add(tb);

            tb = new DataGridViewTextBoxColumn();
            tb.HeaderText = ka.lp.z();
            tb.DataPropertyName = ka.lp.bN();
            tb.ReadOnly = true;
            tb.Width = 150;
            dvc.Add(tb);

            tb = new DataGridViewTextBoxColumn();
            tb.HeaderText = ka.lp.fC();
            tb.DataPropertyName = ka.lp.fF();
            tb.ReadOnly = true;
            tb.Width = 150;
            dvc.Add(tb);

            tb = new DataGridViewTextBoxColumn();
            tb.HeaderText = ka.lp.fc();
            tb.DataPropertyName = ka.lp.ff();
            tb.ReadOnly = true;
            tb.Width = 150;
            dvc.Add(tb);

            tb = new DataGridViewTextBoxColumn();
            tb.HeaderText = ka.lp.fD();
            tb.DataPropertyName = ka.lp.fG();
            tb.ReadOnly = true;
            tb.Width = 150;
            dvc.Add(tb);

            tb = new DataGridViewTextBoxColumn();
            tb.HeaderText = ka.lp.fd();
            tb.DataPropertyName = ka.lp.fg();
            tb.ReadOnly = true;
            tb.Width = 150;
            // Right-aligns only the count column.
            tb.CellTemplate.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            dvc.Add(tb);

            // DefaultCellStyle 이나 Alignment 의 설정값이 IDE 에는 반영되지만 실재 수행되지는 않음.
            // 개별 셀스타일을 설정해주어야 가능함.

            // Disable sort data grid columns
            foreach (DataGridViewColumn column in dvc)
            {
                // Keeps the row order equal to the list order that OnDataGridSystemLogCellClick
                // indexes into.
                column.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            return dvc.ToArray();
        }
        #endregion

        /// <summary>
        /// Adds a token as a new row, or merges it into an existing token with the same Key.
        /// Example: tokens A and then B share a Key. A gets a row, B goes to A.Add, and the count
        /// label stays at 1.
        /// </summary>
        internal void AddRow(SpanDetectionToken tk)
        {
            if (InvokeRequired)
            {
                Action<SpanDetectionToken> method = AddRow;
                // Invoke blocks the caller until the UI thread has run AddRow with the same token.
                Invoke(method, tk);
                return;
            }
            if (mKeyLogDic.ContainsKey(tk.Key))
            {
                mKeyLogDic[tk.Key].Add(tk);
                return;
            }
                

            mKeyLogDic.Add(tk.Key, tk);

            spanDetectionTokens.Add(tk);
            // The label counts rows, which is the number of distinct keys, not the number of
            // tokens received.
            logCount.Text = spanDetectionTokens.Count.ToString();

            // Column widths are refitted to the displayed cells after each new row.
            dataGridSystemLog.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.DisplayedCells);
        }

        private void OnDataGridSystemLogCellClick(object sender, DataGridViewCellEventArgs e)
        {
            // A click on the column header row has index -1 and is ignored.
            if (e.RowIndex == -1)
                return;
            // The token is looked up by the selected row index. This maps straight into
            // spanDetectionTokens because sorting is off.
            var select_idx = Helper.GetSelectedRowIndex(dataGridSystemLog);
            Helper.ProcessStart(spanDetectionTokens[select_idx].Dir);
        }
    }
}
