/*
 * Shows every conversion item of every system in the current project in one grid, where the unit,
 * kind, delete kind and max columns can be edited unless the form is opened read-only. The
 * constructor builds the grid columns from ProjectConfig, the load handler fills the shared items
 * list, and the query view model is pointed at that same list. Typing in the find box, choosing a
 * header column and using the context menu only change state in the query view model; its
 * StateChanged callback reruns Query, which filters, sorts and rebinds the grid. OK runs Validate
 * before closing, and the save button writes the project's items to CSV.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Linq;
using System.Collections.Generic;
using System.Drawing;
using Arch;
using Arch.IO;
using LORMEVEL.Conversion;
using LORMEVEL.Enums;
using LORMEVEL.ViewModels;
using LORMEVEL.Lambda;

namespace LORMEVEL
{
	public partial class FormProperty : Form
	{
		/// <summary>
		/// Each value equals the index of a fixed grid column, and GetParameters and
		/// GetOrderByParameters use each member name as a ConversionItem property name, so members
		/// must keep matching both the column order in GetColumns and those property names.
		/// </summary>
		public enum PropertyFilterType
		{
			SystemName = 0,
			CodeText = 1,
			Name = 2,
			Unit = 3,
			Kind = 4,
			LastDate = 5,
			DeleteKind = 6,
			Max = 7,
		}

		/// <summary>
		/// Index of the first attribute column, after the eight fixed columns; OnCellFormatting,
		/// GetParameters and GetOrderByParameters use the literal 8 for the same boundary.
		/// </summary>
		const int AttributeStartColumn = 8;

		protected override CreateParams CreateParams
		{
			get
			{
				CreateParams cp = base.CreateParams;
				cp.ClassStyle = cp.ClassStyle | 0x200;
				return cp;
			}
		}

		readonly SystemLog log = SystemLog.Instance;
		readonly Global g = Global.Instance;
		/// <summary>
		/// All items loaded from the project; the grid, the query source and Validate all work on
		/// the same ConversionItem objects, so grid edits are written straight into them.
		/// </summary>
		List<ConversionItem> items = new List<ConversionItem>();
		/// <summary>
		/// Holds the filter column, sort column and sort direction, and the case and match flags;
		/// Query reads all of them.
		/// </summary>
		PropertyViewModel<ConversionItem> query = new PropertyViewModel<ConversionItem>();
		bool _readonly;

		public FormProperty(bool is_readonly)
		{
			InitializeComponent();

			// Runs before the columns are built, because GetColumns makes one column for each
			// entry in config.Attributes.
			ProjectConfig.Current.UpdateAttributes();

			// GetColumns reads _readonly, so it is set before the columns are built.
			_readonly = is_readonly;

			// Clears the columns the designer added and replaces them with the data-bound columns
			// from GetColumns.
			DataGridView_ViewInitSettings(this.dataGridView);

			// The name is lowercased before the comparison, so it only matches when
			// Const.PathStanby is itself lowercase.
			if (Helper.GetFileName(Application.ExecutablePath).ToLower() == Const.PathStanby)
			{
				this.buttonSave.Visible = false;
			}
			//---------------------
			// クエリの準備
			//---------------------
			query.Sort.Count = this.dataGridView.ColumnCount;
			// Set after the columns exist, so the sort state has one slot per grid column,
			// including every attribute column; OnCellFormatting indexes Sort.Types with the
			// column index.
			query.StateChanged = Value_StateChanged;
		}

		void OnLoadFormProperty(object sender, EventArgs e)
		{
			DataInitialize();
			//---------------
			// 入力不可
			//---------------
			if (_readonly || dataGridView.Rows.Count == 0)
			{
				this.buttonOK.Enabled = false;
				return;
			}

			this.buttonOK.Enabled = true;
		}

		void DataGridView_ViewInitSettings(DataGridView targetDataGridView)
		{
			targetDataGridView.AutoGenerateColumns = false;
			targetDataGridView.EnableHeadersVisualStyles = false;
			// An empty handler swallows binding errors, for example a Kind value that is not a
			// DataKind name in the combo column.
			targetDataGridView.DataError += (a, s) => { };
			Helper.DoubleBufferControl(targetDataGridView);
			this.dataGridView.Columns.Clear();
			this.dataGridView.Columns.AddRange(GetColumns());
		}

		/// <summary>
		/// The first eight columns follow the order of PropertyFilterType; system name, code, item
		/// name and last date are always read-only.
		/// </summary>
		DataGridViewColumn[] GetColumns()
		{
			List<DataGridViewColumn> list = new List<DataGridViewColumn>();
			DataGridViewColumn column = null;

			column = new DataGridViewTextBoxColumn();
			column.HeaderText = Arch.Language.TextSource.Instance[LORMEVEL.LanguageTextName.SystemName];
			column.DataPropertyName = TagName.PropertySystemName;
			column.ReadOnly = true;
			column.Width = 150;
			list.Add(column);

			column = new DataGridViewTextBoxColumn();
			column.HeaderText = Arch.Language.TextSource.Instance[LORMEVEL.LanguageTextName.Code];
			column.DataPropertyName = TagName.PropertyItemCode;
			column.ReadOnly = true;
			column.Width = 55;
			column.CellTemplate.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
			list.Add(column);

			column = new DataGridViewTextBoxColumn();
			column.HeaderText = Arch.Language.TextSource.Instance[LORMEVEL.LanguageTextName.ItemName];
			column.DataPropertyName = TagName.PropertyItemName;
			column.ReadOnly = true;
			column.Width = 190;
			list.Add(column);

			column = new DataGridViewTextBoxColumn();
			column.HeaderText = Arch.Language.TextSource.Instance[LORMEVEL.LanguageTextName.Unit];
			column.DataPropertyName = TagName.PropertyUnit;
			column.ReadOnly = _readonly;
			column.Width = 65;
			((DataGridViewTextBoxColumn)column).MaxInputLength = 8;
			list.Add(column);

			column = new DataGridViewComboBoxColumn();
			((DataGridViewComboBoxColumn)column).DataSource = Enum.GetNames(typeof(DataKind));
			column.HeaderText = Arch.Language.TextSource.Instance[LORMEVEL.LanguageTextName.DataKind];
			column.DataPropertyName = TagName.PropertyKind;
			column.ReadOnly = _readonly;
			column.Width = 100;
			list.Add(column);

			column = new DataGridViewTextBoxColumn();
			column.HeaderText = Arch.Language.TextSource.Instance[LORMEVEL.LanguageTextName.LastDate];
			column.DataPropertyName = TagName.PropertyLastDate;
			column.ReadOnly = true;
			column.Width = 80;
			list.Add(column);

			column = new DataGridViewComboBoxColumn();
			((DataGridViewComboBoxColumn)column).DataSource = Enum.GetNames(typeof(DeleteKind));
			column.HeaderText = Arch.Language.TextSource.Instance[LORMEVEL.LanguageTextName.Erease];
			column.DataPropertyName = TagName.PropertyDeleteKind;
			column.ReadOnly = _readonly ;
			column.Width = 60;
			list.Add(column);

			column = new DataGridViewTextBoxColumn();
			column.HeaderText = Arch.Language.TextSource.Instance[LORMEVEL.LanguageTextName.Max];
			column.DataPropertyName = TagName.PropertyMaxValueForRange;
			column.ReadOnly = _readonly;
			column.Width = 55;
			((DataGridViewTextBoxColumn)column).MaxInputLength = 8;
			column.CellTemplate.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
			list.Add(column);

			ProjectConfig config = ProjectConfig.Current;
			// 属性列を追加
			for (int col = 0; col < config.Attributes.Count; col++)
			{
				column = new DataGridViewTextBoxColumn();
				column.HeaderText = config.Attributes[col].Name;
				// Every attribute column binds to the same collection property; Tag keeps the
				// attribute index, and OnCellFormatting picks the value by header text.
				column.DataPropertyName = TagName.PropertyAttributes;
				column.ReadOnly = true;
				column.Width = 65;
				column.Tag = col;
				list.Add(column);
			}
			foreach (DataGridViewColumn col in list)
			{
				col.SortMode = DataGridViewColumnSortMode.NotSortable;
			}
			return list.ToArray();
		}

		/// <summary>
		/// Appends to items without clearing it, so each call adds every item again.
		/// </summary>
		void DataInitialize()
		{
			foreach (SystemConfig system in ProjectConfig.Current.Systems)
			{
				foreach (ConversionItem item in system.Conversion.Items)
				{
					items.Add(item);
				}
			}
			this.query.Query.Source = this.items;
			this.dataGridView.DataSource = new BindingList<ConversionItem>(items);
		}
		/// <summary>
		/// 最大値の妥当性チェック
		/// 登録対象となるリスト中のアイテムのみを調査
		/// </summary>
		/// <returns></returns>
		bool Validate()
		{
			const int colMax = 7;
			//--------------
			// 入力値チェック
			//--------------
			for (int i = 0; i < this.items.Count; i++)
			{
				// Checks every loaded item, not only the rows the current filter shows.
				ConversionItem item = this.items[i];
				// メーター値以外なら
				if (item.Kind != DataKind.メーター値.ToString())
				{
					continue;
				}
				// 入力値チェック
				if (item.Max == null ||
					item.Max.Trim() == Const.Empty)
				{
					continue;
				}
				int max = 0;
				if (int.TryParse(item.Max, out max) == false)
				{
					int row = FindGridRow(item);
					// The failing item is hidden by the current filter, so the grid is rebound to
					// the full list to give it a row to select; the find text is left as it was.
					if (row < 0)
					{
						this.dataGridView.DataSource = new BindingList<ConversionItem>(this.items);
						row = FindGridRow(item);
					}
					// The message starts with the row's system name, code and item name from
					// columns 0 to 2.
					Helper.ShowMessageError(this.dataGridView[0, row].Value + TagName.Space + this.dataGridView[1, row].Value + TagName.Space + this.dataGridView[2, row].Value + TagName.Message014);
					// colMax is the max column (PropertyFilterType.Max), so the cursor lands on
					// the bad value.
					this.dataGridView.CurrentCell = this.dataGridView[colMax, row];
					this.dataGridView.CurrentCell.Selected = true;
					this.dataGridView.Focus();
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Matches by reference on the bound item and returns -1 when the item is not currently
		/// displayed.
		/// </summary>
		int FindGridRow(ConversionItem item)
		{
			foreach (DataGridViewRow r in this.dataGridView.Rows)
			{
				if (r.DataBoundItem == item)
				{
					return r.Index;
				}
			}
			return -1;
		}

		void OnOKButtonClick(object sender, EventArgs e)
		{
			if (this.Validate() == false)
			{
				return;
			}
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		void OnCancelButtonClick(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}

		void OnCellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
		{
			// For attribute columns the bound value is the whole attribute collection; it is
			// replaced by the value of the attribute whose name is the column header, or by empty
			// text when the collection or that attribute is missing.
			if (e.RowIndex >= 0 && e.ColumnIndex >= 8) // 属性列が来たら
			{
				var col = this.dataGridView.Columns[e.ColumnIndex];
				if (col.Tag == null)
				{
					e.FormattingApplied = true;
					return;
				}
				int tag = (int)col.Tag;
				ConversionAttributeCollection vals = e.Value as ConversionAttributeCollection;
				if (vals == null)
				{
					e.Value = Const.Empty;
					e.FormattingApplied = true;
					return;
				}
				var att = vals[col.HeaderText];
				if (att == null)
				{
					e.Value = Const.Empty;
					e.FormattingApplied = true;
					return;
				}
				e.Value = att.Value;
				e.FormattingApplied = true;
			}
			//-------------
			// ﾃﾞｰﾀグリッドの状態表示
			//-------------
			PropertySortType type = query.Sort.Types[e.ColumnIndex];
			// The column chosen for sorting gets a background colour according to its direction.
			switch (type)
			{
				case PropertySortType.Asc:
					e.CellStyle.BackColor = Const.AscBackColor;
					break;
				case PropertySortType.Desc:
					e.CellStyle.BackColor = Const.DescBackColor;
					break;
				case PropertySortType.None:
				default:
					break;
			}
			// Row colouring is skipped in read-only mode.
			if (_readonly || e.RowIndex < 0) // チェック参照モードの場合は無視
			{
				return;
			}
			int row = e.RowIndex;

			// 行に色をつけて判別付けする
			ConversionItem item = dataGridView.Rows[row].DataBoundItem as ConversionItem;
			if (item == null)
			{
				return;
			}

			// Gray is assigned after pink, so an item that is both new and unnamed shows gray;
			// these colours match the legend labels below the grid.
			if (item.IsNewCreated)
			{
				dataGridView.Rows[row].DefaultCellStyle.BackColor = Color.Pink;
			}
			// 名称が見つからない場合に適用
			if (!item.IsNameFound)
			{
				dataGridView.Rows[row].DefaultCellStyle.BackColor = Color.Gray;
			}
			// 単位または種類が置換された場合に適用
			if (item.IsUnitReplaced || item.IsKindReplaced)
			{
				// Only column 2, the item name, is marked when the unit or kind was replaced.
				this.dataGridView[2, row].Style.BackColor = Color.LightYellow;
			}
		}

		/// <summary>
		/// 編集を開始するとき発生するイベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void dataGridView_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
		{
			if (e.Control is DataGridViewTextBoxEditingControl)
			{
				DataGridView dgv = (DataGridView)sender;
				DataGridViewTextBoxEditingControl tb = (DataGridViewTextBoxEditingControl)e.Control;
				// The editing text box is reused across cells, so the handler is removed first;
				// this keeps handlers from stacking and leaves other columns unrestricted.
				tb.KeyPress -= new KeyPressEventHandler(dataGridViewTextBox_KeyPress);
				// 最大値の列のとき数字のみ入力可能にする
				if (dgv.CurrentCell.OwningColumn.HeaderText == Arch.Language.TextSource.Instance[LORMEVEL.LanguageTextName.Max])
				{
					tb.KeyPress += new KeyPressEventHandler(dataGridViewTextBox_KeyPress);
				}
			}
		}
		void dataGridView_MouseDown(object sender, MouseEventArgs e)
		{
			DataGridView grid = sender as DataGridView;
			DataGridView.HitTestInfo info = grid.HitTest(e.X, e.Y);
			int column = info.ColumnIndex;
			// Clamped to 0, so a right-click on a header selects row 0 of that column.
			int row = Math.Max(0, info.RowIndex);
			//---------
			// 右クリック
			//---------
			if (e.Button == MouseButtons.Right)
			{
				// Right-clicking picks the sort column; the asc and desc items are then checked to
				// match that column's current direction.
				query.Sort.Index = column; // ソート列の更新
				// ソートのラジオボタンのチェック
				switch (query.Sort.Current)
				{
					case PropertySortType.None:
						this.menuAscSort.Checked = false;
						this.menuDescSort.Checked = false;
						break;
					case PropertySortType.Asc:
						this.menuAscSort.Checked = true;
						this.menuDescSort.Checked = false;
						break;
					case PropertySortType.Desc:
						this.menuAscSort.Checked = false;
						this.menuDescSort.Checked = true;
						break;
					default:
						break;
				}
				// 選択中の行、セルを表示前に解除
				grid.ClearSelection();

				// クリックされたセルを選択
				if (grid.RowCount > 0 && column >= 0)
				{
					grid.CurrentCell = grid.Rows[row].Cells[column];
				}
			}
			//---------
			// 左クリック
			//---------
			else if (info.Type == DataGridViewHitTestType.ColumnHeader)
			{
				// 初期化
				foreach (DataGridViewColumn c in grid.Columns)
				{
					c.HeaderCell.Style.BackColor = SystemColors.Control;
					c.HeaderCell.Style.ForeColor = SystemColors.WindowText;
				}
				// Clicking a new header selects it as the filter column; clicking the same header
				// again toggles selection, and a deselected filter falls back to the Name column
				// in GetParameters.
				if (query.Filter.Index != column)
				{
					query.Filter.IsSelected = true;
					grid.Columns[column].HeaderCell.Style.BackColor = Const.SelectionBackColor;
					grid.Columns[column].HeaderCell.Style.ForeColor = Const.SelectionForeColor;
				}
				else
				{
					query.Filter.Toggle();
					if (query.Filter.IsSelected)
					{
						grid.Columns[column].HeaderCell.Style.BackColor = Const.SelectionBackColor;
						grid.Columns[column].HeaderCell.Style.ForeColor = Const.SelectionForeColor;
					}
				}
				query.Filter.Index = column; // 選択列の更新
			}
		}

		/// <summary>
		/// Allows only backspace and the digits 0 to 9; any other key is marked handled and is not
		/// entered.
		/// </summary>
		void dataGridViewTextBox_KeyPress(object sender, KeyPressEventArgs e)
		{
			switch (e.KeyChar)
			{
				case '\b':
				case '0':
				case '1':
				case '2':
				case '3':
				case '4':
				case '5':
				case '6':
				case '7':
				case '8':
				case '9':
					break;
				default:
					e.Handled = true;
					break;
			}
		}

		void OnSaveButtonClick(object sender, EventArgs e)
		{
			SaveFileDialog dlg = new SaveFileDialog();
			//-----------------
			// ダイアログの設定
			//-----------------
			dlg.InitialDirectory = ProjectConfig.NameDir;
			dlg.FileName = Const.Empty;
			dlg.Filter = Arch.Language.TextSource.Instance[LORMEVEL.LanguageTextName.CsvFilterList];
			//-----------------
			// ダイアログ表示
			//-----------------
			if (dlg.ShowDialog() == DialogResult.Cancel)
			{
				return; // いいえが選択された場合は何もしない			
			}
			string file = dlg.FileName; // 選択された保存パス+ファイル名			
			CSVFile csv = new CSVFile{IsJaggedRows = true, IsStrictMode=false};
			ProjectConfig system = ProjectConfig.Current;
			CSVRow row = csv.Rows.Add();
			// The code header uses TagName.ColumnCode directly, while the other header cells use
			// language text.
			row.Add(Arch.Language.TextSource.Instance[LORMEVEL.LanguageTextName.SystemName]
					, TagName.ColumnCode
					, Arch.Language.TextSource.Instance[LORMEVEL.LanguageTextName.ItemName]
					, Arch.Language.TextSource.Instance[LORMEVEL.LanguageTextName.Unit]
					, Arch.Language.TextSource.Instance[LORMEVEL.LanguageTextName.DataKind]
					, Arch.Language.TextSource.Instance[LORMEVEL.LanguageTextName.LastDate]
					, Arch.Language.TextSource.Instance[LORMEVEL.LanguageTextName.Erease]
					, Arch.Language.TextSource.Instance[LORMEVEL.LanguageTextName.Max]);
			// When the project has a project code it is written as its own column right after max;
			// the loop below skips the attribute with that name so it is not written twice.
			if (system.HasProjectCode) // 工事ナンバーが存在するなら
			{
				row.Add(TagName.PropertyProjectCode);
			}
			for (int i = 0; i < system.Attributes.Count; i++)
			{
				if (system.Attributes[i].Name == TagName.PropertyProjectCode) // 工事ナンバーのロジック
				{
					continue;
				}
				row.Add(system.Attributes[i].Name);
			}
			// Rows come from each system's configuration, not from the grid, so the current filter
			// and sort do not affect the file.
			foreach (SystemConfig s in system.Systems)
			{
				s.WriteProperty2(csv);
			}
			csv.Save(file, Const.FileEncode);
		}
		void OnFilterTextBoxChange(object sender, EventArgs e)
		{
			this.Query();
		}

		/// <summary>
		/// Blank text shows the whole source with the current sort. Otherwise the filter text is
		/// parsed into a tree, its postorder tokens (operands before their operators) are applied
		/// to the chosen property, and any parse or query exception is logged and shown while the
		/// grid keeps its previous rows.
		/// </summary>
		void Query()
		{
			try
			{
				string text = this.txtFind.Text.Trim();
				if (string.IsNullOrEmpty(text))
				{
					this.DataInitialize(this.query.Query.AsQueryable());
					return;
				}
				List<string> tokens = FilterParser.Parse(text).GetTraversePostorderTokens();
				var result = this.query.Query.Where(this.GetParameters(), tokens);
				this.DataInitialize(result);
			}
			catch (Exception ex)
			{
				log.Fatal(ex);
				Helper.ShowMessageError(ex.Message);
			}
		}

		/// <summary>
		/// Asc and Desc sort on the column in Sort.Index, and None keeps the filtered order; the
		/// grid is rebound to a new list each time.
		/// </summary>
		void DataInitialize(IQueryable<ConversionItem> items)
		{
			List<ConversionItem> items2 = null;
			switch (this.query.Sort.Current)
			{
				case PropertySortType.None:
					items2 = items.ToList();
					break;
				case PropertySortType.Asc:
					items2 = this.query.Query.OrderBy(items, this.GetOrderByParameters()).ToList();
					break;
				case PropertySortType.Desc:
					items2 = this.query.Query.OrderByDescending(items, this.GetOrderByParameters()).ToList();
					break;
				default:
					break;
			}
			this.dataGridView.DataSource = new BindingList<ConversionItem>(items2);
		}

		/// <summary>
		/// The filter property is the selected header column, or Name when no column is selected;
		/// the system-only menu option overrides both with SystemName.
		/// </summary>
		LambdaParameter<ConversionItem> GetParameters()
		{
			LambdaParameter<ConversionItem> parameter = new LambdaParameter<ConversionItem>();
			int column = this.query.Filter.Index;
			PropertyFilterType type;
			if (this.query.Filter.IsSelected)
			{
				type = (PropertyFilterType)column;
			}
			else
			{
				type = PropertyFilterType.Name;
			}
			if (this.query.Filter.IsSystemSearch)
			{
				type = PropertyFilterType.SystemName;
			}
			string name = Const.Empty;
			switch (type)
			{
				case PropertyFilterType.SystemName:
				case PropertyFilterType.CodeText:
				case PropertyFilterType.Name:
				case PropertyFilterType.Unit:
				case PropertyFilterType.Kind:
				case PropertyFilterType.LastDate:
				case PropertyFilterType.DeleteKind:
				case PropertyFilterType.Max:
					name = type.ToString();
					break;
				default:
					// For attribute columns the index is the attribute position; for example, grid
					// column 10 gives attribute 2, and its display text is compared.
					return parameter.SetProperty(TagName.PropertyDisplayAttributes, column - 8, TagName.PropertyDisplayText);
			}
			return parameter.SetProperty(name);
		}

		LambdaParameter<ConversionItem> GetOrderByParameters()
		{
			LambdaParameter<ConversionItem> parameter = new LambdaParameter<ConversionItem>();
			int column = query.Sort.Index;
			// Uses the same column-to-property mapping as GetParameters, but always takes the
			// right-clicked column.
			PropertyFilterType type = (PropertyFilterType)column;
			string name = Const.Empty;
			switch (type)
			{
				case PropertyFilterType.SystemName:
				case PropertyFilterType.CodeText:
				case PropertyFilterType.Name:
				case PropertyFilterType.Unit:
				case PropertyFilterType.Kind:
				case PropertyFilterType.LastDate:
				case PropertyFilterType.DeleteKind:
				case PropertyFilterType.Max:
					name = type.ToString();
					break;
				default:
					return parameter.SetProperty(TagName.PropertyDisplayAttributes, column - 8, TagName.PropertyDisplayText);
			}
			return parameter.SetProperty(name);
		}

		void OnIgnoreFlagClick(object sender, EventArgs e)
		{
			// With CheckOnClick the menu has already toggled when Click runs, so the flag is set
			// to the opposite of the checked state.
			this.query.Query.IsIgnoreCase = !this.menuIgnoreCase.Checked;
		}

		void OnIgnoreBorderClick(object sender, EventArgs e)
		{
			this.query.Query.IsIgnoreMatch = !this.menuIgnoreMatch.Checked;
		}

		void OnSystemSearchCheck(object sender, EventArgs e)
		{
			this.query.Filter.IsSystemSearch = this.menuSystemSearch.Checked;
		}

		void OnAscSortClick(object sender, EventArgs e)
		{
			// Unchecking returns the sort to None, and the other direction's item is cleared so
			// that at most one is checked.
			this.query.Sort.Current = this.menuAscSort.Checked ? PropertySortType.Asc : PropertySortType.None;
			this.menuDescSort.Checked = false;
		}

		void OnDescSortClick(object sender, EventArgs e)
		{
			this.query.Sort.Current = this.menuDescSort.Checked ? PropertySortType.Desc : PropertySortType.None;
			this.menuAscSort.Checked = false;
		}

		void Value_StateChanged()
		{
			// Runs each time the query view model reports a change in its state, so the grid is
			// rebuilt from the source with the current filter and sort.
			Query();
		}
	}
}
