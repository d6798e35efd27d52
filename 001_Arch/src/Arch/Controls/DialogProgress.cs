/*
 * Shows a progress window that a worker drives through ProgressChanged, which may be called from
 * any thread and is moved onto the form's thread with Invoke. Progress events update the label and
 * bar, and they hand the user's cancel request back through e.IsUserCanceled. Cancel and Error
 * close the form with DialogResult.Cancel. Completed pauses about one second and then closes with
 * DialogResult.OK. The Cancel button does not close the form: it only sets _MUserCanceled, and the
 * worker has to notice this and report back.
 */
namespace Arch.Controls
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Threading;
    using System.Windows.Forms;
    using Arch.Localization;

    /// <summary>処理中ダイアログを表示します。独立スレッドで起動させれば処理中でもユーザ操作を受付可能です。</summary>
    public class DialogProgress : Form
    {
        #region 初期化および終了
        public DialogProgress()
        {
            this.InitializeComponent();
        }
        #endregion

        #region メソッド
        /// <summary>インスタンスに状態変化を通知します。</summary>
        public void ProgressChanged(object sender, ProgressEventArgs e)
        {
            // When called from a worker thread, the same method is re-run synchronously on the UI
            // thread, and this call returns after that run finishes.
            if (this.InvokeRequired)
            {
                Action<object, ProgressEventArgs> action = this.ProgressChanged;
                this.Invoke(action, sender, e);
                return;
            }
            this.BringToFront();

            switch (e.EventType)
            {
                case ProgressEventType.Cancel:
                case ProgressEventType.Error:
                    this.CanceledExit();
                    break;
                case ProgressEventType.Completed:
                    this._LastProtressExit();
                    break;
                case ProgressEventType.Progress:
                default:
                    // Writing the flag into the event args is how the worker learns that the user
                    // clicked Cancel or closed the window.
                    e.IsUserCanceled = _MUserCanceled;
                    // int.MinValue in either Value or Maximum leaves the label and bar unchanged.
                    // Value is capped at Maximum, so Value 120 with Maximum 100 shows a full bar
                    // instead of raising the ProgressBar's range exception.
                    if (e.Value != int.MinValue && e.Maximum != int.MinValue)
                    {
                        this._MLabel.Text = e.Message;
                        this._MProgressbar.Maximum = e.Maximum;
                        this._MProgressbar.Value = Math.Min(e.Value, e.Maximum);
                    }
                    //処理を一時中断。
                    Application.DoEvents();
                    break;
            }
        }
        private void CanceledExit()
        {
            if (this.InvokeRequired)
            {
                Action action = this.CanceledExit;
                this.Invoke(action);
                return;
            }
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
        private void _LastProtressExit()
        {
            if (this.InvokeRequired)
            {
                Action action = this._LastProtressExit;
                this.Invoke(action);
                return;
            }
            // Pumps messages for about one second (20 × 50 ms) so that the final state is visible
            // before the window closes.
            this._LastProtressWait();
            
            this.DialogResult = DialogResult.OK;
            // Set before Close so that _FormClosing does not treat this normal completion as a
            // user cancel.
            this._MClosed = true;
            this.Close();
        }
        private void _LastProtressWait()
        {
            for (int i = 0; i < 20; i++)
            {
                Thread.Sleep(50);
                Application.DoEvents();
            }
        }
        #endregion

        #region イベントハンドラ
        private void _ProcessCancel(object sender, EventArgs e)
        {
            // Only records the request and disables the button; the window stays open until the
            // worker reports Cancel, Error or Completed.
            this._MUserCanceled = true;
            this._MBtnCancel.Text = LocalizedStrings.Closing;
            this._MBtnCancel.Enabled = false;
            Application.DoEvents();
        }
        private void _MBtnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
        private void _FormClosing(object sender, FormClosingEventArgs e)
        {
            // Any close other than the completed path marks the run as canceled by the user,
            // including CanceledExit and closing from the title bar.
            if (!_MClosed) _MUserCanceled = true;
        }
        #endregion

        #region 終了処理
        /// <summary>
        /// 使用されているすべてのリソースをクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null)) this.components.Dispose();
            base.Dispose(disposing);
        }
        #endregion

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this._MBtnCancel = new System.Windows.Forms.Button();
            this._MProgressbar = new System.Windows.Forms.ProgressBar();
            this._MLabel = new System.Windows.Forms.Label();
            this._MPictureBox = new System.Windows.Forms.PictureBox();
            this._MTable = new System.Windows.Forms.TableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this._MPictureBox)).BeginInit();
            this._MTable.SuspendLayout();
            this.SuspendLayout();
            // _MBtnCancel
            // 
            this._MBtnCancel.Location = new System.Drawing.Point(144, 9);
            this._MBtnCancel.Name = "_MBtnCancel";
            this._MBtnCancel.Size = new System.Drawing.Size(90, 28);
            this._MBtnCancel.TabIndex = 1;
            this._MBtnCancel.Text = "&Cancel";
            this._MBtnCancel.UseVisualStyleBackColor = true;
            this._MBtnCancel.Click += new System.EventHandler(this._ProcessCancel);
            // 
            // _MProgressbar
            // 
            this._MProgressbar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this._MProgressbar.Location = new System.Drawing.Point(15, 60);
            this._MProgressbar.Name = "_MProgressbar";
            this._MProgressbar.Size = new System.Drawing.Size(354, 23);
            this._MProgressbar.TabIndex = 2;
            // 
            // _MLabel
            // 
            this._MLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this._MLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this._MLabel.Location = new System.Drawing.Point(45, 9);
            this._MLabel.Name = "_MLabel";
            this._MLabel.Size = new System.Drawing.Size(321, 48);
            this._MLabel.TabIndex = 3;
            this._MLabel.Text = "Please Wait...";
            this._MLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _MPictureBox
            // 
            this._MPictureBox.Image = global::FormatConverter.Properties.Resources.Progress;
            this._MPictureBox.Location = new System.Drawing.Point(15, 21);
            this._MPictureBox.Name = "_MPictureBox";
            this._MPictureBox.Size = new System.Drawing.Size(24, 24);
            this._MPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this._MPictureBox.TabIndex = 4;
            this._MPictureBox.TabStop = false;
            // 
            // _MTable
            // 
            this._MTable.ColumnCount = 3;
            this._MTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this._MTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this._MTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this._MTable.Controls.Add(this._MBtnCancel, 1, 1);
            this._MTable.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._MTable.Location = new System.Drawing.Point(0, 89);
            this._MTable.Name = "_MTable";
            this._MTable.RowCount = 3;
            this._MTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this._MTable.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._MTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this._MTable.Size = new System.Drawing.Size(378, 46);
            this._MTable.TabIndex = 5;
            // 
            // DialogProgress
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(378, 135);
            this.Controls.Add(this._MTable);
            this.Controls.Add(this._MPictureBox);
            this.Controls.Add(this._MLabel);
            this.Controls.Add(this._MProgressbar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DialogProgress";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Processing";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this._FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this._MPictureBox)).EndInit();
            this._MTable.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button _MBtnCancel;
        private System.Windows.Forms.ProgressBar _MProgressbar;
        private System.Windows.Forms.Label _MLabel;
        private System.Windows.Forms.PictureBox _MPictureBox;
        private System.Windows.Forms.TableLayoutPanel _MTable;

        #region 属性
        /// <summary>ユーザにより処理が中止されたか否か判定するのに使用できます。</summary>
        private bool _MUserCanceled;
        /// <summary>正常終了した場合はなにもせずフォームが閉じられました。その判定に使用します。</summary>
        private bool _MClosed = false;
        #endregion
    }
}
