namespace EvteRo.GUI
{
    partial class FlashCardLearnPracticeForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FlashCardLearnPracticeForm));
            this.panel_GameBack = new System.Windows.Forms.Panel();
            this.button_Done = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // panel_GameBack
            // 
            this.panel_GameBack.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_GameBack.Location = new System.Drawing.Point(3, 3);
            this.panel_GameBack.Name = "panel_GameBack";
            this.panel_GameBack.Size = new System.Drawing.Size(600, 550);
            this.panel_GameBack.TabIndex = 0;
            // 
            // button_Done
            // 
            this.button_Done.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Done.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button_Done.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.button_Done.Location = new System.Drawing.Point(528, 559);
            this.button_Done.Name = "button_Done";
            this.button_Done.Size = new System.Drawing.Size(75, 23);
            this.button_Done.TabIndex = 1;
            this.button_Done.Text = "---Done";
            this.button_Done.UseVisualStyleBackColor = true;
            // 
            // FlashCardLearnPracticeForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.CancelButton = this.button_Done;
            this.ClientSize = new System.Drawing.Size(606, 591);
            this.Controls.Add(this.panel_GameBack);
            this.Controls.Add(this.button_Done);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(614, 625);
            this.Name = "FlashCardLearnPracticeForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "---Practice";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel_GameBack;
        private System.Windows.Forms.Button button_Done;
    }
}
