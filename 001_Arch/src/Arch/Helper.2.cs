using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

namespace Arch
{
	public static partial class Helper
	{
		public static IAsyncResult BeginInvoke(Control control, Action action)
		{
			return control.BeginInvoke(action);
		}

		public static string[] SplitEscape(
			string text, char separator, char quote, bool keepQuote, StringSplitOptions options)
		{
			var list = new List<string>();
			bool is_quotation = false;
			var sb = new StringBuilder();
			// The quote character toggles quoted mode, and separators inside quotes are kept as text.
			// Unless keepQuote is set, the quote characters themselves are dropped.
			for(int i = 0; i < text.Length; i++) {
				if(text[i] == quote) {
					is_quotation = !is_quotation;
					if(!keepQuote)
						continue;
				}
				if(text[i] == separator && !is_quotation) {
					list.Add(sb.ToString());
					sb.Length = 0;
				} else {
					sb.Append(text[i]);
				}
			}
			list.Add(sb.ToString());
			if(options == StringSplitOptions.RemoveEmptyEntries)
				list.RemoveAll(string.IsNullOrEmpty);

			return list.ToArray();
		}

		public static bool IsLastDayInMonth(DateTime date)
		{
			return date.Day == DateTime.DaysInMonth(date.Year, date.Month);
		}
	}
}
