using System.Drawing;
using System.Windows.Forms;

namespace EvteRo.GUI.FlashCardLearn
{
    partial class FlashCardLearnGameForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Panel panel_GameBack;
        private Button button_Done;
        private ComboBox comboBox_FlashCardStacks;
        private Label labelFlashCardStack;
        private Button button_FlashCardManagement;
        private Button button_Play;
        private ProgressBar progressBar_StackPercentage;
        private Label label_StackScore;
        private CheckBox checkBox_Reverse;
        private Panel panel_Back;
        private Label label_Rehearse;
        private Label label_MultiplePairs;
        private Label label_MultipleTargets;
        private Label label_QnA;
        private Label label_Spelling;
        private Panel panel_BackLevel;
        private Button button_Reset;
        private Panel panel_BackButtons;
        private PictureBox pictureBox_Progress5;
        private PictureBox pictureBox_Progress1;
        private PictureBox pictureBox_Progress2;
        private PictureBox pictureBox_Progress3;
        private PictureBox pictureBox_Progress4;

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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FlashCardLearnGameForm));
            this.panel_GameBack = new System.Windows.Forms.Panel();
            this.button_Done = new System.Windows.Forms.Button();
            this.comboBox_FlashCardStacks = new System.Windows.Forms.ComboBox();
            this.labelFlashCardStack = new System.Windows.Forms.Label();
            this.button_FlashCardManagement = new System.Windows.Forms.Button();
            this.button_Play = new System.Windows.Forms.Button();
            this.progressBar_StackPercentage = new System.Windows.Forms.ProgressBar();
            this.label_StackScore = new System.Windows.Forms.Label();
            this.checkBox_Reverse = new System.Windows.Forms.CheckBox();
            this.panel_Back = new System.Windows.Forms.Panel();
            this.label_Rehearse = new System.Windows.Forms.Label();
            this.label_MultiplePairs = new System.Windows.Forms.Label();
            this.label_MultipleTargets = new System.Windows.Forms.Label();
            this.label_QnA = new System.Windows.Forms.Label();
            this.label_Spelling = new System.Windows.Forms.Label();
            this.panel_BackLevel = new System.Windows.Forms.Panel();
            this.pictureBox_Progress1 = new System.Windows.Forms.PictureBox();
            this.pictureBox_Progress2 = new System.Windows.Forms.PictureBox();
            this.pictureBox_Progress3 = new System.Windows.Forms.PictureBox();
            this.pictureBox_Progress4 = new System.Windows.Forms.PictureBox();
            this.pictureBox_Progress5 = new System.Windows.Forms.PictureBox();
            this.button_Reset = new System.Windows.Forms.Button();
            this.panel_BackButtons = new System.Windows.Forms.Panel();
            this.panel_Back.SuspendLayout();
            this.panel_BackLevel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Progress1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Progress2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Progress3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Progress4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Progress5)).BeginInit();
            this.panel_BackButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_GameBack
            // 
            this.panel_GameBack.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) 
                | AnchorStyles.Right)));
            this.panel_GameBack.Location = new System.Drawing.Point(3, 3);
            this.panel_GameBack.MinimumSize = new System.Drawing.Size(590, 550);
            this.panel_GameBack.Name = "panel_GameBack";
            this.panel_GameBack.Size = new System.Drawing.Size(590, 550);
            this.panel_GameBack.TabIndex = 0;
            this.panel_GameBack.TabStop = true;
            // 
            // button_Done
            // 
            this.button_Done.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Done.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.button_Done.Location = new System.Drawing.Point(705, 531);
            this.button_Done.Name = "button_Done";
            this.button_Done.Size = new System.Drawing.Size(75, 23);
            this.button_Done.TabIndex = 1;
            this.button_Done.Text = "---Done";
            this.button_Done.UseVisualStyleBackColor = true;
            this.button_Done.Click += new System.EventHandler(this.button_Done_Click);
            // 
            // comboBox_FlashCardStacks
            // 
            this.comboBox_FlashCardStacks.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_FlashCardStacks.FormattingEnabled = true;
            this.comboBox_FlashCardStacks.Location = new System.Drawing.Point(7, 17);
            this.comboBox_FlashCardStacks.Name = "comboBox_FlashCardStacks";
            this.comboBox_FlashCardStacks.Size = new System.Drawing.Size(170, 21);
            this.comboBox_FlashCardStacks.TabIndex = 2;
            this.comboBox_FlashCardStacks.SelectedIndexChanged += new System.EventHandler(this.comboBox_FlashCardStacks_SelectedIndexChanged);
            // 
            // labelFlashCardStack
            // 
            this.labelFlashCardStack.AutoSize = true;
            this.labelFlashCardStack.Location = new System.Drawing.Point(4, 0);
            this.labelFlashCardStack.Name = "labelFlashCardStack";
            this.labelFlashCardStack.Size = new System.Drawing.Size(94, 13);
            this.labelFlashCardStack.TabIndex = 3;
            this.labelFlashCardStack.Text = "---Flash card stack";
            // 
            // button_FlashCardManagement
            // 
            this.button_FlashCardManagement.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.button_FlashCardManagement.Location = new System.Drawing.Point(7, 124);
            this.button_FlashCardManagement.Name = "button_FlashCardManagement";
            this.button_FlashCardManagement.Size = new System.Drawing.Size(170, 23);
            this.button_FlashCardManagement.TabIndex = 4;
            this.button_FlashCardManagement.Text = "---Edit flash card";
            this.button_FlashCardManagement.UseVisualStyleBackColor = true;
            this.button_FlashCardManagement.Click += new System.EventHandler(this.button_FlashCardManagement_Click);
            // 
            // button_Play
            // 
            this.button_Play.Enabled = false;
            this.button_Play.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.button_Play.Location = new System.Drawing.Point(7, 66);
            this.button_Play.Name = "button_Play";
            this.button_Play.Size = new System.Drawing.Size(170, 23);
            this.button_Play.TabIndex = 5;
            this.button_Play.Text = "---Play";
            this.button_Play.UseVisualStyleBackColor = true;
            this.button_Play.Click += new System.EventHandler(this.button_Play_Click);
            // 
            // progressBar_StackPercentage
            // 
            this.progressBar_StackPercentage.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Right));
            this.progressBar_StackPercentage.Location = new System.Drawing.Point(609, 180);
            this.progressBar_StackPercentage.Name = "progressBar_StackPercentage";
            this.progressBar_StackPercentage.Size = new System.Drawing.Size(174, 23);
            this.progressBar_StackPercentage.Step = 1;
            this.progressBar_StackPercentage.TabIndex = 6;
            // 
            // label_StackScore
            // 
            this.label_StackScore.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right)));
            this.label_StackScore.AutoSize = true;
            this.label_StackScore.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_StackScore.Location = new System.Drawing.Point(683, 221);
            this.label_StackScore.Name = "label_StackScore";
            this.label_StackScore.Size = new System.Drawing.Size(25, 25);
            this.label_StackScore.TabIndex = 7;
            this.label_StackScore.Text = "0";
            // 
            // checkBox_Reverse
            // 
            this.checkBox_Reverse.Location = new System.Drawing.Point(7, 43);
            this.checkBox_Reverse.Name = "checkBox_Reverse";
            this.checkBox_Reverse.Size = new System.Drawing.Size(162, 17);
            this.checkBox_Reverse.TabIndex = 8;
            this.checkBox_Reverse.Text = "---Reverse cards";
            this.checkBox_Reverse.UseVisualStyleBackColor = true;
            // 
            // panel_Back
            // 
            this.panel_Back.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) 
                | AnchorStyles.Right)));
            this.panel_Back.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel_Back.Controls.Add(this.panel_GameBack);
            this.panel_Back.Location = new System.Drawing.Point(3, 3);
            this.panel_Back.Name = "panel_Back";
            this.panel_Back.Size = new System.Drawing.Size(597, 558);
            this.panel_Back.TabIndex = 9;
            // 
            // label_Rehearse
            // 
            this.label_Rehearse.AutoSize = true;
            this.label_Rehearse.Location = new System.Drawing.Point(39, 130);
            this.label_Rehearse.Name = "label_Rehearse";
            this.label_Rehearse.Size = new System.Drawing.Size(62, 13);
            this.label_Rehearse.TabIndex = 10;
            this.label_Rehearse.Text = "---Rehearse";
            // 
            // label_MultiplePairs
            // 
            this.label_MultiplePairs.AutoSize = true;
            this.label_MultiplePairs.Location = new System.Drawing.Point(39, 105);
            this.label_MultiplePairs.Name = "label_MultiplePairs";
            this.label_MultiplePairs.Size = new System.Drawing.Size(78, 13);
            this.label_MultiplePairs.TabIndex = 11;
            this.label_MultiplePairs.Text = "---Multiple Pairs";
            // 
            // label_MultipleTargets
            // 
            this.label_MultipleTargets.AutoSize = true;
            this.label_MultipleTargets.Location = new System.Drawing.Point(39, 80);
            this.label_MultipleTargets.Name = "label_MultipleTargets";
            this.label_MultipleTargets.Size = new System.Drawing.Size(88, 13);
            this.label_MultipleTargets.TabIndex = 12;
            this.label_MultipleTargets.Text = "---MultipleTargets";
            // 
            // label_QnA
            // 
            this.label_QnA.AutoSize = true;
            this.label_QnA.Location = new System.Drawing.Point(39, 55);
            this.label_QnA.Name = "label_QnA";
            this.label_QnA.Size = new System.Drawing.Size(37, 13);
            this.label_QnA.TabIndex = 13;
            this.label_QnA.Text = "---QnA";
            // 
            // label_Spelling
            // 
            this.label_Spelling.AutoSize = true;
            this.label_Spelling.Location = new System.Drawing.Point(39, 30);
            this.label_Spelling.Name = "label_Spelling";
            this.label_Spelling.Size = new System.Drawing.Size(53, 13);
            this.label_Spelling.TabIndex = 14;
            this.label_Spelling.Text = "---Spelling";
            // 
            // panel_BackLevel
            // 
            this.panel_BackLevel.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Right));
            this.panel_BackLevel.Controls.Add(this.pictureBox_Progress1);
            this.panel_BackLevel.Controls.Add(this.pictureBox_Progress2);
            this.panel_BackLevel.Controls.Add(this.pictureBox_Progress3);
            this.panel_BackLevel.Controls.Add(this.pictureBox_Progress4);
            this.panel_BackLevel.Controls.Add(this.pictureBox_Progress5);
            this.panel_BackLevel.Controls.Add(this.label_Spelling);
            this.panel_BackLevel.Controls.Add(this.label_QnA);
            this.panel_BackLevel.Controls.Add(this.label_MultipleTargets);
            this.panel_BackLevel.Controls.Add(this.label_MultiplePairs);
            this.panel_BackLevel.Controls.Add(this.label_Rehearse);
            this.panel_BackLevel.Location = new System.Drawing.Point(618, 283);
            this.panel_BackLevel.Name = "panel_BackLevel";
            this.panel_BackLevel.Size = new System.Drawing.Size(155, 180);
            this.panel_BackLevel.TabIndex = 15;
            // 
            // pictureBox_Progress1
            // 
            this.pictureBox_Progress1.BackgroundImage = EvteRo.Properties.Resources.ProgressImage;
            this.pictureBox_Progress1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox_Progress1.Location = new System.Drawing.Point(13, 130);
            this.pictureBox_Progress1.Name = "pictureBox_Progress1";
            this.pictureBox_Progress1.Size = new System.Drawing.Size(20, 13);
            this.pictureBox_Progress1.TabIndex = 19;
            this.pictureBox_Progress1.TabStop = false;
            this.pictureBox_Progress1.Visible = false;
            // 
            // pictureBox_Progress2
            // 
            this.pictureBox_Progress2.BackgroundImage = EvteRo.Properties.Resources.ProgressImage;
            this.pictureBox_Progress2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox_Progress2.Location = new System.Drawing.Point(13, 105);
            this.pictureBox_Progress2.Name = "pictureBox_Progress2";
            this.pictureBox_Progress2.Size = new System.Drawing.Size(20, 38);
            this.pictureBox_Progress2.TabIndex = 18;
            this.pictureBox_Progress2.TabStop = false;
            this.pictureBox_Progress2.Visible = false;
            // 
            // pictureBox_Progress3
            // 
            this.pictureBox_Progress3.BackgroundImage = EvteRo.Properties.Resources.ProgressImage;
            this.pictureBox_Progress3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox_Progress3.Location = new System.Drawing.Point(13, 80);
            this.pictureBox_Progress3.Name = "pictureBox_Progress3";
            this.pictureBox_Progress3.Size = new System.Drawing.Size(20, 63);
            this.pictureBox_Progress3.TabIndex = 17;
            this.pictureBox_Progress3.TabStop = false;
            this.pictureBox_Progress3.Visible = false;
            // 
            // pictureBox_Progress4
            // 
            this.pictureBox_Progress4.BackgroundImage = EvteRo.Properties.Resources.ProgressImage;
            this.pictureBox_Progress4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox_Progress4.Location = new System.Drawing.Point(13, 55);
            this.pictureBox_Progress4.Name = "pictureBox_Progress4";
            this.pictureBox_Progress4.Size = new System.Drawing.Size(20, 88);
            this.pictureBox_Progress4.TabIndex = 16;
            this.pictureBox_Progress4.TabStop = false;
            this.pictureBox_Progress4.Visible = false;
            // 
            // pictureBox_Progress5
            // 
            this.pictureBox_Progress5.BackgroundImage = EvteRo.Properties.Resources.ProgressImage;
            this.pictureBox_Progress5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox_Progress5.Location = new System.Drawing.Point(13, 30);
            this.pictureBox_Progress5.Name = "pictureBox_Progress5";
            this.pictureBox_Progress5.Size = new System.Drawing.Size(20, 113);
            this.pictureBox_Progress5.TabIndex = 15;
            this.pictureBox_Progress5.TabStop = false;
            this.pictureBox_Progress5.Visible = false;
            // 
            // button_Reset
            // 
            this.button_Reset.Enabled = false;
            this.button_Reset.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.button_Reset.Location = new System.Drawing.Point(7, 95);
            this.button_Reset.Name = "button_Reset";
            this.button_Reset.Size = new System.Drawing.Size(170, 23);
            this.button_Reset.TabIndex = 16;
            this.button_Reset.Text = "---Reset";
            this.button_Reset.UseVisualStyleBackColor = true;
            this.button_Reset.Click += new System.EventHandler(this.button_Reset_Click);
            // 
            // panel_BackButtons
            // 
            this.panel_BackButtons.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_BackButtons.Controls.Add(this.button_Reset);
            this.panel_BackButtons.Controls.Add(this.checkBox_Reverse);
            this.panel_BackButtons.Controls.Add(this.button_Play);
            this.panel_BackButtons.Controls.Add(this.button_FlashCardManagement);
            this.panel_BackButtons.Controls.Add(this.labelFlashCardStack);
            this.panel_BackButtons.Controls.Add(this.comboBox_FlashCardStacks);
            this.panel_BackButtons.Location = new System.Drawing.Point(604, 3);
            this.panel_BackButtons.Name = "panel_BackButtons";
            this.panel_BackButtons.Size = new System.Drawing.Size(184, 162);
            this.panel_BackButtons.TabIndex = 17;
            // 
            // FlashCardLearnGameForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(792, 566);
            this.Controls.Add(this.panel_BackButtons);
            this.Controls.Add(this.panel_BackLevel);
            this.Controls.Add(this.panel_Back);
            this.Controls.Add(this.label_StackScore);
            this.Controls.Add(this.progressBar_StackPercentage);
            this.Controls.Add(this.button_Done);
            this.Icon = (System.Drawing.Icon)(resources.GetObject("$this.Icon"));
            this.KeyPreview = true;
            this.MinimumSize = new System.Drawing.Size(800, 600);
            this.Name = "FlashCardLearnGameForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "---Learn";
            this.Load += new System.EventHandler(this.FlashCardLearnGameForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FlashCardLearnGameForm_FormClosing);
            this.panel_Back.ResumeLayout(false);
            this.panel_BackLevel.ResumeLayout(false);
            this.panel_BackLevel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Progress1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Progress2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Progress3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Progress4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Progress5)).EndInit();
            this.panel_BackButtons.ResumeLayout(false);
            this.panel_BackButtons.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion


    }
}
