/*
 * Provides two helpers. Tracer forwards log text to five optional delegate fields, one per
 * severity. Work wraps a Task with a stopwatch and lets callers register continuations in a chain.
 * Tracer's protected On* overloads turn a string, object, format or exception into one string and
 * call the matching delegate only when it is set; TraceClear unsets them all. A Work is either
 * made unstarted by New/NewUI and then started with Start/StartUI, or started at once by
 * Run/RunUI; every start path then calls Init to create the stopwatch. Complete, Catch and Next
 * add continuations and return the same Work, and their UI variants capture the caller's
 * synchronization context when called.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;

namespace Arch
{
	/// <summary>
	/// Tracer
	/// </summary>
	[Author("Example Author", Company = "Example Co")]
	public class Tracer
	{
		/// <summary>
		/// Debug ログ送信
		/// </summary>
		public Func<string, string> Debug;

		/// <summary>
		/// Info ログ送信
		/// </summary>
		public Func<string, string> Info;

		/// <summary>
		/// Warning ログ送信
		/// </summary>
		public Func<string, string> Warn;

		/// <summary>
		/// Error ログ送信
		/// </summary>
		public Func<string, string> Error;

		/// <summary>
		/// Fatal ログ送信
		/// </summary>
		public Func<string, string> Fatal;

		/// <summary>
		/// [デバッグ]ログ送信
		/// </summary>
		protected void OnDebug(string message)
		{
			// Every On* overload does nothing while its delegate is null, and the string the
			// delegate returns is discarded; the null check comes first, so ToString or formatting
			// work is skipped when nothing is listening.
			if (Debug != null) Debug(message);
		}

		/// <summary>
		/// [デバッグ]ログ送信
		/// </summary>
		protected void OnDebug(object obj)
		{
			// obj must not be null while Debug is set, since ToString is called on it directly.
			if (Debug != null) Debug(obj.ToString());
		}

		/// <summary>
		/// [デバッグ]ログ送信
		/// </summary>
		protected void OnDebug(string format, params object[] args)
		{
			// string.Format throws FormatException when format names an index beyond args, for
			// example "{1}" with one argument.
			if (Debug != null) Debug(string.Format(format, args));
		}

		/// <summary>
		/// [デバッグ]ログ送信
		/// </summary>
		protected void OnDebug(Exception ex)
		{
			if (Debug != null) Debug(GetExceptionText(ex));
		}

		/// <summary>
		/// [情報]ログ送信
		/// </summary>
		protected void OnInfo(string message)
		{
			if (Info != null) Info(message);
		}

		/// <summary>
		/// [情報]ログ送信
		/// </summary>
		protected void OnInfo(object obj)
		{
			if (Info != null) Info(obj.ToString());
		}

		/// <summary>
		/// [情報]ログ送信
		/// </summary>
		protected void OnInfo(string format, params object[] args)
		{
			if (Info != null) Info(string.Format(format, args));
		}

		/// <summary>
		/// [情報]ログ送信
		/// </summary>
		protected void OnInfo(Exception ex)
		{
			if (Info != null) Info(GetExceptionText(ex));
		}

		/// <summary>
		/// [警告]ログ送信
		/// </summary>
		protected void OnWarn(string message)
		{
			if (Warn != null) Warn(message);
		}

		/// <summary>
		/// [警告]ログ送信
		/// </summary>
		protected void OnWarn(object obj)
		{
			if (Warn != null) Warn(obj.ToString());
		}

		/// <summary>
		/// [警告]ログ送信
		/// </summary>
		protected void OnWarn(string format, params object[] args)
		{
			if (Warn != null) Warn(string.Format(format, args));
		}

		/// <summary>
		/// [警告]ログ送信
		/// </summary>
		protected void OnWarn(Exception ex)
		{
			if (Warn != null) Warn(GetExceptionText(ex));
		}

		/// <summary>
		/// [エラー]ログ送信
		/// </summary>
		protected void OnError(string message)
		{
			if (Error != null) Error(message);
		}

		/// <summary>
		/// [エラー]ログ送信
		/// </summary>
		protected void OnError(object obj)
		{
			if (Error != null) Error(obj.ToString());
		}

		/// <summary>
		/// [エラー]ログ送信
		/// </summary>
		protected void OnError(string format, params object[] args)
		{
			if (Error != null) Error(string.Format(format, args));
		}

		/// <summary>
		/// [エラー]ログ送信
		/// </summary>
		protected void OnError(Exception ex)
		{
			if (Error != null) Error(GetExceptionText(ex));
		}

		/// <summary>
		/// 致命的なエラーログ送信
		/// </summary>
		protected void OnFatal(string message)
		{
			if (Fatal != null) Fatal(message);
		}

		/// <summary>
		/// 致命的なエラーログ送信
		/// </summary>
		protected void OnFatal(object obj)
		{
			if (Fatal != null) Fatal(obj.ToString());
		}

		/// <summary>
		/// 致命的なエラーログ送信
		/// </summary>
		protected void OnFatal(string format, params object[] args)
		{
			if (Fatal != null) Fatal(string.Format(format, args));
		}

		/// <summary>
		/// 致命的なエラーログ送信
		/// </summary>
		protected void OnFatal(Exception ex)
		{
			if (Fatal != null) Fatal(GetExceptionText(ex));
		}

		/// <summary>
		/// Exception の文字列情報の取得
		/// </summary>
		private string GetExceptionText(Exception ex)
		{
			// A null exception yields an empty string, which also ends the recursion over
			// InnerException.
			if (ex == null) return string.Empty;

			StringBuilder text = new StringBuilder();

			// Inner exceptions are written first and recursively, so the innermost cause heads the
			// text: for A wrapping B the output is B's block, then A's.
			if (ex.InnerException != null) text.AppendLine(GetExceptionText(ex.InnerException));

			text.AppendFormat("[A] Exception            : {0}                              ", ex.GetType()); text.AppendLine();
			text.AppendFormat("[B] 原　因               : {0}                              ", ex.Message); text.AppendLine();

			if (ex.StackTrace != null)
			{
				// Only stack lines of the Japanese-localized form "... Method in path:行 N" match;
				// frames without file information give no [C] line. method takes the text after a
				// space before " in ", file everything up to ":行 ", line the rest.
				var reg = new Regex(@".* (?<method>.*) in (?<file>.*):行 (?<line>.*)");

				foreach (var line in ex.StackTrace.Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries))
				{
					var m = reg.Match(line);

					if (m.Success)
					{
						var func = m.Groups["method"].Value.ToString();
						var match = m.Groups["match"].Value.ToString();
						var mach = m.Groups["mach"].Value.ToString();
						var file = m.Groups["file"].Value.ToString();
						var row = m.Groups["line"].Value.ToString();
						// Path.GetFileName drops the directory, so only the file name and line
						// number are shown.
						text.AppendFormat("[C] at {0} ({1}) {2} ({3})( {4} 行目 )", func, match, mach, Path.GetFileName(file), row);
						text.AppendLine();
					}
				}
			}

			return text.ToString();
		}

		/// <summary>
		/// 送信の解除
		/// </summary>
		public void TraceClear()
		{
			// After this every On* call does nothing until a delegate is assigned again.
			Debug = null;

			Info = null;

			Warn = null;

			Error = null;

			Fatal = null;
		}
	}

	/// <summary>
	/// 作業クラス
	/// </summary>
	[Author("Example Author", Company = "Example Co")]
	public class Work
	{
		/// <summary>
		/// 経過時間
		/// </summary>
		private Stopwatch _Stopwatch;

		/// <summary>
		/// タスク
		/// </summary>
		private Task _Task;

		/// <summary>
		/// タスク
		/// </summary>
		public Task Task
		{
			get { return _Task; }
		}

		/// <summary>
		/// Exception
		/// </summary>
		public Exception Exception
		{
			// Task.Exception is null unless the task faulted; when set it is an AggregateException
			// wrapping what the action threw.
			get { return _Task.Exception; }
		}

		/// <summary>
		/// 例外詳細情報
		/// </summary>
		public string Message
		{
			// Uses the aggregate's first InnerException, so the text starts with the action's own
			// exception, not the wrapper; empty when the task has not faulted.
			get { return (_Task.Exception == null) ? "" : GetExceptionText(_Task.Exception.InnerException); }
		}

		/// <summary>
		/// スタック トレース
		/// </summary>
		public string StackTrace
		{
			get { return (_Task.Exception == null) ? "" : GetExceptionDebugText(_Task.Exception.InnerException); }
		}

		/// <summary>
		/// 経過時間
		/// </summary>
		public TimeSpan Elapsed
		{
			// _Stopwatch is created only in Init, so reading Elapsed before any Start or Run
			// method throws; afterwards it counts from Init to the moment of reading, as nothing
			// here stops it.
			get { return _Stopwatch.Elapsed; }
		}

		/// <summary>
		/// 経過時間文字列
		/// </summary>
		public string ElapsedString
		{
			get { return GetFormatElapsedTime(_Stopwatch.Elapsed); }
		}

		[Author("Example Author", Company = "Example Co")]
		private Work() { }

		/// <summary>
		/// 作業クラスの生成
		/// </summary>
		public static Work New(Action action)
		{
			// The task is created but not started; Start or StartUI must follow.
			return new Work() { _Task = new Task(action) };
		}

		/// <summary>
		/// 作業クラスの生成
		/// </summary>
		public static Work NewUI(Action action)
		{
			// Builds the same kind of unstarted task as New; the UI context applies only if
			// StartUI starts it.
			return new Work() { _Task = new Task(action, CancellationToken.None, TaskCreationOptions.None) };
		}

		/// <summary>
		/// タスクの開始
		/// </summary>
		public Work Start()
		{
			// Task.Start throws InvalidOperationException on a task already started, so call it
			// once and never on a Work made by Run or RunUI.
			_Task.Start();

			Init();

			return this;
		}

		/// <summary>
		/// タスクの開始
		/// </summary>
		public Work StartUI()
		{
			// FromCurrentSynchronizationContext throws InvalidOperationException when the calling
			// thread has no synchronization context, so StartUI must be called from a thread that
			// has one; the action then runs on that context.
			_Task.Start(TaskScheduler.FromCurrentSynchronizationContext());

			Init();

			return this;
		}

		private void Init()
		{
			_Stopwatch = Stopwatch.StartNew();
		}

		private TaskScheduler CreateScheduler(bool use_sync)
		{
			// The context is taken from the thread registering the continuation, not from the
			// thread that runs the task.
			return use_sync ? TaskScheduler.FromCurrentSynchronizationContext() : TaskScheduler.Default;
		}

		/// <summary>
		/// 作業クラスの開始
		/// </summary>
		public static Work Run(Action action)
		{
			// StartNew schedules the action immediately, so this Work never needs Start.
			var work = new Work() { _Task = Task.Factory.StartNew(action) };

			work.Init();

			return work;
		}

		/// <summary>
		/// 作業クラスの開始
		/// </summary>
		public static Work RunUI(Action action)
		{
			var work = new Work()
			{
				_Task = Task.Factory.StartNew(action, CancellationToken.None, TaskCreationOptions.None,
					TaskScheduler.FromCurrentSynchronizationContext()),
			};
			work.Init();

			return work;
		}

		/// <summary>
		/// 作業クラスの開始
		/// </summary>
		[Author("Example Author", Company = "Example Co")]
		public static Work Run(Action<object> action, object arg)
		{
			var work = new Work() { _Task = Task.Factory.StartNew(action, arg) };
			work.Init();

			return work;
		}

		/// <summary>
		/// 作業クラスの開始
		/// </summary>
		[Author("Example Author", Company = "Example Co")]
		public static Work RunUI(Action<object> action, object arg)
		{
			var work = new Work()
			{
				_Task = Task.Factory.StartNew(action, arg, CancellationToken.None, TaskCreationOptions.None,
					TaskScheduler.FromCurrentSynchronizationContext()),
			};
			work.Init();

			return work;
		}

		/// <summary>
		/// 作業クラスの開始
		/// </summary>
		public static Work Run(Action<Work> action)
		{
			var work = new Work();

			// The lambda closes over work, so the action receives this same Work instance.
			work._Task = Task.Factory.StartNew(() => { action(work); });

			work.Init();

			return work;
		}

		/// <summary>
		/// 作業クラスの開始
		/// </summary>
		public static Work RunUI(Action<Work> action)
		{
			var work = new Work();

			work._Task = Task.Factory.StartNew(() => { action(work); }, CancellationToken.None, TaskCreationOptions.None,
				TaskScheduler.FromCurrentSynchronizationContext());

			work.Init();

			return work;
		}

		private Work InternalCatch(Action<Work> action, bool use_sync = false)
		{
			// OnlyOnRanToCompletion skips the action when the task faulted or was canceled.
			_Task.ContinueWith(t => { action(this); },
				CancellationToken.None, TaskContinuationOptions.OnlyOnRanToCompletion, CreateScheduler(use_sync));

			return this;
		}

		private Work InternalCatch(Action<Work> action)
		{
			// CompleteUI calls InternalCatch with one argument, and overload resolution picks this
			// one-parameter overload, so it runs on the captured context; Complete passes false
			// explicitly.
			return InternalCatch(action, use_sync: true);
		}

		/// <summary>
		/// 作業完了時のキャッチ
		/// </summary>
		[Obsolete("Complete を使用してください。")]
		public Work ContinueWithRanToCompletion(Action action, bool use_sync = false)
		{
			// Behaves like Complete, but the action gets no Work argument.
			_Task.ContinueWith(t => { action(); },
				CancellationToken.None, TaskContinuationOptions.OnlyOnRanToCompletion, CreateScheduler(use_sync));

			return this;
		}

		/// <summary>
		/// UI作業完了時のキャッチ
		/// </summary>
		[Obsolete("CompleteUI を使用してください。")]
		public Work ContinueWithUIRanToCompletion(Action action)
		{
			return ContinueWithRanToCompletion(action, use_sync: true);
		}

		private Work CatchFaulted(Action<Work> action, bool use_sync = false)
		{
			// OnlyOnFaulted runs the action only when the task threw, so inside it Exception,
			// Message and StackTrace are populated.
			_Task.ContinueWith(t => { action(this); },
				CancellationToken.None, TaskContinuationOptions.OnlyOnFaulted, CreateScheduler(use_sync));

			return this;
		}

		private Work CatchFaulted(Action<Work> action)
		{
			// Catch and CatchUI both pass use_sync by name and bind to the two-parameter overload,
			// not this one.
			return CatchFaulted(action, use_sync: true);
		}

		private Work CatchCanceled(Action<Work> action)
		{
			// With no continuation options the action runs after any outcome (completion, fault or
			// cancellation), so Next fires however the task ended.
			_Task.ContinueWith(t => { action(this); });

			return this;
		}

		private Work CatchNextUI(Action<Work> action)
		{
			// Same outcome-independent continuation, scheduled on the context of the thread
			// calling NextUI.
			_Task.ContinueWith(t => { action(this); }, TaskScheduler.FromCurrentSynchronizationContext());

			return this;
		}

		/// <summary>
		/// 作業完了時のキャッチ
		/// </summary>
		[Obsolete("Next を使用してください。")]
		public Work ContinueWith(Action action)
		{
			_Task.ContinueWith(t => { action(); });

			return this;
		}

		/// <summary>
		/// UI作業完了時のキャッチ
		/// </summary>
		[Obsolete("NextUI を使用してください。")]
		public Work ContinueWithUI(Action action)
		{
			_Task.ContinueWith(t => { action(); }, TaskScheduler.FromCurrentSynchronizationContext());

			return this;
		}

		/// <summary>
		/// 作業完了時のキャッチ
		/// </summary>
		public Work Complete(Action<Work> action)
		{
			// With use_sync false, CreateScheduler returns TaskScheduler.Default, so the action
			// runs on a thread-pool thread.
			return InternalCatch(action, false);
		}

		/// <summary>
		/// UI作業完了時のキャッチ
		/// </summary>
		public Work CompleteUI(Action<Work> action)
		{
			return InternalCatch(action);
		}

		/// <summary>
		/// 作業エラー時のキャッチ
		/// </summary>
		public Work Catch(Action<Work> action)
		{
			return CatchFaulted(action, use_sync: false);
		}

		/// <summary>
		/// 作業エラー時のキャッチ
		/// </summary>
		public Work CatchUI(Action<Work> action)
		{
			return CatchFaulted(action, use_sync: true);
		}

		/// <summary>
		/// 次の作業のキャッチ
		/// </summary>
		public Work Next(Action<Work> action)
		{
			return CatchCanceled(action);
		}

		/// <summary>
		/// 次の作業のキャッチ
		/// </summary>
		public Work NextUI(Action<Work> action)
		{
			return CatchNextUI(action);
		}

		/// <summary>
		/// Excepitonを分かりやすいログにして返す（デバッグ用）
		/// </summary>
		private string GetExceptionDebugText(Exception ex)
		{
			if (ex == null) return string.Empty;

			StringBuilder text = new StringBuilder();

			// Unlike the Tracer text, the outer exception comes first and each inner one follows
			// after a blank line: for A wrapping B the output reads A, then B.
			text.AppendFormat("[A] Exception            : {0}                              ", ex.GetType()); text.AppendLine();
			text.AppendFormat("[B] 原　因               : {0}                              ", ex.Message); text.AppendLine();

			if (ex.StackTrace != null)
			{
				var reg = new Regex(@".* (?<method>.*) in (?<file>.*):行 (?<line>.*)");

				foreach (var line in ex.StackTrace.Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries))
				{
					var m = reg.Match(line);

					if (m.Success)
					{
						var func = m.Groups["method"].Value;
						var match = m.Groups["match"].Value;
						var mach = m.Groups["mach"].Value;
						var file = m.Groups["file"].Value;
						var row = m.Groups["line"].Value;
						text.AppendFormat("[C] at {0} ({1}) {2} ({3})( {4} 行目 )", func, match, mach, Path.GetFileName(file), row);
						text.AppendLine();
					}
				}
			}

			if (ex.InnerException != null)
			{
				text.AppendLine();
				text.AppendLine(GetExceptionDebugText(ex.InnerException));
			}

			return text.ToString();
		}

		/// <summary>
		/// Excepitonを分かりやすいログにして返す（ユーザー向け）
		/// </summary>
		private string GetExceptionText(Exception ex)
		{
			if (ex == null) return string.Empty;

			StringBuilder text = new StringBuilder();

			text.AppendFormat("【原　因】{0}", ex.Message);

			text.AppendLine();

			if (ex.InnerException != null)
			{
				text.AppendLine();
				text.AppendLine(GetExceptionText(ex.InnerException));
			}

			return text.ToString();
		}

		/// <summary>
		/// 経過時間文字列取得
		/// </summary>
		private string GetFormatElapsedTime(TimeSpan elapsed, bool use_mill_sec = true)
		{
			string s = string.Empty;

			// These are components, not totals: Hours runs 0 to 23, so whole days are dropped, and
			// 25 h 3 min formats as "1 時間 3 分".
			int hour = elapsed.Hours;
			int minute = elapsed.Minutes;
			int seconds = elapsed.Seconds;
			int millisec = elapsed.Milliseconds;

			// Zero components are skipped and the rest joined by single spaces: 1 h 0 min 5 s 20
			// ms gives "1 時間 5 秒 20 ミリ秒".
			if (hour > 0)
			{
				s += string.Format("{0} 時間", hour);
			}
			if (minute > 0)
			{
				if (!string.IsNullOrEmpty(s)) s += " ";

				s += string.Format("{0} 分", minute);
			}
			if (seconds > 0)
			{
				if (!string.IsNullOrEmpty(s)) s += " ";

				s += string.Format("{0} 秒", seconds);
			}
			// With use_mill_sec false, milliseconds never appear, so an elapsed time under one
			// second falls through to the fallback below.
			if (millisec > 0 && use_mill_sec)
			{
				if (!string.IsNullOrEmpty(s)) s += " ";

				s += string.Format("{0} ミリ秒", millisec);
			}

			// Reached when every shown component is zero, for example at 0 ms or at exactly two
			// days.
			if (string.IsNullOrEmpty(s))
			{
				s += "1 ミリ秒未満";
			}

			return s;
		}

		/// <summary>
		/// すべての作業の終了を待つ
		/// </summary>
		public static void WaitAll(List<Work> works)
		{
			// Task.WaitAll blocks until every task ends and throws AggregateException if any
			// faulted or was canceled.
			Task.WaitAll(works.ConvertAll(w => w.Task).ToArray());
		}

		/// <summary>
		/// いずれかの作業の終了を待つ
		/// </summary>
		public static void WaitAny(List<Work> works)
		{
			// The index returned by Task.WaitAny is discarded, so callers cannot tell which Work
			// finished.
			Task.WaitAny(works.ConvertAll(w => w.Task).ToArray());
		}

		/// <summary>
		/// すべて完了まで待つ
		/// </summary>
		public void Wait()
		{
			// Task.Wait rethrows a fault as AggregateException. Calling it on the UI thread for a
			// task scheduled on that thread's context blocks the very thread the task needs.
			_Task.Wait();
		}
	}
}
