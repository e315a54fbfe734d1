namespace EvteRo.GUI.FlashCardLearn
{
    partial class SpellingUserControl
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
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.button_Next = new System.Windows.Forms.Button();
            this.groupBox_Back = new System.Windows.Forms.GroupBox();
            this.label_Dummy = new System.Windows.Forms.Label();
            this.textBox_MessageLabel = new System.Windows.Forms.TextBox();
            this.textBox_AnswerLabel = new System.Windows.Forms.TextBox();
            this.textBox_AnswerDisplay = new System.Windows.Forms.TextBox();
            this.pictureBox_AnswerCard = new System.Windows.Forms.PictureBox();
            this.flashCardDisplayControl_Source = new EvteRo.Components.FlashCardDisplayControl();
            this.groupBox_Back.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_AnswerCard)).BeginInit();
            this.SuspendLayout();
            // 
            // button_Next
            // 
            this.button_Next.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.button_Next.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.button_Next.Location = new System.Drawing.Point(263, 464);
            this.button_Next.Name = "button_Next";
            this.button_Next.Size = new System.Drawing.Size(75, 23);
            this.button_Next.TabIndex = 1;
            this.button_Next.Text = "---Next";
            this.button_Next.UseVisualStyleBackColor = true;
            this.button_Next.Click += new System.EventHandler(this.button_Next_Click);
            // 
            // groupBox_Back
            // 
            this.groupBox_Back.Controls.Add(this.label_Dummy);
            this.groupBox_Back.Controls.Add(this.textBox_MessageLabel);
            this.groupBox_Back.Controls.Add(this.textBox_AnswerLabel);
            this.groupBox_Back.Controls.Add(this.textBox_AnswerDisplay);
            this.groupBox_Back.Controls.Add(this.pictureBox_AnswerCard);
            this.groupBox_Back.Controls.Add(this.button_Next);
            this.groupBox_Back.Controls.Add(this.flashCardDisplayControl_Source);
            this.groupBox_Back.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox_Back.Location = new System.Drawing.Point(0, 0);
            this.groupBox_Back.Name = "groupBox_Back";
            this.groupBox_Back.Size = new System.Drawing.Size(600, 550);
            this.groupBox_Back.TabIndex = 1;
            this.groupBox_Back.TabStop = false;
            this.groupBox_Back.Text = "---Spelling";
            // 
            // label_Dummy
            // 
            this.label_Dummy.AutoSize = true;
            this.label_Dummy.Location = new System.Drawing.Point(437, 387);
            this.label_Dummy.Name = "label_Dummy";
            this.label_Dummy.Size = new System.Drawing.Size(0, 13);
            this.label_Dummy.TabIndex = 11;
            // 
            // textBox_MessageLabel
            // 
            this.textBox_MessageLabel.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.textBox_MessageLabel.BackColor = System.Drawing.SystemColors.Window;
            this.textBox_MessageLabel.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox_MessageLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_MessageLabel.Location = new System.Drawing.Point(129, 387);
            this.textBox_MessageLabel.Name = "textBox_MessageLabel";
            this.textBox_MessageLabel.ReadOnly = true;
            this.textBox_MessageLabel.Size = new System.Drawing.Size(343, 13);
            this.textBox_MessageLabel.TabIndex = 10;
            this.textBox_MessageLabel.TabStop = false;
            this.textBox_MessageLabel.Text = "---Message";
            this.textBox_MessageLabel.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBox_MessageLabel.Enter += new System.EventHandler(this.textBox_MessageLabel_Enter);
            // 
            // textBox_AnswerLabel
            // 
            this.textBox_AnswerLabel.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.textBox_AnswerLabel.BackColor = System.Drawing.SystemColors.Window;
            this.textBox_AnswerLabel.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox_AnswerLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_AnswerLabel.Location = new System.Drawing.Point(129, 255);
            this.textBox_AnswerLabel.Name = "textBox_AnswerLabel";
            this.textBox_AnswerLabel.ReadOnly = true;
            this.textBox_AnswerLabel.Size = new System.Drawing.Size(343, 13);
            this.textBox_AnswerLabel.TabIndex = 8;
            this.textBox_AnswerLabel.TabStop = false;
            this.textBox_AnswerLabel.Text = "---Your answer:";
            this.textBox_AnswerLabel.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBox_AnswerLabel.Enter += new System.EventHandler(this.textBox_AnswerLabel_Enter);
            // 
            // textBox_AnswerDisplay
            // 
            this.textBox_AnswerDisplay.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.textBox_AnswerDisplay.BackColor = System.Drawing.SystemColors.Window;
            this.textBox_AnswerDisplay.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox_AnswerDisplay.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_AnswerDisplay.Location = new System.Drawing.Point(129, 304);
            this.textBox_AnswerDisplay.Name = "textBox_AnswerDisplay";
            this.textBox_AnswerDisplay.ReadOnly = true;
            this.textBox_AnswerDisplay.Size = new System.Drawing.Size(343, 19);
            this.textBox_AnswerDisplay.TabIndex = 7;
            this.textBox_AnswerDisplay.TabStop = false;
            this.textBox_AnswerDisplay.Text = "---Word";
            this.textBox_AnswerDisplay.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBox_AnswerDisplay.Enter += new System.EventHandler(this.textBox_AnswerDisplay_Enter);
            // 
            // pictureBox_AnswerCard
            // 
            this.pictureBox_AnswerCard.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pictureBox_AnswerCard.BackgroundImage = EvteRo.Properties.Resources.flashcard_back_bg;
            this.pictureBox_AnswerCard.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBox_AnswerCard.Location = new System.Drawing.Point(109, 193);
            this.pictureBox_AnswerCard.Name = "pictureBox_AnswerCard";
            this.pictureBox_AnswerCard.Size = new System.Drawing.Size(383, 230);
            this.pictureBox_AnswerCard.TabIndex = 6;
            this.pictureBox_AnswerCard.TabStop = false;
            // 
            // flashCardDisplayControl_Source
            // 
            this.flashCardDisplayControl_Source.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.flashCardDisplayControl_Source.Location = new System.Drawing.Point(175, 28);
            this.flashCardDisplayControl_Source.MaximumSize = new System.Drawing.Size(250, 150);
            this.flashCardDisplayControl_Source.MinimumSize = new System.Drawing.Size(150, 100);
            this.flashCardDisplayControl_Source.Name = "flashCardDisplayControl_Source";
            this.flashCardDisplayControl_Source.Size = new System.Drawing.Size(250, 150);
            this.flashCardDisplayControl_Source.TabIndex = 0;
            // 
            // SpellingUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.groupBox_Back);
            this.Name = "SpellingUserControl";
            this.Size = new System.Drawing.Size(600, 550);
            this.groupBox_Back.ResumeLayout(false);
            this.groupBox_Back.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_AnswerCard)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private EvteRo.Components.FlashCardDisplayControl flashCardDisplayControl_Source;
        private System.Windows.Forms.Button button_Next;
        private System.Windows.Forms.GroupBox groupBox_Back;
        private System.Windows.Forms.PictureBox pictureBox_AnswerCard;
        private System.Windows.Forms.TextBox textBox_AnswerDisplay;
        private System.Windows.Forms.TextBox textBox_AnswerLabel;
        private System.Windows.Forms.TextBox textBox_MessageLabel;
        private System.Windows.Forms.Label label_Dummy;
    }
}
