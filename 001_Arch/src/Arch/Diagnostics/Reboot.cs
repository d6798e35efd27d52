/*
 * Lets the app restart itself. RebootQuery starts a new copy of the executable with the current
 * process ID as its first argument, and that copy calls WaitForProcess to wait for the old process
 * to exit. The shared instance's Rebootable flag must be true, or RebootQuery does nothing.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace Arch.Diagnostics
{
    public class Reboot
    {
        public enum WaitResult
        {
            NoReboot,
            Timeout,
            OK,
        }
        private Reboot() { }
        public static Reboot Instance
        {
            get
            {
                return instance;
            }
        }
        public bool Rebootable { get { return _Rebootable; } set { this._Rebootable = value; } }
        private bool _Rebootable = false;
        /// <summary>
        /// Returns NoReboot when args[1] is absent or not an integer, Timeout if that process is
        /// still running after milisecond, and OK when it exits or the lookup throws.
        /// </summary>
        public WaitResult WaitForProcess(int milisecond)
        {
            string[] args = System.Environment.GetCommandLineArgs();
            int rebootID;
            if (args.Length > 1 && int.TryParse(args[1], out rebootID))
            {
                try
                {
                    if (!Process.GetProcessById(rebootID).WaitForExit(milisecond))
                    {
                        return WaitResult.Timeout;
                    }
                }
                catch { }
                return WaitResult.OK;
            }
            return WaitResult.NoReboot;
        }

        public void RebootQuery()
        {
            if (_Rebootable)
            {
                // The started copy reads this ID back as args[1] in WaitForProcess.
                Process.Start(Application.ExecutablePath, Process.GetCurrentProcess().Id.ToString());
            }
        }
        private static Reboot instance = new Reboot();
    }


}
