namespace EvteRo.GUI.FlashCardLearn
{
    partial class MultipleTargetsUserControl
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
            this.components = new System.ComponentModel.Container();
            this.groupBox_Back = new System.Windows.Forms.GroupBox();
            this.panel_Targets = new System.Windows.Forms.Panel();
            this.flashCardDisplayControl_Source = new EvteRo.Components.FlashCardDisplayControl();
            this.timer_CorrectAnswer = new System.Windows.Forms.Timer(this.components);
            this.timer_IncorrectAnswer = new System.Windows.Forms.Timer(this.components);
            this.groupBox_Back.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox_Back
            // 
            this.groupBox_Back.Controls.Add(this.panel_Targets);
            this.groupBox_Back.Controls.Add(this.flashCardDisplayControl_Source);
            this.groupBox_Back.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox_Back.Location = new System.Drawing.Point(0, 0);
            this.groupBox_Back.Name = "groupBox_Back";
            this.groupBox_Back.Size = new System.Drawing.Size(600, 550);
            this.groupBox_Back.TabIndex = 0;
            this.groupBox_Back.TabStop = false;
            this.groupBox_Back.Text = "---Multiple targets";
            // 
            // panel_Targets
            // 
            this.panel_Targets.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.panel_Targets.AutoScroll = true;
            this.panel_Targets.Location = new System.Drawing.Point(307, 22);
            this.panel_Targets.Name = "panel_Targets";
            this.panel_Targets.Size = new System.Drawing.Size(271, 514);
            this.panel_Targets.TabIndex = 1;
            this.panel_Targets.SizeChanged += new System.EventHandler(this.panel_Targets_SizeChanged);
            // 
            // flashCardDisplayControl_Source
            // 
            this.flashCardDisplayControl_Source.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.flashCardDisplayControl_Source.Location = new System.Drawing.Point(26, 58);
            this.flashCardDisplayControl_Source.MaximumSize = new System.Drawing.Size(250, 150);
            this.flashCardDisplayControl_Source.MinimumSize = new System.Drawing.Size(200, 100);
            this.flashCardDisplayControl_Source.Name = "flashCardDisplayControl_Source";
            this.flashCardDisplayControl_Source.Size = new System.Drawing.Size(250, 150);
            this.flashCardDisplayControl_Source.TabIndex = 0;
            // 
            // timer_CorrectAnswer
            // 
            this.timer_CorrectAnswer.Interval = 500;
            this.timer_CorrectAnswer.Tick += new System.EventHandler(this.timer_CorrectAnswer_Tick);
            // 
            // timer_IncorrectAnswer
            // 
            this.timer_IncorrectAnswer.Interval = 500;
            this.timer_IncorrectAnswer.Tick += new System.EventHandler(this.timer_IncorrectAnswer_Tick);
            // 
            // MultipleTargetsUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.groupBox_Back);
            this.Name = "MultipleTargetsUserControl";
            this.Size = new System.Drawing.Size(600, 550);
            this.groupBox_Back.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox_Back;
        private EvteRo.Components.FlashCardDisplayControl flashCardDisplayControl_Source;
        private System.Windows.Forms.Panel panel_Targets;
        private System.Windows.Forms.Timer timer_CorrectAnswer;
        private System.Windows.Forms.Timer timer_IncorrectAnswer;
    }
}
