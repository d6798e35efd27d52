namespace Arch
{
	/// <summary>
	/// 進捗イベントの種類
	/// </summary>
	public enum ProgressEventType
	{
		Progress,
		Cancel,
		Completed,
		Error,
	}

	/// <summary>
	/// 進捗処理の結果
	/// </summary>
	public enum ProgressResult
	{
		Completed,
		Canceled,
		Error,
	}

	/// <summary>
	/// 進捗イベントのハンドラ
	/// </summary>
	public delegate void ProgressEventHandler(object sender, ProgressEventArgs e);
}
