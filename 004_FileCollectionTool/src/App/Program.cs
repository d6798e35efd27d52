/*
 * Starts the application: configures the shared system log, routes unhandled UI-thread exceptions
 * to a handler, and runs FormMain as the main window.
 */
using Arch;
using Arch.IO;
using FileCollectionTool;
using System;
using System.Windows.Forms;

namespace App
{
	static class Program
	{
		/// <summary>
		/// アプリケーションのメイン エントリ ポイントです。
		/// </summary>
		[STAThread]
		static void Main()
		{
			SystemLog.Instance.NamePrefix = "AZFCT_";
			SystemLog.Instance.Delete(TimeSpan.FromDays(30));
			SystemLog.Instance.Info("起動(Environment.Is64BitOperatingSystem:{0},Environment.Is64BitProcess:{1})", Environment.Is64BitOperatingSystem ? "64bit" : "32bit", Environment.Is64BitProcess ? "64bit" : "32bit");
			// Hooked before Application.Run so exceptions from the form, including its Load work,
			// reach the handler.
			Application.ThreadException += Application_ThreadException;
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			Application.Run(new FormMain());
		}

		private static void Application_ThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
		{
			SystemLog.Instance.Fatal(e.Exception);
			// Only a Yes answer exits; otherwise the handler returns and the message loop keeps
			// running.
			if (MessageBox.Show(string.Format("5秒後にアプリケーションを終了します。\r\n\r\n{0}", Helper.GetFullStackTrace(e.Exception)), "OFP", MessageBoxButtons.YesNo, MessageBoxIcon.Stop) == System.Windows.Forms.DialogResult.Yes)
			{
				Application.Exit();
			}
		}
	}
}
