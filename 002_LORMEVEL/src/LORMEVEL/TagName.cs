/*
 * Gathers string constants for the conversion-property screen: control names, names of the item
 * properties bound to grid columns, and a few message and spacing texts. The property-name
 * constants must stay equal to the names of the properties they bind, because the match is by
 * text.
 */
namespace LORMEVEL
{
	/// <summary>
	/// 変換プロパティ画面のコントロール名・バインドするプロパティ名・文字列
	/// </summary>
	public static class TagName
	{
		public const string ButtonCancel = "buttonCancel";
		public const string ButtonOK = "buttonOK";
		public const string ButtonSave = "buttonSave";
		public const string ColumnAttribute01 = "att01";
		public const string ColumnAttribute02 = "att02";
		public const string ColumnAttribute03 = "att03";
		/// <summary>
		/// Unlike the other column names, this is the Japanese caption, the same text as the code
		/// caption that SystemConfig writes.
		/// </summary>
		public const string ColumnCode = "コード";
		public const string ColumnDeleteKind = "cmbDeleteKind";
		public const string ColumnKind = "cmbKind";
		public const string ColumnLastDate = "dtLastDate";
		public const string ColumnMax = "txtMax";
		public const string ColumnName = "txtName";
		public const string ColumnSystemName = "txtSystemName";
		public const string ColumnUnit = "txtUnit";
		public const string ContextMenu = "contextMenuMouseRight";
		public const string FormProperty = "FormProperty";
		public const string LabelInsert = "labelInsert";
		public const string LabelLegend = "labelLegend";
		public const string LabelLegendInsert = "labelLegendInsert";
		public const string LabelLegendNone = "labelLegendNone";
		public const string LabelNone = "labelNone";
		public const string LabelUpdate = "labelUpdate";
		public const string MenuAscSort = "menuAscSort";
		public const string MenuDescSort = "menuDescSort";
		public const string MenuIgnoreCase = "menuIgnoreCase";
		public const string MenuIgnoreMatch = "menuIgnoreMatch";
		public const string MenuSeparator1 = "toolStripSeparator1";
		public const string MenuSystemSearch = "menuSystemSearch";
		/// <summary>
		/// Starts with a space so that it reads correctly when appended after a name.
		/// </summary>
		public const string Message014 = " の最大値には整数を入力してください。";
		public const string PropertyAttributes = "Attributes";
		public const string PropertyDeleteKind = "DeleteKind";
		public const string PropertyDisplayAttributes = "DisplayAttributes";
		public const string PropertyDisplayText = "Value";
		public const string PropertyItemCode = "CodeText";
		public const string PropertyItemName = "Name";
		public const string PropertyKind = "Kind";
		public const string PropertyLastDate = "LastDate";
		public const string PropertyMaxValueForRange = "Max";
		/// <summary>
		/// Takes Const.ProjectUniqueCodeAttr. SystemConfig.WriteProperty2 compares attribute names
		/// with it to leave the project-code attribute out of the attribute columns.
		/// </summary>
		public const string PropertyProjectCode = Const.ProjectUniqueCodeAttr;
		public const string PropertySystemName = "SystemName";
		public const string PropertyUnit = "Unit";
		public const string Space = " ";
		public const string TextBoxFind = "txtFind";
	}
}
