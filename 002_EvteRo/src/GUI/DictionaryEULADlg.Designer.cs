namespace EvteRo.GUI
{
    partial class DictionaryEULADlg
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
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DictionaryEULADlg));
            this.button_Decline = new System.Windows.Forms.Button();
            this.button_Accept = new System.Windows.Forms.Button();
            this.richTextBox_Text = new System.Windows.Forms.RichTextBox();
            this.label_Caption = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // button_Decline
            // 
            this.button_Decline.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Decline.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_Decline.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.button_Decline.Location = new System.Drawing.Point(430, 344);
            this.button_Decline.Name = "button_Decline";
            this.button_Decline.Size = new System.Drawing.Size(75, 23);
            this.button_Decline.TabIndex = 1;
            this.button_Decline.Text = "---Decline";
            this.button_Decline.UseVisualStyleBackColor = true;
            // 
            // button_Accept
            // 
            this.button_Accept.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Accept.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button_Accept.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.button_Accept.Location = new System.Drawing.Point(349, 344);
            this.button_Accept.Name = "button_Accept";
            this.button_Accept.Size = new System.Drawing.Size(75, 23);
            this.button_Accept.TabIndex = 0;
            this.button_Accept.Text = "---Accept";
            this.button_Accept.UseVisualStyleBackColor = true;
            // 
            // richTextBox_Text
            // 
            this.richTextBox_Text.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.richTextBox_Text.BackColor = System.Drawing.SystemColors.Window;
            this.richTextBox_Text.Location = new System.Drawing.Point(12, 36);
            this.richTextBox_Text.Name = "richTextBox_Text";
            this.richTextBox_Text.ReadOnly = true;
            this.richTextBox_Text.Size = new System.Drawing.Size(492, 293);
            this.richTextBox_Text.TabIndex = 2;
            this.richTextBox_Text.TabStop = false;
            this.richTextBox_Text.Text = EvteRo.Properties.Resources.NO_TEXT;
            // 
            // label_Caption
            // 
            this.label_Caption.AutoSize = true;
            this.label_Caption.Location = new System.Drawing.Point(12, 19);
            this.label_Caption.Name = "label_Caption";
            this.label_Caption.Size = new System.Drawing.Size(44, 13);
            this.label_Caption.TabIndex = 3;
            this.label_Caption.Text = "---EULA";
            // 
            // DictionaryEULADlg
            // 
            this.AcceptButton = this.button_Accept;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.CancelButton = this.button_Decline;
            this.ClientSize = new System.Drawing.Size(517, 379);
            this.Controls.Add(this.label_Caption);
            this.Controls.Add(this.richTextBox_Text);
            this.Controls.Add(this.button_Accept);
            this.Controls.Add(this.button_Decline);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "DictionaryEULADlg";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "---EULA";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button button_Decline;
        private System.Windows.Forms.Button button_Accept;
        private System.Windows.Forms.RichTextBox richTextBox_Text;
        private System.Windows.Forms.Label label_Caption;
    }
}
