/*
 * Shows a modal progress window that listens to a progress notifier and mirrors each report into a
 * label and a progress bar. Reports may arrive on any thread, so each handler re-invokes itself on
 * the UI thread before touching controls. A cancel request is never acted on here directly: the
 * user_is_canceled flag is copied into every later Progress report, and the notifier side decides
 * whether to stop. An Error or Cancel report closes the window with Cancel, and a Completed report
 * closes it with OK after a short pause.
 */
using Arch.Controls;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Arch.Controls
{
    public class DialogProgress : Form
    {
        private bool user_is_canceled;
        private bool is_completed;

        public DialogProgress()
        {
            InitializeComponent();
        }

        private void OnCancel(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Registered as the notifier's callback through SubscribeFrom, so it can run on a worker
        /// thread; Invoke blocks that thread until the UI thread has handled the report.
        /// </summary>
        private void OnProgress(object sender, ProgressEventArgs e)
        {
            if (InvokeRequired)
            {
                Action<object, ProgressEventArgs> action = OnProgress;
                Invoke(action, sender, e);
                return;
            }

            BringToFront();

            switch (e.EventType)
            {
                case ProgressEventType.Error:
                case ProgressEventType.Cancel:
                    CancelProgress();
                    return;

                case ProgressEventType.Completed:
                    CompleteProgress();
                    return;

                case ProgressEventType.Progress:
                default:
                    // Writing the flag back into the event args is how a button click or a window
                    // close reaches the code that sends the reports.
                    e.IsUserCanceled = user_is_canceled;
                    label_message.Text = e.Message;

                    progress_bar.Maximum = e.Maximum;
                    // Values above the maximum are clamped, so Value 120 with Maximum 100 shows a
                    // full bar.
                    progress_bar.Value = Math.Min(e.Value, e.Maximum);

                    // Pumps pending messages so the label, the bar and the Cancel button stay
                    // responsive while reports arrive in a tight loop.
                    Application.DoEvents();
                    break;
            }
        }

        private void CancelProgress()
        {
            if (InvokeRequired)
            {
                Action action = CancelProgress;
                Invoke(action);
                return;
            }

            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void CompleteProgress()
        {
            if (InvokeRequired)
            {
                Action action = CompleteProgress;
                Invoke(action);
                return;
            }

            // Keeps the finished state on screen for about one second (20 × 50 ms) before closing.
            StayActive();
            DialogResult = DialogResult.OK;
            // Set before Close so OnFormClosing does not treat a finished run as a cancellation.
            is_completed = true;
            Close();
        }

        private void StayActive()
        {
            for (int i = 0; i < 20; i++)
            {
                System.Threading.Thread.Sleep(50);
                Application.DoEvents();
            }
        }

        private void OnCancelButtonClick(object sender, EventArgs e)
        {
            // Only marks the request and disables the button; the window stays open until the
            // notifier sends Cancel, Error or Completed.
            user_is_canceled = true;
            button_cancel.Text = "処理を中断中";
            button_cancel.Enabled = false;
            Application.DoEvents();
        }

        private void OnFormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing before completion counts as a cancel, including the close triggered by
            // CancelProgress.
            if (!is_completed)
            {
                user_is_canceled = true;
            }
        }

        public void SubscribeFrom(ProgressNotifyBase notify)
        {
            notify.Subscribe(OnProgress);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && ( components != null ))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.button_cancel = new System.Windows.Forms.Button();
            this.tablelayoutpanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label_message = new System.Windows.Forms.Label();
            this.progress_bar = new System.Windows.Forms.ProgressBar();
            this.tablelayoutpanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // button_cancel
            // 
            this.button_cancel.Location = new System.Drawing.Point(144, 9);
            this.button_cancel.Name = "button_cancel";
            this.button_cancel.Size = new System.Drawing.Size(90, 28);
            this.button_cancel.TabIndex = 1;
            this.button_cancel.Text = "中断";
            this.button_cancel.UseVisualStyleBackColor = true;
            this.button_cancel.Click += new System.EventHandler(this.OnCancelButtonClick);
            // 
            // tablelayoutpanel1
            // 
            this.tablelayoutpanel1.ColumnCount = 3;
            this.tablelayoutpanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tablelayoutpanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tablelayoutpanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tablelayoutpanel1.Controls.Add(this.button_cancel, 1, 1);
            this.tablelayoutpanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tablelayoutpanel1.Location = new System.Drawing.Point(0, 89);
            this.tablelayoutpanel1.Name = "tablelayoutpanel1";
            this.tablelayoutpanel1.RowCount = 3;
            this.tablelayoutpanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tablelayoutpanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tablelayoutpanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tablelayoutpanel1.Size = new System.Drawing.Size(378, 46);
            this.tablelayoutpanel1.TabIndex = 9;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::Arch.Controls.Properties.Resources.arrow_n;
            this.pictureBox1.Location = new System.Drawing.Point(15, 16);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(24, 24);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 8;
            this.pictureBox1.TabStop = false;
            // 
            // label_message
            // 
            this.label_message.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label_message.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label_message.Location = new System.Drawing.Point(45, 4);
            this.label_message.Name = "label_message";
            this.label_message.Size = new System.Drawing.Size(321, 48);
            this.label_message.TabIndex = 7;
            this.label_message.Text = "今バージョンでは透過Clutのエクスポート操作を";
            this.label_message.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // progress_bar
            // 
            this.progress_bar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.progress_bar.Location = new System.Drawing.Point(15, 55);
            this.progress_bar.Name = "progress_bar";
            this.progress_bar.Size = new System.Drawing.Size(354, 23);
            this.progress_bar.TabIndex = 6;
            // 
            // DialogProgress
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(378, 135);
            this.Controls.Add(this.tablelayoutpanel1);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.label_message);
            this.Controls.Add(this.progress_bar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DialogProgress";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "処理";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnFormClosing);
            this.tablelayoutpanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private IContainer components;
        private Button button_cancel;
        private TableLayoutPanel tablelayoutpanel1;
        private PictureBox pictureBox1;
        private Label label_message;
        private ProgressBar progress_bar;
    }
}
