/*
 * Defines text keys whose Japanese strings are held in System.ComponentModel Description
 * attributes. The members have no explicit values, so inserting one renumbers every member after
 * it.
 */
using System.ComponentModel;

namespace LORMEVEL
{
	/// <summary>
	/// 変換プロパティ画面の文字列 (Arch.Language.TextSource で Description を取得)
	/// </summary>
	public enum LanguageTextName
	{
		[Description("追加")] Add,
		[Description("昇順")] Asc,
		[Description("属性1")] Att01,
		[Description("属性2")] Att02,
		[Description("属性3")] Att03,
		[Description("キャンセル")] Cancel,
		[Description("コード")] Code,
		/// <summary>
		/// The Description uses the file-dialog filter form: a label, a bar, then a pattern.
		/// </summary>
		[Description("CSVファイル (*.csv)|*.csv")] CsvFilterList,
		[Description("データ種類")] DataKind,
		[Description("降順")] Desc,
		[Description("削除")] Erease,
		/// <summary>
		/// This Description is a font family name rather than display text.
		/// </summary>
		[Description("MS UI Gothic")] FontName,
		[Description("変換プロパティ")] FormProperty,
		[Description("完全一致")] IgonoreBorder,
		[Description("大文字と小文字を区別")] IgonoreFlag,
		[Description("名称")] ItemName,
		[Description("更新日")] LastDate,
		[Description("最大値")] Max,
		[Description("瞬時値")] NameOnlyEven,
		[Description("OK")] OK,
		[Description("CSV保存")] SaveCsv,
		[Description("系統名で検索")] SearchOnlySystem,
		[Description("文字列")] String,
		[Description("メーター値")] Study,
		[Description("系統名")] SystemName,
		[Description("未定義")] Undefined,
		[Description("単位")] Unit,
		[Description("更新")] Update,
	}
}
