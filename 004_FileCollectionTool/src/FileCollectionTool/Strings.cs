namespace FileCollectionTool
{
	/// <summary>
	/// ツールの設定文字列
	/// </summary>
	public class Strings
	{
		public static Strings Instance { get; } = new Strings();

		/// <summary>
		/// ToolConfig.txt の文字コード名
		/// </summary>
		public string EncodingUTF8 => "utf-8";
	}
}
