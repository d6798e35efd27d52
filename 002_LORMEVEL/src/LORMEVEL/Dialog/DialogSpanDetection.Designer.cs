namespace LORMEVEL.Dialog {
public partial class DialogSpanDetection : System.Windows.Forms.Form {
        private System.ComponentModel.IContainer components;

        public bool IsControlsEnabled
        {
            set
            {
                buttonLogLoad.Enabled = value;
                buttonExit.Enabled = value;
            }
        }

        protected override void Dispose( bool disposing )
        {
            if( disposing && (components != null) ) {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.buttonLogLoad = new System.Windows.Forms.Button();
            this.buttonExit = new System.Windows.Forms.Button();
            this.labelSystemLog = new System.Windows.Forms.Label();
            this.logCount = new System.Windows.Forms.Label();
            this.dataGridSystemLog = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridSystemLog)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonLogLoad
            // 
            this.buttonLogLoad.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonLogLoad.Location = new System.Drawing.Point(514, 260);
            this.buttonLogLoad.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.buttonLogLoad.Name = ka.lp.fH();
            this.buttonLogLoad.Size = new System.Drawing.Size(87, 48);
            this.buttonLogLoad.TabIndex = 0;
            this.buttonLogLoad.Text = ka.lp.fh();
            this.buttonLogLoad.UseVisualStyleBackColor = true;
            this.buttonLogLoad.Click += new System.EventHandler(this.buttonLogLoad_Click);
            // 
            // buttonExit
            // 
            this.buttonExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonExit.Location = new System.Drawing.Point(607, 260);
            this.buttonExit.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.buttonExit.Name = ka.lp.fI();
            this.buttonExit.Size = new System.Drawing.Size(87, 48);
            this.buttonExit.TabIndex = 1;
            this.buttonExit.Text = ka.lp.fi();
            this.buttonExit.UseVisualStyleBackColor = true;
            this.buttonExit.Click += new System.EventHandler(this.buttonExit_Click);
            // 
            // labelSystemLog
            // 
            this.labelSystemLog.AutoSize = true;
            this.labelSystemLog.Font = new System.Drawing.Font(ka.lp.k(), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelSystemLog.Location = new System.Drawing.Point(14, 20);
            this.labelSystemLog.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelSystemLog.Name = ka.lp.BX();
            this.labelSystemLog.Size = new System.Drawing.Size(170, 24);
            this.labelSystemLog.TabIndex = 2;
            this.labelSystemLog.Text = ka.lp.fJ();
            // 
            // logCount
            // 
            this.logCount.AutoSize = true;
            this.logCount.Font = new System.Drawing.Font(ka.lp.k(), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.logCount.Location = new System.Drawing.Point(188, 20);
            this.logCount.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.logCount.Name = ka.lp.fj();
            this.logCount.Size = new System.Drawing.Size(40, 24);
            this.logCount.TabIndex = 3;
            this.logCount.Text = ka.lp.fK();
            // 
            // dataGridSystemLog
            // 
            this.dataGridSystemLog.AllowUserToAddRows = false;
            this.dataGridSystemLog.AllowUserToDeleteRows = false;
            this.dataGridSystemLog.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridSystemLog.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridSystemLog.Location = new System.Drawing.Point(16, 57);
            this.dataGridSystemLog.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.dataGridSystemLog.Name = ka.lp.fk();
            this.dataGridSystemLog.ReadOnly = true;
            this.dataGridSystemLog.RowTemplate.Height = 21;
            this.dataGridSystemLog.Size = new System.Drawing.Size(678, 193);
            this.dataGridSystemLog.TabIndex = 4;
            this.dataGridSystemLog.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.OnDataGridSystemLogCellClick);
            // 
            // DialogSpanDetection
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(704, 321);
            this.Controls.Add(this.dataGridSystemLog);
            this.Controls.Add(this.logCount);
            this.Controls.Add(this.labelSystemLog);
            this.Controls.Add(this.buttonExit);
            this.Controls.Add(this.buttonLogLoad);
            this.Font = new System.Drawing.Font(ka.lp.k(), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MinimizeBox = false;
            this.Name = ka.lp.fL();
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = ka.lp.fl();
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnFormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridSystemLog)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button buttonLogLoad;
        private System.Windows.Forms.Button buttonExit;
        private System.Windows.Forms.Label labelSystemLog;
        private System.Windows.Forms.Label logCount;
        private System.Windows.Forms.DataGridView dataGridSystemLog;
}
}
