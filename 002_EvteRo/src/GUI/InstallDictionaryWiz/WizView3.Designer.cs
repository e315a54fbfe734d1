namespace EvteRo.GUI.InstallDictionaryWiz
{
    partial class WizView3
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WizView3));
            this.button_Cancel = new System.Windows.Forms.Button();
            this.button_Next = new System.Windows.Forms.Button();
            this.button_Prev = new System.Windows.Forms.Button();
            this.label_Email1 = new System.Windows.Forms.Label();
            this.label_Email2 = new System.Windows.Forms.Label();
            this.label_Country = new System.Windows.Forms.Label();
            this.textBox_Voucher = new System.Windows.Forms.TextBox();
            this.textBox_Email1 = new System.Windows.Forms.TextBox();
            this.textBox_Email2 = new System.Windows.Forms.TextBox();
            this.textBox_Country = new System.Windows.Forms.TextBox();
            this.label_SerialNbr = new System.Windows.Forms.Label();
            this.label_RealSerialNumber = new System.Windows.Forms.Label();
            this.radioButton_VoucherNbr = new System.Windows.Forms.RadioButton();
            this.radioButton_LicenseKey = new System.Windows.Forms.RadioButton();
            this.textBox_LicenseStr = new System.Windows.Forms.TextBox();
            this.label_Info = new System.Windows.Forms.Label();
            this.label_Info_dictname = new System.Windows.Forms.Label();
            this.pictureBox_Banner = new System.Windows.Forms.PictureBox();
            this.pictureBox_Line = new System.Windows.Forms.PictureBox();
            this.pictureBox_Line2 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Banner)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Line)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Line2)).BeginInit();
            this.SuspendLayout();
            // 
            // button_Cancel
            // 
            this.button_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_Cancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.button_Cancel.Location = new System.Drawing.Point(442, 333);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(90, 23);
            this.button_Cancel.TabIndex = 7;
            this.button_Cancel.Text = "---Cancel";
            this.button_Cancel.UseVisualStyleBackColor = true;
            this.button_Cancel.Click += new System.EventHandler(this.button_Cancel_Click);
            // 
            // button_Next
            // 
            this.button_Next.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Next.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.button_Next.Location = new System.Drawing.Point(346, 333);
            this.button_Next.Name = "button_Next";
            this.button_Next.Size = new System.Drawing.Size(90, 23);
            this.button_Next.TabIndex = 6;
            this.button_Next.Text = "---Next >>";
            this.button_Next.UseVisualStyleBackColor = true;
            this.button_Next.Click += new System.EventHandler(this.button_Next_Click);
            // 
            // button_Prev
            // 
            this.button_Prev.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Prev.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.button_Prev.Location = new System.Drawing.Point(250, 333);
            this.button_Prev.Name = "button_Prev";
            this.button_Prev.Size = new System.Drawing.Size(90, 23);
            this.button_Prev.TabIndex = 5;
            this.button_Prev.Text = "---<< Prev";
            this.button_Prev.UseVisualStyleBackColor = true;
            this.button_Prev.Click += new System.EventHandler(this.button_Prev_Click);
            // 
            // label_Email1
            // 
            this.label_Email1.AutoSize = true;
            this.label_Email1.Location = new System.Drawing.Point(38, 202);
            this.label_Email1.Name = "label_Email1";
            this.label_Email1.Size = new System.Drawing.Size(44, 13);
            this.label_Email1.TabIndex = 4;
            this.label_Email1.Text = "---Email:";
            // 
            // label_Email2
            // 
            this.label_Email2.AutoSize = true;
            this.label_Email2.Location = new System.Drawing.Point(38, 230);
            this.label_Email2.Name = "label_Email2";
            this.label_Email2.Size = new System.Drawing.Size(81, 13);
            this.label_Email2.TabIndex = 5;
            this.label_Email2.Text = "---Repeat email:";
            // 
            // label_Country
            // 
            this.label_Country.AutoSize = true;
            this.label_Country.Location = new System.Drawing.Point(38, 258);
            this.label_Country.Name = "label_Country";
            this.label_Country.Size = new System.Drawing.Size(55, 13);
            this.label_Country.TabIndex = 6;
            this.label_Country.Text = "---Country:";
            // 
            // textBox_Voucher
            // 
            this.textBox_Voucher.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_Voucher.Location = new System.Drawing.Point(191, 143);
            this.textBox_Voucher.Name = "textBox_Voucher";
            this.textBox_Voucher.Size = new System.Drawing.Size(317, 20);
            this.textBox_Voucher.TabIndex = 1;
            // 
            // textBox_Email1
            // 
            this.textBox_Email1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_Email1.Location = new System.Drawing.Point(191, 199);
            this.textBox_Email1.Name = "textBox_Email1";
            this.textBox_Email1.Size = new System.Drawing.Size(317, 20);
            this.textBox_Email1.TabIndex = 2;
            // 
            // textBox_Email2
            // 
            this.textBox_Email2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_Email2.Location = new System.Drawing.Point(191, 227);
            this.textBox_Email2.Name = "textBox_Email2";
            this.textBox_Email2.Size = new System.Drawing.Size(317, 20);
            this.textBox_Email2.TabIndex = 3;
            // 
            // textBox_Country
            // 
            this.textBox_Country.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_Country.Location = new System.Drawing.Point(191, 255);
            this.textBox_Country.Name = "textBox_Country";
            this.textBox_Country.Size = new System.Drawing.Size(317, 20);
            this.textBox_Country.TabIndex = 4;
            // 
            // label_SerialNbr
            // 
            this.label_SerialNbr.AutoSize = true;
            this.label_SerialNbr.Location = new System.Drawing.Point(38, 119);
            this.label_SerialNbr.Name = "label_SerialNbr";
            this.label_SerialNbr.Size = new System.Drawing.Size(110, 13);
            this.label_SerialNbr.TabIndex = 11;
            this.label_SerialNbr.Text = "---QuanoRex serial number:";
            // 
            // label_RealSerialNumber
            // 
            this.label_RealSerialNumber.AutoSize = true;
            this.label_RealSerialNumber.Location = new System.Drawing.Point(188, 119);
            this.label_RealSerialNumber.Name = "label_RealSerialNumber";
            this.label_RealSerialNumber.Size = new System.Drawing.Size(59, 13);
            this.label_RealSerialNumber.TabIndex = 12;
            this.label_RealSerialNumber.Text = "---SerialNbr";
            // 
            // radioButton_VoucherNbr
            // 
            this.radioButton_VoucherNbr.AutoSize = true;
            this.radioButton_VoucherNbr.Checked = true;
            this.radioButton_VoucherNbr.Location = new System.Drawing.Point(41, 144);
            this.radioButton_VoucherNbr.Name = "radioButton_VoucherNbr";
            this.radioButton_VoucherNbr.Size = new System.Drawing.Size(115, 17);
            this.radioButton_VoucherNbr.TabIndex = 13;
            this.radioButton_VoucherNbr.TabStop = true;
            this.radioButton_VoucherNbr.Text = "---Voucher number:";
            this.radioButton_VoucherNbr.UseVisualStyleBackColor = true;
            this.radioButton_VoucherNbr.CheckedChanged += new System.EventHandler(this.radioButton_VoucherNbr_CheckedChanged);
            // 
            // radioButton_LicenseKey
            // 
            this.radioButton_LicenseKey.AutoSize = true;
            this.radioButton_LicenseKey.Location = new System.Drawing.Point(41, 172);
            this.radioButton_LicenseKey.Name = "radioButton_LicenseKey";
            this.radioButton_LicenseKey.Size = new System.Drawing.Size(94, 17);
            this.radioButton_LicenseKey.TabIndex = 15;
            this.radioButton_LicenseKey.Text = "---License key:";
            this.radioButton_LicenseKey.UseVisualStyleBackColor = true;
            this.radioButton_LicenseKey.CheckedChanged += new System.EventHandler(this.radioButton_LicenseKey_CheckedChanged);
            // 
            // textBox_LicenseStr
            // 
            this.textBox_LicenseStr.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_LicenseStr.Enabled = false;
            this.textBox_LicenseStr.Location = new System.Drawing.Point(191, 171);
            this.textBox_LicenseStr.Name = "textBox_LicenseStr";
            this.textBox_LicenseStr.Size = new System.Drawing.Size(317, 20);
            this.textBox_LicenseStr.TabIndex = 14;
            // 
            // label_Info
            // 
            this.label_Info.AutoSize = true;
            this.label_Info.Location = new System.Drawing.Point(38, 74);
            this.label_Info.Name = "label_Info";
            this.label_Info.Size = new System.Drawing.Size(55, 13);
            this.label_Info.TabIndex = 16;
            this.label_Info.Text = "---InfoText";
            // 
            // label_Info_dictname
            // 
            this.label_Info_dictname.AutoSize = true;
            this.label_Info_dictname.Location = new System.Drawing.Point(38, 92);
            this.label_Info_dictname.Name = "label_Info_dictname";
            this.label_Info_dictname.Size = new System.Drawing.Size(102, 13);
            this.label_Info_dictname.TabIndex = 17;
            this.label_Info_dictname.Text = "---InfoTextDictionary";
            // 
            // pictureBox_Banner
            // 
            this.pictureBox_Banner.Image = global::EvteRo.Properties.Resources.cdic_banner;
            this.pictureBox_Banner.Location = new System.Drawing.Point(0, 0);
            this.pictureBox_Banner.Name = "pictureBox_Banner";
            this.pictureBox_Banner.Size = new System.Drawing.Size(500, 50);
            this.pictureBox_Banner.TabIndex = 18;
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
            this.pictureBox_Line.TabIndex = 19;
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
            this.pictureBox_Line2.TabIndex = 20;
            this.pictureBox_Line2.TabStop = false;
            // 
            // WizView3
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(544, 368);
            this.Controls.Add(this.pictureBox_Line2);
            this.Controls.Add(this.pictureBox_Line);
            this.Controls.Add(this.pictureBox_Banner);
            this.Controls.Add(this.label_Info_dictname);
            this.Controls.Add(this.label_Info);
            this.Controls.Add(this.radioButton_LicenseKey);
            this.Controls.Add(this.textBox_LicenseStr);
            this.Controls.Add(this.radioButton_VoucherNbr);
            this.Controls.Add(this.label_RealSerialNumber);
            this.Controls.Add(this.label_SerialNbr);
            this.Controls.Add(this.textBox_Country);
            this.Controls.Add(this.textBox_Email2);
            this.Controls.Add(this.textBox_Email1);
            this.Controls.Add(this.textBox_Voucher);
            this.Controls.Add(this.label_Country);
            this.Controls.Add(this.label_Email2);
            this.Controls.Add(this.label_Email1);
            this.Controls.Add(this.button_Prev);
            this.Controls.Add(this.button_Next);
            this.Controls.Add(this.button_Cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(550, 400);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(550, 400);
            this.Name = "WizView3";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "WizView3";
            this.Load += new System.EventHandler(this.WizView3_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Banner)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Line)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Line2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button button_Cancel;
        private System.Windows.Forms.Button button_Next;
        private System.Windows.Forms.Button button_Prev;
        private System.Windows.Forms.Label label_Email1;
        private System.Windows.Forms.Label label_Email2;
        private System.Windows.Forms.Label label_Country;
        private System.Windows.Forms.TextBox textBox_Voucher;
        private System.Windows.Forms.TextBox textBox_Email1;
        private System.Windows.Forms.TextBox textBox_Email2;
        private System.Windows.Forms.TextBox textBox_Country;
        private System.Windows.Forms.Label label_SerialNbr;
        private System.Windows.Forms.Label label_RealSerialNumber;
        private System.Windows.Forms.RadioButton radioButton_VoucherNbr;
        private System.Windows.Forms.RadioButton radioButton_LicenseKey;
        private System.Windows.Forms.TextBox textBox_LicenseStr;
        private System.Windows.Forms.Label label_Info;
        private System.Windows.Forms.Label label_Info_dictname;
        private System.Windows.Forms.PictureBox pictureBox_Banner;
        private System.Windows.Forms.PictureBox pictureBox_Line;
        private System.Windows.Forms.PictureBox pictureBox_Line2;
    }
}
