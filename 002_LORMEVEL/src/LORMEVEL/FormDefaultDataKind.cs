/*
 * Dialog that edits the default name-to-data-kind table. The constructor builds a two-column grid
 * (a text name and a combo of DataKind names) and fills it from the parallel Name and Kind lists
 * in Global.DataKindModels. OK validates every row, copies the grid back into those lists, saves
 * them to file and closes with DialogResult.OK. Grid edits do not reach the model until OK passes
 * validation, and Cancel closes without touching it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using Arch;

namespace LORMEVEL
{
    /// <summary>
    /// 既定のデータ種類の編集 (名称とデータ種類の表。Global.DataKindModels を編集して保存します)
    /// </summary>
    public class FormDefaultDataKind : Form
    {
        Global _global = Global.Instance;

        private DataGridView dataGridView_defaultDataKind;
        private Button button_defaultAdd;
        private Button button_defaultDel;
        private Button button_OK;
        private Button button_Cancel;

        public FormDefaultDataKind()
        {
            InitializeComponent();
            base.Icon = global::LORMEVEL.Properties.Resources.MainIcon;

            // The columns are built by hand below, so automatic generation is turned off.
            dataGridView_defaultDataKind.AutoGenerateColumns = false;
            SetupDefaultDataKindGridView();
            LoadDefaultDataKind();
        }

        private void SetupDefaultDataKindGridView()
        {
            List<DataGridViewColumn> listColumn = new List<DataGridViewColumn>();
            DataGridViewColumn column = null;

            column = new DataGridViewTextBoxColumn();
            column.HeaderText = CAP.Column_Name_Kr;
            // Typed names are limited to 32 characters.
            column.Width = 210;
            ((DataGridViewTextBoxColumn)column).MaxInputLength = 32;
            listColumn.Add(column);

            column = new DataGridViewComboBoxColumn();
            ((DataGridViewComboBoxColumn)column).Items.AddRange(Enum.GetNames(typeof(DataKind)));
            column.HeaderText = CAP.Column_DataKind_Kr;
            column.Width = 100;
            listColumn.Add(column);

            dataGridView_defaultDataKind.Columns.Clear();
            dataGridView_defaultDataKind.Columns.AddRange(listColumn.ToArray());
        }

        private void LoadDefaultDataKind()
        {
            // Clearing the rows first means loading starts from an empty grid.
            dataGridView_defaultDataKind.RowCount = 0;
            // Name and Kind are parallel lists: row i pairs Name[i] with Kind[i], so Kind needs at
            // least as many entries as Name.
            for (int i = 0; i < _global.DataKindModels.Name.Count; i++)
            {
                dataGridView_defaultDataKind.Rows.Add();
                dataGridView_defaultDataKind[0, i].Value = _global.DataKindModels.Name[i];
                dataGridView_defaultDataKind[1, i].Value = _global.DataKindModels.Kind[i];
            }
        }

        /// <summary>
        /// 表の値を Global.DataKindModels に設定します。名称が空または重複していれば -1。
        /// </summary>
        private int ReadDefaultDataKindGridData()
        {
            for (int i = 0; i < dataGridView_defaultDataKind.RowCount; i++)
            {
                string name = Convert.ToString(dataGridView_defaultDataKind[0, i].Value).Trim();
                // The Dash placeholder inserted by Add counts as empty, so the user must type a
                // real name.
                if (name == GlobalConstants.Dash || name.Length == 0)
                {
                    return ShowGridError(CAP.Message_Not_Null, 0, i);
                }
                // LastOrDefault finds the last row with the same trimmed name. If that row is not
                // row i, a later row repeats the name. For example, with names A, B, A, the check
                // at i=0 finds row 2, and row 2 is selected.
                DataGridViewRow row = dataGridView_defaultDataKind.Rows.Cast<DataGridViewRow>().LastOrDefault(r => Convert.ToString(r.Cells[0].Value).Trim() == name);
                if (row != null && row.Index != i)
                {
                    return ShowGridError(CAP.Message_Not_Duplicated, 0, row.Index);
                }
            }

            // The model lists are replaced only after every row passes, so a failed check leaves
            // them unchanged.
            _global.DataKindModels.Name.Clear();
            _global.DataKindModels.Kind.Clear();
            for (int i = 0; i < dataGridView_defaultDataKind.RowCount; i++)
            {
                // Stored names are the raw cell values without trimming, while the checks above
                // compared trimmed names.
                _global.DataKindModels.Name.Add(dataGridView_defaultDataKind[0, i].Value.ToString());
                _global.DataKindModels.Kind.Add(dataGridView_defaultDataKind[1, i].Value.ToString());
            }
            return 0;
        }

        private int ShowGridError(string message, int column, int row)
        {
            // Shows the message, then selects and focuses the offending cell. Returning -1 every
            // time lets callers return this result directly.
            Helper.ShowMessageError(message);
            dataGridView_defaultDataKind.CurrentCell = dataGridView_defaultDataKind[column, row];
            dataGridView_defaultDataKind.CurrentCell.Selected = true;
            dataGridView_defaultDataKind.Focus();
            return -1;
        }

        void buttonOK_Click(object sender, EventArgs e)
        {
            if (ReadDefaultDataKindGridData() < 0)
            {
                return;
            }
            // Reached only after validation has passed and the model lists have been refilled.
            _global.Save_DefaultDataKindFile();

            // Setting DialogResult on a modal form also closes it. Close covers the case where the
            // form is not modal.
            DialogResult = DialogResult.OK;
            Close();
        }

        void buttonCancel_Click(object sender, EventArgs e)
        {
            // Closing a modal dialog this way gives the caller DialogResult.Cancel.
            Close();
        }

        private void button_defaultAdd_Click(object sender, EventArgs e)
        {
            dataGridView_defaultDataKind.Rows.Add();
            int rowIndex = dataGridView_defaultDataKind.Rows.Count - 1;
            // A new row starts as the Dash placeholder with the 瞬時値 kind, and validation rejects
            // the placeholder until it is renamed.
            dataGridView_defaultDataKind[0, rowIndex].Value = GlobalConstants.Dash;
            dataGridView_defaultDataKind[1, rowIndex].Value = DataKind.瞬時値.ToString();
            dataGridView_defaultDataKind[0, rowIndex].Selected = true;
        }

        private void button_defaultDel_Click(object sender, EventArgs e)
        {
            // With no rows there is no current cell, so the guard avoids reading a null
            // CurrentCell.
            if (dataGridView_defaultDataKind.RowCount == 0)
            {
                return;
            }
            dataGridView_defaultDataKind.Rows.RemoveAt(dataGridView_defaultDataKind.CurrentCell.RowIndex);
        }

        /// <summary>
        /// The grid sits below the Add and Delete buttons, with OK and Cancel anchored bottom
        /// right. User row adding and deleting is off, so those buttons are the only way to change
        /// the rows.
        /// </summary>
        private void InitializeComponent()
        {
            this.dataGridView_defaultDataKind = new DataGridView();
            this.button_defaultAdd = new Button();
            this.button_defaultDel = new Button();
            this.button_OK = new Button();
            this.button_Cancel = new Button();
            this.SuspendLayout();

            this.dataGridView_defaultDataKind.AllowUserToAddRows = false;
            this.dataGridView_defaultDataKind.AllowUserToDeleteRows = false;
            this.dataGridView_defaultDataKind.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dataGridView_defaultDataKind.Location = new Point(12, 41);
            this.dataGridView_defaultDataKind.Name = "dataGridView_defaultDataKind";
            this.dataGridView_defaultDataKind.RowHeadersVisible = false;
            this.dataGridView_defaultDataKind.Size = new Size(374, 330);

            this.button_defaultAdd.Image = global::LORMEVEL.Properties.Resources.AddImage;
            this.button_defaultAdd.ImageAlign = ContentAlignment.MiddleLeft;
            this.button_defaultAdd.Location = new Point(12, 12);
            this.button_defaultAdd.Name = "button_defaultAdd";
            this.button_defaultAdd.Size = new Size(75, 23);
            this.button_defaultAdd.Text = Lang.Conversion.FormDefaultUnit.BtnAddText;
            this.button_defaultAdd.Click += new EventHandler(this.button_defaultAdd_Click);

            this.button_defaultDel.Image = global::LORMEVEL.Properties.Resources.DeleteImage;
            this.button_defaultDel.ImageAlign = ContentAlignment.MiddleLeft;
            this.button_defaultDel.Location = new Point(93, 12);
            this.button_defaultDel.Name = "button_defaultDel";
            this.button_defaultDel.Size = new Size(75, 23);
            this.button_defaultDel.Text = Lang.Conversion.FormDefaultUnit.BtnRemoveText;
            this.button_defaultDel.Click += new EventHandler(this.button_defaultDel_Click);

            this.button_OK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.button_OK.Location = new Point(230, 380);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new Size(75, 23);
            this.button_OK.Text = Lang.Conversion.FormDefaultUnit.BtnOKText;
            this.button_OK.Click += new EventHandler(this.buttonOK_Click);

            this.button_Cancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.button_Cancel.Location = new Point(311, 380);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new Size(75, 23);
            this.button_Cancel.Text = StringResources.ButtonCancel;
            this.button_Cancel.Click += new EventHandler(this.buttonCancel_Click);

            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(398, 415);
            this.Controls.Add(this.dataGridView_defaultDataKind);
            this.Controls.Add(this.button_defaultAdd);
            this.Controls.Add(this.button_defaultDel);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.button_Cancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormDefaultDataKind";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "既定のデータ種類";
            this.ResumeLayout(false);
        }
    }
}
