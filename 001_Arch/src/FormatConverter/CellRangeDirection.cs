namespace FormatConverter
{
	/// <summary>
	/// セル範囲の向き
	/// </summary>
	public enum CellRangeDirection
	{
		Horizon,
		Vertical,
	}
}
