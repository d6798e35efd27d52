/*
 * Result of the duplicate project-code check in PickupFileManager.GetDoubleCheckResult: IsOk, and
 * when it is false, the duplicated code and the conversion item and pickup item where the repeat
 * was found.
 */
using LORMEVEL.Conversion;
using LORMEVEL.Pickup;

namespace TalraFen.Pickup
{
    /// <summary>
    /// 二重存在チェック結果クラス
    /// </summary>
    public class DoubleCheckResult
    {
        /// <summary>
        /// Starts true so a check that finds no duplicate has nothing to set; the other fields then
        /// stay null.
        /// </summary>
        bool _IsOk = true;

        /// <summary>
        /// 判定結果 OKならtrue, NGならfalse
        /// </summary>
        public bool IsOk { get { return _IsOk; } set { _IsOk = value; } }

        string _ProjectUniqueCode;

        /// <summary>
        /// プロジェクトユニークコード
        /// </summary>
        public string ProjectUniqueCode { get { return _ProjectUniqueCode; } set { _ProjectUniqueCode = value; } }

        ConversionItem _DoubleConversionItem;

        /// <summary>
        /// 二重存在した変換項目1
        /// </summary>
        public ConversionItem DoubleConversionItem { get { return _DoubleConversionItem; } set { _DoubleConversionItem = value; } }

        PickupItem _DoublePickupItem;

        /// <summary>
        /// 二重存在した集約項目２
        /// </summary>
        public PickupItem DoublePickupItem { get { return _DoublePickupItem; } set { _DoublePickupItem = value; } }
    }
}
