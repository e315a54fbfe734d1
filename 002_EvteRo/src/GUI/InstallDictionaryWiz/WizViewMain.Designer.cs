namespace EvteRo.GUI.InstallDictionaryWiz
{
    partial class WizViewMain
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WizViewMain));
            this.button_Done = new System.Windows.Forms.Button();
            this.button_InstallWithVoucher = new System.Windows.Forms.Button();
            this.button_BuyNew = new System.Windows.Forms.Button();
            this.button_LicenseManager = new System.Windows.Forms.Button();
            this.pictureBox_Banner = new System.Windows.Forms.PictureBox();
            this.pictureBox_Line = new System.Windows.Forms.PictureBox();
            this.pictureBox_Line2 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Banner)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Line)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Line2)).BeginInit();
            this.SuspendLayout();
            // 
            // button_Done
            // 
            this.button_Done.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_Done.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.button_Done.Location = new System.Drawing.Point(442, 333);
            this.button_Done.Name = "button_Done";
            this.button_Done.Size = new System.Drawing.Size(90, 23);
            this.button_Done.TabIndex = 0;
            this.button_Done.Text = "---Done";
            this.button_Done.UseVisualStyleBackColor = true;
            this.button_Done.Click += new System.EventHandler(this.button_Done_Click);
            // 
            // button_InstallWithVoucher
            // 
            this.button_InstallWithVoucher.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.button_InstallWithVoucher.Location = new System.Drawing.Point(66, 116);
            this.button_InstallWithVoucher.Name = "button_InstallWithVoucher";
            this.button_InstallWithVoucher.Size = new System.Drawing.Size(418, 60);
            this.button_InstallWithVoucher.TabIndex = 1;
            this.button_InstallWithVoucher.Text = "---InstallWithVoucher";
            this.button_InstallWithVoucher.UseVisualStyleBackColor = true;
            this.button_InstallWithVoucher.Click += new System.EventHandler(this.button_InstallWithVoucher_Click);
            // 
            // button_BuyNew
            // 
            this.button_BuyNew.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.button_BuyNew.Location = new System.Drawing.Point(66, 192);
            this.button_BuyNew.Name = "button_BuyNew";
            this.button_BuyNew.Size = new System.Drawing.Size(418, 60);
            this.button_BuyNew.TabIndex = 4;
            this.button_BuyNew.Text = "---BuyNew";
            this.button_BuyNew.UseVisualStyleBackColor = true;
            this.button_BuyNew.Click += new System.EventHandler(this.button_BuyNew_Click);
            // 
            // button_LicenseManager
            // 
            this.button_LicenseManager.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.button_LicenseManager.Location = new System.Drawing.Point(12, 331);
            this.button_LicenseManager.Name = "button_LicenseManager";
            this.button_LicenseManager.Size = new System.Drawing.Size(149, 23);
            this.button_LicenseManager.TabIndex = 5;
            this.button_LicenseManager.Text = "---License manager";
            this.button_LicenseManager.UseVisualStyleBackColor = true;
            this.button_LicenseManager.Click += new System.EventHandler(this.button_LicenseManager_Click);
            // 
            // pictureBox_Banner
            // 
            this.pictureBox_Banner.Image = global::EvteRo.Properties.Resources.cdic_banner;
            this.pictureBox_Banner.Location = new System.Drawing.Point(0, 0);
            this.pictureBox_Banner.Name = "pictureBox_Banner";
            this.pictureBox_Banner.Size = new System.Drawing.Size(500, 50);
            this.pictureBox_Banner.TabIndex = 6;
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
            this.pictureBox_Line.TabIndex = 7;
            this.pictureBox_Line.TabStop = false;
            // 
            // pictureBox_Line2
            // 
            this.pictureBox_Line2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox_Line2.BackgroundImage = global::EvteRo.Properties.Resources.blue_line;
            this.pictureBox_Line2.Location = new System.Drawing.Point(0, 320);
            this.pictureBox_Line2.Name = "pictureBox_Line2";
            this.pictureBox_Line2.Size = new System.Drawing.Size(545, 2);
            this.pictureBox_Line2.TabIndex = 8;
            this.pictureBox_Line2.TabStop = false;
            // 
            // WizViewMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.CancelButton = this.button_Done;
            this.ClientSize = new System.Drawing.Size(544, 368);
            this.Controls.Add(this.pictureBox_Line2);
            this.Controls.Add(this.pictureBox_Line);
            this.Controls.Add(this.pictureBox_Banner);
            this.Controls.Add(this.button_LicenseManager);
            this.Controls.Add(this.button_BuyNew);
            this.Controls.Add(this.button_InstallWithVoucher);
            this.Controls.Add(this.button_Done);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(550, 400);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(550, 400);
            this.Name = "WizViewMain";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "WizViewMain";
            this.Load += new System.EventHandler(this.WizViewMain_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Banner)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Line)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Line2)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button button_Done;
        private System.Windows.Forms.Button button_InstallWithVoucher;
        private System.Windows.Forms.Button button_BuyNew;
        private System.Windows.Forms.Button button_LicenseManager;
        private System.Windows.Forms.PictureBox pictureBox_Banner;
        private System.Windows.Forms.PictureBox pictureBox_Line;
        private System.Windows.Forms.PictureBox pictureBox_Line2;
    }
}
