/*
 * Display strings and binding names for the default unit and data kind screens. Most Column_
 * constants without the _Kr suffix hold the property name a grid column binds to, and the matching
 * _Kr constant holds the Japanese header shown for it. The rest are messages, dialog titles and a
 * file filter.
 */
namespace LORMEVEL
{
	/// <summary>
	/// 既定単位画面の文字列 (Column_* の英字名はバインドするプロパティ名)
	/// </summary>
	internal static class CAP
	{
		public const string Column_ChangeConversionUnit = "変更";
		public const string Column_DataKind = "Kind";
		public const string Column_DataKind_Kr = "データ種類";
		public const string Column_IsAcceptChanges = "IsAcceptChanges";
		public const string Column_MeasureUnit = "MeasureUnit";
		public const string Column_MeasureUnit_Kr = "単位";
		public const string Column_ModelClass = "ModelClass";
		public const string Column_ModelClass_Kr = "名称";
		public const string Column_Name = "Name";
		public const string Column_Name_Kr = "名称";
		public const string Column_Unit = "Unit";
		public const string Column_Unit_Kr = "単位";
		/// <summary>
		/// Dialog filter made of "description|pattern" pairs. The extension comes from
		/// Const.SystemConversionPropertyName, so changing that constant changes the offered file
		/// type. An all-files entry is always available as a fallback.
		/// </summary>
		public const string Filter_SelectConversionPropertyFileName = "変換プロパティファイル (*." + Const.SystemConversionPropertyName + ")|*." + Const.SystemConversionPropertyName + "|すべてのファイル (*.*)|*.*";
		public const string Message_Not_Changed_ConversionSetting = "変換設定の変更が保存されていません。破棄してよろしいですか？";
		public const string Message_Not_Duplicated = "名称が重複しています。";
		public const string Message_Not_Null = "名称を入力してください。";
		public const string Message_Not_Saved_ConversionSetting = "変換設定が保存されていません。続けてよろしいですか？";
		public const string Message_Question_SaveCurrentUnit = "現在の単位を既定値として保存しますか？";
		public const string Message_Unit_Not_Null = "単位を入力してください。";
		public const string Title_OpenConversionProperty = "変換プロパティファイルを開く";
		/// <summary>
		/// An empty title lets the file dialog show its default caption.
		/// </summary>
		public const string Title_SelectConversionPropertyFileName = "";
	}
}
