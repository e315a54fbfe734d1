namespace EvteRo.GUI
{
    partial class AddRuleDlg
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddRuleDlg));
            this.label_Find = new System.Windows.Forms.Label();
            this.textBox_Find = new System.Windows.Forms.TextBox();
            this.label_Replace = new System.Windows.Forms.Label();
            this.textBox_Replace = new System.Windows.Forms.TextBox();
            this.button_OK = new System.Windows.Forms.Button();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label_Find
            // 
            this.label_Find.AutoSize = true;
            this.label_Find.Location = new System.Drawing.Point(12, 12);
            this.label_Find.Name = "label_Find";
            this.label_Find.TabIndex = 0;
            this.label_Find.Text = "---Replace";
            // 
            // textBox_Find
            // 
            this.textBox_Find.Location = new System.Drawing.Point(12, 28);
            this.textBox_Find.Name = "textBox_Find";
            this.textBox_Find.Size = new System.Drawing.Size(280, 20);
            this.textBox_Find.TabIndex = 1;
            // 
            // label_Replace
            // 
            this.label_Replace.AutoSize = true;
            this.label_Replace.Location = new System.Drawing.Point(12, 58);
            this.label_Replace.Name = "label_Replace";
            this.label_Replace.TabIndex = 2;
            this.label_Replace.Text = "---With";
            // 
            // textBox_Replace
            // 
            this.textBox_Replace.Location = new System.Drawing.Point(12, 74);
            this.textBox_Replace.Name = "textBox_Replace";
            this.textBox_Replace.Size = new System.Drawing.Size(280, 20);
            this.textBox_Replace.TabIndex = 3;
            // 
            // button_OK
            // 
            this.button_OK.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.button_OK.Location = new System.Drawing.Point(136, 108);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new System.Drawing.Size(75, 23);
            this.button_OK.TabIndex = 4;
            this.button_OK.Text = "---OK";
            this.button_OK.UseVisualStyleBackColor = true;
            this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
            // 
            // button_Cancel
            // 
            this.button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_Cancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.button_Cancel.Location = new System.Drawing.Point(217, 108);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(75, 23);
            this.button_Cancel.TabIndex = 5;
            this.button_Cancel.Text = "---Cancel";
            this.button_Cancel.UseVisualStyleBackColor = true;
            // 
            // AddRuleDlg
            // 
            this.AcceptButton = this.button_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.CancelButton = this.button_Cancel;
            this.ClientSize = new System.Drawing.Size(304, 143);
            this.Controls.Add(this.label_Find);
            this.Controls.Add(this.textBox_Find);
            this.Controls.Add(this.label_Replace);
            this.Controls.Add(this.textBox_Replace);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.button_Cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddRuleDlg";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "---Scan rule";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label_Find;
        private System.Windows.Forms.TextBox textBox_Find;
        private System.Windows.Forms.Label label_Replace;
        private System.Windows.Forms.TextBox textBox_Replace;
        private System.Windows.Forms.Button button_OK;
        private System.Windows.Forms.Button button_Cancel;
    }
}
