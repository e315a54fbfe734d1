namespace EvteRo.GUI
{
    partial class MainForm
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.toolStripMenuItem_File = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_Properties = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator_File = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem_Exit = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_Dictionaries = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_DictionaryManagement = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_InstallDictionary = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_FlashCards = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_FlashCardAdmin = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_Learn = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_Practice = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_Rehearse = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_MultiplePairs = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_MultipleTargets = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_QnA = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_Spelling = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_Tools = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_ScanRules = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_VirtualPen = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_VPenOriginal = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_VPenBW1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_VPenBW2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_VPenBW3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_VPenGrayscale = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_Help = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_About = new System.Windows.Forms.ToolStripMenuItem();
            this.panel_Input = new System.Windows.Forms.Panel();
            this.inputBox = new EvteRo.Components.InputBox();
            this.button_Prev = new System.Windows.Forms.Button();
            this.button_Next = new System.Windows.Forms.Button();
            this.button_Translate = new System.Windows.Forms.Button();
            this.panel_Translations = new System.Windows.Forms.Panel();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel_Pen = new System.Windows.Forms.ToolStripStatusLabel();
            this.notifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.menuStrip.SuspendLayout();
            this.panel_Input.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_File,
            this.toolStripMenuItem_Dictionaries,
            this.toolStripMenuItem_FlashCards,
            this.toolStripMenuItem_Tools,
            this.toolStripMenuItem_Help});
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new System.Drawing.Size(484, 24);
            this.menuStrip.TabIndex = 0;
            // 
            // toolStripMenuItem_File
            // 
            this.toolStripMenuItem_File.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_Properties,
            this.toolStripSeparator_File,
            this.toolStripMenuItem_Exit});
            this.toolStripMenuItem_File.Name = "toolStripMenuItem_File";
            this.toolStripMenuItem_File.Text = "---File";
            // 
            // toolStripMenuItem_Properties
            // 
            this.toolStripMenuItem_Properties.Name = "toolStripMenuItem_Properties";
            this.toolStripMenuItem_Properties.Text = "---Properties";
            this.toolStripMenuItem_Properties.Click += new System.EventHandler(this.toolStripMenuItem_Properties_Click);
            // 
            // toolStripMenuItem_Exit
            // 
            this.toolStripMenuItem_Exit.Name = "toolStripMenuItem_Exit";
            this.toolStripMenuItem_Exit.Text = "---Exit";
            this.toolStripMenuItem_Exit.Click += new System.EventHandler(this.toolStripMenuItem_Exit_Click);
            // 
            // toolStripMenuItem_Dictionaries
            // 
            this.toolStripMenuItem_Dictionaries.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_DictionaryManagement,
            this.toolStripMenuItem_InstallDictionary});
            this.toolStripMenuItem_Dictionaries.Name = "toolStripMenuItem_Dictionaries";
            this.toolStripMenuItem_Dictionaries.Text = "---Dictionaries";
            // 
            // toolStripMenuItem_DictionaryManagement
            // 
            this.toolStripMenuItem_DictionaryManagement.Name = "toolStripMenuItem_DictionaryManagement";
            this.toolStripMenuItem_DictionaryManagement.Text = "---Dictionary licenses";
            this.toolStripMenuItem_DictionaryManagement.Click += new System.EventHandler(this.toolStripMenuItem_DictionaryManagement_Click);
            // 
            // toolStripMenuItem_InstallDictionary
            // 
            this.toolStripMenuItem_InstallDictionary.Name = "toolStripMenuItem_InstallDictionary";
            this.toolStripMenuItem_InstallDictionary.Text = "---Install dictionary";
            this.toolStripMenuItem_InstallDictionary.Click += new System.EventHandler(this.toolStripMenuItem_InstallDictionary_Click);
            // 
            // toolStripMenuItem_FlashCards
            // 
            this.toolStripMenuItem_FlashCards.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_FlashCardAdmin,
            this.toolStripMenuItem_Learn,
            this.toolStripMenuItem_Practice});
            this.toolStripMenuItem_FlashCards.Name = "toolStripMenuItem_FlashCards";
            this.toolStripMenuItem_FlashCards.Text = "---Flash cards";
            // 
            // toolStripMenuItem_FlashCardAdmin
            // 
            this.toolStripMenuItem_FlashCardAdmin.Name = "toolStripMenuItem_FlashCardAdmin";
            this.toolStripMenuItem_FlashCardAdmin.Text = "---Flash card stacks";
            this.toolStripMenuItem_FlashCardAdmin.Click += new System.EventHandler(this.toolStripMenuItem_FlashCardAdmin_Click);
            // 
            // toolStripMenuItem_Learn
            // 
            this.toolStripMenuItem_Learn.Name = "toolStripMenuItem_Learn";
            this.toolStripMenuItem_Learn.Text = "---Learn";
            this.toolStripMenuItem_Learn.Click += new System.EventHandler(this.toolStripMenuItem_Learn_Click);
            // 
            // toolStripMenuItem_Practice
            // 
            this.toolStripMenuItem_Practice.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_Rehearse,
            this.toolStripMenuItem_MultiplePairs,
            this.toolStripMenuItem_MultipleTargets,
            this.toolStripMenuItem_QnA,
            this.toolStripMenuItem_Spelling});
            this.toolStripMenuItem_Practice.Name = "toolStripMenuItem_Practice";
            this.toolStripMenuItem_Practice.Text = "---Practice";
            // 
            // toolStripMenuItem_Rehearse
            // 
            this.toolStripMenuItem_Rehearse.Name = "toolStripMenuItem_Rehearse";
            this.toolStripMenuItem_Rehearse.Text = "---Rehearse";
            this.toolStripMenuItem_Rehearse.Click += new System.EventHandler(this.toolStripMenuItem_Rehearse_Click);
            // 
            // toolStripMenuItem_MultiplePairs
            // 
            this.toolStripMenuItem_MultiplePairs.Name = "toolStripMenuItem_MultiplePairs";
            this.toolStripMenuItem_MultiplePairs.Text = "---Multiple pairs";
            this.toolStripMenuItem_MultiplePairs.Click += new System.EventHandler(this.toolStripMenuItem_MultiplePairs_Click);
            // 
            // toolStripMenuItem_MultipleTargets
            // 
            this.toolStripMenuItem_MultipleTargets.Name = "toolStripMenuItem_MultipleTargets";
            this.toolStripMenuItem_MultipleTargets.Text = "---Multiple targets";
            this.toolStripMenuItem_MultipleTargets.Click += new System.EventHandler(this.toolStripMenuItem_MultipleTargets_Click);
            // 
            // toolStripMenuItem_QnA
            // 
            this.toolStripMenuItem_QnA.Name = "toolStripMenuItem_QnA";
            this.toolStripMenuItem_QnA.Text = "---Questions and answers";
            this.toolStripMenuItem_QnA.Click += new System.EventHandler(this.toolStripMenuItem_QnA_Click);
            // 
            // toolStripMenuItem_Spelling
            // 
            this.toolStripMenuItem_Spelling.Name = "toolStripMenuItem_Spelling";
            this.toolStripMenuItem_Spelling.Text = "---Spelling";
            this.toolStripMenuItem_Spelling.Click += new System.EventHandler(this.toolStripMenuItem_Spelling_Click);
            // 
            // toolStripMenuItem_Tools
            // 
            this.toolStripMenuItem_Tools.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_ScanRules,
            this.toolStripMenuItem_VirtualPen});
            this.toolStripMenuItem_Tools.Name = "toolStripMenuItem_Tools";
            this.toolStripMenuItem_Tools.Text = "---Tools";
            // 
            // toolStripMenuItem_ScanRules
            // 
            this.toolStripMenuItem_ScanRules.Name = "toolStripMenuItem_ScanRules";
            this.toolStripMenuItem_ScanRules.Text = "---Scan rules";
            this.toolStripMenuItem_ScanRules.Click += new System.EventHandler(this.toolStripMenuItem_ScanRules_Click);
            // 
            // toolStripMenuItem_VirtualPen
            // 
            this.toolStripMenuItem_VirtualPen.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_VPenOriginal,
            this.toolStripMenuItem_VPenBW1,
            this.toolStripMenuItem_VPenBW2,
            this.toolStripMenuItem_VPenBW3,
            this.toolStripMenuItem_VPenGrayscale});
            this.toolStripMenuItem_VirtualPen.Name = "toolStripMenuItem_VirtualPen";
            this.toolStripMenuItem_VirtualPen.Text = "---Virtual pen";
            // 
            // toolStripMenuItem_VPenOriginal
            // 
            this.toolStripMenuItem_VPenOriginal.Name = "toolStripMenuItem_VPenOriginal";
            this.toolStripMenuItem_VPenOriginal.Tag = EvteRo.Util.ImageColorMode.ORGINAL;
            this.toolStripMenuItem_VPenOriginal.Text = "---Original colours";
            this.toolStripMenuItem_VPenOriginal.Click += new System.EventHandler(this.toolStripMenuItem_VirtualPen_Click);
            // 
            // toolStripMenuItem_VPenBW1
            // 
            this.toolStripMenuItem_VPenBW1.Name = "toolStripMenuItem_VPenBW1";
            this.toolStripMenuItem_VPenBW1.Tag = EvteRo.Util.ImageColorMode.BW1;
            this.toolStripMenuItem_VPenBW1.Text = "---Black and white 1";
            this.toolStripMenuItem_VPenBW1.Click += new System.EventHandler(this.toolStripMenuItem_VirtualPen_Click);
            // 
            // toolStripMenuItem_VPenBW2
            // 
            this.toolStripMenuItem_VPenBW2.Name = "toolStripMenuItem_VPenBW2";
            this.toolStripMenuItem_VPenBW2.Tag = EvteRo.Util.ImageColorMode.BW2;
            this.toolStripMenuItem_VPenBW2.Text = "---Black and white 2";
            this.toolStripMenuItem_VPenBW2.Click += new System.EventHandler(this.toolStripMenuItem_VirtualPen_Click);
            // 
            // toolStripMenuItem_VPenBW3
            // 
            this.toolStripMenuItem_VPenBW3.Name = "toolStripMenuItem_VPenBW3";
            this.toolStripMenuItem_VPenBW3.Tag = EvteRo.Util.ImageColorMode.BW3;
            this.toolStripMenuItem_VPenBW3.Text = "---Black and white 3";
            this.toolStripMenuItem_VPenBW3.Click += new System.EventHandler(this.toolStripMenuItem_VirtualPen_Click);
            // 
            // toolStripMenuItem_VPenGrayscale
            // 
            this.toolStripMenuItem_VPenGrayscale.Name = "toolStripMenuItem_VPenGrayscale";
            this.toolStripMenuItem_VPenGrayscale.Tag = EvteRo.Util.ImageColorMode.GRAYSCALE;
            this.toolStripMenuItem_VPenGrayscale.Text = "---Grayscale";
            this.toolStripMenuItem_VPenGrayscale.Click += new System.EventHandler(this.toolStripMenuItem_VirtualPen_Click);
            // 
            // toolStripMenuItem_Help
            // 
            this.toolStripMenuItem_Help.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_About});
            this.toolStripMenuItem_Help.Name = "toolStripMenuItem_Help";
            this.toolStripMenuItem_Help.Text = "---Help";
            // 
            // toolStripMenuItem_About
            // 
            this.toolStripMenuItem_About.Name = "toolStripMenuItem_About";
            this.toolStripMenuItem_About.Text = "---About";
            this.toolStripMenuItem_About.Click += new System.EventHandler(this.toolStripMenuItem_About_Click);
            // 
            // panel_Input
            // 
            this.panel_Input.Controls.Add(this.inputBox);
            this.panel_Input.Controls.Add(this.button_Prev);
            this.panel_Input.Controls.Add(this.button_Next);
            this.panel_Input.Controls.Add(this.button_Translate);
            this.panel_Input.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_Input.Location = new System.Drawing.Point(0, 24);
            this.panel_Input.Name = "panel_Input";
            this.panel_Input.Size = new System.Drawing.Size(484, 32);
            this.panel_Input.TabIndex = 1;
            // 
            // inputBox
            // 
            this.inputBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.inputBox.DetectUrls = false;
            this.inputBox.Location = new System.Drawing.Point(4, 4);
            this.inputBox.Multiline = false;
            this.inputBox.Name = "inputBox";
            this.inputBox.Size = new System.Drawing.Size(282, 24);
            this.inputBox.TabIndex = 0;
            this.inputBox.Text = "";
            this.inputBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.inputBox_KeyDown);
            // 
            // button_Prev
            // 
            this.button_Prev.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Prev.Location = new System.Drawing.Point(290, 4);
            this.button_Prev.Name = "button_Prev";
            this.button_Prev.Size = new System.Drawing.Size(30, 24);
            this.button_Prev.TabIndex = 1;
            this.button_Prev.Text = "---";
            this.button_Prev.UseVisualStyleBackColor = true;
            this.button_Prev.Click += new System.EventHandler(this.button_Prev_Click);
            // 
            // button_Next
            // 
            this.button_Next.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Next.Location = new System.Drawing.Point(322, 4);
            this.button_Next.Name = "button_Next";
            this.button_Next.Size = new System.Drawing.Size(30, 24);
            this.button_Next.TabIndex = 2;
            this.button_Next.Text = "---";
            this.button_Next.UseVisualStyleBackColor = true;
            this.button_Next.Click += new System.EventHandler(this.button_Next_Click);
            // 
            // button_Translate
            // 
            this.button_Translate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Translate.Location = new System.Drawing.Point(356, 4);
            this.button_Translate.Name = "button_Translate";
            this.button_Translate.Size = new System.Drawing.Size(124, 24);
            this.button_Translate.TabIndex = 3;
            this.button_Translate.Text = "---Translate";
            this.button_Translate.UseVisualStyleBackColor = true;
            this.button_Translate.Click += new System.EventHandler(this.button_Translate_Click);
            // 
            // panel_Translations
            // 
            this.panel_Translations.AutoScroll = true;
            this.panel_Translations.BackColor = System.Drawing.SystemColors.Window;
            this.panel_Translations.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_Translations.Location = new System.Drawing.Point(0, 56);
            this.panel_Translations.Name = "panel_Translations";
            this.panel_Translations.Size = new System.Drawing.Size(484, 383);
            this.panel_Translations.TabIndex = 2;
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel_Pen});
            this.statusStrip.Location = new System.Drawing.Point(0, 439);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(484, 22);
            this.statusStrip.TabIndex = 3;
            // 
            // toolStripStatusLabel_Pen
            // 
            this.toolStripStatusLabel_Pen.Name = "toolStripStatusLabel_Pen";
            this.toolStripStatusLabel_Pen.Text = "---";
            // 
            // notifyIcon
            // 
            this.notifyIcon.Icon = global::EvteRo.Properties.Resources.WelvaFenApp;
            this.notifyIcon.Text = "---";
            this.notifyIcon.Visible = true;
            this.notifyIcon.MouseClick += new System.Windows.Forms.MouseEventHandler(this.notifyIcon_MouseClick);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(484, 461);
            this.Controls.Add(this.panel_Translations);
            this.Controls.Add(this.panel_Input);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.menuStrip);
            this.Icon = global::EvteRo.Properties.Resources.WelvaFenApp;
            this.MainMenuStrip = this.menuStrip;
            this.MinimumSize = new System.Drawing.Size(360, 200);
            this.Name = "MainForm";
            this.Text = "---";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.panel_Input.ResumeLayout(false);
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_File;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_Properties;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator_File;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_Exit;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_Dictionaries;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_DictionaryManagement;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_InstallDictionary;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_FlashCards;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_FlashCardAdmin;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_Learn;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_Practice;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_Rehearse;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_MultiplePairs;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_MultipleTargets;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_QnA;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_Spelling;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_Tools;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_ScanRules;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_VirtualPen;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_VPenOriginal;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_VPenBW1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_VPenBW2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_VPenBW3;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_VPenGrayscale;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_Help;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_About;
        private System.Windows.Forms.Panel panel_Input;
        internal EvteRo.Components.InputBox inputBox;
        private System.Windows.Forms.Button button_Prev;
        private System.Windows.Forms.Button button_Next;
        private System.Windows.Forms.Button button_Translate;
        private System.Windows.Forms.Panel panel_Translations;
        private System.Windows.Forms.StatusStrip statusStrip;
        internal System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel_Pen;
        internal System.Windows.Forms.NotifyIcon notifyIcon;
    }
}
