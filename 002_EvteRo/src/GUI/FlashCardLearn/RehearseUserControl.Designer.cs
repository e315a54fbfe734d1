namespace EvteRo.GUI.FlashCardLearn
{
    partial class RehearseUserControl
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.button_Next = new System.Windows.Forms.Button();
            this.groupBox_Back = new System.Windows.Forms.GroupBox();
            this.flashCardDisplayControl_Back = new EvteRo.Components.FlashCardDisplayControl();
            this.flashCardDisplayControl_Front = new EvteRo.Components.FlashCardDisplayControl();
            this.groupBox_Back.SuspendLayout();
            this.SuspendLayout();
            // 
            // button_Next
            // 
            this.button_Next.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.button_Next.BackColor = System.Drawing.SystemColors.Window;
            this.button_Next.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.button_Next.Location = new System.Drawing.Point(263, 439);
            this.button_Next.Name = "button_Next";
            this.button_Next.Size = new System.Drawing.Size(75, 23);
            this.button_Next.TabIndex = 0;
            this.button_Next.Text = "---Next";
            this.button_Next.UseVisualStyleBackColor = false;
            this.button_Next.Click += new System.EventHandler(this.button_Next_Click);
            // 
            // groupBox_Back
            // 
            this.groupBox_Back.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.groupBox_Back.Controls.Add(this.flashCardDisplayControl_Back);
            this.groupBox_Back.Controls.Add(this.flashCardDisplayControl_Front);
            this.groupBox_Back.Controls.Add(this.button_Next);
            this.groupBox_Back.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox_Back.Location = new System.Drawing.Point(0, 0);
            this.groupBox_Back.Name = "groupBox_Back";
            this.groupBox_Back.Size = new System.Drawing.Size(600, 550);
            this.groupBox_Back.TabIndex = 1;
            this.groupBox_Back.TabStop = false;
            this.groupBox_Back.Text = "---Rehearse";
            // 
            // flashCardDisplayControl_Back
            // 
            this.flashCardDisplayControl_Back.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.flashCardDisplayControl_Back.Location = new System.Drawing.Point(175, 243);
            this.flashCardDisplayControl_Back.MaximumSize = new System.Drawing.Size(250, 150);
            this.flashCardDisplayControl_Back.MinimumSize = new System.Drawing.Size(250, 150);
            this.flashCardDisplayControl_Back.Name = "flashCardDisplayControl_Back";
            this.flashCardDisplayControl_Back.Size = new System.Drawing.Size(250, 150);
            this.flashCardDisplayControl_Back.TabIndex = 2;
            // 
            // flashCardDisplayControl_Front
            // 
            this.flashCardDisplayControl_Front.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.flashCardDisplayControl_Front.Location = new System.Drawing.Point(175, 87);
            this.flashCardDisplayControl_Front.MaximumSize = new System.Drawing.Size(250, 150);
            this.flashCardDisplayControl_Front.MinimumSize = new System.Drawing.Size(250, 150);
            this.flashCardDisplayControl_Front.Name = "flashCardDisplayControl_Front";
            this.flashCardDisplayControl_Front.Size = new System.Drawing.Size(250, 150);
            this.flashCardDisplayControl_Front.TabIndex = 1;
            // 
            // RehearseUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.groupBox_Back);
            this.Name = "RehearseUserControl";
            this.Size = new System.Drawing.Size(600, 550);
            this.groupBox_Back.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button button_Next;
        private System.Windows.Forms.GroupBox groupBox_Back;
        private EvteRo.Components.FlashCardDisplayControl flashCardDisplayControl_Front;
        private EvteRo.Components.FlashCardDisplayControl flashCardDisplayControl_Back;
    }
}
