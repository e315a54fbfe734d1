namespace EvteRo.GUI.InstallDictionaryWiz
{
    partial class WizInitDlg
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WizInitDlg));
            this.label_Info = new System.Windows.Forms.Label();
            this.pictureBox_Banner = new System.Windows.Forms.PictureBox();
            this.pictureBox_Line = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Banner)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Line)).BeginInit();
            this.SuspendLayout();
            // 
            // label_Info
            // 
            this.label_Info.AutoSize = true;
            this.label_Info.Location = new System.Drawing.Point(38, 74);
            this.label_Info.Name = "label_Info";
            this.label_Info.Size = new System.Drawing.Size(55, 13);
            this.label_Info.TabIndex = 0;
            this.label_Info.Text = "---Connecting";
            // 
            // pictureBox_Banner
            // 
            this.pictureBox_Banner.Image = global::EvteRo.Properties.Resources.cdic_banner;
            this.pictureBox_Banner.Location = new System.Drawing.Point(0, 0);
            this.pictureBox_Banner.Name = "pictureBox_Banner";
            this.pictureBox_Banner.Size = new System.Drawing.Size(500, 50);
            this.pictureBox_Banner.TabIndex = 1;
            this.pictureBox_Banner.TabStop = false;
            // 
            // pictureBox_Line
            // 
            this.pictureBox_Line.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox_Line.BackgroundImage = global::EvteRo.Properties.Resources.blue_line;
            this.pictureBox_Line.Location = new System.Drawing.Point(0, 50);
            this.pictureBox_Line.Name = "pictureBox_Line";
            this.pictureBox_Line.Size = new System.Drawing.Size(545, 2);
            this.pictureBox_Line.TabIndex = 2;
            this.pictureBox_Line.TabStop = false;
            // 
            // WizInitDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(544, 368);
            this.ControlBox = false;
            this.Controls.Add(this.pictureBox_Line);
            this.Controls.Add(this.pictureBox_Banner);
            this.Controls.Add(this.label_Info);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(550, 400);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(550, 400);
            this.Name = "WizInitDlg";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "WizInitDlg";
            this.Shown += new System.EventHandler(this.WizInitDlg_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Banner)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Line)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label_Info;
        private System.Windows.Forms.PictureBox pictureBox_Banner;
        private System.Windows.Forms.PictureBox pictureBox_Line;
    }
}
