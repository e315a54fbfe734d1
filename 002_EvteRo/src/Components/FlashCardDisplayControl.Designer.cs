namespace EvteRo.Components
{
    partial class FlashCardDisplayControl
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

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.pictureBox_Back = new System.Windows.Forms.PictureBox();
            this.label_Front = new System.Windows.Forms.Label();
            this.textBox_Notes = new System.Windows.Forms.TextBox();
            this.textBox_Text = new System.Windows.Forms.TextBox();
            this.label_Score = new System.Windows.Forms.Label();
            this.label_ScoreValue = new System.Windows.Forms.Label();
            this.panel_Score = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Back)).BeginInit();
            this.panel_Score.SuspendLayout();
            this.SuspendLayout();
            // 
            // pictureBox_Back
            // 
            this.pictureBox_Back.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox_Back.BackgroundImage = global::EvteRo.Properties.Resources.flashcard_bg;
            this.pictureBox_Back.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox_Back.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox_Back.InitialImage = null;
            this.pictureBox_Back.Location = new System.Drawing.Point(0, 0);
            this.pictureBox_Back.Name = "pictureBox_Back";
            this.pictureBox_Back.Size = new System.Drawing.Size(250, 150);
            this.pictureBox_Back.TabIndex = 0;
            this.pictureBox_Back.TabStop = false;
            this.pictureBox_Back.Click += new System.EventHandler(this.pictureBox_Back_Click);
            // 
            // label_Front
            // 
            this.label_Front.AutoSize = true;
            this.label_Front.BackColor = System.Drawing.Color.White;
            this.label_Front.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Front.Location = new System.Drawing.Point(104, 13);
            this.label_Front.Name = "label_Front";
            this.label_Front.Size = new System.Drawing.Size(43, 16);
            this.label_Front.TabIndex = 1;
            this.label_Front.Text = "Front";
            this.label_Front.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.label_Front.Click += new System.EventHandler(this.label_Front_Click);
            // 
            // textBox_Notes
            // 
            this.textBox_Notes.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_Notes.BackColor = System.Drawing.Color.White;
            this.textBox_Notes.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox_Notes.Location = new System.Drawing.Point(13, 75);
            this.textBox_Notes.Multiline = true;
            this.textBox_Notes.Name = "textBox_Notes";
            this.textBox_Notes.ReadOnly = true;
            this.textBox_Notes.Size = new System.Drawing.Size(224, 60);
            this.textBox_Notes.TabIndex = 3;
            this.textBox_Notes.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBox_Notes.Click += new System.EventHandler(this.textBox_Notes_Click);
            // 
            // textBox_Text
            // 
            this.textBox_Text.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_Text.BackColor = System.Drawing.Color.White;
            this.textBox_Text.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox_Text.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_Text.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBox_Text.Location = new System.Drawing.Point(13, 40);
            this.textBox_Text.Multiline = true;
            this.textBox_Text.Name = "textBox_Text";
            this.textBox_Text.ReadOnly = true;
            this.textBox_Text.Size = new System.Drawing.Size(224, 29);
            this.textBox_Text.TabIndex = 2;
            this.textBox_Text.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBox_Text.Enter += new System.EventHandler(this.textBox_Text_Enter);
            this.textBox_Text.Click += new System.EventHandler(this.textBox_Text_Click);
            // 
            // label_Score
            // 
            this.label_Score.AutoSize = true;
            this.label_Score.BackColor = System.Drawing.Color.Transparent;
            this.label_Score.Location = new System.Drawing.Point(3, 5);
            this.label_Score.Name = "label_Score";
            this.label_Score.Size = new System.Drawing.Size(38, 13);
            this.label_Score.TabIndex = 4;
            this.label_Score.Text = "Score:";
            // 
            // label_ScoreValue
            // 
            this.label_ScoreValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label_ScoreValue.AutoSize = true;
            this.label_ScoreValue.BackColor = System.Drawing.Color.Transparent;
            this.label_ScoreValue.Location = new System.Drawing.Point(43, 5);
            this.label_ScoreValue.Name = "label_ScoreValue";
            this.label_ScoreValue.Size = new System.Drawing.Size(25, 13);
            this.label_ScoreValue.TabIndex = 5;
            this.label_ScoreValue.Text = "100";
            // 
            // panel_Score
            // 
            this.panel_Score.BackColor = System.Drawing.Color.Transparent;
            this.panel_Score.Controls.Add(this.label_ScoreValue);
            this.panel_Score.Controls.Add(this.label_Score);
            this.panel_Score.Location = new System.Drawing.Point(13, 11);
            this.panel_Score.Name = "panel_Score";
            this.panel_Score.Size = new System.Drawing.Size(71, 23);
            this.panel_Score.TabIndex = 6;
            // 
            // FlashCardDisplayControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel_Score);
            this.Controls.Add(this.textBox_Notes);
            this.Controls.Add(this.textBox_Text);
            this.Controls.Add(this.label_Front);
            this.Controls.Add(this.pictureBox_Back);
            this.MaximumSize = new System.Drawing.Size(250, 150);
            this.MinimumSize = new System.Drawing.Size(200, 100);
            this.Name = "FlashCardDisplayControl";
            this.Size = new System.Drawing.Size(250, 150);
            this.Click += new System.EventHandler(this.FlashCardDisplayControl_Click);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Back)).EndInit();
            this.panel_Score.ResumeLayout(false);
            this.panel_Score.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.PictureBox pictureBox_Back;
        private System.Windows.Forms.Label label_Front;
        private System.Windows.Forms.TextBox textBox_Text;
        private System.Windows.Forms.TextBox textBox_Notes;
        private System.Windows.Forms.Label label_Score;
        private System.Windows.Forms.Label label_ScoreValue;
        private System.Windows.Forms.Panel panel_Score;
    }
}
