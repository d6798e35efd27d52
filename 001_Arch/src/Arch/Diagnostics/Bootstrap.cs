/*
 * Keeps a program to a single running copy with a named system mutex, and brings an already
 * running copy's window to the front. The constructor creates the mutex, named after the
 * executable, without taking it. Open then tries to take it without waiting and records success in
 * _Locked. Close, called directly or through Dispose, releases the mutex only when that flag is
 * set and then closes the handle. WakeupWindow finds another process with the same name, restores
 * its main window if minimized and activates it, and falls back to an unowned top-level window
 * found with EnumWindows.
 */
using System;
using System.Threading;
using System.Runtime.InteropServices;

namespace Arch.Diagnostics
{
	/// <summary>
	/// 多重起動防止と
	/// </summary>
	[Author("Sample Author", Company = "Sample Company")]
	public class Bootstrap : IDisposable
	{
		#region   Static

		#region   Property

		/// <summary>
		/// Named mutex that every process started from an executable with the same base name
		/// shares; created by the constructor and closed by Close.
		/// </summary>
		private Mutex _Mutex;
		
		/// <summary>
		/// True only between a successful Open and the next Close, so Close releases only a mutex
		/// this instance actually owns; ReleaseMutex on an unowned mutex throws.
		/// </summary>
		private bool _Locked;
		
		/// <summary>
		/// Set by Dispose(bool) so that repeated Dispose calls run Close only once.
		/// </summary>
		protected bool _disposed;

		/// <summary>
		/// ミューテックスを取得・設定
		/// </summary>
		/// <value>The mutex.</value>
		public Mutex Mutex
		{
			get
			{
				return this._Mutex;
			}
			set
			{
				this._Mutex = value;
			}
		}
		
		#endregion
		
		#endregion

		#region   Constructor

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public Bootstrap()
		{
			//exeの名前を名称とする
			var name = System.IO.Path.GetFileNameWithoutExtension(System.Environment.GetCommandLineArgs()[0]).Replace("_vshost", string.Empty);
			
			// Passing false creates or opens the mutex without acquiring it; ownership is taken
			// later by Open. Example: Tool.exe and Tool_vshost.exe both yield the name Tool and so
			// share one mutex.
			this.Mutex = new Mutex(false, name);
		}
		
		#endregion

		#region   Destructor

		/// <summary>
		/// デストラクタ
		/// </summary>
		~Bootstrap()
		{
			// The finalizer passes false, so Close is not called and the mutex is not touched from
			// the finalizer thread.
			Dispose(false);
		}
		#endregion
		
		#region   Public Method

		/// <summary>
		/// Releases all resources used by this <see cref="Bootstrap"/> object.
		/// 
		/// IDisposable の Dispose メソッドの実装です。
		/// コードで明示的に開放するときに使用します。
		/// </summary>

		protected virtual void Dispose(bool disposing)
		{
			// Close runs only on the first call that has disposing true; a call from the finalizer
			// only marks the object disposed.
			if(!this._disposed)
				if(disposing)
					Close();

			this._disposed = true;
		}
		
		public void Dispose()
		{
			Dispose(true);
			
			// After an explicit Dispose the finalizer has nothing left to do, so it is suppressed.
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// closeManager
		/// </summary>
		public void Close()
		{
			// Clearing the flag before releasing means a second Close cannot release the mutex
			// twice.
			if(this._Locked == true)
			{
				this._Locked = false;
				
				this.Mutex.ReleaseMutex();
			}
			
			// The handle is closed in every case, so Open must not be called again on this mutex
			// after Close.
			this.Mutex.Close();
		}

		/// <summary>
		/// openManager
		/// </summary>
		public bool Open()
		{
			// A zero timeout tests and takes the mutex without blocking; false means it is held
			// elsewhere, which signals that another copy is running.
			if(this.Mutex.WaitOne(0, false) == false)
			{
				return false;
			}
			
			// Remembered so that Close knows it must release the mutex.
			this._Locked = true;
			
			return true;
		}
		
		#region WakeupWindow

		/// <summary>
		/// すでに起動しているアプリケーションのウィンドウを最前面に表示します
		/// </summary>
		/// <returns>見つかって最前面に表示した時はtrue。見つからなかった時はfalse</returns>
		public bool WakeupWindow()
		{
			bool flag = false;
			
			System.Diagnostics.Process currentProcess = System.Diagnostics.Process.GetCurrentProcess();
			
			//同じアプリケーション器のプロセスを取得する
			string name = currentProcess.ProcessName.Replace("_vshost", string.Empty);
			
			// GetTargetProcess excludes the current process by Id, so a match is always a
			// different process.
			System.Diagnostics.Process targetProcess = this.GetTargetProcess(name, currentProcess);
			
			//見つからない時はホストプロセスを対象とする
			if(targetProcess == null)
			{
				// Example: when the current name is Tool and no other Tool process exists, a
				// process named Tool_vshost is tried instead.
				targetProcess = this.GetTargetProcess(name + "_vshost", currentProcess);
			}
			
			//見つかった時
			if(targetProcess != null)
			{
				//起動するプロセスからの応答を許可する
				AllowSetForegroundWindow(-1);
				
				//ウィンドウを元に戻す
				if(WinApi.User32.IsIconic(targetProcess.MainWindowHandle))
				{
					// ShowWindowAsync only posts the restore request, so this call does not wait
					// on the other process's message loop.
					WinApi.User32.ShowWindowAsync(targetProcess.MainWindowHandle, WinApi.User32.SW.SW_RESTORE);
				}
				
				//アクティブにする
				flag = WinApi.User32.SetForegroundWindow(targetProcess.MainWindowHandle);
			}
			else
			{
				flag = false;
			}
			
			// If that fails, also looks up the target process by its top-level window and tries
			// that window.
			if(flag == false && targetProcess != null)
			{
				// If EnumWindows finds no matching window, HandleWindow stays IntPtr.Zero and the
				// calls below receive a zero handle.
				EnumThreadWindowsCallBackStruct e = new EnumThreadWindowsCallBackStruct(targetProcess);
				
				// The 0 lParam is not read by the callback; the result comes back through
				// e.HandleWindow.
				WinApi.User32.EnumWindows(new WinApi.User32.EnumWindowCallBack(e.EnumerateWindowHandle), 0);
				
				IntPtr handle = e.HandleWindow;
				
				if(WinApi.User32.IsIconic(handle))
				{
					WinApi.User32.ShowWindowAsync(handle, WinApi.User32.SW.SW_RESTORE);
				}
				
				flag = WinApi.User32.SetForegroundWindow(handle);
			}
			
			return flag;
		}
		
		/// <summary>
		/// Returns the first process with exactly this name whose Id differs from the caller's, or
		/// null when there is none.
		/// </summary>
		private System.Diagnostics.Process GetTargetProcess(string processName, System.Diagnostics.Process currentProcess)
		{
			System.Diagnostics.Process result = null;
			
			var workProcesses = System.Diagnostics.Process.GetProcessesByName(processName);
			
			foreach(var workProcess in workProcesses)
			{
				// Skips the current process itself.
				if(workProcess.ProcessName == processName && workProcess.Id != currentProcess.Id)
				{
					result = workProcess;
					
					break;
				}
			}
			
			return result;
		}
		
		/// <summary>
		/// プロセス名が同一のプロセスのウィンドウハンドルを返す
		/// </summary>
		/// <param name="processName"></param>
		/// <returns></returns>
		public static IntPtr FindMainWindow(string processName)
		{
			//プロセス名からプロセスを取得する
			var ps = System.Diagnostics.Process.GetProcessesByName(processName);
			
			//プロセス数チェック
			if(ps.Length == 0)
			{
				// Zero means that no process with this name is running.
				return IntPtr.Zero;
			}
			
			//ウィンドウ有りfalse,無falseをチェックするデリゲートで、EnumWindowsメソッドを実効する
			EnumThreadWindowsCallBackStruct e = new EnumThreadWindowsCallBackStruct(ps[0]);
			
			// Only ps[0] is searched, so when several processes share the name, the others are not
			// considered.
			WinApi.User32.EnumWindows(new WinApi.User32.EnumWindowCallBack(e.EnumerateWindowHandle), 0);
			
			return e.HandleWindow;    //返却（返却名が内部変数と被るので注意）
		}
		
		/// <summary>
		/// Carries the target process into the EnumWindows callback and brings the found handle
		/// back out; each enumeration needs a new instance, because HandleWindow is set once and
		/// never reset.
		/// </summary>
		private sealed class EnumThreadWindowsCallBackStruct
		{
			public System.Diagnostics.Process Prc;
			/// <summary>
			/// Stays IntPtr.Zero when no window matches.
			/// </summary>
			public IntPtr HandleWindow;
			public EnumThreadWindowsCallBackStruct(System.Diagnostics.Process p)
			{
				Prc = p;
				HandleWindow = IntPtr.Zero;
			}

			///<summary>各ハンドル毎の処理を定義</summary>
			public bool EnumerateWindowHandle(IntPtr hWnd, int lParam)
			{
				int id;

				//ハンドルからウィンドウプロセスIDを取得する
				WinApi.User32.GetWindowThreadProcessId(hWnd, out id);
				
				//指定したウィンドウプロセスと一致したら
				if(Prc.Id == id)
				{
					//自分はオーナーではないウィンドウ(最前面)
					if(WinApi.User32.GetWindow(hWnd, WinApi.User32.GetWindowCommand.GW_OWNER) == IntPtr.Zero)
					{
						// Returning false stops EnumWindows, so the first qualifying window in
						// enumeration order wins.
						HandleWindow = hWnd;
						
						return false;
					}
				}
				
				// Returning true continues the enumeration with the next top-level window.
				return true;
			}
		}
		
		/// <summary>
		/// 指定されたウィンドウを確実に前面に出します
		/// </summary>
		/// <param name="handle">ウィンドウハンドル</param>
		public static void Windowを確実に前面に出す(IntPtr handle)
		{
			//ウィンドウのZオーダーを最上位にする
			WinApi.User32.SetWindowPos(handle, WinApi.Const.HWND_TOP, 0, 0, 0, 0, WinApi.Const.SWP_NOMOVE | WinApi.Const.SWP_NOSIZE);
			
			//ウィンドウをアクティブにする
			WinApi.User32.SetForegroundWindow(handle);
			
			//アクティブになっているか確認し
			//なっていなければ、できるまで繰り返す
			while(handle != WinApi.User32.GetForegroundWindow())
			{
				//カレントスレッドのスレッドIDを取得する
				uint foreThread = WinApi.Kernel32.GetCurrentThreadId();
				
				// Each pass attaches this thread's input to the thread of the current foreground
				// window, retries the Z-order change and activation, then detaches again. The loop
				// ends once the target is the foreground window, or as soon as an activation
				// attempt fails.
				int pid;
				
				//ウィンドウを作成したスレッドのIDを取得する
				uint appThread = WinApi.User32.GetWindowThreadProcessId(WinApi.User32.GetForegroundWindow(), out pid);
				
				//入力操作の取得を許可する
				WinApi.User32.AttachThreadInput(foreThread, appThread, true);
				
				//ウィンドウのZオーダーを最上位にする
				WinApi.User32.SetWindowPos(handle, WinApi.Const.HWND_TOP, 0, 0, 0, 0, WinApi.Const.SWP_NOMOVE | WinApi.Const.SWP_NOSIZE);
				
				//ウィンドウをアクティブにする
				bool activated = WinApi.User32.SetForegroundWindow(handle);
				
				//入力操作の取得を許可を元に戻す
				WinApi.User32.AttachThreadInput(foreThread, appThread, false);
				
				//入力を受けてもアクティブにできないウィンドウは、繰り返してもならない
				if (!activated) break;
			}
		}
		
		/// <summary>
		/// 起動するプロセスに、プロセス起動を許可する
		/// </summary>
		/// <param name="dwProcessId">起動するプロセスのプロセスID (-1指定で全て許可)</param>
		/// <returns>呼び出し成功ならTrue 各プロセスの状態で異なる 旧FALSEがプロセス起動禁止プロセスに入ってるリターン値</returns>
		[DllImport("user32.dll")]
		private static extern bool AllowSetForegroundWindow(int dwProcessId);
		
		#endregion
		
		#endregion
	}
}
