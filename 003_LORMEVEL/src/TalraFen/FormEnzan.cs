/*
 * Builds and drives a three-grid editor for pickup output. The common-point grid is built from
 * each system's conversion items and spans, the calculation grid is bound to the CalcConfig
 * methods, and the pickup grid is rebuilt from the saved pickup items. Users drag common rows into
 * a formula cell, or add common and calculation rows to the pickup list. Each grid's view model
 * filters and sorts a master list into a display list, and all row indexes refer to that display
 * list. VerifySettingPickupConfig checks the pickup rows and writes them back into
 * m_pickup_config.Items, which save, export and run rely on.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using LORMEVEL;
using LORMEVEL.Calc;
using LORMEVEL.Enums;
using LORMEVEL.Pickup;
using TalraFen.Const;
using TalraFen.Models;
using TalraFen.Pickup;
using Arch;
using Arch.Controls;
using LORMEVEL.Lambda;
using LORMEVEL.ViewModels;
using LORMEVEL.Conversion;

namespace TalraFen
{
    /// <summary>
    /// 演算ツール
    /// </summary>
    public partial class FormEnzan : Form
    {
        //タイトル文字列サイズ
        private int m_titlesize = 0;

        #region シングルトン Singleton
        /// <summary>
        /// シングルトンインスタンス
        /// </summary>
        private readonly Global m_global = Global.Instance;

        /// <summary>
        /// システムログ
        /// </summary>
        private readonly SystemLog m_log = SystemLog.Instance;
        #endregion

        #region フィールド Field

        /// <summary>
        /// 共通点リスト
        /// </summary>
        private List<CommonDataModel> m_common = new List<CommonDataModel>();

        /// <summary>
        /// 演算リスト
        /// </summary>
        /// <remarks>BindingSource非対応なので、BindingListを使用して直接バインドする</remarks>
        private BindingList<CalcItem> m_calculators = new BindingList<CalcItem>();

        /// <summary>
        /// 抽出リスト
        /// </summary>
        private List<PickupDataModel> m_pickup = new List<PickupDataModel>();

        /// <summary>
        /// 共通点ファイルマネージャ
        /// </summary>
        private global::LORMEVEL.Calc.CommonFileManager m_common_mgr = new global::LORMEVEL.Calc.CommonFileManager();

        /// <summary>
        /// 複数選択フラグ
        /// </summary>
        private bool m_is_multiselect = true;

        /// <summary>
        /// 抽出コンフィグ
        /// </summary>
        private PickupConfig m_pickup_config = new PickupConfig();

        /// <summary>
        /// 抽出出力コンフィグ
        /// </summary>
        private PickupOutputConfig m_pickup_output_config = new PickupOutputConfig();

        /// <summary>
        /// 共通点グリッドのビューモデル
        /// </summary>
        private PropertyViewModel<CommonDataModel> m_common_vm = new PropertyViewModel<CommonDataModel>();

        /// <summary>
        /// 共通点グリッドの表示リスト
        /// </summary>
        private List<CommonDataModel> m_common_list;

        /// <summary>
        /// 演算グリッドのビューモデル
        /// </summary>
        private PropertyViewModel<CalcItem> m_calculate_vm = new PropertyViewModel<CalcItem>();

        /// <summary>
        /// 演算グリッドの表示リスト
        /// </summary>
        private List<CalcItem> m_calculator_list;

        /// <summary>
        /// 抽出グリッドのビューモデル
        /// </summary>
        private PropertyViewModel<PickupDataModel> m_pickup_vm = new PropertyViewModel<PickupDataModel>();

        /// <summary>
        /// 抽出グリッドの表示リスト
        /// </summary>
        private List<PickupDataModel> m_pickup_list;
        #endregion

        #region 列挙型 Enums
        /// <summary>
        /// 演算グリッドの列
        /// </summary>
        public enum CalcPropertyFilterType
        {
            /// <summary>
            /// Each value is the position of the matching column built by CalculateColumns. The
            /// member names are passed as strings to LambdaParameter.SetProperty when filtering and
            /// sorting, so renaming or reordering a member changes which property a column filters
            /// or sorts by.
            /// </summary>
            CodeText = 0,
            MethodText = 1,
            Name = 2,
            Kind = 3,
            Unit = 4,
            Span = 5,
        }

        /// <summary>
        /// 共通点グリッドの列
        /// </summary>
        public enum CommonPropertyFilterType
        {
            /// <summary>
            /// Values 0 to 5 follow the six fixed columns built first by DataGridViewColumns. A
            /// column index above Span is not one of these members. The filter and sort builders
            /// send such an index to the project-code or attribute branch instead of using an enum
            /// name.
            /// </summary>
            SystemNoText = 0,
            CodeText = 1,
            Name = 2,
            Unit = 3,
            Kind = 4,
            Span = 5,
        }

        /// <summary>
        /// 抽出グリッドの列
        /// </summary>
        public enum PiciupPropertyFilterType
        {
            /// <summary>
            /// The fifteen values 0 to 14 line up with the fifteen columns PickupColumns builds, in
            /// the same order. A pickup column index can therefore be cast straight to this type,
            /// as the double-click handler and the filter and sort builders do.
            /// </summary>
            SystemNoText = 0,
            SystemName = 1,
            CodeText = 2,
            Name = 3,
            Unit = 4,
            Kind = 5,
            DataSpan = 6,
            PickupSpanText = 7,
            /// <summary>
            /// Values 8 to 14 are the seven yes/no flag columns. Only these trigger a toggle in
            /// dgv_pickup_CellDoubleClick, and CellFormatting draws them as colour swatches instead
            /// of text.
            /// </summary>
            IsPickupText = 8,
            IsAverageText = 9,
            IsSumText = 10,
            IsCenterText = 11,
            IsMaxText = 12,
            IsMinText = 13,
            IsDiffText = 14,
        }
        #endregion

        #region パブリック プロパティ Public Properties
        /// <summary>
        /// 現在の演算コンフィグ
        /// </summary>
        private global::LORMEVEL.Calc.CalcConfig CalcConfig
        {
            // Reads through to m_pickup_config on every access instead of caching the object. Code
            // here therefore always uses whichever CalcConfig the pickup config holds after
            // LoadCalcPickup runs in OnLoad or ImportCalcer.
            get { return m_pickup_config.CalcConfig; }
        }

        /// <summary>
        /// 閉じるボタンを無効にする
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // ORs one extra bit into the class style that the base form produced, keeping
                // every bit already set. Windows reads CreateParams when the window handle is
                // created, so the change applies from creation onward.
                cp.ClassStyle = cp.ClassStyle | 0x200;
                return cp;
            }
        }
        #endregion

        #region ライフサイクル


        /// <summary>
        /// 演算・抽出クラスのインスタンスを生成する。
        /// </summary>
        public FormEnzan()
        {
            // Must run first, because the three grids it creates are reconfigured and have their
            // columns replaced on the next lines.
            InitializeComponent();
            this.Icon = Const.Icons.Normal;

            // The designer-made columns are cleared and replaced here. Every column position used
            // elsewhere in this class, such as index 1 for the formula or 8 to 14 for flags, comes
            // from the code-built column lists and not from the designer.
            this.InitializeDataGridView(dgv_common);
            this.InitializeCalculateDataGridView(dgv_calculator);
            this.InitializePickupDataGridView(dgv_pickup);

            // Sort.Count is sized from the rebuilt column count, so Sort.Types can be indexed by
            // any ColumnIndex in the CellFormatting handlers. This line must stay after
            // InitializeDataGridView, or the count would reflect the designer's columns.
            m_common_vm.Sort.Count = dgv_common.ColumnCount;
            // Whenever the view model reports a state change, the grid's query and sort are
            // re-applied through RefreshCommon.
            m_common_vm.StateChanged = OnCommonViewModelStateChanged;

            m_calculate_vm.Sort.Count = dgv_calculator.ColumnCount;
            m_calculate_vm.StateChanged = OnCalculateViewModelStateChanged;

            m_pickup_vm.Sort.Count = dgv_pickup.ColumnCount;
            m_pickup_vm.StateChanged = OnPickupViewModelStateChanged;
        }
        #endregion

        #region イベント フォーム
        /// <summary>
        /// フォームの生成後に生成するイベント
        /// </summary>
        private void OnLoad(object sender, EventArgs e)
        {
            // Loads the calculation and pickup settings before anything reads CalcConfig.
            // InitializeCalculateGrid and InitializePickupGrid below both depend on what this load
            // put into m_pickup_config.
            m_pickup_config.LoadCalcPickup();

            //共通点読み込み
            LORMEVEL.ProjectConfig config = LORMEVEL.ProjectConfig.Current;

            // Starts the manager's file list empty, then registers one common directory per
            // configured system.
            m_common_mgr.Files.Clear();

            foreach (LORMEVEL.SystemConfig sys in config.Systems)
            {
                m_common_mgr.AddCommonDir(sys);
            }

            try
            {
                // If the common data cannot be verified, only the run button is disabled and the
                // error is shown. Loading continues so the user can still edit, import and export
                // definitions.
                m_common_mgr.Verify();
            }

            catch (Exception ex)
            {
                //共通点が確定できないケース
                excFunction.Enabled = false;
                Helper.ShowMessageError(ex.Message);
            }

            // Order matters. InitializeCommon fills m_common and CalcConfig.Points, and
            // InitializeCalculateGrid wraps CalcConfig.Methods in m_calculators.
            // InitializePickupGrid then looks up measured items in m_common and calculation items
            // in m_calculators by position, so it must run last.
            InitializeCommon();
            InitializeCalculateGrid();
            InitializePickupGrid();
        }
        #endregion

        #region メソッド 演算

        /// <summary>
        /// Callbacks assigned to the view models' StateChanged in the constructor. Each one re-runs
        /// the matching query-and-sort refresh for its grid.
        /// </summary>
        private void OnCommonViewModelStateChanged()
        {
            RefreshCommon();
        }

        private void OnCalculateViewModelStateChanged()
        {
            RefreshCalculate();
        }

        private void OnPickupViewModelStateChanged()
        {
            RefreshPickup();
        }
        #endregion

        #region メソッド グリッド初期化

        /// <summary>
        /// Prepares the common-point grid: shared styling, a handler that swallows DataError
        /// events, double buffering, then the code-built column set in place of the designer's
        /// columns.
        /// </summary>
        private void InitializeDataGridView(DataGridView grid)
        {
            TuningDataGridView(grid);
            // An empty DataError handler stops DataGridView from showing its default error dialog
            // when a bound value cannot be formatted or parsed.
            grid.DataError += (s, args) => { };
            Helper.DoubleBufferControl(grid);

            grid.Columns.Clear();
            grid.Columns.AddRange(DataGridViewColumns());
        }
        /// <summary>
        /// Same set-up as the common grid but with the calculation columns. AllowDrop is enabled so
        /// that common rows dragged from dgv_common can be dropped onto a formula cell.
        /// </summary>
        private void InitializeCalculateDataGridView(DataGridView grid)
        {
            TuningDataGridView(grid);
            grid.DataError += (s, args) => { };
            Helper.DoubleBufferControl(grid);

            grid.Columns.Clear();
            grid.Columns.AddRange(CalculateColumns());

            grid.AllowDrop = true;
        }
        private void InitializePickupDataGridView(DataGridView grid)
        {
            // Uses its own tuning without the advanced border settings. That tuning sets
            // CellSelect, which replaces the FullRowSelect mode the designer gave this grid.
            TuningPickupDataGridView(grid);
            grid.DataError += (s, args) => { };
            Helper.DoubleBufferControl(grid);

            grid.Columns.Clear();
            grid.Columns.AddRange(PickupColumns());
        }

        private void TuningDataGridView(DataGridView grid)
        {
            grid.AutoGenerateColumns = false;
            grid.BorderStyle = BorderStyle.None;
            grid.AlternatingRowsDefaultCellStyle.BackColor = Color.FromArgb(240, 240, 240);
            grid.RowHeadersVisible = false;
            grid.AllowUserToResizeRows = false;
            // m_is_multiselect starts true. The MouseDown handlers test it too, so with Shift or
            // Ctrl held they leave extending the selection to the grid.
            grid.MultiSelect = m_is_multiselect;
            // Ctrl+C copies cell text without the header row.
            grid.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableWithoutHeaderText;

            grid.AdvancedColumnHeadersBorderStyle.Left = DataGridViewAdvancedCellBorderStyle.Single;
            grid.AdvancedColumnHeadersBorderStyle.Top = DataGridViewAdvancedCellBorderStyle.Single;
            grid.AdvancedColumnHeadersBorderStyle.Right = DataGridViewAdvancedCellBorderStyle.None;
            grid.AdvancedCellBorderStyle.Top = DataGridViewAdvancedCellBorderStyle.None;
            grid.AdvancedCellBorderStyle.Right = DataGridViewAdvancedCellBorderStyle.None;
            grid.AdvancedCellBorderStyle.Bottom = DataGridViewAdvancedCellBorderStyle.None;

            grid.EnableHeadersVisualStyles = false;
        }

        private void TuningPickupDataGridView(DataGridView grid)
        {
            grid.AutoGenerateColumns = false;
            grid.BorderStyle = BorderStyle.None;
            grid.AlternatingRowsDefaultCellStyle.BackColor = Color.FromArgb(240, 240, 240);
            grid.RowHeadersVisible = false;
            grid.AllowUserToResizeRows = false;
            grid.MultiSelect = m_is_multiselect;
            grid.SelectionMode = DataGridViewSelectionMode.CellSelect;
            grid.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableWithoutHeaderText;

            grid.EnableHeadersVisualStyles = false;
        }

        /// <summary>
        /// 共通点グリッド行カラムのコレクションを返します。
        /// </summary>
        /// <returns>共通点グリッド用のDataGridViewColumnの配列</returns>
        private DataGridViewColumn[] DataGridViewColumns()
        {
            // Builds the six fixed columns, then a project-code column if the project has one,
            // then one column per attribute. The attribute named by Text_df.strPointID() gets no
            // column.
            List<DataGridViewColumn> cols = new List<DataGridViewColumn>();
            DataGridViewColumn col = null;

            col = new DataGridViewTextBoxColumn();
            col.HeaderText = Text_df.strTitle();
            col.DataPropertyName = Text_df.strShortName();
            col.ReadOnly = true;
            col.Width = 70;
            // Sets right alignment on the column's cell template, so every cell created for this
            // column shares it.
            col.CellTemplate.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            cols.Add(col);

            col = new DataGridViewTextBoxColumn();
            col.HeaderText = Text_df.strCode();
            col.DataPropertyName = Text_df.strCodeText();
            col.ReadOnly = true;
            col.Width = 70;
            col.CellTemplate.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            cols.Add(col);

            col = new DataGridViewTextBoxColumn();
            col.HeaderText = Text_df.strName();
            col.DataPropertyName = Text_df.strNameProperty();
            col.ReadOnly = true;
            col.Width = 190;
            cols.Add(col);

            col = new DataGridViewTextBoxColumn();
            col.HeaderText = Text_df.strUnit();
            col.DataPropertyName = Text_df.strUnitProperty();
            col.ReadOnly = true;
            col.Width = 65;
            ((DataGridViewTextBoxColumn)col).MaxInputLength = 8;
            cols.Add(col);

            col = new DataGridViewTextBoxColumn();
            col.HeaderText = Text_df.strKind();
            col.DataPropertyName = Text_df.strKindProperty();
            col.ReadOnly = true;
            col.Width = 67;
            cols.Add(col);

            col = new DataGridViewTextBoxColumn();
            col.HeaderText = Text_df.strSpan();
            col.DataPropertyName = Text_df.strSpanProperty();
            col.ReadOnly = true;
            col.Width = 70;
            cols.Add(col);

            // The column set depends on ProjectConfig.Current at construction time. It is not
            // rebuilt later, even when the common grid is refreshed.
            LORMEVEL.ProjectConfig config = LORMEVEL.ProjectConfig.Current;

            #region Add If exists ProjectUniqueCode property at common columns
            // When present, the project-code column sits at index 6, directly after Span. The
            // filter and sort builders detect it as the column just before m_titlesize.
            if (config.HasProjectCode)
            {
                col = new DataGridViewTextBoxColumn();
                col.HeaderText = Text_df.strProjectCode();
                col.DataPropertyName = Text_df.strProjectCodeText();
                col.ReadOnly = true;
                col.Width = 65;
                cols.Add(col);
            }
            #endregion

            // Records how many non-attribute columns precede the attributes: 6 without a project
            // code, 7 with one. CellFormatting and the filter and sort builders compare column
            // indexes with this number to find attribute columns.
            m_titlesize = cols.Count;

            for (int i = 0; i < config.Attributes.Count; i++)
            {
                // The skip does not renumber anything. If attribute 0 is skipped, the first
                // attribute column gets Tag 1, so each Tag stays the attribute's position in
                // config.Attributes.
                if (config.Attributes[i].Name == Text_df.strPointID()) continue;

                col = new DataGridViewTextBoxColumn();
                col.HeaderText = config.Attributes[i].Name;
                // Every attribute column binds to the same Attributes property. The cell value is
                // therefore the whole collection, and CellFormatting picks the single entry that
                // matches the column's header text.
                col.DataPropertyName = Text_df.strAttributes();
                col.ReadOnly = true;
                col.Width = 60;
                // The Tag holds the attribute's index. CellFormatting treats a column without a
                // Tag as a pass-through, and the filter and sort builders cast this Tag back to an
                // int.
                col.Tag = i;

                cols.Add(col);
            }

            //レイアウト
            foreach (DataGridViewColumn column in cols)
            {
                // Clicking a header never sorts by itself. Sorting happens only through the view
                // model, from the context-menu items.
                column.SortMode = DataGridViewColumnSortMode.NotSortable;
            }

            return cols.ToArray();
        }
        /// <summary>
        /// 演算グリッド列カラムのコレクションを返します。
        /// </summary>
        /// <returns>演算グリッド用のDataGridViewColumnの配列</returns>
        private DataGridViewColumn[] CalculateColumns()
        {
            List<DataGridViewColumn> cols = new List<DataGridViewColumn>();
            DataGridViewColumn col = null;

            // Column 0 holds the read-only code. Column 1, the method formula, stays editable, and
            // it is the only column that drag-drop, the text context menu and MoveUpCommonGrid
            // write to.
            col = new DataGridViewTextBoxColumn();
            col.HeaderText = Text_df.strCalcTitle();
            col.DataPropertyName = Text_df.strCodeText();
            col.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            col.CellTemplate.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            col.ReadOnly = true;
            col.Width = 60;
            cols.Add(col);

            col = new DataGridViewTextBoxColumn();
            col.HeaderText = Text_df.strMethod();
            col.DataPropertyName = Text_df.strCalculatePoinName();
            col.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            col.Width = 220;
            cols.Add(col);

            col = new DataGridViewTextBoxColumn();
            col.HeaderText = Text_df.strName();
            col.DataPropertyName = Text_df.strNameProperty();
            col.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            col.Width = 70;
            cols.Add(col);

            col = new DataGridViewTextBoxColumn();
            col.HeaderText = Text_df.strCalculatePoinCode();
            col.DataPropertyName = Text_df.strCalculatePoinSiyouCode();
            col.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            col.Width = 70;
            cols.Add(col);

            col = new DataGridViewTextBoxColumn();
            col.HeaderText = Text_df.strUnit();
            col.DataPropertyName = Text_df.strUnitProperty();
            col.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            col.Width = 70;
            cols.Add(col);

            // Span is read-only here. Its value is recomputed by CalcItem.UpdateSpan after a
            // formula edit or a drop.
            col = new DataGridViewTextBoxColumn();
            col.HeaderText = Text_df.strSpan();
            col.DataPropertyName = Text_df.strSpanProperty();
            col.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            col.ReadOnly = true;
            col.Width = 70;
            cols.Add(col);

            //レイアウト
            foreach (DataGridViewColumn column in cols)
            {
                column.SortMode = DataGridViewColumnSortMode.NotSortable;
            }

            return cols.ToArray();
        }
        /// <summary>
        /// 抽出グリッド行カラムのコレクションを返します。
        /// </summary>
        /// <returns>抽出グリッド用のDataGridViewColumnの配列</returns>
        private DataGridViewColumn[] PickupColumns()
        {
            List<DataGridViewColumn> cols = new List<DataGridViewColumn>();
            DataGridViewColumn col = null;

            // Column 0 and column 2 are read back by RefreshPickupGrid, which parses them as the
            // system number and the code of each pickup row.
            col = new DataGridViewTextBoxColumn();
            col.HeaderText = Text_df.strPickupTitle();
            col.DataPropertyName = Text_df.strShortName();
            col.ReadOnly = true;
            col.Width = 80;
            col.Visible = true;
            col.CellTemplate.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            cols.Add(col);

            col = new DataGridViewTextBoxColumn();
            col.HeaderText = Text_df.strSystemName();
            col.DataPropertyName = Text_df.strDataPoinName();
            col.ReadOnly = true;
            col.Width = 200;
            cols.Add(col);

            col = new DataGridViewTextBoxColumn();
            col.HeaderText = Text_df.strPointCode();
            col.DataPropertyName = Text_df.strDataPoinCode();
            col.ReadOnly = true;
            col.Width = 55;
            col.CellTemplate.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            cols.Add(col);

            col = new DataGridViewTextBoxColumn();
            col.HeaderText = Text_df.strName();
            col.DataPropertyName = Text_df.strNameProperty();
            col.ReadOnly = true;
            col.Width = 265;
            cols.Add(col);

            col = new DataGridViewTextBoxColumn();
            col.HeaderText = Text_df.strUnit();
            col.DataPropertyName = Text_df.strUnitProperty();
            col.ReadOnly = true;
            col.Width = 60;
            cols.Add(col);

            col = new DataGridViewTextBoxColumn();
            col.HeaderText = Text_df.strCalc_Method();
            col.DataPropertyName = Text_df.strCalculatePoinSiyouCode();
            col.ReadOnly = true;
            col.Width = 80;
            cols.Add(col);

            col = new DataGridViewTextBoxColumn();
            col.HeaderText = Text_df.strDataSpan();
            col.DataPropertyName = Text_df.strSpanText();
            col.ReadOnly = true;
            col.Width = 85;
            cols.Add(col);

            // The sampling-span combo is the only editable pickup column. Its items are the
            // PickupTimeSpanModel models, and it binds the row's PickupSpan property, which
            // VerifySettingPickupConfig later turns into a SpanKind string.
            col = new DataGridViewComboBoxColumn();
            ((DataGridViewComboBoxColumn)col).CellTemplate = new CustomComboBoxCell();
            ((DataGridViewComboBoxColumn)col).DataSource = PickupTimeSpanModel.GetModels();
            col.HeaderText = Text_df.strSampling_Span();
            col.DataPropertyName = Text_df.strPickupSpan();
            col.ReadOnly = false;
            col.Width = 85;
            cols.Add(col);

            // The seven flag columns are read-only. Their values change only through double-click
            // or Enter, and CellFormatting paints each one as a coloured or white cell with no
            // text.
            col = new DataGridViewTextBoxColumn();
            col.HeaderText = Text_df.strPickupIs();
            col.DataPropertyName = Text_df.strIsPickupText();
            col.ReadOnly = true;
            col.Width = 38;
            cols.Add(col);

            col = new DataGridViewTextBoxColumn();
            col.HeaderText = Text_df.strAverageIs();
            col.DataPropertyName = Text_df.strIsAverageText();
            col.ReadOnly = true;
            col.Width = 38;
            cols.Add(col);

            col = new DataGridViewTextBoxColumn();
            col.HeaderText = Text_df.strSumIs();
            col.DataPropertyName = Text_df.strIsSumText();
            col.ReadOnly = true;
            col.Width = 38;
            cols.Add(col);

            col = new DataGridViewTextBoxColumn();
            col.HeaderText = Text_df.strInnerIs();
            col.DataPropertyName = Text_df.strIsCenterText();
            col.ReadOnly = true;
            col.Width = 38;
            cols.Add(col);

            col = new DataGridViewTextBoxColumn();
            col.HeaderText = Text_df.strMaxIs();
            col.DataPropertyName = Text_df.strIsMaxText();
            col.ReadOnly = true;
            col.Width = 38;
            cols.Add(col);

            col = new DataGridViewTextBoxColumn();
            col.HeaderText = Text_df.strMinIs();
            col.DataPropertyName = Text_df.strIsMinText();
            col.ReadOnly = true;
            col.Width = 38;
            cols.Add(col);

            col = new DataGridViewTextBoxColumn();
            col.HeaderText = Text_df.strDiffIs();
            col.DataPropertyName = Text_df.strIsDiffText();
            col.ReadOnly = true;
            col.Width = 38;
            cols.Add(col);

            //レイアウト
            foreach (DataGridViewColumn column in cols)
            {
                column.SortMode = DataGridViewColumnSortMode.NotSortable;
            }

            //グリッドCBに共通データを読み込む
            cxSelectionSpan.DataSource = PickupTimeSpanModel.GetModels();

            // Besides returning the columns, this method has also set the data source of
            // cxSelectionSpan. PickupAllTermChange reads that combo's SelectedItem, so the combo
            // only works once this has run.
            return cols.ToArray();
        }
        #endregion

        #region メソッド 抽出
        /// <summary>
        /// Rebuilds m_common as every conversion item of a system crossed with every span the
        /// common manager reports for that system. For example, 3 items and 2 spans give 6 rows,
        /// and a system with no spans gives none.
        /// </summary>
        private void InitializeCommon()
        {
            LORMEVEL.ProjectConfig config = LORMEVEL.ProjectConfig.Current;

            m_common.Clear();

            foreach (SystemConfig sys in config.Systems)
            {
                List<string> spans = m_common_mgr.GetSpans(sys);

                // A system with zero spans only produces a log warning. It contributes no rows, so
                // its points cannot be picked up.
                if(spans.Count==0) m_log.Warn(string.Format(Text_df.strMessageWithSystemSpanNothing(), sys.Name));

                foreach (ConversionItem pt in sys.Conversion.Items)
                {
                    //長さ=0のときは共通点なし
                    foreach (string span in spans)
                    {
                        CommonDataModel model = new CommonDataModel();

                        model.SystemName = pt.SystemName;
                        model.SystemNo = pt.SystemNo;
                        model.Code = pt.Code;
                        model.Name = pt.Name;
                        model.Unit = pt.Unit;
                        model.Kind = pt.Kind;
                        model.Span = span;
                        model.LastDate = pt.LastDate;
                        model.ProjectCode = pt.ProjectCode;
                        model.Attributes = pt.Attributes;

                        m_common.Add(model);
                    }
                }
            }

            // Points, the view model's query source, the display list and the grid's data source
            // are all the same m_common list at this point.
            CalcConfig.Points = m_common;

            m_common_vm.Query.Source = m_common;
            m_common_list = m_common;

            // Bound to a plain List, which sends the grid no change notifications. Later refreshes
            // rebind with a new BindingList over the filtered display list instead.
            dgv_common.DataSource = m_common;
        }

        private void InitializeCalculateGrid()
        {
            // A BindingList built from an IList wraps that list without copying it. Edits in this
            // grid therefore land in CalcConfig.Methods until Pickup replaces Methods with a fresh
            // list.
            m_calculators = new BindingList<CalcItem>(CalcConfig.Methods);
            m_calculate_vm.Query.Source = CalcConfig.Methods;
            m_calculator_list = CalcConfig.Methods;

            dgv_calculator.DataSource = m_calculators;
        }

        /// <summary>
        /// Turns each saved pickup item back into a grid row, taking the descriptive fields from
        /// the common rows or the calculation items.
        /// </summary>
        private void InitializePickupGrid()
        {
            m_pickup.Clear();

            LORMEVEL.ProjectConfig config = LORMEVEL.ProjectConfig.Current;

            foreach (var pick in m_pickup_config.Items)
            {
                PickupDataModel model = new PickupDataModel();

                switch (pick.PickupSource)
                {
                    case PickupSource.測定:
                        // Matches on system number and code only. Since m_common has one row per
                        // span, the first matching row is used, and its Span becomes DataSpan.
                        CommonDataModel common = m_common.Where(q => q.SystemNo == pick.SystemNo && q.Code == pick.Code).FirstOrDefault();

                        // A saved measured item with no matching common row is dropped from the
                        // grid without any message.
                        if (common == null) continue;

                        model.SystemNo = common.SystemNo;
                        model.SystemName = common.SystemName;
                        model.Code = common.Code;
                        model.Name = common.Name;
                        model.Unit = common.Unit;
                        model.Kind = common.Kind;
                        model.DataSpan = common.Span;
                        break;
                    case PickupSource.演算:
                        // Code is a 1-based position in m_calculators: Code 3 reads
                        // m_calculators[2]. A code larger than the method count makes BindingList
                        // throw ArgumentOutOfRangeException.
                        CalcItem calc = m_calculators[pick.Code - 1];
                        model.SystemNo = pick.SystemNo;
                        model.SystemName = Text_df.strCalcMethod();
                        model.Code = pick.Code;
                        model.Name = calc.Name;
                        model.Unit = calc.Unit;
                        model.Kind = calc.Kind;
                        // For calculation rows, the data span comes from the saved OutputSpan,
                        // which VerifySettingPickupConfig wrote from DataSpan. The value
                        // round-trips unchanged.
                        model.DataSpan = pick.OutputSpan;
                        break;
                }

                // The stored span text is turned back into the model object that the combo column
                // binds to.
                model.PickupSpan = PickupTimeSpanModel.Get(pick.PickupSpan);
                model.IsPickup = pick.IsPickup;
                model.IsAverage = pick.IsAverage;
                model.IsSum = pick.IsSum;
                model.IsCenter = pick.IsCenter;
                model.IsMax = pick.IsMax;
                model.IsMin = pick.IsMin;
                model.IsDiff = pick.IsDiff;
                m_pickup.Add(model);
            }

            // The master list m_pickup also serves as the query source and the initial display
            // list, so row indexes match the saved order until a filter or sort is applied.
            m_pickup_vm.Query.Source = m_pickup;
            m_pickup_list = m_pickup;

            BindingList<PickupDataModel> bind = new BindingList<PickupDataModel>(m_pickup);//Bind可能なコレクション
            dgv_pickup.DataSource = bind;
        }

        /// <summary>
        /// Joins the ObjectId of every calculation item, then of every pickup row, in that order,
        /// using the Text_df.strCollectionSpliter() separator.
        /// </summary>
        private string GetCollectObjectId()
        {
            List<string> lists = new List<string>();

            foreach (var item in m_calculators)
            {
                lists.Add(item.ObjectId);
            }

            foreach (var pickup in m_pickup)
            {
                lists.Add(pickup.ObjectId);
            }

            return string.Join(Text_df.strCollectionSpliter(), lists);
        }
        #endregion

        #region 共通点DataGridViewの処理 Common
        private void dgv_common_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Null cells are left untouched, which also skips the sort colouring below for them.
            if (e.Value == null) return;//値がnullの時はスルー、エラーになるので

            // Covers the attribute columns, which start at m_titlesize. Their bound value is the
            // whole attribute collection, so each cell has to be reduced to its own attribute.
            if (e.RowIndex >= 0 && e.ColumnIndex >= m_titlesize)
            {
                DataGridViewColumn column = dgv_common.Columns[e.ColumnIndex];

                if (column.Tag == null)
                {
                    // Marks the cell as formatted so the grid leaves the value alone. The early
                    // return also skips sort colouring for this cell.
                    e.FormattingApplied = true;//スルー                
                    return;
                }

                int index = (int)column.Tag;
                ConversionAttributeCollection pos = e.Value as ConversionAttributeCollection;

                if (pos == null)
                {
                    // A value that is not an attribute collection, or that has no entry for this
                    // header, is shown as the Text_df.str255() text.
                    e.Value = Text_df.str255();
                    e.FormattingApplied = true;
                    return;
                }

                // The lookup uses the column's header text, which DataGridViewColumns set to the
                // attribute's name.
                ConversionAttribute attr = pos[column.HeaderText];

                if (attr == null)
                {
                    e.Value = Text_df.str255();
                    e.FormattingApplied = true;//スルー                
                    return;
                }

                e.Value = attr.Value;
                e.FormattingApplied = true;
            }

            // Any cell that reaches this point gets the ascending or descending back colour
            // according to the sort state the view model holds for its column.
            switch (m_common_vm.Sort.Types[e.ColumnIndex])
            {
                case PropertySortType.Asc:
                    e.CellStyle.BackColor = LORMEVEL.Const.AscBackColor;
                    return;
                case PropertySortType.Desc:
                    e.CellStyle.BackColor = LORMEVEL.Const.DescBackColor;
                    return;
                default:
                    return;
            }
        }

        /// <summary>
        /// A right click points the sort state and menu checks at the clicked column. A header
        /// click selects or toggles the filter column. A left click on a row selects it and starts
        /// a drag of that common row.
        /// </summary>
        private void dgv_common_MouseDown(object sender, MouseEventArgs e)
        {
            DataGridView grid = sender as DataGridView;

            DataGridView.HitTestInfo hit = grid.HitTest(e.X, e.Y);
            int column_index = hit.ColumnIndex;
            // A header hit has RowIndex -1. Clamping it to 0 lets header clicks pass the row-count
            // test below as long as the display list is not empty.
            int row_index = Math.Max(0, hit.RowIndex);

            if (column_index == -1) return;
            // When the display list is empty, every click is ignored, header clicks included.
            if (m_common_list.Count <= row_index) return;

            if (e.Button == MouseButtons.Right)
            {
                // The right-clicked column becomes the sort column, and the Asc and Desc menu
                // checks are set to match the sort already stored for it.
                m_common_vm.Sort.Index = column_index;

                switch (m_common_vm.Sort.Current)
                {
                    case PropertySortType.None:
                        commonAsc.Checked = false;
                        commonDesc.Checked = false;
                        break;
                    case PropertySortType.Asc:
                        commonAsc.Checked = true;
                        commonDesc.Checked = false;
                        break;
                    case PropertySortType.Desc:
                        commonAsc.Checked = false;
                        commonDesc.Checked = true;
                        break;
                }

                grid.ClearSelection();
                // Makes the clicked cell current so the context menu refers to it.
                if (grid.RowCount > 0) grid.CurrentCell = grid.Rows[row_index].Cells[column_index];
                return;
            }

            // Header colours are reset on every header click, so at most one header shows the
            // selection colours.
            if (hit.Type == DataGridViewHitTestType.ColumnHeader)
            {
                //ヘッダー選択
                foreach (DataGridViewColumn column in grid.Columns)
                {
                    column.HeaderCell.Style.BackColor = SystemColors.Control;
                    column.HeaderCell.Style.ForeColor = SystemColors.WindowText;
                }

                // A different column becomes the selected filter column. Clicking the same column
                // again toggles it: click column 2 to select it, click it again and the default
                // Name column is searched instead.
                if (m_common_vm.Filter.Index != column_index)
                {
                    m_common_vm.Filter.IsSelected = true;
                    grid.Columns[column_index].HeaderCell.Style.BackColor = LORMEVEL.Const.SelectionBackColor;
                    grid.Columns[column_index].HeaderCell.Style.ForeColor = LORMEVEL.Const.SelectionForeColor;
                }
                else
                {
                    m_common_vm.Filter.Toggle();

                    if (m_common_vm.Filter.IsSelected)
                    {
                        grid.Columns[column_index].HeaderCell.Style.BackColor = LORMEVEL.Const.SelectionBackColor;
                        grid.Columns[column_index].HeaderCell.Style.ForeColor = LORMEVEL.Const.SelectionForeColor;
                    }
                }

                // Filter.Index is stored only after the comparison above, which needs the previous
                // value.
                m_common_vm.Filter.Index=column_index;
                return;
            }

            bool shift = (ModifierKeys & Keys.Shift) == Keys.Shift;
            bool control = (ModifierKeys & Keys.Control) == Keys.Control;

            // With Shift or Ctrl held, the grid extends the selection itself and no drag starts.
            if (m_is_multiselect && (shift || control)) return;
            dgv_common.ClearSelection();
            dgv_common.Rows[row_index].Selected = true;

            if (e.Button == MouseButtons.Left && dgv_common.SelectedRows.Count > 0)
            {
                //最終行以外はドラッグ可能にする
                if (dgv_common.NewRowIndex == dgv_common.SelectedRows[0].Index) return;

                DataGridViewRow row = dgv_common.SelectedRows[0];
                // The row index points into m_common_list, the filtered and sorted list the grid
                // is bound to, so the dragged model is the row the user sees.
                CommonDataModel data = m_common_list[row.Index];

                // Only Copy is offered. dgv_calculator_DragOver accepts a CommonDataModel only
                // when the allowed effect is exactly Copy.
                this.DoDragDrop(data, DragDropEffects.Copy);
            }
        }
        #endregion

        #region 計算式DataGridViewの処理 Calculate
        private void dgv_calculator_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        /// <summary>
        /// After a cell edit, the row's span is recomputed against all methods and the whole
        /// calculation config is verified. The new names are then pushed into the pickup rows. Any
        /// exception, including one from Verify, is shown as a warning and the edited value stays
        /// in place.
        /// </summary>
        private void dgv_calculator_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex == -1) return;

            try
            {
                // e.RowIndex is a display position, so the item comes from m_calculator_list and
                // not from CalcConfig.Methods.
                m_calculator_list[e.RowIndex].UpdateSpan(CalcConfig.Methods);
                this.CalcConfig.Verify();
                //演算グリッドからドラッグした抽出点の名称を更新する
                RefreshPickupGrid();
            }
            catch (Exception ex)
            {
                Helper.ShowMessageWarning(Helper.GetFullStackMessage(ex));
            }
        }

        /// <summary>
        /// Paints calculation cells with the ascending or descending colour according to the sort
        /// state stored for their column.
        /// </summary>
        private void dgv_calculator_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            switch (m_calculate_vm.Sort.Types[e.ColumnIndex])
            {
                case PropertySortType.Asc:
                    e.CellStyle.BackColor = LORMEVEL.Const.AscBackColor;
                    return;
                case PropertySortType.Desc:
                    e.CellStyle.BackColor = LORMEVEL.Const.DescBackColor;
                    return;
                default:
                    return;
            }
        }

        /// <summary>
        /// Saves the caret position of the editing TextBox into the item before the cell loses
        /// focus. A later drop then inserts the tag at that caret.
        /// </summary>
        private void dgv_calculator_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            if (dgv_calculator.EditingControl == null) return;

            //EditingControlで記録するとバインドがダメ
            int start = ((TextBox)dgv_calculator.EditingControl).SelectionStart;
            // The caret is kept on the CalcItem. Reading it back from the editing control later
            // would not work, because the control is reused and its state lost.
            m_calculator_list[e.RowIndex].SelectionStart = start;
        }

        /// <summary>
        /// Inserts the dragged common point's TagName into the formula of the row under the cursor,
        /// at the caret last saved for that row.
        /// </summary>
        private void dgv_calculator_DragDrop(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(typeof(CommonDataModel)) && e.Effect == DragDropEffects.Copy)
            {
                CommonDataModel item = e.Data.GetData(typeof(CommonDataModel)) as CommonDataModel;

                //ドロップ先行行
                Point point = dgv_calculator.PointToClient(new Point(e.X, e.Y));
                // DragEventArgs gives screen coordinates, so they are converted to client
                // coordinates before the hit test.
                int row_index = dgv_calculator.HitTest(point.X, point.Y).RowIndex;

                // A drop outside any row, such as on the header or empty space, does nothing.
                if (row_index == -1) return;

                // The text always goes into column 1, the formula, whichever column the drop
                // landed on.
                dgv_calculator.CurrentCell = dgv_calculator[1, row_index];

                // BeginEdit(false) opens the editor without selecting all text, so the insert
                // below does not overwrite the formula.
                dgv_calculator.BeginEdit(false);

                TextBox box = (TextBox)dgv_calculator.EditingControl;

                // SelectedText replaces the empty selection at the restored caret, which inserts
                // the tag. For example, formula "A+" with saved caret 2 becomes "A+" followed by
                // TagName.
                box.SelectionStart = m_calculator_list[row_index].SelectionStart;
                box.SelectedText = item.TagName;
                // EndEdit commits the text into the bound CalcItem before UpdateSpan reads it.
                dgv_calculator.EndEdit();
                m_calculator_list[row_index].UpdateSpan(CalcConfig.Methods);
                //編集を終了したときはチェックしない、保存の時にやる。

                //演算グリッドからドラッグした抽出点の名称を更新する
                RefreshPickupGrid();
            }
        }

        private void dgv_calculator_DragOver(object sender, DragEventArgs e)
        {
            //DragDropEffectsが共通点ドラッグで無いか、Copy操作で無ければ無効化
            if (e.Data.GetDataPresent(typeof(CommonDataModel)) && e.AllowedEffect == DragDropEffects.Copy)
            {
                // Only a CommonDataModel offered with exactly Copy shows the copy cursor. Every
                // other drag is refused.
                e.Effect = DragDropEffects.Copy;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        private void dgv_calculator_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            //演算式列のTextBoxの時だけContextMenuStripを表示する
            if (e.Control is DataGridViewTextBoxEditingControl)
            {
                DataGridView grid = (DataGridView)sender;
                DataGridViewTextBoxEditingControl box = (DataGridViewTextBoxEditingControl)e.Control;

                // Editing controls are reused across cells. The menu is set for the formula column
                // and cleared for the others, so the insert menu never appears in other columns.
                if (grid.CurrentCell.ColumnIndex == 1)
                {
                    //列[1]がTextBoxの時のみ有効
                    box.ContextMenuStrip = cmsTextBox;
                }
                else
                {
                    //TextBoxで無い時はnull
                    box.ContextMenuStrip = null;
                }
            }
        }

        /// <summary>
        /// Same right-click sort and header-filter handling as the common grid. It has no
        /// empty-list check and starts no drag.
        /// </summary>
        private void dgv_calculator_MouseDown(object sender, MouseEventArgs e)
        {
            DataGridView grid = sender as DataGridView;

            DataGridView.HitTestInfo hit = grid.HitTest(e.X, e.Y);
            int column_index = hit.ColumnIndex;
            int row_index = Math.Max(0, hit.RowIndex);

            if (column_index == -1) return;

            if (e.Button == MouseButtons.Right)
            {
                // The right-clicked column becomes the sort column, and the ascending and
                // descending checks show the sort already stored for it.
                m_calculate_vm.Sort.Index = column_index;

                switch (m_calculate_vm.Sort.Current)
                {
                    case PropertySortType.None:
                        miPhraseAsc.Checked = false;
                        miPhraseDesc.Checked = false;
                        break;
                    case PropertySortType.Asc:
                        miPhraseAsc.Checked = true;
                        miPhraseDesc.Checked = false;
                        break;
                    case PropertySortType.Desc:
                        miPhraseAsc.Checked = false;
                        miPhraseDesc.Checked = true;
                        break;
                }

                grid.ClearSelection();
                if (grid.RowCount > 0) grid.CurrentCell = grid.Rows[row_index].Cells[column_index];
                return;
            }

            if (hit.Type == DataGridViewHitTestType.ColumnHeader)
            {
                //ヘッダー選択
                foreach (DataGridViewColumn column in grid.Columns)
                {
                    column.HeaderCell.Style.BackColor = SystemColors.Control;
                    column.HeaderCell.Style.ForeColor = SystemColors.WindowText;
                }

                // A new column becomes the selected filter column, while clicking the same header
                // again toggles its selection.
                if (m_calculate_vm.Filter.Index != column_index)
                {
                    m_calculate_vm.Filter.IsSelected = true;
                    grid.Columns[column_index].HeaderCell.Style.BackColor = LORMEVEL.Const.SelectionBackColor;
                    grid.Columns[column_index].HeaderCell.Style.ForeColor = LORMEVEL.Const.SelectionForeColor;
                }
                else
                {
                    m_calculate_vm.Filter.Toggle();

                    if (m_calculate_vm.Filter.IsSelected)
                    {
                        grid.Columns[column_index].HeaderCell.Style.BackColor = LORMEVEL.Const.SelectionBackColor;
                        grid.Columns[column_index].HeaderCell.Style.ForeColor = LORMEVEL.Const.SelectionForeColor;
                    }
                }

                m_calculate_vm.Filter.Index = column_index;
            }
        }
        #endregion

        #region 選択点DataGridViewの処理 Pickup
        /// <summary>
        /// Makes a single click on a combo cell open its drop-down immediately.
        /// </summary>
        private void dgv_pickup_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex < 0 || e.RowIndex < 0) return;

            DataGridView grid = sender as DataGridView;

            //コンボボックスのセルは1クリックで編集を開始する
            if (grid[e.ColumnIndex, e.RowIndex].GetType().Name == Text_df.strComboBoxCellTypeName())
            {
                // Cancelling and restarting the edit makes a single click enter edit mode on the
                // combo cell.
                grid.CancelEdit();
                grid.BeginEdit(false);
            }

            // Opening the drop-down saves the user a second click.
            if (grid.EditingControl is DataGridViewComboBoxEditingControl)
            {
                ((DataGridViewComboBoxEditingControl)grid.EditingControl).DroppedDown = true;
            }
        }

        /// <summary>
        /// Toggles the flag in the current cell's column for the current row. It reads CurrentCell
        /// and not the event arguments, so KeyDown can call it with null.
        /// </summary>
        private void dgv_pickup_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (dgv_pickup.CurrentCell == null) return;

            int column_index = dgv_pickup.CurrentCell.ColumnIndex;
            // Clamped at 0 in the same way the MouseDown handlers clamp a header hit.
            int row_index = Math.Max(0, dgv_pickup.CurrentCell.RowIndex);

            if (column_index == -1) return;
            if (m_pickup_list.Count <= row_index) return;


            // The column index maps straight onto the enum. Columns 0 to 7 match no case and
            // change nothing.
            FormEnzan.PiciupPropertyFilterType type = (FormEnzan.PiciupPropertyFilterType)column_index;
            // The row comes from the display list, so the toggled model is the row the user sees
            // even while filtered or sorted.
            PickupDataModel model = m_pickup_list[row_index];

            switch (type)
            {
                case FormEnzan.PiciupPropertyFilterType.IsPickupText://抽出是否
                    model.IsPickup = !model.IsPickup;
                    break;
                case FormEnzan.PiciupPropertyFilterType.IsAverageText://平均是否
                    model.IsAverage = !model.IsAverage;
                    break;
                case FormEnzan.PiciupPropertyFilterType.IsSumText://積算是否
                    model.IsSum = !model.IsSum;
                    break;
                case FormEnzan.PiciupPropertyFilterType.IsCenterText://中間是否
                    model.IsCenter = !model.IsCenter;
                    break;
                case FormEnzan.PiciupPropertyFilterType.IsMaxText://最大是否
                    model.IsMax = !model.IsMax;
                    break;
                case FormEnzan.PiciupPropertyFilterType.IsMinText://最小是否
                    model.IsMin = !model.IsMin;
                    break;
                case FormEnzan.PiciupPropertyFilterType.IsDiffText://差分是否
                    model.IsDiff = !model.IsDiff;
                    break;
            }

            // Repaints so CellFormatting redraws the changed flag.
            dgv_pickup.Invalidate();
        }

        private void dgv_pickup_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            string strChange = ((DataGridView)sender).Columns[e.ColumnIndex].DataPropertyName;

            // Flag columns are recognised by their bound property name, so this still works if the
            // column order changes.
            if (strChange == Text_df.strIsPickupText() ||
                strChange == Text_df.strIsAverageText() ||
                strChange == Text_df.strIsSumText() ||
                strChange == Text_df.strIsCenterText() ||
                strChange == Text_df.strIsMaxText() ||
                strChange == Text_df.strIsMinText() ||
                strChange == Text_df.strIsDiffText())
            {
                // A true value takes the legend label's back colour, which the designer sets to
                // orange. Selected cells keep the same colour so selection does not hide the
                // state, and the value is replaced by the Text_df.str255() text.
                e.CellStyle.BackColor = bool.Parse(e.Value.ToString()) ? lblPickupColor.BackColor : Color.White;
                e.CellStyle.SelectionBackColor = e.CellStyle.BackColor;
                e.Value = Text_df.str255();
                e.FormattingApplied = true;
            }


            // If a sort is stored for this column, the sort colour replaces the flag colour set
            // above.
            switch (m_pickup_vm.Sort.Types[e.ColumnIndex])
            {
                case PropertySortType.Asc:
                    e.CellStyle.BackColor = LORMEVEL.Const.AscBackColor;
                    return;
                case PropertySortType.Desc:
                    e.CellStyle.BackColor = LORMEVEL.Const.DescBackColor;
                    return;
                default:
                    return;
            }
        }

        private void dgv_pickup_KeyDown(object sender, KeyEventArgs e)
        {
            //Enterキーでダブルクリックと同じ処理
            if (e.KeyCode == Keys.Return)
            {
                // Enter toggles the current flag cell, exactly as a double-click does.
                dgv_pickup_CellDoubleClick(sender, null);
            }

            if (e.KeyCode == Keys.Delete)
            {
                // Delete removes the selected rows by clicking the remove button, so it runs the
                // same handler as the button.
                btnPickupRemove.PerformClick();
            }
        }

        private void dgv_pickup_MouseDown(object sender, MouseEventArgs e)
        {
            DataGridView grid = sender as DataGridView;

            DataGridView.HitTestInfo hit = grid.HitTest(e.X, e.Y);
            int column_index = hit.ColumnIndex;
            int row_index = Math.Max(0, hit.RowIndex);

            if (column_index == -1) return;
            if (m_pickup_list.Count <= row_index) return;

            if (e.Button == MouseButtons.Right)
            {
                m_pickup_vm.Sort.Index = column_index;



                // Sorting is offered only for columns 0 to 6. In the designer,
                // miPickupPropertyClear carries the ascending text and miPickupPropertyAcs the
                // descending text, and the checks below follow that.
                miPickupPropertyAcs.Enabled = column_index <= 6;
                miPickupPropertyClear.Enabled = column_index <= 6;
                switch (m_pickup_vm.Sort.Current)
                {
                    case PropertySortType.None:
                        miPickupPropertyClear.Checked = false;
                        miPickupPropertyAcs.Checked = false;
                        break;
                    case PropertySortType.Asc:
                        miPickupPropertyClear.Checked = true;
                        miPickupPropertyAcs.Checked = false;
                        break;
                    case PropertySortType.Desc:
                        miPickupPropertyClear.Checked = false;
                        miPickupPropertyAcs.Checked = true;
                        break;
                }

                grid.ClearSelection();
                if (grid.RowCount > 0) grid.CurrentCell = grid.Rows[row_index].Cells[column_index];
                return;
            }

            if (hit.Type == DataGridViewHitTestType.ColumnHeader)
            {
                //ヘッダー選択
                foreach (DataGridViewColumn column in grid.Columns)
                {
                    column.HeaderCell.Style.BackColor = SystemColors.Control;
                    column.HeaderCell.Style.ForeColor = SystemColors.WindowText;
                }

                // A new column becomes the selected filter column, while clicking the same header
                // again toggles its selection.
                if (m_pickup_vm.Filter.Index != column_index)
                {
                    m_pickup_vm.Filter.IsSelected = true;
                    grid.Columns[column_index].HeaderCell.Style.BackColor = LORMEVEL.Const.SelectionBackColor;
                    grid.Columns[column_index].HeaderCell.Style.ForeColor = LORMEVEL.Const.SelectionForeColor;
                }
                else
                {
                    m_pickup_vm.Filter.Toggle();

                    if (m_pickup_vm.Filter.IsSelected)
                    {
                        grid.Columns[column_index].HeaderCell.Style.BackColor = LORMEVEL.Const.SelectionBackColor;
                        grid.Columns[column_index].HeaderCell.Style.ForeColor = LORMEVEL.Const.SelectionForeColor;
                    }
                }

                m_pickup_vm.Filter.Index = column_index;
            }
        }
        #endregion

        /// <summary>
        /// 処理中の操作可否を切り替える
        /// </summary>
        /// <param name="enabled">操作可能ならtrue</param>
        private void SetControlsEnabled(bool enabled)
        {
            // Turned off while calculation or output runs. Every completion, cancel, error and
            // declined double-check path turns these back on.
            excFunction.Enabled = enabled;
            dgv_common.Enabled = enabled;
            dgv_calculator.Enabled = enabled;
            btnCalculatorClear.Enabled = enabled;
            btnExport.Enabled = enabled;
            btnCancel.Enabled = enabled;
        }

        /// <summary>
        /// 実行ボタン処理
        /// </summary>
        private void Pickup(object sender, EventArgs e)
        {
            // Counts visible rows. If the filter hides every row, this warning appears even though
            // m_pickup has rows.
            if (dgv_pickup.RowCount == 0)
            {
                Helper.ShowMessageWarning(Text_df.strMessageNoSelectedAnyItemFromSamplingItemGrid());
                return;
            }

            // Methods becomes a new list holding the same CalcItem objects that the grid's binding
            // list holds.
            this.CalcConfig.Methods = m_calculators.ToList();

            // Besides validating, this writes m_pickup_config.Items, so it must succeed before
            // SaveCalcPickup runs.
            if (VerifySettingPickupConfig() < 0) return;

            // The calculation config is verified only when some pickup row uses a calculation tag.
            if (m_pickup_config.IsCalcTagExists())
            {
                try
                {
                    this.CalcConfig.Verify();
                }
                catch (Exception ex)
                {
                    Helper.ShowMessageError(Helper.GetFullStackMessage(ex));
                    return;
                }
            }

            // Settings are saved before the output dialog opens, so they stay saved even if the
            // user then cancels.
            m_pickup_config.SaveCalcPickup();

            // The output range defaults to the common data's start and end dates. The dialog below
            // can change them.
            m_pickup_output_config.Start = m_common_mgr.StartDate;
            m_pickup_output_config.End = m_common_mgr.EndDate;


            FormPickupOutput dlgOutPut = new FormPickupOutput(m_pickup_config, m_pickup_output_config);

            if (dlgOutPut.ShowDialog() != DialogResult.OK)
            {
                return;
            }



            // From here on, every path must call SetControlsEnabled(true): the calculation cancel
            // and error handlers, or OutputPickup's own paths.
            SetControlsEnabled(false);

            if (m_pickup_config.IsCalcTagExists())
            {
                //何らかの演算タグがある場合

                PointCalculator pc = new PointCalculator(CalcConfig);
                // The calculator writes its results to the project's calculation-common directory.
                pc.OutputDir = LORMEVEL.ProjectConfig.CalcCommonDir;// 演算ファイルと共通点の出力フォルダを指定　

                // The progress dialog follows the calculator. On completion, Helper.BeginInvoke
                // posts OutputPickup back to the form's thread, so the files are written only
                // after calculation has finished.
                DialogProgress prg = new DialogProgress();
                prg.Icon = Icons.Normal;
                prg.SubscribeFrom(pc);
                prg.Show();

                //演算実行
                pc.StartCalculationAsync(
                    m_common_mgr,
                    m_pickup_output_config.Start,
                    m_pickup_output_config.End)
                    //必要なデータ抽出出力に処理をシフトする
                    .Complete(p => Helper.BeginInvoke(this, new Action(OutputPickup)))
                    .Cancel(
                    p => { Helper.ShowMessageInfo(Text_df.strMessageCaccel()); SetControlsEnabled(true); }
                    )
                    .Catch(ex =>
                    {
                        // A calculation failure logs the stack trace, shows the message, and
                        // re-enables the controls.
                        m_log.Fatal(ex.StackTrace);
                        Helper.ShowMessageError(string.Format(Text_df.strMessageCaculateException(), ex.Message));
                        SetControlsEnabled(true);
                    });
            }
            else
            {
                //演算が無い場合は抽出ファイルを作成する
                OutputPickup();
            }
        }

        /// <summary>
        /// 抽出ファイルを作成する
        /// </summary>
        private void OutputPickup()
        {
            // Writes the pickup files with a progress dialog. It can first ask the user about a
            // duplicated project unique code.
            PickupFileManager manager = new PickupFileManager(m_pickup_config, m_pickup_output_config);

            if (m_pickup_output_config.NeedsProjectUniqueCodeDoubleCheck)
            {
                DoubleCheckResult result = manager.GetDoubleCheckResult();

                // When the check fails, the user sees the duplicated code, system name and point
                // code. Answering No cancels and re-enables the controls, and any other answer
                // continues.
                if (!result.IsOk && Helper.ShowMessageQuestion(
                        Text_df.strMessageDoubleCheckHeader()
                        + string.Format(Text_df.strMessageDoubleCheckProjectCode(), result.ProjectUniqueCode)
                        + string.Format(Text_df.strMessageDoubleCheckSystemName(), result.DoubleConversionItem.SystemName)
                        + string.Format(Text_df.strMessageDoubleCheckCode(), result.DoubleConversionItem.Code)
                        + Text_df.strMessageDoubleCheckFooter()) == DialogResult.No)
                {
                    Helper.ShowMessageInfo(Text_df.strMessagePickupCancel());
                    SetControlsEnabled(true);
                    return;
                }
            }

            DialogProgress prg = new DialogProgress();
            prg.Icon = Icons.Normal;
            prg.SubscribeFrom(manager);
            prg.Show();

            // Runs file creation asynchronously. Complete offers to open the output folder, Cancel
            // and Catch report, and the chained Next re-enables the controls.
            manager.StartCreateFilesAsync()
                .Complete(p =>
                {
                    //完了したら出力フォルダを開くか確認する
                    if (Helper.ShowMessageQuestion(CreateCompleteMessage(p.ElapsedString)) == DialogResult.Yes)
                    {
                        // Process.Start with a directory path opens that folder in the shell.
                        Process.Start(m_pickup_output_config.OutputDir);
                    }
                })
                .Cancel(p => Helper.ShowMessageInfo(Text_df.strMessagePickupCancel()))
                .Catch(p =>
                {
                    m_log.Fatal(p.StackTrace);
                    Helper.ShowMessageError(string.Format(Text_df.strMessagePickupException(), p.Message));
                })
                .Next(p => SetControlsEnabled(true));
        }

        /// <summary>
        /// 抽出完了メッセージを作成する
        /// </summary>
        /// <param name="elapsed">経過時間</param>
        /// <returns>完了メッセージ</returns>
        private string CreateCompleteMessage(string elapsed)
        {
            // Puts together the header, a separator line, the elapsed time inserted into its
            // template, a blank line, and the question whether to open the folder.
            return string.Format(Text_df.strMessageCompleteHeader())
                + Text_df.strMessageCompleteLine()
                + string.Format(Text_df.strMessageCompleteElapsed(), elapsed)
                + Text_df.strNewLine()
                + Text_df.strNewLine()
                + Text_df.strMessageCompleteOpenFolder();
        }

        #region 演算

        /// <summary>
        /// Loads a definition file into m_pickup_config and rebuilds the calculation and pickup
        /// grids from it. The common grid is kept as it is.
        /// </summary>
        private void ImportCalcer(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.InitialDirectory = LORMEVEL.ProjectConfig.NameDir;
            dlg.FileName = string.Format(Text_df.strCalcDefinitionFileName(), Text_df.strProject());
            dlg.Filter = Text_df.strCalcDefinitionFilter();

            // Only Cancel stops the import. Any other dialog result goes on to load the chosen
            // file.
            if (dlg.ShowDialog() == DialogResult.Cancel) return;

            //演算式情報
            string fileName = dlg.FileName;

            m_pickup_config.LoadCalcPickup(fileName);

            // Both grids are rebound from the reloaded config. This resets their display lists to
            // the unfiltered master lists whatever query text remains.
            InitializeCalculateGrid();
            InitializePickupGrid();
        }

        /// <summary>
        /// Checks the calculation config, then the pickup rows, before saving. The pickup check
        /// also rewrites m_pickup_config.Items, so the file gets the grid's current rows.
        /// </summary>
        private void ExportCalcer(object sender, EventArgs e)
        {
            try
            {
                this.CalcConfig.Verify();
            }
            catch (Exception ex)
            {
                Helper.ShowMessageError(ex.Message);
                return;
            }

            if (VerifySettingPickupConfig() < 0) return;

            SaveFileDialog dlg = new SaveFileDialog();
            dlg.InitialDirectory = LORMEVEL.ProjectConfig.NameDir;
            dlg.FileName = string.Format(Text_df.strCalcDefinitionFileName(), Text_df.strProject());
            dlg.Filter = Text_df.strCalcDefinitionFilter();

            if (dlg.ShowDialog() == DialogResult.Cancel) return;

            //演算式情報
            string fileName = dlg.FileName;

            m_pickup_config.SaveCalcPickup(fileName);
        }

        private void Cancel(object sender, EventArgs e)
        {
            this.Close();
        }

        #endregion

        #region グリッドからデータをピックアップするロジック
        /// <summary>
        /// グリッドから選択行を取得する
        /// </summary>
        /// <param name="grid"></param>
        /// <returns></returns>
        private int GetSelectingRow(DataGridView grid)
        {
            // While a cell is being edited, its row counts as selected. Otherwise the first row
            // that is selected or has a selected cell is returned, and -1 if there is none.
            if (grid.IsCurrentCellInEditMode) return grid.CurrentCell.RowIndex;

            foreach (DataGridViewRow row in grid.Rows)
            {
                if (row.Selected) return row.Index;

                foreach (DataGridViewCell cell in row.Cells)
                {
                    if (cell.Selected) return row.Index;
                }
            }

            return -1;
        }
        /// <summary>
        /// 該当カラムの選択行重複除去を返す
        /// </summary>
        /// <returns></returns>
        /// <remarks>セルを個別に選択しているとき以下のパターンが発生</remarks>
        /// <remarks>Indexがずれて間違ったデータが派生する。</remarks>
        /// <remarks>選択行からIndexが取得できるのでIndex配列を取得してそちらをカウントする</remarks>
        /// <remarks>列を選んでいるときrow==nullになるケースがあるので要チェック</remarks>
        private List<int> GetCommonSelectIndex()
        {
            // Lists each row once, whether the row or any of its cells is selected, in ascending
            // order. For example, cells in rows 3, 3 and 1 give [1, 3]. The indexes are positions
            // in the display list.
            List<int> indexes = new List<int>();

            foreach (DataGridViewRow row in dgv_common.Rows)
            {
                if (row.Selected)
                {
                    indexes.Add(row.Index);
                }
                else
                {
                    foreach (DataGridViewCell cell in row.Cells)
                    {
                        if (cell.Selected)
                        {
                            indexes.Add(row.Index);
                            break;//見つかったらループを抜けて
                        }
                    }
                }
            }

            indexes.Sort();
            return indexes;
        }
        /// <summary>
        /// The same row-index collection for the calculation grid. The indexes point into
        /// m_calculator_list.
        /// </summary>
        private List<int> GetCalculateSelectIndex()
        {
            List<int> indexes = new List<int>();

            foreach (DataGridViewRow row in dgv_calculator.Rows)
            {
                if (row.Selected)
                {
                    indexes.Add(row.Index);
                }
                else
                {
                    foreach (DataGridViewCell cell in row.Cells)
                    {
                        if (cell.Selected)
                        {
                            indexes.Add(row.Index);
                            break;//見つかったらループを抜けて
                        }
                    }
                }
            }

            indexes.Sort();
            return indexes;
        }
        /// <summary>
        /// The same row-index collection for the pickup grid. The indexes point into m_pickup_list.
        /// </summary>
        private List<int> GetPickupSelectIndex()
        {
            List<int> indexes = new List<int>();

            foreach (DataGridViewRow row in dgv_pickup.Rows)
            {
                if (row.Selected)
                {
                    indexes.Add(row.Index);
                }
                else
                {
                    foreach (DataGridViewCell cell in row.Cells)
                    {
                        if (cell.Selected)
                        {
                            indexes.Add(row.Index);
                            break;//見つかったらループを抜けて
                        }
                    }
                }
            }

            indexes.Sort();
            return indexes;
        }
        #endregion

        #region 抽出Grid追加メソッド
        /// <summary>
        /// モデルから抽出モデルを作成します。
        /// </summary>
        /// <param name="common">モデル</param>
        /// <returns></returns>
        private PickupDataModel CreatePickupDataModel(CommonDataModel common)
        {
            // A new pickup row starts with the first sampling span model. Its flags keep whatever
            // defaults PickupDataModel gives them.
            return new PickupDataModel()
            {
                SystemNo = common.SystemNo,
                SystemName = common.SystemName,
                Code = common.Code,
                Name = common.Name,
                Unit = common.Unit,
                Kind = common.Kind,
                DataSpan = common.Span,
                PickupSpan = PickupTimeSpanModel.Models.First()
            };
        }
        /// <summary>
        /// モデルから抽出モデルを作成します。
        /// </summary>
        /// <param name="calc">演算モデル</param>
        /// <returns></returns>
        private PickupDataModel CreatePickupDataModel(CalcItem calc)
        {
            // Calculation rows are marked by LORMEVEL.Const.CalcSystemNo. Their Code is the
            // calculation's code, which other methods use as a 1-based position in m_calculators.
            return new PickupDataModel()
            {
                SystemNo = LORMEVEL.Const.CalcSystemNo,
                SystemName = Text_df.strCalcMethod(),
                Code = calc.Code,
                Name = calc.Name,
                Unit = calc.Unit,
                Kind = calc.Kind,
                DataSpan = calc.Span,
                PickupSpan = PickupTimeSpanModel.Models.First()
            };
        }

        /// <summary>
        /// (共通点用)モデルから抽出モデルを作成し、抽出グリッドへ追加する
        /// </summary>
        /// <param name="common">共通点モデル</param>
        private void AddPickupGrid(CommonDataModel common)
        {
            // Appends to the master list, then refreshes so the display list and grid binding are
            // rebuilt from it.
            PickupDataModel model = CreatePickupDataModel(common);

            m_pickup.Add(model);
            RefreshPickup();
        }
        /// <summary>
        /// (共通点用)モデルから抽出モデルを作成し、抽出グリッドへ挿入する
        /// </summary>
        /// <param name="common">共通点モデル</param>
        private void InsertPickupGrid(PickupDataModel pickup, CommonDataModel common)
        {
            // Inserts just before pickup's position in the master list m_pickup. If pickup is not
            // there, IndexOf returns -1 and List.Insert throws ArgumentOutOfRangeException.
            PickupDataModel model = CreatePickupDataModel(common);

            int index = m_pickup.IndexOf(pickup);

            m_pickup.Insert(index, model);
            RefreshPickup();
        }

        /// <summary>
        /// (演算用)モデルから抽出モデルを作成し、抽出グリッドへ追加する
        /// </summary>
        /// <param name="calc">演算モデル</param>
        private void AddPickupGrid(CalcItem calc)
        {
            PickupDataModel model = CreatePickupDataModel(calc);

            m_pickup.Add(model);
            RefreshPickup();
        }
        /// <summary>
        /// (演算用)モデルから抽出モデルを作成し、抽出グリッドへ挿入する
        /// </summary>
        /// <param name="calc">演算モデル</param>
        private void InsertPickupGrid(PickupDataModel pickup, CalcItem calc)
        {
            // The same insert-before logic for a calculation row.
            PickupDataModel model = CreatePickupDataModel(calc);

            int index = m_pickup.IndexOf(pickup);

            m_pickup.Insert(index, model);
            RefreshPickup();
        }
        /// <summary>
        /// 抽出モデルを削除して抽出グリッドを更新します。
        /// </summary>
        /// <param name="pickup">抽出モデル</param>
        private void DeletePickupGrid(PickupDataModel pickup)
        {
            // Removes by reference from the master list, then rebuilds the display list.
            m_pickup.Remove(pickup);
            RefreshPickup();
        }

        /// <summary>
        /// 演算モデルを使用している抽出モデルをすべて削除して抽出グリッドを更新します。
        /// </summary>
        /// <param name="calc">演算モデル</param>
        private void DeletePickupGrid(CalcItem calc)
        {
            // ToList takes a snapshot first, so removing from m_pickup does not disturb the
            // enumeration. Every row with this code and the calculation system number is removed.
            foreach (PickupDataModel pm in m_pickup.Where(q => q.Code == calc.Code && q.SystemNo == LORMEVEL.Const.CalcSystemNo).ToList())
            {
                m_pickup.Remove(pm);
            }

            RefreshPickup();
        }

        /// <summary>
        /// 演算グリッドの内容を抽出グリッドの演算点に反映する
        /// </summary>
        private void RefreshPickupGrid()
        {
            // Copies each calculation's current Name, Unit, Kind and Span into columns 3 to 6 of
            // the visible pickup rows that refer to it. Writing a cell value pushes it into the
            // bound model. int.Parse throws FormatException on non-numeric cell text.
            for (int i = 0; i < dgv_pickup.Rows.Count; i++)
            {
                int systemNo = int.Parse(dgv_pickup[0, i].Value.ToString());
                int code = int.Parse(dgv_pickup[2, i].Value.ToString());

                // Code is 1-based, so with 4 methods a row with code 5 is skipped.
                if (systemNo == LORMEVEL.Const.CalcSystemNo && m_calculators.Count >= code)
                {
                    dgv_pickup[3, i].Value = m_calculators[code - 1].Name;
                    dgv_pickup[4, i].Value = m_calculators[code - 1].Unit;
                    dgv_pickup[5, i].Value = m_calculators[code - 1].Kind;
                    dgv_pickup[6, i].Value = m_calculators[code - 1].Span;
                }
            }
        }
        #endregion

        #region 抽出
        /// <summary>
        /// Moves each selected pickup row up one place, working in ascending order so a block of
        /// rows moves together. For example, rows [2, 3] become [1, 2]. With rows 0 and 1 selected,
        /// row 0 stays and row 1 moves above it.
        /// </summary>
        private void MoveUpPickupGrid(object sender, EventArgs e)
        {
            if (dgv_pickup.RowCount == 0) return;

            List<int> indexes = GetPickupSelectIndex();
            if (indexes.Count == 0) return;

            //移動処理
            int cur_col_index = dgv_pickup.CurrentCell.ColumnIndex;//選択表示用一時保管

            bool is_moved = false;

            for (int i = 0; i < indexes.Count; i++)
            {
                int selected_index = indexes[i];// インデックスを取得し 
                if (selected_index == 0) continue;//最初のindexなら上へ移動できない為スルー

                is_moved = true;

                // The model comes from the display list, but it is moved by position in m_pickup.
                // The two orders agree only with no query and no sort, which is why Pickup()
                // disables the Up and Down buttons otherwise.
                PickupDataModel pm = m_pickup_list[selected_index];

                m_pickup.Remove(pm);
                // m_pickup_list is not rebuilt inside the loop, so later indexes still find the
                // models the user selected.
                m_pickup.Insert(selected_index - 1, pm);
            }

            if (!is_moved) return;//移動しなかったらスルー

            // Rebinds, then reselects each moved row one place higher in the column that was
            // current. The first moved row becomes the current cell.
            RefreshPickup();

            dgv_pickup.ClearSelection();
            for (int i = 0; i < indexes.Count; i++)
            {
                int selected_index = indexes[i];// インデックスを取得し 

                if (selected_index == 0) continue;//最初のindexなら上へ移動できない為スルー

                int current_index = selected_index - 1;
                if (current_index < 0) current_index = 0;

                dgv_pickup[cur_col_index, current_index].Selected = true;//１つ上を選択する
                if (i == 0) dgv_pickup.CurrentCell = dgv_pickup[cur_col_index, current_index];
            }
        }

        private void MoveDownPickupGrid(object sender, EventArgs e)
        {
            if (dgv_pickup.RowCount == 0) return;

            List<int> indexes = GetPickupSelectIndex();
            if (indexes.Count == 0) return;
            // Processed from the bottom up so a block of rows moves together. For example, [3, 2]:
            // row 3 goes to 4 first, then row 2 goes to 3.
            indexes.Reverse();//必ず一番下から処理する

            int cur_col_index = dgv_pickup.CurrentCell.ColumnIndex;//選択表示用一時保管

            bool is_moved = false;

            for (int i = 0; i < indexes.Count; i++)
            {
                int selected_index = indexes[i];// インデックスを取得し 
                // The last row cannot move down and is skipped. Like MoveUp, it relies on the
                // display list matching m_pickup's order.
                if (selected_index == m_pickup_list.Count - 1) continue;//最後のindexなら下へ移動できない為スルー

                is_moved = true;

                PickupDataModel pm = m_pickup_list[selected_index];

                m_pickup.Remove(pm);
                m_pickup.Insert(selected_index + 1, pm);
            }

            if (!is_moved) return;//移動しなかったらスルー

            RefreshPickup();

            dgv_pickup.ClearSelection();

            for (int i = 0; i < indexes.Count; i++)
            {
                int index = indexes[i];

                if (index == m_pickup_list.Count - 1) continue;
                int select_index = indexes[i] + 1;// インデックスを取得し 

                // Clamps the reselected index to the last row.
                if (m_pickup_list.Count <= select_index) select_index = m_pickup_list.Count - 1;

                dgv_pickup[cur_col_index, select_index].Selected = true;//１つ下を選択する
                if (i == 0) dgv_pickup.CurrentCell = dgv_pickup[cur_col_index, select_index];
            }
        }
        /// <summary>
        /// Deletes from the bottom up, because each DeletePickupGrid rebuilds m_pickup_list.
        /// Removing index 3 before index 1 keeps index 1 pointing at the same row.
        /// </summary>
        private void RemovePickupGrid(object sender, EventArgs e)
        {
            if (dgv_pickup.RowCount == 0) return;

            List<int> indexes = GetPickupSelectIndex();
            if (indexes.Count == 0) return;
            indexes.Reverse();//必ず一番下から処理する

            for (int i = 0; i < indexes.Count; i++)
            {
                PickupDataModel pm = m_pickup_list[indexes[i]];
                DeletePickupGrid(pm);
            }
        }

        /// <summary>
        /// Sets the span chosen in cxSelectionSpan on every row of the display list, so rows hidden
        /// by the filter keep their span.
        /// </summary>
        private void PickupAllTermChange(object sender, EventArgs e)
        {
            foreach (PickupDataModel pickup in m_pickup_list)
            {
                pickup.PickupSpan = (PickupTimeSpanModel)cxSelectionSpan.SelectedItem;
            }
            dgv_pickup.Invalidate();
        }
        #endregion

        #region 選択された行に対する処理メソッド
        /// <summary>
        /// An empty query shows the whole source. Otherwise the query text is parsed into postorder
        /// tokens and filtered on the column chosen by the filter builder. This runs on each
        /// TextChanged, so a query that does not parse shows an error on that keystroke and the
        /// grid keeps its previous contents.
        /// </summary>
        private void RefreshCommon()
        {
            try
            {
                string s = m_common_query.Text.Trim();

                if (string.IsNullOrEmpty(s))
                {
                    RefreshCommonView(m_common_vm.Query.AsQueryable());
                    return;
                }

                var tokens = FilterParser.Parse(s)
                                         .GetTraversePostorderTokens();

                var filtered = m_common_vm.Query.Where(OnGetCommonViewHashtableAddCommonInfo(), tokens);
                RefreshCommonView(filtered);
            }
            catch (Exception ex)
            {
                m_log.Fatal(ex);
                Helper.ShowMessageError(ex.Message);
            }
        }
        /// <summary>
        /// The same query-then-view flow for the calculation grid, using its own query box and view
        /// model.
        /// </summary>
        private void RefreshCalculate()
        {
            try
            {
                string s = m_calculate_query.Text.Trim();

                if (string.IsNullOrEmpty(s))
                {
                    RefreshCalculateView(m_calculate_vm.Query.AsQueryable());
                    return;
                }

                var tokens = FilterParser.Parse(s)
                                         .GetTraversePostorderTokens();

                var filtered = m_calculate_vm.Query.Where(OnGetCalculateViewHashtableAddSeiyoInfo(), tokens);
                RefreshCalculateView(filtered);
            }
            catch (Exception ex)
            {
                m_log.Fatal(ex);
                Helper.ShowMessageError(ex.Message);
            }
        }
        /// <summary>
        /// The same flow for the pickup grid. RefreshPickupView also updates the Up and Down
        /// buttons.
        /// </summary>
        private void RefreshPickup()
        {
            try
            {
                string s = m_pickup_query.Text.Trim();

                if (string.IsNullOrEmpty(s))
                {
                    RefreshPickupView(m_pickup_vm.Query.AsQueryable());
                    return;
                }

                var tokens = FilterParser.Parse(s)
                                         .GetTraversePostorderTokens();

                var filtered = m_pickup_vm.Query.Where(OnGetPickupViewHashtableAddPickupInfo(), tokens);
                RefreshPickupView(filtered);
            }
            catch (Exception ex)
            {
                m_log.Fatal(ex);
                Helper.ShowMessageError(ex.Message);
            }
        }
        #endregion


        #region Lambda Method Attribute
        /// <summary>
        /// Picks the property a common-grid query filters on. Name is the default, a selected
        /// header column replaces it, and system search replaces both with SystemNoText.
        /// </summary>
        private LambdaParameter<CommonDataModel> OnGetCommonViewHashtableAddCommonInfo()
        {
            LambdaParameter<CommonDataModel> filter = new LambdaParameter<CommonDataModel>();//文字列チェックの時

            CommonPropertyFilterType type = CommonPropertyFilterType.Name;

            int index = m_common_vm.Filter.Index;

            if (m_common_vm.Filter.IsSelected)
            {
                // 選択されているフィルターの列を取得
                type = (CommonPropertyFilterType)index;
            }

            if (m_common_vm.Filter.IsSystemSearch)
            {
                //系統名系の検索
                type = CommonPropertyFilterType.SystemNoText;
            }

            // Holds the Text_df.str255() value until a fixed column sets the enum name. The
            // attribute branch returns before this value is used.
            string attribute = Text_df.str255();

            // The fixed columns SystemNoText to Span are found by enum name. Any higher index
            // is either the project code column or an attribute.
            if (type >= CommonPropertyFilterType.SystemNoText && type <= CommonPropertyFilterType.Span)
            {
                attribute = type.ToString();
            }
            else
            {
                ProjectConfig config = ProjectConfig.Current;
                // For example, with a project code m_titlesize is 7. Index 6 gives -1, which is
                // the project code; an attribute column's Tag is its index in the attributes.
                int col = index - m_titlesize;
                if (config.HasProjectCode && col < 0)
                {
                    return filter.SetProperty(Text_df.strProjectCodeText());
                }
                else
                {
                    // Builds the filter on the Attributes collection, the entry at the column's
                    // Tag index, and its Value sub-property.
                    return filter.SetProperty(Text_df.strAttributesProperty(), (int)dgv_common.Columns[index].Tag, Text_df.strValue());
                }
            }

            return filter.SetProperty(attribute);
        }

        /// <summary>
        /// The sort counterpart. It maps Sort.Index through the same fixed, project-code and
        /// attribute rules, with no default column and no system-search override.
        /// </summary>
        private LambdaParameter<CommonDataModel> OnGetSortCommonViewHashtableAddCommonInfo()
        {
            LambdaParameter<CommonDataModel> filter = new LambdaParameter<CommonDataModel>();
            int index = m_common_vm.Sort.Index;

            // 選択されているフィルターの列を取得
            CommonPropertyFilterType type = (CommonPropertyFilterType)index;

            string attribute = Text_df.str255();

            if (type >= CommonPropertyFilterType.SystemNoText && type <= CommonPropertyFilterType.Span)
            {
                attribute = type.ToString();
            }
            else
            {
                ProjectConfig config = ProjectConfig.Current;

                int col = index - m_titlesize;
                if (config.HasProjectCode && col < 0)
                {
                    return filter.SetProperty(Text_df.strProjectCodeText());
                }
                else
                {
                    return filter.SetProperty(Text_df.strAttributesProperty(), (int)dgv_common.Columns[index].Tag, Text_df.strValue());
                }
            }

            return filter.SetProperty(attribute);
        }

        /// <summary>
        /// Turns the filtered query into m_common_list in the stored sort order and binds the grid
        /// to it. From here on, row indexes in drag and selection handlers point into this new
        /// list.
        /// </summary>
        private void RefreshCommonView(IQueryable<CommonDataModel> queryable)
        {
            switch (m_common_vm.Sort.Current)
            {
                case PropertySortType.None:
                    m_common_list = queryable.ToList();
                    break;

                case PropertySortType.Asc:
                    m_common_list = m_common_vm.Query.OrderBy(queryable, OnGetSortCommonViewHashtableAddCommonInfo()).ToList();
                    break;

                case PropertySortType.Desc:
                    m_common_list = m_common_vm.Query.OrderByDescending(queryable, OnGetSortCommonViewHashtableAddCommonInfo()).ToList();
                    break;
            }

            dgv_common.DataSource = new BindingList<CommonDataModel>(m_common_list);
        }

        /// <summary>
        /// Calculation filters use the enum name of the selected column, or Name when no column is
        /// selected. The calculation grid has six columns, so every index has a member.
        /// </summary>
        private LambdaParameter<CalcItem> OnGetCalculateViewHashtableAddSeiyoInfo()
        {
            LambdaParameter<CalcItem> filter = new LambdaParameter<CalcItem>();//文字列チェックの時
            int index = m_calculate_vm.Filter.Index;
            CalcPropertyFilterType type;
            if (m_calculate_vm.Filter.IsSelected)
            {
                // 選択されているフィルターの列を取得
                type = (CalcPropertyFilterType)index;
            }
            else
            {
                type = CalcPropertyFilterType.Name;
            }

            return filter.SetProperty(type.ToString());
        }

        /// <summary>
        /// The sort counterpart: the column index cast to the enum gives the property name.
        /// </summary>
        private LambdaParameter<CalcItem> OnGetSortCalculateViewHashtableAddSeiyoInfo()
        {
            LambdaParameter<CalcItem> filter = new LambdaParameter<CalcItem>();
            int index = m_calculate_vm.Sort.Index;

            // 選択されているフィルターの列を取得
            CalcPropertyFilterType type = (CalcPropertyFilterType)index;

            return filter.SetProperty(type.ToString());
        }

        /// <summary>
        /// After this, m_calculator_list is a new list of the same CalcItem objects. Grid edits
        /// still change the items that CalcConfig.Methods holds.
        /// </summary>
        private void RefreshCalculateView(IQueryable<CalcItem> queryable)
        {
            switch (m_calculate_vm.Sort.Current)
            {
                case PropertySortType.None:
                    m_calculator_list = queryable.ToList();
                    break;

                case PropertySortType.Asc:
                    m_calculator_list = m_calculate_vm.Query.OrderBy(queryable, OnGetSortCalculateViewHashtableAddSeiyoInfo()).ToList();
                    break;

                case PropertySortType.Desc:
                    m_calculator_list = m_calculate_vm.Query.OrderByDescending(queryable, OnGetSortCalculateViewHashtableAddSeiyoInfo()).ToList();
                    break;
            }

            dgv_calculator.DataSource = new BindingList<CalcItem>(m_calculator_list);
        }

        /// <summary>
        /// Pickup filters default to Name, use the selected column when one is set, and switch to
        /// SystemName when system search is checked.
        /// </summary>
        private LambdaParameter<PickupDataModel> OnGetPickupViewHashtableAddPickupInfo()
        {
            LambdaParameter<PickupDataModel> filter = new LambdaParameter<PickupDataModel>();
            int index = m_pickup_vm.Filter.Index;
            PiciupPropertyFilterType type;
            if (m_pickup_vm.Filter.IsSelected)
            {
                // 選択されているフィルターの列を取得
                type = (PiciupPropertyFilterType)index;
            }
            else
            {
                type = PiciupPropertyFilterType.Name;
            }

            if (m_pickup_vm.Filter.IsSystemSearch)
            {
                type = PiciupPropertyFilterType.SystemName;
            }

            return filter.SetProperty(type.ToString());
        }

        /// <summary>
        /// The sort counterpart for the pickup grid, taking the sort column index as the enum
        /// value.
        /// </summary>
        private LambdaParameter<PickupDataModel> OnGetSortPickupViewHashtableAddPickupInfo()
        {
            LambdaParameter<PickupDataModel> filter = new LambdaParameter<PickupDataModel>();
            int index = m_pickup_vm.Sort.Index;
            // 選択されているフィルターの列を取得
            PiciupPropertyFilterType type = (PiciupPropertyFilterType)index;

            return filter.SetProperty(type.ToString());
        }

        /// <summary>
        /// Updates the Up and Down buttons after each rebind, because a query or sort changes
        /// whether display positions match m_pickup.
        /// </summary>
        private void RefreshPickupView(IQueryable<PickupDataModel> queryable)
        {
            switch (m_pickup_vm.Sort.Current)
            {
                case PropertySortType.None:
                    m_pickup_list = queryable.ToList();
                    break;

                case PropertySortType.Asc:
                    m_pickup_list = m_pickup_vm.Query.OrderBy(queryable, OnGetSortPickupViewHashtableAddPickupInfo()).ToList();
                    break;

                case PropertySortType.Desc:
                    m_pickup_list = m_pickup_vm.Query.OrderByDescending(queryable, OnGetSortPickupViewHashtableAddPickupInfo()).ToList();
                    break;
            }

            dgv_pickup.DataSource = new BindingList<PickupDataModel>(m_pickup_list);

            Pickup();
        }

        /// <summary>
        /// Up and Down stay enabled only with an empty query and no sort. The move handlers index
        /// m_pickup with display positions, which is correct only then.
        /// </summary>
        private void Pickup()
        {
            bool isOn = string.IsNullOrEmpty(m_pickup_query.Text.Trim());
            isOn &= (m_pickup_vm.Sort.Current == PropertySortType.None);

            btnPickupUp.Enabled = isOn;
            btnPickupDown.Enabled = isOn;
        }
        #endregion

        /// <summary>
        /// Click handler for the formula-box menu items. It inserts the clicked item's ToString(),
        /// which for a ToolStripItem is its Text, at the caret. For example, "A+B" with caret 2 and
        /// item "X" becomes "A+XB" with the caret left at 2.
        /// </summary>
        private void MoveUpCommonGrid(object sender, EventArgs e)
        {
            if (GetSelectingRow(dgv_calculator) == -1) return;

            // Only the formula column accepts inserted text.
            if (dgv_calculator.CurrentCell.ColumnIndex != 1) return;

            //書き込み可能セルならSelectionStartをいじる
            try
            {
                // If the cell is not being edited, EditingControl is null. The exception that
                // follows is caught below and shown as a warning.
                int curindex_System = ((TextBox)dgv_calculator.EditingControl).SelectionStart;
                string buff_name = ((TextBox)dgv_calculator.EditingControl).Text;
                string select_txtname = buff_name.Insert(curindex_System, sender.ToString());
                ((TextBox)dgv_calculator.EditingControl).Text = select_txtname;
                ((TextBox)dgv_calculator.EditingControl).SelectionStart = curindex_System;
            }
            catch (Exception ex)
            {
                Helper.ShowMessageWarning(ex.Message);
                return;
            }
        }

        //AddCommonGridContext
        private void AllCheckCommonNameContext(object sender, EventArgs e)
        {
            // A checked item sets IsIgnoreCase to false and an unchecked one sets it to true. The
            // Match and pickup handlers below follow the same inverse mapping.
            m_common_vm.Query.IsIgnoreCase = !miCommonCase.Checked;
        }

        private void AllCheckCommonMatchContext(object sender, EventArgs e)
        {
            m_common_vm.Query.IsIgnoreMatch = !miCommonMatch.Checked;
        }

        private void AllCheckCommonSystemContext(object sender, EventArgs e)
        {
            m_common_vm.Filter.IsSystemSearch = miCommonSystemSearch.Checked;
        }

        private void MiCommonAscCheckOnClick(object sender, EventArgs e)
        {
            // CheckOnClick has already flipped Checked before Click fires. Checking Asc selects
            // ascending, unchecking it clears the sort, and Desc is unchecked by hand to keep the
            // two exclusive.
            m_common_vm.Sort.Current = commonAsc.Checked ? PropertySortType.Asc : PropertySortType.None;
            commonDesc.Checked = false;
        }

        private void MiCommonDescCheckOnClick(object sender, EventArgs e)
        {
            // The descending counterpart, which unchecks the ascending item.
            m_common_vm.Sort.Current = commonDesc.Checked ? PropertySortType.Desc : PropertySortType.None;
            commonAsc.Checked = false;
        }

        private void miCaculatorNameIgnoreCaseChecked(object sender, EventArgs e)
        {
            m_calculate_vm.Query.IsIgnoreCase = !miPhraseCase.Checked;
        }

        private void miCaculatorNameIgnoreMatchChecked(object sender, EventArgs e)
        {
            m_calculate_vm.Query.IsIgnoreMatch = !miPhraseMatch.Checked;
        }

        private void miPhraseAsc_Click(object sender, EventArgs e)
        {
            // Same exclusive Asc and Desc handling for the calculation grid's sort.
            m_calculate_vm.Sort.Current = miPhraseAsc.Checked ? PropertySortType.Asc : PropertySortType.None;
            miPhraseDesc.Checked = false;
        }

        private void miPhraseDesc_Click(object sender, EventArgs e)
        {
            // The descending counterpart for the calculation grid.
            m_calculate_vm.Sort.Current = miPhraseDesc.Checked ? PropertySortType.Desc : PropertySortType.None;
            miPhraseAsc.Checked = false;
        }

        private void miPickupPropertyCase_Click(object sender, EventArgs e)
        {
            m_pickup_vm.Query.IsIgnoreCase = !miPickupPropertyCase.Checked;
        }

        private void miPicupPropertyMatch_Click(object sender, EventArgs e)
        {
            m_pickup_vm.Query.IsIgnoreMatch = !miPicupPropertyMatch.Checked;
        }

        private void miPickupPropertySystemName_Click(object sender, EventArgs e)
        {
            m_pickup_vm.Filter.IsSystemSearch = miPickupPropertySystemName.Checked;
        }

        private void miPickupPropertyAcs_Click(object sender, EventArgs e)
        {
            // Wired to miPickupPropertyClear, the ascending item. Its Checked state selects Asc or
            // None and clears the descending item.
            m_pickup_vm.Sort.Current = miPickupPropertyClear.Checked ? PropertySortType.Asc : PropertySortType.None;
            miPickupPropertyAcs.Checked = false;
        }

        private void miPickupPropertyClear_Click(object sender, EventArgs e)
        {
            // Wired to miPickupPropertyAcs, the descending item. Its Checked state selects Desc or
            // None and clears the ascending item.
            m_pickup_vm.Sort.Current = miPickupPropertyAcs.Checked ? PropertySortType.Desc : PropertySortType.None;
            miPickupPropertyClear.Checked = false;
        }

        private void m_common_query_TextChanged(object sender, EventArgs e)
        {
            // Each keystroke re-runs the filter and sort. The same holds for the calculation and
            // pickup query boxes below.
            RefreshCommon();
        }

        private void m_calculate_query_TextChanged(object sender, EventArgs e)
        {
            RefreshCalculate();
        }

        private void m_pickup_query_TextChanged(object sender, EventArgs e)
        {
            RefreshPickup();
        }

        /// <summary>
        /// Validates the pickup rows, which rewrites Items, then saves through
        /// SaveCalcPickupProperty under a default name built from Text_df.strCalcCreate().
        /// </summary>
        private void excFuncCalcPropertyEdit_Click(object sender, EventArgs e)
        {
            if (VerifySettingPickupConfig() < 0) return;

            SaveFileDialog dlg = new SaveFileDialog();
            dlg.InitialDirectory = LORMEVEL.ProjectConfig.NameDir;
            dlg.FileName = string.Format(Text_df.strCalcDefinitionFileName(), Text_df.strCalcCreate());
            dlg.Filter = Text_df.strCalcDefinitionFilter();

            if (dlg.ShowDialog() == DialogResult.Cancel) return;

            //演算式情報
            string fileName = dlg.FileName;
            m_pickup_config.SaveCalcPickupProperty(fileName);
        }
        #region 演算・抽出ロジック設定
        /// <summary>
        /// 演算抽出情報の整合性を確認する。
        /// </summary>
        /// <returns></returns>
        private int VerifySettingPickupConfig()
        {
            // Returns -1 after showing a message for the first problem found, or 0 on success.
            // Only on success is m_pickup_config.Items rebuilt from m_pickup, in master order and
            // not display order.
            LORMEVEL.ProjectConfig config = LORMEVEL.ProjectConfig.Current;

            int validation_errors = 0;

            for (int i = 0; i < m_pickup.Count; i++)
            {
                PickupDataModel pick = m_pickup[i];

                int systemNo = pick.SystemNo;

                // Code is a 1-based method position, so with 3 methods a calculation row with Code
                // 4 fails here.
                if (systemNo == LORMEVEL.Const.CalcSystemNo && m_calculators.Count < pick.Code)
                {
                    Helper.ShowMessageError(string.Format(Text_df.strCalculatedDataMessageWithSetting(), pick.SystemName, pick.CodeText));
                    return -1;
                }

                if (systemNo == LORMEVEL.Const.CalcSystemNo)
                {
                    // A calculation row fails if its method has no name.
                    if (string.IsNullOrEmpty(m_calculators[pick.Code - 1].Name))
                    {
                        Helper.ShowMessageError(string.Format(Text_df.strCalculateDataMessageWithSetting(), pick.SystemName, pick.CodeText));
                        return -1;
                    }
                }
                else
                {
                    // SystemNo and Code are 1-based: SystemNo 2 and Code 5 read
                    // Systems[1].Conversion.Items[4]. The point fails when its trimmed name equals
                    // the Text_df.str255() value.
                    if (config.Systems[pick.SystemNo - 1].Conversion.Items[pick.Code - 1].Name.Trim() == Text_df.str255())
                    {
                        Helper.ShowMessageError(string.Format(Text_df.strCommonDataMessageWithSetting(), pick.SystemName, pick.CodeText));
                        return -1;
                    }
                }

                //サンプリング間隔が抽出時間以下
                int dataSec = m_global.Get_TimeSpanSec(pick.DataSpan);
                // The data interval may not be longer than the pickup interval. Data every 60 s
                // with a 10 s pickup fails, and equal values pass.
                int pickSec = m_global.Get_TimeSpanSec(pick.PickupSpanText);

                if (dataSec > pickSec)
                {
                    Helper.ShowMessageError(string.Format(Text_df.strMessageCalcPickupSpan(), pick.SystemName, pick.Name));

                    return -1;
                }
            }
            #region 抽出対象が未確定
            //抽出グリッド列の集計
            validation_errors = 0;
            // Despite its name, validation_errors counts checked flags across all rows. Zero means
            // nothing is selected for output.
            foreach (PickupDataModel pickup in m_pickup)
            {
                if (pickup.IsPickup) validation_errors++;
                if (pickup.IsAverage) validation_errors++;
                if (pickup.IsSum) validation_errors++;
                if (pickup.IsCenter) validation_errors++;
                if (pickup.IsMax) validation_errors++;
                if (pickup.IsMin) validation_errors++;
                if (pickup.IsDiff) validation_errors++;
            }

            if (validation_errors == 0)
            {
                Helper.ShowMessageError(Text_df.strMessageNoPickupItemChecked());
                dgv_pickup.ClearSelection();
                return -1;
            }
            #endregion

            // Reached only after every check passes, so a failed validation leaves the previously
            // stored items untouched.
            m_pickup_config.Items.Clear();

            foreach (PickupDataModel model in m_pickup)
            {
                global::LORMEVEL.Pickup.PickupItem item = new global::LORMEVEL.Pickup.PickupItem();
                item.SystemNo = model.SystemNo;
                item.Code = model.Code;
                item.OutputSpan = model.DataSpan;
                // The span is stored as its SpanKind text, which InitializePickupGrid turns back
                // into a model with PickupTimeSpanModel.Get.
                item.PickupSpan = model.PickupSpan.SpanKind.ToString();
                item.IsPickup = model.IsPickup;
                item.IsAverage = model.IsAverage;
                item.IsSum = model.IsSum;
                item.IsCenter = model.IsCenter;
                item.IsMax = model.IsMax;
                item.IsMin = model.IsMin;
                item.IsDiff = model.IsDiff;
                m_pickup_config.Items.Add(item);
            }

            return 0;
        }

        #endregion

        /// <summary>
        /// Insert button for common rows. If the pickup grid has a current cell, the selected rows
        /// go before that row; otherwise they are appended.
        /// </summary>
        private void collationAdd_Click(object sender, EventArgs e)
        {
            List<int> listSlectingIndex = GetCommonSelectIndex();
            int cur_rowsIndex = -1;
            if (dgv_pickup.CurrentCell != null)
            {
                cur_rowsIndex = dgv_pickup.CurrentCell.RowIndex;
                // Reversed so the bottom row is inserted first. After each refresh, the row at
                // cur_rowsIndex is the one just inserted, so common rows [2, 5] inserted before X
                // end up as C2, C5, X.
                listSlectingIndex.Reverse();//必ず一番下から処理する
            }

            for (int i = 0; i < listSlectingIndex.Count; i++)
            {
                CommonDataModel common = m_common_list[listSlectingIndex[i]];

                if (cur_rowsIndex == -1)//Insert位置が無いときは最終行に追加
                {
                    AddPickupGrid(common);
                }
                else
                {
                    // Looked up again on each pass, so every insert goes before the row inserted
                    // just before it.
                    PickupDataModel pickup = m_pickup_list[cur_rowsIndex];
                    InsertPickupGrid(pickup, common);
                }
            }
        }

        /// <summary>
        /// Add button for common rows: appends the selected rows in ascending order and refreshes
        /// after each one.
        /// </summary>
        private void cmsCalculatorClickAllAdd_Click(object sender, EventArgs e)
        {
            List<int> indexes = GetCommonSelectIndex();
            if (indexes.Count == 0) return;

            for (int i = 0; i < indexes.Count; i++)
            {
                CommonDataModel pos = m_common_list[indexes[i]];
                AddPickupGrid(pos);
            }
        }

        /// <summary>
        /// Appends every row of the unfiltered m_common list, refreshing the pickup view once per
        /// row.
        /// </summary>
        private void seigenInAdd_Click(object sender, EventArgs e)
        {
            foreach (CommonDataModel pos in m_common)
            {
                AddPickupGrid(pos);
            }
        }

        /// <summary>
        /// Wired to the calculation Insert button. Enabled, named calculations are inserted before
        /// the current pickup row, reversed the same way as collationAdd_Click; without a current
        /// cell they are appended.
        /// </summary>
        private void CalculateAdd_Click(object sender, EventArgs e)
        {
            if (dgv_calculator.Rows.Count == 0) return;

            if (dgv_calculator.CurrentCell.RowIndex == -1) return;
            List<int> indexes = GetCalculateSelectIndex();

            int index = -1;

            if (dgv_pickup.CurrentCell != null)
            {
                index = dgv_pickup.CurrentCell.RowIndex;
                indexes.Reverse();//必ず一番下から処理する
            }

            for (int i = 0; i < indexes.Count; i++)
            {
                CalcItem calc = m_calculator_list[indexes[i]];

                if (calc.IsEnabled && !string.IsNullOrEmpty(calc.Name))
                {
                    if (index == -1)//Insert位置が無いときは最終行に追加
                    {
                        AddPickupGrid(calc);
                    }
                    else
                    {
                        PickupDataModel pm = m_pickup_list[index];
                        InsertPickupGrid(pm, calc);
                    }
                }
            }
        }

        /// <summary>
        /// Wired to the calculation Add button. It appends each selected calculation that is
        /// enabled and has a name.
        /// </summary>
        private void CalculateInsert_Click(object sender, EventArgs e)
        {
            if (dgv_calculator.Rows.Count == 0) return;

            if (dgv_calculator.CurrentCell.RowIndex == -1) return;
            List<int> indexes = GetCalculateSelectIndex();

            for (int i = 0; i < indexes.Count; i++)
            {
                CalcItem calc = m_calculator_list[indexes[i]];

                if (calc.IsEnabled && !string.IsNullOrEmpty(calc.Name))
                {
                    AddPickupGrid(calc);
                }
            }
        }

        #region 削除
        /// <summary>
        /// 演算グリッドの選択セルの値をクリアする
        /// </summary>
        private void remainderRemove_Click(object sender, EventArgs e)
        {
            // Clears the selected cells of the visible calculation rows. Code and Span are never
            // cleared. Clearing a method or a name first offers to delete the pickup rows that use
            // that calculation.
            DataGridView grid = dgv_calculator;

            foreach (DataGridViewRow colum in grid.Rows)
            {
                foreach (DataGridViewCell cell in colum.Cells)
                {
                    if (!cell.Selected) continue;

                    switch ((CalcPropertyFilterType)cell.ColumnIndex)
                    {
                        case CalcPropertyFilterType.CodeText:
                            continue;
                        case CalcPropertyFilterType.Span:
                            continue;
                        case CalcPropertyFilterType.MethodText:
                            // Answering No returns at once. Cells already cleared in this pass
                            // stay cleared, and the grid is not invalidated.
                            if (CheckSeiyoIsDuplicatedPickup(m_calculator_list[colum.Index]))
                            {
                                // The message shows the CalcItem object itself, formatted through
                                // its ToString().
                                string msgMethod = string.Format(Text_df.strMessageDeleteWarning(), m_calculator_list[colum.Index]);

                                if (Helper.ShowMessageQuestion(msgMethod) == DialogResult.No) return;
                                DeletePickupGrid(m_calculator_list[colum.Index]);
                            }
                            m_calculator_list[colum.Index].ClearMethod();
                            continue;
                        case CalcPropertyFilterType.Name:
                            if (CheckSeiyoIsDuplicatedPickup(m_calculator_list[colum.Index]))
                            {
                                string msgName = string.Format(Text_df.strMessageDeleteWarning(), m_calculator_list[colum.Index]);

                                if (Helper.ShowMessageQuestion(msgName) == DialogResult.No) return;
                                DeletePickupGrid(m_calculator_list[colum.Index]);
                            }
                            m_calculator_list[colum.Index].Name = string.Empty;
                            continue;
                        case CalcPropertyFilterType.Kind:
                            m_calculator_list[colum.Index].Kind = string.Empty;
                            continue;
                        case CalcPropertyFilterType.Unit:
                            m_calculator_list[colum.Index].Unit = string.Empty;
                            continue;
                        default:
                            continue;
                    }
                }
            }
            // Repaints, because values changed directly on the items may not notify the grid.
            grid.Invalidate();
        }

        /// <summary>
        /// 演算値を抽出リストが使用しているか
        /// </summary>
        /// <param name="seiyo"></param>
        /// <returns></returns>
        private bool CheckSeiyoIsDuplicatedPickup(CalcItem seiyo)
        {
            // True when any row in the full pickup list, filtered or not, has this code with the
            // literal 999 as its system number.
            return m_pickup.Exists(q => q.Code == seiyo.Code && q.SystemNo == 999);
        }
        #endregion
    }
}
