/*
 * Holds number formats, file-name span patterns and a bound property name used by the calculation
 * code.
 */
namespace Pas
{
    /// <summary>
    /// 値の書式と空の値
    /// </summary>
    public class DIC
    {
        public const string Empty = "";
        /// <summary>
        /// Standard fixed-point formats: F0 rounds to a whole number, and F5 keeps five decimals.
        /// </summary>
        public const string F0 = "F0";
        public const string F5 = "F5";
    }

    public static class Variables
    {
        public class DIC : Pas.DIC
        {
        }
    }

    /// <summary>
    /// 演算ファイル名の周期部分 (単位 + 2 桁の値。CommonFile が読み戻す形)
    /// </summary>
    public static class FileName
    {
        /// <summary>
        /// "{0,2}" pads to width 2 with a leading space, not a zero: 5 gives the tag followed by "
        /// 5", and 12 fits exactly.
        /// </summary>
        public const string Hour = LORMEVEL.Calc.Lang.Hour + "{0,2}";
        public const string Minute = LORMEVEL.Calc.Lang.Minute + "{0,2}";
        public const string Second = LORMEVEL.Calc.Lang.Second + "{0,2}";
        public const string Tmp = "_tmp";
    }

    /// <summary>
    /// 変更通知するプロパティ名
    /// </summary>
    public static class BindingName
    {
        public const string Span = "Span";
    }
}
