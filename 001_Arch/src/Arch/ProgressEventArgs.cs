/*
 * Carries one progress notification: its kind, current value and maximum, a text, and a flag a
 * handler can set to ask the raiser to stop.
 */
using System;
namespace Arch {
	public class ProgressEventArgs : EventArgs {
		private int _value;
		private int _maximum;
		private string _message;
		private bool _isUserCanceled;
		private ProgressEventType _eventType;
		public int Value { get { return _value; } set { _value = value; } }
		public int Maximum { get { return _maximum; } set { _maximum = value; } }
		public string Message { get { return _message; } set { _message = value; } }
		/// <summary>
		/// Handlers set this to true; the raisers in this code check it after the handler returns
		/// and then run their own Cancel.
		/// </summary>
		public bool IsUserCanceled { get { return _isUserCanceled; } set { _isUserCanceled = value; } }
		public ProgressEventType EventType { get { return _eventType; } set { _eventType = value; } }
		public ProgressEventArgs() { }
		public ProgressEventArgs( ProgressEventType type ) { _eventType = type; }
		public ProgressEventArgs( ProgressEventType type, int value, int maximum, string message ) {
			_eventType = type;
			_value = value;
			_maximum = maximum;
			_message = message;
		}
	}
}
