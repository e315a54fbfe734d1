namespace EvteRo.GUI.FlashCardLearn
{
    partial class GameOverDlg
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GameOverDlg));
            this.button_Yes = new System.Windows.Forms.Button();
            this.button_No = new System.Windows.Forms.Button();
            this.textBox_MessageGameOver = new System.Windows.Forms.TextBox();
            this.pictureBox_Logo = new System.Windows.Forms.PictureBox();
            this.textBox_Header = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Logo)).BeginInit();
            this.SuspendLayout();
            // 
            // button_Yes
            // 
            this.button_Yes.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.button_Yes.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.button_Yes.Location = new System.Drawing.Point(302, 195);
            this.button_Yes.Name = "button_Yes";
            this.button_Yes.Size = new System.Drawing.Size(75, 23);
            this.button_Yes.TabIndex = 0;
            this.button_Yes.Text = "---Yes";
            this.button_Yes.UseVisualStyleBackColor = true;
            // 
            // button_No
            // 
            this.button_No.DialogResult = System.Windows.Forms.DialogResult.No;
            this.button_No.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.button_No.Location = new System.Drawing.Point(221, 195);
            this.button_No.Name = "button_No";
            this.button_No.Size = new System.Drawing.Size(75, 23);
            this.button_No.TabIndex = 1;
            this.button_No.Text = "--No";
            this.button_No.UseVisualStyleBackColor = true;
            // 
            // textBox_MessageGameOver
            // 
            this.textBox_MessageGameOver.BackColor = System.Drawing.SystemColors.Window;
            this.textBox_MessageGameOver.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox_MessageGameOver.Location = new System.Drawing.Point(27, 113);
            this.textBox_MessageGameOver.Multiline = true;
            this.textBox_MessageGameOver.Name = "textBox_MessageGameOver";
            this.textBox_MessageGameOver.ReadOnly = true;
            this.textBox_MessageGameOver.Size = new System.Drawing.Size(331, 59);
            this.textBox_MessageGameOver.TabIndex = 2;
            this.textBox_MessageGameOver.TabStop = false;
            this.textBox_MessageGameOver.Text = "---MessageGameOver";
            this.textBox_MessageGameOver.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // pictureBox_Logo
            // 
            this.pictureBox_Logo.BackgroundImage = global::EvteRo.Properties.Resources.C_tm_Dic_100C_70M_40K;
            this.pictureBox_Logo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBox_Logo.Location = new System.Drawing.Point(27, 24);
            this.pictureBox_Logo.Name = "pictureBox_Logo";
            this.pictureBox_Logo.Size = new System.Drawing.Size(331, 54);
            this.pictureBox_Logo.TabIndex = 4;
            this.pictureBox_Logo.TabStop = false;
            // 
            // textBox_Header
            // 
            this.textBox_Header.BackColor = System.Drawing.SystemColors.Window;
            this.textBox_Header.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox_Header.Location = new System.Drawing.Point(27, 87);
            this.textBox_Header.Multiline = true;
            this.textBox_Header.Name = "textBox_Header";
            this.textBox_Header.ReadOnly = true;
            this.textBox_Header.Size = new System.Drawing.Size(331, 20);
            this.textBox_Header.TabIndex = 5;
            this.textBox_Header.TabStop = false;
            this.textBox_Header.Text = "---MessageGameOverHeader";
            this.textBox_Header.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBox_Header.WordWrap = false;
            // 
            // GameOverDlg
            // 
            this.AcceptButton = this.button_Yes;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.CancelButton = this.button_No;
            this.ClientSize = new System.Drawing.Size(391, 232);
            this.Controls.Add(this.textBox_Header);
            this.Controls.Add(this.pictureBox_Logo);
            this.Controls.Add(this.textBox_MessageGameOver);
            this.Controls.Add(this.button_No);
            this.Controls.Add(this.button_Yes);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximumSize = new System.Drawing.Size(397, 264);
            this.MinimumSize = new System.Drawing.Size(397, 264);
            this.Name = "GameOverDlg";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "---Game Over";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Logo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button button_Yes;
        private System.Windows.Forms.Button button_No;
        private System.Windows.Forms.TextBox textBox_MessageGameOver;
        private System.Windows.Forms.PictureBox pictureBox_Logo;
        private System.Windows.Forms.TextBox textBox_Header;
    }
}
