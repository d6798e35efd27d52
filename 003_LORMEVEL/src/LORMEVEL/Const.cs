using System.Text;
using System.Drawing;

namespace LORMEVEL
{
    /// <summary>
    /// 定数
    /// </summary>
    public class Const
    {
        /// <summary>
        /// ファイル用の文字コード
        /// </summary>
        public static readonly System.Text.Encoding FileEncode = System.Text.Encoding.GetEncoding("shift_jis");

        /// <summary>
        /// 選択時の背景色
        /// </summary>
        public static readonly Color SelectionBackColor = System.Drawing.Color.Gray;

        /// <summary>
        /// 選択時の前景色
        /// </summary>
        public static readonly Color SelectionForeColor = System.Drawing.Color.White;

        /// <summary>
        /// Asc時の背景色
        /// </summary>
        public static readonly Color AscBackColor = System.Drawing.Color.FromArgb(255, 239, 156, 153);

        /// <summary>
        /// Desc時の背景色
        /// </summary>
        public static readonly Color DescBackColor = System.Drawing.Color.FromArgb(255, 142, 205, 240);

        /// <summary>
        /// プロジェクト固有コード属性名
        /// </summary>
        public const string ProjectUniqueCodeAttr = "プロジェクトユニークコード";

        /// <summary>
        /// csvのデータ種別記述のデフォルトファイル
        /// </summary>
        public const string DefaultDataKindFileName = "データ種別デフォルト.csv";

        /// <summary>
        /// csvの単位記述のデフォルトファイル
        /// </summary>
        public const string DefaultUnitFileName = "単位デフォルト.csv";

        public const string ProjectExt = ".cfctproj";

        /// <summary>
		/// システムの変換プロパティファイルに付与する拡張子
		/// </summary>
        public const string SystemConversionPropertyName = "Property";

        /// <summary>
		/// Rawデータフォルダ
		/// </summary>
        public const string RawDataDirName = "RawData";

        /// <summary>
		/// Commonデータフォルダ
		/// </summary>
        public const string CommonDataDirName = "CommonData";

        /// <summary>
		/// ツール使用データフォルダ
		/// </summary>
        public const string ToolDataDirName = "ToolData";


        /// <summary>
        /// 計算のプロパティファイル
        /// </summary>
        public const string CalcPropertyFileName = "Calc";

        /// <summary>
        /// 計算の出力先フォルダ
        /// </summary>
        public const string CalcOutputFolderName = "Calculate";

        /// <summary>
        /// 集約のプロパティファイル
        /// </summary>
        public const string PickupPropertyFileName = "Pickup";

        /// <summary>
        /// 集約の出力先フォルダ
        /// </summary>
        public const string PickupOutputFolderName = "Pickup";


        /// <summary>
        /// 計算集約結果を保存しているファイル名
        /// </summary>
        public const string CalcPickupFileName = "CalcPickup.csv";

        /// <summary>
        /// 計算集約プロパティファイル名
        /// </summary>
        public const string CalcPickupPropertyFileName = "CalcPickupProperty.csv";

        /// <summary>
        /// 計算のみ用のシステム番号
        /// </summary>
        public const int CalcSystemNo = 999;


		/// <summary>
		/// ツール関連フォルダ
		/// </summary>
		public const string ToolsDirName = "tools";

		/// <summary>
		/// ツール設定ファイル名
		/// </summary>
		public const string ToolConfigFileName = "ToolSet.dat";

        /// <summary>
        /// タグ 時
        /// </summary>
        public const string TAG_SPAN_HOUR = "hour";

        /// <summary>
        /// タグ 分
        /// </summary>
        public const string TAG_SPAN_MINUTE = "min";

        /// <summary>
        /// タグ 秒
        /// </summary>
        public const string TAG_SPAN_SECOND = "sec";

        /// <summary>
        /// 空文字
        /// </summary>
        public const string Empty = "";

        /// <summary>
        /// 閲覧専用で起動する実行ファイル名 (CSV 保存ボタンを隠す)
        /// </summary>
        public const string PathStanby = "stanby.exe";
    }
}
