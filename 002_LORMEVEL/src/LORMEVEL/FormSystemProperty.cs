/*
 * Dialog that edits one SystemConfig handed in by the caller: where its input files come from (a
 * folder plus wildcard, or an explicit file list) and how they are converted (the standard
 * converter driven by row and column cell positions, or an external tool picked from
 * Global.Instance.ToolModels). The constructor fills every control through LoadingData and
 * LoadingConvertData, and nothing is written back until SaveingData has passed every check; it
 * then overwrites the fields of that same SystemConfig object, so the caller sees the edits
 * through its own reference. buttonOk_Click and the folder-rename button are the two paths into
 * SaveingData. The rename also moves the system's folder on disk and saves the project, which is
 * why modifyForSystemName and isChangedSystemName are kept, so that Cancel can still report OK.
 * Each validation helper shows a message, focuses the offending control and returns a negative
 * value, and every caller stops at the first negative result.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using LORMEVEL.Properties;
using System.Linq;
using Arch;
using LORMEVEL.Enums;
using LORMEVEL.Models;

namespace LORMEVEL
{
    /// <summary>
    /// システム設定ウィンドウクラス
    /// </summary>
    public partial class FormSystemProperty : Form
    {
        #region プライベート メンバー変数

        /// <summary>
        /// ウィンドウクラススタイル：閉じるボタン無効
        /// </summary>
        private const int CS_NOCLOSE = 0x200;

        /// <summary>
        /// 整合性チェック結果：1つ目の項目が不正
        /// </summary>
        private const int SectionOne = -2;

        /// <summary>
        /// 整合性チェック結果：2つ目の項目が不正
        /// </summary>
        private const int SectionTwo = -3;

        /// <summary>
        /// 整合性チェック結果：行列の両方が複数指定
        /// </summary>
        private const int SectionThree = -1;

        /// <summary>
        /// 共通設定
        /// </summary>
        private Global mGlobal = Global.Instance;

        /// <summary>
        /// パラメータ：変更前のシステム名
        /// </summary>
        private string modifyForSystemName = "";

        /// <summary>
        /// パラメータ：プロジェクトフォルダ名が変更されたかどうか
        /// </summary>
        private bool isChangedSystemName = false;

        /// <summary>
        /// パラメータ：編集対象システム設定情報
        /// </summary>
        private SystemConfig editSystemData = new SystemConfig();

        /// <summary>
        /// コンバートファイルドロップハンドラ
        /// </summary>
        Arch.DragDropCatcher dragItemInsertTargetItem1 = new Arch.DragDropCatcher();

        /// <summary>
        /// 出力準備ファイルドロップハンドラ
        /// </summary>
        Arch.DragDropCatcher dragItemInsertTargetItem2 = new Arch.DragDropCatcher();

        /// <summary>
        /// 対象ファイル一覧表示用ツールチップ
        /// </summary>
        private ToolTip tool;

        #endregion

        #region コンストラクタ・デストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FormSystemProperty(SystemConfig system)
        {
            // Must come first: every later step in the constructor reads or replaces controls that
            // InitializeComponent creates.
            InitializeComponent();
            this.Icon = Resources.Icon;

            // Replaces the designer's columnFileName with one column built in code. Cells are
            // addressed as column 0 throughout this form (FileDrop1, the sort and move buttons,
            // SaveingData), so the grid must end up with exactly this one column.
            initGridView();

            //自動調整を全てのセルで行うように変更
            dataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;

            // Paths dropped onto the file grid are passed to FileDrop1, which appends them as
            // rows.
            dragItemInsertTargetItem1.Target = dataGridView;
            dragItemInsertTargetItem1.FileDrop += FileDrop1;

            // Paths dropped onto the folder box are passed to FileDrop2, which keeps only the
            // first existing directory among them.
            dragItemInsertTargetItem2.Target = textConvertDir;
            dragItemInsertTargetItem2.FileDrop += FileDrop2;

            //外部ツール名を作業対象フォームに設定
            comboBoxTool.Items.Clear();
            // The tool combo's item order mirrors ToolModels, so a saved ConvertToolId is an index
            // into this list. This fill has to run before LoadingData, which sets
            // comboBoxTool.SelectedIndex from that id; ComboBox throws for an index past the last
            // item, so the list must already hold enough entries.
            for (int i=0; i < mGlobal.ToolModels.Count; i++)
            {
                comboBoxTool.Items.Add(mGlobal.ToolModels[i].Title);
            }

            //引数から設定を取得
            this.editSystemData = system;
            // The form keeps the caller's object, not a copy, so SaveingData later writes straight
            // into it. LoadingData records the starting name and fills every control from it.
            LoadingData();
        }

        #endregion

        /// <summary>
        /// 閉じるボタンを無効にする
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                // Starts from the base parameters so every style the Form already sets is kept;
                // only one class-style bit is added.
                CreateParams param = base.CreateParams;
                // ORing CS_NOCLOSE into the window class style disables the title-bar close box.
                // The OK and Cancel buttons set DialogResult themselves before they call Close.
                param.ClassStyle = param.ClassStyle | CS_NOCLOSE;
                return param;
            }
        }

        /// <summary>
        /// フォーム読み込み時にコピー元システムの候補を設定
        /// </summary>
        private void FormSystemProperty_Load(object sender, EventArgs e)
        {
            // Every project system except the one being edited becomes a copy source.
            // CloneItemFilter matches by reference, so when the edited object is not in
            // ProjectConfig.Current.Systems (for example a new system), all systems qualify.
            List<SystemTemplateModel> items =
                 ProjectConfig.Current.Systems.Where(system => CloneItemFilter(system))
                     .Select(system => new SystemTemplateModel(system))
                     .ToList();
                 // Binding the list as DataSource makes SelectedItem a SystemTemplateModel, which
                 // buttonCopy_Click casts it back to.
                 comboBoxCopy.DataSource = items;

                 // With zero candidates both the button and the list are disabled.
                 // buttonCopy_Click still guards against a null selection on its own.
                 buttonCopy.Enabled = items.Count > 0;
                 comboBoxCopy.Enabled = items.Count > 0;
        }

        /// <summary>
        /// 編集中のシステム自身はコピー元から除く
        /// </summary>
        private bool CloneItemFilter(SystemConfig system)
        {
            // Reference equality, not name equality: another system that happens to share the name
            // is still offered as a source.
            return !object.ReferenceEquals(system, this.editSystemData);
        }

        /// <summary>
        /// 選択したシステムの変換仕様をコピー
        /// </summary>
        private void buttonCopy_Click(object sender, EventArgs e)
        {
            // The as-cast yields null when nothing is selected, and the next check turns that case
            // into a no-op.
            SystemTemplateModel item = comboBoxCopy.SelectedItem as SystemTemplateModel;
            if (item == null)
            {
                return;
            }

            // Only the conversion controls are refilled from the source system. The name, the
            // input-file settings and editSystemData itself stay as they are until OK runs
            // SaveingData.
            LoadingConvertData(item.Source);
        }

        #region フォーム側イベント

        #region ドラッグ＆ドロップ処理

        /// <summary>
        /// ドロップされたファイルを出力ファイル一覧に追加
        /// </summary>
        private void FileDrop1(object sender, string[] items)
        {
            // ドロップされたものがなければ終了
            if (items.Length == 0)
            {
                return;
            }

            // Sorting first makes a multi-file drop append in case-insensitive ordinal order. For
            // example, dropping b.txt and A.txt adds A.txt first, then b.txt.
            Array.Sort(items, StringComparer.OrdinalIgnoreCase);

            //ドラッグされたファイルの数分実行
            for (int i = 0; i < items.Length; i++)
            {
                string item = items[i];

                // 登録済みのファイルは追加しない
                DataGridViewRow exists = dataGridView.Rows.Cast<DataGridViewRow>()
                    .FirstOrDefault(row => row.Cells[0].Value.ToString() == item);
                // The lookup compares full path strings exactly. The same path dropped twice, or
                // listed twice in one drop, therefore gets one row, while paths differing only in
                // letter case get two. Dropped folders are added like files here; SaveingData
                // refuses any row that is not an existing file.
                if (exists == null)
                {
                    // Growing RowCount by one and writing into the new last row is how rows are
                    // added throughout this form, because no data source is set on the grid.
                    dataGridView.RowCount++;
                    dataGridView[0, dataGridView.RowCount - 1].Value = item;
                }
            }
        }

        /// <summary>
        /// ドロップされたフォルダを出力準備フォルダに設定
        /// </summary>
        private void FileDrop2(object sender, string[] items)
        {
            // ドロップされたものがあるかのチェック
            if (items.Length == 0)
            {
                // 作業終了
                return;
            }

            // 作業対象のフォルダ名分、作業を繰り返す
            for (int i = 0; i < items.Length; i++)
            {
                // フォルダかのチェック
                if (System.IO.Directory.Exists(items[i]))
                {
                    // フォルダの場合は、出力準備フォルダにして作業終了
                    textConvertDir.Text = items[i];
                    // Only the first existing directory in drop order is taken. Files and later
                    // folders are ignored, and if nothing qualifies the box keeps its text.
                    return;
                }
            }
        }

        #endregion

        #region 出力準備フォルダ選択

        /// <summary>
        /// 出力準備フォルダの選択
        /// </summary>
        private void buttonConvertDirRef_Click(object sender, EventArgs e)
        {
            // 初期フォルダは以前の値
            if (System.IO.Directory.Exists(textConvertDir.Text) == true)
            {
                // 以前の設定が有るフォルダ
                folderBrowserDialog.SelectedPath = textConvertDir.Text;
            }
            else if (System.IO.Directory.Exists(ProjectConfig.RootDir) == true)
            {
                // ルートにしておく
                folderBrowserDialog.SelectedPath
                    = ProjectConfig.RootDir;
            }
            else
            {
                // The initial folder falls back from the typed path, to ProjectConfig.RootDir, to
                // the application's startup folder, taking the first one that exists.
                folderBrowserDialog.SelectedPath
                  = Application.StartupPath;
            }

            // ホルダの説明
            folderBrowserDialog.Description = StringResources.FolderDescBoxTextSetConvert;

            // 選択されたら
            if (folderBrowserDialog.ShowDialog() != DialogResult.OK)
            {
                // Cancelling the browser leaves textConvertDir unchanged.
                return;
            }

            // テキストボックへの表示
            textConvertDir.Text = folderBrowserDialog.SelectedPath;
        }

        #endregion

        #region DataGridView

        /// <summary>
        /// グリッドビュー初期化
        /// （プロパティから変更するとデザイナから設定が削除されるのでコードで設定）
        /// </summary>
        private void initGridView()
        {
            //列ヘッダ行の設定
            List<DataGridViewColumn> list = new List<DataGridViewColumn>();
            // The single column built here is the column 0 that FileDrop1, sorting, the up and
            // down buttons and SaveingData all index.
            DataGridViewColumn column = null;

            column = new DataGridViewTextBoxColumn();                    //列スタイル
            column.HeaderText = StringResources.DataProjectConfigName;   //列名
            column.DataPropertyName = StringResources.DataGridName;      //設定プロパティ
            column.ReadOnly = true;                                      //読み取り専用
            // This width is only a starting value. The constructor then sets AutoSizeColumnsMode
            // to AllCells, which sizes the column to fit its cells.
            column.Width = 100;                                          //列幅
            list.Add(column);

            //作成したヘッダを設定する
            dataGridView.Columns.Clear();
            // Clearing first removes the designer's columnFileName, so the grid holds this one
            // column only.
            dataGridView.Columns.AddRange(list.ToArray());

        }

        /// <summary>
        /// Delete押下時の削除処理
        /// </summary>
        private void dataGridView_KeyDown(object sender, KeyEventArgs e)
        {
            // Deleteキー以外は読み飛ばす
            if (e.KeyData != Keys.Delete)
            {
                // KeyData includes modifier keys, so only a bare Delete removes a row;
                // Shift+Delete and similar combinations are ignored.
                return;
            }

            // 一行もなければ終了
            if (dataGridView.Rows.Count == 0)
            {
                // With no rows there is no current cell to read below.
                return;
            }

            // 現在カーソア位置に合わせて作業行を特定
            int currentRowIndex = this.dataGridView.CurrentCell.RowIndex;

            // 行を削除
            this.dataGridView.Rows.RemoveAt(currentRowIndex);
        }

        /// <summary>
        /// 昇順ソートボタン
        /// </summary>
        private void buttonGridUp_Click(object sender, EventArgs e)
        {
            // Sorts rows by the path text in column 0. This only reorders the grid; SaveingData
            // later stores ConvertFiles in whatever order the grid shows.
            dataGridView.Sort(dataGridView.Columns[0], ListSortDirection.Ascending);
        }

        /// <summary>
        /// 降順ソートボタン
        /// </summary>
        private void buttonGridDown_Click(object sender, EventArgs e)
        {
            // Same as the ascending sort, but in reverse order.
            dataGridView.Sort(dataGridView.Columns[0], ListSortDirection.Descending);
        }

        /// <summary>
        /// ↑
        /// </summary>
        private void buttonFileUp_Click(object sender, EventArgs e)
        {
            // Moves the selected file one row up in the list order that SaveingData saves. The
            // designer sets MultiSelect to false with full-row selection, so the index list below
            // holds at most one entry.
            if (dataGridView.SelectedRows.Count == 0)
            {
                return;
            }

            // The selected row indices are captured before any row is moved.
            List<int> selected = new List<int>();
            foreach (DataGridViewRow row in dataGridView.SelectedRows)
            {
                selected.Add(row.Index);
            }

            foreach (int i in selected)
            {
                // The path is read before the row is removed, because the reinserted row is built
                // from this value alone.
                String fn = dataGridView[0, i].Value.ToString();
                if (i > 0)
                {
                    int insertIndex = i - 1;
                    // Example: with the selection on row 3, the row is removed and reinserted at
                    // 2, so the file that was at 2 shifts to 3. The two lines below then move the
                    // highlight from row 3 to row 2 so that it follows the moved file.
                    dataGridView.Rows.RemoveAt(i);
                    dataGridView.Rows.Insert(insertIndex, new Object[] { fn });

                    dataGridView.Rows[i].Selected = false;
                    dataGridView.Rows[i - 1].Selected = true;
                }
                else
                {
                    // The top row cannot move up, so the loop stops there.
                    break;
                }
            }

        }

        /// <summary>
        /// ↓
        /// </summary>
        private void buttonFileDown_Click(object sender, EventArgs e)
        {
            // Mirror of buttonFileUp_Click: the selected file moves one row down.
            if (dataGridView.SelectedRows.Count == 0)
            {
                return;
            }

            List<int> selected = new List<int>();
            foreach (DataGridViewRow row in dataGridView.SelectedRows)
            {
                selected.Add(row.Index);
            }

            foreach (int i in selected)
            {
                String fn = dataGridView[0, i].Value.ToString();
                // Rows.Count - 1 is the last row, which cannot move further down; with 5 rows,
                // only indices 0 to 3 can move.
                if (i < dataGridView.Rows.Count - 1)
                {
                    int insertIndex = i + 1;
                    // Removing row i and inserting at i + 1 swaps it with the row that was below
                    // it. The selection then moves to i + 1.
                    dataGridView.Rows.RemoveAt(i);
                    dataGridView.Rows.Insert(insertIndex, new Object[] { fn });

                    dataGridView.Rows[i].Selected = false;
                    dataGridView.Rows[i + 1].Selected = true;
                }
                else
                {
                    break;
                }
            }
        }
        #endregion

        #region 任意編集処理

        /// <summary>
        /// 表示データの一括登録
        /// </summary>
        private void LoadingData()
        {
            // 変更前のシステム名
            modifyForSystemName = editSystemData.Name;
            // The load-time name is kept in modifyForSystemName as the folder name to rename from.
            // The flag starts false, so Cancel returns OK only after a rename during this session.
            isChangedSystemName = false;

            // システム設定
            textBoxName.Text = editSystemData.Name;

            //出力モードの値チェック
            switch (editSystemData.ConvertPathMode)
            {
                // ConvertPathMode 0 is folder mode: the folder and wildcard come from the config
                // and the grid starts empty. Values other than 0 and 1 match neither case, and the
                // input controls keep their designer defaults.
                case 0:
                    // SetRadioFolder also checks the matching radio button and enables only the
                    // folder-side controls.
                    SetRadioFolder(true);

                    textConvertDir.Text = editSystemData.ConvertDir;
                    textBoxConvertFileWildcard.Text = editSystemData.ConvertFileWildcard;
                    dataGridView.RowCount = 0;
                    break;
                // Mode 1 is the explicit file list. The folder text is cleared and each stored
                // path becomes one grid row, in stored order.
                case 1:
                    SetRadioFolder(false);
                    textConvertDir.Text = StringResources.EmptyString;

                    dataGridView.RowCount = 0;
                    for (int i = 0; i < editSystemData.ConvertFiles.Count; i++)
                    {
                        dataGridView.RowCount++;
                        dataGridView[0, dataGridView.RowCount - 1].Value = editSystemData.ConvertFiles[i];
                    }
                    break;

            }

            // 変換仕様 を更新
            LoadingConvertData(editSystemData);

            // 名称にフォーカスしておく
            textBoxName.Focus();
            textBoxName.SelectAll();
        }

        /// <summary>
        /// 変換仕様を現在値を読み込む
        /// </summary>
        private void LoadingConvertData(SystemConfig system)
        {
            // 外部ツールの選択状態を復元
            this.comboBoxTool.SelectedIndex
                = system.ConvertToolId;

            //出力用情報
            this.textConvertHeaderNameRow.Text
                = system.ConvertHeaderNameRow;
            // Used at load time and by buttonCopy_Click. Every SelectedIndex assigned in this
            // method must be -1 or a valid index into its combo's item list (tools from
            // ToolModels, then 7, 3, 2, 3 and 2 fixed items); ComboBox throws for anything else.
            this.textConvertHeaderNameColumn.Text
                = system.ConvertHeaderNameColumn;
            this.textConvertHeaderUnitRow.Text
                = system.ConvertHeaderUnitRow;
            this.textConvertHeaderUnitColumn.Text
                = system.ConvertHeaderUnitColumn;

            //時刻情報
            this.textConvertTimeStampRow.Text
                = system.ConvertTimeStampRow;
            this.textConvertTimeStampColumn.Text
                = system.ConvertTimeStampColumn;
            this.textConvertTimeStampFormat.Text
                = system.ConvertTimeStampFormat;
            // The span value is set before the unit on purpose. Each assignment raises its
            // SelectedIndexChanged handler, and the unit handler runs last with both combos set. A
            // stored pair the handlers forbid (a value above 24 together with the TimeUnitItem2
            // unit) therefore comes back with the value reset to index 0.
            this.comboConvertTimeStampValue.SelectedIndex
                = system.ConvertTimeStampSpanValue;
            this.comboConvertTimeStampUnit.SelectedIndex
                = system.ConvertTimeStampSpanUnit;

            //データ情報
            this.textConvertDataRow.Text
                = system.ConvertDataRow;
            this.textConvertDataColumn.Text
                = system.ConvertDataColumn;
            // The combo index is the ConversionDirection value cast to int, the same mapping
            // SaveingData casts back.
            this.comboDirection.SelectedIndex
                = (int)system.ConvertDirection;

            // 不正値判定用文字列
            this.comboRoundInvalidType.SelectedIndex
               = system.RoundInvalidType;

            // Same index-to-enum mapping for ConversionHourType, reversed in SaveingData.
            this.comboBoxTimeType.SelectedIndex
                = (int)system.ConvertTimeType;

            // 時刻表示の範囲指定の有無
            this.checkBoxTimeRange.Checked
                = system.IsRangeReplaceEnabled;
            // The range bounds are stored as text in the config and shown as they are.
            this.textBoxTimeRangeStart.Text
                = system.RangeReplaceStart.ToString();
            this.textBoxTimeRangeEnd.Text
                = system.RangeReplaceEnd.ToString();

            // 新規データの作成有無
            this.checkBoxOnlyNewData.Checked
                 = system.IsReplaceOnlyNewFace;

            // Only the two ConversionMode values listed here switch the panel. SetRadioTool(false)
            // selects the external tool and disables every standard-conversion field, and
            // SetRadioTool(true) does the reverse; any other value leaves the radios as they were.
            switch (system.ConversionMode)
            {
                case ConversionMode.外部ツール変換:
                    // 外部ツールを優先する
                    this.SetRadioTool(false);
                    break;
                case ConversionMode.標準変換:
                    // 標準変換を優先する
                    this.SetRadioTool(true);
                    break;
            }
        }

        /// <summary>
        /// 表示データから、実体を再作成する
        /// </summary>
        /// <returns>
        /// 正常ならば0, 不備があれば0以外
        /// </returns>
        private int SaveingData()
        {
            #region 項目チェック

            ///
            /// システム名
            ///
            if (ValidateSystemName(textBoxName, false) < 0)
            {
                // Checks run in screen order and stop at the first failure, and each helper has
                // already shown its message and focused the field. The conversion checks apply
                // only while the standard radio is checked. No field of editSystemData changes
                // before every check has passed, so a rejected OK leaves the caller's object as it
                // was.
                return -1;
            }

            ///
            /// 変換仕様は標準変換を前提とした設定　あとで、外部ツールを使うときだけ変更する
            ///
            if (this.radioConvert.Checked == true)
            {
                ///
                ///	ヘッダ情報
                /// 
                // 行
                if (ValidateTextBox(textConvertHeaderNameRow, false) < 0)
                {
                    return -1;
                }
                // 列
                if (ValidateTextBox(textConvertHeaderNameColumn, false) < 0)
                {
                    return -1;
                }

                // 整合性
                int valied
                    = ValidateTextBox(this.comboDirection.SelectedIndex,
                    this.textConvertHeaderNameRow,
                    this.textConvertHeaderNameColumn,
                    false);

                // The pair overload of ValidateTextBox returns SectionOne, SectionTwo or
                // SectionThree (all negative) on failure and 0 otherwise, and every failure ends
                // the save the same way. Header names follow comboDirection: with index 0 the
                // column must be a single number, with index 1 the row must.
                switch (valied)
                {
                    case SectionOne:    // 行配置か列配置か
                    case SectionTwo:    // セルスプリット
                        return -1;
                    case SectionThree:  // 行列成分の有無
                        return -1;
                    default:
                        break;
                }

                ///
                /// 単位はオプション
                /// 

                // 行
                if (ValidateTextBox(textConvertHeaderUnitRow, true) < 0)
                {
                    return -1;
                }
                // 列
                if (ValidateTextBox(textConvertHeaderUnitColumn, true) < 0)
                {
                    return -1;
                }

                // 整合性
                valied = ValidateTextBox(this.comboDirection.SelectedIndex, this.textConvertHeaderUnitRow,
                    this.textConvertHeaderUnitColumn, true);

                // Units are optional, so both boxes may be blank, but one filled and one blank is
                // refused by the pair check.
                switch (valied)
                {
                    case SectionOne:    // 行配置か列配置か
                    case SectionTwo:    // セルスプリット
                        return -1;
                    case SectionThree:  // 行列成分の有無
                        return -1;
                    default:
                        break;
                }

                ///
                /// 時刻出力形式
                /// 

                // 行
                if (ValidateTextBox(textConvertTimeStampRow, false) < 0)
                {
                    return -1;
                }
                // 列
                if (ValidateTextBox(textConvertTimeStampColumn, false) < 0)
                {
                    return -1;
                }
                // 整合性
                int convertDirection = 0;

                // Time stamps run across the data, so the direction is flipped for this check.
                // Data direction 0 checks time with 1 (the row must be single), and direction 1
                // checks with 0 (the column must be single). With no direction selected (-1),
                // convertDirection stays 0.
                switch (this.comboDirection.SelectedIndex)
                {
                    case 0:
                        convertDirection = 1; // 列　行配置なら時刻は列配置
                        break;
                    case 1:
                        convertDirection = 0; // 行　列配置なら時刻は行配置
                        break;
                }
                valied = ValidateTextBox(convertDirection, this.textConvertTimeStampRow,
                    this.textConvertTimeStampColumn, false);

                switch (valied)
                {
                    case SectionOne:    // 行配置か列配置か
                    case SectionTwo:    // セルスプリット
                        return -1;
                    case SectionThree:  // 行列成分の有無
                        return -1;
                    default:
                        break;
                }

                // 時刻要素の数
                int timeRowSplitMember = this.textConvertTimeStampRow.Text.Split(',').Length;
                // Counting comma-separated parts: row "2" with column "3,4,5" gives 1 and 3, so
                // the format must hold three comma-separated parts. When the counts are equal, the
                // row count is used.
                int timeColumnSplitMember = this.textConvertTimeStampColumn.Text.Split(',').Length;

                // 列の要素が多いとき　フォーマットは列数分
                if (timeRowSplitMember < timeColumnSplitMember)
                {
                    if (this.ValidateTimeStampFormat(this.textConvertTimeStampFormat, timeColumnSplitMember,
                        this.comboConvertTimeStampUnit) < 0)
                    {
                        return -1;
                    }

                }
                else
                {
                    // それ以外　フォーマットは行数分
                    if (this.ValidateTimeStampFormat(this.textConvertTimeStampFormat, timeRowSplitMember, this.comboConvertTimeStampUnit) < 0)
                    {
                        return -1;
                    }
                }

                ///
                /// データ
                /// 

                // データは部分的に指定する形式とする。特殊文字は分割として利用する
                // 行
                if (ValidateTextBox(textConvertDataRow, false) < 0)
                {
                    return -1;
                }

                // 行は単独の行を指定する
                if (this.textConvertDataRow.Text.Split(',').Length != 1)
                {
                    // The data row must name exactly one row. Typed input here cannot contain a
                    // comma, so a comma can only come from text set in code, such as by the cell
                    // selection buttons.
                    Helper.ShowMessageError(
                        this.textConvertDataRow.Tag.ToString() + StringResources.Error_ExactlyOne_Mssage);

                    this.textConvertDataRow.Focus();
                    this.textConvertDataRow.SelectAll();
                    return -1;
                }

                // 列
                if (ValidateTextBox(textConvertDataColumn, false) < 0)
                {
                    return -1;
                }

                // Same single-value rule for the data column.
                if (this.textConvertDataColumn.Text.Split(',').Length != 1)
                {
                    Helper.ShowMessageError(
                        this.textConvertDataColumn.Tag.ToString() + StringResources.Error_ExactlyOne_Mssage);

                    this.textConvertDataColumn.Focus();
                    this.textConvertDataColumn.SelectAll();

                    return -1;
                }

                // データとヘッダ名称の位置は揃っているはず
                switch (this.comboDirection.SelectedIndex)
                {
                    case 0: // 行配置なので列はヘッダ名称と同じはず
                        // Row layout (index 0): data and header names must sit in the same column.
                        // The exact box texts are compared, not trimmed copies.
                        if (
                            this.textConvertHeaderNameColumn.Text
                            != this.textConvertDataColumn.Text)
                        {
                            Helper.ShowMessageError(
                                StringResources.Error_SameRowDataTimeStamp_Mssage);
                            this.textConvertHeaderNameColumn.Focus();
                            this.textConvertHeaderNameColumn.SelectAll();

                            return -1;
                        }
                        break;
                    case 1: //  列配置なので行はヘッダ名称と同じはず
                        // Column layout (index 1): data must share the header names' row, again
                        // compared as exact text.
                        if (
                            this.textConvertHeaderNameRow.Text
                            != this.textConvertDataRow.Text)
                        {

                            Helper.ShowMessageError(StringResources.Error_SameColumnDataTimeStamp_Mssage);
                            this.textConvertHeaderNameRow.Focus();
                            this.textConvertHeaderNameRow.SelectAll();

                            return -1;
                        }
                        break;
                }
                // 時刻の範囲指定

                if (this.checkBoxTimeRange.Checked == true)
                {
                    // 未入力のとき
                    if (this.textBoxTimeRangeStart.Text.Trim() == StringResources.EmptyString)
                    {
                        // Range checks run only while the box is ticked. The start and end boxes
                        // accept digits only and at most 8 characters, so int.Parse below sees at
                        // most 99999999, which fits in an int.
                        Helper.ShowMessageError(StringResources.Error_FromCharNull_Mssage);
                        this.textBoxTimeRangeStart.Focus();
                        this.textBoxTimeRangeStart.SelectAll();
                        return -1;
                    }

                    if (this.textBoxTimeRangeEnd.Text.Trim() == StringResources.EmptyString)
                    {
                        Helper.ShowMessageError(StringResources.Error_LastStringNull_Mssage);
                        this.textBoxTimeRangeEnd.Focus();
                        this.textBoxTimeRangeEnd.SelectAll();
                        return -1;
                    }

                    // 開始が終端をこえてない
                    if (int.Parse(this.textBoxTimeRangeStart.Text)
                        > int.Parse(this.textBoxTimeRangeEnd.Text))
                    {
                        // Start equal to end is allowed; only a start greater than the end fails,
                        // for example 5 and 3.
                        Helper.ShowMessageError(StringResources.Error_StartToStop_Mssage);
                        this.textBoxTimeRangeEnd.Focus();
                        this.textBoxTimeRangeEnd.SelectAll();
                        return -1;
                    }

                }
            }

            ///
            /// 出力準備の指定をチェック
            /// 
            if (this.radioFolder.Checked == true)
            {
                // フォルダ指定のとき
                if (this.textConvertDir.Text.Trim() == StringResources.EmptyString)
                {
                    // Folder mode needs a non-blank, existing and rooted path, checked in that
                    // order. A relative path that exists relative to the working directory passes
                    // the existence test and is then refused as not rooted.
                    Helper.ShowMessageError(StringResources.Error_ExportPathNull_Mssage);
                    this.textConvertDir.Focus();
                    this.textConvertDir.SelectAll();
                    return -1;
                }

                // 実在するフォルダのとき
                if (System.IO.Directory.Exists(this.textConvertDir.Text) == false)
                {
                    Helper.ShowMessageError(StringResources.Error_NotExportPath_Mssage);
                    this.textConvertDir.Focus();
                    this.textConvertDir.SelectAll();
                    return -1;
                }

                // フォルダはフルパスじゃないとだめ
                if (Path.IsPathRooted(this.textConvertDir.Text) == false)
                {
                    Helper.ShowMessageError(StringResources.Error_NotExportFullPath_Mssage);
                    this.textConvertDir.Focus();
                    this.textConvertDir.SelectAll();
                    return -1;
                }
            }
            else
            {
                // ファイル指定のとき
                if (this.dataGridView.RowCount == 0)
                {
                    // File mode needs at least one row, and every row must be an existing file.
                    // The first missing one becomes the current cell, so the user sees which row
                    // failed.
                    Helper.ShowMessageError(StringResources.Error_ExportFileNull_Mssage);
                    this.dataGridView.Focus();
                    return -1;
                }

                int cnter;
                for (cnter = 0; cnter < this.dataGridView.RowCount; cnter++)
                {
                    if (File.Exists(this.dataGridView[0, cnter].Value.ToString()) == false)
                    {
                        Helper.ShowMessageError(StringResources.Error_ExportDataRow_Mssage);
                        this.dataGridView.CurrentCell = dataGridView[0, cnter];
                        this.dataGridView.CurrentCell.Selected = true;

                        this.dataGridView.Focus();
                        return -1;
                    }
                }
            }
            #endregion

            #region オブジェクトへの反映
            /// 
            /// 名称
            /// 
            this.editSystemData.Name
                = textBoxName.Text;

            /// 
            /// 指定した変換方法を適用する
            /// 
            if (this.radioTool.Checked == true)
            {
                // From here on all checks have passed and editSystemData is overwritten in place,
                // starting with the name just above. The mode follows the tool radio.
                this.editSystemData.ConversionMode
                    = ConversionMode.外部ツール変換;
            }
            else
            {
                this.editSystemData.ConversionMode
                     = ConversionMode.標準変換;
            }

            /// 
            /// 外部ツールは常に保存しておく
            /// 
            this.editSystemData.ConvertToolId
                = this.comboBoxTool.SelectedIndex;

            // 変換方法により、設定値を反映する
            switch (this.editSystemData.ConversionMode)
            {
                ///
                /// 外部ツール変換の場合はツールごとの既定値を設定する
                /// 
                case ConversionMode.外部ツール変換:
                    // In tool mode the screen's conversion fields are ignored, and each known tool
                    // id 0, 1 or 2 gets a fixed preset. Any other id matches no case and leaves
                    // the stored spec unchanged. The tool id itself was saved just above, in
                    // either mode.
                    switch (this.editSystemData.ConvertToolId)
                    {
                        // Preset for tool 0: vertical direction, span value index 0 with unit
                        // index 1, invalid-value type 2, 0–23 hours, range replacement off and
                        // only-new-data on. Its cell positions and format come from resource
                        // strings.
                        case 0: // テキスト
                            {
                                // ヘッダ情報
                                this.editSystemData.ConvertHeaderNameRow
                                    = StringResources.ConvertDefaultXls_Content4;
                                this.editSystemData.ConvertHeaderNameColumn
                                    = StringResources.ConvertDefaultXls_Content5;
                                this.editSystemData.ConvertHeaderLogicalAddressRow
                                    = StringResources.ConvertDefaultXls_Content6;
                                this.editSystemData.ConvertHeaderLogicalAddressColumn
                                    = StringResources.ConvertDefaultXls_Content5;
                                this.editSystemData.ConvertHeaderUnitRow
                                    = StringResources.ConvertDefaultXls_Content7;
                                this.editSystemData.ConvertHeaderUnitColumn
                                    = StringResources.ConvertDefaultXls_Content5;

                                // 時刻情報
                                this.editSystemData.ConvertTimeStampRow
                                    = StringResources.ConvertDefaultXls_Content5;
                                this.editSystemData.ConvertTimeStampColumn
                                    = StringResources.ConvertDefaultXls_Content4;
                                this.editSystemData.ConvertDataRow
                                    = StringResources.ConvertDefaultXls_Content5;
                                this.editSystemData.ConvertDataColumn
                                    = StringResources.ConvertDefaultXls_Content5;
                                this.editSystemData.ConvertTimeStampFormat
                                    = StringResources.ConvertDefaultXls_Content8;

                                // 時刻単位
                                this.editSystemData.ConvertTimeStampSpanValue = 0;
                                this.editSystemData.ConvertTimeStampSpanUnit = 1;

                                // データ情報
                                this.editSystemData.ConvertDirection
                                   = ConversionDirection.Vertical;

                                // 無効文字
                                this.editSystemData.RoundInvalidType
                                    = 2;

                                this.editSystemData.ConvertTimeType
                                = ConversionHourType.Hour0_23;

                                // 指定範囲指定なし
                                this.editSystemData.IsRangeReplaceEnabled = false;
                                this.editSystemData.RangeReplaceStart = StringResources.EmptyString;
                                this.editSystemData.RangeReplaceEnd = StringResources.EmptyString;

                                // 出力準備は新規作成のみ
                                this.editSystemData.IsReplaceOnlyNewFace = true;

                            }
                            break;
                        // Preset for tool 1: differs from tool 0 in the name, logical-address,
                        // unit and data column resources, the time format resource, and a span
                        // unit index of 2.
                        case 1: // クオーテーション
                            {
                                // ヘッダ情報
                                this.editSystemData.ConvertHeaderNameRow
                                    = StringResources.ConvertDefaultXls_Content4;
                                this.editSystemData.ConvertHeaderNameColumn
                                    = StringResources.ConvertDefaultXls_Content6;

                                this.editSystemData.ConvertHeaderLogicalAddressRow
                                    = StringResources.ConvertDefaultXls_Content6;
                                this.editSystemData.ConvertHeaderLogicalAddressColumn
                                    = StringResources.ConvertDefaultXls_Content6;

                                this.editSystemData.ConvertHeaderUnitRow
                                    = StringResources.ConvertDefaultXls_Content7;
                                this.editSystemData.ConvertHeaderUnitColumn
                                    = StringResources.ConvertDefaultXls_Content6;

                                // 時刻情報
                                this.editSystemData.ConvertTimeStampRow
                                    = StringResources.ConvertDefaultXls_Content5;
                                this.editSystemData.ConvertTimeStampColumn
                                    = StringResources.ConvertDefaultXls_Content4;

                                this.editSystemData.ConvertDataRow
                                    = StringResources.ConvertDefaultXls_Content5;
                                this.editSystemData.ConvertDataColumn
                                    = StringResources.ConvertDefaultXls_Content6;

                                this.editSystemData.ConvertTimeStampFormat
                                    = StringResources.ConvertDefaultQoutations_Content8;

                                // 時刻単位
                                this.editSystemData.ConvertTimeStampSpanValue = 0;
                                this.editSystemData.ConvertTimeStampSpanUnit = 2;

                                // データ情報
                                this.editSystemData.ConvertDirection
                                   = ConversionDirection.Vertical;

                                // 無効文字
                                this.editSystemData.RoundInvalidType
                                    = 2;

                                this.editSystemData.ConvertTimeType
                                    = ConversionHourType.Hour0_23;

                                // 指定範囲指定なし
                                this.editSystemData.IsRangeReplaceEnabled = false;
                                this.editSystemData.RangeReplaceStart = StringResources.EmptyString;
                                this.editSystemData.RangeReplaceEnd = StringResources.EmptyString;

                                // 出力準備は新規作成のみ
                                this.editSystemData.IsReplaceOnlyNewFace = true;
                            }
                            break;
                        // Preset for tool 2: sets no logical-address fields, so whatever they held
                        // before is kept. Its time row, data row and format use different
                        // resources from the other presets, and its span unit index is 2.
                        case 2: // 自社
                            {
                                // ヘッダ情報
                                this.editSystemData.ConvertHeaderNameRow
                                    = StringResources.ConvertDefaultXls_Content4;
                                this.editSystemData.ConvertHeaderNameColumn
                                    = StringResources.ConvertDefaultXls_Content6;

                                this.editSystemData.ConvertHeaderUnitRow
                                    = StringResources.ConvertDefaultXls_Content6;
                                this.editSystemData.ConvertHeaderUnitColumn
                                    = StringResources.ConvertDefaultXls_Content6;

                                // 時刻情報
                                this.editSystemData.ConvertTimeStampRow
                                    = StringResources.ConvertDefaultXls_Content7;
                                this.editSystemData.ConvertTimeStampColumn
                                    = StringResources.ConvertDefaultXls_Content4;

                                this.editSystemData.ConvertDataRow
                                    = StringResources.ConvertDefaultXls_Content7;
                                this.editSystemData.ConvertDataColumn
                                    = StringResources.ConvertDefaultXls_Content6;

                                this.editSystemData.ConvertTimeStampFormat
                                    = StringResources.ConvertDefaultJIE_Content9;

                                // 時刻単位
                                this.editSystemData.ConvertTimeStampSpanValue = 0;
                                this.editSystemData.ConvertTimeStampSpanUnit = 2;

                                // データ情報
                                this.editSystemData.ConvertDirection
                                   = ConversionDirection.Vertical;

                                this.editSystemData.RoundInvalidType
                                    = 2;

                                this.editSystemData.ConvertTimeType
                                    = ConversionHourType.Hour0_23;

                                // 指定範囲指定なし
                                this.editSystemData.IsRangeReplaceEnabled = false;
                                this.editSystemData.RangeReplaceStart = StringResources.EmptyString;
                                this.editSystemData.RangeReplaceEnd = StringResources.EmptyString;

                                // 出力準備は新規作成のみ
                                this.editSystemData.IsReplaceOnlyNewFace = true;
                            }
                            break;
                    }
                    break;
                ///
                /// 標準変換の場合は画面の値を反映する
                ///
                case ConversionMode.標準変換:
                    // ヘッダ情報
                    this.editSystemData.ConvertHeaderNameRow
                        = this.textConvertHeaderNameRow.Text;
                    // Standard mode copies every control as shown. Combo indices are stored
                    // directly, with direction and hour type cast to their enums, the mapping that
                    // LoadingConvertData reverses.
                    this.editSystemData.ConvertHeaderNameColumn
                        = this.textConvertHeaderNameColumn.Text;

                    this.editSystemData.ConvertHeaderUnitRow
                        = this.textConvertHeaderUnitRow.Text;
                    this.editSystemData.ConvertHeaderUnitColumn
                        = this.textConvertHeaderUnitColumn.Text;

                    this.editSystemData.ConvertTimeStampRow
                        = this.textConvertTimeStampRow.Text;
                    this.editSystemData.ConvertTimeStampColumn
                        = this.textConvertTimeStampColumn.Text;

                    this.editSystemData.ConvertDataRow
                        = this.textConvertDataRow.Text;
                    this.editSystemData.ConvertDataColumn
                        = this.textConvertDataColumn.Text;

                    this.editSystemData.ConvertTimeStampFormat
                        = this.textConvertTimeStampFormat.Text;

                    // 時刻単位
                    this.editSystemData.ConvertTimeStampSpanValue
                        = this.comboConvertTimeStampValue.SelectedIndex;
                    this.editSystemData.ConvertTimeStampSpanUnit
                        = this.comboConvertTimeStampUnit.SelectedIndex;

                    // データ情報
                    this.editSystemData.ConvertDirection
                       = (ConversionDirection)this.comboDirection.SelectedIndex;

                    this.editSystemData.RoundInvalidType
                        = this.comboRoundInvalidType.SelectedIndex;

                    this.editSystemData.ConvertTimeType
                        = (ConversionHourType)this.comboBoxTimeType.SelectedIndex;

                    // 時刻の指定有無
                    this.editSystemData.IsRangeReplaceEnabled = this.checkBoxTimeRange.Checked;

                    // The range bounds are saved as raw text even when the range box is unticked.
                    this.editSystemData.RangeReplaceStart = this.textBoxTimeRangeStart.Text;
                    this.editSystemData.RangeReplaceEnd = this.textBoxTimeRangeEnd.Text;

                    // 新規作成か全域作成か
                    this.editSystemData.IsReplaceOnlyNewFace = this.checkBoxOnlyNewData.Checked;

                    break;
            }


            // 実データの更新
            this.editSystemData.ConvertTimeStampSpanSeconds
                = (int)Enum.GetValues(typeof(ConvertTimeValue)).GetValue(
                this.editSystemData.ConvertTimeStampSpanValue);
            // ConvertTimeStampSpanSeconds is derived from the two stored indices. The span value
            // index picks an entry of ConvertTimeValue and the unit index an entry of
            // ConvertTimeUnit, both in Enum.GetValues order (sorted by value), and the two are
            // multiplied; were those entries 15 and 60, the result would be 900. An index past the
            // end of either enum throws.
            this.editSystemData.ConvertTimeStampSpanSeconds
                *= (int)Enum.GetValues(typeof(ConvertTimeUnit)).GetValue(
                this.editSystemData.ConvertTimeStampSpanUnit);


            ///
            /// 出力設定
            /// 

            // 項目は常に更新しておく。選択したほうはここで実体化する

            // 出力モード
            if (this.radioFolder.Checked == true)
            {
                // ConvertPathMode records which radio was chosen (0 for folder, 1 for files), and
                // both the folder values and the file list below are written in either mode.
                this.editSystemData.ConvertPathMode = 0;
            }
            else
            {
                this.editSystemData.ConvertPathMode = 1;
            }

            // フォルダ
            this.editSystemData.ConvertDir
                = this.textConvertDir.Text;
            this.editSystemData.ConvertFileWildcard
                = this.textBoxConvertFileWildcard.Text;

            // 指定ファイル

            // いちど空にしてからまとめて登録
            this.editSystemData.ConvertFiles.Clear();

            // ConvertFiles is cleared and rebuilt from the grid, so its order is the grid's row
            // order after any sorting or up and down moves.
            for (int i = 0; i < this.dataGridView.RowCount; i++)
            {
                this.editSystemData.ConvertFiles.Add
                     (this.dataGridView[0, i].Value.ToString());
            }

            #endregion

            return 0;
        }

        /// <summary>
        /// 使用するコンバートを決める
        /// </summary>
        private void SetRadioTool(bool isInner)
        {
            // isInner true means the standard converter: the tool combo is disabled and every
            // standard-conversion field is enabled, and false flips all of them. The radios are
            // set here as well, because LoadingConvertData calls this from code and not only from
            // clicks.
            this.radioTool.Checked = !isInner;
            this.comboBoxTool.Enabled = !isInner;

            this.radioConvert.Checked = isInner;

            this.textConvertHeaderNameRow.Enabled = isInner;            // ヘッダ名称行
            this.textConvertHeaderNameColumn.Enabled = isInner;         // ヘッダ名称列
            this.textConvertHeaderUnitRow.Enabled = isInner;            // ヘッダ単位行
            this.textConvertHeaderUnitColumn.Enabled = isInner;         // ヘッダ単位列

            this.textConvertTimeStampRow.Enabled = isInner;             // 時刻行
            this.textConvertTimeStampColumn.Enabled = isInner;          // 時刻列
            this.textConvertTimeStampFormat.Enabled = isInner;          // 時刻フォーマット
            this.comboConvertTimeStampValue.Enabled = isInner;          // 時刻間隔値
            this.comboConvertTimeStampUnit.Enabled = isInner;           // 時刻間隔単位

            this.textConvertDataRow.Enabled = isInner;                  // データ行
            this.textConvertDataColumn.Enabled = isInner;               // データ列
            this.comboDirection.Enabled = isInner;                      // データ形式

            this.comboRoundInvalidType.Enabled = isInner;               // 無効文字

            this.checkBoxTimeRange.Enabled = isInner;                   // 時刻指定チェックボックス
            this.textBoxTimeRangeStart.Enabled = isInner;               // 時刻指定最初
            this.textBoxTimeRangeEnd.Enabled = isInner;                 // 時刻指定最後

            this.checkBoxOnlyNewData.Enabled = isInner;                 // 出力準備上書き制御
            this.comboBoxTimeType.Enabled = isInner;                    // 0_23
        }


        /// <summary>
        /// 出力フォルダの設定
        /// </summary>
        private void SetRadioFolder(bool isInner)
        {
            // isInner true selects folder mode and enables the folder box, wildcard and browse
            // button while disabling the grid and its sort buttons; false does the reverse.
            this.radioFolder.Checked = isInner;

            this.textConvertDir.Enabled = isInner;              // 出力準備フォルダ
            this.textBoxConvertFileWildcard.Enabled = isInner;  // 出力準備ワイルドカード
            this.buttonConvertDirRef.Enabled = isInner;         // 出力準備ボタン

            this.radioFile.Checked = !isInner;

            this.buttonGridUp.Enabled = !isInner;               // 昇順ソート
            this.buttonGridDown.Enabled = !isInner;             // 降順ソート
            this.dataGridView.Enabled = !isInner;               // ファイル一覧
        }

        /// <summary>
        /// フォルダ指定を選択
        /// </summary>
        private void radioFolder_Click(object sender, EventArgs e)
        {
            SetRadioFolder(true);
        }

        /// <summary>
        /// ファイル指定を選択
        /// </summary>
        private void radioFile_Click(object sender, EventArgs e)
        {
            SetRadioFolder(false);
        }

        /// <summary>
        /// 外部ツール変換を選択
        /// </summary>
        private void radioTool_Click(object sender, EventArgs e)
        {
            // A radio click only switches which fields are enabled; nothing reaches editSystemData
            // until SaveingData runs.
            SetRadioTool(false);
        }

        /// <summary>
        /// 標準変換を選択
        /// </summary>
        private void radioConvert_Click(object sender, EventArgs e)
        {
            SetRadioTool(true);
        }

        #endregion

        #region ファイル登録ボタン

        /// <summary>
        /// OKボタンからOK値を返却
        /// </summary>
        private void buttonOk_Click(object sender, EventArgs e)
        {
            // チェック不備のときは処理を抜ける
            if (SaveingData() < 0)
            {
                return;
            }

            // DialogResult OK is set only after SaveingData returned 0, so a caller that checks
            // for OK gets a validated and updated SystemConfig.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// キャンセルボタン　名称変更済みならOK値を返却
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // After a folder rename in this session, editSystemData has already been updated and
            // the project saved, so Cancel still reports OK. Otherwise Close on a modal form
            // leaves the result as Cancel.
            if (isChangedSystemName)
            {
                // 名称が変更されていればOK
                this.DialogResult = DialogResult.OK;
            }
            this.Close();
        }

        #endregion

        #region 入力制限

        /// <summary>
        /// 半角数字とカンマに制限 - 行列指定用
        /// </summary>
        private void textBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // 半角数字・カンマ以外は廃棄
            if (('0' <= e.KeyChar && e.KeyChar <= '9')
                || e.KeyChar == ',')
            {

            }
            else if (e.KeyChar == (char)8)
            {
                // バックスペースキーは有効
            }
            else
            {
                // Used for the row and column boxes: digits, commas and backspace (char 8) pass.
                // Any other key is swallowed by setting Handled, which keeps typed text in the
                // comma-separated integer form that ValidateTextBox parses.
                e.Handled = true;
            }

        }

        /// <summary>
        /// 半角数字に制限
        /// </summary>
        private void SecondControl_KeyPress(object sender, KeyPressEventArgs e)
        {
            // 半角数字以外は廃棄
            if ('0' <= e.KeyChar && e.KeyChar <= '9')
            {

            }
            else if (e.KeyChar == (char)8)
            {
                // バックスペースキーは有効
            }
            else
            {
                // Digits and backspace only, for the data position and range boxes, where a single
                // number is expected.
                e.Handled = true;
            }
        }

        /// <summary>
        /// 時刻フォーマットに使う文字に制限
        /// </summary>
        private void TimeStampFormat_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Allow list for the time format box: backspace, '/', ':', space, '-' and ',' (codes
            // 8, 47, 58, 32, 45, 44) and the letters y, M, d, H, m and s. Every other key is
            // swallowed in the final branch.
            if (e.KeyChar == (char)8)
            {
                return; // バックスペースキーは有効
            }
            else if (e.KeyChar == (char)47)
            {
                return; // '/'は有効
            }
            else if (e.KeyChar == (char)58)
            {
                return; // ':'は有効
            }
            else if (e.KeyChar == (char)32)
            {
                return; // ' 'は有効
            }
            else if (e.KeyChar == (char)45)
            {
                return; // '-'は有効
            }
            else if (e.KeyChar == (char)44)
            {
                return; // ','は有効
            }
            else if (e.KeyChar == 'y')
            {
                return; // 'y'
            }
            else if (e.KeyChar == 'M')
            {
                return; // 'M'
            }
            else if (e.KeyChar == 'd')
            {
                return; // 'd'
            }
            else if (e.KeyChar == 'H')
            {
                return; // 'H'
            }
            else if (e.KeyChar == 'm')
            {
                return; // 'm'
            }
            else if (e.KeyChar == 's')
            {
                return; // 's'
            }
            else
            {
                e.Handled = true;
            }
        }

        #endregion

        #region チェッック処理

        /// <summary>
        /// システム名のチェック処理
        /// </summary>
        private int ValidateSystemName(TextBox target, bool isEnableEmptyString)
        {
            // 前後をトリミング
            string data
                = target.Text.Trim();

            // 未入力時のチェック
            if (isEnableEmptyString == false)
            {
                // Returns -1 after showing a message and focusing the box, or 0 when the name is
                // usable. All checks run on the trimmed text.
                if (data == StringResources.EmptyString)
                {
                    Helper.ShowMessageError(
                        target.Tag.ToString() + StringResources.Error_EnterName_Message);

                    target.Focus();
                    target.SelectAll();

                    return -1;
                }
            }

            // 不正文字のチェック
            char[] invalids
                = Path.GetInvalidFileNameChars();
            // The rename button builds a folder path from this name, so any character listed by
            // Path.GetInvalidFileNameChars is refused.
            if (data.IndexOfAny(invalids) >= 0)
            {
                Helper.ShowMessageError(
                    target.Tag.ToString() + StringResources.Error_InvalidCharFileName_Message);
                target.Focus();
                target.SelectAll();

                return -1;
            }

            // 重複チェック
            ProjectConfig config
                = ProjectConfig.Current;
            // Duplicates are matched exactly and case-sensitively against every project system,
            // skipping the entry at position editSystemData.No - 1. No is treated as a 1-based
            // position, so with No 3, Systems[2] is skipped; a No that matches no position means
            // every system is compared.
            for (int i = 0; i < config.Systems.Count; i++)
            {
                SystemConfig temp
                    = config.Systems[i];

                // 自分自身は除く
                if (i + 1 == this.editSystemData.No)
                {
                    continue;
                }

                // 重複があればエラー
                if (data == temp.Name)
                {
                    Helper.ShowMessageError(
                        target.Tag.ToString() + StringResources.Error_DuplicationSystemName_Message);
                    target.Focus();
                    target.SelectAll();

                    return -1;
                }
            }

            return 0;
        }

        /// <summary>
        /// 変換仕様のチェック
        /// </summary>
        private int ValidateTextBox(TextBox target, bool isEnableEmptyString)
        {
            // 前後をトリミング
            string data
                = target.Text.Trim();

            // 未入力時のチェック
            if (isEnableEmptyString == false)
            {
                // Required boxes must be non-blank, while optional boxes return 0 as soon as they
                // are blank. Returns -1 after a message and focus, or 0 otherwise.
                if (data == StringResources.EmptyString)
                {
                    Helper.ShowMessageError(
                        target.Tag.ToString() + StringResources.Error_RequiredConfigVariety_Mssage);

                    target.Focus();
                    target.SelectAll();
                    return -1;
                }
            }
            else
            {
                if (data == StringResources.EmptyString)
                {
                    return 0;
                }
            }

            // Each comma-separated part must parse as an Int32. "1,3" passes, while "1,,3" fails
            // on the empty middle part, as does a trailing comma. Values are not range-checked, so
            // 0 passes.
            string[] splits
                = data.Split(',');

            for (int i = 0; i < splits.Length; i++)
            {
                // 不正文字のチェック
                int result;
                if (Int32.TryParse(splits[i], out result) == false)
                {
                    Helper.ShowMessageError(
                        target.Tag.ToString() + StringResources.Error_RowColumnInteger_Message);

                    target.Focus();
                    target.SelectAll();
                    return -1;
                }
            }

            return 0;
        }

        /// <summary>
        /// 行・列項目の整合性チェック
        /// </summary>
        private int ValidateTextBox(int convertDirection,
            TextBox targetFirst, TextBox targetSecond,
            bool isEnableEmptyString)
        {
            // 前後をトリミング
            string data1st
                = targetFirst.Text.Trim();
            // Checks a row box and a column box together. SectionOne (-2) blames the first box,
            // SectionTwo (-3) the second, SectionThree (-1) both lists at once, and 0 means valid;
            // the blamed box gets focus.
            string data2nd
                = targetSecond.Text.Trim();

            // 未入力時のチェック
            if (isEnableEmptyString == false)
            {
                if (data1st == StringResources.EmptyString)
                {
                    Helper.ShowMessageError(
                        targetFirst.Tag.ToString() + StringResources.Error_RequiredConfigVariety_Mssage);

                    targetFirst.Focus();
                    targetFirst.SelectAll();
                    return SectionOne;
                }

                if (data2nd == StringResources.EmptyString)
                {
                    Helper.ShowMessageError(
                        targetSecond.Tag.ToString() + StringResources.Error_RequiredConfigVariety_Mssage);

                    targetSecond.Focus();
                    targetSecond.SelectAll();
                    return SectionTwo;
                }
            }
            else
            {
                // Optional pairs must be both blank or both filled. Both blank returns 0 at once
                // and skips the count checks below.
                if (data1st == StringResources.EmptyString
                    && data2nd != StringResources.EmptyString)
                {
                    Helper.ShowMessageError(
                        targetFirst.Tag.ToString() + StringResources.Error_RequiredConfigVariety_Mssage);

                    targetFirst.Focus();
                    targetFirst.SelectAll();
                    return SectionOne;
                }
                if (data1st != StringResources.EmptyString
                    && data2nd == StringResources.EmptyString)
                {
                    Helper.ShowMessageError(
                        targetSecond.Tag.ToString() + StringResources.Error_RequiredConfigVariety_Mssage);

                    targetSecond.Focus();
                    targetSecond.SelectAll();
                    return SectionTwo;
                }

                if (data1st == StringResources.EmptyString
                  && data2nd == StringResources.EmptyString)
                {
                    return 0;
                }
            }

            // 縦変換の場合は行方向の中身が１つであること
            int row = data1st.Split(',').Length;

            // 横変換の場合は列方向の中身がひとつであること
            int column = data2nd.Split(',').Length;

            // A multi-row and a multi-column list together are refused: row "1,2" with column
            // "3,4" gives 2 and 2 and fails, while "1,2" with "3" goes on to the direction check.
            if (1 < row && 1 < column)
            {
                Helper.ShowMessageError(
                    targetFirst.Tag.ToString() + StringResources.Error_OnlyOneSpecifyVariety_Mssage_1 +
                    targetSecond.Tag.ToString() + StringResources.Error_OnlyOneSpecifyVariety_Mssage_2);

                targetFirst.Focus();
                targetFirst.SelectAll();
                return SectionThree;
            }

            // Direction 0 requires a single column and direction 1 a single row; any other value,
            // such as -1 from an empty combo, skips this check. Example: direction 0 with row
            // "2,3,4" and column "5" passes, but with column "5,6" it returns SectionTwo.
            switch (convertDirection)
            {
                case 0:     // 時刻変換の配置は行方向
                    if (1 < column)
                    {
                        Helper.ShowMessageError(
                                StringResources.Error_OnlyOneSpecifyTimeStamp_Mssage_1 +
                                targetSecond.Tag.ToString() + StringResources.Error_OnlyOneSpecifyTimeStamp_Mssage_2);

                        targetSecond.Focus();
                        targetSecond.SelectAll();
                        return SectionTwo;
                    }
                    break;
                case 1:     // 時刻変換の配置は列方向
                    if (1 < row)
                    {
                        Helper.ShowMessageError(
                                StringResources.Error_OnlyOneSpecifyName_Mssage_1 +
                                targetFirst.Tag.ToString() + StringResources.Error_OnlyOneSpecifyTimeStamp_Mssage_2);

                        targetFirst.Focus();
                        targetFirst.SelectAll();
                        return SectionOne;
                    }
                    break;
            }


            return 0;
        }

        /// <summary>
        /// 日付フォーマットの形式チェック
        /// </summary>
        private int ValidateTimeStampFormat(TextBox target, int member, ComboBox unit)
        {
            // 前後をトリミング
            string data
                = target.Text.Trim();

            // 未入力チェック
            if (data == StringResources.EmptyString)
            {
                // Checks the time format against the number of time cells (member) and the chosen
                // span unit, returning -1 after a message and focus, or 0. A blank format is
                // refused first.
                Helper.ShowMessageError(
                        target.Tag.ToString() + StringResources.Error_RequiredConfigVariety_Mssage);
                target.Focus();
                target.SelectAll();
                return -1;
            }

            // 時刻要素の個数と、時刻フォーマットの要素が一致しているか
            string[] splits
                = data.Split(',');
            // One format part per time cell: member 3 needs exactly three comma-separated parts,
            // and a part that is empty or only spaces fails.
            if (member != splits.Length)
            {
                Helper.ShowMessageError(
                      StringResources.Error_RequiredMemberTimeformat_Mssage_1 
                      + target.Tag.ToString() + StringResources.Error_RequiredMemberTimeformat_Mssage_2);
                target.Focus();
                target.SelectAll();

                return -1;
            }

            for (int i = 0; i < splits.Length; i++)
            {
                // フォーマット中央に未入力はだめ

                if (splits[i].Trim() == StringResources.EmptyString)
                {
                    Helper.ShowMessageError(
                            target.Tag.ToString() + StringResources.Error_EmptyTimeformatMember_Mssage);
                    target.Focus();
                    target.SelectAll();

                    return -1;
                }
            }

            // ひとつでも含まれていればエラー
            int pos
                = target.Text.IndexOf(StringResources.ContentSlash);
            // Each forbidden resource string is searched for in the untrimmed box text. On a hit,
            // the two characters at that position are selected to show the user where it is; the
            // next four checks work the same way.
            if (0 <= pos)
            {
                Helper.ShowMessageError(
                    target.Tag.ToString() + StringResources.Error_InclusionNotAvailableSlash_Mssage);

                target.Focus();
                target.SelectionStart = pos;
                target.SelectionLength = 2;
                return -1;
            }

            // ひとつでも含まれていればエラー
            pos = target.Text.IndexOf(StringResources.ContentAroundMark);
            if (0 <= pos)
            {
                Helper.ShowMessageError(
                   target.Tag.ToString() + StringResources.Error_InclusionNotAvailableAroundMark_Mssage);
                target.Focus();
                target.SelectionStart = pos;
                target.SelectionLength = 2;
                return -1;
            }

            // ひとつでも含まれていればエラー
            pos = target.Text.IndexOf(StringResources.ContentColno);
            if (0 <= pos)
            {
                Helper.ShowMessageError(
                    target.Tag.ToString() + StringResources.Error_InclusionNotAvailableColon_Mssage);
                target.Focus();
                target.SelectionStart = pos;
                target.SelectionLength = 2;
                return -1;
            }

            // ひとつでも含まれていればエラー
            pos = target.Text.IndexOf(StringResources.ContentRavis);
            if (0 <= pos)
            {
                Helper.ShowMessageError(
                    target.Tag.ToString() + StringResources.Error_InclusionNotAvailableRavis_Mssage);
                target.Focus();
                target.SelectionStart = pos;
                target.SelectionLength = 2;
                return -1;
            }

            // ひとつでも含まれていればエラー
            pos = target.Text.IndexOf(StringResources.ContentHyphen);
            if (0 <= pos)
            {
                Helper.ShowMessageError(
                    target.Tag.ToString() + StringResources.Error_InclusionNotAvailableHyphen_Mssage);
                target.Focus();
                target.SelectionStart = pos;
                target.SelectionLength = 2;
                return -1;
            }

            // 実際にフォーマットを実行してエラーならだめ
            try
            {
                // 書式で出力した現在時刻を同じ書式で解析できるか確認
                DateTime tempTime1 = DateTime.Now;
                // Round trip: the current time is formatted with the whole box text and parsed
                // back with the same text in the invariant culture. NoCurrentDateDefault makes a
                // format without date fields parse to 1 January of year 1 instead of today. A
                // pattern that cannot be formatted or parsed ends in the catch below.
                DateTime tempTime2 = DateTime.ParseExact(tempTime1.ToString(target.Text), target.Text,
                    System.Globalization.DateTimeFormatInfo.InvariantInfo,
                    System.Globalization.DateTimeStyles.NoCurrentDateDefault);

                string TempFormat = StringResources.EmptyString;
                // The unit combo picks the comparison format: index 0, 1 or 2 selects the
                // ContentTimeFormat_Hour, _Minute or _Second resource. With no selection the
                // format stays empty, and DateTime.ToString with an empty format uses the general
                // pattern.
                switch (unit.SelectedIndex)
                {
                    case 0:
                        TempFormat = StringResources.ContentTimeFormat_Hour;
                        break;
                    case 1:
                        TempFormat = StringResources.ContentTimeFormat_Minute;
                        break;
                    case 2:
                        TempFormat = StringResources.ContentTimeFormat_Second;
                        break;
                }

                // 時刻間隔の単位まで一致しているはず
                if (tempTime1.ToString(TempFormat) != tempTime2.ToString(TempFormat))
                {
                    Helper.ShowMessageError(
                                target.Tag.ToString() + StringResources.Error_TimeStampFormatMisMatch_Mssage_1
                                + unit.Text + StringResources.Error_TimeStampFormatMisMatch_Mssage_2);
                    target.Focus();
                    target.SelectAll();

                    return -1;
                }
            }
            catch (Exception)
            {
                // Any exception from formatting or parsing, such as an invalid pattern, is
                // reported as a format error instead of propagating.
                Helper.ShowMessageError(
                    target.Tag.ToString() + StringResources.Error_TimeFormat_Mssage);

                target.Focus();
                target.SelectAll();
                return -1;
            }

            return 0;
        }

        #endregion

        #region システム名連動

        /// <summary>
        /// プロジェクトフォルダ名をシステム名に追従させる
        /// </summary>
        private void buttonLinkChangeSystemNameToProjectName_Click(object sender, EventArgs e)
        {
            // 処理を抜ける
            if (SaveingData() < 0)
            {
                // Saving first validates the whole form and writes the new name into
                // editSystemData, which toDir is built from. A failed save stops before any folder
                // work.
                return;
            }

            // Both paths are built from ProjectConfig.RootDir, the project name and a system name
            // through the PartsPathFormat2 resource: the load-time name for the source, the saved
            // name for the target.
            ProjectConfig config
              = ProjectConfig.Current;

            // 変更前
            string fromDir
                = String.Format(StringResources.PartsPathFormat2,
                ProjectConfig.RootDir, config.Name, this.modifyForSystemName);

            // 変更後
            string toDir
                = String.Format(StringResources.PartsPathFormat2,
                ProjectConfig.RootDir, config.Name, this.editSystemData.Name);

            // Nothing moves when there was no starting name or the name has not changed.
            if (this.modifyForSystemName == StringResources.EmptyString)
            {
                return;
            }
            if (this.modifyForSystemName == this.editSystemData.Name)
            {
                return;
            }
            // An existing target folder is never overwritten; the user is told and nothing moves.
            if (Directory.Exists(toDir) == true)
            {
                Helper.ShowMessageError(
                    StringResources.Error_NotMoveProjectFolter_Mssage_1 + this.editSystemData.Name + StringResources.Error_NotMoveProjectFolter_Mssage_2);
                return;
            }

            DialogResult dResult = Helper.ShowMessageQuestion(
                StringResources.Error_MoveProjectFolter_Mssage + this.modifyForSystemName + StringResources.Content_Rename + this.editSystemData.Name + StringResources.ContentMark2);
            // Answering No leaves the folder and the saved project as they were.
            if (dResult == DialogResult.No)
            {
                return;
            }

            // ディレクトリ移動
            Helper.MoveDirectory(fromDir, toDir);
            // The new name becomes the source for any later rename in this session. The flag makes
            // Cancel report OK, because config.Save() below writes the project after the folder
            // move.
            this.modifyForSystemName = this.editSystemData.Name;
            this.isChangedSystemName = true;

            // プロジェクトファイルの更新
            config.Save();
        }

        #endregion

        #region 出力先

        /// <summary>
        /// 出力準備フォルダを開く
        /// </summary>
        private void textConvertDir_DoubleClick(object sender, EventArgs e)
        {
            string folderName
                = this.textConvertDir.Text.Trim();
            // Double-clicking the folder box hands the path to the shell through Process.Start,
            // but only when the folder exists.
            if (Directory.Exists(folderName) == false)
            {
                return;
            }

            Process.Start(folderName);
        }

        #endregion

        #region 出力ファイル

        /// <summary>
        /// 出力ファイルの場所を開く
        /// </summary>
        private void dataGridView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Uses the grid's current cell, not the coordinates in e. A path that no longer exists
            // is ignored.
            if (this.dataGridView.CurrentCell == null)
            {
                return;
            }

            string fileName
                = this.dataGridView.CurrentCell.Value.ToString().Trim();
            if (File.Exists(fileName) == false)
            {
                return;
            }

            // Starts the program named by the FileBrowser resource, with the TargetTemplate
            // resource placed in front of the path as its argument.
            Process.Start(StringResources.FileBrowser, StringResources.TargetTemplate + fileName);
        }

        #endregion

        #region 対象ファイル確認

        /// <summary>
        /// 対象ファイルの一覧をツールチップで表示
        /// </summary>
        private void textBoxConvertFileWildcard_DoubleClick(object sender, EventArgs e)
        {
            string folderName
              = this.textConvertDir.Text.Trim();
            // Lists the top-level files that the folder and wildcard select, as a tooltip on the
            // wildcard box. Nothing is shown for a missing folder or when there are no matches.
            if (Directory.Exists(folderName) == false)
            {
                return;
            }

            string targetSearch
                = this.textBoxConvertFileWildcard.Text.Trim();
            // A blank wildcard falls back to the AllTxtSearch resource, the same fallback
            // targetFile uses, so the tooltip shows the files the cell selection buttons draw
            // from.
            if (targetSearch == StringResources.EmptyString)
            {
                targetSearch = StringResources.AllTxtSearch;
            }

            string[] file
                = Directory.GetFiles(folderName, targetSearch, SearchOption.TopDirectoryOnly);
            // Case-insensitive ordinal sort, the same order targetFile uses when it takes the
            // first file.
            Array.Sort(file, StringComparer.OrdinalIgnoreCase);

            if (file.Length == 0)
            {
                return;
            }

            string temp
                = StringResources.EmptyString;
            for (int i = 0; i < file.Length; i++)
            {
                string onlyFileName
                    = Path.GetFileName(file[i]);

                // Each file name, without its folder, is followed by the Split_Comma resource, so
                // the list also ends with one.
                temp = temp + onlyFileName + StringResources.Split_Comma;
            }

            // A new ToolTip is created on each double-click and registered in components, so
            // Dispose releases it along with the form.
            this.tool = new ToolTip(this.components);
            // All three delays are in milliseconds: 100 before showing, 1000 before reshowing,
            // 10000 before hiding on hover.
            this.tool.InitialDelay = 100;
            this.tool.ReshowDelay = 1000;
            this.tool.AutoPopDelay = 10000;
            this.tool.ShowAlways = true;

            tool.Show(temp, this.textBoxConvertFileWildcard);
        }

        /// <summary>
        /// セル選択に使うファイルを取得する
        /// </summary>
        private string targetFile()
        {
            // Returns the sample file for the cell selection dialogs, or an empty string when
            // there is none; callers test it with IsNullOrEmpty and then do nothing.
            string fileName = StringResources.EmptyString;

            if (this.radioFolder.Checked == true)
            {
                // フォルダ指定のときは先頭のファイル
                string folderName
                    = this.textConvertDir.Text.Trim();
                if (Directory.Exists(folderName) == false)
                {
                    return fileName;
                }

                string targetSearch
                    = this.textBoxConvertFileWildcard.Text.Trim();
                if (targetSearch == StringResources.EmptyString)
                {
                    targetSearch = StringResources.AllTxtSearch;
                }

                string[] files
                    = Directory.GetFiles(folderName, targetSearch, SearchOption.TopDirectoryOnly);
                Array.Sort(files, StringComparer.OrdinalIgnoreCase);

                if (files.Length == 0)
                {
                    return fileName;
                }

                // Folder mode: the first match, in the same sorted order the wildcard tooltip
                // shows.
                fileName = files[0];
            }
            else
            {
                // ファイル指定のときは一覧の先頭
                if (this.dataGridView.RowCount == 0)
                {
                    return fileName;
                }

                // File mode: only the first grid row is tried. If that path is missing the result
                // is empty, even when later rows exist.
                string firstFile = this.dataGridView[0, 0].Value.ToString();
                if (File.Exists(firstFile) == false)
                {
                    return fileName;
                }

                fileName = firstFile;
            }

            return fileName;
        }
        #endregion

        #region 時刻間隔

        /// <summary>
        /// 時刻間隔値の変更
        /// </summary>
        private void comboConvertTimeStampValue_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Both combos need a selection, which is not yet the case while LoadingConvertData is
            // filling them for the first time.
            if (this.comboConvertTimeStampValue.SelectedItem == null || this.comboConvertTimeStampUnit.SelectedItem == null)
            {
                return;
            }

            // A span value whose item text parses above 24 is not allowed together with the
            // TimeUnitItem2 unit. Here the value change wins and the unit goes back to index 0,
            // with the unit handler detached around the change so it does not reset this value in
            // turn. int.Parse throws if an item's text is not an integer.
            if (int.Parse(this.comboConvertTimeStampValue.SelectedItem.ToString()) > 24
                && this.comboConvertTimeStampUnit.SelectedItem.ToString() == StringResources.TimeUnitItem2)
            {
                this.comboConvertTimeStampUnit.SelectedIndexChanged -= comboConvertTimeStampUnit_SelectedIndexChanged;
                this.comboConvertTimeStampUnit.SelectedIndex = 0;
                this.comboConvertTimeStampUnit.SelectedIndexChanged += comboConvertTimeStampUnit_SelectedIndexChanged;
            }
        }

        /// <summary>
        /// 時刻間隔単位の変更
        /// </summary>
        private void comboConvertTimeStampUnit_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.comboConvertTimeStampValue.SelectedItem == null || this.comboConvertTimeStampUnit.SelectedItem == null)
            {
                return;
            }

            // The same rule when the unit changes, but the unit change wins and the value goes
            // back to index 0, with the value handler detached during the reset. Example: a value
            // item that parses to, say, 30 with the unit switched to TimeUnitItem2 keeps that unit
            // and resets the value.
            if (int.Parse(this.comboConvertTimeStampValue.SelectedItem.ToString()) > 24
                && this.comboConvertTimeStampUnit.SelectedItem.ToString() == StringResources.TimeUnitItem2)
            {
                this.comboConvertTimeStampValue.SelectedIndexChanged -= comboConvertTimeStampValue_SelectedIndexChanged;
                this.comboConvertTimeStampValue.SelectedIndex = 0;
                this.comboConvertTimeStampValue.SelectedIndexChanged += comboConvertTimeStampValue_SelectedIndexChanged;
            }
        }

        #endregion

        #region セル位置選択

        /// <summary>
        /// ヘッダ名称のセル位置を選択する
        /// </summary>
        private void textConvertTimeStampFormat_Click(object sender, EventArgs e)
        {
            // Wired to buttonSelectHeaderName in the designer. Opens FormSelectExcelCell on the
            // sample file from targetFile, with the data direction and the current header-name row
            // and column; OK copies RowsText and ColumnsText back, and Cancel changes nothing.
            string fileName = this.targetFile();
            if (string.IsNullOrEmpty(fileName))
            {
                return;
            }

            FormSelectExcelCell window = new FormSelectExcelCell(fileName,
                    StringResources.Date, this.comboDirection.SelectedIndex, this.textConvertHeaderNameRow.Text, this.textConvertHeaderNameColumn.Text);
            if (window.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            this.textConvertHeaderNameRow.Text = window.RowsText;
            this.textConvertHeaderNameColumn.Text = window.ColumnsText;
        }
        /// <summary>
        /// ヘッダ単位のセル位置を選択する
        /// </summary>
        private void textConvertTimeStampFormat2_Click(object sender, EventArgs e)
        {
            // Wired to buttonSelectHeaderUnit; same flow for the header-unit row and column boxes.
            string fileName = this.targetFile();
            if (string.IsNullOrEmpty(fileName))
            {
                return;
            }

            FormSelectExcelCell window = new FormSelectExcelCell(fileName,
                    StringResources.Unit, this.comboDirection.SelectedIndex, this.textConvertHeaderUnitRow.Text, this.textConvertHeaderUnitColumn.Text);
            if (window.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            this.textConvertHeaderUnitRow.Text = window.RowsText;
            this.textConvertHeaderUnitColumn.Text = window.ColumnsText;
        }
        /// <summary>
        /// 時刻のセル位置を選択する
        /// </summary>
        private void textConvertTimeStampFormat3_Click(object sender, EventArgs e)
        {
            string fileName = this.targetFile();
            if (string.IsNullOrEmpty(fileName))
            {
                return;
            }

            // 出力の向きから方向を調整する
            int tempTarget = 0;

            // Wired to buttonSelectTimeStamp. As in SaveingData, the direction is flipped for time
            // stamps, and with no direction selected tempTarget stays 0.
            switch (this.comboDirection.SelectedIndex)
            {
                case 0: // 行変換は時刻は列配置
                    tempTarget = 1;
                    break;
                case 1: // 列変換は時刻は行配置
                    tempTarget = 0;
                    break;
            }

            FormSelectExcelCell window = new FormSelectExcelCell(fileName,
                    StringResources.Time, tempTarget, this.textConvertTimeStampRow.Text, this.textConvertTimeStampColumn.Text);
            if (window.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            this.textConvertTimeStampRow.Text = window.RowsText;
            this.textConvertTimeStampColumn.Text = window.ColumnsText;
        }
        /// <summary>
        /// データのセル位置を選択する
        /// </summary>
        private void textConvertTimeStampFormat4_Click(object sender, EventArgs e)
        {
            string fileName = this.targetFile();
            if (string.IsNullOrEmpty(fileName))
            {
                return;
            }

            // Wired to buttonSelectData; passes the data direction unchanged and writes the result
            // back to the data row and column boxes.
            FormSelectExcelCell window = new FormSelectExcelCell(fileName,
                    StringResources.Data, this.comboDirection.SelectedIndex, this.textConvertDataRow.Text, this.textConvertDataColumn.Text);
            if (window.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            this.textConvertDataRow.Text = window.RowsText;
            this.textConvertDataColumn.Text = window.ColumnsText;
        }

        #endregion

        #endregion
    }
}
