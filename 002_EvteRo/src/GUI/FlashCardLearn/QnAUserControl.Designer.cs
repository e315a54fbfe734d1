namespace EvteRo.GUI.FlashCardLearn
{
    partial class QnAUserControl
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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.button_Show = new System.Windows.Forms.Button();
            this.button_Correct = new System.Windows.Forms.Button();
            this.button_Incorrect = new System.Windows.Forms.Button();
            this.timer_Card = new System.Windows.Forms.Timer(this.components);
            this.progressBar_Timer = new System.Windows.Forms.ProgressBar();
            this.timer_StartDelay = new System.Windows.Forms.Timer(this.components);
            this.groupBox_back = new System.Windows.Forms.GroupBox();
            this.flashCardDisplayControl_Back = new EvteRo.Components.FlashCardDisplayControl();
            this.flashCardDisplayControl_Front = new EvteRo.Components.FlashCardDisplayControl();
            this.timer_Answer = new System.Windows.Forms.Timer(this.components);
            this.groupBox_back.SuspendLayout();
            this.SuspendLayout();
            // 
            // button_Show
            // 
            this.button_Show.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.button_Show.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.button_Show.Location = new System.Drawing.Point(182, 401);
            this.button_Show.Name = "button_Show";
            this.button_Show.Size = new System.Drawing.Size(75, 23);
            this.button_Show.TabIndex = 2;
            this.button_Show.Text = "---Show";
            this.button_Show.UseVisualStyleBackColor = true;
            this.button_Show.Click += new System.EventHandler(this.button_Show_Click);
            // 
            // button_Correct
            // 
            this.button_Correct.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.button_Correct.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.button_Correct.Location = new System.Drawing.Point(276, 401);
            this.button_Correct.Name = "button_Correct";
            this.button_Correct.Size = new System.Drawing.Size(75, 23);
            this.button_Correct.TabIndex = 3;
            this.button_Correct.Text = "---Correct";
            this.button_Correct.UseVisualStyleBackColor = true;
            this.button_Correct.Click += new System.EventHandler(this.button_Correct_Click);
            // 
            // button_Incorrect
            // 
            this.button_Incorrect.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.button_Incorrect.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.button_Incorrect.Location = new System.Drawing.Point(357, 401);
            this.button_Incorrect.Name = "button_Incorrect";
            this.button_Incorrect.Size = new System.Drawing.Size(75, 23);
            this.button_Incorrect.TabIndex = 4;
            this.button_Incorrect.Text = "---Incorrect";
            this.button_Incorrect.UseVisualStyleBackColor = true;
            this.button_Incorrect.Click += new System.EventHandler(this.button_Incorrect_Click);
            // 
            // timer_Card
            // 
            this.timer_Card.Interval = 1000;
            this.timer_Card.Tick += new System.EventHandler(this.timer_Card_Tick);
            // 
            // progressBar_Timer
            // 
            this.progressBar_Timer.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.progressBar_Timer.Location = new System.Drawing.Point(182, 190);
            this.progressBar_Timer.Maximum = 30;
            this.progressBar_Timer.Name = "progressBar_Timer";
            this.progressBar_Timer.Size = new System.Drawing.Size(250, 23);
            this.progressBar_Timer.TabIndex = 5;
            // 
            // timer_StartDelay
            // 
            this.timer_StartDelay.Interval = 1;
            this.timer_StartDelay.Tick += new System.EventHandler(this.timer_StartDelay_Tick);
            // 
            // groupBox_back
            // 
            this.groupBox_back.Controls.Add(this.progressBar_Timer);
            this.groupBox_back.Controls.Add(this.button_Incorrect);
            this.groupBox_back.Controls.Add(this.button_Correct);
            this.groupBox_back.Controls.Add(this.button_Show);
            this.groupBox_back.Controls.Add(this.flashCardDisplayControl_Back);
            this.groupBox_back.Controls.Add(this.flashCardDisplayControl_Front);
            this.groupBox_back.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox_back.Location = new System.Drawing.Point(0, 0);
            this.groupBox_back.Name = "groupBox_back";
            this.groupBox_back.Size = new System.Drawing.Size(600, 550);
            this.groupBox_back.TabIndex = 6;
            this.groupBox_back.TabStop = false;
            this.groupBox_back.Text = "---QnA";
            // 
            // flashCardDisplayControl_Back
            // 
            this.flashCardDisplayControl_Back.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.flashCardDisplayControl_Back.Location = new System.Drawing.Point(182, 219);
            this.flashCardDisplayControl_Back.MaximumSize = new System.Drawing.Size(250, 150);
            this.flashCardDisplayControl_Back.MinimumSize = new System.Drawing.Size(250, 150);
            this.flashCardDisplayControl_Back.Name = "flashCardDisplayControl_Back";
            this.flashCardDisplayControl_Back.Size = new System.Drawing.Size(250, 150);
            this.flashCardDisplayControl_Back.TabIndex = 1;
            // 
            // flashCardDisplayControl_Front
            // 
            this.flashCardDisplayControl_Front.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.flashCardDisplayControl_Front.Location = new System.Drawing.Point(182, 30);
            this.flashCardDisplayControl_Front.MaximumSize = new System.Drawing.Size(250, 150);
            this.flashCardDisplayControl_Front.MinimumSize = new System.Drawing.Size(250, 150);
            this.flashCardDisplayControl_Front.Name = "flashCardDisplayControl_Front";
            this.flashCardDisplayControl_Front.Size = new System.Drawing.Size(250, 150);
            this.flashCardDisplayControl_Front.TabIndex = 0;
            // 
            // timer_Answer
            // 
            this.timer_Answer.Interval = 500;
            this.timer_Answer.Tick += new System.EventHandler(this.timer_Answer_Tick);
            // 
            // QnAUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.groupBox_back);
            this.Name = "QnAUserControl";
            this.Size = new System.Drawing.Size(600, 550);
            this.Load += new System.EventHandler(this.QnAUserControl_Load);
            this.groupBox_back.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private EvteRo.Components.FlashCardDisplayControl flashCardDisplayControl_Front;
        private EvteRo.Components.FlashCardDisplayControl flashCardDisplayControl_Back;
        private System.Windows.Forms.Button button_Show;
        private System.Windows.Forms.Button button_Correct;
        private System.Windows.Forms.Button button_Incorrect;
        private System.Windows.Forms.Timer timer_Card;
        private System.Windows.Forms.ProgressBar progressBar_Timer;
        private System.Windows.Forms.Timer timer_StartDelay;
        private System.Windows.Forms.GroupBox groupBox_back;
        private System.Windows.Forms.Timer timer_Answer;
    }
}
