/*
 * Debounces repeated calls by letting only the last one run. Each Run replaces the pending action
 * and restarts a single one-shot timer, so the action runs once, after the delay has passed with
 * no further Run. It runs on a thread-pool timer thread.
 */
using System;
using System.Threading;

namespace Arch
{
	/// <summary>
	/// 短い間に続けて呼ばれた Run を、最後の呼び出しから一定時間後の 1 回の呼び出しにまとめます。
	/// </summary>
	public class Chatter : IDisposable
	{
		private readonly Timer _timer;
		private readonly TimeSpan _delay;
		private Action _action;

		public Chatter() : this(TimeSpan.FromMilliseconds(200))
		{
		}

		public Chatter(TimeSpan delay)
		{
			_delay = delay;
			_timer = new Timer(OnTimer);
		}

		public void Run(Action action)
		{
			_action = action;
			// An infinite period makes the timer fire only once, and calling Change before it
			// fires pushes the deadline back again.
			_timer.Change(_delay, Timeout.InfiniteTimeSpan);
		}

		private void OnTimer(object state)
		{
			_action?.Invoke();
		}

		public void Dispose()
		{
			_timer.Dispose();
		}
	}
}
