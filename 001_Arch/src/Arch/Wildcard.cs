/*
 * Matches file names against a * and ? pattern by turning Format into an anchored,
 * case-insensitive regular expression.
 */
using System.Text.RegularExpressions;

namespace Arch
{
	/// <summary>
	/// ワイルドカード (* は任意の文字列、? は任意の 1 文字) によるファイル名の照合。大文字と小文字は区別しません。
	/// </summary>
	public class Wildcard
	{
		public string Format { get; set; } = "*";

		public bool IsMatch(string fileName)
		{
			// Escaping first keeps every other character literal. For example, "*.log" becomes
			// ^.*\.log$, so "a.LOG" matches but "a.log.bak" does not.
			var pattern = "^" + Regex.Escape(Format).Replace(@"\*", ".*").Replace(@"\?", ".") + "$";
			return Regex.IsMatch(fileName, pattern, RegexOptions.IgnoreCase);
		}

		public override string ToString()
		{
			return Format;
		}
	}
}
