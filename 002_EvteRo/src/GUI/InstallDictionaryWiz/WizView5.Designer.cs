using EvteRo.Util;

namespace EvteRo.GUI.InstallDictionaryWiz
{
    partial class WizView5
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WizView5));
			this.button_Cancel = new System.Windows.Forms.Button();
			this.button_Next = new System.Windows.Forms.Button();
			this.button_Prev = new System.Windows.Forms.Button();
			this.label_Voucher = new System.Windows.Forms.Label();
			this.label_Email = new System.Windows.Forms.Label();
			this.label_Country = new System.Windows.Forms.Label();
			this.label_Name = new System.Windows.Forms.Label();
			this.label_Adress = new System.Windows.Forms.Label();
			this.label_Zip = new System.Windows.Forms.Label();
			this.label_City = new System.Windows.Forms.Label();
			this.label_Phone = new System.Windows.Forms.Label();
			this.label_dm_voucher = new System.Windows.Forms.Label();
			this.label_dm_email = new System.Windows.Forms.Label();
			this.label_dm_country = new System.Windows.Forms.Label();
			this.label_dm_name = new System.Windows.Forms.Label();
			this.label_dm_adress = new System.Windows.Forms.Label();
			this.label_dm_zip = new System.Windows.Forms.Label();
			this.label_dm_city = new System.Windows.Forms.Label();
			this.label_dm_phone = new System.Windows.Forms.Label();
			this.label_Company = new System.Windows.Forms.Label();
			this.label_dm_company = new System.Windows.Forms.Label();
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
			this.button_Cancel.FlatStyle = global::System.Windows.Forms.FlatStyle.System;
			this.button_Cancel.Location = new global::System.Drawing.Point(442, 333);
			this.button_Cancel.Name = "button_Cancel";
			this.button_Cancel.Size = new global::System.Drawing.Size(90, 23);
			this.button_Cancel.TabIndex = 3;
			this.button_Cancel.Text = "---Cancel";
			this.button_Cancel.UseVisualStyleBackColor = true;
			this.button_Cancel.Click += new global::System.EventHandler(this.button_Cancel_Click);
			// 
			// button_Next
			// 
			this.button_Next.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.button_Next.FlatStyle = global::System.Windows.Forms.FlatStyle.System;
			this.button_Next.Location = new global::System.Drawing.Point(346, 333);
			this.button_Next.Name = "button_Next";
			this.button_Next.Size = new global::System.Drawing.Size(90, 23);
			this.button_Next.TabIndex = 2;
			this.button_Next.Text = "---Next >>";
			this.button_Next.UseVisualStyleBackColor = true;
			this.button_Next.Click += new global::System.EventHandler(this.button_Next_Click);
			// 
			// button_Prev
			// 
			this.button_Prev.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.button_Prev.FlatStyle = global::System.Windows.Forms.FlatStyle.System;
			this.button_Prev.Location = new global::System.Drawing.Point(250, 333);
			this.button_Prev.Name = "button_Prev";
			this.button_Prev.Size = new global::System.Drawing.Size(90, 23);
			this.button_Prev.TabIndex = 1;
			this.button_Prev.Text = "---<< Prev";
			this.button_Prev.UseVisualStyleBackColor = true;
			this.button_Prev.Click += new global::System.EventHandler(this.button_Prev_Click);
			// 
			// label_Voucher
			// 
			this.label_Voucher.AutoSize = true;
			this.label_Voucher.Location = new global::System.Drawing.Point(26, 84);
			this.label_Voucher.Name = "label_Voucher";
			this.label_Voucher.Size = new global::System.Drawing.Size(59, 13);
			this.label_Voucher.TabIndex = 3;
			this.label_Voucher.Text = "---Voucher:";
			// 
			// label_Email
			// 
			this.label_Email.AutoSize = true;
			this.label_Email.Location = new global::System.Drawing.Point(26, 108);
			this.label_Email.Name = "label_Email";
			this.label_Email.Size = new global::System.Drawing.Size(44, 13);
			this.label_Email.TabIndex = 4;
			this.label_Email.Text = "---Email:";
			// 
			// label_Country
			// 
			this.label_Country.AutoSize = true;
			this.label_Country.Location = new global::System.Drawing.Point(26, 132);
			this.label_Country.Name = "label_Country";
			this.label_Country.Size = new global::System.Drawing.Size(55, 13);
			this.label_Country.TabIndex = 5;
			this.label_Country.Text = "---Country:";
			// 
			// label_Name
			// 
			this.label_Name.AutoSize = true;
			this.label_Name.Location = new global::System.Drawing.Point(26, 156);
			this.label_Name.Name = "label_Name";
			this.label_Name.Size = new global::System.Drawing.Size(44, 13);
			this.label_Name.TabIndex = 6;
			this.label_Name.Text = "---Name";
			// 
			// label_Adress
			// 
			this.label_Adress.AutoSize = true;
			this.label_Adress.Location = new global::System.Drawing.Point(26, 204);
			this.label_Adress.Name = "label_Adress";
			this.label_Adress.Size = new global::System.Drawing.Size(48, 13);
			this.label_Adress.TabIndex = 7;
			this.label_Adress.Text = "---Adress";
			// 
			// label_Zip
			// 
			this.label_Zip.AutoSize = true;
			this.label_Zip.Location = new global::System.Drawing.Point(26, 228);
			this.label_Zip.Name = "label_Zip";
			this.label_Zip.Size = new global::System.Drawing.Size(31, 13);
			this.label_Zip.TabIndex = 8;
			this.label_Zip.Text = "---Zip";
			// 
			// label_City
			// 
			this.label_City.AutoSize = true;
			this.label_City.Location = new global::System.Drawing.Point(26, 252);
			this.label_City.Name = "label_City";
			this.label_City.Size = new global::System.Drawing.Size(33, 13);
			this.label_City.TabIndex = 9;
			this.label_City.Text = "---City";
			// 
			// label_Phone
			// 
			this.label_Phone.AutoSize = true;
			this.label_Phone.Location = new global::System.Drawing.Point(26, 276);
			this.label_Phone.Name = "label_Phone";
			this.label_Phone.Size = new global::System.Drawing.Size(47, 13);
			this.label_Phone.TabIndex = 10;
			this.label_Phone.Text = "---Phone";
			// 
			// label_dm_voucher
			// 
			this.label_dm_voucher.AutoSize = true;
			this.label_dm_voucher.Location = new global::System.Drawing.Point(129, 84);
			this.label_dm_voucher.Name = "label_dm_voucher";
			this.label_dm_voucher.Size = new global::System.Drawing.Size(16, 13);
			this.label_dm_voucher.TabIndex = 11;
			this.label_dm_voucher.Text = "---";
			// 
			// label_dm_email
			// 
			this.label_dm_email.AutoSize = true;
			this.label_dm_email.Location = new global::System.Drawing.Point(129, 108);
			this.label_dm_email.Name = "label_dm_email";
			this.label_dm_email.Size = new global::System.Drawing.Size(16, 13);
			this.label_dm_email.TabIndex = 12;
			this.label_dm_email.Text = "---";
			// 
			// label_dm_country
			// 
			this.label_dm_country.AutoSize = true;
			this.label_dm_country.Location = new global::System.Drawing.Point(129, 132);
			this.label_dm_country.Name = "label_dm_country";
			this.label_dm_country.Size = new global::System.Drawing.Size(16, 13);
			this.label_dm_country.TabIndex = 13;
			this.label_dm_country.Text = "---";
			// 
			// label_dm_name
			// 
			this.label_dm_name.AutoSize = true;
			this.label_dm_name.Location = new global::System.Drawing.Point(129, 156);
			this.label_dm_name.Name = "label_dm_name";
			this.label_dm_name.Size = new global::System.Drawing.Size(16, 13);
			this.label_dm_name.TabIndex = 14;
			this.label_dm_name.Text = "---";
			// 
			// label_dm_adress
			// 
			this.label_dm_adress.AutoSize = true;
			this.label_dm_adress.Location = new global::System.Drawing.Point(129, 204);
			this.label_dm_adress.Name = "label_dm_adress";
			this.label_dm_adress.Size = new global::System.Drawing.Size(16, 13);
			this.label_dm_adress.TabIndex = 15;
			this.label_dm_adress.Text = "---";
			// 
			// label_dm_zip
			// 
			this.label_dm_zip.AutoSize = true;
			this.label_dm_zip.Location = new global::System.Drawing.Point(129, 228);
			this.label_dm_zip.Name = "label_dm_zip";
			this.label_dm_zip.Size = new global::System.Drawing.Size(16, 13);
			this.label_dm_zip.TabIndex = 16;
			this.label_dm_zip.Text = "---";
			// 
			// label_dm_city
			// 
			this.label_dm_city.AutoSize = true;
			this.label_dm_city.Location = new global::System.Drawing.Point(129, 252);
			this.label_dm_city.Name = "label_dm_city";
			this.label_dm_city.Size = new global::System.Drawing.Size(16, 13);
			this.label_dm_city.TabIndex = 17;
			this.label_dm_city.Text = "---";
			// 
			// label_dm_phone
			// 
			this.label_dm_phone.AutoSize = true;
			this.label_dm_phone.Location = new global::System.Drawing.Point(129, 276);
			this.label_dm_phone.Name = "label_dm_phone";
			this.label_dm_phone.Size = new global::System.Drawing.Size(16, 13);
			this.label_dm_phone.TabIndex = 18;
			this.label_dm_phone.Text = "---";
			// 
			// label_Company
			// 
			this.label_Company.AutoSize = true;
			this.label_Company.Location = new global::System.Drawing.Point(26, 180);
			this.label_Company.Name = "label_Company";
			this.label_Company.Size = new global::System.Drawing.Size(60, 13);
			this.label_Company.TabIndex = 19;
			this.label_Company.Text = "---Company";
			// 
			// label_dm_company
			// 
			this.label_dm_company.AutoSize = true;
			this.label_dm_company.Location = new global::System.Drawing.Point(129, 180);
			this.label_dm_company.Name = "label_dm_company";
			this.label_dm_company.Size = new global::System.Drawing.Size(16, 13);
			this.label_dm_company.TabIndex = 20;
			this.label_dm_company.Text = "---";
			// 
			// pictureBox_Banner
			// 
			this.pictureBox_Banner.Image = global::EvteRo.Properties.Resources.cdic_banner;
			this.pictureBox_Banner.Location = new global::System.Drawing.Point(0, 0);
			this.pictureBox_Banner.Name = "pictureBox_Banner";
			this.pictureBox_Banner.Size = new global::System.Drawing.Size(500, 50);
			this.pictureBox_Banner.TabIndex = 21;
			this.pictureBox_Banner.TabStop = false;
			// 
			// pictureBox_Line
			// 
			this.pictureBox_Line.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.pictureBox_Line.BackgroundImage = global::EvteRo.Properties.Resources.blue_line;
			this.pictureBox_Line.Location = new global::System.Drawing.Point(0, 50);
			this.pictureBox_Line.Name = "pictureBox_Line";
			this.pictureBox_Line.Size = new global::System.Drawing.Size(545, 2);
			this.pictureBox_Line.TabIndex = 22;
			this.pictureBox_Line.TabStop = false;
			// 
			// pictureBox_Line2
			// 
			this.pictureBox_Line2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.pictureBox_Line2.BackgroundImage = global::EvteRo.Properties.Resources.blue_line;
			this.pictureBox_Line2.Location = new global::System.Drawing.Point(0, 320);
			this.pictureBox_Line2.Name = "pictureBox_Line2";
			this.pictureBox_Line2.Size = new global::System.Drawing.Size(545, 2);
			this.pictureBox_Line2.TabIndex = 23;
			this.pictureBox_Line2.TabStop = false;
			// 
			// WizView5
			// 
			this.AutoScaleDimensions = new global::System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = global::System.Drawing.SystemColors.Window;
			this.ClientSize = new global::System.Drawing.Size(544, 368);
			this.Controls.Add(this.pictureBox_Line2);
			this.Controls.Add(this.pictureBox_Line);
			this.Controls.Add(this.pictureBox_Banner);
			this.Controls.Add(this.label_dm_company);
			this.Controls.Add(this.label_Company);
			this.Controls.Add(this.label_dm_phone);
			this.Controls.Add(this.label_dm_city);
			this.Controls.Add(this.label_dm_zip);
			this.Controls.Add(this.label_dm_adress);
			this.Controls.Add(this.label_dm_name);
			this.Controls.Add(this.label_dm_country);
			this.Controls.Add(this.label_dm_email);
			this.Controls.Add(this.label_dm_voucher);
			this.Controls.Add(this.label_Phone);
			this.Controls.Add(this.label_City);
			this.Controls.Add(this.label_Zip);
			this.Controls.Add(this.label_Adress);
			this.Controls.Add(this.label_Name);
			this.Controls.Add(this.label_Country);
			this.Controls.Add(this.label_Email);
			this.Controls.Add(this.label_Voucher);
			this.Controls.Add(this.button_Prev);
			this.Controls.Add(this.button_Next);
			this.Controls.Add(this.button_Cancel);
			this.FormBorderStyle = global::System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((global::System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MaximumSize = new global::System.Drawing.Size(550, 400);
			this.MinimizeBox = false;
			this.MinimumSize = new global::System.Drawing.Size(550, 400);
			this.Name = "WizView5";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = global::System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = global::System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "WizView5";
			this.Load += new global::System.EventHandler(this.WizView5_Load);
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
        private System.Windows.Forms.Label label_Voucher;
        private System.Windows.Forms.Label label_Email;
        private System.Windows.Forms.Label label_Country;
        private System.Windows.Forms.Label label_Name;
        private System.Windows.Forms.Label label_Adress;
        private System.Windows.Forms.Label label_Zip;
        private System.Windows.Forms.Label label_City;
        private System.Windows.Forms.Label label_Phone;
        private System.Windows.Forms.Label label_dm_voucher;
        private System.Windows.Forms.Label label_dm_email;
        private System.Windows.Forms.Label label_dm_country;
        private System.Windows.Forms.Label label_dm_name;
        private System.Windows.Forms.Label label_dm_adress;
        private System.Windows.Forms.Label label_dm_zip;
        private System.Windows.Forms.Label label_dm_city;
        private System.Windows.Forms.Label label_dm_phone;
        private System.Windows.Forms.Label label_Company;
        private System.Windows.Forms.Label label_dm_company;
        private System.Windows.Forms.PictureBox pictureBox_Banner;
        private System.Windows.Forms.PictureBox pictureBox_Line;
        private System.Windows.Forms.PictureBox pictureBox_Line2;
   }
}
