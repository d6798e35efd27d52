/*
 * Reports progress from a long-running operation to handlers on one public delegate field. Callers
 * drive it through the Progress overloads, which fill one shared ProgressEventArgs instance and
 * raise it. When a handler sets IsUserCanceled on those arguments, the overload turns that into a
 * Cancel call. Complete, Cancel and the private Error each raise one terminal event and record
 * Result. They also set a shared latch that makes later Progress calls return false and later
 * terminal calls do nothing, and only Sleep clears it. Subscribe keeps one undo action, which
 * Unsubscribe, and through it Dispose, runs once.
 */
using System;
using System.Diagnostics;

namespace Arch
{
    /// <summary>
    /// Progressシリーズのイベント引数です。
    /// </summary>
    public class ProgressEventArgs : EventArgs
    {
        /// <summary>
        /// 進行中の値の取得/設定を行います。
        /// </summary>
        public int Value { get; set; } = 0;

        /// <summary>
        /// 進捗完了の値の取得/設定を行います。
        /// </summary>
        public int Maximum { get; set; } = 0;

        /// <summary>
        /// 進行中のステータスメッセージの取得/設定を行います。
        /// </summary>
        public string Message { get; set; } = null;

        /// <summary>
        /// ユーザによって処理がキャンセルされたかの取得/設定を行います。
        /// </summary>
        public bool IsUserCanceled { get; set; } = false;

        /// <summary>
        /// イベント発生方法の取得/設定を行います。
        /// </summary>
        public ProgressEventType EventType { get; set; }

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public ProgressEventArgs()
            : base()
        {
        }

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        /// <param name="type">イベント発生方法を指定できます。</param>
        public ProgressEventArgs(ProgressEventType type)
            : base()
        {
            // Only the event type is set, so Value and Maximum stay 0 and Message stays null from
            // the property initializers.
            this.EventType = type;
        }

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        /// <param name="type">イベント発生方法を指定できます。</param>
        /// <param name="value">進行度を指定できます。</param>
        /// <param name="maximum">進捗完了値を指定できます。</param>
        /// <param name="message">ステータスメッセージを指定できます。</param>
        public ProgressEventArgs(ProgressEventType type, int value, int maximum, string message)
            : base()
        {
            // All four values are set in one step, while IsUserCanceled keeps its default of
            // false.
            this.EventType = type;
            this.Value = value;
            this.Maximum = maximum;
            this.Message = message;
        }
    }

    /// <summary>
    /// プログレス監視の共通ベースを提供します。
    /// </summary>
    public abstract class ProgressNotifyBase : IDisposable
    {
        /// <summary>
        /// 進行状況が変化したときのイベントを取得/設定します。
        /// </summary>
        public ProgressEventHandler ProgressChanged;

        /// <summary>
        /// Unsubscribeを含んだ、セットアップされたActionを取得/設定します。
        /// </summary>
        private Action defUnsubscribeProc;

        /// <summary>
        /// 監視を破棄できるかを判定するための識別値を取得/設定します。
        /// </summary>
        protected bool _disposed = false;

        /// <summary>
        /// Progressイベントの引数を取得/設定します。
        /// </summary>
        private ProgressEventArgs defMessage = new ProgressEventArgs();

        /// <summary>
        /// 内容を取得/設定します。
        /// </summary>
        private int ctMaximum = 100;

        /// <summary>
        /// 進捗の最大値を取得/設定を行います。
        /// </summary>
        public int Maximum
        {
            get
            {
                // ctMaximum starts at 100, and Progress(value, max, message) also overwrites it,
                // so this getter returns the last max passed there.
                return ctMaximum;
            }
            set
            {
                ctMaximum = value;
            }
        }

        /// <summary>
        /// 外部イベントが呼び出しを行ったかどうかを読み取り専用で取得します。
        /// </summary>
        public bool IsCanceled
        {
            get
            {
                // Reading this raises a ProgressChanged event through Progress() with the shared
                // arguments. It returns true when that call reports false, which happens after a
                // handler set IsUserCanceled and also after Complete or Error, because they set
                // the same latch.
                return !Progress();
            }
        }

        /// <summary>
        /// 取得/設定します。
        /// </summary>
        public ProgressResult Result { get; protected set; }

        /// <summary>
        /// 取得/設定を行います。
        /// </summary>
        private bool defIsCanceled = false;

        /// <summary>
        /// 取得/設定を行います。
        /// </summary>
        private bool async_IsCancelNotify = false;

        /// <summary>
        /// キャンセルの通知を非同期で行うかを取得/設定します。
        /// </summary>
        public bool IsAsyncCancelNotify
        {
            get
            {
                return async_IsCancelNotify;
            }
            set
            {
                async_IsCancelNotify = value;
            }
        }

        /// <summary>
        /// 取得/設定を行います。
        /// </summary>
        private bool ctIsCompleteNotify = false;

        /// <summary>
        /// 完了の通知を非同期で行うかを取得/設定します。
        /// </summary>
        public bool IsAsyncCompleteNotify
        {
            get
            {
                return ctIsCompleteNotify;
            }
            set
            {
                ctIsCompleteNotify = value;
            }
        }

        /// <summary>
        /// 取得/設定を行います。
        /// </summary>
        private bool ctsyncerrornotify = false;

        /// <summary>
        /// エラーの通知を非同期で行うかを取得/設定します。
        /// </summary>
        public bool IsAsyncErrorNotify
        {
            get
            {
                return ctsyncerrornotify;
            }
            set
            {
                ctsyncerrornotify = value;
            }
        }

        public  ProgressNotifyBase() 
        {
            // Result starts as Completed, so Confirm reports no cancellation until Cancel runs.
            this.Result = ProgressResult.Completed;
        }

        /// <summary>
        /// ファイナライザです。
        /// </summary>
        ~ProgressNotifyBase()
        {
            // The finalizer passes false, and Dispose(bool) treats both values alike: it runs
            // Unsubscribe once.
            Dispose(false);
        }

        /// <summary>
        /// コンポーネントが使用しているすべてのリソースをクリーンアップ
        /// </summary>
        /// <param name="disposing">破棄するかどうかを判定します。</param>
        protected virtual void Dispose(bool disposing)
        {
            // The _disposed guard makes a second Dispose skip Unsubscribe.
            if (!this._disposed)
            {
                Unsubscribe();
            }

            this._disposed = true;
        }

        /// <summary>
        /// コンポーネントが使用しているすべてのリソースをクリーンアップ
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // Unsubscribe has already run, so finalization is suppressed to avoid a second pass.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// 非同期で通知を行います。
        /// </summary>
        private void NotifyAsync(ProgressEventArgs e)
        {
            // The field is copied first, so a concurrent Subscribe or Unsubscribe cannot change
            // the list between the null check and the loop.
            ProgressEventHandler handlers = this.ProgressChanged;
            if (handlers == null)
            {
                return;
            }

            // Each subscriber is started separately with BeginInvoke and is not awaited.
            // NotifyAsync therefore returns before the handlers run, and all of them share the
            // same args object.
            foreach (ProgressEventHandler handler in handlers.GetInvocationList())
            {
                handler.BeginInvoke(this, e, null, null);
            }
        }

        /// <summary>
        /// コールバックを呼び出します。
        /// </summary>
        /// <param name="value">コールバックを実行します。</param>
        /// <param name="max">コールバックを実行します。</param>
        /// <param name="message">コールバックを実行します。</param>
        /// <returns>コールバックを実行時に何かしらの異常例外があるかを返却します。</returns>
        public bool Progress(int value, int max, string message)
        {
            // Once Cancel, Complete or Error has set the latch, no more progress is reported.
            if (this.defIsCanceled)
            {
                return false;
            }

            defMessage.EventType = ProgressEventType.Progress;
            defMessage.Value = value;
            // The passed max also replaces the stored maximum, so later overloads keep reporting
            // it; for example, Progress(5, 20, "x") followed by Progress(6) sends Maximum 20.
            defMessage.Maximum = this.ctMaximum = max;
            defMessage.Message = message;

            // The handlers run asynchronously, so the IsUserCanceled check below sees whatever the
            // shared args hold at this moment. Because defMessage is reused, that value may have
            // been set by a handler from an earlier call.
            NotifyAsync(defMessage);

            // A handler asks for cancellation by setting IsUserCanceled on the shared args, and
            // that becomes a Cancel event and a Canceled result.
            if (defMessage.IsUserCanceled)
            {
                Cancel();
            }

            // Confirm returns false only when Result is Canceled; after Complete or Error, it is
            // the latch at the top that makes the next call return false.
            return Confirm();
        }

        /// <summary>
        /// コールバックを呼び出します。
        /// </summary>
        /// <param name="value">コールバックを実行します。</param>
        /// <param name="message">コールバックを実行します。</param>
        /// <returns>コールバックを実行時に何かしらの異常例外があるかを返却します。</returns>
        public bool Progress(int value, string message)
        {
            if (this.defIsCanceled)
            {
                return false;
            }

            defMessage.EventType = ProgressEventType.Progress;
            defMessage.Value = value;
            defMessage.Maximum = this.ctMaximum;
            defMessage.Message = message;

            NotifyAsync(defMessage);

            if (defMessage.IsUserCanceled)
            {
                Cancel();
            }

            return Confirm();
        }

        /// <summary>
        /// コールバックを呼び出します。
        /// </summary>
        /// <param name="value">コールバックを実行します。</param>
        /// <returns>コールバックを実行時に何かしらの異常例外があるかを返却します。</returns>
        public bool Progress(int value)
        {
            if (this.defIsCanceled)
            {
                return false;
            }

            defMessage.EventType = ProgressEventType.Progress;
            defMessage.Value = value;
            // Only Value changes, so Message keeps whatever the previous call left in the shared
            // args.
            defMessage.Maximum = this.ctMaximum;

            NotifyAsync(defMessage);

            if (defMessage.IsUserCanceled)
            {
                Cancel();
            }

            return Confirm();
        }

        /// <summary>
        /// コールバックを呼び出します。
        /// </summary>
        /// <param name="message">コールバックを実行します。</param>
        /// <returns>コールバックを実行時に何かしらの異常例外があるかを返却します。</returns>
        public bool Progress(string message)
        {
            if (this.defIsCanceled)
            {
                return false;
            }

            defMessage.EventType = ProgressEventType.Progress;
            // Value is not touched, so the last reported value is sent again with the new message.
            defMessage.Maximum = this.ctMaximum;
            defMessage.Message = message;

            NotifyAsync(defMessage);

            if (defMessage.IsUserCanceled)
            {
                Cancel();
            }

            return Confirm();
        }

        /// <summary>
        /// コールバックを呼び出します。
        /// </summary>
        /// <param name="format">コールバックを実行します。</param>
        /// <param name="args">コールバックを実行します。</param>
        /// <returns>コールバックを実行時に何かしらの異常例外があるかを返却します。</returns>
        public bool Progress(string format, params object[] args)
        {
            // string.Format throws FormatException when format refers to more arguments than args
            // holds, and no event is raised in that case.
            return this.Progress(string.Format(format, args));
        }

        /// <summary>
        /// コールバックを呼び出します。
        /// </summary>
        /// <returns>コールバックを実行時に何かしらの異常例外があるかを返却します。</returns>
        public bool Progress()
        {
            if (this.defIsCanceled)
            {
                return false;
            }

            defMessage.EventType = ProgressEventType.Progress;

            // This overload raises the handlers synchronously on the calling thread, so a
            // handler's IsUserCanceled is seen by the check below within the same call.
            this.ProgressChanged?.Invoke(this, this.defMessage);

            if (defMessage.IsUserCanceled)
            {
                Cancel();
            }

            return Confirm();
        }

        /// <summary>
        /// コールバックによるキャンセルが実行されているか照合します。
        /// </summary>
        /// <returns>キャンセルが実行されているかどうかを返却します。</returns>
        private bool Confirm()
        {
            return this.Result != ProgressResult.Canceled;
        }

        /// <summary>
        /// コールバックのキャンセルを呼び出します。
        /// </summary>
        protected void Cancel()
        {
            if (this.defIsCanceled)
            {
                return;
            }

            // The latch is set before the event is raised, so a handler that calls Progress during
            // the Cancel event gets false.
            defIsCanceled = true;

            ProgressEventArgs message = new ProgressEventArgs()
            {
                EventType = ProgressEventType.Cancel,
            };

            if (IsAsyncCancelNotify)
            {
                NotifyAsync(message);
            }
            else
            {
                this.ProgressChanged?.Invoke(this, message);
            }

            // Result is set after the event, so a synchronous handler still reads the previous
            // Result while it runs.
            this.Result = ProgressResult.Canceled;
        }

        /// <summary>
        /// コールバックの完了を呼び出します。
        /// </summary>
        protected void Complete()
        {
            if (this.defIsCanceled)
            {
                return;
            }

            // Complete also sets the latch, so after it Progress returns false and Cancel or Error
            // do nothing.
            defIsCanceled = true;

            // Sleep can clear the latch while Result stays Canceled; this check keeps such a run
            // from being reported as complete.
            if (this.Result == ProgressResult.Canceled)
            {
                return;
            }

            this.Progress(ctMaximum);

            ProgressEventArgs message = new ProgressEventArgs()
            {
                EventType = ProgressEventType.Completed,
            };

            if (IsAsyncCompleteNotify)
            {
                NotifyAsync(message);
            }
            else
            {
                this.ProgressChanged?.Invoke(this, message);
            }

            // Completed is also the constructor default, so Result alone does not show that
            // Complete ran.
            this.Result = ProgressResult.Completed;
        }

        /// <summary>
        /// コールバックの例外実行を呼び出します。
        /// </summary>
        /// <param name="message">例外メッセージを指定できます。</param>
        private void Error(string message)
        {
            if (this.defIsCanceled)
            {
                return;
            }

            defIsCanceled = true;

            ProgressEventArgs progressDialogInfo = new ProgressEventArgs()
            {
                EventType = ProgressEventType.Error,
            };

            if (IsAsyncErrorNotify)
            {
                NotifyAsync(progressDialogInfo);
            }
            else
            {
                this.ProgressChanged?.Invoke(this, progressDialogInfo);
            }

            // Confirm does not treat Error as cancellation, so Progress returns false after this
            // only because of the latch.
            this.Result = ProgressResult.Error;
        }

        /// <summary>
        /// 例外を指定して例外をスローします。
        /// </summary>
        /// <param name="message">メッセージを指定できます。</param>
        /// <param name="inner">スローメソッドの例外を指定できます。</param>
        protected void Throw(string message, Exception inner)
        {
            // Error raises the Error event, unless the latch is already set, before the throw, so
            // subscribers hear of it even when the caller catches the exception.
            Error(message);
            throw new Exception(message, inner);
        }

        /// <summary>
        /// 例外を指定して例外をスローします。
        /// </summary>
        /// <param name="message">メッセージを指定できます。</param>
        protected void Throw(string message)
        {
            Error(message);
            throw new Exception(message);
        }

        /// <summary>
        /// 例外を指定して例外をスローします。
        /// </summary>
        /// <param name="ex">スローメソッドの例外を指定できます。</param>
        protected void Throw(Exception ex)
        {
            Error(ex.Message);
            // ex is kept as InnerException, so a task that faults here holds ex two levels below
            // its AggregateException.
            throw new Exception("コールバックを発生させる例外を検知しました。\nメッセージをご確認ください。", ex);
        }

        /// <summary>
        /// プログレスイベントに登録の必要が発生した場合に登録を行います。
        /// </summary>
        /// <param name="action">プログレスイベントに登録の必要が発生した場合にアクションイベントを登録の必要が発生した場合に登録の必要が発生した場合に登録を行います。</param>
        public void Subscribe(ProgressEventHandler action)
        {
            // Each call adds another handler but keeps only the newest undo action. For example,
            // Subscribe(a), Subscribe(b), Unsubscribe() leaves a still subscribed.
            ProgressChanged += action;
            defUnsubscribeProc = () =>
            {
                ProgressChanged -= action;
            };
        }

        /// <summary>
        /// プログレスイベントに削除の必要が発生した場合に行います。
        /// </summary>
        public void Unsubscribe()
        {
            defUnsubscribeProc?.Invoke();
            // Clearing the action makes any later Unsubscribe, such as one from Dispose after
            // StartAsync's continuation, do nothing.
            defUnsubscribeProc = null;
        }

        /// <summary>
        /// 非同期で動作をしている状態で通知を行うには意図的にスリープを行いたい場合に使用してください。
        /// </summary>
        /// <param name="span">スリープする時間を指定できます。</param>
        /// <returns>スリープの過程で何かしら中断のアクションをした場合の情報を戻り値としてbool値を返却します。</returns>
        public bool Sleep(TimeSpan span)
        {
            Stopwatch clock = Stopwatch.StartNew();
            // The loop polls every 100 ms, so the wait can run past span by about one step, and a
            // latch is noticed within that step.
            while (clock.Elapsed < span)
            {
                if (defIsCanceled)
                {
                    // Returning false also clears the latch, so later Progress calls report again,
                    // while Result is left as it was.
                    defIsCanceled = false;
                    return false;
                }

                System.Threading.Thread.Sleep(100);
            }

            return true;
        }
    }
}
