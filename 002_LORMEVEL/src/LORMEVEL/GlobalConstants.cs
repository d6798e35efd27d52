/*
 * Two static classes of string constants: a single dash shared across LORMEVEL, and the Japanese
 * captions for the buttons of the default-unit screen.
 */
namespace LORMEVEL
{
	/// <summary>
	/// 共通の定数
	/// </summary>
	internal static class GlobalConstants
	{
		public const string Dash = "-";
	}
}

namespace Lang.Conversion
{
	/// <summary>
	/// 既定単位画面のボタンの文字列
	/// </summary>
	internal static class FormDefaultUnit
	{
		public const string BtnSaveText = "保存";
		public const string BtnOKText = "OK";
		public const string BtnAddText = "追加";
		public const string BtnRemoveText = "削除";
		public const string BtnSettingText = "既定単位の設定";
		public const string BtnApplyText = "適用";
	}
}
