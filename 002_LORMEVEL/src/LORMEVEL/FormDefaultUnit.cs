/*
 * Lets the user edit a two-column table of model classes and their default units held in the
 * shared Global instance, and apply those units to the items of a conversion property file loaded
 * through SystemConfig. The left grid is filled from _global.UnitModels at construction. On OK,
 * Save or Apply the grid is validated, copied back into those parallel Name and Unit lists, and
 * written out with Save_DefaultUnitFile. Apply also widens the form to show the conversion panel
 * and locks the table, while Button_Defaults_Click narrows the form and unlocks it again. Opening
 * a conversion file loads it, rewrites each item's unit from GetDefaultUnit, and marks the list
 * unsaved until it is saved back to the same path.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;

using Arch;
using LORMEVEL.Conversion;

namespace LORMEVEL
{
    public class FormDefaultUnit : Form
    {
        /// <summary>
        /// Shared singleton whose UnitModels lists back the left grid and whose GetDefaultUnit
        /// supplies the units shown in the conversion grid.
        /// </summary>
        Global _global = Global.Instance;
        /// <summary>
        /// Owned by this form; holds the conversion items loaded by the open handler and written
        /// back by the save handler.
        /// </summary>
        SystemConfig _systemConfig = new SystemConfig();

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams param = base.CreateParams;
                // Adds the 0x200 bit to the window class style; CreateParams is read when the
                // window handle is created, so the bit applies from the first show.
                param.ClassStyle = param.ClassStyle | 0x200;
                return param;
            }
        }

        public FormDefaultUnit()
        {
            InitializeComponent();
            // Runs while _isChangeConversionList is still false, so no question is asked; it only
            // sets the narrow width and enables the unit table controls, touching no grid rows.
            Button_Defaults_Click(null, null);  //시스템도량형 불러오기
            base.Icon = global::LORMEVEL.Properties.Resources.MainIcon;

            // 주무장치
            dataGridView_defaultUnit.AutoGenerateColumns = false;
            // The columns must exist before LoadDefaultUnit writes cells by index 0 and 1; this
            // call replaces the designer's columns.
            SetupDefaultUnitGridView();
            LoadDefaultUnit();

            // 변환설정
            dataGridView_conversion.AutoGenerateColumns = false;
            // The conversion grid stays empty until a file is opened and ShowUnitList binds it.
            SetupConversionGridView();
        }

        #region WEAPON_UNIT
        /// <summary>
        /// Builds the model class column (at most 32 characters) and the unit column (at most 8) in
        /// that order; LoadDefaultUnit and ReadDefalutUnitGridData rely on column 0 being the class
        /// and column 1 the unit.
        /// </summary>
        private void SetupDefaultUnitGridView()
        {
            //컬럼
            List<System.Windows.Forms.DataGridViewColumn> listColumn = new List<System.Windows.Forms.DataGridViewColumn>();
            DataGridViewColumn column = null;

            column = new DataGridViewTextBoxColumn();
            column.HeaderText = CAP.Column_ModelClass_Kr;
            column.DataPropertyName = CAP.Column_ModelClass;
            column.ReadOnly = false;
            column.Width = 210;
            ((DataGridViewTextBoxColumn)column).MaxInputLength = 32;
            listColumn.Add(column);

            column = new DataGridViewTextBoxColumn();
            column.HeaderText = CAP.Column_MeasureUnit_Kr;
            column.DataPropertyName = CAP.Column_MeasureUnit;
            column.ReadOnly = false;
            column.Width = 75;
            ((DataGridViewTextBoxColumn)column).MaxInputLength = 8;
            listColumn.Add(column);

            dataGridView_defaultUnit.Columns.Clear();
            dataGridView_defaultUnit.Columns.AddRange(listColumn.ToArray());
        }

        //주무장치 값들을 칸에 보여줌
        private void LoadDefaultUnit()
        {
            //grid 클리어
            dataGridView_defaultUnit.RowCount = 0;

            //데이터를 넣음
            for (int i = 0; i < _global.UnitModels.Name.Count; i++)
            {
                // Name and Unit are parallel lists: entry i of Unit is read for each Name, so Unit
                // must be at least as long as Name. Setting RowCount to 0 above drops old rows so
                // a reload does not duplicate them.
                dataGridView_defaultUnit.Rows.Add();
                dataGridView_defaultUnit[0, i].Value = _global.UnitModels.Name[i];
                dataGridView_defaultUnit[1, i].Value = _global.UnitModels.Unit[i];
            }
        }

        //주무장치 칸의 값들을 문서에 저장함. Set Data in to _global
        private int ReadDefalutUnitGridData()
        {
            // check errors
            for (int i = 0; i < dataGridView_defaultUnit.RowCount; i++)
            {
                // Every row is checked before _global is touched, so the first failure returns -1
                // with the lists unchanged and focus on the bad cell. A row still holding the Dash
                // placeholder from the add button counts as empty.
                string modelClass = dataGridView_defaultUnit[0, i].Value.ToString().Trim();
                if (modelClass == GlobalConstants.Dash)
                {
                    Helper.ShowMessageError(CAP.Message_Not_Null);
                    dataGridView_defaultUnit.CurrentCell = dataGridView_defaultUnit[0, i];
                    dataGridView_defaultUnit.CurrentCell.Selected = true;
                    dataGridView_defaultUnit.Focus();
                    return -1;
                }

                // LastOrDefault finds the last row whose class text equals this one; any match
                // other than row i is a duplicate. Example: classes A, B, A give, at i = 0, a last
                // match at index 2, so row 2 is selected and -1 returned.
                DataGridViewRow row = dataGridView_defaultUnit.Rows.Cast<DataGridViewRow>().LastOrDefault(r => r.Cells[0].Value.ToString() == modelClass);
                if (row != null && row.Index != i)
                {
                    Helper.ShowMessageError(CAP.Message_Not_Duplicated);
                    dataGridView_defaultUnit.CurrentCell = dataGridView_defaultUnit[0, row.Index];
                    dataGridView_defaultUnit.CurrentCell.Selected = true;
                    dataGridView_defaultUnit.Focus();
                    return -1;
                }

                if (dataGridView_defaultUnit[1, i].Value.ToString().Trim() == GlobalConstants.Dash)
                {
                    Helper.ShowMessageError(CAP.Message_Unit_Not_Null);
                    dataGridView_defaultUnit.CurrentCell = dataGridView_defaultUnit[1, i];
                    dataGridView_defaultUnit.CurrentCell.Selected = true;
                    dataGridView_defaultUnit.Focus();
                    return -1;
                }
            }

            // remove
            _global.UnitModels.Name.Clear();
            _global.UnitModels.Unit.Clear();
            
            // add
            for (int i = 0; i < dataGridView_defaultUnit.RowCount; i++)
            {
                // Reached only after every row passed and both lists were emptied; rows are
                // appended in grid order with their untrimmed text, so row order and deletions
                // carry over into _global.
                string name = dataGridView_defaultUnit[0, i].Value.ToString();
                string unit = dataGridView_defaultUnit[1, i].Value.ToString();
                _global.UnitModels.Name.Add(name);
                _global.UnitModels.Unit.Add(unit);
            }

            return 0;
        }

        // 확인
        void buttonOK_Click(object sender, EventArgs e)
        {
            //주무장치설정 저장버튼 클릭
            if (ReadDefalutUnitGridData() < 0)
            {
                return;
            }

            // 값을 저장
            _global.Save_DefaultUnitFile();

            // Reached only after validation and saving succeeded. Both button_OK and
            // button_defaultSave end here; on a validation error the early return keeps the dialog
            // open with the bad cell selected.
            DialogResult = DialogResult.OK;
            Close();
        }

        // 취소
        void buttonCancel_Click(object sender, EventArgs e)
        {
            // Closes without reading the grid, so _global keeps the lists as last saved.
            Close();
        }

        // 추가
        private void button_defaultAdd_Click(object sender, EventArgs e)
        {
            // The new row gets Dash in both cells, a placeholder that ReadDefalutUnitGridData
            // rejects, so it must be filled in before saving.
            dataGridView_defaultUnit.Rows.Add();

            int rowIndex = dataGridView_defaultUnit.Rows.Count - 1;
            dataGridView_defaultUnit[0, rowIndex].Value = GlobalConstants.Dash;
            dataGridView_defaultUnit[1, rowIndex].Value = GlobalConstants.Dash;

            dataGridView_defaultUnit[0, rowIndex].Selected = true;
        }

        // 삭제
        private void button_defaultDel_Click(object sender, EventArgs e)
        {
            // An empty grid has no current cell, so this guard keeps CurrentCell.RowIndex from
            // being read.
            if (dataGridView_defaultUnit.RowCount == 0)
            {
                return;
            }

            int i = dataGridView_defaultUnit.CurrentCell.RowIndex;
            dataGridView_defaultUnit.Rows.RemoveAt(i);
        }

        void dataGridView_defaultUnit_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Tab)
            {
                DataGridView dv = (DataGridView)sender;
                // Adds a row only when Tab is released on the last column of the last row.
                // Example: with 2 columns and 3 rows, only the cell at X = 1, Y = 2 triggers the
                // add.
                if (dv.CurrentCellAddress.X != dv.ColumnCount - 1
                    || dv.CurrentCellAddress.Y != dv.RowCount - 1)
                {
                    return;
                }

                button_defaultAdd_Click(sender, e);
            }
        }
        #endregion

        #region CONVERSION
        /// <summary>
        /// Set after a conversion file is opened and cleared after it is saved; while set, opening
        /// another file or pressing Button_Defaults asks first.
        /// </summary>
        private bool _isChangeConversionList = false;       // 변환설정화일에 변화가 생겼는가 체크

        // 변환설정파일 불러오기
        private void Button_OpenConversionProperty_Click(object sender, EventArgs e)
        {
            //변화된 대단위장치 변환설정 화일을 저장하지 않았다면
            if (this._isChangeConversionList)
            {
                //변화된 대단위장치 변환설정 화일을 저장하지 않았을때
                if (Helper.ShowMessageQuestion(CAP.Message_Not_Changed_ConversionSetting) == DialogResult.No)
                {
                    // Answering No keeps the current list and file path.
                    return;
                }
            }

            openFileDialog_defaultFile.FileName = CAP.Title_SelectConversionPropertyFileName;
            // The dialog starts in _global.CurrentDir on every open.
            openFileDialog_defaultFile.InitialDirectory = _global.CurrentDir;
            openFileDialog_defaultFile.Filter = CAP.Filter_SelectConversionPropertyFileName;
            openFileDialog_defaultFile.Title = CAP.Title_OpenConversionProperty;

            //변환설정화일 Open창 표시
            if (openFileDialog_defaultFile.ShowDialog() != DialogResult.OK)
            {
                // A cancelled dialog leaves the text box, the loaded items and the flag as they
                // were.
                return;
            }

            //변환설정화일 파일패스 표시
            textBox_ConversionPropertyFile.Text = openFileDialog_defaultFile.FileName;

            //선택된 변환설정화일 값을 읽음
            _systemConfig.LoadConversionProperty(openFileDialog_defaultFile.FileName);            

            // gridview에 표시
            ShowUnitList();

            //Listview의 변화된 정보를 하나도 저장하지 않은 상태로 초기화.
            this._isChangeConversionList = true;
        }

        /// <summary>
        /// Replaces the twelve designer columns with four: a hidden checkbox bound to
        /// IsAcceptChanges at index 0, then name, unit and a combo listing the DataKind names.
        /// ShowUnitList reads index 0 and colours index 1, so this order must be kept.
        /// </summary>
        private void SetupConversionGridView()
        {
            //컬럼
            List<System.Windows.Forms.DataGridViewColumn> listColumn = new List<System.Windows.Forms.DataGridViewColumn>();
            DataGridViewColumn column = null;

            // 수정가능
            column = new DataGridViewCheckBoxColumn();
            column.HeaderText = CAP.Column_ChangeConversionUnit;
            column.DataPropertyName = CAP.Column_IsAcceptChanges;
            column.ReadOnly = false;
            column.Width = 40;
            column.Visible = false;
            listColumn.Add(column);

            //명칭
            column = new DataGridViewTextBoxColumn();
            column.HeaderText = CAP.Column_Name_Kr;
            column.DataPropertyName = CAP.Column_Name;
            column.ReadOnly = true;
            column.Width = 190;
            listColumn.Add(column);

            column = new DataGridViewTextBoxColumn();
            column.HeaderText = CAP.Column_Unit_Kr;
            column.DataPropertyName = CAP.Column_Unit;
            column.ReadOnly = true;
            column.Width = 65;
            ((DataGridViewTextBoxColumn)column).MaxInputLength = 8;
            listColumn.Add(column);

            //종류
            column = new DataGridViewComboBoxColumn();
            ((DataGridViewComboBoxColumn)column).DataSource = Enum.GetNames(typeof(DataKind));
            column.HeaderText = CAP.Column_DataKind_Kr;
            column.DataPropertyName = CAP.Column_DataKind;
            column.ReadOnly = true;
            column.Width = 100;
            listColumn.Add(column);

            dataGridView_conversion.Columns.Clear();
            dataGridView_conversion.Columns.AddRange(listColumn.ToArray());

            // Every column, the hidden one included, becomes sortable by header click.
            foreach (object slot in dataGridView_conversion.Columns)
            {
                ((DataGridViewColumn)slot).SortMode = DataGridViewColumnSortMode.Automatic;
            }
        }

        /// <summary>
        /// For each item, GetDefaultUnit returns a flag and gives a unit through its out argument;
        /// the item's Unit is overwritten with that out value whatever the flag, and the flag goes
        /// into both IsUnitReplaced and IsAcceptChanges. The source is then unbound and rebound so
        /// the grid rebuilds its rows from the edited items.
        /// </summary>
        private void ShowUnitList()
        {
            for (int i = 0; i < _systemConfig.Conversion.Items.Count; i++)
            {
                ConversionItem item = _systemConfig.Conversion.Items[i];

                string defaultUnit = GlobalConstants.Dash;
                item.IsUnitReplaced = _global.GetDefaultUnit(item.Name, item.Unit, out defaultUnit);
                item.Unit = defaultUnit;
                item.IsAcceptChanges = item.IsUnitReplaced;
            }

            dataGridView_conversion.DataSource = null;
            dataGridView_conversion.DataSource = _systemConfig.Conversion.Items;

            for (int i = 0; i < dataGridView_conversion.RowCount; i++)
            {
                // Column 0 is the hidden IsAcceptChanges checkbox; rows where it is true get their
                // name cell tinted LightYellow, the same colour as the label_Conversion legend.
                if (Boolean.Parse(dataGridView_conversion[0, i].Value.ToString()) == true)
                {
                    // 수정가능 -> 기존 도량형과 다름
                    dataGridView_conversion[1, i].Style.BackColor = Color.LightYellow;
                }
            }
        }

        /// <summary>
        /// Confirms, validates and saves the unit table as OK does, but keeps the dialog open. It
        /// then empties the file path, unbinds the conversion grid, widens the form to 860 to show
        /// the conversion panel, and disables the table and its buttons until Button_Defaults_Click
        /// enables them again. _isChangeConversionList is left as it was.
        /// </summary>
        void button_setDefaultUnit_Click(object sender, EventArgs e)
        {
            if (Helper.ShowMessageQuestion(CAP.Message_Question_SaveCurrentUnit) == DialogResult.No)
            {
                return;
            }
            
            // 수정된 주무장치화일을 저장
            if (ReadDefalutUnitGridData() < 0)
            {
                return;
            }

            //주무장치설정 저장
            _global.Save_DefaultUnitFile();

            // 도량형 파일 이름 비우기
            textBox_ConversionPropertyFile.Text = GlobalConstants.Dash;

            // clear
            dataGridView_conversion.DataSource = null;

            //Layout 변경
            Width = 860;

            button_defaultAdd.Enabled = false;
            button_defaultDel.Enabled = false;
            dataGridView_defaultUnit.Enabled = false;
            button_defaultSave.Enabled = false;
            button_OK.Enabled = false;
            button_setDefaultUnit.Enabled = false;
        }

        #endregion

        // 시스템도량형 불러오기
        private void Button_Defaults_Click(object sender, EventArgs e)
        {
            //변화된 대단위장치 변환설정 화일을 저장하지 않았다면
            if (this._isChangeConversionList)
            {
                //변화된 대단위장치 변환설정 화일을 저장하지 않았을때
                if (Helper.ShowMessageQuestion(CAP.Message_Not_Saved_ConversionSetting) == DialogResult.No)
                {
                    return;
                }
            }

            //Layout 변경
            Width = 414;

            // Width 414 reverses the 860 set by the apply button, leaving mainly the unit table
            // side in view, and the editing controls come back. The flag is not cleared here, so
            // the question repeats on each press until the list is saved.
            button_defaultAdd.Enabled = true;
            button_defaultDel.Enabled = true;
            dataGridView_defaultUnit.Enabled = true;
            button_defaultSave.Enabled = true;
            button_OK.Enabled = true;
            button_setDefaultUnit.Enabled = true;
        }

        // 명칭 변환 설정 파일 저장
        private void Button_SaveConversionProperty_Click(object sender, EventArgs e)
        {
            //파일이 존재하지 않으면
            if (System.IO.File.Exists(textBox_ConversionPropertyFile.Text) == false)
            {
                // A path that names no existing file, such as the placeholder set by the apply
                // button, returns here without saving or clearing the flag.
                return;
            }

            // 변경된 DataGridView 내용으로 변환을 설정
            _systemConfig.SaveConversionProperty(textBox_ConversionPropertyFile.Text);

            //변화된 명칭변환설정 화일의 정보를 저장한 상태로 초기화.
            this._isChangeConversionList = false;
        }

        /// <summary>
        /// Releases the designer components, only when disposing is true, before the base form
        /// cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Designer layout. Both button_OK and button_defaultSave are wired to buttonOK_Click. The
        /// designer columns of both grids are later replaced by the Setup methods called from the
        /// constructor. The client width of 827 set here is overridden at once by
        /// Button_Defaults_Click.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            this.button_defaultSave = new System.Windows.Forms.Button();
            this.button_OK = new System.Windows.Forms.Button();
            this.dataGridView_defaultUnit = new System.Windows.Forms.DataGridView();
            this.Column_ModelClass = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_Unit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.button_defaultAdd = new System.Windows.Forms.Button();
            this.button_defaultDel = new System.Windows.Forms.Button();
            this.Button_Defaults = new System.Windows.Forms.Button();
            this.groupBox_Conversion = new System.Windows.Forms.GroupBox();
            this.label_Conversion = new System.Windows.Forms.Label();
            this.Label_ConversionFilePath = new System.Windows.Forms.Label();
            this.Button_ConversionPropertySave = new System.Windows.Forms.Button();
            this.dataGridView_conversion = new System.Windows.Forms.DataGridView();
            this.IsAcceptChanges = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.NameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Unit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DataKindColumn = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.Category = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Group = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CategoryGroup = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GroupCategory = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Description = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.textBox_ConversionPropertyFile = new System.Windows.Forms.TextBox();
            this.Button_OpenConversionProperty = new System.Windows.Forms.Button();
            this.openFileDialog_defaultFile = new System.Windows.Forms.OpenFileDialog();
            this.button_setDefaultUnit = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_defaultUnit)).BeginInit();
            this.groupBox_Conversion.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_conversion)).BeginInit();
            this.SuspendLayout();
            // 
            // button_defaultSave
            // 
            this.button_defaultSave.Location = new System.Drawing.Point(266, 686);
            this.button_defaultSave.Name = "button_defaultSave";
            this.button_defaultSave.Size = new System.Drawing.Size(85, 34);
            this.button_defaultSave.TabIndex = 23;
            this.button_defaultSave.Text = Lang.Conversion.FormDefaultUnit.BtnSaveText;
            this.button_defaultSave.UseVisualStyleBackColor = true;
            this.button_defaultSave.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // button_OK
            // 
            this.button_OK.Location = new System.Drawing.Point(175, 686);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new System.Drawing.Size(85, 34);
            this.button_OK.TabIndex = 22;
            this.button_OK.Text = Lang.Conversion.FormDefaultUnit.BtnOKText;
            this.button_OK.UseVisualStyleBackColor = true;
            this.button_OK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // dataGridView_defaultUnit
            // 
            this.dataGridView_defaultUnit.AllowUserToAddRows = false;
            this.dataGridView_defaultUnit.AllowUserToDeleteRows = false;
            this.dataGridView_defaultUnit.AllowUserToResizeColumns = false;
            this.dataGridView_defaultUnit.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Azure;
            this.dataGridView_defaultUnit.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView_defaultUnit.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView_defaultUnit.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridView_defaultUnit.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column_ModelClass,
            this.Column_Unit});
            this.dataGridView_defaultUnit.Location = new System.Drawing.Point(25, 46);
            this.dataGridView_defaultUnit.MultiSelect = false;
            this.dataGridView_defaultUnit.Name = "dataGridView_defaultUnit";
            this.dataGridView_defaultUnit.RowHeadersVisible = false;
            this.dataGridView_defaultUnit.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridView_defaultUnit.RowTemplate.Height = 21;
            this.dataGridView_defaultUnit.Size = new System.Drawing.Size(326, 624);
            this.dataGridView_defaultUnit.TabIndex = 21;
            this.dataGridView_defaultUnit.KeyUp += new System.Windows.Forms.KeyEventHandler(this.dataGridView_defaultUnit_KeyUp);
            // 
            // Column_ModelClass
            // 
            this.Column_ModelClass.HeaderText = "모델 분류";
            this.Column_ModelClass.Name = "Column_ModelClass";
            this.Column_ModelClass.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column_ModelClass.Width = 200;
            // 
            // Column_Unit
            // 
            this.Column_Unit.HeaderText = "도량형";
            this.Column_Unit.Name = "Column_Unit";
            this.Column_Unit.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // button_defaultAdd
            // 
            this.button_defaultAdd.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button_defaultAdd.Image = global::LORMEVEL.Properties.Resources.AddImage;
            this.button_defaultAdd.Location = new System.Drawing.Point(26, 12);
            this.button_defaultAdd.Name = "button_defaultAdd";
            this.button_defaultAdd.Size = new System.Drawing.Size(75, 28);
            this.button_defaultAdd.TabIndex = 24;
            this.button_defaultAdd.Text = Lang.Conversion.FormDefaultUnit.BtnAddText;
            this.button_defaultAdd.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button_defaultAdd.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.button_defaultAdd.UseVisualStyleBackColor = true;
            this.button_defaultAdd.Click += new System.EventHandler(this.button_defaultAdd_Click);
            // 
            // button_defaultDel
            // 
            this.button_defaultDel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button_defaultDel.Image = global::LORMEVEL.Properties.Resources.DeleteImage;
            this.button_defaultDel.Location = new System.Drawing.Point(107, 12);
            this.button_defaultDel.Name = "button_defaultDel";
            this.button_defaultDel.Size = new System.Drawing.Size(75, 28);
            this.button_defaultDel.TabIndex = 25;
            this.button_defaultDel.Text = Lang.Conversion.FormDefaultUnit.BtnRemoveText;
            this.button_defaultDel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button_defaultDel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.button_defaultDel.UseVisualStyleBackColor = true;
            this.button_defaultDel.Click += new System.EventHandler(this.button_defaultDel_Click);
            // 
            // Button_Defaults
            // 
            this.Button_Defaults.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.Button_Defaults.Location = new System.Drawing.Point(393, 12);
            this.Button_Defaults.Name = "Button_Defaults";
            this.Button_Defaults.Size = new System.Drawing.Size(75, 28);
            this.Button_Defaults.TabIndex = 34;
            this.Button_Defaults.Text = Lang.Conversion.FormDefaultUnit.BtnSettingText;
            this.Button_Defaults.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.Button_Defaults.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.Button_Defaults.UseVisualStyleBackColor = true;
            this.Button_Defaults.Click += new System.EventHandler(this.Button_Defaults_Click);
            // 
            // groupBox_Conversion
            // 
            this.groupBox_Conversion.Controls.Add(this.label_Conversion);
            this.groupBox_Conversion.Controls.Add(this.Label_ConversionFilePath);
            this.groupBox_Conversion.Controls.Add(this.Button_ConversionPropertySave);
            this.groupBox_Conversion.Controls.Add(this.dataGridView_conversion);
            this.groupBox_Conversion.Controls.Add(this.Button_OpenConversionProperty);
            this.groupBox_Conversion.Controls.Add(this.textBox_ConversionPropertyFile);
            this.groupBox_Conversion.Location = new System.Drawing.Point(393, 46);
            this.groupBox_Conversion.Name = "groupBox_Conversion";
            this.groupBox_Conversion.Size = new System.Drawing.Size(412, 624);
            this.groupBox_Conversion.TabIndex = 33;
            this.groupBox_Conversion.TabStop = false;
            this.groupBox_Conversion.Text = "도량형";
            // 
            // label_Conversion
            // 
            this.label_Conversion.AutoSize = true;
            this.label_Conversion.BackColor = System.Drawing.Color.LightYellow;
            this.label_Conversion.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_Conversion.Location = new System.Drawing.Point(17, 573);
            this.label_Conversion.Name = "label_Conversion";
            this.label_Conversion.Size = new System.Drawing.Size(52, 14);
            this.label_Conversion.TabIndex = 27;
            this.label_Conversion.Text = "     ";
            // 
            // Label_ConversionFilePath
            // 
            this.Label_ConversionFilePath.AutoSize = true;
            this.Label_ConversionFilePath.Location = new System.Drawing.Point(72, 575);
            this.Label_ConversionFilePath.Name = "Label_ConversionFilePath";
            this.Label_ConversionFilePath.Size = new System.Drawing.Size(53, 12);
            this.Label_ConversionFilePath.TabIndex = 28;
            this.Label_ConversionFilePath.Text = "수정가능";
            // 
            // Button_ConversionPropertySave
            // 
            this.Button_ConversionPropertySave.Location = new System.Drawing.Point(308, 575);
            this.Button_ConversionPropertySave.Name = "Button_ConversionPropertySave";
            this.Button_ConversionPropertySave.Size = new System.Drawing.Size(85, 34);
            this.Button_ConversionPropertySave.TabIndex = 26;
            this.Button_ConversionPropertySave.Text = Lang.Conversion.FormDefaultUnit.BtnSaveText;
            this.Button_ConversionPropertySave.UseVisualStyleBackColor = true;
            this.Button_ConversionPropertySave.Click += new System.EventHandler(this.Button_SaveConversionProperty_Click);
            // 
            // dataGridView_conversion
            // 
            this.dataGridView_conversion.AllowUserToAddRows = false;
            this.dataGridView_conversion.AllowUserToDeleteRows = false;
            this.dataGridView_conversion.AllowUserToResizeRows = false;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.Azure;
            this.dataGridView_conversion.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle3;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView_conversion.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridView_conversion.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridView_conversion.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.IsAcceptChanges,
            this.NameColumn,
            this.Unit,
            this.Category,
            this.Group,
            this.DataKindColumn,
            this.CategoryGroup,
            this.GroupCategory,
            this.Description,
            this.Column1,
            this.Column2,
            this.Column3});
            this.dataGridView_conversion.Location = new System.Drawing.Point(17, 74);
            this.dataGridView_conversion.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dataGridView_conversion.Name = "dataGridView_conversion";
            this.dataGridView_conversion.RowHeadersVisible = false;
            this.dataGridView_conversion.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridView_conversion.RowTemplate.Height = 21;
            this.dataGridView_conversion.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView_conversion.ShowCellToolTips = false;
            this.dataGridView_conversion.Size = new System.Drawing.Size(376, 494);
            this.dataGridView_conversion.TabIndex = 25;
            // 
            // IsAcceptChanges
            // 
            this.IsAcceptChanges.HeaderText = CAP.Column_ChangeConversionUnit;
            this.IsAcceptChanges.Name = "IsAcceptChanges";
            this.IsAcceptChanges.Visible = false;
            this.IsAcceptChanges.Width = 40;
            // 
            // NameColumn
            // 
            this.NameColumn.HeaderText = "구분";
            this.NameColumn.Name = "Name";
            this.NameColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.NameColumn.Visible = false;
            this.NameColumn.Width = 150;
            // 
            // Unit
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Unit.DefaultCellStyle = dataGridViewCellStyle5;
            this.Unit.HeaderText = "도량형";
            this.Unit.Name = "Unit";
            this.Unit.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Unit.Visible = false;
            this.Unit.Width = 55;
            // 
            // DataKindColumn
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.DataKindColumn.DefaultCellStyle = dataGridViewCellStyle6;
            this.DataKindColumn.HeaderText = "종류";
            this.DataKindColumn.Items.AddRange(new object[] {
            "구분",
            "도량형",
            "종류"});
            this.DataKindColumn.Name = "DataKind";
            this.DataKindColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // Category
            // 
            this.Category.HeaderText = "명칭";
            this.Category.Name = "Category";
            this.Category.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Category.Width = 180;
            // 
            // Group
            // 
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Group.DefaultCellStyle = dataGridViewCellStyle8;
            this.Group.HeaderText = "도량형";
            this.Group.Name = "Group";
            this.Group.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Group.Width = 65;
            // 
            // CategoryGroup
            // 
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.CategoryGroup.DefaultCellStyle = dataGridViewCellStyle9;
            this.CategoryGroup.HeaderText = "명칭도량형";
            this.CategoryGroup.Name = "CategoryGroup";
            this.CategoryGroup.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.CategoryGroup.Visible = false;
            this.CategoryGroup.Width = 80;
            // 
            // GroupCategory
            // 
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.GroupCategory.DefaultCellStyle = dataGridViewCellStyle10;
            this.GroupCategory.HeaderText = "도량형명칭";
            this.GroupCategory.Name = "GroupCategory";
            this.GroupCategory.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.GroupCategory.Visible = false;
            this.GroupCategory.Width = 60;
            // 
            // Description
            // 
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Description.DefaultCellStyle = dataGridViewCellStyle7;
            this.Description.HeaderText = "설명";
            this.Description.Name = "Description";
            this.Description.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Description.Visible = false;
            this.Description.Width = 55;
            // 
            // Column1
            // 
            this.Column1.HeaderText = "Column1";
            this.Column1.Name = "Column1";
            this.Column1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column1.Visible = false;
            this.Column1.Width = 65;
            // 
            // Column2
            // 
            this.Column2.HeaderText = "Column2";
            this.Column2.Name = "Column2";
            this.Column2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column2.Visible = false;
            this.Column2.Width = 65;
            // 
            // Column3
            // 
            this.Column3.HeaderText = "Column3";
            this.Column3.Name = "Column3";
            this.Column3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column3.Visible = false;
            this.Column3.Width = 65;
            // 
            // textBox_ConversionPropertyFile
            // 
            this.textBox_ConversionPropertyFile.Location = new System.Drawing.Point(17, 33);
            this.textBox_ConversionPropertyFile.Name = "textBox_ConversionPropertyFile";
            this.textBox_ConversionPropertyFile.ReadOnly = true;
            this.textBox_ConversionPropertyFile.Size = new System.Drawing.Size(335, 19);
            this.textBox_ConversionPropertyFile.TabIndex = 23;
            // 
            // Button_OpenConversionProperty
            // 
            this.Button_OpenConversionProperty.Location = new System.Drawing.Point(358, 33);
            this.Button_OpenConversionProperty.Name = "Button_OpenConversionProperty";
            this.Button_OpenConversionProperty.Size = new System.Drawing.Size(35, 25);
            this.Button_OpenConversionProperty.TabIndex = 24;
            this.Button_OpenConversionProperty.Text = "...";
            this.Button_OpenConversionProperty.UseVisualStyleBackColor = true;
            this.Button_OpenConversionProperty.Click += new System.EventHandler(this.Button_OpenConversionProperty_Click);
            // 
            // openFileDialog_defaultFile
            // 
            this.openFileDialog_defaultFile.FileName = "Conversion.xml";
            // 
            // button_setDefaultUnit
            // 
            this.button_setDefaultUnit.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button_setDefaultUnit.Image = global::LORMEVEL.Properties.Resources.ApplyImage;
            this.button_setDefaultUnit.Location = new System.Drawing.Point(276, 12);
            this.button_setDefaultUnit.Name = "button_setDefaultUnit";
            this.button_setDefaultUnit.Size = new System.Drawing.Size(75, 28);
            this.button_setDefaultUnit.TabIndex = 35;
            this.button_setDefaultUnit.Text = Lang.Conversion.FormDefaultUnit.BtnApplyText;
            this.button_setDefaultUnit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button_setDefaultUnit.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.button_setDefaultUnit.UseVisualStyleBackColor = true;
            this.button_setDefaultUnit.Click += new System.EventHandler(this.button_setDefaultUnit_Click);
            // 
            // FormDefaultUnit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(827, 732);
            this.Controls.Add(this.button_setDefaultUnit);
            this.Controls.Add(this.Button_Defaults);
            this.Controls.Add(this.groupBox_Conversion);
            this.Controls.Add(this.button_defaultAdd);
            this.Controls.Add(this.button_defaultDel);
            this.Controls.Add(this.button_defaultSave);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.dataGridView_defaultUnit);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "FormDefaultUnit";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "도량형 설정";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_defaultUnit)).EndInit();
            this.groupBox_Conversion.ResumeLayout(false);
            this.groupBox_Conversion.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_conversion)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Checked for null in Dispose before it is disposed.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button button_defaultAdd;
        private System.Windows.Forms.Button button_defaultDel;
        private System.Windows.Forms.Button button_defaultSave;
        private System.Windows.Forms.Button button_OK;
        private System.Windows.Forms.DataGridView dataGridView_defaultUnit;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_ModelClass;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_Unit;
        private System.Windows.Forms.Button Button_Defaults;
        private System.Windows.Forms.GroupBox groupBox_Conversion;
        private System.Windows.Forms.Label label_Conversion;
        private System.Windows.Forms.Label Label_ConversionFilePath;
        private System.Windows.Forms.Button Button_ConversionPropertySave;
        /// <summary>
        /// Bound to _systemConfig.Conversion.Items by ShowUnitList and unbound by the apply button.
        /// </summary>
        private System.Windows.Forms.DataGridView dataGridView_conversion;
        private System.Windows.Forms.DataGridViewCheckBoxColumn IsAcceptChanges;
        private System.Windows.Forms.DataGridViewTextBoxColumn NameColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn Unit;
        private System.Windows.Forms.DataGridViewTextBoxColumn Category;
        private System.Windows.Forms.DataGridViewTextBoxColumn Group;
        private System.Windows.Forms.DataGridViewComboBoxColumn DataKindColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn CategoryGroup;
        private System.Windows.Forms.DataGridViewTextBoxColumn GroupCategory;
        private System.Windows.Forms.DataGridViewTextBoxColumn Description;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.Button Button_OpenConversionProperty;
        private System.Windows.Forms.TextBox textBox_ConversionPropertyFile;
        private System.Windows.Forms.Button button_setDefaultUnit;
        /// <summary>
        /// Reused for each open; its FileName, filter, title and start folder are reset before
        /// every ShowDialog.
        /// </summary>
        private System.Windows.Forms.OpenFileDialog openFileDialog_defaultFile;
    }
}
