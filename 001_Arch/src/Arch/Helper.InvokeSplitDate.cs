using System;
using System.Linq;
using System.Windows.Forms;

namespace Arch
{
	public static partial class Helper
	{
		public static IAsyncResult BeginInvoke(Control control, Action action)
		{
			return control.BeginInvoke(action);
		}

		/// <summary>
		/// Splits like Splitダブルクォーテーション with the given quote character; unless keepQuote is
		/// set, the quote characters themselves are dropped.
		/// </summary>
		public static string[] SplitEscape(
			string text, char separator, char quote, bool keepQuote, StringSplitOptions options)
		{
			var list = Splitダブルクォーテーション(text, separator, quote, !keepQuote);
			if(options == StringSplitOptions.RemoveEmptyEntries)
				return list.Where(f => !string.IsNullOrEmpty(f)).ToArray();

			return list;
		}

		public static bool IsLastDayInMonth(DateTime date)
		{
			return date.Day == DateTime.DaysInMonth(date.Year, date.Month);
		}
	}
}
