namespace Arch.IO
{
	/// <summary>
	/// Arch.IO の表示文字列
	/// </summary>
	internal static class Resources
	{
		public const string インデックスは0から1までの値でなければなりません = "インデックス({0})は0から{1}未満の値でなければなりません。";
	}
}
