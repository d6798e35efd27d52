/*
 * Wraps one Task with a fluent API for chaining follow-ups, plus a ProgressChanged delegate for
 * reporting from inside the work. The New factories only create the task, and Start or StartUI
 * attach a continuation that raises Completed before starting it. The Run factories start the task
 * at once and attach that continuation right after. The UI variants use the calling thread's
 * synchronization context, so they must be called where one exists, or
 * TaskScheduler.FromCurrentSynchronizationContext throws. Cancellation is only a flag that the
 * body must check for itself; errors come out through Exception, Message and StackTrace once the
 * task faults.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using ExtensionMethodClassLibrary.Locales; using fa = ExtensionMethodClassLibrary.Locales.Script;
namespace Arch {
	[Author( "Vellarex", Company = "Example Works" )]
	public class Work {
		private Task _task;
		/// <summary>
		/// Set by Cancel, or by a handler setting IsUserCanceled during Progress; nothing here
		/// stops the task.
		/// </summary>
		private bool _isCanceled;
		#region - イベント -
		public ProgressEventHandler ProgressChanged;
		#endregion
		#region - プロパティ -
		public Task Task { get { return _task; } }
		public bool IsCanceled { get { return _isCanceled; } }
		/// <summary> タスク内で例外が発生したか </summary>
		public Exception Exception { get { return _task.Exception; } }
		/// <summary> 内部例外が発生したかを示す値を取得 </summary>
		public bool HasInnerException { get { return _task.Exception != null && _task.Exception.InnerException != null; } }
		/// <summary> 例外メッセージを取得 </summary>
		public string Message {
			get {
				if( _task.Exception == null ) return fa.fm.B();
				// Unwraps the AggregateException once and lists only messages, deepest cause
				// first.
				return OnException2(_task.Exception.InnerException);
			}
		}
		/// <summary> スタックトレースを取得 </summary>
		public string StackTrace {
			get {
				if( _task.Exception == null ) return fa.fm.B();
				// Unwraps the AggregateException once and includes type, message and filtered
				// frames for each level.
				return OnException(_task.Exception.InnerException);
			}
		}
		#endregion
		#region - コンストラクタ -
		/// <summary>
		/// Instances come only from the static factories, which set _task; the other members
		/// dereference it.
		/// </summary>
		[Author( "Vellarex", Company = "Example Works" )]
		private Work() { }
		#endregion
		#region - Task生成 -
		public static Work New( Action action ) {
			// Creates an unstarted task, so Start or StartUI must follow; Task.Start throws if the
			// task was already started.
			return new Work{ _task = new Task( action ) };
		}
		public static Work NewUI( Action action ) {
			// Passes no token and no options, so the task is the same as New's; the UI part comes
			// only from calling StartUI.
			return new Work { _task = new Task( action, System.Threading.CancellationToken.None, TaskCreationOptions.None ) };
		}
		public Work Start() {
			// The continuation runs whatever the outcome, so ProgressChanged receives Completed
			// even after the body throws.
			ContinueWith( work => { work.Complete(); } );
			_task.Start();
			return this;
		}
		public Work StartUI() {
			ContinueWithUI( work => { work.Complete(); } );
			// The body runs on the context captured here, for example the UI thread when StartUI
			// is called from it.
			_task.Start( TaskScheduler.FromCurrentSynchronizationContext() );
			return this;
		}
		#endregion
		#region - Run -
		public static Work Run( Action action ) {
			var work = new Work { _task = Task.Factory.StartNew( action ) };
			// Attached after the task has started; a task that has already finished still runs a
			// newly added continuation, so Completed is not lost.
			work.ContinueWith( w => w.Complete() );
			return work;
		}
		public static Work RunUI( Action action ) {
			var work = new Work { _task = Task.Factory.StartNew( action, System.Threading.CancellationToken.None, TaskCreationOptions.None, TaskScheduler.FromCurrentSynchronizationContext() ) };
			work.ContinueWithUI( w => w.Complete() );
			return work;
		}

		[Author( "Vellarex", Company = "Example Works" )]
		public static Work Run( Action<object> action, object arg ) {
			var work = new Work { _task = Task.Factory.StartNew( action, arg ) };
			work.ContinueWith( w => w.Complete() );
			return work;
		}
		[Author( "Vellarex", Company = "Example Works" )]
		public static Work RunUI( Action<object> action, object arg ) {
			var work = new Work { _task = Task.Factory.StartNew( action, arg, System.Threading.CancellationToken.None, TaskCreationOptions.None, TaskScheduler.FromCurrentSynchronizationContext() ) };
			work.ContinueWithUI( w => w.Complete() );
			return work;
		}

		public static Work Run( Action<Work> action ) {
			var inner = new Work();
			// The lambda captures inner, so the body gets the same Work the caller receives and
			// can call Progress or read IsCanceled on it.
			inner._task = Task.Factory.StartNew( () => action( inner ) );
			inner.ContinueWith( w => w.Complete() );
			return inner;
		}
		public static Work RunUI( Action<Work> action ) {
			var inner = new Work();
			inner._task = Task.Factory.StartNew( () => action( inner ), System.Threading.CancellationToken.None, TaskCreationOptions.None, TaskScheduler.FromCurrentSynchronizationContext() );
			inner.ContinueWithUI( w => w.Complete() );
			return inner;
		}
		#endregion
		#region - ContinueWith -
		public Work ContinueWithRanToCompletion( Action<Work> action ) {
			// OnlyOnRanToCompletion skips the action if the task faulted or was canceled. Like
			// every ContinueWith variant here, it returns this for chaining and discards the
			// continuation task.
			_task.ContinueWith( t => action( this ), System.Threading.CancellationToken.None, TaskContinuationOptions.OnlyOnRanToCompletion, TaskScheduler.Default );
			return this;
		}
		public Work ContinueWithUIRanToCompletion( Action<Work> action ) {
			_task.ContinueWith( t => action( this ), System.Threading.CancellationToken.None, TaskContinuationOptions.OnlyOnRanToCompletion, TaskScheduler.FromCurrentSynchronizationContext() );
			return this;
		}

		[Obsolete]
		public Work ContinueWithRanToCompletion( Action action ) {
			_task.ContinueWith( t => action(), System.Threading.CancellationToken.None, TaskContinuationOptions.OnlyOnRanToCompletion, TaskScheduler.Default );
			return this;
		}
		[Obsolete]
		public Work ContinueWithUIRanToCompletion( Action action ) {
			_task.ContinueWith( t => action(), System.Threading.CancellationToken.None, TaskContinuationOptions.OnlyOnRanToCompletion, TaskScheduler.FromCurrentSynchronizationContext() );
			return this;
		}

		public Work ContinueWithFaulted( Action<Work> action ) {
			// Runs only when the body threw, so the action can read Exception, Message and
			// StackTrace.
			_task.ContinueWith( t => action( this ), System.Threading.CancellationToken.None, TaskContinuationOptions.OnlyOnFaulted, TaskScheduler.Default );
			return this;
		}
		public Work ContinueWithUIFaulted( Action<Work> action ) {
			_task.ContinueWith( t => action( this ), System.Threading.CancellationToken.None, TaskContinuationOptions.OnlyOnFaulted, TaskScheduler.FromCurrentSynchronizationContext() );
			return this;
		}

		public Work ContinueWith( Action<Work> action ) {
			// No options are given, so the action runs after any outcome.
			_task.ContinueWith( t => action( this ) );
			return this;
		}
		public Work ContinueWithUI( Action<Work> action ) {
			_task.ContinueWith( t => action( this ), TaskScheduler.FromCurrentSynchronizationContext() );
			return this;
		}

		[Obsolete]
		public Work ContinueWith( Action action ) {
			_task.ContinueWith( t => action() );
			return this;
		}
		[Obsolete]
		public Work ContinueWithUI( Action action ) {
			_task.ContinueWith( t => action(), TaskScheduler.FromCurrentSynchronizationContext() );
			return this;
		}
		#endregion
		#region - Complete
		public Work Complete( Action<Work> action ) {
			// Complete, Catch and Next are alternate names for the success-only, fault-only and
			// any-outcome continuations.
			return ContinueWithRanToCompletion( action );
		}
		public Work CompleteUI( Action<Work> action ) {
			return ContinueWithUIRanToCompletion( action );
		}
		#endregion
		#region - Catch
		public Work Catch( Action<Work> action ) {
			return ContinueWithFaulted( action );
		}
		public Work CatchUI( Action<Work> action ) {
			return ContinueWithUIFaulted( action );
		}
		#endregion
		#region - Next
		public Work Next( Action<Work> action ) {
			return ContinueWith( action );
		}
		public Work NextUI( Action<Work> action ) {
			return ContinueWithUI( action );
		}
		#endregion
		#region - Cancel
		public void Cancel() {
			// Only records the request; the running body must read IsCanceled to stop.
			_isCanceled = true;
		}
		#endregion
		#region - Progress
		/// <summary>
		/// プログレスバーを更新
		/// </summary>
		public ProgressEventArgs Progress( int value, int max, string format, params object[] args ) {
			// Each call creates its own args, so a handler's IsUserCanceled applies to this call
			// only. For example, Progress(3, 10, "{0} of {1}", 3, 10) sends value 3, max 10 and
			// the text "3 of 10".
			var args2 = new ProgressEventArgs( ProgressEventType.Progress, value, max, string.Format( format, args ) );

			if (ProgressChanged != null) ProgressChanged(this, args2);

			if( args2.IsUserCanceled ) {
				Cancel();
			}

			// Returned so the caller can see what the handler set on it.
			return args2;
		}
		#endregion
		#region - Error
		public void Error() { if( ProgressChanged != null ) ProgressChanged( this, new ProgressEventArgs( ProgressEventType.Error ) ); }
		#endregion
		#region - Complete
		/// <summary>
		/// Raised by the continuation that every Start and Run path attaches, once the task has
		/// ended.
		/// </summary>
		public void Complete() { if( ProgressChanged != null ) ProgressChanged( this, new ProgressEventArgs( ProgressEventType.Completed ) ); }
		#endregion
		#region - OnException
		private string OnException( Exception ex ) {
			// Same layout as the trace text in Tracer: type, message and matched frames for each
			// exception, deepest first, with a blank line between levels.
			if( ex == null ) { return string.Empty; }

			var builder = new StringBuilder();
			if( ex.InnerException != null ) {
				builder.AppendLine( OnException( ex.InnerException ) );
			}

			#region [ 例外の型 ]
			builder.AppendFormat( fa.fm.D(), ex.GetType() );
			builder.AppendLine();
			#endregion

			#region [ 例外のメッセージ ]
			builder.AppendFormat( fa.fm.Bj(), ex.Message );
			builder.AppendLine();
			#endregion

			#region [ StackTrace ]
			if( ex.StackTrace != null ) {
				var regex = new Regex( fa.fm.BK() );
				var lines = ex.StackTrace.Split( new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries );

				foreach( var line in lines ) {
					var match = regex.Match( line );
					if( match.Success ) {
						var assemble = match.Groups[fa.fm.Bk()].Value;
						var cname = match.Groups[fa.fm.BL()].Value;
						var mname = match.Groups[fa.fm.Bl()].Value;
						var filename = match.Groups[fa.fm.I()].Value;
						var lineNo = match.Groups[fa.fm.BM()].Value;

						builder.AppendFormat( fa.fm.Bm(), assemble, cname, mname, Path.GetFileName( filename ), lineNo );
						builder.AppendLine();
					}
				}
			}
			#endregion

			return builder.ToString();
		}
		private string OnException2( Exception ex ) {
			// Messages only, in the same deepest-first order.
			if( ex == null ) { return string.Empty; }

			var builder = new StringBuilder();
			if( ex.InnerException != null ) {
				builder.AppendLine( OnException2( ex.InnerException ) );
			}

			#region [ 例外のメッセージ ]
			builder.AppendFormat( fa.fm.Bi(), ex.Message );
			builder.AppendLine();
			#endregion

			return builder.ToString();
		}
		#endregion
		#region - 静的メソッド -
		#region : WaitAll
		public static void WaitAll( List<Work> works ) {
			// Blocks until every task ends; if any task faulted, Task.WaitAll throws an
			// AggregateException.
			Task.WaitAll( works.ConvertAll( _ => _.Task ).ToArray() );
		}
		#endregion
		#region : WaitAny
		public static void WaitAny( List<Work> works ) {
			// Returns after the first task ends; the index that Task.WaitAny returns is discarded.
			Task.WaitAny( works.ConvertAll( _ => _.Task ).ToArray() );
		}
		#endregion
		#endregion
		#region - Wait -
		public void Wait() {
			// Blocks the caller; if the body threw, Task.Wait throws an AggregateException.
			_task.Wait();
		}
		#endregion
	}
}
