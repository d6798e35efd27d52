/*
 * Starts the application: it trims old logs, records OS and process bitness, and installs a
 * handler for unhandled UI-thread exceptions. It then refuses to start when another process with
 * the same name is running, and otherwise runs FormMain.
 */
using System;
using System.Windows.Forms;
using Arch;
using System.Diagnostics;

namespace LORMEVEL
{
    static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Arch.SystemLog.Instance.Delete(TimeSpan.FromDays(30));

            Arch.SystemLog.Instance.Info( ka.lp.ed(), Environment.Is64BitOperatingSystem ? ka.lp.ee() : ka.lp.eE(), Environment.Is64BitProcess ? ka.lp.ee() : ka.lp.eE());
            Application.ThreadException += new System.Threading.ThreadExceptionEventHandler( Application_ThreadException );
			// 複数起動チェック
			if ( Process.GetProcessesByName( Process.GetCurrentProcess().ProcessName ).Length > 1 )
			{
				// Reached when more than one process has this name, the current one included,
				// which means another copy is already running.
				MessageBox.Show( ka.lp.eF() );
				return;
			}
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault( false );
            Application.Run(new LORMEVEL.FormMain());
        }

        static void Application_ThreadException( object sender, System.Threading.ThreadExceptionEventArgs e )
        {
            Arch.SystemLog.Instance.Fatal( e.Exception );
            // Yes exits the application, while No returns and lets the message loop keep running
            // after the logged exception.
            DialogResult result = MessageBox.Show( string.Format( ka.lp.ef(), Arch.Helper.GetFullStackTrace( e.Exception ) ), ka.lp.eG(), MessageBoxButtons.YesNo, MessageBoxIcon.Error);
            if( result == DialogResult.Yes )
            {
                Application.Exit();
            }
        }
    }
}
