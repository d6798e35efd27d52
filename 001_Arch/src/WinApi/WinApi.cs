/*
 * P/Invoke declarations for Win32, grouped as constants, a RECT layout, and static classes for
 * kernel32, user32, shell32 and mpr imports along with the enums and structs their signatures
 * need. Sequential layout keeps struct fields in declared order so they match the native
 * structures. CharSet.Auto selects the wide-character entry points on current Windows. Nothing
 * here wraps the calls: callers allocate buffers and check return values. Where SetLastError is
 * set, callers read the reason with Marshal.GetLastWin32Error.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace WinApi
{
	/// <summary>
	/// Win32 の定数
	/// </summary>
	public static class Const
	{
		/// <summary>
		/// A zero handle passed as hWndInsertAfter to SetWindowPos puts the window at the top of
		/// the Z order.
		/// </summary>
		public static readonly IntPtr HWND_TOP = IntPtr.Zero;
		/// <summary>
		/// These flags make SetWindowPos ignore cx and cy (NOSIZE) or X and Y (NOMOVE). Combined
		/// with HWND_TOP, they change only the Z order.
		/// </summary>
		public const uint SWP_NOSIZE = 0x0001;
		public const uint SWP_NOMOVE = 0x0002;
	}

	/// <summary>
	/// ウィンドウの矩形
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct RECT
	{
		/// <summary>
		/// GetWindowRect fills these with screen pixel coordinates. Right and bottom lie just
		/// outside the window, so width is right minus left.
		/// </summary>
		public int left;
		public int top;
		public int right;
		public int bottom;
	}

	/// <summary>
	/// kernel32.dll
	/// </summary>
	public static class Kernel32
	{
		/// <summary>
		/// QueryInformation is the access right requested through OpenProcess, which is enough for
		/// GetGuiResources. The resulting handle must be released with CloseHandle.
		/// </summary>
		[Flags]
		public enum ProcessAccessFlags : uint
		{
			QueryInformation = 0x0400,
		}

		/// <summary>
		/// Matches the native SYSTEMTIME layout: eight 16-bit fields in this exact order, where
		/// wDayOfWeek 0 means Sunday.
		/// </summary>
		[StructLayout(LayoutKind.Sequential)]
		public struct SystemTime
		{
			public ushort wYear;
			public ushort wMonth;
			public ushort wDayOfWeek;
			public ushort wDay;
			public ushort wHour;
			public ushort wMinute;
			public ushort wSecond;
			public ushort wMilliseconds;
		}

		/// <summary>
		/// Writes the short path into the StringBuilder, with cchBuffer giving its capacity in
		/// characters. Returns the length written, the required size when the buffer is too small,
		/// or zero on failure.
		/// </summary>
		[DllImport("kernel32.dll", CharSet = CharSet.Auto)]
		public static extern uint GetShortPathName(string lpszLongPath, StringBuilder lpszShortPath, uint cchBuffer);

		[DllImport("kernel32.dll")]
		public static extern uint GetCurrentThreadId();

		/// <summary>
		/// Fills the buffer with drive root strings separated by nulls and ended by an extra null.
		/// Returns the characters written without the final null, or the required size when the
		/// buffer is too small.
		/// </summary>
		[DllImport("kernel32.dll")]
		public static extern uint GetLogicalDriveStrings(uint nBufferLength, [Out] char[] lpBuffer);

		/// <summary>
		/// Returns IntPtr.Zero on failure, and SetLastError lets the caller read the reason.
		/// </summary>
		[DllImport("kernel32.dll", SetLastError = true)]
		public static extern IntPtr OpenProcess(ProcessAccessFlags dwDesiredAccess, bool bInheritHandle, int dwProcessId);

		[DllImport("kernel32.dll", SetLastError = true)]
		public static extern bool CloseHandle(IntPtr hObject);
	}

	/// <summary>
	/// user32.dll
	/// </summary>
	public static class User32
	{
		/// <summary>
		/// The EnumWindows callback returns true to continue enumerating or false to stop.
		/// </summary>
		public delegate bool EnumWindowCallBack(IntPtr hWnd, int lParam);

		public enum GetWindowCommand : uint
		{
			/// <summary>
			/// Passing GW_OWNER to GetWindow returns the owner window, or zero if there is none.
			/// </summary>
			GW_OWNER = 4,
		}

		public enum GWL : int
		{
			/// <summary>
			/// EXSTYLE selects the extended window style for GetWindowLong and SetWindowLong.
			/// </summary>
			EXSTYLE = -20,
		}

		public enum SW : int
		{
			/// <summary>
			/// ShowWindow commands: 0 hides the window, 4 shows it without activating it, and 9
			/// restores a minimized window.
			/// </summary>
			HIDE = 0,
			SW_RESTORE = 9,
			SHOWNOACTIVATE = 4,
		}

		/// <summary>
		/// Passing null for either argument matches any class or any title.
		/// </summary>
		[DllImport("user32.dll", CharSet = CharSet.Auto)]
		public static extern IntPtr FindWindow(string lpClassName, string lpWindowName);

		/// <summary>
		/// PostMessage queues the message and returns at once. SendMessage, below, waits until the
		/// window procedure has handled it.
		/// </summary>
		[DllImport("user32.dll")]
		public static extern bool PostMessage(IntPtr hWnd, uint Msg, IntPtr wParam, IntPtr lParam);

		[DllImport("user32.dll")]
		public static extern int SendMessage(IntPtr hWnd, uint Msg, IntPtr wParam, IntPtr lParam);

		[DllImport("user32.dll")]
		public static extern bool EnumWindows(EnumWindowCallBack lpEnumFunc, int lParam);

		/// <summary>
		/// Both functions copy at most nMaxCount minus one characters plus a null into the
		/// StringBuilder, so its capacity should be at least nMaxCount. They return the number of
		/// characters copied.
		/// </summary>
		[DllImport("user32.dll", CharSet = CharSet.Auto)]
		public static extern int GetClassName(IntPtr hWnd, StringBuilder lpClassName, int nMaxCount);

		[DllImport("user32.dll", CharSet = CharSet.Auto)]
		public static extern int GetWindowText(IntPtr hWnd, StringBuilder lpString, int nMaxCount);

		/// <summary>
		/// Returns the id of the thread that created the window and gives the process id through
		/// the out parameter.
		/// </summary>
		[DllImport("user32.dll")]
		public static extern uint GetWindowThreadProcessId(IntPtr hWnd, out int lpdwProcessId);

		[DllImport("user32.dll")]
		public static extern IntPtr GetWindow(IntPtr hWnd, GetWindowCommand uCmd);

		[DllImport("user32.dll")]
		public static extern bool SetWindowPos(IntPtr hWnd, IntPtr hWndInsertAfter, int X, int Y, int cx, int cy, uint uFlags);

		[DllImport("user32.dll")]
		public static extern bool SetForegroundWindow(IntPtr hWnd);

		[DllImport("user32.dll")]
		public static extern IntPtr GetForegroundWindow();

		[DllImport("user32.dll")]
		public static extern bool AttachThreadInput(uint idAttach, uint idAttachTo, bool fAttach);

		[DllImport("user32.dll")]
		public static extern IntPtr GetWindowLong(IntPtr hWnd, GWL nIndex);

		[DllImport("user32.dll")]
		public static extern IntPtr SetWindowLong(IntPtr hWnd, GWL nIndex, IntPtr dwNewLong);

		[DllImport("user32.dll")]
		public static extern bool ShowWindow(IntPtr hWnd, SW nCmdShow);

		/// <summary>
		/// ShowWindowAsync posts the request and does not wait for the window's thread to act on
		/// it.
		/// </summary>
		[DllImport("user32.dll")]
		public static extern bool ShowWindowAsync(IntPtr hWnd, SW nCmdShow);

		[DllImport("user32.dll")]
		public static extern bool IsIconic(IntPtr hWnd);

		/// <summary>
		/// uiFlags 0 counts GDI objects and 1 counts USER objects. hProcess needs query-information
		/// access, such as a handle from OpenProcess with QueryInformation.
		/// </summary>
		[DllImport("user32.dll")]
		public static extern uint GetGuiResources(IntPtr hProcess, uint uiFlags);

		[DllImport("user32.dll")]
		public static extern bool GetWindowRect(IntPtr hWnd, out RECT lpRect);

		[DllImport("user32.dll")]
		public static extern int GetParent(IntPtr hWnd);

		[DllImport("user32.dll")]
		public static extern int IsWindowVisible(IntPtr hWnd);
	}

	/// <summary>
	/// shell32.dll
	/// </summary>
	public static class Shell32
	{
		/// <summary>
		/// FO_DELETE chooses deletion in SHFileOperation. Combined with FOF_ALLOWUNDO, files go to
		/// the Recycle Bin.
		/// </summary>
		public enum FOFunc : uint
		{
			FO_DELETE = 0x0003,
		}

		[Flags]
		public enum FOFlags : ushort
		{
			FOF_ALLOWUNDO = 0x0040,
		}

		/// <summary>
		/// pFrom must be a double-null-terminated list. Marshaling adds only one null, so the
		/// caller appends another.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
		public struct SHFILEOPSTRUCT
		{
			public IntPtr hwnd;
			public FOFunc wFunc;
			public string pFrom;
			public string pTo;
			public FOFlags fFlags;
			public bool fAnyOperationsAborted;
			public IntPtr hNameMappings;
			public string lpszProgressTitle;
		}

		/// <summary>
		/// The fixed 260- and 80-character buffers match the native structure. The cbFileInfo
		/// passed to SHGetFileInfo should be Marshal.SizeOf of this struct.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
		public struct SHFILEINFO
		{
			public IntPtr hIcon;
			public int iIcon;
			public uint dwAttributes;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
			public string szDisplayName;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
			public string szTypeName;
		}

		[DllImport("shell32.dll", CharSet = CharSet.Auto)]
		public static extern int SHFileOperation(ref SHFILEOPSTRUCT lpFileOp);

		[DllImport("shell32.dll", CharSet = CharSet.Auto)]
		public static extern IntPtr SHGetFileInfo(string pszPath, uint dwFileAttributes, ref SHFILEINFO psfi, uint cbFileInfo, uint uFlags);
	}

	/// <summary>
	/// mpr.dll
	/// </summary>
	public static class Mpr
	{
		/// <summary>
		/// Layouts of the two results WNetGetUniversalName can return. The strings point into the
		/// same buffer the call filled.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
		public struct UNIVERSAL_NAME_INFO
		{
			public string lpUniversalName;
		}

		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
		public struct REMOTE_NAME_INFO
		{
			public string lpUniversalName;
			public string lpConnectionName;
			public string lpRemainingPath;
		}

		/// <summary>
		/// Writes the structure chosen by dwInfoLevel into unmanaged memory allocated by the
		/// caller. On ERROR_MORE_DATA, lpBufferSize is set to the required size. The result is read
		/// with Marshal.PtrToStructure.
		/// </summary>
		[DllImport("mpr.dll", CharSet = CharSet.Auto)]
		public static extern int WNetGetUniversalName(string lpLocalPath, int dwInfoLevel, IntPtr lpBuffer, ref int lpBufferSize);
	}
}
