using System.Text;
using System.Drawing;
using LORMEVEL.Models;

namespace LORMEVEL
{
    /// <summary>
    /// 定数クラス
    /// </summary>
    public class Const
    {
        /// <summary>
        /// デフォルトのデータ種別ファイル
        /// </summary>
        public const string DefaultDataKindFileName = "データ種別デフォルト.csv";

        /// <summary>
        /// デフォルトの単位ファイル
        /// </summary>
        public const string DefaultUnitFileName = "単位デフォルト.csv";

        /// <summary>
        /// プロジェクトファイルの拡張子
        /// </summary>
        public const string ProjectExt = ".cfctproj";

        /// <summary>
        /// システム定義属性名
        /// </summary>
        public const string SystemConversionPropertyName = "Property";

        /// <summary>
        /// 生データフォルダ
        /// </summary>
        public const string RawDataDirName = "RawData";

        /// <summary>
        /// 共通データフォルダ
        /// </summary>
        public const string CommonDataDirName = "CommonData";

        /// <summary>
        /// ツールデータフォルダ
        /// </summary>
        public const string ToolDataDirName = "ToolData";

        /// <summary>
        /// 計算プロパティファイル
        /// </summary>
        public const string CalcPropertyFileName = "Calc";

        /// <summary>
        /// 計算出力フォルダフォルダ
        /// </summary>
        public const string CalcOutputFolderName = "Calculate";

        /// <summary>
        /// マスキングプロパティファイル
        /// </summary>
        public const string PickupPropertyFileName = "Pickup";

        /// <summary>
        /// マスキング出力フォルダフォルダ
        /// </summary>
        public const string PickupOutputFolderName = "Pickup";

        /// <summary>
        /// 計算マスキング実行データ抽出ファイル名
        /// </summary>
        public const string CalcPickupFileName = "CalcPickup.csv";

        /// <summary>
        /// 計算マスキング配設定ファイル名
        /// </summary>
        public const string CalcPickupPropertyFileName = "CalcPickupProperty.csv";

        /// <summary>
        /// 計算システム番号
        /// </summary>
        public const int CalcSystemNo = 999;

        /// <summary>
        /// 『tools』フォルダ
        /// </summary>
        public const string ToolsDirName = "tools";

        /// <summary>
        /// ツールの構成ファイル名
        /// </summary>
        public const string ToolConfigFileName = "ToolSet.dat";

        /// <summary>
        /// 時間タグ名(hour)
        /// </summary>
        public const string TAG_SPAN_HOUR = "hour";

        /// <summary>
        /// 時間タグ名(min)
        /// </summary>
        public const string TAG_SPAN_MINUTE = "min";

        /// <summary>
        /// 時間タグ名(sec)
        /// </summary>
        public const string TAG_SPAN_SECOND = "sec";
        /// <summary>
        /// プロジェクトの固有コード属性名
        /// </summary>
        public const string ProjectUniqueCodeAttr = "プロジェクトユニークコード";

        #region セル選択色
        /// <summary>
        /// 選択時背景色
        /// </summary>
        public static readonly Color SelectionBackColor = Color.Gray;

        /// <summary>
        /// 選択時前景色
        /// </summary>
        public static readonly Color SelectionForeColor = Color.White;

        /// <summary>
        /// 変換時背景色
        /// </summary>
        public static readonly Color AscBackColor = Color.FromArgb(255, 239, 156, 153);

        /// <summary>
        /// 変換時背景色
        /// </summary>
        public static readonly Color DescBackColor = Color.FromArgb(255, 142, 205, 240);
        #endregion

        #region 共通
        /// <summary>
        /// ファイルの入出力の文字コード
        /// </summary>
        public static readonly Encoding FileEncode = Encoding.GetEncoding(Prog.ENCODING_FILE);
        #endregion
    }
}
