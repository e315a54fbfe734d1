namespace EvteRo.GUI.FlashCardLearn
{
    partial class MultiplePairsUserControl
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox groupBox_Back;
        private System.Windows.Forms.Panel panel_Fronts;
        private System.Windows.Forms.Panel panel_Back;
        private System.Windows.Forms.Timer timer_CorrectPair;
        private System.Windows.Forms.Timer timer_IncorrectPair;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBox_Back = new System.Windows.Forms.GroupBox();
            this.panel_Back = new System.Windows.Forms.Panel();
            this.panel_Fronts = new System.Windows.Forms.Panel();
            this.timer_CorrectPair = new System.Windows.Forms.Timer(this.components);
            this.timer_IncorrectPair = new System.Windows.Forms.Timer(this.components);
            this.groupBox_Back.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox_Back
            // 
            this.groupBox_Back.Controls.Add(this.panel_Back);
            this.groupBox_Back.Controls.Add(this.panel_Fronts);
            this.groupBox_Back.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox_Back.Location = new System.Drawing.Point(0, 0);
            this.groupBox_Back.Name = "groupBox_Back";
            this.groupBox_Back.Size = new System.Drawing.Size(600, 550);
            this.groupBox_Back.TabIndex = 0;
            this.groupBox_Back.TabStop = false;
            this.groupBox_Back.Text = "---Multiple pairs";
            // 
            // panel_Back
            // 
            this.panel_Back.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom;
            this.panel_Back.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panel_Back.Location = new System.Drawing.Point(350, 22);
            this.panel_Back.Name = "panel_Back";
            this.panel_Back.Size = new System.Drawing.Size(235, 513);
            this.panel_Back.TabIndex = 1;
            this.panel_Back.Resize += new System.EventHandler(this.panel_Back_Resize);
            this.panel_Back.SizeChanged += new System.EventHandler(this.panel_Back_SizeChanged);
            // 
            // panel_Fronts
            // 
            this.panel_Fronts.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom;
            this.panel_Fronts.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panel_Fronts.Location = new System.Drawing.Point(18, 22);
            this.panel_Fronts.Name = "panel_Fronts";
            this.panel_Fronts.Size = new System.Drawing.Size(235, 513);
            this.panel_Fronts.TabIndex = 0;
            this.panel_Fronts.SizeChanged += new System.EventHandler(this.panel_Fronts_SizeChanged);
            // 
            // timer_CorrectPair
            // 
            this.timer_CorrectPair.Interval = 500;
            this.timer_CorrectPair.Tick += new System.EventHandler(this.timer_CorrectPair_Tick);
            // 
            // timer_IncorrectPair
            // 
            this.timer_IncorrectPair.Interval = 500;
            this.timer_IncorrectPair.Tick += new System.EventHandler(this.timer_IncorrectPair_Tick);
            // 
            // MultiplePairsUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.groupBox_Back);
            this.Name = "MultiplePairsUserControl";
            this.Size = new System.Drawing.Size(600, 550);
            this.groupBox_Back.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
