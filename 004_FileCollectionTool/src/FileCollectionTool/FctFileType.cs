namespace FileCollectionTool
{
	/// <summary>
	/// 変換するファイルの種類 (ToolConfig.txt の 1 行目: 0 は welvevik、それ以外は teldera)
	/// </summary>
	public enum FctFileType
	{
		welvevik = 0,
		teldera,
	}
}
