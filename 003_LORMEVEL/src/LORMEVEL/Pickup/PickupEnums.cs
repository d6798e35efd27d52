namespace LORMEVEL
{
    /// <summary>
    /// 演算式のタグが参照する値の種類 (タグの文字から Enum.Parse します)
    /// </summary>
    public enum CalcResultType
    {
        なし,
        平均,
        合計,
        中央,
        最大,
        最小,
        差分,
        ピックアップ,
        DailyAverage,
        DailyDiffs,
        DailyEA,
        DailyMAX,
        DailySum,
        DailyMIN,
    }
}

namespace LORMEVEL.Pickup
{
    /// <summary>
    /// 集計周期 (値は秒数)
    /// </summary>
    public enum PickupTimeSpan
    {
        _1Min = 60,
        _10Min = 600,
        _1Hour = 3600,
        _1Day = 86400,
        _1Month = 2678400,
    }

    /// <summary>
    /// 集計の種類 (出力列の順)
    /// </summary>
    public enum PickupType
    {
        Pickup,
        Average,
        Sum,
        Center,
        Max,
        Min,
        Diff,
    }

    /// <summary>
    /// 集計項目の元データ
    /// </summary>
    public enum PickupSource
    {
        測定 = 0,
        演算,
    }

    /// <summary>
    /// 集計ファイルの単位 (Daily, Monthly, Yearly, Custum は同じ値の別名)
    /// </summary>
    public enum PickupOutputFileSpan
    {
        Day,
        Month,
        Year,
        All,
        Daily = Day,
        Monthly = Month,
        Yearly = Year,
        Custum = All,
    }
}
