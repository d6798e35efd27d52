/*
 * Reads and writes a small UTF-8 result file that the external tool leaves in a folder, with the
 * result type on the first line and a message after it. The writers and Delete take a folder and
 * build the file path from the Resources template, while Load takes the full path.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using LORMEVEL.Enums;
using LORMEVEL.Properties;

namespace LORMEVEL
{
    /// <summary>
    /// 外部ツールの結果ファイル。1 行目は結果 (ToolResultType の名前)、2 行目からはメッセージ。
    /// ツール (FileCollectionTool) が自分のフォルダに書き、LORMEVEL がツールフォルダから読みます。
    /// </summary>
    public class ToolResult
    {
        public ToolResultType ResultType { get; set; } = ToolResultType.None;
        public string Message { get; set; } = "";

        private static string GetPath(string dir)
        {
            return string.Format(Resources.PreConversionFileManager_INJECTION_RESULT_FILE, dir, Resources.PreConversionFileManager_INJECTION_RESULT_FILENAME);
        }

        public static void Delete(string dir)
        {
            var path = GetPath(dir);
            if (File.Exists(path))
                File.Delete(path);
        }

        /// <summary>
        /// 結果ファイルを読み込みます。ファイルが無ければ ResultType は None です。
        /// </summary>
        public static ToolResult Load(string path)
        {
            var result = new ToolResult();
            if (!File.Exists(path))
                return result;
            var lines = File.ReadAllLines(path, Encoding.UTF8);
            ToolResultType type;
            // Enum.TryParse is case-sensitive here and also accepts a numeric string. An
            // unreadable first line leaves the type as None, but the message is still read.
            if (lines.Length > 0 && Enum.TryParse(lines[0], out type))
                result.ResultType = type;
            // Lines are rejoined with Environment.NewLine, so a "\n" inside a written message
            // comes back as the platform newline.
            result.Message = string.Join(Environment.NewLine, lines.Skip(1));
            return result;
        }

        public static void Complete(string dir) { Write(dir, ToolResultType.Complete, ""); }
        public static void Cancel(string dir) { Write(dir, ToolResultType.Cancel, ""); }
        public static void Error(string dir, string message) { Write(dir, ToolResultType.Error, message); }

        private static void Write(string dir, ToolResultType type, string message)
        {
            // Overwrites any earlier result; Complete and Cancel write an empty message.
            File.WriteAllText(GetPath(dir), type + Environment.NewLine + message, Encoding.UTF8);
        }
    }
}
