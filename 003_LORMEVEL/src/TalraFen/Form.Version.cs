/*
 * Shows an about dialog whose title comes from the caller and whose version label is filled at
 * construction from the file version of the running assembly. The OK button closes it, and
 * clicking the link label launches the label's own text.
 */
namespace TalraFen {
    using System;
    using System.Diagnostics;
    using System.Drawing;
    using System.Reflection;
    using System.Windows.Forms;
    
    public class FormVersion : Form {
        private System.ComponentModel.IContainer components;
        private PictureBox picAbout;
        private Label lblTitle;
        private Label lblVersionCaption;
        private Label lblVersion;
        private Label lblResearchDeveloper;
        private Button cmdOk;
        private LinkLabel linkLabelHomepageURI;
        
        /// <summary>
        /// The version shown is the FileVersion of the file at the executing assembly's Location,
        /// and it overwrites the designer's placeholder label text.
        /// </summary>
        public FormVersion(string _title) {
            this.InitializeComponent();
            this.lblTitle.Text = _title;
            System.Diagnostics.FileVersionInfo fileVersion = System.Diagnostics.FileVersionInfo.GetVersionInfo(System.Reflection.Assembly.GetExecutingAssembly().Location);
            this.lblVersion.Text = fileVersion.FileVersion.ToString();
            this.Icon = global::TalraFen.Properties.Resources.AppIcon;
        }
        
        private void cmdOk_Click(object sender, EventArgs e) {
            this.Close();
        }
        
        /// <summary>
        /// Marks the link visited, then passes the label's displayed text to Process.Start, so that
        /// text is also the target that gets launched.
        /// </summary>
        private void linkLabelHomepageURI_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            this.linkLabelHomepageURI.LinkVisited = true;
            System.Diagnostics.Process.Start(this.linkLabelHomepageURI.Text);
        }
        
        protected override void Dispose(bool disposing) {
            if ((disposing && (null != this.components))) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        private void InitializeComponent() {
            this.picAbout = new PictureBox();
            this.lblTitle = new Label();
            this.lblVersionCaption = new Label();
            this.lblVersion = new Label();
            this.lblResearchDeveloper = new Label();
            this.cmdOk = new Button();
            this.linkLabelHomepageURI = new LinkLabel();
            ((System.ComponentModel.ISupportInitialize)(this.picAbout)).BeginInit();
            this.SuspendLayout();
            // 
            // picAbout
            // 
            this.picAbout.Image = global::TalraFen.Properties.Resources.AboutImage;
            this.picAbout.Location = new System.Drawing.Point(12, 12);
            this.picAbout.Name = jy.lp.cS();
            this.picAbout.Size = new System.Drawing.Size(64, 64);
            this.picAbout.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picAbout.TabIndex = 0;
            this.picAbout.TabStop = false;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font(jy.lp.aU(), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblTitle.Location = new System.Drawing.Point(93, 12);
            this.lblTitle.Name = jy.lp.aS();
            this.lblTitle.Size = new System.Drawing.Size(116, 18);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.Text = jy.lp.Cx();
            // 
            // lblVersionCaption
            // 
            this.lblVersionCaption.AutoSize = true;
            this.lblVersionCaption.Font = new System.Drawing.Font(jy.lp.aU(), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblVersionCaption.Location = new System.Drawing.Point(93, 30);
            this.lblVersionCaption.Name = jy.lp.aT();
            this.lblVersionCaption.Size = new System.Drawing.Size(50, 18);
            this.lblVersionCaption.TabIndex = 2;
            this.lblVersionCaption.Text = jy.lp.cs();
            // 
            // lblVersion
            // 
            this.lblVersion.AutoSize = true;
            this.lblVersion.Font = new System.Drawing.Font(jy.lp.aU(), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblVersion.Location = new System.Drawing.Point(149, 30);
            this.lblVersion.Name = jy.lp.bQ();
            this.lblVersion.Size = new System.Drawing.Size(37, 18);
            this.lblVersion.TabIndex = 3;
            this.lblVersion.Text = jy.lp.cT();
            // 
            // lblResearchDeveloper
            // 
            this.lblResearchDeveloper.AutoSize = true;
            this.lblResearchDeveloper.Font = new System.Drawing.Font(jy.lp.aU(), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblResearchDeveloper.Location = new System.Drawing.Point(93, 53);
            this.lblResearchDeveloper.Name = jy.lp.ct();
            this.lblResearchDeveloper.Size = new System.Drawing.Size(338, 18);
            this.lblResearchDeveloper.TabIndex = 4;
            this.lblResearchDeveloper.Text = jy.lp.cU();
            this.lblResearchDeveloper.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmdOk
            // 
            this.cmdOk.Anchor = ((AnchorStyles.Bottom | AnchorStyles.Right));
            this.cmdOk.Font = new System.Drawing.Font(jy.lp.aU(), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cmdOk.Location = new System.Drawing.Point(344, 108);
            this.cmdOk.Name = jy.lp.cu();
            this.cmdOk.Size = new System.Drawing.Size(90, 31);
            this.cmdOk.TabIndex = 5;
            this.cmdOk.Text = jy.lp.cP();
            this.cmdOk.UseVisualStyleBackColor = true;
            this.cmdOk.Click += new System.EventHandler(this.cmdOk_Click);
            // 
            // linkLabelHomepageURI
            // 
            this.linkLabelHomepageURI.AutoSize = true;
            this.linkLabelHomepageURI.Location = new System.Drawing.Point(94, 81);
            this.linkLabelHomepageURI.Name = jy.lp.cV();
            this.linkLabelHomepageURI.Size = new System.Drawing.Size(139, 12);
            this.linkLabelHomepageURI.TabIndex = 6;
            this.linkLabelHomepageURI.TabStop = true;
            this.linkLabelHomepageURI.Text = jy.lp.cv();
            this.linkLabelHomepageURI.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelHomepageURI_LinkClicked);
            // 
            // FormVersion
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(446, 151);
            this.Controls.Add(this.linkLabelHomepageURI);
            this.Controls.Add(this.cmdOk);
            this.Controls.Add(this.lblResearchDeveloper);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.lblVersionCaption);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.picAbout);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = jy.lp.cW();
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = jy.lp.cw();
            ((System.ComponentModel.ISupportInitialize)(this.picAbout)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
