/*
 * Holds file-name parts, path templates and Japanese message texts for common data files and
 * calculation. Hour, Minute and Second reuse Const's span tags, so names built here agree with
 * those built in Pas.FileName.
 */
namespace LORMEVEL.Calc
{
    /// <summary>
    /// 共通データファイルの名前と文字列
    /// </summary>
    public static class Lang
    {
        public const string Hour = Const.TAG_SPAN_HOUR;
        public const string Minute = Const.TAG_SPAN_MINUTE;
        public const string Second = Const.TAG_SPAN_SECOND;
        public const string CMTFileMark = "_cmt";
        public const string Empty = "";
        public const string JoinComma = ",";
        public const string LORMEVEL = Const.CommonDataDirName;
        /// <summary>
        /// Joins a folder and a name with a backslash.
        /// </summary>
        public const string CommonDir = "{0}\\{1}";
        public const string RtcmOrCoordinateFiles = "*.csv";
        public const string CommonTempFileSuffix = "_tmp";
        public const string CommonManager_AddCommonDir_Exp1 = "共通データフォルダがありません。({0})";
        public const string CommonFileManager_AddCommonDir_Warn1 = "系統 {0} の共通データフォルダにファイルがありません。({1})";
        public const string CommonFileManager_Verify_Exp1 = "系統 {0} の共通データの周期がそろっていません。({1})";
        /// <summary>
        /// Formats a date as year/month/day followed by a file count in parentheses; the slashes
        /// are the culture's date separator.
        /// </summary>
        public const string CommonReader_ToStringFormat = "{0:yyyy/MM/dd} ({1} ファイル)";
        public const string Common_Load_Exp1 = "共通データファイルの名前が正しくありません。({0})";
        public const string Common_Load_Exp2 = "共通データファイルの周期が正しくありません。({0})";
        /// <summary>
        /// Each span format places its first argument, then a letter, then its second argument: 2
        /// and "a" give "2ha".
        /// </summary>
        public const string Common_Span_HourFormat = "{0}h{1}";
        public const string Common_Span_MinuteFormat = "{0}m{1}";
        public const string Common_Span_SecondFormat = "{0}s{1}";
        public const string Common_ToStringFormat = "{0:yyyy/MM/dd} {1} {2}";
    }

    /// <summary>
    /// 演算の文字列
    /// </summary>
    public static class Strings
    {
        public const string DateTime = "日時";
        public const string MessageDateFormat = "{0:yyyy/MM/dd} を演算中...";
        /// <summary>
        /// Takes a name and a calculation; the Unknown variant below takes only the name.
        /// </summary>
        public const string ErrorCalculation = "{0} の演算 {1} でエラーが発生しました。";
        public const string ErrorCalculationUnknown = "{0} の演算でエラーが発生しました。";
    }
}
