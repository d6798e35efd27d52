/*
 * Starts the application. It passes a 30-day span to the system log's Delete and writes a start-up
 * entry, hooks a handler for unhandled UI-thread exceptions, and stops if another process with the
 * same name exists. It then loads the LORMEVEL ini file and the project conversion tags, in that
 * order, and runs FormEnzan.
 */
namespace TalraFen {
    using System;
    using System.Runtime.CompilerServices;
    using System.Diagnostics;
    using System.Windows.Forms;

    static class Program {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main() {
            Arch.SystemLog.Instance.Delete(TimeSpan.FromDays((double)30));
            // Logs two values, one for the operating system and one for the process, each chosen
            // by whether it is 64-bit.
            Arch.SystemLog.Instance.Info(jy.lp.cX(), new object[] { Environment.Is64BitOperatingSystem ? jy.lp.cY() : jy.lp.cx(), Environment.Is64BitProcess ? jy.lp.cY() : jy.lp.cx() });

            // 在主线程接入全局异常处理器
            Application.ThreadException += Application_ThreadException;
            // More than one process with this name means another copy is running, so this one
            // shows a message and returns before any config is loaded.
            if (Process.GetProcessesByName(Process.GetCurrentProcess().ProcessName).Length > 1) {
                MessageBox.Show(jy.lp.cy());
                return;
            }

            // Both calls must run before the first form is created.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // FormEnzan works on the current LORMEVEL project, loaded as LORMEVEL's FormMain loads it.
            LORMEVEL.Global.Instance.Load_IniFile();
            LORMEVEL.ProjectConfig.Current.LoadConversionTags();
            Application.Run(new TalraFen.FormEnzan());
        }

        // 定义全局异常处理器
        private static void Application_ThreadException(object sender, System.Threading.ThreadExceptionEventArgs e) {
            // Logs the exception as fatal first. Answering Yes exits the application; answering No
            // returns, and the message loop keeps running.
            Arch.SystemLog.Instance.Fatal(e.Exception);
            if (MessageBox.Show(string.Format(jy.lp.cZ(), Arch.Helper.GetFullStackTrace(e.Exception)), jy.lp.cz(), MessageBoxButtons.YesNo, MessageBoxIcon.Hand) == DialogResult.Yes) {
                Application.Exit();
            }
        }
    }
}
