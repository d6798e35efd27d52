/*
 * Gives long-running operations one way to report progress, cancellation, completion and errors to
 * the handlers on ProgressChanged. A subclass calls the Progress overloads as it works. Each one
 * fills a shared ProgressEventArgs, raises it synchronously, turns a handler's IsUserCanceled into
 * Cancel, and returns false once Result is Canceled. Cancel, Complete and Error each send a fresh
 * args of their own kind, either directly or through per-handler BeginInvoke as the matching
 * IsAsync flag chooses, and then set Result. Those three also set _cancelRequest, which Sleep
 * polls so it can end early.
 */
using System;
using System.Diagnostics;
using System.Threading;
namespace Arch {
	#region [ 抽象クラス ] Progress通知基底クラス
	public abstract class ProgressNotifyBase : IDisposable {
		/// <summary>
		/// Holds the removal only for the most recent Subscribe call, so Unsubscribe detaches that
		/// handler alone.
		/// </summary>
		private Action _unsubscribe;
		/// <summary>
		/// Reused by every Progress overload, so a field that an overload does not set keeps its
		/// earlier value. Nothing clears IsUserCanceled, so once a handler sets it, each later
		/// Progress call runs Cancel again.
		/// </summary>
		private ProgressEventArgs _args = new ProgressEventArgs();
		/// <summary>
		/// Set by Cancel, Complete and Error. Sleep reads it and clears it when it stops early.
		/// </summary>
		private bool _cancelRequest;
		private ProgressResult _result;
		/// <summary>
		/// The scale used by overloads that take no maximum. Progress(value, max, message) replaces
		/// it, and Complete reports it as the final value.
		/// </summary>
		private int _maximum = 100;
		private string _message;
		private bool _isAsyncCancelNotify;
		private bool _isAsyncCompleteNotify;
		private bool _isAsyncErrorNotify;
		protected bool _disposed;
		#region [ イベント ]
		/// <summary>
		/// A plain delegate field rather than an event, so outside code can also invoke or replace
		/// it.
		/// </summary>
		public ProgressEventHandler ProgressChanged;
		#endregion
		#region [ プロパティ ]
		public int Maximum {
			get { return _maximum; }
			set { _maximum = value; }
		}
		public ProgressResult Result {
			get { return _result; }
			protected set { _result = value; }
		}
		public bool IsCanceled {
			// Not a plain read: it raises a Progress event with the shared args, which can trigger
			// Cancel before the answer comes back.
			get { return !Progress(); }
		}
		public string Message {
			get { return _message; }
		}
		public bool IsAsyncCancelNotify {
			get { return _isAsyncCancelNotify; }
			set { _isAsyncCancelNotify = value; }
		}
		public bool IsAsyncCompleteNotify {
			get { return _isAsyncCompleteNotify; }
			set { _isAsyncCompleteNotify = value; }
		}
		public bool IsAsyncErrorNotify {
			get { return _isAsyncErrorNotify; }
			set { _isAsyncErrorNotify = value; }
		}
		#endregion
		#region [ null ]
		public ProgressNotifyBase() {
			// An operation that never reports anything still reads as Completed.
			Result = ProgressResult.Completed;
		}
		~ProgressNotifyBase() {
			Dispose( false );
		}
		/// <summary>
		/// Unsubscribes only on the first call; both the finalizer and Dispose() come here.
		/// </summary>
		protected virtual void Dispose( bool disposing ) {
			if( !_disposed ) {
				Unsubscribe();
			}
			_disposed = true;
		}
		public void Dispose() {
			Dispose( true );
			GC.SuppressFinalize( this );
		}
		#endregion
		#region [ Eメソッド ]
		private void OnProgressChanged( ProgressEventArgs e ) {
			if( ProgressChanged != null ) {
				// BeginInvoke returns before handlers run. It is called on each handler, since a
				// delegate with more than one handler cannot be invoked asynchronously.
				foreach( ProgressEventHandler handler in ProgressChanged.GetInvocationList() ) {
					handler.BeginInvoke( this, e, null, null );
				}
			}
		}
		private void RaiseProgressChanged( ProgressEventArgs e ) {
			// Copying the delegate first means a handler removed on another thread between the
			// check and the call cannot leave a null to invoke.
			var handler = ProgressChanged;
			if( handler != null ) {
				handler( this, e );
			}
		}
		#endregion
		#region [ メソッド ]
		#region - Progress
		protected 
		bool Progress( int value, int max, string message )
		{
			_args.EventType = ProgressEventType.Progress;
			_args.Value = value;
			// The passed max also becomes the stored maximum, so Progress(3, 10, msg) followed by
			// Progress(4) reports 4 of 10.
			_args.Maximum = _maximum = max;
			_args.Message = message;

			RaiseProgressChanged( _args );

			// Cancel notifies the handlers and sets Result to Canceled, which makes IsAlive, and
			// so this method, return false.
			if( _args.IsUserCanceled == true ) {
				Cancel();
			}
			return IsAlive();
		}
		protected
		bool Progress( int value, string message ) 
		{
			_args.EventType = ProgressEventType.Progress;
			_args.Value = value;
			_args.Maximum = _maximum;
			_args.Message = message;

			RaiseProgressChanged( _args );

			if( _args.IsUserCanceled == true ) {
				Cancel();
			}
			return IsAlive();
		}
		protected 
		bool Progress( int value )
		{
			_args.EventType = ProgressEventType.Progress;
			_args.Value = value;
			_args.Maximum = _maximum;

			RaiseProgressChanged( _args );

			if( _args.IsUserCanceled == true ) {
				Cancel();
			}
			return IsAlive();
		}
		protected
		bool Progress( string message ) 
		{
			// Value stays at the last reported number, so only the text changes.
			_args.EventType = ProgressEventType.Progress;
			_args.Maximum = _maximum;
			_args.Message = message;

			RaiseProgressChanged( _args );

			if( _args.IsUserCanceled == true ) {
				Cancel();
			}
			return IsAlive();
		}
		protected
		bool Progress( string format, params object[] args )
		{
			return Progress( string.Format( format, args ) );
		}
		protected
		bool Progress() 
		{
			// Re-sends the shared args unchanged apart from its type; IsCanceled uses this to poll
			// the handlers.
			_args.EventType = ProgressEventType.Progress;
			if( ProgressChanged != null ) {
				ProgressChanged( this, _args );
			}
			if( _args.IsUserCanceled == true ) {
				Cancel();
			}
			return IsAlive();
		}
		private 
		bool IsAlive()
		{
			// Only cancellation counts as not alive; an Error or Completed result still returns
			// true.
			return _result != ProgressResult.Canceled;
		}
		#endregion
		#region - Cancel
		protected
		void Cancel() 
		{
			_cancelRequest = true;

			var args = new ProgressEventArgs { EventType = ProgressEventType.Cancel };
			if(IsAsyncCancelNotify)
			{
				// Asynchronous handlers may run after Result below is already Canceled, while
				// synchronous ones still see the previous value.
				OnProgressChanged( args );
			}else{
				if( ProgressChanged != null ) {
					ProgressChanged( this, args );
				}
			}

			Result = ProgressResult.Canceled;
		}
		#endregion
		#region - Complete
		protected
		void Complete() 
		{
			_cancelRequest = true;

			// A canceled operation is never reported as complete.
			if( Result == ProgressResult.Canceled ) {
				return;
			}

			// Moves the bar to the maximum first; if a handler cancels on that last step, no
			// Completed event follows.
			if( !Progress( _maximum ) ) {
				return;
			}

			var args = new ProgressEventArgs { EventType = ProgressEventType.Completed };
			if(IsAsyncCompleteNotify)
			{
				OnProgressChanged( args );
			}else{
				if( ProgressChanged != null ) {
					ProgressChanged( this, args );
				}
			}

			Result = ProgressResult.Completed;
		}
		#endregion
		#region - Error
		private
		void Error( string message )
		{
			_cancelRequest = true;

			// Kept for the Message property so callers can read why the operation failed.
			_message = message;

			var args = new ProgressEventArgs { EventType = ProgressEventType.Error };
			if(IsAsyncErrorNotify)
			{
				OnProgressChanged(args);
			}else{
				if( ProgressChanged != null ) {
					ProgressChanged( this, args );
				}
			}
		
			Result = ProgressResult.Error;
		}
		#endregion
		#region - Throw
		protected
		void Throw( string message, Exception inner ) {
			// Handlers hear about the error before the exception leaves the subclass.
			Error( message );
		
			throw new Exception( message, inner );
		}
		protected
		void Throw( string message ) {
			Error( message );

			throw new Exception( message );
		}
		protected
		void Throw( Exception ex ) {
			Error( ex.Message );

			throw ex;
		}
		#endregion
		#region - Subscribe
		public
		void Subscribe( ProgressEventHandler action ) {
			ProgressChanged += action;
			// Replaces any earlier removal closure.
			_unsubscribe = () => ProgressChanged -= action;
		}
		#endregion
		#region - Unsubscribe
		public
		void Unsubscribe() {
			if( _unsubscribe != null ) {
				_unsubscribe();
			}
			_unsubscribe = null;
		}
		#endregion
		#region - Sleep
		protected
		bool Sleep( TimeSpan span )
		{
			var stopwatch = Stopwatch.StartNew();

			// Polls in 100 ms steps, so a request is noticed up to about 100 ms late; a 250 ms
			// span ends after three sleeps, at roughly 300 ms.
			while( stopwatch.Elapsed < span ) {
				if( _cancelRequest ) {
					// Clearing the flag means each request cuts short only one Sleep.
					_cancelRequest = false;
					return false;
				}
				Thread.Sleep( 100 );
			}
			return true;
		}
		#endregion
		#endregion
	}
	#endregion
}
