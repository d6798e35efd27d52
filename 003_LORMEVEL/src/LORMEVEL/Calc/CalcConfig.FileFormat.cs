/*
 * Holds the column captions and file-name templates for the calculation settings file; the header
 * fields take their text from CalcRecord's captions.
 */
namespace LORMEVEL.Calc
{
    public partial class CalcConfig
    {
        /// <summary>
        /// 演算設定ファイルの見出し
        /// </summary>
        private class CalcHeader
        {
            public string CodeText = CalcRecord.CAPTION_POINT;
            public string Method = CalcRecord.CAPTION_METHOD;
            public string CalcName = CalcRecord.CAPTION_NAME;
            public string Kind = CalcRecord.CAPTION_KIND;
            public string CalcUnit = CalcRecord.CAPTION_UNIT;
            public string CalcSpan = CalcRecord.CAPTION_SPAN;
        }

        private readonly CalcHeader header = new CalcHeader();

        /// <summary>
        /// {0} フォルダ、{1} ファイル名
        /// </summary>
        private const string savePath = "{0}\\{1}.csv";

        private const string savename = Const.CalcPropertyFileName;

        /// <summary>
        /// {0} フォルダ、{1} ファイル名、{2} 日時
        /// </summary>
        private const string backupPath = "{0}\\{1}_{2}.csv";

        /// <summary>
        /// Fourteen digits from year to second. Used with backupPath, it gives
        /// "&lt;folder&gt;\&lt;name&gt;_&lt;stamp&gt;.csv", and backups sort by time when compared
        /// as text.
        /// </summary>
        private const string timeFormat = "yyyyMMddHHmmss";
    }
}
