namespace EvteRo.GUI
{
    partial class DictionaryManagementEnterLicensKeyDlg2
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DictionaryManagementEnterLicensKeyDlg2));
            this.label_License = new System.Windows.Forms.Label();
            this.comboBox_License = new System.Windows.Forms.ComboBox();
            this.label_UserName = new System.Windows.Forms.Label();
            this.textBox_UserName = new System.Windows.Forms.TextBox();
            this.label_LicenseKey = new System.Windows.Forms.Label();
            this.textBox_LicenseKey = new System.Windows.Forms.TextBox();
            this.button_OK = new System.Windows.Forms.Button();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label_License
            // 
            this.label_License.AutoSize = true;
            this.label_License.Location = new System.Drawing.Point(12, 12);
            this.label_License.Name = "label_License";
            this.label_License.TabIndex = 0;
            this.label_License.Text = "---License";
            // 
            // comboBox_License
            // 
            this.comboBox_License.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_License.FormattingEnabled = true;
            this.comboBox_License.Location = new System.Drawing.Point(12, 28);
            this.comboBox_License.Name = "comboBox_License";
            this.comboBox_License.Size = new System.Drawing.Size(330, 21);
            this.comboBox_License.TabIndex = 1;
            // 
            // label_UserName
            // 
            this.label_UserName.AutoSize = true;
            this.label_UserName.Location = new System.Drawing.Point(12, 60);
            this.label_UserName.Name = "label_UserName";
            this.label_UserName.TabIndex = 2;
            this.label_UserName.Text = "---User name";
            // 
            // textBox_UserName
            // 
            this.textBox_UserName.Location = new System.Drawing.Point(12, 76);
            this.textBox_UserName.Name = "textBox_UserName";
            this.textBox_UserName.Size = new System.Drawing.Size(330, 20);
            this.textBox_UserName.TabIndex = 3;
            // 
            // label_LicenseKey
            // 
            this.label_LicenseKey.AutoSize = true;
            this.label_LicenseKey.Location = new System.Drawing.Point(12, 106);
            this.label_LicenseKey.Name = "label_LicenseKey";
            this.label_LicenseKey.TabIndex = 4;
            this.label_LicenseKey.Text = "---License key";
            // 
            // textBox_LicenseKey
            // 
            this.textBox_LicenseKey.Location = new System.Drawing.Point(12, 122);
            this.textBox_LicenseKey.Name = "textBox_LicenseKey";
            this.textBox_LicenseKey.Size = new System.Drawing.Size(330, 20);
            this.textBox_LicenseKey.TabIndex = 5;
            // 
            // button_OK
            // 
            this.button_OK.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.button_OK.Location = new System.Drawing.Point(186, 156);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new System.Drawing.Size(75, 23);
            this.button_OK.TabIndex = 6;
            this.button_OK.Text = "---OK";
            this.button_OK.UseVisualStyleBackColor = true;
            this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
            // 
            // button_Cancel
            // 
            this.button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_Cancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.button_Cancel.Location = new System.Drawing.Point(267, 156);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(75, 23);
            this.button_Cancel.TabIndex = 7;
            this.button_Cancel.Text = "---Cancel";
            this.button_Cancel.UseVisualStyleBackColor = true;
            // 
            // DictionaryManagementEnterLicensKeyDlg2
            // 
            this.AcceptButton = this.button_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.CancelButton = this.button_Cancel;
            this.ClientSize = new System.Drawing.Size(354, 191);
            this.Controls.Add(this.label_License);
            this.Controls.Add(this.comboBox_License);
            this.Controls.Add(this.label_UserName);
            this.Controls.Add(this.textBox_UserName);
            this.Controls.Add(this.label_LicenseKey);
            this.Controls.Add(this.textBox_LicenseKey);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.button_Cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DictionaryManagementEnterLicensKeyDlg2";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "---Add license";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label_License;
        private System.Windows.Forms.ComboBox comboBox_License;
        private System.Windows.Forms.Label label_UserName;
        private System.Windows.Forms.TextBox textBox_UserName;
        private System.Windows.Forms.Label label_LicenseKey;
        private System.Windows.Forms.TextBox textBox_LicenseKey;
        private System.Windows.Forms.Button button_OK;
        private System.Windows.Forms.Button button_Cancel;
    }
}
