/*
 * Runs a caller's action on a background task and lets callers chain outcome callbacks after it.
 * ProgressObserver pairs the progress events it inherits with one ProgressWork. StartAsync runs
 * the action and then calls Complete or Throw, so Result records the outcome, and it unsubscribes
 * once the task ends. Its Complete, Cancel, Catch and Next methods register continuations that
 * choose a branch from Result. ProgressWork wraps one Task and a Stopwatch, attaches continuations
 * filtered by task status, and holds two CancellationTokenSources that can stop the NextAll
 * continuations. It also turns exceptions and elapsed time into display text.
 */
using System;
using System.Text;

namespace Arch
{
    /// <summary>
    /// プログレス監視で使用する監視を提供します。
    /// </summary>
    public class ProgressObserver : ProgressNotifyBase
    {
        /// <summary>
        /// 同期処理などをラップしてコールバックを行い、メッセージの取得/設定を行います。
        /// </summary>
        private ProgressWork observerWork;

        /// <summary>
        /// コールバック結果からエラーメッセージを取得します。エラーのメッセージがない場合は空で返却します。
        /// </summary>
        public string Message
        {
            get
            {
                // observerWork is null until StartAsync runs, so reading this earlier throws
                // NullReferenceException. The value is empty when the task did not fault.
                return this.observerWork.Message;
            }
        }

        /// <summary>
        /// コールバック結果からエラーのスタックトレースを取得します。エラーのメッセージがない場合は空で返却します。
        /// </summary>
        public string StackTrace
        {
            get
            {
                return this.observerWork.StackTrace;
            }
        }

        /// <summary>
        /// 経過時間を取得します。
        /// </summary>
        public TimeSpan Elapsed
        {
            get
            {
                return this.observerWork.Elapsed;
            }
        }

        /// <summary>
        /// 経過時間をアクティビティレポート形式で取得します。
        /// </summary>
        public string ElapsedString
        {
            get
            {
                return this.observerWork.ElapsedString;
            }
        }

        public ProgressObserver()
            : base()
        {
        }

        /// <summary>
        /// アクションを呼び出し非同期の監視を開始します。
        /// </summary>
        /// <param name="action">非同期で呼び出したい同期処理のアクションオブジェクトを指定します。</param>
        /// <returns>非同期で同期処理の監視を開始したProgressObserverオブジェクトを返却します。</returns>
        public ProgressObserver StartAsync(Action<ProgressObserver> action)
        {
            // A normal return calls Complete, and the task ends RanToCompletion. An exception goes
            // to Throw, which raises the Error event, sets Result to Error and rethrows a wrapped
            // exception, so the task ends Faulted. A cancellation requested by a handler also ends
            // RanToCompletion, with Result left as Canceled.
            this.observerWork = ProgressWork.Run(() =>
            {
                try
                {
                    action(this);
                    Complete();
                }
                catch (Exception ex)
                {
                    Throw(ex);
                }
            })
            .NextParallel(work =>
            {
                // NextParallel's continuation runs for every outcome of the task, so the handler
                // registered through Subscribe is removed after success, cancellation or failure.
                Unsubscribe();
            });

            // Returning this lets callers chain Complete, Cancel, Catch and Next.
            return this;
        }

        /// <summary>
        /// アクションを呼び出し非同期の監視を開始します。
        /// </summary>
        /// <param name="action">非同期で呼び出したい同期処理のアクションオブジェクトを指定します。</param>
        /// <returns>非同期で同期処理の監視を開始したProgressObserverオブジェクトを返却します。</returns>
        public ProgressObserver StartAsync(Action action)
        {
            // This follows the same flow as the overload above, for an action that does not need
            // the observer.
            this.observerWork = ProgressWork.Run(() =>
            {
                try
                {
                    action();
                    Complete();
                }
                catch (Exception ex)
                {
                    Throw(ex);
                }
            })
            .NextParallel(work =>
            {
                Unsubscribe();
            });

            return this;
        }

        /// <summary>
        /// 非同期処理が正常終了した場合にコールバックを呼び出します。
        /// </summary>
        /// <param name="action">完了時にアクションオブジェクトを指定できます。</param>
        /// <returns>メソッドチェインはメソッドチェーンを実行されたProgressObserverオブジェクトを返却します。</returns>
        public ProgressObserver Complete(Action<ProgressObserver> action)
        {
            // CompleteUI schedules on the synchronization context current at this call. On a
            // thread without one, TaskScheduler.FromCurrentSynchronizationContext throws
            // InvalidOperationException, so this must be called from a thread that has a context.
            this.observerWork.CompleteUI(work =>
            {
                // This continuation runs only when the task ran to completion, which covers both
                // Completed and Canceled results, so Result picks the branch.
                switch (this.Result)
                {
                    case ProgressResult.Completed:
                        action(this);
                        break;

                    case ProgressResult.Canceled:
                        // Cancelling CompleteSource stops the Next continuation chained behind
                        // this branch, so a cancelled run reaches Next only through the Cancel
                        // branch.
                        this.observerWork.CompleteSource.Cancel();
                        break;

                    case ProgressResult.Error:
                        this.observerWork.CompleteSource.Cancel();
                        this.observerWork.CancelSource.Cancel();
                        break;
                }
            });

            return this;
        }

        /// <summary>
        /// 非同期処理がキャンセルされた場合にコールバックを呼び出します。
        /// </summary>
        /// <param name="action">キャンセル時にアクションオブジェクトを指定できます。</param>
        /// <returns>メソッドチェインはメソッドチェーンを実行されたProgressObserverオブジェクトを返却します。</returns>
        public ProgressObserver Cancel(Action<ProgressObserver> action)
        {
            // CancelUI attaches to the same ran-to-completion outcome as CompleteUI, because a
            // cancelled run still returns normally, and Result separates the two cases.
            this.observerWork.CancelUI(work =>
            {
                switch (this.Result)
                {
                    case ProgressResult.Completed:
                        // For a normal completion, cancelling CancelSource stops the Next
                        // continuation chained behind this branch, so Next runs through the
                        // completion branch only.
                        this.observerWork.CancelSource.Cancel();
                        break;
                    
                    case ProgressResult.Canceled:
                        action(this);
                        break;

                    case ProgressResult.Error:
                        this.observerWork.CompleteSource.Cancel();
                        this.observerWork.CancelSource.Cancel();
                        break;
                }
            });

            return this;
        }

        /// <summary>
        /// 非同期処理に異常があった場合にコールバックを呼び出します。
        /// </summary>
        /// <param name="action">処理にエラーが発生した場合にアクションオブジェクトを指定できます。</param>
        /// <returns>メソッドチェインはメソッドチェーンを実行されたProgressObserverオブジェクトを返却します。</returns>
        public ProgressObserver Catch(Action<ProgressObserver> action)
        {
            // CatchUI's continuation runs only when the task faulted, that is after Throw, so here
            // Result is Error and Message and StackTrace hold the details.
            this.observerWork.CatchUI(work =>
            {
                action(this);
            });

            return this;
        }

        /// <summary>
        /// 非同期処理終了後にコールバックを呼び出します。
        /// </summary>
        /// <param name="action">処理後にアクションオブジェクトを指定できます。</param>
        /// <returns>メソッドチェインはメソッドチェーンを実行されたProgressObserverオブジェクトを返却します。</returns>
        public ProgressObserver Next(Action<ProgressObserver> action)
        {
            // NextAllUI chains behind whichever of the Complete, Cancel and Catch continuations
            // exist at this moment, so those must be registered first, and a branch not registered
            // gets no Next. With all three registered, the token cancellations above leave exactly
            // one path live. For example, a Canceled run cancels CompleteSource, so only the
            // continuation behind Cancel calls action.
            this.observerWork.NextAllUI(work =>
            {
                action(this);
            });

            return this;
        }
    }

    /// <summary>
    /// 非同期ランに使用するProgressWorkの情報を取得します。
    /// </summary>
    [Author("Example Author", Company = "Example Company")] 
    public class ProgressWork
    {
        /// <summary>
        /// 現在のクロックを取得/設定を行います。
        /// </summary>
        private System.Diagnostics.Stopwatch defClock;

        /// <summary>
        /// 完了を取得/設定を行います。
        /// </summary>
        private System.Threading.Tasks.Task defCompleteWork;

        /// <summary>
        /// キャンセルを取得/設定を行います。
        /// </summary>
        private System.Threading.Tasks.Task defCancelWork;

        /// <summary>
        /// 例外を取得/設定を行います。
        /// </summary>
        private System.Threading.Tasks.Task defCatchWork;

        /// <summary>
        /// 非同期タスクを取得/設定を行います。
        /// </summary>
        private System.Threading.Tasks.Task ctTask;

        /// <summary>
        /// 現在の非同期タスクを照会します。
        /// </summary>
        public System.Threading.Tasks.Task Task
        {
            get
            {
                // After Next or NextUI, ctTask is the continuation rather than the first task, so
                // Task, Exception and Wait then refer to that continuation.
                return ctTask;
            }
        }

        /// <summary>
        /// 非同期で動作した際に発生したエラーのException値を照会します。
        /// </summary>
        public Exception Exception
        {
            get
            {
                // This is null while the task has not faulted; once set, it is an
                // AggregateException wrapping what the task threw.
                return this.ctTask.Exception;
            }
        }

        public string Message
        {
            get
            {
                // Two levels are unwrapped: the AggregateException's inner exception, then that
                // exception's inner one. For a ProgressObserver run, this reaches the exception
                // the user action threw, because Throw(Exception) wraps it once more. If the chain
                // is shorter, ?. gives null and MessageCreate returns an empty string.
                return this.ctTask.Exception == null ? string.Empty : this.MessageCreate(this.ctTask.Exception.InnerException?.InnerException);
            }
        }

        public string StackTrace
        {
            get
            {
                return this.ctTask.Exception == null ? string.Empty : this.StackTraceCreate(this.ctTask.Exception.InnerException?.InnerException);
            }
        }

        public TimeSpan Elapsed
        {
            get
            {
                // defClock is created only when a factory or Start method starts the task, so
                // after New or NewUI this throws NullReferenceException until Start runs. The
                // stopwatch is never stopped, so the value keeps growing after the task ends.
                return defClock.Elapsed;
            }
        }

        public string ElapsedString
        {
            get
            {
                // The span is formatted with milliseconds; for example, 1 h 2 min 3.5 s becomes
                // 1時間 2分 3秒 500ミリ秒.
                return this.TimeSpanByProp(this.Elapsed);
            }
        }

        /// <summary>
        /// Cancelling this token before the completion-branch continuation finishes keeps its
        /// NextAll successor from running. A cancelled source cannot be reset, so the setter is the
        /// way to supply a new one.
        /// </summary>
        private System.Threading.CancellationTokenSource ctCompleteSource = new System.Threading.CancellationTokenSource();

        public System.Threading.CancellationTokenSource CompleteSource
        {
            get
            {
                return ctCompleteSource;
            }
            set
            {
                ctCompleteSource = value;
            }
        }

        /// <summary>
        /// This is the same as CompleteSource, but for the NextAll successor of the cancel-branch
        /// continuation.
        /// </summary>
        private System.Threading.CancellationTokenSource ctCancelSource = new System.Threading.CancellationTokenSource();

        public System.Threading.CancellationTokenSource CancelSource
        {
            get
            {
                return ctCancelSource;
            }
            set
            {
                ctCancelSource = value;
            }
        }

        /// <summary>
        /// ファクトリからの使用を制限しているインスタンスの制限を行います。
        /// </summary>
        [Author("Example Author", Company = "Example Company")] 
        private ProgressWork()
        {
        }

        /// <summary>
        /// UIスレッド以外からアクションオブジェクトを引数とした非同期タスクオブジェクトを返却します。
        /// </summary>
        /// <param name="action">非同期オブジェクトにラップするアクションオブジェクトを指定できます。</param>
        /// <returns>アクションオブジェクトがラップされたWorkオブジェクトを返却します。</returns>
        public static ProgressWork New(Action action)
        {
            // The task is created but not started, so Start or StartUI must run before Wait,
            // WaitAll or any continuation can make progress, and the stopwatch starts there.
            return new ProgressWork()
            {
                ctTask = new System.Threading.Tasks.Task(action)
            };
        }

        /// <summary>
        /// UIスレッドからアクションオブジェクトを引数とした非同期タスクオブジェクトを返却します。
        /// </summary>
        /// <param name="action">非同期オブジェクトにラップするアクションオブジェクトを指定できます。</param>
        /// <returns>アクションオブジェクトがラップされたWorkオブジェクトを返却します。</returns>
        public static ProgressWork NewUI(Action action)
        {
            // The extra arguments are the default values, so this task is the same as one from
            // New, and only calling StartUI puts it on the UI context.
            return new ProgressWork()
            {
                ctTask = new System.Threading.Tasks.Task(action, System.Threading.CancellationToken.None, System.Threading.Tasks.TaskCreationOptions.None)
            };
        }

        /// <summary>
        /// UIスレッド以外からStart関数から非同期で処理動作を開始します。
        /// </summary>
        /// <returns>スタートを待機しているタスクオブジェクトから新しく開始されたWorkオブジェクトを返却します。</returns>
        public ProgressWork Start()
        {
            // Task.Start throws InvalidOperationException when the task was already started, for
            // example one created by Run.
            this.ctTask.Start();
            StopwatchCreate();
            return this;
        }

        /// <summary>
        /// UIスレッドからStart関数から非同期で処理動作を開始します。
        /// </summary>
        /// <returns>スタートを待機しているタスクオブジェクトから新しく開始されたWorkオブジェクトを返却します。</returns>
        public ProgressWork StartUI()
        {
            // This needs a current synchronization context, because
            // FromCurrentSynchronizationContext throws InvalidOperationException on a thread
            // without one.
            this.ctTask.Start(System.Threading.Tasks.TaskScheduler.FromCurrentSynchronizationContext());
            StopwatchCreate();
            return this;
        }

        /// <summary>
        /// 計測する新しいストップウォッチを生成します。
        /// </summary>
        private void StopwatchCreate()
        {
            this.defClock = System.Diagnostics.Stopwatch.StartNew();
        }

        /// <summary>
        /// UIスレッドかを判定し、タスクスケジューラオブジェクトを返却します。
        /// </summary>
        /// <param name="isUI">何かしらのタスクオブジェクトを引数としてisUIをguiIsTaskによって取得します。UIスレッドかを判定し、タスクスケジューラオブジェクトを返却します。</param>
        private System.Threading.Tasks.TaskScheduler GuiTaskFactoryByIsUI(bool isUI)
        {
            // The scheduler is chosen when the continuation is registered, so the context captured
            // is that of the registering thread, not the thread that later finishes the task.
            return isUI ? System.Threading.Tasks.TaskScheduler.FromCurrentSynchronizationContext() : System.Threading.Tasks.TaskScheduler.Default;
        }

        /// <summary>
        /// アクションオブジェクトを引数として非同期タスクを開始します。
        /// </summary>
        /// <param name="action">処理する非同期タスクオブジェクトを返却するにはActionオブジェクトを引数に指定します。</param>
        /// <returns>処理する非同期タスクオブジェクトを返却する処理オブジェクトから仮に開始されたWorkオブジェクトを返却します。</returns>
        public static ProgressWork Run(Action action)
        {
            // StartNew begins the action at once on the default scheduler, and the stopwatch
            // starts just after that.
            var work = new ProgressWork() { ctTask = System.Threading.Tasks.Task.Factory.StartNew(action) };
            work.StopwatchCreate();
            return work;
        }

        /// <summary>
        /// アクションオブジェクトを引数として非同期タスクを開始します。
        /// </summary>
        /// <param name="action">処理する非同期タスクオブジェクトを返却するにはActionオブジェクトを引数に指定します。</param>
        /// <returns>処理する非同期タスクオブジェクトを返却する処理オブジェクトから仮に開始されたWorkオブジェクトを返却します。</returns>
        public static ProgressWork RunUI(Action action)
        {
            // The action runs through the calling thread's synchronization context, so on a UI
            // thread it occupies that thread while it runs.
            var work = new ProgressWork() 
            {
                ctTask = System.Threading.Tasks.Task.Factory.StartNew(action, System.Threading.CancellationToken.None, System.Threading.Tasks.TaskCreationOptions.None, System.Threading.Tasks.TaskScheduler.FromCurrentSynchronizationContext()) 
            };
            work.StopwatchCreate();
            return work;
        }

        /// <summary>
        /// アクションオブジェクトを引数として非同期タスクを開始します。
        /// </summary>
        /// <param name="action">処理する非同期タスクオブジェクトを返却するにはActionオブジェクトを引数に指定します。</param>
        /// <param name="arg">アクションオブジェクトの引数に渡すオブジェクトを指定できます</param>
        /// <returns>処理する非同期タスクオブジェクトを返却する処理オブジェクトから仮に開始されたWorkオブジェクトを返却します。</returns>
        [Author("Example Author", Company = "Example Company")]
        public static ProgressWork Run(Action<object> action, object arg)
        {
            // arg is handed to the action as its state object.
            var work = new ProgressWork() { ctTask = System.Threading.Tasks.Task.Factory.StartNew(action, arg) };
            work.StopwatchCreate();
            return work;
        }

        /// <summary>
        /// アクションオブジェクトを引数として非同期タスクを開始します。
        /// </summary>
        /// <param name="action">処理する非同期タスクオブジェクトを返却するにはActionオブジェクトを引数に指定します。</param>
        /// <param name="arg">アクションオブジェクトの引数に渡すオブジェクトを指定できます</param>
        /// <returns>処理する非同期タスクオブジェクトを返却する処理オブジェクトから仮に開始されたWorkオブジェクトを返却します。</returns>
        [Author("Example Author", Company = "Example Company")]
        public static ProgressWork RunUI(Action<object> action, object arg)
        {
            var work = new ProgressWork() 
            {
                ctTask = System.Threading.Tasks.Task.Factory.StartNew(action, arg, System.Threading.CancellationToken.None, System.Threading.Tasks.TaskCreationOptions.None, System.Threading.Tasks.TaskScheduler.FromCurrentSynchronizationContext()) 
            };
            work.StopwatchCreate();
            return work;
        }

        /// <summary>
        /// アクションオブジェクトを処理する非同期RunAPIを使用して、非同期タスクを開始します
        /// </summary>
        /// <param name="action">処理する非同期タスクオブジェクトを返却するにはActionオブジェクトを引数に指定します。</param>
        /// <returns>処理する非同期タスクオブジェクトを返却する処理オブジェクトから仮に開始されたWorkオブジェクトを返却します。</returns>
        public static ProgressWork Run(Action<ProgressWork> action)
        {
            // work is created first so the lambda can pass this same instance to action, which
            // lets the action use the object the caller also holds.
            var work = new ProgressWork();
            work.ctTask = System.Threading.Tasks.Task.Factory.StartNew(() =>
            {
                action(work);
            });
            work.StopwatchCreate();
            return work;
        }

        /// <summary>
        /// アクションオブジェクトを処理する非同期RunAPIを使用して、非同期タスクを開始します
        /// </summary>
        /// <param name="action">処理する非同期タスクオブジェクトを返却するにはActionオブジェクトを引数に指定します。</param>
        /// <returns>処理する非同期タスクオブジェクトを返却する処理オブジェクトから仮に開始されたWorkオブジェクトを返却します。</returns>
        public static ProgressWork RunUI(Action<ProgressWork> action)
        {
            var work = new ProgressWork();
            work.ctTask = System.Threading.Tasks.Task.Factory.StartNew(() =>
            {
                action(work);
            }, System.Threading.CancellationToken.None, System.Threading.Tasks.TaskCreationOptions.None, System.Threading.Tasks.TaskScheduler.FromCurrentSynchronizationContext());
            work.StopwatchCreate();
            return work;
        }

        /// <summary>
        /// The continuation is stored so that NextAll can chain behind it. Registering again
        /// replaces the stored task, so only the last completion callback gets a NextAll successor.
        /// </summary>
        private ProgressWork ContinueIsCompleteState(Action<ProgressWork> completed, bool isUI = false)
        {
            this.defCompleteWork = this.ctTask.ContinueWith((task) =>
            {
                completed(this);
            }, System.Threading.CancellationToken.None, System.Threading.Tasks.TaskContinuationOptions.OnlyOnRanToCompletion, GuiTaskFactoryByIsUI(isUI));

            return this;
        }

        private ProgressWork ContinueIsCompleteState(Action<ProgressWork> completed)
        {
            // The overload without isUI passes true, which is how the UI-suffixed public methods
            // reach the UI-context version.
            return this.ContinueIsCompleteState(completed, true);
        }

        private ProgressWork ContinueIsCanceledState(Action<ProgressWork> canceled, bool isUI = false)
        {
            // This uses the same ran-to-completion filter as the completion branch, and
            // ProgressObserver relies on Result to tell the two apart.
            this.defCancelWork = this.ctTask.ContinueWith((task) =>
            {
                canceled(this);
            }, System.Threading.CancellationToken.None, System.Threading.Tasks.TaskContinuationOptions.OnlyOnRanToCompletion, GuiTaskFactoryByIsUI(isUI));

            return this;
        }

        private ProgressWork ContinueIsCanceledState(Action<ProgressWork> canceled)
        {
            return this.ContinueIsCanceledState(canceled, true);
        }

        private ProgressWork ContinueIsCatchState(Action<ProgressWork> catched, bool isUI = false)
        {
            // With OnlyOnFaulted, this runs only when the task threw; for other outcomes the
            // continuation ends Canceled, and NextAll's ran-to-completion filter then skips its
            // successor.
            this.defCatchWork = this.ctTask.ContinueWith((task) =>
            {
                catched(this);
            }, System.Threading.CancellationToken.None, System.Threading.Tasks.TaskContinuationOptions.OnlyOnFaulted, GuiTaskFactoryByIsUI(isUI));

            return this;
        }

        private ProgressWork ContinueIsCatchState(Action<ProgressWork> catched)
        {
            return this.ContinueIsCatchState(catched, true);
        }
        
        private ProgressWork ContinueCompleteState(Action<ProgressWork> completed)
        {
            // ctTask is replaced by this continuation, which runs whatever the previous task's
            // outcome was. A later Complete, Catch or Next therefore attaches to it instead of the
            // first task, and a Catch registered afterwards no longer sees a fault from the first
            // task.
            this.ctTask = this.ctTask.ContinueWith((task) =>
            {
                completed(this);
            });

            return this;
        }

        private ProgressWork ContinueCompleteStateUI(Action<ProgressWork> completed)
        {
            this.ctTask = this.ctTask.ContinueWith((task) =>
            {
                // ctTask is replaced in the same way, with completed run on the synchronization
                // context of the calling thread.
                completed(this);
            }, System.Threading.Tasks.TaskScheduler.FromCurrentSynchronizationContext());

            return this;
        }

        /// <summary>
        /// 完了/キャンセル/例外の全ての状態で非同期タスクが動作した場合は続けてアクションオブジェクトを現在のスレッドで処理する非同期タスク文脈を開始する続けてアクションオブジェクトを開始する処理を記述した続けてを開始しますか
        /// </summary>
        /// <param name="completed">アクション処理を記述したアクションオブジェクトを指定できます。</param>
        /// <param name="isUI">画面（GUI）上での文脈を読み取るかを判定できます。</param>
        /// <returns>処理する非同期タスクオブジェクトから仮に開始されたWorkオブジェクトを返却します。画面（GUI）上での文脈を読み取るかを判定できます。</returns>
        private ProgressWork ContinueAllState(Action<ProgressWork> completed, bool isUI = false)
        {
            // The null-conditional skips a branch whose callback was never registered. The token
            // makes the continuation end Canceled without running when CompleteSource is cancelled
            // before defCompleteWork finishes.
            this.defCompleteWork = this.defCompleteWork?.ContinueWith((task) =>
            {
                completed(this);
            }, this.CompleteSource.Token, System.Threading.Tasks.TaskContinuationOptions.OnlyOnRanToCompletion, GuiTaskFactoryByIsUI(isUI));
            // This is the same as the completion branch, but the successor is gated by
            // CancelSource.
            this.defCancelWork = this.defCancelWork?.ContinueWith((task) =>
            {
                completed(this);
            }, this.CancelSource.Token, System.Threading.Tasks.TaskContinuationOptions.OnlyOnRanToCompletion, GuiTaskFactoryByIsUI(isUI));
            // The catch branch has no token, so when the catch callback returns normally,
            // completed follows it.
            this.defCatchWork = this.defCatchWork?.ContinueWith((task) =>
            {
                completed(this);
            }, System.Threading.CancellationToken.None, System.Threading.Tasks.TaskContinuationOptions.OnlyOnRanToCompletion, GuiTaskFactoryByIsUI(isUI));

            return this;
        }

        private ProgressWork ContinueAllState(Action<ProgressWork> completed)
        {
            return this.ContinueAllState(completed, true);
        }

        /// <summary>
        /// アクションオブジェクトの処理を並列処理で継続されたアクションオブジェクトを実行する非同期タスクをアクションオブジェクトを仮に開始するアクションオブジェクトの処理を行い、非同期タスクオブジェクトを開始した非同期タスクオブジェクトを開始しますか
        /// </summary>
        /// <param name="completed">アクション処理を記述したアクションオブジェクトを指定できます。</param>
        /// <returns>処理する非同期タスクオブジェクトから仮に開始されたWorkオブジェクトを返却します。</returns>
        private ProgressWork ContinueAllStateParallel(Action<ProgressWork> completed)
        {
            // The continuation is not stored and ctTask stays unchanged. It runs for every outcome
            // beside any other continuations, and later chain calls still attach to the work's
            // task.
            this.ctTask.ContinueWith((task) =>
            {
                completed(this);
            });

            return this;
        }

        private ProgressWork ContinueAllStateParallelUI(Action<ProgressWork> completed)
        {
            this.ctTask.ContinueWith((task) =>
            {
                completed(this);
            }, System.Threading.Tasks.TaskScheduler.FromCurrentSynchronizationContext());

            return this;
        }

        /// <summary>
        /// 非同期処理の後に動作するアクションオブジェクトを指定できるメソッドチェーンでアクションオブジェクトに動作開始可能な非同期文脈を作成しますか
        /// </summary>
        /// <param name="action">アクション処理を記述したアクションオブジェクトを指定できます。</param>
        /// <returns>処理する非同期タスクオブジェクトから仮に開始されたWorkオブジェクトを返却します。</returns>
        public ProgressWork Complete(Action<ProgressWork> action)
        {
            // With isUI false, the callback runs on the default thread-pool scheduler.
            return this.ContinueIsCompleteState(action, false);
        }

        /// <summary>
        /// 非同期処理の後に動作する完了アクションオブジェクトを開始する文脈に対して画面（GUI）上での文脈を継続するアクションオブジェクトを開始する処理を記述した新しく完了アクションオブジェクトを開始する処理を記述した継続アクションオブジェクトを開始する処理を記述したアクションオブジェクトを指定できるメソッドチェーンでアクションオブジェクトに動作開始可能な非同期文脈で作成しますか
        /// </summary>
        /// <param name="action">アクション処理を記述したアクションオブジェクトを指定できます。</param>
        /// <returns>処理する非同期タスクオブジェクトから仮に開始されたWorkオブジェクトを返却します。</returns>
        public ProgressWork CompleteUI(Action<ProgressWork> action)
        {
            return this.ContinueIsCompleteState(action);
        }

        /// <summary>
        /// 非同期処理の後に動作する完了アクションオブジェクトを開始する文脈に対して新しくキャンセルアクションオブジェクトを開始する処理を記述した継続アクションオブジェクトを開始する処理を記述したアクションオブジェクトを指定できるメソッドチェーンでアクションオブジェクトに動作開始可能な非同期文脈で作成しますか
        /// </summary>
        /// <param name="action">アクション処理を記述したアクションオブジェクトを指定できます。</param>
        /// <returns>処理する非同期タスクオブジェクトから仮に開始されたWorkオブジェクトを返却します。</returns>
        public ProgressWork Cancel(Action<ProgressWork> action)
        {
            return this.ContinueIsCanceledState(action, false);
        }

        /// <summary>
        /// 非同期処理の後に動作する完了アクションオブジェクトを開始する文脈に対して画面（GUI）上での文脈を継続するアクションオブジェクトを開始する処理を記述した新しくキャンセルアクションオブジェクトを開始する処理を記述した継続アクションオブジェクトを開始する処理を記述したアクションオブジェクトを指定できるメソッドチェーンでアクションオブジェクトに動作開始可能な非同期文脈で作成しますか
        /// </summary>
        /// <param name="action">アクション処理を記述したアクションオブジェクトを指定できます。</param>
        /// <returns>処理する非同期タスクオブジェクトから仮に開始されたWorkオブジェクトを返却します。</returns>
        public ProgressWork CancelUI(Action<ProgressWork> action)
        {
            return this.ContinueIsCanceledState(action);
        }

        /// <summary>
        /// 非同期処理の後に動作する完了アクションオブジェクトを開始する文脈に対して新しく例外アクションオブジェクトを開始する処理を記述した継続アクションオブジェクトを開始する処理を記述したアクションオブジェクトを指定できるメソッドチェーンでアクションオブジェクトに動作開始可能な非同期文脈で作成しますか
        /// </summary>
        /// <param name="action">アクション処理を記述したアクションオブジェクトを指定できます。</param>
        /// <returns>処理する非同期タスクオブジェクトから仮に開始されたWorkオブジェクトを返却します。</returns>
        public ProgressWork Catch(Action<ProgressWork> action)
        {
            return this.ContinueIsCatchState(action, false);
        }

        /// <summary>
        /// 非同期処理の後に動作する完了アクションオブジェクトを開始する文脈に対して画面（GUI）上での文脈を継続するアクションオブジェクトを開始する処理を記述した新しく例外アクションオブジェクトを開始する処理を記述した継続アクションオブジェクトを開始する処理を記述したアクションオブジェクトを指定できるメソッドチェーンでアクションオブジェクトに動作開始可能な非同期文脈で作成しますか
        /// </summary>
        /// <param name="action">アクション処理を記述したアクションオブジェクトを指定できます。</param>
        /// <returns>処理する非同期タスクオブジェクトから仮に開始されたWorkオブジェクトを返却します。</returns>
        public ProgressWork CatchUI(Action<ProgressWork> action)
        {
            return this.ContinueIsCatchState(action);
        }

        /// <summary>
        /// 非同期処理の後に動作するアクションオブジェクトを現在の実行コンテキストが完了状態の場合に開始して完了時に動作する継続アクションオブジェクトを開始する処理を記述したアクションオブジェクトを指定できるメソッドチェーンでアクションオブジェクトに動作開始可能な非同期文脈で作成しますか
        /// </summary>
        /// <param name="action">アクション処理を記述したアクションオブジェクトを指定できます。</param>
        /// <returns>処理する非同期タスクオブジェクトから仮に開始されたWorkオブジェクトを返却します。</returns>
        public ProgressWork Next(Action<ProgressWork> action)
        {
            return this.ContinueCompleteState(action);
        }

        /// <summary>
        /// 非同期処理の後に動作するアクションオブジェクトを現在の実行コンテキストが完了状態の場合にデフォルトの実行コンテキストにより開始して完了時に動作する継続アクションオブジェクトを開始する処理を記述したアクションオブジェクトを指定できるメソッドチェーンでアクションオブジェクトに動作開始可能な非同期文脈で作成しますか
        /// </summary>
        /// <param name="action">アクション処理を記述したアクションオブジェクトを指定できます。</param>
        /// <returns>処理する非同期タスクオブジェクトから仮に開始されたWorkオブジェクトを返却します。</returns>
        public ProgressWork NextUI(Action<ProgressWork> action)
        {
            return this.ContinueCompleteStateUI(action);
        }

        /// <summary>
        /// 非同期処理の後に動作するアクションオブジェクトを完了した場合のコールバックの状態に、実行コンテキストにより開始する処理を記述したアクションオブジェクトを指定できるメソッドチェーンでアクションオブジェクトに動作開始可能な非同期文脈で作成しますか？実行コンテキストは任意のアクションオブジェクトによる。
        /// </summary>
        /// <param name="action">アクション処理を記述したアクションオブジェクトを指定できます。</param>
        /// <returns>処理する非同期タスクオブジェクトから仮に開始されたWorkオブジェクトを返却します。</returns>
        public ProgressWork NextAll(Action<ProgressWork> action)
        {
            return ContinueAllState(action, false);
        }

        /// <summary>
        /// 前Nextの次のコールバックを継続するアクションオブジェクトを現在の状態、UIが表示されている状態からデフォルトの文脈で開始する処理を記述したアクションオブジェクトを指定できるメソッドチェーンでアクションオブジェクトに動作開始可能な非同期文脈で作成しますか
        /// </summary>
        /// <param name="action">アクション処理を記述したアクションオブジェクトを指定できます。</param>
        /// <returns>処理する非同期タスクオブジェクトから仮に開始されたWorkオブジェクトを返却します。</returns>
        public ProgressWork NextAllUI(Action<ProgressWork> action)
        {
            return ContinueAllState(action);
        }

        /// <summary>
        /// UIスレッドから実行可能な文脈でアクションオブジェクトを並列アクションオブジェクトをデフォルトの文脈で開始する処理を記述したアクションオブジェクトを指定できるメソッドチェーンでアクションオブジェクトに動作開始可能な非同期文脈で作成しますか
        /// </summary>
        /// <param name="action">アクション処理を記述したアクションオブジェクトを指定できます。</param>
        /// <returns>処理する非同期タスクオブジェクトから仮に開始されたWorkオブジェクトを返却します。</returns>
        public ProgressWork NextParallel(Action<ProgressWork> action)
        {
            return ContinueAllStateParallel(action);
        }

        /// <summary>
        /// UIスレッドから実行可能な文脈でアクションオブジェクトを並列アクションオブジェクトを実行する文脈を現在の状態、UIが表示されている状態から実行可能な文脈で開始する処理を記述したアクションオブジェクトを指定できるメソッドチェーンでアクションオブジェクトに動作開始可能な非同期文脈で作成しますか
        /// </summary>
        /// <param name="action">アクション処理を記述したアクションオブジェクトを指定できます。</param>
        /// <returns>処理する非同期タスクオブジェクトから仮に開始されたWorkオブジェクトを返却します。</returns>
        public ProgressWork NextUIParallel(Action<ProgressWork> action)
        {
            return ContinueAllStateParallelUI(action);
        }

        private string MessageCreate(Exception ex)
        {
            if(ex == null)
            {
                return string.Empty;
            }

            var message = new StringBuilder();

            // The method recurses through InnerException and adds one labelled line per level,
            // with a blank line between levels, so an exception with one inner exception gives two
            // blocks.
            message.AppendFormat("ご意見/ご感想箱 (メッセージ)：{0}", ex.Message);
            message.AppendLine();
            if (ex.InnerException != null)
            {
                message.AppendLine();
                message.AppendLine(this.MessageCreate(ex.InnerException));
            }
            return message.ToString();
        }

        private string StackTraceCreate(Exception ex)
        {
            if (ex == null)
            {
                return string.Empty;
            }

            var message = new StringBuilder();

            message.AppendFormat("例外種別：{0}", ex.GetType());
            message.AppendLine();
            message.AppendFormat("例外メッセージ：{0}", ex.Message);
            message.AppendLine();
            if (ex.StackTrace != null)
            {
                var frameRegexp = new System.Text.RegularExpressions.Regex(@"^\s+at\s(?<namespace>.*)\.(?<function>.*)\((?<params>.*)\)\s強\s(?:(?<file>.+):行\s(?<line>\d+))強");

                // Splitting on Environment.NewLine with RemoveEmptyEntries gives one entry per
                // frame line, and frames the pattern does not match add nothing to the output.
                foreach (var frame in ex.StackTrace.Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries))
                {
                    System.Text.RegularExpressions.Match frameStack = frameRegexp.Match(frame);

                    if (frameStack.Success)
                    {
                        var namespace_ = frameStack.Groups["namespace"].Value;
                        var function_ = frameStack.Groups["function"].Value;
                        var params_ = frameStack.Groups["params"].Value;
                        var file_ = frameStack.Groups["file"].Value;
                        var line_ = frameStack.Groups["line"].Value;

                        // Path.GetFileName drops the directory from the captured file path, so
                        // only the file name is shown.
                        message.AppendFormat("発生場所\n 名前空間：{0}\n関数：{1}\nパラメータ：{2}\nファイル：{3}\n行：{4}",
                                //正規表現マッチ成功時 
                                namespace_,
                                function_,
                                params_,
                                System.IO.Path.GetFileName(file_),
                                line_);
                        message.AppendLine();
                    }
                }
            }
            if (ex.InnerException != null)
            {
                message.AppendLine();
                message.AppendLine(this.StackTraceCreate(ex.InnerException));
            }
            return message.ToString();
        }

        private string TimeSpanByProp(TimeSpan process, bool IsMillisecond = true)
        {
            string result = string.Empty;
            // The component values are used, so whole days are not shown; for example, 25 h 3 min
            // formats as 1時間 3分.
            int hour = process.Hours;
            int min = process.Minutes;
            int sec = process.Seconds;
            int ms = process.Milliseconds;

            // Zero components are skipped and a space separates the rest; for example, 2 min 0 s
            // 40 ms gives 2分 40ミリ秒.
            if (hour > 0)
            {
                result += string.Format("{0}時間", hour);
            }
            if (min > 0)
            {
                if (!string.IsNullOrEmpty(result)){result += " ";}
                result += string.Format("{0}分", min);
            }
            if (sec > 0)
            {
                if (!string.IsNullOrEmpty(result)){result += " ";}
                result += string.Format("{0}秒", sec);
            }
            if (ms > 0 && IsMillisecond)
            {
                if (!string.IsNullOrEmpty(result)){result += " ";}
                result += string.Format("{0}ミリ秒", ms);
            }
            // This applies only when every shown component is zero, for example a zero span, or a
            // span below one second with IsMillisecond false.
            if (string.IsNullOrEmpty(result))
            {
                result += "0秒";
            }
            return result;
        }

        public static void WaitAll(System.Collections.Generic.List<ProgressWork> works)
        {
            // The method waits on each work's current Task, which after Next or NextUI is the
            // continuation. A fault in any of them surfaces as an AggregateException.
            System.Threading.Tasks.Task.WaitAll(works.ConvertAll<System.Threading.Tasks.Task>(x => x.Task).ToArray());
        }

        public static void WaitAny(System.Collections.Generic.List<ProgressWork> works)
        {
            // The method returns once any one task finishes, and the index that Task.WaitAny
            // reports is dropped.
            System.Threading.Tasks.Task.WaitAny(works.ConvertAll<System.Threading.Tasks.Task>(x => x.Task).ToArray());
        }

        public void Wait()
        {
            // Task.Wait rethrows a fault wrapped in an AggregateException, and for a work made by
            // New it blocks until Start is called.
            this.ctTask.Wait();
        }
    }
}
