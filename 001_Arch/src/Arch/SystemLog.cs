/*
 * Process-wide logger. Each level overload formats its text, and Write appends one timestamped
 * line tagged with that level to a per-day UTF-8 file in Dir, named NamePrefix plus yyyyMMdd plus
 * .log. Write then returns the message so the caller can reuse it. A single lock serializes writes
 * from all threads. Delete prunes old log files that match the prefix, judged by last write time.
 */
using System;
using System.IO;
using System.Text;

namespace Arch
{
	/// <summary>
	/// システムログ。実行ファイルと同じフォルダの Log フォルダに、日毎のファイル (接頭辞 + yyyyMMdd.log) で書き込みます。
	/// </summary>
	public class SystemLog
	{
		/// <summary>
		/// Created when the type loads, and the private constructor keeps this the only instance.
		/// </summary>
		private static readonly SystemLog _instance = new SystemLog();
		private readonly object _lock = new object();

		/// <summary>
		/// 唯一のインスタンスを取得します。
		/// </summary>
		public static SystemLog Instance { get { return _instance; } }

		/// <summary>
		/// ログファイル名の接頭辞を取得または設定します。
		/// </summary>
		public string NamePrefix { get; set; } = "";

		/// <summary>
		/// ログフォルダを取得または設定します。
		/// </summary>
		public string Dir { get; set; } = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log");

		private SystemLog()
		{
		}

		/// <summary>
		/// 指定した期間より古いログファイルを削除します。
		/// </summary>
		public void Delete(TimeSpan span)
		{
			// A missing folder means there is nothing to delete.
			if (!Directory.Exists(Dir)) return;
			// The pattern includes the prefix, so with the empty default prefix every .log file in
			// the folder is a candidate.
			foreach (var file in Directory.GetFiles(Dir, NamePrefix + "*.log"))
			{
				// With a 30-day span, a file last written 31 days ago is deleted and one last
				// written 29 days ago is kept.
				if (File.GetLastWriteTime(file) < DateTime.Now - span) File.Delete(file);
			}
		}

		public string Debug(object obj) { return Write("DEBUG", obj == null ? "" : obj.ToString()); }
		public string Debug(string message) { return Write("DEBUG", message); }
		/// <summary>
		/// string.Format throws on a bad format string before the lock is taken or any file is
		/// touched.
		/// </summary>
		public string Debug(string format, params object[] args) { return Write("DEBUG", string.Format(format, args)); }
		public string Info(string message) { return Write("INFO", message); }
		public string Info(string format, params object[] args) { return Write("INFO", string.Format(format, args)); }
		public string Warn(string message) { return Write("WARN", message); }
		public string Warn(string format, params object[] args) { return Write("WARN", string.Format(format, args)); }
		public string Error(string message) { return Write("ERROR", message); }
		public string Error(string format, params object[] args) { return Write("ERROR", string.Format(format, args)); }
		public string Fatal(string message) { return Write("FATAL", message); }
		/// <summary>
		/// ex.ToString carries the exception type, message and stack trace into the log.
		/// </summary>
		public string Fatal(Exception ex) { return Write("FATAL", ex.ToString()); }

		private string Write(string level, string message)
		{
			lock (_lock)
			{
				try
				{
					// Called on every write, so a Log folder deleted while the program runs is
					// recreated. The call does nothing when the folder already exists.
					Directory.CreateDirectory(Dir);
					// The file name uses the local date at the moment of writing, so logging
					// switches to a new file after midnight.
					var path = Path.Combine(Dir, NamePrefix + DateTime.Now.ToString("yyyyMMdd") + ".log");
					// Each entry looks like "yyyy/MM/dd HH:mm:ss.fff [LEVEL] message" followed by
					// a newline.
					File.AppendAllText(path, string.Format("{0:yyyy/MM/dd HH:mm:ss.fff} [{1}] {2}{3}", DateTime.Now, level, message, Environment.NewLine), Encoding.UTF8);
				}
				catch (IOException)
				{
				}
			}
			// The message is returned even when an IOException stopped the write.
			return message;
		}
	}
}
