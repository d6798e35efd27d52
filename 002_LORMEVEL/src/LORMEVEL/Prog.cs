namespace LORMEVEL
{
	/// <summary>
	/// プログラム共通の設定値
	/// </summary>
	internal static class Prog
	{
		/// <summary>
		/// ファイルの入出力の文字コード名
		/// </summary>
		public const string ENCODING_FILE = "shift_jis";

		/// <summary>
		/// 複数セルの値をつなぐ区切り (時刻書式の区切りと同じ)
		/// </summary>
		public const string ENCODING_DELIM = ",";
	}
}
