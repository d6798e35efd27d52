namespace LORMEVEL.Enums
{
	/// <summary>
	/// データの並び (行配置: 1 行が 1 レコード / 列配置: 1 列が 1 レコード)
	/// </summary>
	public enum ConversionDirection
	{
		Row = 0,
		Vertical = 0,
		Column = 1,
		Horizon = 1,
	}

	/// <summary>
	/// 変換方法
	/// </summary>
	public enum ConversionMode
	{
		外部ツール変換,
		標準変換,
	}

	/// <summary>
	/// 時刻の表記
	/// </summary>
	public enum ConversionHourType
	{
		Hour0_23,
		Hour1_24,
	}

	/// <summary>
	/// プロジェクトの状態
	/// </summary>
	public enum ProjectState
	{
		None,
		CreateNew,
		Modified,
		Rename,
	}

	/// <summary>
	/// 並べ替えの状態
	/// </summary>
	public enum PropertySortType
	{
		None = 0,
		Asc,
		Desc,
	}

	/// <summary>
	/// 外部ツールの結果
	/// </summary>
	public enum ToolResultType
	{
		None,
		Complete,
		Cancel,
		Error,
	}
}

namespace LORMEVEL
{
	/// <summary>
	/// データ種類
	/// </summary>
	public enum DataKind
	{
		瞬時値,
		メーター値,
		文字列,
	}

	/// <summary>
	/// 削除区分
	/// </summary>
	public enum DeleteKind
	{
		__,
		削除,
	}

	/// <summary>
	/// 時刻間隔の値 (画面の選択肢の順)
	/// </summary>
	public enum ConvertTimeValue
	{
		_1 = 1,
		_2 = 2,
		_5 = 5,
		_10 = 10,
		_15 = 15,
		_30 = 30,
		_60 = 60,
	}

	/// <summary>
	/// 時刻間隔の単位の秒数 (画面の選択肢の順: 時, 分, 秒)
	/// </summary>
	public enum ConvertTimeUnit
	{
		Hour = 3600,
		Minute = 60,
		Second = 1,
	}
}
