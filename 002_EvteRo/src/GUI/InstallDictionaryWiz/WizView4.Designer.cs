namespace EvteRo.GUI.InstallDictionaryWiz
{
    partial class WizView4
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WizView4));
            this.label_Info = new System.Windows.Forms.Label();
            this.textBox_Name = new System.Windows.Forms.TextBox();
            this.textBox_Company = new System.Windows.Forms.TextBox();
            this.textBox_Adress = new System.Windows.Forms.TextBox();
            this.textBox_Zip = new System.Windows.Forms.TextBox();
            this.textBox_City = new System.Windows.Forms.TextBox();
            this.textBox_Phone = new System.Windows.Forms.TextBox();
            this.label_Name = new System.Windows.Forms.Label();
            this.label_Company = new System.Windows.Forms.Label();
            this.label_Adress = new System.Windows.Forms.Label();
            this.label_Zip = new System.Windows.Forms.Label();
            this.label_City = new System.Windows.Forms.Label();
            this.label_Phone = new System.Windows.Forms.Label();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.button_Next = new System.Windows.Forms.Button();
            this.button_Prev = new System.Windows.Forms.Button();
            this.pictureBox_Banner = new System.Windows.Forms.PictureBox();
            this.pictureBox_Line = new System.Windows.Forms.PictureBox();
            this.pictureBox_Line2 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Banner)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Line)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Line2)).BeginInit();
            this.SuspendLayout();
            // 
            // label_Info
            // 
            this.label_Info.AutoSize = true;
            this.label_Info.Location = new System.Drawing.Point(38, 74);
            this.label_Info.Name = "label_Info";
            this.label_Info.Size = new System.Drawing.Size(55, 13);
            this.label_Info.TabIndex = 0;
            this.label_Info.Text = "---InfoText";
            // 
            // textBox_Name
            // 
            this.textBox_Name.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_Name.Location = new System.Drawing.Point(191, 107);
            this.textBox_Name.Name = "textBox_Name";
            this.textBox_Name.Size = new System.Drawing.Size(317, 20);
            this.textBox_Name.TabIndex = 1;
            // 
            // textBox_Company
            // 
            this.textBox_Company.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_Company.Location = new System.Drawing.Point(191, 135);
            this.textBox_Company.Name = "textBox_Company";
            this.textBox_Company.Size = new System.Drawing.Size(317, 20);
            this.textBox_Company.TabIndex = 2;
            // 
            // textBox_Adress
            // 
            this.textBox_Adress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_Adress.Location = new System.Drawing.Point(191, 163);
            this.textBox_Adress.Name = "textBox_Adress";
            this.textBox_Adress.Size = new System.Drawing.Size(317, 20);
            this.textBox_Adress.TabIndex = 3;
            // 
            // textBox_Zip
            // 
            this.textBox_Zip.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_Zip.Location = new System.Drawing.Point(191, 191);
            this.textBox_Zip.Name = "textBox_Zip";
            this.textBox_Zip.Size = new System.Drawing.Size(317, 20);
            this.textBox_Zip.TabIndex = 4;
            // 
            // textBox_City
            // 
            this.textBox_City.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_City.Location = new System.Drawing.Point(191, 219);
            this.textBox_City.Name = "textBox_City";
            this.textBox_City.Size = new System.Drawing.Size(317, 20);
            this.textBox_City.TabIndex = 5;
            // 
            // textBox_Phone
            // 
            this.textBox_Phone.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_Phone.Location = new System.Drawing.Point(191, 247);
            this.textBox_Phone.Name = "textBox_Phone";
            this.textBox_Phone.Size = new System.Drawing.Size(317, 20);
            this.textBox_Phone.TabIndex = 6;
            // 
            // label_Name
            // 
            this.label_Name.AutoSize = true;
            this.label_Name.Location = new System.Drawing.Point(38, 110);
            this.label_Name.Name = "label_Name";
            this.label_Name.Size = new System.Drawing.Size(60, 13);
            this.label_Name.TabIndex = 7;
            this.label_Name.Text = "---Name:";
            // 
            // label_Company
            // 
            this.label_Company.AutoSize = true;
            this.label_Company.Location = new System.Drawing.Point(38, 138);
            this.label_Company.Name = "label_Company";
            this.label_Company.Size = new System.Drawing.Size(60, 13);
            this.label_Company.TabIndex = 8;
            this.label_Company.Text = "---Company:";
            // 
            // label_Adress
            // 
            this.label_Adress.AutoSize = true;
            this.label_Adress.Location = new System.Drawing.Point(38, 166);
            this.label_Adress.Name = "label_Adress";
            this.label_Adress.Size = new System.Drawing.Size(60, 13);
            this.label_Adress.TabIndex = 9;
            this.label_Adress.Text = "---Address:";
            // 
            // label_Zip
            // 
            this.label_Zip.AutoSize = true;
            this.label_Zip.Location = new System.Drawing.Point(38, 194);
            this.label_Zip.Name = "label_Zip";
            this.label_Zip.Size = new System.Drawing.Size(60, 13);
            this.label_Zip.TabIndex = 10;
            this.label_Zip.Text = "---Zip:";
            // 
            // label_City
            // 
            this.label_City.AutoSize = true;
            this.label_City.Location = new System.Drawing.Point(38, 222);
            this.label_City.Name = "label_City";
            this.label_City.Size = new System.Drawing.Size(60, 13);
            this.label_City.TabIndex = 11;
            this.label_City.Text = "---City:";
            // 
            // label_Phone
            // 
            this.label_Phone.AutoSize = true;
            this.label_Phone.Location = new System.Drawing.Point(38, 250);
            this.label_Phone.Name = "label_Phone";
            this.label_Phone.Size = new System.Drawing.Size(60, 13);
            this.label_Phone.TabIndex = 12;
            this.label_Phone.Text = "---Phone:";
            // 
            // button_Cancel
            // 
            this.button_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_Cancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.button_Cancel.Location = new System.Drawing.Point(442, 333);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(90, 23);
            this.button_Cancel.TabIndex = 13;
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
            this.button_Next.TabIndex = 14;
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
            this.button_Prev.TabIndex = 15;
            this.button_Prev.Text = "---<< Prev";
            this.button_Prev.UseVisualStyleBackColor = true;
            this.button_Prev.Click += new System.EventHandler(this.button_Prev_Click);
            // 
            // pictureBox_Banner
            // 
            this.pictureBox_Banner.Image = global::EvteRo.Properties.Resources.cdic_banner;
            this.pictureBox_Banner.Location = new System.Drawing.Point(0, 0);
            this.pictureBox_Banner.Name = "pictureBox_Banner";
            this.pictureBox_Banner.Size = new System.Drawing.Size(500, 50);
            this.pictureBox_Banner.TabIndex = 16;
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
            this.pictureBox_Line.TabIndex = 17;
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
            this.pictureBox_Line2.TabIndex = 18;
            this.pictureBox_Line2.TabStop = false;
            // 
            // WizView4
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(544, 368);
            this.Controls.Add(this.pictureBox_Line2);
            this.Controls.Add(this.pictureBox_Line);
            this.Controls.Add(this.pictureBox_Banner);
            this.Controls.Add(this.button_Prev);
            this.Controls.Add(this.button_Next);
            this.Controls.Add(this.button_Cancel);
            this.Controls.Add(this.label_Phone);
            this.Controls.Add(this.label_City);
            this.Controls.Add(this.label_Zip);
            this.Controls.Add(this.label_Adress);
            this.Controls.Add(this.label_Company);
            this.Controls.Add(this.label_Name);
            this.Controls.Add(this.textBox_Phone);
            this.Controls.Add(this.textBox_City);
            this.Controls.Add(this.textBox_Zip);
            this.Controls.Add(this.textBox_Adress);
            this.Controls.Add(this.textBox_Company);
            this.Controls.Add(this.textBox_Name);
            this.Controls.Add(this.label_Info);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(550, 400);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(550, 400);
            this.Name = "WizView4";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "WizView4";
            this.Load += new System.EventHandler(this.WizView4_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Banner)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Line)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Line2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label_Info;
        private System.Windows.Forms.TextBox textBox_Name;
        private System.Windows.Forms.TextBox textBox_Company;
        private System.Windows.Forms.TextBox textBox_Adress;
        private System.Windows.Forms.TextBox textBox_Zip;
        private System.Windows.Forms.TextBox textBox_City;
        private System.Windows.Forms.TextBox textBox_Phone;
        private System.Windows.Forms.Label label_Name;
        private System.Windows.Forms.Label label_Company;
        private System.Windows.Forms.Label label_Adress;
        private System.Windows.Forms.Label label_Zip;
        private System.Windows.Forms.Label label_City;
        private System.Windows.Forms.Label label_Phone;
        private System.Windows.Forms.Button button_Cancel;
        private System.Windows.Forms.Button button_Next;
        private System.Windows.Forms.Button button_Prev;
        private System.Windows.Forms.PictureBox pictureBox_Banner;
        private System.Windows.Forms.PictureBox pictureBox_Line;
        private System.Windows.Forms.PictureBox pictureBox_Line2;
    }
}
