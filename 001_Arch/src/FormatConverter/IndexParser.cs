/*
 * Extracts a date and time from a file name. Parse stores an exact DateTime format. Convert slides
 * a window as long as that format string across the name from the left and returns the first
 * substring that parses under the invariant culture.
 */
using System;
using System.Globalization;

namespace FormatConverter
{
	/// <summary>
	/// ファイル名内の数値を、日付フォーマットで日時として読み取ります。
	/// </summary>
	public class IndexParser
	{
		private readonly string _Format;

		private IndexParser(string format)
		{
			_Format = format;
		}

		public static IndexParser Parse(string format)
		{
			return new IndexParser(format);
		}

		/// <summary>
		/// ファイル名の中で、フォーマットと同じ長さで日時として読める最初の位置から日時を取得します。
		/// </summary>
		public DateTime Convert(string fileName)
		{
			DateTime date;
			// The window length is the format's text length. With "yyyyMMdd" and a name of "log_"
			// followed by eight digits, windows 0 to 3 fail and window 4 parses.
			for (int i = 0; i + _Format.Length <= fileName.Length; i++)
			{
				if (DateTime.TryParseExact(fileName.Substring(i, _Format.Length), _Format, CultureInfo.InvariantCulture, DateTimeStyles.None, out date)) return date;
			}
			// Also thrown when the name is shorter than the format, because the loop then never
			// runs.
			throw new FormatException(string.Format("{0} に {1} の日時がありません。", fileName, _Format));
		}
	}
}
