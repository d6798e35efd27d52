/*
 * Declares string constants in the global namespace for summarizing and calculation. They include
 * parser tokens and messages, summary-file captions and progress texts, file-name templates for
 * summary and calculation files, calculation-setting captions, and the caption of each summary
 * type. Some values are taken from Const and SystemString, so those sources set them.
 */
using LORMEVEL;

/// <summary>
/// 集計・演算のメッセージと値の文字列
/// </summary>
public static class Messages
{
    /// <summary>
    /// Parser tokens: "null" stands for no data and "[" opens a tag.
    /// </summary>
    public const string MethodParser_NoData = "null";
    public const string MethodParser_TagStartWord = "[";
    public const string MethodParser_ComparisonTrueNumeric = "0";
    /// <summary>
    /// Function names matched by the parser: if and pow.
    /// </summary>
    public const string IfFunction_IfWord = "if";
    public const string FunctionBase_IsMatch_PowFunctionName = "pow";
    public const string XmlManager_Cell_Phase3_Siri_NO = "false";
    public const string ConversionItemCollection_Cell_Phase35_Siri_Yes = "true";
    public const string XmlManager_Cell_Phase6_Siri_Unknown = "";
    public const string IfFunction_GetMethodData_FunctionFormatError = "if 関数の形式が正しくありません。({0})";
    public const string IfFunction_VerifyIf_FunctionError = "if 関数の引数は 3 つです。({0})";
    public const string FunctionBase_VerifyIf_ParameterCountError = "関数の引数の数が正しくありません。({0})";
    public const string FunctionBase_VerifyIf_FirstParameterNotTag = "関数の 1 つ目の引数はポイントを指定してください。({0})";
    public const string FunctionBase_VerifyIf_SecondParameterErrorTag = "関数の 2 つ目の引数にポイントは指定できません。({0})";
    public const string MSG0013 = "同じプロジェクトコードの項目のデータ数が異なります。";
    public const string MSG0088 = "集計周期が正しくありません。({0})";
    public const string MSG0089 = "集計設定ファイルを保存できませんでした。({0})";
    public const string MSG0090 = "プロジェクトコード: {0}";
    public const string MSG0091 = "項目: {0} {1}";
    public const string MSG0092 = "比較先: {0} {1}";
    public const string MSG0093 = "データ数: {0} / {1}";
    public const string MSG0094 = "{0} の{1}の集計でエラーが発生しました。";
    public const string MSG0095 = "{0} の{1}の出力でエラーが発生しました。";
    public const string PICK001 = "集計ファイル";
    public const string PICK002 = "系統";
    public const string PICK003 = "コード";
    public const string PICK004 = "名称";
    public const string PICK005 = "単位";
    public const string PICK012 = "演算式";
    public const string PICK013 = "属性{0}";
    /// <summary>
    /// Fifteen placeholders joined by commas, whereas ToString below uses thirteen joined by
    /// spaces.
    /// </summary>
    public const string PickupDataModel_ObjectId = "{0},{1},{2},{3},{4},{5},{6},{7},{8},{9},{10},{11},{12},{13},{14}";
    public const string PickupDataModel_ToString = "{0} {1} {2} {3} {4} {5} {6} {7} {8} {9} {10} {11} {12}";
    public const string PickupFileManager_Complete = "集計ファイルを出力しました。";
    public const string PickupFileManager_Step1 = "{0:yyyy/MM/dd} の集計中 (1/3)...";
    public const string PickupFileManager_Step2 = "{0:yyyy/MM/dd} の集計中 (2/3)...";
    public const string PickupFileManager_Step3 = "{0:yyyy/MM/dd} の集計中 (3/3)...";
    /// <summary>
    /// Equals PICKUP_SPAN_PREFIX, "_". Prefixed to a ToString text below, it gives the
    /// PickupTimeSpan member name, for example "_" + "1Min" is "_1Min".
    /// </summary>
    public const string PickupTimeSpanModel_FromString = SystemString.PICKUP_SPAN_PREFIX;
    public const string PickupTimeSpanModel_ToString_OneMinute = "1Min";
    public const string PickupTimeSpanModel_ToString_TenMinutes = "10Min";
    public const string PickupTimeSpanModel_ToString_OneHour = "1Hour";
    public const string PickupTimeSpanModel_ToString_OneDay = "1Day";
    public const string PickupTimeSpanModel_ToString_OneMonth = "1Month";
}

/// <summary>
/// 集計設定ファイルの名前と書式
/// </summary>
public static class SystemString
{
    public const string EMPTY = "";
    public const string PICKUP_SPAN_PREFIX = "_";
    public const string FORMAT_PATH = "{0}\\{1}";
    public const string PICKUPCONFIG_NAME = Const.CalcPickupFileName;
    /// <summary>
    /// Bracketed section markers for the calculation and output parts of the summary settings file.
    /// </summary>
    public const string PICKUPCONFIG_CALC = "[CALC]";
    public const string PICKUPCONFIG_OUTPUT = "[OUTPUT]";
    /// <summary>
    /// For example, folder "D", name "P" and PICKUP_ALL give "D\P_ALL.csv"; the backup template is
    /// the same text.
    /// </summary>
    public const string FORMAT_PICKUP = "{0}\\{1}_{2}.csv";
    public const string FORMAT_PICKUP_BACKUP = "{0}\\{1}_{2}.csv";
    public const string FORMAT_PICKUP_YEAR = "yyyy";
    public const string PICKUP_ALL = "ALL";
    public const string FORMAT_CALCCONV_CALCFILE = "yyyyMMdd";
    public const string FORMAT_CALCCONV_MONTH = "yyyyMM";
    /// <summary>
    /// Here the slashes are the culture's date separator in .NET formatting. The two patterns above
    /// have no separators, so they also sort correctly as text.
    /// </summary>
    public const string FORMAT_CALCCONV_DAY = "yyyy/MM/dd";
    public const string CSV_EXT = "*.csv";
    public const string FORMAT_CALCCONFIG_BACKUP = "yyyyMMddHHmmss";
    /// <summary>
    /// Appends an underscore to its argument, so "A" gives "A_".
    /// </summary>
    public const string FORMAT_UDERSCORE = "{0}_";
}

/// <summary>
/// 演算設定の見出し
/// </summary>
public static class CalcRecord
{
    /// <summary>
    /// CAPTION_POINT has the same text, コード, as TagName.ColumnCode and SystemConfig's code caption.
    /// </summary>
    public const string CAPTION_POINT = "コード";
    public const string CAPTION_METHOD = "演算式";
    public const string CAPTION_NAME = "名称";
    public const string CAPTION_KIND = "種別";
    public const string CAPTION_UNIT = "単位";
    public const string CAPTION_SPAN = "演算周期";
}

/// <summary>
/// 集計の種類の見出し
/// </summary>
public static class Pickups
{
    /// <summary>
    /// Listed in the same order as the PickupType members, and each text equals a CalcResultType
    /// member name.
    /// </summary>
    public const string Pickup = "ピックアップ";
    public const string Average = "平均";
    public const string Sum = "合計";
    public const string Center = "中央";
    public const string Max = "最大";
    public const string Min = "最小";
    public const string Diff = "差分";
}
