namespace Arch.Localization
{
	/// <summary>
	/// Arch の表示文字列
	/// </summary>
	public static class LocalizedStrings
	{
		public const string FailedReadWrite = "ファイルの読み書きに失敗しました。";
	}
}
