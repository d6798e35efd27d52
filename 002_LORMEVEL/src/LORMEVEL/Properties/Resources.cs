/*
 * Holds LORMEVEL's images and string constants: blank 16×16 images, date patterns, file names and
 * path templates for the external tool and its result file, and the Japanese messages and message
 * fragments used by pre-conversion, gap detection and conversion.
 */
using System.Drawing;

namespace LORMEVEL.Properties
{
	/// <summary>
	/// LORMEVEL の文字列と画像 (画像は空の仮画像)
	/// </summary>
	internal static class Resources
	{
		/// <summary>
		/// Each access builds a new bitmap and a new icon from its handle, so two reads never
		/// return the same object.
		/// </summary>
		internal static Icon MainIcon { get { return Icon.FromHandle(new Bitmap(16, 16).GetHicon()); } }
		/// <summary>
		/// Reads MainIcon, so it also returns a fresh blank icon on every access.
		/// </summary>
		internal static Icon Icon { get { return MainIcon; } }
		internal static Image AddImage { get { return new Bitmap(16, 16); } }
		internal static Image DeleteImage { get { return new Bitmap(16, 16); } }
		internal static Image ApplyImage { get { return new Bitmap(16, 16); } }
		internal static Image LinkFolder { get { return new Bitmap(16, 16); } }

		internal const string D = "";
		/// <summary>
		/// In .NET custom formats "/" is the culture's date separator, and HH in the next pattern
		/// is the 24-hour clock.
		/// </summary>
		internal const string DateFormat = "yyyy/MM/dd";
		internal const string DateTimeFormat = "yyyy/MM/dd HH:mm:ss";
		internal const string Manifest_Physical_Addreess = "論理アドレス";
		internal const string PreConversionFileManager_CONVERT_CSV_ALLFILES = "*.csv";
		/// <summary>
		/// Combined with the file name below, ToolResult builds "&lt;folder&gt;\ToolResult.txt"
		/// from this template.
		/// </summary>
		internal const string PreConversionFileManager_INJECTION_RESULT_FILE = "{0}\\{1}";
		internal const string PreConversionFileManager_INJECTION_RESULT_FILENAME = "ToolResult.txt";
		internal const string PreConversionFileManager_INJECTION_斎ロ = "外部ツールの変換が完了しました。";
		internal const string PreConversionFileManager_INJECTION_斎ロキャンセル = "外部ツールの変換がキャンセルされました。";
		internal const string PreConversionFileManager_INJECTION_斎ロロエ = "外部ツールの変換でエラーが発生しました。";
		internal const string PreConversionFileManager_INJECTION_斎ロロト = "外部ツールの変換結果がありません。";
		internal const string PreConversionFileManager_LOGICAL_ADDRESS_COLUMN_EMPTY = "論理アドレスの列が指定されていません。";
		internal const string PreConversionFileManager_MOLDEF = "FileCollectionTool.exe";
		internal const string PreConversionFileManager_PRECONVERSION_EXTERNAL_TOOL = "{0}\\{1}";
		internal const string PreConversionFileManager_PRECONVERSION_EXTERNAL_TOOL_CONF = "{0}\\{1}";
		internal const string PreConversionFileManager_PRECONVERSION_EXTERNAL_TOOL_CONFNAME = "ToolConfig.txt";
		internal const string PreConversionFileManager_PRECONVERSION_EXTERNAL_TOOL_CONF_CREATE = "外部ツールの設定ファイルを作成しました。";
		internal const string PreConversionFileManager_PRECONVERSION_EXTERNAL_TOOL_CONF_DELETE_NO = "外部ツールの設定ファイルを削除しません。";
		internal const string PreConversionFileManager_PRECONVERSION_EXTERNAL_TOOL_CONF_DELETE_OK = "外部ツールの設定ファイルを削除しました。";
		internal const string PreConversionFileManager_PRECONVERSION_EXTERNAL_TOOL_CONF_NG = "外部ツールの設定ファイルを作成できませんでした。({0})";
		internal const string PreConversionFileManager_PRECONVERSION_EXTERNAL_TOOL_DIR = "{0}\\{1}";
		/// <summary>
		/// Takes its value from Const.ToolDataDirName, the same folder name that
		/// SystemConfig.DeleteToolData removes.
		/// </summary>
		internal const string PreConversionFileManager_PRECONVERSION_EXTERNAL_TOOL_DIRNAME = Const.ToolDataDirName;
		internal const string PreConversionFileManager_PRECONVERSION_EXTERNAL_TOOL_NOT_FOUND = "外部ツールが見つかりません。({0})";
		internal const string PreConversionFileManager_PRECONVERSION_PROGRESS = "{0} の変換前処理中...";
		/// <summary>
		/// Joined in the order START, system name, MIDDLE, file name, COLUMN, column, ROW, row,
		/// END, the fragments read, for example, 系統「A」のファイル「b.csv」の 3 列 5 行の名称が空です。
		/// </summary>
		internal const string PreConversionFileManager_SEARCH_SPECIFIC_NAME_START = "系統「";
		internal const string PreConversionFileManager_SEARCH_SPECIFIC_NAME_MIDDLE = "」のファイル「";
		internal const string PreConversionFileManager_SEARCH_SPECIFIC_NAME_COLUMN = "」の ";
		internal const string PreConversionFileManager_SEARCH_SPECIFIC_NAME_ROW = " 列 ";
		internal const string PreConversionFileManager_SEARCH_SPECIFIC_NAME_END = " 行の名称が空です。";
		internal const string PreConversionFileManager__ = "\r\n";
		internal const string PreConversionFileManager__IMPORT_ALL_DATA = "\r\n取り込み済みのデータで続けますか？";
		internal const string SPAN_DEFAULT_DESCRIPTION_TEXT = "時刻間隔の抜けを検出しました。";
		internal const string SPAN_KEY_ID = "{0}:{1}";
		/// <summary>
		/// The arguments come out reversed: string.Format with 5 and "B" gives "B5".
		/// </summary>
		internal const string SpanDetection_CSV_START_CELL = "{1}{0}";
		internal const string TS = "DetectionCount";
		internal const string ConversionFileManager_PROGRESS = "{0} の共通データを作成中...";
		/// <summary>
		/// Takes five arguments in this order: system, file, row, column and time text. The text
		/// itself lists the yes, no and cancel choices.
		/// </summary>
		internal const string ConversionFileManager_TIME_STAMP_ERROR = "系統「{0}」のファイル「{1}」の {2} 行 {3} 列の時刻「{4}」が書式と合いません。\r\nはい: 以降も無視 / いいえ: この行を無視 / キャンセル: 中止";
	}
}
