/*
 * Shows a dialog saying a newer version exists, built from a LatestVersionInfoData. The Download
 * and Info buttons appear only when the data holds the matching URL, and each opens that URL
 * through the shell. The startup check preference goes in and out through CheckForNewerVersion:
 * the caller sets it before showing, Load copies it to the checkbox, and the OK click writes the
 * checkbox state back.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace EvteRo.GUI
{
    internal class NewerVersionDialog : Form
    {
        private System.ComponentModel.IContainer components;
        private Button button_Ok;
        private CheckBox checkBox_CheckNewerVersion;
        private TextBox textBox_Message;
        private Button button_Info;
        private Button button_Download;
        private PictureBox pictureBox_Banner;
        private PictureBox pictureBox_Line;


        /// <summary>
        /// Read back by the caller; only the OK click updates it, so closing the dialog any other
        /// way leaves the caller's value unchanged.
        /// </summary>
        public bool CheckForNewerVersion;
        private Util.LatestVersionInfoData versionInfoData;


        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NewerVersionDialog));
            this.button_Ok = new System.Windows.Forms.Button();
            this.checkBox_CheckNewerVersion = new System.Windows.Forms.CheckBox();
            this.textBox_Message = new System.Windows.Forms.TextBox();
            this.button_Info = new System.Windows.Forms.Button();
            this.button_Download = new System.Windows.Forms.Button();
            this.pictureBox_Banner = new System.Windows.Forms.PictureBox();
            this.pictureBox_Line = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Banner)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Line)).BeginInit();
            this.SuspendLayout();
            // 
            // button_Ok
            // 
            this.button_Ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button_Ok.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.button_Ok.Location = new System.Drawing.Point(415, 231);
            this.button_Ok.Name = "button_Ok";
            this.button_Ok.Size = new System.Drawing.Size(75, 23);
            this.button_Ok.TabIndex = 0;
            this.button_Ok.Text = "---OK";
            this.button_Ok.UseVisualStyleBackColor = true;
            this.button_Ok.Click += new System.EventHandler(this.button_Ok_Click);
            // 
            // checkBox_CheckNewerVersion
            // 
            this.checkBox_CheckNewerVersion.AutoSize = true;
            this.checkBox_CheckNewerVersion.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.checkBox_CheckNewerVersion.Location = new System.Drawing.Point(85, 208);
            this.checkBox_CheckNewerVersion.Name = "checkBox_CheckNewerVersion";
            this.checkBox_CheckNewerVersion.Size = new System.Drawing.Size(206, 18);
            this.checkBox_CheckNewerVersion.TabIndex = 1;
            this.checkBox_CheckNewerVersion.Text = "---Check for newer verison on startup";
            this.checkBox_CheckNewerVersion.UseVisualStyleBackColor = true;
            // 
            // textBox_Message
            // 
            this.textBox_Message.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox_Message.Location = new System.Drawing.Point(85, 69);
            this.textBox_Message.Multiline = true;
            this.textBox_Message.Name = "textBox_Message";
            this.textBox_Message.Size = new System.Drawing.Size(333, 104);
            this.textBox_Message.TabIndex = 2;
            // 
            // button_Info
            // 
            this.button_Info.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.button_Info.Location = new System.Drawing.Point(257, 179);
            this.button_Info.Name = "button_Info";
            this.button_Info.Size = new System.Drawing.Size(115, 23);
            this.button_Info.TabIndex = 3;
            this.button_Info.Text = "---Info";
            this.button_Info.UseVisualStyleBackColor = true;
            this.button_Info.Click += new System.EventHandler(this.button_Info_Click);
            // 
            // button_Download
            // 
            this.button_Download.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.button_Download.Location = new System.Drawing.Point(132, 179);
            this.button_Download.Name = "button_Download";
            this.button_Download.Size = new System.Drawing.Size(115, 23);
            this.button_Download.TabIndex = 4;
            this.button_Download.Text = "---Download";
            this.button_Download.UseVisualStyleBackColor = true;
            this.button_Download.Click += new System.EventHandler(this.button_Download_Click);
            // 
            // pictureBox_Banner
            // 
            this.pictureBox_Banner.Image = global::EvteRo.Properties.Resources.cdic_banner;
            this.pictureBox_Banner.Location = new System.Drawing.Point(0, 0);
            this.pictureBox_Banner.Name = "pictureBox_Banner";
            this.pictureBox_Banner.Size = new System.Drawing.Size(500, 50);
            this.pictureBox_Banner.TabIndex = 7;
            this.pictureBox_Banner.TabStop = false;
            // 
            // pictureBox_Line
            // 
            this.pictureBox_Line.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox_Line.BackgroundImage = global::EvteRo.Properties.Resources.blue_line;
            this.pictureBox_Line.Location = new System.Drawing.Point(0, 50);
            this.pictureBox_Line.Name = "pictureBox_Line";
            this.pictureBox_Line.Size = new System.Drawing.Size(502, 2);
            this.pictureBox_Line.TabIndex = 8;
            this.pictureBox_Line.TabStop = false;
            // 
            // NewerVersionDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(502, 266);
            this.Controls.Add(this.pictureBox_Line);
            this.Controls.Add(this.pictureBox_Banner);
            this.Controls.Add(this.button_Download);
            this.Controls.Add(this.button_Info);
            this.Controls.Add(this.textBox_Message);
            this.Controls.Add(this.checkBox_CheckNewerVersion);
            this.Controls.Add(this.button_Ok);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(510, 300);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(510, 300);
            this.Name = "NewerVersionDialog";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "---NewerVersionDialog";
            this.Load += new System.EventHandler(this.NewerVersionDialog_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Banner)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Line)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// The buttons stay hidden until Load finds usable URLs; null data leaves both hidden.
        /// </summary>
        public NewerVersionDialog(Util.LatestVersionInfoData inData)
        {
            InitializeComponent();
            SetTexts();
            this.versionInfoData = inData;
            
            this.button_Info.Visible = false;
            this.button_Download.Visible = false;
        }

        private void SetTexts()
        {
            EvteRo.Util.TextManager textMgr = EvteRo.Util.TextManager.GetInstance();
            this.Text = textMgr.GetText("TXT_DLG_NEWER_VERSION_EXISTS_CAPTION");
            this.textBox_Message.Text = textMgr.GetText("TXT_DLG_NEWER_VERSION_EXISTS");
            this.checkBox_CheckNewerVersion.Text = textMgr.GetText("TXT_DLG_NEWER_VERSION_CB_CHECK");
            this.button_Download.Text = textMgr.GetText("TXT_DLG_NEWER_VERSION_BTN_DOWNLOAD");
            this.button_Info.Text = textMgr.GetText("TXT_DLG_NEWER_VERSION_BTN_INFO");
            this.button_Ok.Text = textMgr.GetText("TXT_BUTTON_OK");
        }

        private void NewerVersionDialog_Load(object sender, EventArgs e)
        {
            if(this.versionInfoData != null)
            {
                // A URL counts only if it is longer than one character after trimming; empty or
                // blank strings keep the button hidden.
                if (this.versionInfoData.DownloadUrl != null &&
                    this.versionInfoData.DownloadUrl.Trim().Length > 1)
                {
                    this.button_Download.Visible = true;
                }
                if (this.versionInfoData.InfoUrl != null &&
                    this.versionInfoData.InfoUrl.Trim().Length > 1)
                {
                    this.button_Info.Visible = true;
                }
            }
            this.checkBox_CheckNewerVersion.Checked = CheckForNewerVersion;
        }

        /// <summary>
        /// Repeats the test from Load before opening the URL.
        /// </summary>
        private void button_Info_Click(object sender, EventArgs e)
        {
            if (versionInfoData != null && versionInfoData.InfoUrl != null &&
                versionInfoData.InfoUrl.Trim().Length > 1)
            {
                OpenWebpage(versionInfoData.InfoUrl.Trim());
            }
        }

        private void button_Download_Click(object sender, EventArgs e)
        {
            if (versionInfoData != null && versionInfoData.DownloadUrl != null &&
                versionInfoData.DownloadUrl.Trim().Length > 1)
            {
                OpenWebpage(versionInfoData.DownloadUrl.Trim());
            }
        }

        /// <summary>
        /// UseShellExecute hands the URL to the system's default handler, such as a browser;
        /// Dispose frees only the Process object and does not close the program it started.
        /// </summary>
        private void OpenWebpage(string url)
        {
            System.Diagnostics.Process myProcess = new System.Diagnostics.Process();

            myProcess.StartInfo.FileName = url;
            myProcess.StartInfo.CreateNoWindow = false;
            myProcess.StartInfo.UseShellExecute = true;

            myProcess.Start();
            myProcess.Dispose();
        }

        private void button_Ok_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.CheckForNewerVersion = this.checkBox_CheckNewerVersion.Checked;
        }

    }
}
