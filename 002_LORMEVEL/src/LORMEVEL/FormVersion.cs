/*
 * Builds a fixed-size dialog, centred on its parent, that shows a logo, a caller-supplied title,
 * the executing assembly's file version, a fixed text line, a link label and an OK button that
 * closes it. InitializeComponent runs first, and the constructor then overwrites the title and
 * version labels, replacing their designer texts before the dialog is shown.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace LORMEVEL
{
	public class FormVersion : Form
	{
		#region コンストラクタ

		public FormVersion( string _title )
		{
			InitializeComponent();

			this.m_lblTitle.Text = _title;
			FileVersionInfo myFileVersionInfo = FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location);
			this.m_lblVersion.Text = myFileVersionInfo.FileVersion.ToString();
			this.Icon = A.a.e();
		}

		#endregion

		#region イベント

		private void m_btnOK_Click( object sender, EventArgs e )
		{
			this.Close();
		}

		private void m_lnkHomePage_LinkClicked( object sender, LinkLabelLinkClickedEventArgs e )
		{
			this.m_lnkHomePage.LinkVisited = true;
			// Process.Start receives the link's visible text, so changing that text changes what
			// is opened.
			Process.Start( this.m_lnkHomePage.Text );
		}

		#endregion

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
		protected override void Dispose( bool disposing )
		{
			if( disposing && ( this.components != null ) )
			{
				this.components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows フォーム デザイナで生成されたコード

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.m_picLogo = new System.Windows.Forms.PictureBox();
			this.m_lblTitle = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.m_lblVersion = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.m_btnOK = new System.Windows.Forms.Button();
			this.m_lnkHomePage = new System.Windows.Forms.LinkLabel();
			((System.ComponentModel.ISupportInitialize)(this.m_picLogo)).BeginInit();
			this.SuspendLayout();
			// 
			// m_picLogo
			// 
			this.m_picLogo.Image = global::A.a.F();
			this.m_picLogo.Location = new System.Drawing.Point(12, 12);
			this.m_picLogo.Name = ka.lp.Ef();
			this.m_picLogo.Size = new System.Drawing.Size(64, 64);
			this.m_picLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.m_picLogo.TabIndex = 0;
			this.m_picLogo.TabStop = false;
			// 
			// m_lblTitle
			// 
			this.m_lblTitle.AutoSize = true;
			this.m_lblTitle.Font = new System.Drawing.Font(ka.lp.k(), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.m_lblTitle.Location = new System.Drawing.Point(93, 12);
			this.m_lblTitle.Name = ka.lp.BX();
			this.m_lblTitle.Size = new System.Drawing.Size(116, 18);
			this.m_lblTitle.TabIndex = 1;
			this.m_lblTitle.Text = ka.lp.bL();
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font(ka.lp.k(), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label2.Location = new System.Drawing.Point(93, 30);
			this.label2.Name = ka.lp.Bz();
			this.label2.Size = new System.Drawing.Size(50, 18);
			this.label2.TabIndex = 2;
			this.label2.Text = ka.lp.EG();
			// 
			// m_lblVersion
			// 
			this.m_lblVersion.AutoSize = true;
			this.m_lblVersion.Font = new System.Drawing.Font(ka.lp.k(), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.m_lblVersion.Location = new System.Drawing.Point(149, 30);
			this.m_lblVersion.Name = ka.lp.CB();
			this.m_lblVersion.Size = new System.Drawing.Size(37, 18);
			this.m_lblVersion.TabIndex = 3;
			this.m_lblVersion.Text = ka.lp.Eg();
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Font = new System.Drawing.Font(ka.lp.k(), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label5.Location = new System.Drawing.Point(93, 53);
			this.label5.Name = ka.lp.Cb();
			this.label5.Size = new System.Drawing.Size(338, 18);
			this.label5.TabIndex = 4;
			this.label5.Text = ka.lp.EH();
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// m_btnOK
			// 
			this.m_btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.m_btnOK.Font = new System.Drawing.Font(ka.lp.k(), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.m_btnOK.Location = new System.Drawing.Point(344, 108);
			this.m_btnOK.Name = ka.lp.Eh();
			this.m_btnOK.Size = new System.Drawing.Size(90, 31);
			this.m_btnOK.TabIndex = 5;
			this.m_btnOK.Text = ka.lp.r();
			this.m_btnOK.UseVisualStyleBackColor = true;
			this.m_btnOK.Click += new System.EventHandler(this.m_btnOK_Click);
			// 
			// m_lnkHomePage
			// 
			this.m_lnkHomePage.AutoSize = true;
			this.m_lnkHomePage.Location = new System.Drawing.Point(94, 81);
			this.m_lnkHomePage.Name = ka.lp.EI();
			this.m_lnkHomePage.Size = new System.Drawing.Size(139, 12);
			this.m_lnkHomePage.TabIndex = 6;
			this.m_lnkHomePage.TabStop = true;
			this.m_lnkHomePage.Text = ka.lp.Ei();
			this.m_lnkHomePage.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.m_lnkHomePage_LinkClicked);
			// 
			// FormVersion
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(446, 151);
			this.Controls.Add(this.m_lnkHomePage);
			this.Controls.Add(this.m_btnOK);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.m_lblVersion);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.m_lblTitle);
			this.Controls.Add(this.m_picLogo);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = ka.lp.EJ();
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = ka.lp.Ej();
			((System.ComponentModel.ISupportInitialize)(this.m_picLogo)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.PictureBox m_picLogo;
		private System.Windows.Forms.Label m_lblTitle;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label m_lblVersion;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Button m_btnOK;
		private System.Windows.Forms.LinkLabel m_lnkHomePage;
	}
}
