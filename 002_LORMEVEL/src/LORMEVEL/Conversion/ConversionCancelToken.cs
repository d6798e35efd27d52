/*
 * Asks the user a Yes/No/Cancel question and remembers the answer across calls. Yes sets
 * IsIgnoreEmptyName so later prompts return true without a box. No continues this once. Cancel
 * sets IsCanceled and returns false.
 */
using System.Windows.Forms;

namespace LORMEVEL.Conversion
{
    public class ConversionCancelToken
    {
        public bool IsIgnoreEmptyName { get; private set; } = false;

        public bool IsCanceled { get; private set; } = false;

        public bool Prompt(string msg)
        {
            if (IsIgnoreEmptyName) return true;
            var d = MessageBox.Show(msg, ka.lp.D(), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            
            switch (d)
            {
                case DialogResult.Yes:
                    IsIgnoreEmptyName = true;
                    return true;
                case DialogResult.No:
                    return true;
                case DialogResult.Cancel:
                    IsCanceled = true;
                    return false;
                default:
                    return true;
            }
        }

        /// <summary>
        /// Sets cancellation without showing any prompt.
        /// </summary>
        public void Cancel()
        {
            IsCanceled = true;
        }
    }
}
