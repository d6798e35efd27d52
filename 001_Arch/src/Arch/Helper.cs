/*
 * Supplies stateless static helpers for a Windows Forms program: date and time arithmetic with an
 * April-start fiscal year, size and number formatting, path, file and directory operations, quoted
 * splitting and full-width/half-width conversion, text-encoding detection, Win32 window, process
 * and network-path calls, grid and form styling, and clipboard parsing. Most methods stand alone
 * and share only the format and Win32 constants and the two index-aligned kana tables. Some build
 * on each other: message boxes show GetFullStackTrace text, Filter narrows text before stripping
 * symbols, GenerateUniquePath cleans names with ArchiveNameConvert, and グリッド初期化 wires row
 * numbering and double buffering. GetEnumWindows fills WindowInfo snapshots whose methods call
 * back into the window helpers here.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using WinApi;
using System.Reflection;

namespace Arch
{
	public static partial class Helper
	{
		/// <summary>
		/// The slash in these custom formats is the culture's date separator rather than a literal
		/// slash, and (ddd) gives the culture's abbreviated day name, so the output depends on the
		/// current culture.
		/// </summary>
		public const string 標準日付書式 = "yyyy/MM/dd";
		public const string 標準日付曜日書式 = "yyyy/MM/dd (ddd)";
		public const string 標準日付時刻書式 = "yyyy/MM/dd HH:mm:ss";
		public const string 標準日付曜日時刻書式 = "yyyy/MM/dd (ddd) HH:mm:ss";
		public const string 標準時刻書式 = "HH:mm:ss";
		/// <summary>
		/// TimeSpan custom formats need the colon escaped; hh is the hours component only, so days
		/// are not shown and 1 day 2 hours formats as 02:00:00.
		/// </summary>
		public const string 標準時刻書式TS = @"hh\:mm\:ss";
		/// <summary>
		/// Shows only the seconds component and milliseconds, so a span of 1 minute 2.5 seconds
		/// formats as 2.500; it only reads correctly for spans under one minute.
		/// </summary>
		public const string 計測時間書式TS = @"s\.fff";

		/// <summary>
		/// Window message, window-position flag, shell-info flag, GUI-resource and list-view
		/// constants passed to the User32 and Shell32 calls below.
		/// </summary>
		private const uint WM_CLOSE = 0x0010;
		private const uint SWP_NOSIZE = 0x0001;
		private const uint SWP_NOMOVE = 0x0002;
		private const uint SHGFI_ICON = 0x0100;
		private const uint SHGFI_SMALLICON = 0x0001;
		private const uint GR_USEROBJECTS = 1;
		private const uint LVM_SETEXTENDEDLISTVIEWSTYLE = 0x1036;
		private const uint LVM_GETEXTENDEDLISTVIEWSTYLE = 0x1037;
		private const int LVS_EX_DOUBLEBUFFER = 0x10000;

		/// <summary>
		/// Info levels passed to WNetGetUniversalName and result codes compared with its return
		/// value in GetUniversalName, GetRemoteName and WriteNetError; NO_ERROR means success and
		/// ERROR_MORE_DATA leads to the second, full-size call.
		/// </summary>
		private const int UNIVERSAL_NAME_INFO_LEVEL = 1;
		private const int REMOTE_NAME_INFO_LEVEL = 2;
		private const int NO_ERROR = 0;
		private const int ERROR_NOT_SUPPORTED = 50;
		private const int ERROR_MORE_DATA = 234;
		private const int ERROR_BAD_DEVICE = 1200;
		private const int ERROR_CONNECTION_UNAVAIL = 1201;
		private const int ERROR_NO_NET_OR_BAD_PATH = 1203;
		private const int ERROR_EXTENDED_ERROR = 1208;
		private const int ERROR_NO_NETWORK = 1222;
		private const int ERROR_NOT_CONNECTED = 2250;

		#region DateTime

		/// <summary>
		/// Compares through the seconds-precision text form, so values that differ only in
		/// milliseconds, ticks or Kind count as equal.
		/// </summary>
		public static bool DateTimeEquals(DateTime d1, DateTime d2)
		{
			return d1.ToString(標準日付時刻書式).Equals(
			d2.ToString(標準日付時刻書式));
		}
		public static bool DateEquals(DateTime d1, DateTime d2)
		{
			return d1.ToString(標準日付書式).Equals(
			d2.ToString(標準日付書式));
		}
		/// <summary>
		/// Compares only the Hours, Minutes and Seconds components, so Days and milliseconds are
		/// ignored: 1 day 2 hours equals 2 hours.
		/// </summary>
		public static bool TimeSpanEquals(TimeSpan t1, TimeSpan t2)
		{
			return (t1.Hours == t2.Hours)
				&& (t1.Minutes == t2.Minutes)
				&& (t1.Seconds == t2.Seconds);
		}
		/// <summary>
		/// Same component comparison, with the first value taken from the time of day of d1; the
		/// date part of d1 plays no role.
		/// </summary>
		public static bool TimeSpanEquals(DateTime d1, TimeSpan t2)
		{
			TimeSpan t1 = d1.TimeOfDay;
			return (t1.Hours == t2.Hours)
				&& (t1.Minutes == t2.Minutes)
				&& (t1.Seconds == t2.Seconds);
		}
		/// <summary>
		/// Takes the calendar day from one argument and hour, minute and second from the other;
		/// milliseconds are dropped and the result has Unspecified kind.
		/// </summary>
		public static DateTime JoinDateTime(DateTime date, DateTime time)
		{
			return new DateTime(date.Year, date.Month, date.Day, time.Hour, time.Minute, time.Second);
		}
		/// <summary>
		/// Fiscal years run April to March: a January to March date belongs to the previous
		/// calendar year, so March of year Y and April of year Y-1 compare equal while March and
		/// April of the same year do not.
		/// </summary>
		public static bool IsSameFiscalYear(DateTime date, DateTime date2)
		{
			int year = (date.Month <= 3) ? date.Year - 1 : date.Year;
			int year2 = (date2.Month <= 3) ? date2.Year - 1 : date2.Year;
			return year == year2;
		}
		/// <summary>
		/// Only the calendar day is compared but the full original value is returned; on the same
		/// day date1 wins even if date2 is later in the day.
		/// </summary>
		public static DateTime MaxDate(DateTime date1, DateTime date2)
		{
			if(date1.Date.CompareTo(date2.Date) >= 0)
				return date1;
			return date2;
		}
		/// <summary>
		/// Mirror of MaxDate: a tie on the calendar day returns date1 with its own time of day.
		/// </summary>
		public static DateTime MinDate(DateTime date1, DateTime date2)
		{
			if(date1.Date.CompareTo(date2.Date) <= 0)
				return date1;
			return date2;
		}
		/// <summary>
		/// Full tick comparison; on equal values date1 is returned.
		/// </summary>
		public static DateTime MaxDateTime(DateTime date1, DateTime date2)
		{
			if(date1.CompareTo(date2) >= 0)
				return date1;
			return date2;
		}
		public static DateTime MinDateTime(DateTime date1, DateTime date2)
		{
			if(date1.CompareTo(date2) <= 0)
				return date1;
			return date2;
		}

		public static int DaysInMonth(DateTime date)
		{
			return DateTime.DaysInMonth(date.Year, date.Month);
		}
		/// <summary>
		/// Uses DateTime.Today, so the result follows the local clock at call time.
		/// </summary>
		public static int DaysInMonth()
		{
			DateTime now = DateTime.Today;
			return DateTime.DaysInMonth(now.Year, now.Month);
		}
		/// <summary>
		/// 期間内に含まれる日数（期間の始まりから終わりまで）
		/// date1/9、date/10の期間の場合、2日になる
		/// </summary>
		/// <param name="date1"></param>
		/// <param name="date2"></param>
		/// <returns></returns>
		public static int DaysInRange(DateTime date1, DateTime date2)
		{
			// MinDate and MaxDate order the arguments, so either order gives the same count;
			// subtracting the .Date values drops the time of day, so two times on the same day
			// give 1.
			DateTime min = MinDate(date1, date2);
			DateTime max = MaxDate(date1, date2);
			//始まり日と終わり日の間に含まれる日数を計算するので、終わり日に+1する
			TimeSpan span = max.Date - min.Date;
			return span.Days + 1;
		}
		// ChangeYear(DateTime.Now, 2008);
		public static DateTime ChangeYear(DateTime baseDate, int year)
		{
			// Rebuilds the value field by field, so milliseconds are dropped and Kind becomes
			// Unspecified; moving February 29 into a non-leap year throws
			// ArgumentOutOfRangeException.
			return new DateTime(
				year, baseDate.Month, baseDate.Day,
				baseDate.Hour, baseDate.Minute, baseDate.Second);
		}
		// var now = ChangeMonth(DateTime.Now, 3);
		public static DateTime ChangeMonth(DateTime baseDate, int month)
		{
			// Keeps the day number, so moving day 31 into a 30-day month throws
			// ArgumentOutOfRangeException rather than clamping to the month end.
			return new DateTime(
				baseDate.Year, month, baseDate.Day,
				baseDate.Hour, baseDate.Minute, baseDate.Second);
		}
		// ChangeDay(DateTime.Now, 20);
		public static DateTime ChangeDay(DateTime baseDate, int day)
		{
			// The day must exist in baseDate's month; GetFirstDay and GetLastDay build on this and
			// keep baseDate's time of day.
			return new DateTime(
				baseDate.Year, baseDate.Month, day,
				baseDate.Hour, baseDate.Minute, baseDate.Second);
		}
		// ChangeHour(DateTime.Now, 17);
		public static DateTime ChangeHour(DateTime baseDate, int hour)
		{
			return new DateTime(
				baseDate.Year, baseDate.Month, baseDate.Day,
				hour, baseDate.Minute, baseDate.Second);
		}
		// ChangeMinute(DateTime.Now, 43);
		public static DateTime ChangeMinute(DateTime baseDate, int minute)
		{
			return new DateTime(
				baseDate.Year, baseDate.Month, baseDate.Day,
				baseDate.Hour, minute, baseDate.Second);
		}
		// ChangeSecond(DateTime.Now, 30);
		public static DateTime ChangeSecond(DateTime baseDate, int second)
		{
			return new DateTime(
				baseDate.Year, baseDate.Month, baseDate.Day,
				baseDate.Hour, baseDate.Minute, second);
		}
		// ChangeDate(DateTime.Now, 2008, 10, 21);
		public static DateTime ChangeDate(
			DateTime baseDate, int year, int month, int day)
		{
			// Replaces the whole date but keeps hour, minute and second; GetFiscalYearFirstDate
			// and GetFiscalYearLastDate rely on this.
			return new DateTime(
				year, month, day,
				baseDate.Hour, baseDate.Minute, baseDate.Second);
		}
		// ChangeTime(DateTime.Now, 22, 20, 55);
		public static DateTime ChangeTime(
			DateTime baseDate, int hour, int minute, int second)
		{
			// The ChangeTime overloads keep the calendar day and replace the clock; omitted parts
			// become zero, so ChangeTime(d) is d at midnight without milliseconds.
			return new DateTime(
				baseDate.Year, baseDate.Month, baseDate.Day, hour, minute, second);
		}
		public static DateTime ChangeTime(
			DateTime baseDate, int hour, int minute)
		{
			return new DateTime(
				baseDate.Year, baseDate.Month, baseDate.Day, hour, minute, 0);
		}
		public static DateTime ChangeTime(
			DateTime baseDate, int hour)
		{
			return new DateTime(
				baseDate.Year, baseDate.Month, baseDate.Day, hour, 0, 0);
		}
		public static DateTime ChangeTime(
			DateTime baseDate)
		{
			return new DateTime(
				baseDate.Year, baseDate.Month, baseDate.Day, 0, 0, 0);
		}
		public static DateTime ChangeTime(
			DateTime baseDate, TimeSpan span)
		{
			// Uses only the Hours, Minutes and Seconds components of span, so a span of 25 hours
			// sets 01:00:00 on the same day instead of rolling into the next.
			return new DateTime(
				baseDate.Year, baseDate.Month, baseDate.Day,
				span.Hours, span.Minutes, span.Seconds);
		}
		public static DateTime CreateDateTime(
			TimeSpan span)
		{
			// Combines today's date from DateTime.Now with the span's clock components.
			return ChangeTime(DateTime.Now, span);
		}
		// RemoveMinutes(DateTime.Now);
		public static DateTime RemoveMinutes(DateTime baseDate)
		{
			// RemoveMinutes, RemoveSeconds and RemoveMilliseconds truncate rather than round:
			// 10:59:59 passed to RemoveMinutes becomes 10:00:00.
			return new DateTime(
				baseDate.Year, baseDate.Month, baseDate.Day, baseDate.Hour, 0, 0);
		}
		// RemoveSeconds(DateTime.Now);
		public static DateTime RemoveSeconds(DateTime baseDate)
		{
			return new DateTime(
				baseDate.Year, baseDate.Month, baseDate.Day,
				baseDate.Hour, baseDate.Minute, 0);
		}
		// RemoveMilliseconds(DateTime.Now);
		public static DateTime RemoveMilliseconds(DateTime baseDate)
		{
			return new DateTime(
				baseDate.Year, baseDate.Month, baseDate.Day,
				baseDate.Hour, baseDate.Minute, baseDate.Second);
		}
		// ChangeDay(DateTime.Now, 1);
		public static DateTime GetFirstDay(DateTime baseDate)
		{
			return ChangeDay(baseDate, 1);
		}
		// GetFirstDay();
		public static DateTime GetFirstDay()
		{
			// Passes DateTime.Now.Date, so the no-argument variants return midnight values.
			return GetFirstDay(DateTime.Now.Date);
		}
		// ChangeDay(DateTime.Now, DateTime.DaysInMonth(baseDate.Year, baseDate.Month));
		public static DateTime GetLastDay(DateTime baseDate)
		{
			// DaysInMonth supplies the last day number, 28 or 29 for February depending on the
			// leap year; baseDate's time of day is kept.
			return ChangeDay(baseDate, DateTime.DaysInMonth(baseDate.Year, baseDate.Month));
		}
		// GetLastDay();
		public static DateTime GetLastDay()
		{
			return GetLastDay(DateTime.Now.Date);
		}
		// new DateTime(DateTime.Now.Year, 1, 1);
		public static DateTime GetFirstDayInYear(DateTime baseDate)
		{
			// Built from the year alone, so the result is midnight regardless of baseDate's time.
			return new DateTime(baseDate.Year, 1, 1);
		}
		// GetFirstDayInYear();
		public static DateTime GetFirstDayInYear()
		{
			return GetFirstDayInYear(DateTime.Now.Date);
		}
		// new DateTime(DateTime.Now.Year, 12, 31);
		public static DateTime GetLastDayInYear(DateTime baseDate)
		{
			return new DateTime(baseDate.Year, 12, 31);
		}
		// GetLastDayInYear();
		public static DateTime GetLastDayInYear()
		{
			return GetLastDayInYear(DateTime.Now.Date);
		}
		public static DateTime GetFiscalYearFirstDate(DateTime date)
		{
			// Months 1 to 3 belong to the fiscal year that began the previous April, so a February
			// date in year Y gives April 1 of Y-1, with the time of day of date kept.
			int year = (date.Month <= 3) ? date.Year - 1 : date.Year;
			return ChangeDate(date, year, 4, 1);
		}
		public static DateTime GetFiscalYearFirstDate()
		{
			return GetFiscalYearFirstDate(DateTime.Now.Date);
		}
		public static DateTime GetFiscalYearLastDate(DateTime date)
		{
			int year = (date.Month <= 3) ? date.Year - 1 : date.Year;
			// The fiscal year ends on March 31 after its start year: a May date in year Y gives
			// March 31 of Y+1, and a February date in Y gives March 31 of Y.
			return ChangeDate(date, year + 1, 3, 31);
		}
		public static DateTime GetFiscalYearLastDate()
		{
			return GetFiscalYearLastDate(DateTime.Now.Date);
		}
		public static int GetFiscalYear(DateTime date)
		{
			// Same April-start rule, returning the start year as the fiscal year number.
			if(date.Month > 3)
				return date.Year;
			return date.Year - 1;
		}
		public static int GetFiscalYear()
		{
			return GetFiscalYear(DateTime.Now.Date);
		}
		/// <summary>
		/// Walks every day from day 1 until AddDays crosses into the next month, collecting the
		/// days on the given weekday; the list has four or five entries.
		/// </summary>
		public static List<DateTime> GetWeeks(int year, int month, DayOfWeek week)
		{
			var list = new List<DateTime>();
			var d = new DateTime(year, month, 1);
			for(;
				d.Month == month;
				d = d.AddDays(1)) {
				if(d.DayOfWeek == week)
					list.Add(d);
			}
			return list;
		}
		public static string GetSizeString(long byteSize)
		{
			var info = new StringBuilder();

			long kb = byteSize;
			// Exactly 1024 bytes stays in the Byte branch because the tests use strict
			// greater-than; the nested checks pick KB, MB or GB by the same rule.
			if(kb > 1024) {
				// MB
				if(kb > 1048576) {
					// GB
					if(kb > 1073741824) {
						// The first two divisions are on long values and drop fractions:
						// 1,610,612,736 bytes gives 1536 after two divisions, then 1536 / 1024.0 =
						// 1.5, shown as 1.5 GB after truncation to two places.
						double gb = kb / 1024 / 1024 / 1024.0;
						info.AppendFormat("{0} GB", 切り捨て(gb, 2));
					} else {
						double mb = kb / 1048576.0;
						// Above 100 MB no decimals are kept; at or below, one truncated decimal,
						// so 15.78 MB prints as 15.7 MB.
						if(mb > 100) {
							info.AppendFormat("{0} MB", 切り捨て(mb, 0));
						} else {
							info.AppendFormat("{0} MB", 切り捨て(mb, 1));
						}
					}
				} else {
					double k = kb / 1024.0;
					// The KB value is printed unrounded with all its decimals: 1536 bytes gives
					// 1.5 KB and 1100 bytes gives 1.07421875 KB.
					info.AppendFormat("{0} KB", k);
				}
			} else {
				info.AppendFormat("{0} Byte", kb);
			}
			return info.ToString();
		}
		/// <summary>
		/// Same thresholds and formatting as the long overload, for unsigned sizes.
		/// </summary>
		public static string GetSizeString(ulong byteSize)
		{
			var info = new StringBuilder();

			ulong kb = byteSize;
			if(kb > 1024) {
				// MB
				if(kb > 1048576) {
					// GB
					if(kb > 1073741824) {
						double gb = kb / 1024 / 1024 / 1024.0;
						info.AppendFormat("{0} GB", 切り捨て(gb, 2));
					} else {
						double mb = kb / 1048576.0;
						if(mb > 100) {
							info.AppendFormat("{0} MB", 切り捨て(mb, 0));
						} else {
							info.AppendFormat("{0} MB", 切り捨て(mb, 1));
						}
					}
				} else {
					double k = kb / 1024.0;
					info.AppendFormat("{0} KB", k);
				}
			} else {
				info.AppendFormat("{0} Byte", kb);
			}
			return info.ToString();
		}
		/// <summary>
		/// Never goes beyond KB: 5,242,880 bytes prints as 5120 KB.
		/// </summary>
		public static string GetKBSizeString(long byteSize)
		{
			var info = new StringBuilder();

			long kb = byteSize;
			if(kb > 1024) {
				double k = kb / 1024.0;
				info.AppendFormat("{0} KB", k);
			} else {
				info.AppendFormat("{0} Byte", kb);
			}
			return info.ToString();
		}
		#endregion

		#region String

		public static string CombineUri(string s1, string s2)
		{
			// Joins with a backslash unless s1 already ends with one; only the end of s1 is
			// checked, s2 is appended as given.
			return (s1.EndsWith("\\"))
				? string.Format("{0}{1}", s1, s2)
				: string.Format("{0}\\{1}", s1, s2);
		}

		public static string DecString<T>(int dec, T value)
		{
			// Builds a format such as {0:F2} at run time, so dec must be non-negative; value
			// 3.14159 with dec 2 gives 3.14.
			return string.Format("{0:F" + dec + "}", value);
		}
		public static string ZeroString(int padding, int value)
		{
			// The D format pads the absolute value with zeros and keeps a minus sign, which the
			// Replace then strips: -5 with padding 3 gives -005, then 005.
			return string.Format("{0:D" + padding + "}", value).Replace("-", "");
		}
		public static string ChangeDirectoryName(string path, string directoryName)
		{
			string file = Path.GetFileName(path);
			return Path.Combine(directoryName, file);
		}
		// string value = GetShortPath(@"d:\temp test test.txt");
		public static string GetShortPath(string path)
		{
			var sb = new StringBuilder(1024);
			// GetShortPathName returns 0 on failure, which becomes an exception here; the buffer
			// holds up to 1024 characters.
			uint r = Kernel32.GetShortPathName(path, sb, (uint)sb.Capacity);
			if(r == 0)
				throw new Exception("WinAPIのGetShortPathNameでエラー!");
			return sb.ToString();
		}
		// AddFileNameSuffix(@"d:\temp1\aaa.txt", "_1");
		public static string AddFileNameSuffix(string path, string suffix)
		{
			string dir = Path.GetDirectoryName(path);
			//拡張子を除外した名前
			string fileNameWithoutExt = Path.GetFileNameWithoutExtension(path);
			//ピリオドを含んだ拡張子
			string ext = Path.GetExtension(path);

			// Reassembles folder, base name, suffix and extension, so d:\temp1\aaa.txt with _1
			// gives d:\temp1\aaa_1.txt; a name without extension just gets the suffix appended.
			return string.Format(@"{0}\{1}{2}{3}", dir, fileNameWithoutExt, suffix, ext);
		}
		//四捨五入
		public static double 四捨五入(double value, int dec)
		{
			// AwayFromZero makes 2.5 round to 3 and -2.5 to -3, where the default banker's
			// rounding gives 2 and -2.
			return Math.Round(value, dec, MidpointRounding.AwayFromZero);
		}
		public static decimal 四捨五入(decimal value, int dec)
		{
			return Math.Round(value, dec, MidpointRounding.AwayFromZero);
		}
		//切り捨て
		public static double 切り捨て(double value, int dec)
		{
			// Scales by 10 to the power dec, floors and scales back, so values move toward
			// negative infinity: 1.29 with dec 1 gives 1.2, and -1.25 gives -1.3 because
			// floor(-12.5) is -13.
			double c = Math.Pow(10, dec);
			return Math.Floor(value * c) / c;
		}
		public static decimal 切り捨て(decimal value, int dec)
		{
			// Same scaling done in decimal; the factor comes from Math.Pow as a double before
			// conversion.
			decimal c = (decimal)Math.Pow(10, dec);
			return Math.Floor(value * c) / c;
		}

		public static int RoundMinMax(int value, int min, int max)
		{
			// Clamps into min..max; Max is applied first and Min last, so if min exceeds max the
			// result is max: value 5, min 10, max 3 gives 3.
			value = Math.Max(value, min);
			value = Math.Min(value, max);
			return value;
		}

		public static double RoundMinMax(double value, double min, double max)
		{
			value = Math.Max(value, min);
			value = Math.Min(value, max);
			return value;
		}

		public static decimal RoundMinMax(decimal value, decimal min, decimal max)
		{
			value = Math.Max(value, min);
			value = Math.Min(value, max);
			return value;
		}

		/// <summary>
		/// 例外オブジェクトをフラットな文字列に変換する
		/// </summary>
		/// <param name="e"></param>
		/// <returns></returns>
		public static string GetFlatExceptionString(Exception e, bool stackTrace = false)
		{
			// Walks from the outer exception inward through InnerException, writing one block per
			// level with a separator line between blocks; multi-line messages are joined with two
			// spaces so each message stays on one line.
			Exception ex = e;
			var sb = new StringBuilder();
			while(ex != null) {
				if(sb.Length != 0)
					sb.AppendLine("=== InnerException ===");
				if(stackTrace)
					sb.AppendLine("Exception type: " + ex.GetType() + " からの例外");
				sb.AppendLine(string.Join("  ",
					ex.Message.Split(new string[] { Environment.NewLine }, StringSplitOptions.None)));
				if(stackTrace)
					sb.AppendLine(ex.StackTrace);
				//次の例外へ
				ex = ex.InnerException;
			}
			return sb.ToString();
		}

		/// <summary>
		/// baseDirを親フォルダとして、そのパスに対する相対パスを取得する。
		/// </summary>
		/// <param name="baseDir">親フォルダのパス（絶対パス※"\\"始まり指定オーケー）</param>
		/// <param name="path">baseDirから見た相対パスが何を返却されるのか確認したいファイル、もしくはフォルダパス（絶対パス）</param>
		/// <returns></returns>
		public static string GetRelativePath(string baseDir, string path)
		{
			// Uri needs forward slashes; the relative result is unescaped so %20 and similar
			// become the original characters, then slashes turn back into backslashes.
			baseDir = baseDir.Replace(@"\", "/");
			path = path.Replace(@"\", "/");
			// Uri treats baseDir as a folder only when it ends with a separator; otherwise its
			// last segment counts as a file, so C:\a\b with C:\a\b\c.txt gives b\c.txt while
			// C:\a\b\ gives c.txt.
			Uri bu = new Uri(baseDir);
			Uri u = new Uri(path);
			return Uri.UnescapeDataString(bu.MakeRelativeUri(u).ToString()).Replace("/", @"\").Replace('/', '\\');
		}

		/// <summary>
		/// baseDirを親フォルダとして、そのパスから見た絶対パスを取得する
		/// </summary>
		/// <param name="baseDir">親フォルダのパス（絶対パス※"\\"始まり指定オーケー）</param>
		/// <param name="path">baseDirから見た相対パスが何を返却されるのか確認したいファイル、もしくはフォルダパス（相対パス）</param>
		/// <returns></returns>
		public static string GetFullPath(string baseDir, string path)
		{
			baseDir = baseDir.Replace(@"\", "/");
			path = path.Replace(@"\", "/");
			// Resolves path against baseDir with Uri rules, so .. segments are applied and the
			// same trailing-separator rule holds: base C:\a\b with x.txt gives C:\a\x.txt.
			Uri b = new Uri(baseDir);
			Uri u = new Uri(b, path);

			return u.LocalPath.Replace("/", "\\").Replace('/', '\\');
		}

		#endregion

		#region File, IO

		// WM_Close("ConsoleWindowClass", null);
		public static bool WM_Close(string lpClassName, string lpWindowName)
		{
			// FindWindow needs an exact class or title match, with null meaning any; false means
			// no window was found, not that closing failed.
			IntPtr handle = User32.FindWindow(lpClassName, lpWindowName);
			if(handle == IntPtr.Zero)
				return false;
			WM_Close(handle);
			return true;
		}

		public static void WM_Close(IntPtr handle)
		{
			// PostMessage queues the close request and returns without waiting, so the window may
			// still exist when this returns and may decline to close.
			User32.PostMessage(handle, WM_CLOSE, IntPtr.Zero, IntPtr.Zero);
		}
		public static bool ForceWM_Close(string lpClassName, string lpWindowName)
		{
			string className = lpClassName;
			string title = lpWindowName;
			IntPtr handle = IntPtr.Zero;

			// Unlike WM_Close, matching is by substring on both class name and title; the captured
			// handle variable carries the result out of the callback.
			var enumHandler = new User32.EnumWindowCallBack(delegate(IntPtr hWnd, int lParam)
			{
				// Names longer than the 256-character buffers are cut off before matching.
				var clsName = new StringBuilder(256);
				var windowText = new StringBuilder(256);
				User32.GetClassName(hWnd, clsName, clsName.Capacity);
				User32.GetWindowText(hWnd, windowText, windowText.Capacity);
				//クラス名とタイトル名が両方一致するもの
				if(clsName.ToString().Contains(className) &&
					windowText.ToString().Contains(title)) {
					handle = hWnd;
					// Returning false stops EnumWindows at the first match, so only one window is
					// closed even if several match.
					return false;
				}
				return true;
			});

			User32.EnumWindows(enumHandler, 0);
			if(handle == IntPtr.Zero)
				return false;
			WM_Close(handle);
			return true;
		}

		public static void CloseMainWindow(string processName)
		{
			// Each process of that name is asked to close its main window, and then WM_CLOSE is
			// also posted to the unowned top-level window that FindMainWindow picks.
			System.Diagnostics.Process[] ps = System.Diagnostics.Process.GetProcessesByName(processName);
			foreach(var p in ps) {
				p.CloseMainWindow();
			}
			WM_Close(FindMainWindow(processName));
		}

		public static IntPtr FindMainWindow(string processName)
		{
			System.Diagnostics.Process[] ps = System.Diagnostics.Process.GetProcessesByName(processName);
			if(ps.Length == 0)
				return IntPtr.Zero;

			// Only the first process of that name is considered when several are running.
			var process = ps[0];
			var handle = IntPtr.Zero;

			var enumHandler = new User32.EnumWindowCallBack(delegate(IntPtr hWnd, int lParam)
			{
				int prsId;
				User32.GetWindowThreadProcessId(hWnd, out prsId);
				if(process.Id == prsId) {
					// A window with no owner counts as the main window; the first such top-level
					// window of the process ends the enumeration.
					if(User32.GetWindow(hWnd, User32.GetWindowCommand.GW_OWNER) == IntPtr.Zero) {
						handle = hWnd;
						return false;
					}
				}
				return true;
			});

			User32.EnumWindows(enumHandler, 0);
			return handle;
		}

		/// <summary>
		/// SetForegroundWindow alone may be ignored when the caller does not own the foreground.
		/// The loop attaches this thread's input to the current foreground window's thread and
		/// retries until the handle becomes the foreground window, or stops when a retry is
		/// refused, as for an invalid handle.
		/// </summary>
		public static void Windowを確実に前面に出す(IntPtr handle)
		{
			//SetForegroundWindowって、相手がスレッドに属してないと反応しないっぽい
			User32.SetWindowPos(handle, Const.HWND_TOP, 0, 0, 0, 0, SWP_NOMOVE | SWP_NOSIZE);
			// First attempt without joining input queues; the loop below runs only if this did not
			// make the window the foreground one.
			User32.SetForegroundWindow(handle);
			//1回で動かない場合もあるので繰り返す
			while(handle != User32.GetForegroundWindow()) {
				//前面にするウィンドウが属するプロセスのスレッドから入力を受ける権利をもらう
				//System.Threading.Thread.CurrentThread.ManagedThreadIdでもスレッドのＩＤは取れるが、WinAPIのスレッドＩＤと一致しない
				uint foreThreadId = Kernel32.GetCurrentThreadId();
				int prs;
				uint appThreadId = User32.GetWindowThreadProcessId(User32.GetForegroundWindow(), out prs);
				// The join is undone right after the attempt and before the activated check, so
				// the two threads are never left attached when the loop breaks.
				User32.AttachThreadInput(foreThreadId, appThreadId, true);
				User32.SetWindowPos(handle, Const.HWND_TOP, 0, 0, 0, 0, SWP_NOMOVE | SWP_NOSIZE);
				bool activated = User32.SetForegroundWindow(handle);
				User32.AttachThreadInput(foreThreadId, appThreadId, false);
				if (!activated) break;
			}
		}

		/// <summary>
		/// 文字コード未指定ならshift-jisで保存
		/// </summary>
		/// <param name="path"></param>
		/// <param name="contents"></param>
		/// <param name="encoding"></param>
		public static void WriteAllText(string path, string contents, Encoding encoding = null)
		{
			// A null encoding selects Shift_JIS and false truncates an existing file; an encoding
			// with a preamble, such as Encoding.UTF8, writes a byte order mark first.
			using(var writer = new StreamWriter(path, false,
				(encoding == null) ? Encoding.GetEncoding("shift_jis") : encoding))
				writer.Write(contents);
		}
		public static void WriteAllLines(string path, List<string> contents, Encoding encoding = null)
		{
			using(var writer = new StreamWriter(path, false,
				(encoding == null) ? Encoding.GetEncoding("shift_jis") : encoding)) {
				// Each item is followed by a line break, so the file ends with a newline.
				foreach(var line in contents)
					writer.WriteLine(line);
			}
		}
		public static void AppendAllText(string path, string contents, Encoding encoding = null)
		{
			// Same as WriteAllText but appends to the end; a missing file is created.
			using(var writer = new StreamWriter(path, true,
				(encoding == null) ? Encoding.GetEncoding("shift_jis") : encoding))
				writer.Write(contents);
		}
		public static void AppendAllLines(string path, List<string> contents, Encoding encoding = null)
		{
			using(var writer = new StreamWriter(path, true,
				(encoding == null) ? Encoding.GetEncoding("shift_jis") : encoding)) {
				foreach(var line in contents)
					writer.WriteLine(line);
			}
		}
		public static string ReadAllText(string path, bool is_read_only, Encoding  encoding)
		{
			if(encoding == null)
				encoding = Encoding.GetEncoding("shift_jis");
			// The read-only path shares ReadWrite, so reading works while another program holds
			// the file open for writing; the other path uses the default sharing and can fail in
			// that case.
			if(is_read_only) {
				//保存ソフトとかで書き込みが起きていてもロックしない
				using(FileStream f = new FileStream(path, FileMode.Open,
						FileAccess.Read, FileShare.ReadWrite)) {
					using(var reader = new StreamReader(f, encoding))
						return reader.ReadToEnd();
				}
			}

			using(var reader = new StreamReader(path, encoding))
				return reader.ReadToEnd();
		}
		public static string ReadAllText(string path)
		{
			return ReadAllText(path, false, null);
		}
		public static string ReadAllText(string path, bool is_read_only)
		{
			return ReadAllText(path, is_read_only, null);
		}
		public static string ReadAllText(string path, Encoding encoding)
		{
			return ReadAllText(path, false, encoding);
		}
		public static List<string> ReadAllLines(string path, Encoding encoding = null)
		{
			var lines = new List<string>();
			using(var reader = new StreamReader(path,
				(encoding == null) ? Encoding.GetEncoding("shift_jis") : encoding)) {
				// ReadLine strips line endings, and a final line break does not add an empty
				// entry.
				while(!reader.EndOfStream)
					lines.Add(reader.ReadLine());
			}
			return lines;
		}
		/// <summary>
		/// Opens with FileShare.ReadWrite, so it also succeeds while another program has the file
		/// open. It makes 5 attempts about 1 second apart. On success the caller owns the returned
		/// stream and must dispose it.
		/// </summary>
		public static bool CanReadOnlyAccess(string path, out Stream readOnlyStream)
		{
			Stream res = null;
			//何度か試行し、それでもダメならダメとする。
			int count = 5;
			// File.Open either returns a stream or throws, so the first success breaks out; each
			// failure, the fifth included, sleeps one second, so a failing call takes about five
			// seconds and leaves readOnlyStream null.
			for(int i = 0; i < count; i++)
				try {
					if((res = File.Open(path,
							FileMode.Open, FileAccess.Read, FileShare.ReadWrite)) != null)
						break;
				} catch {
					System.Threading.Thread.Sleep(1000);
				}
			readOnlyStream = res;
			if(res != null)
				return true;
			return false;
		}
		public static bool WaitForFileAccess(string path, TimeSpan span)
		{
			Stream stream = null;
			// Retries an exclusive open with FileShare.None until span has elapsed; a zero or
			// negative span skips the loop and returns false.
			var start = DateTime.Now;
			try {
				while(span > DateTime.Now.Subtract(start))
					try {
						if((stream = File.Open(path,
								FileMode.Open, FileAccess.Read, FileShare.None)) != null)
							break;
					} catch {
						System.Threading.Thread.Sleep(1000);
					}
				if(stream != null)
					return true;
				return false;
			} finally {
				// The stream is closed before returning, so true only reports that exclusive
				// access was possible at that moment; another process can take the file again
				// afterwards.
				if(stream != null)
					stream.Dispose();
			}
		}
		public static int SendToRecycleBin(string path)
		{
			Shell32.SHFILEOPSTRUCT info = new Shell32.SHFILEOPSTRUCT();
			info.hwnd = IntPtr.Zero;
			info.wFunc = Shell32.FOFunc.FO_DELETE;
			// pFrom must end with two null characters; marshalling adds one and the appended one
			// is the second. FOF_ALLOWUNDO sends the item to the Recycle Bin instead of deleting
			// it outright.
			info.pFrom = path + '\0';
			info.pTo = null;
			info.fFlags = Shell32.FOFlags.FOF_ALLOWUNDO;
			info.fAnyOperationsAborted = false;
			info.hNameMappings = IntPtr.Zero;
			info.lpszProgressTitle = "";

			// Returns the SHFileOperation result, 0 on success.
			return Shell32.SHFileOperation(ref info);
		}

		public static long GetFileSize(string path)
		{
			var fi = new FileInfo(path);
			return fi.Length;
		}

		/// <summary>
		/// ディレクトリ容量を計算する
		/// </summary>
		/// <param name="dir">計算対象のディレクトリ</param>
		/// <returns>ディレクトリ容量を返す。単位：byte</returns>
		public static long GetDirectorySize(string dir)
		{
			// Recursively adds the length of every file below dir; folders themselves add nothing,
			// and an unreadable subfolder throws instead of being skipped.
			DirectoryInfo di = new DirectoryInfo(dir);

			long size = 0;

			//ファイルの合計サイズを算出します。
			foreach(FileInfo fi in di.GetFiles()) {
				size += fi.Length;
			}

			//サブフォルダの合計サイズを算出します。
			foreach(DirectoryInfo dirInfo in di.GetDirectories()) {
				size += GetDirectorySize(dirInfo.FullName);
			}

			return size;
		}
		public static string NumberingFileCopy(string from, string to)
		{
			string value = to;
			// Candidates run to, then to with _001, _002 and so on, each suffix built from the
			// original to rather than the previous candidate; the returned value is the last
			// candidate considered.
			for(int i = 0; i < 999; i++) {
				if(File.Exists(value)) {
					//同じファイル名で存在する場合は、連番をつける
					value = AddFileNameSuffix(to, string.Format("_{0:000}", i + 1));
					continue;
				}
				// File.Copy without overwrite throws if the file appears between the existence
				// check and the copy.
				File.Copy(from, value);
				break;
			}
			return value;
		}

		/// <summary>
		/// 指定されたパスの拡張子を別の拡張子に変更します。
		/// </summary>
		/// <param name="path">ファイルのパス</param>
		/// <param name="extension">新しい拡張子</param>
		/// <returns></returns>
		public static string ChangeExtension(string path, string extension)
		{
			return Path.ChangeExtension(path, extension);
		}
		public static string Combine(params string[] paths)
		{
			return Path.Combine(paths);
		}
		public static string Combine(string path1, string path2)
		{
			return Path.Combine(path1, path2);
		}
		public static string Combine(string path1, string path2, string path3)
		{
			return Path.Combine(path1, path2, path3);
		}
		public static string Combine(string path1, string path2, string path3, string path4)
		{
			return Path.Combine(path1, path2, path3, path4);
		}
		public static string GetDirectoryName(string path)
		{
			return Path.GetDirectoryName(path);
		}
		public static string GetDirectoryNameWithout(string path)
		{
			// Returns only the name of the containing folder: C:\a\b\c.txt gives b.
			return GetFileName(Path.GetDirectoryName(path));
		}
		public static string GetExtension(string path)
		{
			return Path.GetExtension(path);
		}
		public static string GetFileName(string path)
		{
			return Path.GetFileName(path);
		}
		public static string GetFileNameWithoutExtension(string path)
		{
			return Path.GetFileNameWithoutExtension(path);
		}
		public static string GetFullPath(string path)
		{
			return Path.GetFullPath(path);
		}
		public static string GetPathRoot(string path)
		{
			return Path.GetPathRoot(path);
		}
		public static bool FileExists(string path)
		{
			return File.Exists(path);
		}
		public static bool DirectoryExists(string dir)
		{
			return Directory.Exists(dir);
		}
		public static DirectoryInfo CreateDirectory(string dir)
		{
			return Directory.CreateDirectory(dir);
		}
		public static void CreateDirectoryNotExists(string dir)
		{
			if(DirectoryExists(dir))
				return;
			CreateDirectory(dir);
		}
		public static string[] GetDirectories(string dir)
		{
			// These overloads default to SearchOption.AllDirectories and so recurse, whereas
			// Directory.GetDirectories alone searches only the top level.
			return Directory.GetDirectories(dir, "*", SearchOption.AllDirectories);
		}
		public static string[] GetDirectories(string dir, string search_pattern)
		{
			return Directory.GetDirectories(dir, search_pattern, SearchOption.AllDirectories);
		}
		public static string[] GetDirectories(string dir, string search_pattern,
			SearchOption search_option)
		{
			return Directory.GetDirectories(dir, search_pattern, search_option);
		}
		public static string[] GetFiles(string dir)
		{
			// Recursive by default as well, with the pattern * matching every file.
			return Directory.GetFiles(dir, "*", SearchOption.AllDirectories);
		}
		public static string[] GetFiles(string dir, string search_pattern)
		{
			return Directory.GetFiles(dir, search_pattern, SearchOption.AllDirectories);
		}
		public static string[] GetFiles(string dir, string search_pattern,
			SearchOption search_option)
		{
			return Directory.GetFiles(dir, search_pattern, search_option);
		}
		/// <summary>
		/// Expands each folder entry into all files below it and passes every other entry through
		/// unchanged, whether or not it exists; output order follows the input.
		/// </summary>
		public static string[] GetFiles(string[] files)
		{
			var list = new List<string>();
			foreach(var item in files) {
				if(DirectoryExists(item)) {
					foreach(var subitem in GetFiles(item, "*", SearchOption.AllDirectories)) {
						list.Add(subitem);
					}
				} else {
					list.Add(item);
				}
			}
			return list.ToArray();
		}
		public static string[] GetFiles(string[] files, string search_pattern)
		{
			var list = new List<string>();
			foreach(var item in files) {
				if(DirectoryExists(item)) {
					foreach(var subitem in GetFiles(item, search_pattern, SearchOption.AllDirectories)) {
						list.Add(subitem);
					}
				} else {
					list.Add(item);
				}
			}
			return list.ToArray();
		}
		public static string[] GetFileSystemEntries(string dir)
		{
			return Directory.GetFileSystemEntries(dir, "*", SearchOption.AllDirectories);
		}
		public static string[] GetFileSystemEntries(string dir, string search_pattern)
		{
			return Directory.GetFileSystemEntries(dir, search_pattern, SearchOption.AllDirectories);
		}
		public static string[] GetFileSystemEntries(string dir, string search_pattern,
			SearchOption search_option)
		{
			return Directory.GetFileSystemEntries(dir, search_pattern, search_option);
		}
		/// <summary>
		/// The caller owns and must dispose the stream; ReadWrite sharing lets other programs keep
		/// writing while it is open.
		/// </summary>
		public static FileStream GetReadOnlyStream(string path)
		{
			return new FileStream(path,
				FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
		}
		public static void DeleteFile(string path)
		{
			File.Delete(path);
		}
		public static void DeleteDirectory(string dir, bool delete_top_dir = true)
		{
			var di = new DirectoryInfo(dir);
			// A missing folder is a no-op instead of an error.
			if(!di.Exists)
				return;

			// Read-only marks are cleared first because Delete fails on read-only entries.
			MakeWritableAll(di);

			if(delete_top_dir) {
				di.Delete(true);
			} else {
				// With delete_top_dir false the folder itself is kept: files at every depth are
				// removed first, then the subfolders.
				foreach(FileInfo file in di.GetFiles("*", SearchOption.AllDirectories)) {
					file.Delete();
				}
				foreach(DirectoryInfo directory in
						di.GetDirectories("*", SearchOption.AllDirectories)) {
					directory.Delete(true);
				}
			}
		}

		private static void MakeWritableAll(DirectoryInfo dir)
		{
			// Setting Normal replaces all attributes, so a read-only item also loses marks such as
			// Hidden.
			if((dir.Attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly) {
				dir.Attributes = FileAttributes.Normal;
			}

			foreach(var file in dir.GetFiles()) {
				if((file.Attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly) {
					file.Attributes = FileAttributes.Normal;
				}
			}

			foreach(var subDir in dir.GetDirectories()) {
				MakeWritableAll(subDir);
			}
		}

		public static void MoveDirectory(string dir_from, string dir_to)
		{
			Directory.Move(dir_from, dir_to);
		}
		public static void MoveFile(string from_path, string to_path)
		{
			File.Move(from_path, to_path);
		}
		public static void CopyDirectory(string dir_from, string dir_to)
		{
			CopyDirectory(dir_from, dir_to,
				_ => true, _ => true);
		}
		public static void CopyDirectory(
			string dir_from, string dir_to,
			Func<string, bool> dir_filter,
			Func<string, bool> file_filter)
		{
			// dir_filter is checked at every level, the top included; rejecting a folder skips it
			// and everything below it.
			if(dir_filter(dir_from) == false)
				return;

			//コピー先のディレクトリがなければ作成する
			if(Directory.Exists(dir_to) == false) {
				// Attributes are copied only when the destination folder is newly created; an
				// existing one keeps its own.
				Directory.CreateDirectory(dir_to);
				//属性もコピー
				File.SetAttributes(dir_to, File.GetAttributes(dir_from));
			}

			//コピー先のディレクトリ名の末尾に"\"をつける
			if(dir_to[dir_to.Length - 1] != Path.DirectorySeparatorChar)
				dir_to += Path.DirectorySeparatorChar;

			//コピー元のディレクトリにあるファイルをコピー
			foreach(string file in Directory.GetFiles(dir_from)) {
				if(file_filter(file)) {
					// Existing files in the destination are overwritten because the third argument
					// is true.
					File.Copy(file, dir_to + Path.GetFileName(file), true);
				}
			}

			//コピー元のディレクトリにあるディレクトリについて、再帰的に呼び出す（指定する引数に注意して）
			foreach(string dir in Directory.GetDirectories(dir_from)) {
				// Recursion passes the subfolder name under dir_to, which ends with a separator by
				// now, so plain concatenation builds the path.
				CopyDirectory(dir, dir_to + Path.GetFileName(dir), dir_filter, file_filter);
			}
		}
		public static void CopyFile(string from_path, string to_path)
		{
			File.Copy(from_path, to_path);
		}
		public static void CopyFile(string from_path, string to_path, bool overwrite)
		{
			File.Copy(from_path, to_path, overwrite);
		}
		/// <summary>
		/// Returns dir\file_name+ext if free; otherwise scans files named file_name*ext, takes the
		/// highest number after the last underscore and tries file_name_N zero-padded to
		/// zero_padding digits, counting up. With report.txt and report_03.txt present and padding
		/// 2, max is 3, report_03.txt exists, so report_04.txt is returned.
		/// </summary>
		public static string GenerateUniquePath(
			string dir, string file_name, string ext, int zero_padding)
		{
			//既存ファイルの最大数を求める。
			int max = 0;
			string format = "{0}_{1:D" + zero_padding + "}";
			// Sanitizing comes first so the same cleaned name is used for the existence check, the
			// search pattern and the candidates.
			file_name = ArchiveNameConvert(file_name);
			string path = dir + @"\" + file_name + ext;
			if(FileExists(path) == false)
				return path;

			foreach(var f in Directory.GetFiles(dir, file_name + @"*" + ext)) {
				var 区切り = Path.GetFileNameWithoutExtension(f).Split('_');
				if(区切り.Length < 2)
					continue;
				int n;
				// Entries whose last underscore part is not a number, such as report_final, do not
				// affect the count.
				if(!int.TryParse(区切り[区切り.Length - 1], out n))
					continue;
				max = Math.Max(max, n);
			}

			string name = string.Format(format, file_name, max);
			//1万まで試す。
			for(int i = 0; i < 10000; i++) {
				path = dir + @"\" + name + ext;
				if(File.Exists(path) == false)
					return path;
				// Each collision bumps the number; after 10000 tries an exception is thrown.
				max++;
				name = string.Format(format, file_name, max);
			}
			throw new Exception(string.Format("ファイルパスの決定に失敗しました。{0}", name));
		}
		private static string ArchiveNameConvert(string fileName)
		{
			string value = fileName;
			// Removes every character the platform forbids in file names.
			foreach(var item in Path.GetInvalidFileNameChars())
				value = value.Replace(item.ToString(), "");
			value = value.Replace("<", "＜");
			value = value.Replace(">", "＞");
			return value;
		}

		#endregion

		#region Process, Thread

		// ExistsProcess("notepad");
		public static bool ExistsProcess(string name, out System.Diagnostics.Process process)
		{
			// With several processes of that name, process ends up holding the last one in the
			// array; non-responding ones are only reported on the console.
			process = null;
			var ps = System.Diagnostics.Process.GetProcessesByName(name);
			foreach(var p in ps) {
				process = p;
				if(!p.Responding)
					Console.WriteLine("PID:{0} 応答してません。", p.Id);
			}
			return ps.Length != 0;
		}

		public static bool ExistsProcess(string name)
		{
			var ps = System.Diagnostics.Process.GetProcessesByName(name);
			foreach(var p in ps) {
				if(!p.Responding)
					Console.WriteLine("PID:{0} 応答してません。", p.Id);
			}
			return ps.Length != 0;
		}

		/// <summary>
		/// These Is checks parse obj.ToString() with the current culture, so a double 3.0 whose
		/// text is 3 passes IsInt32, and null gives false.
		/// </summary>
		public static bool IsInt32(object obj)
		{
			if(obj == null)
				return false;
			Int32 result;
			return Int32.TryParse(obj.ToString(), out result);
		}

		public static bool IsInt64(object obj)
		{
			if(obj == null)
				return false;
			Int64 result;
			return Int64.TryParse(obj.ToString(), out result);
		}

		public static bool IsBoolean(object obj)
		{
			if(obj == null)
				return false;
			Boolean result;
			return Boolean.TryParse(obj.ToString(), out result);
		}

		public static bool IsDouble(object obj)
		{
			if(obj == null)
				return false;
			Double result;
			return Double.TryParse(obj.ToString(), out result);
		}

		public static bool IsDecimal(object obj)
		{
			if(obj == null)
				return false;
			Decimal result;
			return Decimal.TryParse(obj.ToString(), out result);
		}

		public static bool IsByte(object obj)
		{
			if(obj == null)
				return false;
			Byte result;
			return Byte.TryParse(obj.ToString(), out result);
		}

		public static bool IsWord(object obj)
		{
			if(obj == null)
				return false;
			UInt16 result;
			return UInt16.TryParse(obj.ToString(), out result);
		}

		/// <summary>
		/// Accepts anything that parses as UInt64, from 0 up to UInt64.MaxValue.
		/// </summary>
		public static bool IsDWord(object obj)
		{
			if(obj == null)
				return false;
			UInt64 result;
			return UInt64.TryParse(obj.ToString(), out result);
		}

		public static bool IsDateTime(object obj)
		{
			if(obj == null)
				return false;
			DateTime result;
			return DateTime.TryParse(obj.ToString(), out result);
		}

		public static bool IsTimeSpan(object obj)
		{
			if(obj == null)
				return false;
			TimeSpan result;
			return TimeSpan.TryParse(obj.ToString(), out result);
		}

		public static int Get小数点桁数(string text)
		{
			// Counts every character after the first period, so 12.340 gives 3 and 12 gives 0;
			// trailing zeros count and a comma separator is not recognized.
			int i = text.IndexOf('.');
			if(i == -1)
				return 0;

			return (text.Length - i) - 1;
		}

		public static int HexToInt(string hexString)
		{
			// Base-16 Convert.ToInt32 accepts an optional 0x prefix and reads eight hex digits as
			// two's complement, so FFFFFFFF gives -1; null or empty gives 0 and invalid text
			// throws FormatException.
			return string.IsNullOrEmpty(hexString) ? 0 : Convert.ToInt32(hexString, 16);
		}

		public static string IntToHex(int value)
		{
			return value.ToString("X");
		}

		public static string IntToHex(decimal value)
		{
			// The cast truncates toward zero, so 255.9 gives FF; values outside the Int32 range
			// throw OverflowException.
			return ((int)value).ToString("X");
		}

		public static int ToInt32(string text)
		{
			int dec;
			// Invalid or null text gives 0, which cannot be told apart from a real 0.
			return int.TryParse(text, out dec) ? dec : 0;
		}

		public static string[] Splitダブルクォーテーション(
			string text, bool removeD)
		{
			// The shorter overloads fill in a comma separator and the double-quote character
			// before reaching the full version.
			return Splitダブルクォーテーション(text, ',', removeD);
		}

		public static string[] Splitダブルクォーテーション(
			string text, char separator)
		{
			return Splitダブルクォーテーション(text, separator, false);
		}

		public static string[] Splitダブルクォーテーション(
			string text, char separator, bool removeD)
		{
			return Splitダブルクォーテーション(text, separator, '"', removeD);
		}

		public static string[] Splitダブルクォーテーション(
			string text, char separator, char quote, bool removeD)
		{
			// A single pass with one flag: each quote character toggles whether separators are
			// literal. a,"b,c",d gives a, b,c and d with removeD true, and keeps the quotes around
			// b,c when false.
			var list = new List<string>();
			bool is_quotation = false;
			var sb = new StringBuilder();
			for(int i = 0; i < text.Length; i++) {
				if(text[i] == quote) {
					is_quotation = !is_quotation;
					// With removeD the quote is skipped entirely, so a doubled quote inside a
					// field toggles twice and leaves nothing behind.
					if(removeD)
						continue;
				}
				if(text[i] == separator && !is_quotation) {
					list.Add(sb.ToString());
					sb.Length = 0;
				} else {
					sb.Append(text[i]);
				}
			}
			// A trailing empty field is dropped: a, gives one element while a,,b keeps the empty
			// middle field; empty text gives an empty array.
			if(sb.Length > 0)
				list.Add(sb.ToString());

			return list.ToArray();
		}

		//最後の改行マークは削除するので注意
		public static string[] SplitLines(string text,
			StringSplitOptions option = StringSplitOptions.RemoveEmptyEntries)
		{
			// CRLF is folded to LF before splitting; by default empty entries are removed, so
			// blank lines vanish too. A lone CR is not treated as a break.
			return text.Replace("\r\n", "\n").Split(new char[] { '\n' }, option);
		}

		public static string[] SplitSpaces(string text,
			StringSplitOptions option = StringSplitOptions.RemoveEmptyEntries)
		{//全角スペースも半角スペースに置き換えて分割
			// Full-width spaces become ASCII spaces first, so both kinds separate items; runs of
			// spaces yield no empty items with the default option.
			return text.Replace("　", " ").Split(new char[] { ' ' }, option);
		}

		//カンマで分割
		public static string[] SplitComma(string text,
			StringSplitOptions option = StringSplitOptions.RemoveEmptyEntries)
		{
			return Split(text, ',', option);
		}
		public static string[] Split(string text, char separator,
			StringSplitOptions option = StringSplitOptions.RemoveEmptyEntries)
		{
			// Unlike string.Split, these overloads remove empty entries unless told otherwise.
			return text.Split(new char[] { separator }, option);
		}
		public static string[] Split(string text, string separator,
			StringSplitOptions option = StringSplitOptions.RemoveEmptyEntries)
		{
			return text.Split(new string[] { separator }, option);
		}

		//改行文字や、ディレクトリ表示文字は置換
		public static string Filter(string text)
		{
			// Narrowing comes first, so full-width letters, digits and spaces come out as ASCII
			// and katakana as half-width before the symbol list is applied.
			text = ToNarrow(text);

			// CRLF comes before LF in the list so the pair is removed as a unit; the result is
			// trimmed after all removals.
			string[] 文字列置換 = {
				"＼",
				"／",
				"\r\n",
				"\n",
				"[",
				"]",
				"{",
				"\\",
				"｜",
				"；",
				"<",
				">",
				"，",
				"．",
				"＆",
				"～",
				"‐",
				".",
				"“",
				"”",
				"(",
				")",
				"－",
				"＋",
				"≠",
				"＾",
				"｀",
				"'",
				"?",
				"|",
				"‘",
				"’",
				};

			// Each entry is removed everywhere it occurs, in list order.
			foreach(var s in 文字列置換)
				text = text.Replace(s, "");

			return text.Trim();
		}

		//ダブルクォーテーションで囲み、半角スペースで区切る
		public static string Joinダブルクォーテーション(List<string> list)
		{
			return Joinダブルクォーテーション(list.ToArray());
		}
		public static string Joinダブルクォーテーション(string[] list)
		{
			// Each item is wrapped in double quotes and items are separated by one space; quotes
			// already inside an item are written unchanged.
			var sb = new StringBuilder();
			for(int i = 0; i < list.Length; i++) {
				if(i != 0)
					sb.Append(" ");
				sb.AppendFormat("\"{0}\"", list[i]);
			}
			return sb.ToString();
		}
		public static string Join<T>(char separator, List<T> list)
		{
			var sb = new StringBuilder();
			for(int i = 0; i < list.Count; i++) {
				if(i != 0)
					sb.Append(separator);
				// Items go through the format {0}, so a null item becomes an empty string.
				sb.AppendFormat("{0}", list[i]);
			}
			return sb.ToString();
		}

		public static byte[] StructToBytes<T>(T obj)
		{
			// Marshals obj into unmanaged memory of Marshal.SizeOf bytes and copies that block
			// into the array, so the byte layout follows T's marshalling attributes; the memory is
			// freed even if marshalling throws.
			int size = Marshal.SizeOf(typeof(T));
			IntPtr pBuf = Marshal.AllocHGlobal(size);
			byte[] result = new byte[size];
			try {
				Marshal.StructureToPtr(obj, pBuf, false);
				Marshal.Copy(pBuf, result, 0, size);
			} finally {
				if(IntPtr.Zero != pBuf) {
					Marshal.FreeHGlobal(pBuf);
				}
			}
			return result;
		}

		public static T BytesToStruct<T>(byte[] bytes)
		{
			return BytesToStruct<T>(bytes, 0);
		}

		public static T BytesToStruct<T>(byte[] bytes, int startIndex)
		{
			Type type = typeof(T);
			int size = Marshal.SizeOf(type);
			object obj = null;
			IntPtr pBuf = Marshal.AllocHGlobal(size);
			try {
				// Bytes are read from startIndex into a buffer of the struct's marshalled size,
				// which is then turned into T.
				Marshal.Copy(bytes, startIndex, pBuf,
					Math.Min(bytes.Length, size));
				obj = Marshal.PtrToStructure(pBuf, type);
			} finally {
				if(IntPtr.Zero != pBuf) {
					Marshal.FreeHGlobal(pBuf);
				}
			}
			return (T)obj;
		}

		public static Kernel32.SystemTime ConvertToSYSTEMTIME(DateTime date)
		{
			return new Kernel32.SystemTime {
				wYear = (System.UInt16)date.Year,
				wMonth = (System.UInt16)date.Month,
				wDay = (System.UInt16)date.Day,
				wHour = (System.UInt16)date.Hour,
				wMinute = (System.UInt16)date.Minute,
				wSecond = (System.UInt16)date.Second,
				wMilliseconds = (System.UInt16)date.Millisecond,
			};
		}

		public static DateTime ConvertToDateTime(Kernel32.SystemTime sysTime)
		{
			// Builds text in year/month/day hour:minute:second.millisecond order and parses it
			// with DateTime.Parse under the current culture.
			return DateTime.Parse(string.Format(@"{0}/{1}/{2} {3}:{4}:{5}.{6}",
				sysTime.wYear, sysTime.wMonth, sysTime.wDay,
				sysTime.wHour, sysTime.wMinute, sysTime.wSecond,
				sysTime.wMilliseconds));
		}

		public static T Clone<T>(T target)
		{
			object clone = null;
			// シリアル化されたデータを格納しておくストリーム
			using(var ms = new System.IO.MemoryStream()) {
				// BinaryFormatter round-trips the whole object graph through memory, giving a deep
				// copy; every type in the graph must be serializable or Serialize throws.
				var formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
				//ストリームに書き込む
				formatter.Serialize(ms, target);
				//ストリームからシークを戻す
				ms.Position = 0;
				//ストリームからデシリアライズして読み込む
				clone = formatter.Deserialize(ms);
			}
			//オブジェクトを返す
			return (T)clone;
		}

		/// <summary>
		/// Snapshot of one top-level window filled in by GetEnumWindows; Text, Location, Size and
		/// the other fields are captured once and not refreshed, while ShowInTaskbar and the
		/// methods act on the live window through Handle.
		/// </summary>
		public class WindowInfo
		{
			public string Text;
			public string ClassName;
			public string ProcessName;
			public bool HasParent;
			public bool Visible;
			public System.Diagnostics.Process Process;
			public IntPtr Handle;

			public bool ShowInTaskbar
			{
				get
				{
					// Reads the extended style with GetWindowLong and reports true when the 0x80
					// bit is clear; the setter clears that bit for true and sets it for false,
					// leaving other bits alone.
					return (((IntPtr)User32.GetWindowLong(Handle, User32.GWL.EXSTYLE)).ToInt64() & 0x00000080) == 0;
				}
				set
				{
					long ws_stayle = ((IntPtr)User32.GetWindowLong(Handle, User32.GWL.EXSTYLE)).ToInt64();
					if(value)
						User32.SetWindowLong(Handle, User32.GWL.EXSTYLE, new IntPtr(ws_stayle & ~0x00000080));
					else
						User32.SetWindowLong(Handle, User32.GWL.EXSTYLE, new IntPtr(ws_stayle | 0x00000080));
				}
			}

			public Point Location;

			public Size Size;

			public override string ToString()
			{
				return string.Format(@"{0}:{1}:{2}:{3}:{4}", Text, ClassName, ProcessName, HasParent, Visible);
			}

			public bool SetWindowPos(int x, int y, int width = -1, int height = -1, uint flags = SWP_NOSIZE)
			{
				// IntPtr.Zero as insert-after without SWP_NOZORDER also places the window at the
				// top of the z-order; with the default SWP_NOSIZE flag width and height are
				// ignored.
				return User32.SetWindowPos(Handle, IntPtr.Zero, x, y, width, height, flags);
			}

			public bool ShowWindow(User32.SW nCmdShow)
			{
				return User32.ShowWindow(Handle, nCmdShow);
			}

			public void Close()
			{
				// Posts WM_CLOSE to this window without waiting.
				Helper.WM_Close(this.Handle);
			}

			public void Windowを確実に前面に出す()
			{
				Helper.Windowを確実に前面に出す(this.Handle);
			}

			public int Left
			{
				get { return this.Location.X; }
			}

			public int Top
			{
				get { return this.Location.Y; }
			}

			public int Width
			{
				get { return this.Size.Width; }
			}

			public int Height
			{
				get { return this.Size.Height; }
			}

		}

		//========================================
		//◆例外メッセージ
		//========================================
		public static string GetFullStackTrace(Exception ex)
		{
			// Null gives an empty string, which also ends the recursion.
			if(ex == null)
				return string.Empty;

			var sb = new StringBuilder();
			//内側の例外から順に出力する
			if(ex.InnerException != null)
				sb.AppendLine(GetFullStackTrace(ex.InnerException));

			sb.AppendFormat("Type: {0}", ex.GetType());
			sb.AppendLine();
			sb.AppendFormat("Message: {0}", ex.Message);
			sb.AppendLine();

			if(ex.StackTrace != null) {
				// Matches stack lines of the form at Class.Method(params) in file:line N by word
				// positions rather than fixed words, so localized at and in texts also match;
				// frames without file and line information do not match and are left out.
				var re = new Regex(@"^\s*\S+\s+(?<class>.+?)\.(?<method>[^.(]+)\((?<parameters>[^)]*)\)\s+\S+\s+(?<file>.+):\S+\s+(?<line>\d+)\s*$");
				foreach(var row in ex.StackTrace.Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries)) {
					Match m = re.Match(row);
					if(!m.Success)
						continue;
					string className = m.Groups["class"].Value;
					string method = m.Groups["method"].Value;
					string parameters = m.Groups["parameters"].Value;
					string file = m.Groups["file"].Value;
					string line = m.Groups["line"].Value;
					sb.AppendFormat("  {0}.{1}({2}) {3}:{4}",
						className, method, parameters, Path.GetFileName(file), line);
					sb.AppendLine();
				}
			}
			return sb.ToString();
		}

		public static string GetFullStackMessage(Exception ex)
		{
			if(ex == null)
				return string.Empty;

			var sb = new StringBuilder();
			// Recursion writes the innermost message first; AppendLine after each recursive result
			// adds a blank line between levels.
			if(ex.InnerException != null)
				sb.AppendLine(GetFullStackMessage(ex.InnerException));

			sb.AppendFormat("{0}", ex.Message);
			sb.AppendLine();
			return sb.ToString();
		}

		//========================================
		//◆全角・半角変換
		//========================================
		private const int 全角オフセット = 0xFEE0;

		/// <summary>
		/// Index-aligned with 全角カナ: entry i here and entry i there are the same kana. Two-character
		/// voiced and semi-voiced pairs come before the plain letters so they are replaced whole;
		/// if ｶ were replaced first, ｶﾞ would turn into カ followed by a separate ゛.
		/// </summary>
		private static readonly string[] 半角カナ = {
			"ｳﾞ", "ｶﾞ", "ｷﾞ", "ｸﾞ", "ｹﾞ", "ｺﾞ",
			"ｻﾞ", "ｼﾞ", "ｽﾞ", "ｾﾞ", "ｿﾞ",
			"ﾀﾞ", "ﾁﾞ", "ﾂﾞ", "ﾃﾞ", "ﾄﾞ",
			"ﾊﾞ", "ﾋﾞ", "ﾌﾞ", "ﾍﾞ", "ﾎﾞ",
			"ﾊﾟ", "ﾋﾟ", "ﾌﾟ", "ﾍﾟ", "ﾎﾟ",
			"ｱ", "ｲ", "ｳ", "ｴ", "ｵ",
			"ｶ", "ｷ", "ｸ", "ｹ", "ｺ",
			"ｻ", "ｼ", "ｽ", "ｾ", "ｿ",
			"ﾀ", "ﾁ", "ﾂ", "ﾃ", "ﾄ",
			"ﾅ", "ﾆ", "ﾇ", "ﾈ", "ﾉ",
			"ﾊ", "ﾋ", "ﾌ", "ﾍ", "ﾎ",
			"ﾏ", "ﾐ", "ﾑ", "ﾒ", "ﾓ",
			"ﾔ", "ﾕ", "ﾖ",
			"ﾗ", "ﾘ", "ﾙ", "ﾚ", "ﾛ",
			"ﾜ", "ｦ", "ﾝ",
			"ｧ", "ｨ", "ｩ", "ｪ", "ｫ",
			"ｬ", "ｭ", "ｮ", "ｯ",
			"ｰ",
			"ﾞ", "ﾟ",
		};

		/// <summary>
		/// Keep both arrays the same length and order; ToWideKatakana and ToNarrowKatakana index
		/// one by the other.
		/// </summary>
		private static readonly string[] 全角カナ = {
			"ヴ", "ガ", "ギ", "グ", "ゲ", "ゴ",
			"ザ", "ジ", "ズ", "ゼ", "ゾ",
			"ダ", "ヂ", "ヅ", "デ", "ド",
			"バ", "ビ", "ブ", "ベ", "ボ",
			"パ", "ピ", "プ", "ペ", "ポ",
			"ア", "イ", "ウ", "エ", "オ",
			"カ", "キ", "ク", "ケ", "コ",
			"サ", "シ", "ス", "セ", "ソ",
			"タ", "チ", "ツ", "テ", "ト",
			"ナ", "ニ", "ヌ", "ネ", "ノ",
			"ハ", "ヒ", "フ", "ヘ", "ホ",
			"マ", "ミ", "ム", "メ", "モ",
			"ヤ", "ユ", "ヨ",
			"ラ", "リ", "ル", "レ", "ロ",
			"ワ", "ヲ", "ン",
			"ァ", "ィ", "ゥ", "ェ", "ォ",
			"ャ", "ュ", "ョ", "ッ",
			"ー",
			"゛", "゜",
		};

		public static string ToWide(string value)
		{
			// Alphanumerics are widened before katakana; the two steps touch different characters,
			// so their order does not change the result.
			value = ToWideAlphanumeric(value);
			value = ToWideKatakana(value);
			return value;
		}

		public static string ToWideAlphanumeric(string value)
		{
			var sb = new StringBuilder(value.Length);
			foreach(char c in value) {
				// ASCII digits and letters are shifted by the offset into their full-width forms,
				// A (0x41) + 0xFEE0 giving 0xFF21, Ａ; the ASCII space maps to the ideographic
				// space and everything else, punctuation included, is kept.
				if(('0' <= c && c <= '9') || ('A' <= c && c <= 'Z') || ('a' <= c && c <= 'z'))
					sb.Append((char)(c + 全角オフセット));
				else if(c == ' ')
					sb.Append('　');
				else
					sb.Append(c);
			}
			return sb.ToString();
		}

		public static string ToWideKatakana(string value)
		{
			//濁音・半濁音を先に置換する
			for(int i = 0; i < 半角カナ.Length; i++)
				value = value.Replace(半角カナ[i], 全角カナ[i]);
			return value;
		}

		public static string ToNarrow(string value)
		{
			value = ToNarrowAlphanumeric(value);
			value = ToNarrowKatakana(value);
			return value;
		}

		public static string ToNarrowAlphanumeric(string value)
		{
			var sb = new StringBuilder(value.Length);
			foreach(char c in value) {
				// Reverse of ToWideAlphanumeric over the same ranges; full-width punctuation is
				// left as it is.
				if(('０' <= c && c <= '９') || ('Ａ' <= c && c <= 'Ｚ') || ('ａ' <= c && c <= 'ｚ'))
					sb.Append((char)(c - 全角オフセット));
				else if(c == '　')
					sb.Append(' ');
				else
					sb.Append(c);
			}
			return sb.ToString();
		}

		public static string ToNarrowKatakana(string value)
		{
			// Each full-width kana becomes one or two half-width characters, ガ becoming ｶﾞ;
			// hiragana are not converted.
			for(int i = 0; i < 全角カナ.Length; i++)
				value = value.Replace(全角カナ[i], 半角カナ[i]);
			return value;
		}

		//========================================
		//◆画像
		//========================================
		public static void BitmapToJpeg(string bmp_path, string jpg_path, int quality, Action<Image> effectAction = null)
		{
			// The source image stays open until the using block ends; effectAction can change it
			// in place before it is encoded.
			using(Image image = Image.FromFile(bmp_path)) {
				if(effectAction != null)
					effectAction(image);
				SaveJpeg(image, jpg_path, quality);
			}
		}

		public static void SaveJpeg(Image bmp, string jpg_path, int quality)
		{
			// quality is passed as a long Quality parameter, and the JPEG encoder is looked up by
			// MIME type on each call.
			using(var parameters = new EncoderParameters(1))
			using(var parameter = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, (long)quality)) {
				parameters.Param[0] = parameter;
				ImageCodecInfo codec = GetEncoderInfo("image/jpeg");
				bmp.Save(jpg_path, codec, parameters);
			}
		}

		private static ImageCodecInfo GetEncoderInfo(string mimeType)
		{
			// Returns null when no installed encoder has that MIME type.
			foreach(var codec in ImageCodecInfo.GetImageEncoders()) {
				if(codec.MimeType == mimeType)
					return codec;
			}
			return null;
		}

		//========================================
		//◆ネットワークパス
		//========================================
		public static string GetUniversalName(string local_path)
		{
			string value = local_path;
			// Two-call pattern: a 1-byte buffer makes the first call report the needed size
			// through size, and only ERROR_MORE_DATA leads to the second call with a buffer that
			// large. Any other first result is written to the console and local_path is returned
			// unchanged.
			int size = 1;
			//必要なバッファサイズを取得する
			IntPtr buffer = Marshal.AllocCoTaskMem(size);
			int result = Mpr.WNetGetUniversalName(local_path, UNIVERSAL_NAME_INFO_LEVEL, buffer, ref size);
			Marshal.FreeCoTaskMem(buffer);

			if(result == ERROR_MORE_DATA) {
				buffer = Marshal.AllocCoTaskMem(size);
				result = Mpr.WNetGetUniversalName(local_path, UNIVERSAL_NAME_INFO_LEVEL, buffer, ref size);
				// The structure is read before the buffer is freed because its string fields point
				// into that buffer.
				var info = (Mpr.UNIVERSAL_NAME_INFO)Marshal.PtrToStructure(buffer, typeof(Mpr.UNIVERSAL_NAME_INFO));
				Marshal.FreeCoTaskMem(buffer);
				if(result == NO_ERROR)
					value = info.lpUniversalName;
			} else {
				WriteNetError(result);
			}
			return value;
		}

		public static string GetRemoteName(string local_path)
		{
			string value = local_path;
			int size = 1;
			//必要なバッファサイズを取得する
			IntPtr buffer = Marshal.AllocCoTaskMem(size);
			int result = Mpr.WNetGetUniversalName(local_path, REMOTE_NAME_INFO_LEVEL, buffer, ref size);
			Marshal.FreeCoTaskMem(buffer);

			if(result == ERROR_MORE_DATA) {
				buffer = Marshal.AllocCoTaskMem(size);
				result = Mpr.WNetGetUniversalName(local_path, REMOTE_NAME_INFO_LEVEL, buffer, ref size);
				var info = (Mpr.REMOTE_NAME_INFO)Marshal.PtrToStructure(buffer, typeof(Mpr.REMOTE_NAME_INFO));
				Marshal.FreeCoTaskMem(buffer);
				string remote = info.lpConnectionName + info.lpRemainingPath;
				// ERROR_CONNECTION_UNAVAIL is accepted like NO_ERROR, so a drive that is not
				// connected still returns its connection name and remaining path.
				if(result == NO_ERROR || result == ERROR_CONNECTION_UNAVAIL)
					value = remote;
			} else {
				WriteNetError(result);
			}
			return value;
		}

		private static void WriteNetError(int code)
		{
			// Codes outside this list print nothing.
			switch(code) {
			case ERROR_BAD_DEVICE:
				Console.WriteLine("ERROR_BAD_DEVICE: ローカルパスが無効です。");
				break;
			case ERROR_NOT_CONNECTED:
				Console.WriteLine("ERROR_NOT_CONNECTED: ネットワークドライブではありません。");
				break;
			case ERROR_NOT_SUPPORTED:
				Console.WriteLine("ERROR_NOT_SUPPORTED: サポートされていません。");
				break;
			case ERROR_CONNECTION_UNAVAIL:
				Console.WriteLine("ERROR_CONNECTION_UNAVAIL: 接続されていません。");
				break;
			case ERROR_NO_NET_OR_BAD_PATH:
				Console.WriteLine("ERROR_NO_NET_OR_BAD_PATH: ネットワークまたはパスが無効です。");
				break;
			case ERROR_EXTENDED_ERROR:
				Console.WriteLine("ERROR_EXTENDED_ERROR: ネットワーク固有のエラーです。");
				break;
			case ERROR_NO_NETWORK:
				Console.WriteLine("ERROR_NO_NETWORK: ネットワークがありません。");
				break;
			}
		}

		//========================================
		//◆文字列抽出
		//========================================
		public static string 指定文字間を抽出(string start, string end, string text)
		{
			// Both markers are searched from the start of text and only one character is skipped
			// after start, so single-character markers fit: (abc) with ( and ) gives abc. A
			// missing marker gives an empty string.
			int startIndex = text.IndexOf(start);
			int endIndex = text.IndexOf(end);
			if(startIndex == -1 || endIndex == -1)
				return string.Empty;
			return text.Substring(startIndex + 1, endIndex - startIndex - 1);
		}

		public static string 指定文字まで抽出(string target, string text)
		{
			// Returns text before the first occurrence of target, or all of text when target is
			// absent: key=value with = gives key.
			int index = text.IndexOf(target);
			if(index == -1)
				return text;
			return text.Substring(0, index);
		}

		public static string 指定文字から抽出(string target, string text)
		{
			int index = text.IndexOf(target);
			if(index == -1)
				return text;
			// Skips one character past the match, so key=value with = gives value; a longer target
			// leaves its remaining characters at the front.
			return text.Substring(index + 1);
		}

		public static List<string> ToList(string text)
		{
			// Splits on Environment.NewLine only and keeps empty entries, so text ending in a
			// newline gives a final empty item.
			return new List<string>(text.Split(new string[] { Environment.NewLine }, StringSplitOptions.None));
		}

		public static void ConsoleWriteTable(DataTable table)
		{
			Console.WriteLine("========================================");
			var header = new StringBuilder();
			for(int i = 0; i < table.Columns.Count; i++) {
				if(i != 0)
					header.Append("\t");
				// Header cells show the trimmed column name with its data type in parentheses,
				// tab-separated like the rows.
				header.AppendFormat("{0}({1})", table.Columns[i].ColumnName.Trim(), table.Columns[i].DataType);
			}
			Console.WriteLine(header.ToString());

			foreach(DataRow row in table.Rows) {
				var line = new StringBuilder();
				for(int i = 0; i < row.ItemArray.Length; i++) {
					if(i != 0)
						line.Append("\t");
					line.Append(row[i]);
				}
				Console.WriteLine(line.ToString());
			}
			Console.WriteLine("========================================");
		}

		public static List<string> GetLogicalDrives()
		{
			var buffer = new char[512];
			// The call fills the buffer with drive names each ended by a null, such as C:\ then
			// D:\, and returns the length without the final extra null; 0 means failure and gives
			// an empty list.
			uint length = Kernel32.GetLogicalDriveStrings((uint)buffer.Length, buffer);
			var list = new List<string>();
			if(length == 0)
				return list;

			//「\0」区切りで並んでいるドライブ名を取り出す
			int start = 0;
			for(int i = 0; i < length; i++) {
				// Every null closes one name, so two drives give two entries.
				if(buffer[i] == '\0') {
					list.Add(new string(buffer, start, i - start));
					start = i + 1;
				}
			}
			return list;
		}

		public static string GetTimeSpanString(TimeSpan span, bool add_milliseconds = true)
		{
			string text = string.Empty;
			// Uses the components, so Days are left out: 26 hours shows as 2時間. 1 hour 5 seconds
			// 250 milliseconds gives 1時間 5秒 250ミリ秒, skipping the zero minutes; an all-zero or
			// negative span gives 0秒.
			int hours = span.Hours;
			int minutes = span.Minutes;
			int seconds = span.Seconds;
			int milliseconds = span.Milliseconds;

			if(hours > 0)
				text += string.Format("{0}時間", hours);
			if(minutes > 0) {
				if(!string.IsNullOrEmpty(text))
					text += " ";
				text += string.Format("{0}分", minutes);
			}
			if(seconds > 0) {
				if(!string.IsNullOrEmpty(text))
					text += " ";
				text += string.Format("{0}秒", seconds);
			}
			if(milliseconds > 0 && add_milliseconds) {
				if(!string.IsNullOrEmpty(text))
					text += " ";
				text += string.Format("{0}ミリ秒", milliseconds);
			}
			if(string.IsNullOrEmpty(text))
				text += "0秒";
			return text;
		}

		public static string GetTimeOfDayString(TimeSpan span)
		{
			string text = string.Empty;
			// Same assembly as GetTimeSpanString without milliseconds and with 時 for hours, so
			// 9:00:30 gives 9時 30秒.
			int hours = span.Hours;
			int minutes = span.Minutes;
			int seconds = span.Seconds;

			if(hours > 0)
				text += string.Format("{0}時", hours);
			if(minutes > 0) {
				if(!string.IsNullOrEmpty(text))
					text += " ";
				text += string.Format("{0}分", minutes);
			}
			if(seconds > 0) {
				if(!string.IsNullOrEmpty(text))
					text += " ";
				text += string.Format("{0}秒", seconds);
			}
			if(string.IsNullOrEmpty(text))
				text += "0秒";
			return text;
		}

		public static void ShowTaskBar(bool visible)
		{
			// Shell_TrayWnd is the taskbar's window class; SHOWNOACTIVATE shows it without taking
			// focus.
			IntPtr handle = User32.FindWindow("Shell_TrayWnd", null);
			if(handle != IntPtr.Zero)
				User32.ShowWindow(handle, visible ? User32.SW.SHOWNOACTIVATE : User32.SW.HIDE);
		}

		public static uint GetUserObjectsCount(string processName)
		{
			var ps = System.Diagnostics.Process.GetProcessesByName(processName);
			if(ps.Length == 0)
				return 0;

			// Only the first process of that name is queried, and the handle opened for the query
			// is closed in finally.
			using(var process = ps[0]) {
				IntPtr handle = Kernel32.OpenProcess(Kernel32.ProcessAccessFlags.QueryInformation, false, process.Id);
				// A zero handle becomes a Win32Exception carrying the last Windows error code.
				if(handle == IntPtr.Zero)
					throw new Win32Exception(Marshal.GetLastWin32Error());
				try {
					return User32.GetGuiResources(handle, GR_USEROBJECTS);
				} finally {
					Kernel32.CloseHandle(handle);
				}
			}
		}

		//========================================
		//◆プロセス起動
		//========================================
		public static System.Diagnostics.Process ProcessStart(string process_name)
		{
			return System.Diagnostics.Process.Start(process_name);
		}

		public static System.Diagnostics.Process ProcessStart(string process_name, string arguments)
		{
			return System.Diagnostics.Process.Start(process_name, arguments);
		}

		public static System.Diagnostics.Process ProcessStartNoWindow(string process_name)
		{
			return ProcessStartNoWindow(process_name, "");
		}

		public static System.Diagnostics.Process ProcessStartNoWindow(string process_name, string arguments)
		{
			var info = new System.Diagnostics.ProcessStartInfo();
			info.FileName = process_name;
			info.CreateNoWindow = true;
			// UseShellExecute must be false for CreateNoWindow to take effect, which also means
			// process_name has to be an executable rather than a document.
			info.UseShellExecute = false;
			if(!string.IsNullOrEmpty(arguments))
				info.Arguments = arguments;
			return System.Diagnostics.Process.Start(info);
		}

		public static System.Diagnostics.Process ProcessStartRedirect(string process_name, Action<string> redirect)
		{
			return ProcessStartRedirect(process_name, "", redirect);
		}

		public static System.Diagnostics.Process ProcessStartRedirect(string process_name, string arguments, Action<string> redirect)
		{
			var info = new System.Diagnostics.ProcessStartInfo();
			info.FileName = process_name;
			info.CreateNoWindow = true;
			info.UseShellExecute = false;
			if(!string.IsNullOrEmpty(arguments))
				info.Arguments = arguments;
			info.RedirectStandardOutput = true;

			var process = System.Diagnostics.Process.Start(info);
			// ReadToEnd blocks until the child closes its standard output, usually at exit, so the
			// returned process has normally finished; standard error is not redirected.
			string output = process.StandardOutput.ReadToEnd();
			// Line breaks are folded to LF before the callback sees them; a null callback discards
			// the output.
			output = output.Replace("\r\n", "\n");
			if(redirect != null)
				redirect(output);
			return process;
		}

		public static List<T> GetAnonymousList<T>(T arg)
		{
			// Range(0, 0) yields nothing, so arg is never stored; it only lets the compiler infer
			// T, giving an empty list of an anonymous type such as new { Id = 0 }.
			return Enumerable.Range(0, 0).Select(_ => arg).ToList();
		}

		public static string ToUpperInitial(string text)
		{
			// Empty text gives an empty string; char.ToUpper follows the current culture.
			if(text.Length == 0)
				return string.Empty;
			if(text.Length == 1)
				return char.ToUpper(text[0]).ToString();
			return char.ToUpper(text[0]).ToString() + text.Substring(1);
		}

		//========================================
		//◆文字コード判定
		//========================================
		public static Encoding GetEncoding(string path)
		{
			try {
				byte[] bytes;
				// The whole file is read into memory; any failure, a missing file included, falls
				// back to Encoding.Default.
				using(var fs = new FileStream(path, FileMode.Open, FileAccess.Read)) {
					bytes = new byte[fs.Length];
					fs.Read(bytes, 0, bytes.Length);
				}
				return GetEncoding(bytes);
			} catch {
				return Encoding.Default;
			}
		}

		/// <summary>
		/// Decides in a fixed order: control bytes first, then pure ASCII, then JIS escape
		/// sequences, and finally scores Shift_JIS, EUC-JP and UTF-8 by the bytes each could
		/// decode; an empty array counts as ASCII.
		/// </summary>
		public static Encoding GetEncoding(byte[] bytes)
		{
			const byte bEscape = 0x1B;
			const byte bAt = 0x40;
			const byte bDollar = 0x24;
			const byte bAnd = 0x26;
			const byte bOpen = 0x28;
			const byte bB = 0x42;
			const byte bD = 0x44;
			const byte bJ = 0x4A;
			const byte bI = 0x49;
			// Code page numbers handed to Encoding.GetEncoding for the JIS, EUC and SJIS results.
			const int JIS = 50220;
			const int EUC = 51932;
			const int SJIS = 932;

			int len = bytes.Length;
			byte b1, b2, b3, b4;

			//バイナリ判定（0x00の次がASCIIならUnicode）
			bool isBinary = false;
			for(int i = 0; i < len; i++) {
				b1 = bytes[i];
				// Bytes up to 0x06, 0x7F or 0xFF mark the data as non-text, but the first 0x00
				// followed by a byte up to 0x7F returns Encoding.Unicode at once.
				if(b1 <= 0x06 || b1 == 0x7F || b1 == 0xFF) {
					isBinary = true;
					if(b1 == 0x00 && i < len - 1 && bytes[i + 1] <= 0x7F)
						return Encoding.Unicode;
				}
			}
			// Non-text bytes without that pattern give Encoding.Default.
			if(isBinary)
				return Encoding.Default;

			//ASCII判定
			bool isAscii = true;
			for(int i = 0; i < len; i++) {
				b1 = bytes[i];
				// ESC counts as non-ASCII here so JIS text, which is otherwise 7-bit, reaches the
				// escape check.
				if(b1 == bEscape || 0x80 <= b1) {
					isAscii = false;
					break;
				}
			}
			if(isAscii)
				return Encoding.ASCII;

			//JIS判定（エスケープシーケンス）
			for(int i = 0; i < len - 2; i++) {
				b1 = bytes[i];
				b2 = bytes[i + 1];
				b3 = bytes[i + 2];
				if(b1 != bEscape)
					continue;
				// Each test matches one escape introducer built from the named byte constants,
				// such as ESC $ B or ESC ( J; the four- and six-byte forms are checked only when
				// enough bytes remain.
				if(b2 == bDollar && b3 == bAt)
					return Encoding.GetEncoding(JIS);
				if(b2 == bDollar && b3 == bB)
					return Encoding.GetEncoding(JIS);
				if(b2 == bOpen && (b3 == bB || b3 == bJ))
					return Encoding.GetEncoding(JIS);
				if(b2 == bOpen && b3 == bI)
					return Encoding.GetEncoding(JIS);
				if(i < len - 3) {
					b4 = bytes[i + 3];
					if(b2 == bDollar && b3 == bOpen && b4 == bD)
						return Encoding.GetEncoding(JIS);
					if(i < len - 5 && b2 == bAnd && b3 == bAt && b4 == bEscape
						&& bytes[i + 4] == bDollar && bytes[i + 5] == bB)
						return Encoding.GetEncoding(JIS);
				}
			}

			//Shift_JIS・EUC-JP・UTF-8それぞれの一致数を数える
			int sjis = 0;
			int euc = 0;
			int utf8 = 0;
			for(int i = 0; i < len - 1; i++) {
				b1 = bytes[i];
				b2 = bytes[i + 1];
				// Each loop counts bytes that form valid lead and trail patterns for its encoding
				// and jumps past a matched sequence. For E3 81 82, Shift_JIS scores 2 from E3 81,
				// EUC-JP 0 and UTF-8 3, so UTF-8 wins.
				if(((0x81 <= b1 && b1 <= 0x9F) || (0xE0 <= b1 && b1 <= 0xFC))
					&& ((0x40 <= b2 && b2 <= 0x7E) || (0x80 <= b2 && b2 <= 0xFC))) {
					sjis += 2;
					i++;
				}
			}
			for(int i = 0; i < len - 1; i++) {
				b1 = bytes[i];
				b2 = bytes[i + 1];
				if(((0xA1 <= b1 && b1 <= 0xFE) && (0xA1 <= b2 && b2 <= 0xFE))
					|| (b1 == 0x8E && (0xA1 <= b2 && b2 <= 0xDF))) {
					euc += 2;
					i++;
				} else if(i < len - 2) {
					b3 = bytes[i + 2];
					if(b1 == 0x8F && (0xA1 <= b2 && b2 <= 0xFE) && (0xA1 <= b3 && b3 <= 0xFE)) {
						euc += 3;
						i += 2;
					}
				}
			}
			for(int i = 0; i < len - 1; i++) {
				b1 = bytes[i];
				b2 = bytes[i + 1];
				if((0xC0 <= b1 && b1 <= 0xDF) && (0x80 <= b2 && b2 <= 0xBF)) {
					utf8 += 2;
					i++;
				} else if(i < len - 2) {
					b3 = bytes[i + 2];
					if((0xE0 <= b1 && b1 <= 0xEF) && (0x80 <= b2 && b2 <= 0xBF) && (0x80 <= b3 && b3 <= 0xBF)) {
						utf8 += 3;
						i += 2;
					}
				}
			}

			// A winner must score strictly higher than both others; any tie, all zeros included,
			// returns Encoding.Default.
			if(euc > sjis && euc > utf8)
				return Encoding.GetEncoding(EUC);
			if(sjis > euc && sjis > utf8)
				return Encoding.GetEncoding(SJIS);
			if(utf8 > euc && utf8 > sjis)
				return Encoding.UTF8;
			return Encoding.Default;
		}

		//========================================
		//◆フォーム・コントロール
		//========================================
		public static void LinearGradientPaint(object sender, PaintEventArgs e)
		{
			var control = sender as Control;
			if(control == null)
				return;
			// Zero-sized clip areas are skipped since nothing needs painting.
			if(e.ClipRectangle.Height == 0 || e.ClipRectangle.Width == 0)
				return;

			// The gradient spans the whole client area while only the clip rectangle is filled, so
			// partial repaints line up with the rest of the gradient.
			var brush = new LinearGradientBrush(control.ClientRectangle,
				Color.White, SystemColors.Control, LinearGradientMode.ForwardDiagonal);
			brush.GammaCorrection = true;
			e.Graphics.FillRectangle(brush, e.ClipRectangle);
		}

		public static void Resize(object sender, EventArgs e)
		{
			var control = sender as Control;
			// Invalidating on resize repaints everything so the gradient stretches to the new
			// size.
			if(control != null)
				control.Invalidate();
		}

		public static void GradientForm(Control f)
		{
			//二重登録しないように一度外す
			f.Paint -= new PaintEventHandler(LinearGradientPaint);
			f.Resize -= new EventHandler(Resize);
			// Removal works because delegates to the same static method compare equal, so repeated
			// calls leave one subscription of each handler.
			f.Paint += new PaintEventHandler(LinearGradientPaint);
			f.Resize += new EventHandler(Resize);
		}

		public static MdiClient GetMdiClient(Form f)
		{
			// Only direct children are searched; null means the form has no MDI client area.
			foreach(Control c in f.Controls) {
				if(c is MdiClient)
					return (MdiClient)c;
			}
			return null;
		}

		public static void DoubleBufferControl(IntPtr p)
		{
			// Reads the list-view extended style, adds the double-buffer bit and writes it back,
			// so other extended bits are kept.
			int style = User32.SendMessage(p, LVM_GETEXTENDEDLISTVIEWSTYLE, IntPtr.Zero, IntPtr.Zero);
			style |= LVS_EX_DOUBLEBUFFER;
			User32.SendMessage(p, LVM_SETEXTENDEDLISTVIEWSTYLE, IntPtr.Zero, (IntPtr)style);
		}

		public static void DoubleBufferControl(Control control)
		{
			// DoubleBuffered is protected, so it is set through reflection with NonPublic binding.
			control.GetType().InvokeMember("DoubleBuffered",
				BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.SetProperty,
				null, control, new object[] { true });
		}

		public static void AddUnderLineLabel(Form form)
		{
			AddUnderLineLabel(form, 73);
		}

		public static void AddUnderLineLabel(Form form, int height)
		{
			var label = new Label();
			label.BorderStyle = BorderStyle.Fixed3D;
			// Draws a 2-pixel sunken line height pixels above the form's bottom edge and 4 pixels
			// from the left; its width is form.Width - 13, 387 for a 400-pixel form, and the
			// anchors keep it stretched on resize.
			label.Location = new Point(4, form.Height - height);
			label.Name = "labelUnderLine";
			label.Size = new Size(form.Width - 31 + 18, 2);
			label.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			form.Controls.Add(label);
		}

		public static void FixedForm(Form form)
		{
			FixedForm(form, FormBorderStyle.FixedSingle);
		}

		public static void FixedForm(Form form, FormBorderStyle style)
		{
			// Fixes the border, hides the maximize and minimize boxes, taskbar button and size
			// grip, and centers the form on screen when first shown.
			form.FormBorderStyle = style;
			form.MaximizeBox = false;
			form.MinimizeBox = false;
			form.ShowInTaskbar = false;
			form.SizeGripStyle = SizeGripStyle.Hide;
			form.StartPosition = FormStartPosition.CenterScreen;
		}

		public static void 行番号DataGrid(DataGridView grid)
		{
			// Each call adds another handler, so numbering is set up once per grid; グリッド初期化
			// already does it.
			grid.RowPostPaint += new DataGridViewRowPostPaintEventHandler(Grid_RowPostPaint);
		}

		private static void Grid_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
		{
			var grid = sender as DataGridView;
			if(grid == null)
				return;

			//行ヘッダに行番号を右寄せで描画する
			var rect = new Rectangle(e.RowBounds.Location.X, e.RowBounds.Location.Y,
				grid.RowHeadersWidth - 4, e.RowBounds.Height);
			// Numbers are zero-padded to the digit count of RowCount, so with 120 rows the sixth
			// row shows 006; they are right-aligned in a rectangle 4 pixels narrower than the
			// header.
			int digits = grid.RowCount.ToString().Length;
			TextRenderer.DrawText(e.Graphics, (e.RowIndex + 1).ToString("D" + digits),
				grid.RowHeadersDefaultCellStyle.Font, rect,
				grid.RowHeadersDefaultCellStyle.ForeColor,
				TextFormatFlags.Right | TextFormatFlags.VerticalCenter);
		}

		public static void グリッド初期化(DataGridView grid, BindingSource bindingSource, bool autoGenerateColumns)
		{
			grid.Dock = DockStyle.Fill;
			grid.AutoGenerateColumns = autoGenerateColumns;
			grid.BorderStyle = BorderStyle.None;
			grid.RowsDefaultCellStyle.SelectionBackColor = Color.Yellow;
			grid.RowsDefaultCellStyle.SelectionForeColor = Color.Black;
			grid.SelectionMode = DataGridViewSelectionMode.RowHeaderSelect;
			grid.AlternatingRowsDefaultCellStyle.BackColor = Color.FromArgb(240, 240, 240);
			grid.RowHeadersWidth = 50;
			grid.RowHeadersDefaultCellStyle.ForeColor = Color.Gray;
			grid.RowHeadersDefaultCellStyle.SelectionBackColor = Color.Yellow;
			grid.RowHeadersDefaultCellStyle.SelectionForeColor = SystemColors.ControlText;
			// Attached before DataSource is set, so errors raised by that assignment already reach
			// the handler.
			grid.DataError += new DataGridViewDataErrorEventHandler(Grid_DataError);
			grid.DataSource = bindingSource;
			行番号DataGrid(grid);
			// Reading grid.Handle creates the window if needed before the extended-style message
			// is sent to it.
			DoubleBufferControl(grid.Handle);
		}

		/// <summary>
		/// Handling the event with an empty body suppresses the default error dialog for invalid
		/// cell values.
		/// </summary>
		private static void Grid_DataError(object sender, DataGridViewDataErrorEventArgs e)
		{
			//入力エラーは無視する
		}

		public static int GetSelectedRowIndex(DataGridView dgv)
		{
			// Returns the index of the first row that is selected itself or holds a selected cell,
			// scanning top to bottom; -1 when nothing is selected.
			foreach(DataGridViewRow row in dgv.Rows) {
				if(row.Selected)
					return row.Index;
				foreach(DataGridViewCell cell in row.Cells) {
					if(cell.Selected)
						return row.Index;
				}
			}
			return -1;
		}

		//========================================
		//◆スクリーン
		//========================================
		public static double GetScreenLeft(int index)
		{
			int left = 0;
			// Treats screens as laid side by side in AllScreens order and adds the widths before
			// index: widths 1920 and 1280 give 3200 for index 2.
			for(int i = 0; i < index; i++)
				left += Screen.AllScreens[i].Bounds.Width;
			return left;
		}

		public static double GetScreenWidth(int index)
		{
			return Screen.AllScreens[index].Bounds.Width;
		}

		public static double GetScreenHeight(int index)
		{
			return Screen.AllScreens[index].Bounds.Height;
		}

		public static double GetCenterLeft(int index, double window_width)
		{
			return GetScreenLeft(index) + (GetScreenWidth(index) / 2 - window_width / 2);
		}

		public static double GetCenterTop(int index, double window_height)
		{
			// Centers within the screen height only; no top offset is added, while GetCenterLeft
			// adds the left offset from GetScreenLeft.
			return GetScreenHeight(index) / 2 - window_height / 2;
		}

		//========================================
		//◆メッセージボックス
		//========================================
		public static DialogResult ShowMessage(string text, MessageBoxButtons buttons, MessageBoxIcon icon)
		{
			// Every message box gets an empty caption.
			return MessageBox.Show(text, "", buttons, icon);
		}

		public static DialogResult ShowMessageWarning(string text)
		{
			return ShowMessage(text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
		}

		public static DialogResult ShowMessageWarning(string format, params object[] args)
		{
			return ShowMessageWarning(string.Format(format, args));
		}

		public static DialogResult ShowMessageWarning(Exception ex)
		{
			// Exception overloads show GetFullStackTrace text, innermost exception first.
			return ShowMessageWarning(GetFullStackTrace(ex));
		}

		public static DialogResult ShowMessageInfo(string text)
		{
			return ShowMessage(text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		}

		public static DialogResult ShowMessageInfo(string format, params object[] args)
		{
			return ShowMessageInfo(string.Format(format, args));
		}

		public static DialogResult ShowMessageInfo(Exception ex)
		{
			return ShowMessageInfo(GetFullStackTrace(ex));
		}

		public static DialogResult ShowMessageQuestion(string text)
		{
			return ShowMessage(text, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
		}

		public static DialogResult ShowMessageQuestion(string format, params object[] args)
		{
			return ShowMessageQuestion(string.Format(format, args));
		}

		public static DialogResult ShowMessageQuestion(Exception ex)
		{
			return ShowMessageQuestion(GetFullStackTrace(ex));
		}

		public static DialogResult ShowMessageError(string text)
		{
			return ShowMessage(text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
		}

		public static DialogResult ShowMessageError(string format, params object[] args)
		{
			return ShowMessageError(string.Format(format, args));
		}

		public static DialogResult ShowMessageError(Exception ex)
		{
			return ShowMessageError(GetFullStackTrace(ex));
		}

		public static Icon ExtractAssociatedIcon(string path)
		{
			var shellInfo = new Shell32.SHFILEINFO();
			// Asks the shell for the small icon associated with path and wraps the returned icon
			// handle.
			Shell32.SHGetFileInfo(path, 0, ref shellInfo,
				(uint)Marshal.SizeOf(shellInfo), SHGFI_ICON | SHGFI_SMALLICON);
			return System.Drawing.Icon.FromHandle(shellInfo.hIcon);
		}

		public static List<string> GetClipboardLines()
		{
			return GetClipboardLines(true);
		}

		public static List<string> GetClipboardLines(bool remove_last_linefeed)
		{
			var lines = new List<string>();
			// Clipboard access needs an STA thread; empty or missing text returns an empty list.
			string text = Clipboard.GetText();
			if(string.IsNullOrEmpty(text))
				return lines;

			//「\n」に統一し、「\t」もスペースに置換
			text = text.Replace("\r\n", "\n");
			text = text.Replace('\r', '\n');
			text = text.Replace('\t', ' ');

			//エクセルは最後に「\r\n」がついてコピーされる場合があるので、
			//その場合は、除去する
			if(text.EndsWith("\n")) {
				// One trailing LF is removed unconditionally and remove_last_linefeed then trims
				// any further ones: a CRLF b CRLF CRLF gives a and b when true, and a, b and an
				// empty line when false.
				text = text.Remove(text.Length - 1);
			}

			if(remove_last_linefeed) {
				text = text.TrimEnd('\n');
			}

			string[] arr = text.Split('\n');
			lines.AddRange(arr);

			return lines;
		}

		public static List<string> GetClipboardTrimLines()
		{
			return GetClipboardTrimLines(true);
		}

		public static List<string> GetClipboardTrimLines(bool remove_last_linefeed)
		{
			var lines = new List<string>();
			string text = Clipboard.GetText();
			if(string.IsNullOrEmpty(text))
				return lines;

			//「\n」に統一し、「\t」もスペースに置換
			text = text.Replace("\r\n", "\n");
			text = text.Replace('\r', '\n');
			text = text.Replace('\t', ' ');

			//エクセルは最後に「\r\n」がついてコピーされる場合があるので、
			//その場合は、除去する
			if(text.EndsWith("\n")) {
				text = text.Remove(text.Length - 1);
			}

			if(remove_last_linefeed) {
				text = text.TrimEnd('\n');
			}

			string[] arr = text.Split('\n');
			lines.AddRange(arr);

			for (int i = 0; i < lines.Count; i++) {
				// Trimming happens after splitting, so lines of only spaces or tabs become empty
				// strings but stay in the list.
				lines[i] = lines[i].Trim();
			}

			return lines;
		}

		public static List<List<string>> GetClipboardCells()
		{
			return GetClipboardCells(true);
		}

		public static List<List<string>> GetClipboardCells(bool remove_last_linefeed)
		{
			var cells = new List<List<string>>();
			string text = Clipboard.GetText();
			if(string.IsNullOrEmpty(text))
				return cells;

			//「改行\n」に統一
			text = text.Replace("\r\n", "\n");
			text = text.Replace('\r', '\n');
			//タブ文字「\t」もカンマに置換
			text = text.Replace('\t', ',');

			//エクセルは最後に「\r\n」がついてコピーされる場合があるので、
			//その場合は、除去する
			if(text.EndsWith("\n")) {
				text = text.Remove(text.Length - 1);
			}

			if(remove_last_linefeed) {
				text = text.TrimEnd('\n');
			}

			var tableData = new List<string>(text.Split('\n'));
			int maxCells = 0;
			for(int i = 0; i < tableData.Count; i++) {
				// Tabs have become commas, so a comma inside a cell also splits it, and
				// RemoveEmptyEntries drops empty cells: a, an empty cell and b give a and b,
				// shifting b into the second column.
				var cellData = tableData[i].Trim().Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
				maxCells = Math.Max(maxCells, cellData.Length);
				cells.Add(new List<string>(cellData));
			}
			// Every row is padded with empty strings up to the widest row, giving a rectangular
			// result.
			foreach(var cellData in cells) {
				while(cellData.Count < maxCells)
					cellData.Add(string.Empty);
			}

			return cells;
		}

		//========================================
		//◆クリップボードテキスト
		//========================================
		public static string GetClipboardText()
		{
			return GetClipboardText(true);
		}

		public static string GetClipboardText(bool remove_last_linefeed)
		{
			string text = Clipboard.GetText();
			// Null or empty clipboard text is returned as it is; otherwise the same normalization
			// as GetClipboardCells applies and the text is returned whole.
			if(string.IsNullOrEmpty(text))
				return text;

			//「改行\n」に統一
			text = text.Replace("\r\n", "\n");
			text = text.Replace('\r', '\n');
			//タブ文字「\t」もカンマに置換
			text = text.Replace('\t', ',');

			//エクセルは最後に「\r\n」がついてコピーされる場合があるので、
			//その場合は、除去する
			if(text.EndsWith("\n")) {
				text = text.Remove(text.Length - 1);
			}

			if(remove_last_linefeed) {
				text = text.TrimEnd('\n');
			}
			return text;
		}

		//========================================
		//◆プロセス取得
		//========================================
		public static List<WindowInfo> GetEnumWindows()
		{
			var list = new List<WindowInfo>();

			// Called once per top-level window; every window, visible or not, is added, and
			// returning true continues the enumeration.
			var enumHandler = new User32.EnumWindowCallBack(delegate(IntPtr hWnd, int lParam)
			{
				var info = new WindowInfo();
				var clsName = new StringBuilder(256);
				var windowText = new StringBuilder(256);
				int prsId;
				User32.GetWindowThreadProcessId(hWnd, out prsId);
				var prs = System.Diagnostics.Process.GetProcessById(prsId);
				User32.GetClassName(hWnd, clsName, clsName.Capacity);
				User32.GetWindowText(hWnd, windowText, windowText.Capacity);
				RECT r;
				User32.GetWindowRect(hWnd, out r);
				info.Process = prs;
				info.Handle = hWnd;
				info.ProcessName = prs.ProcessName;
				// HasParent and Visible are true when the API returns a positive value.
				info.HasParent = User32.GetParent(hWnd) > 0;
				info.ClassName = clsName.ToString();
				info.Visible = User32.IsWindowVisible(hWnd) > 0;
				info.Text = windowText.ToString();
				info.Location = new Point(r.left, r.top);
				// Location and size come from the window rectangle's edges in screen coordinates.
				info.Size = new Size(r.right - r.left, r.bottom - r.top);
				list.Add(info);

				return true;
			});

			User32.EnumWindows(enumHandler, 0);

			return list;
		}

		/// <summary>
		/// Each corner arc has diameter radius * 2 and sweeps 90 degrees, starting at 180 for the
		/// top-left and going clockwise; the lines join the arc ends, so for a 100 by 50 rectangle
		/// at 0,0 with radius 10 the top edge runs from x 10 to 90.
		/// </summary>
		public static GraphicsPath GetRoundRect(RectangleF rect, int radius)
		{
			GraphicsPath rectPath = new GraphicsPath();
			rectPath.StartFigure();
			rectPath.AddArc(rect.Left, rect.Top, radius * 2, radius * 2, 180, 90); // 左上の角丸弧
			rectPath.AddLine(rect.Left + radius, rect.Top, rect.Right - radius, rect.Top); // 上面の線
			rectPath.AddArc(rect.Right - radius * 2, rect.Top, radius * 2, radius * 2, 270, 90); // 右上の角丸弧
			rectPath.AddLine(rect.Right, rect.Top + radius, rect.Right, rect.Bottom - radius); // 右面の線
			rectPath.AddArc(rect.Right - radius * 2, rect.Bottom - radius * 2, radius * 2, radius * 2, 0, 90); // 右下の角丸弧
			rectPath.AddLine(rect.Right - radius, rect.Bottom, rect.Left + radius, rect.Bottom); // 下面の線
			rectPath.AddArc(rect.Left, rect.Bottom - radius * 2, radius * 2, radius * 2, 90, 90); // 左下の角丸弧
			rectPath.AddLine(rect.Left, rect.Bottom - radius, rect.Left, rect.Top + radius); // 左面の線
			rectPath.CloseFigure();
			return rectPath;
		}

		#endregion
	}
}
