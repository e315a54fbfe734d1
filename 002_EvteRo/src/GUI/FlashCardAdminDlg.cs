/*
 * A Windows Forms dialog for editing flash card stacks and their cards in three panes: the stack
 * list, the cards of the selected stack, and an editor for one card. Selecting a stack sets
 * p_currentStack and fills the card list, and selecting a card loads it into the editor. Any edit
 * sets a dirty flag that enables Save and triggers a save prompt when the editor is reloaded or
 * the form closes. Saving writes the editor into the card at p_selectedFlashCardIndex, or appends
 * a new card when that index is -1. On close the manager's stacks are rebuilt from the stack list
 * and saved, while deleting or renaming a stack also removes its .fc1 file.
 */
namespace EvteRo.GUI
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;
    using EvteRo.Dictionaries;
    using EvteRo.FlashCardNS;
    using EvteRo.Util;
    using EvteRo.Common.Util;

    /// <summary>
    /// Besides the controls, holds the editing state shared by the handlers: the current stack, the
    /// dirty flag and the index of the card in the editor.
    /// </summary>
    public class FlashCardAdminDlg : Form
    {
        private IContainer components;
        private Button button_Done;
        private ListBox listBox_FlashCardStacks;
        private Button button_Properties;
        private Panel panel_Back;
        private GroupBox groupBox_FlashCard;
        private GroupBox groupBox_FlashCards;
        private Button button_NewFlashCard;
        private Button button_DeleteFlashCard;
        private ListBox listBox_FlashCards;
        private GroupBox groupBox_FlashCardStacks;
        private Button button_NewStack;
        private Button button_DeleteStack;
        private TextBox textBox_Back;
        private Label label_Back;
        private TextBox textBox_Front;
        private Label label_Front;
        private Button button_Save;
        private TextBox textBox_Notes;
        private CheckBox checkBox_Active;
        private Label label_Notes;
        private Button button_RecentTranslations;
        private Button button_Lookup;
        private Label label_ScoreValue;
        private Label label_Score;
        private Button button_ResetStack;
        private PictureBox pictureBox_Front;
        private PictureBox pictureBox_Back;
        /// <summary>
        /// Stack to preselect during Load, matched by reference against the manager's stacks;
        /// cleared once Load has run.
        /// </summary>
        private FlashCardStack p_selStackOnLoad;
        /// <summary>
        /// When true, Shown opens the new-stack dialog as soon as the form appears.
        /// </summary>
        private bool p_createNewStackOnLoad;
        /// <summary>
        /// Stack whose cards fill listBox_FlashCards; set from the stack list's SelectedItem, so it
        /// is null while no stack is selected.
        /// </summary>
        private FlashCardStack p_currentStack;
        /// <summary>
        /// Backing field for flashCardPanel_needsSave; assign through the property so the Save
        /// button stays in step.
        /// </summary>
        private bool p_fcp_needsSave;
        /// <summary>
        /// Index in listBox_FlashCards of the card loaded in the editor; -1 means the editor holds
        /// a new card, and saving appends it instead of overwriting one.
        /// </summary>
        private int p_selectedFlashCardIndex = -1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the three group boxes and wires every event handler. The card list and card
        /// editor boxes, and the Save, Delete, Lookup and Recent buttons, start disabled until a
        /// selection or input enables them. Equal minimum and maximum sizes fix the form at 800 by
        /// 500. Captions set here are replaced by SetTexts right after this call.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FlashCardAdminDlg));
            this.button_Done = new Button();
            this.listBox_FlashCardStacks = new ListBox();
            this.button_Properties = new Button();
            this.panel_Back = new Panel();
            this.groupBox_FlashCard = new GroupBox();
            this.label_Notes = new Label();
            this.textBox_Notes = new TextBox();
            this.textBox_Back = new TextBox();
            this.label_Back = new Label();
            this.pictureBox_Back = new PictureBox();
            this.label_ScoreValue = new Label();
            this.label_Score = new Label();
            this.label_Front = new Label();
            this.textBox_Front = new TextBox();
            this.button_Lookup = new Button();
            this.button_RecentTranslations = new Button();
            this.pictureBox_Front = new PictureBox();
            this.button_Save = new Button();
            this.checkBox_Active = new CheckBox();
            this.groupBox_FlashCards = new GroupBox();
            this.button_NewFlashCard = new Button();
            this.button_DeleteFlashCard = new Button();
            this.listBox_FlashCards = new ListBox();
            this.groupBox_FlashCardStacks = new GroupBox();
            this.button_ResetStack = new Button();
            this.button_DeleteStack = new Button();
            this.button_NewStack = new Button();
            this.panel_Back.SuspendLayout();
            this.groupBox_FlashCard.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Back)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Front)).BeginInit();
            this.groupBox_FlashCards.SuspendLayout();
            this.groupBox_FlashCardStacks.SuspendLayout();
            this.SuspendLayout();
            // 
            // button_Done
            // 
            this.button_Done.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.button_Done.FlatStyle = FlatStyle.System;
            this.button_Done.Location = new Point(701, 430);
            this.button_Done.Name = "button_Done";
            this.button_Done.Size = new Size(75, 23);
            this.button_Done.TabIndex = 20;
            this.button_Done.Text = "---Done";
            this.button_Done.UseVisualStyleBackColor = true;
            this.button_Done.Click += new EventHandler(this.button_Done_Click);
            // 
            // listBox_FlashCardStacks
            // 
            this.listBox_FlashCardStacks.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.listBox_FlashCardStacks.FormattingEnabled = true;
            this.listBox_FlashCardStacks.Location = new Point(6, 19);
            this.listBox_FlashCardStacks.Name = "listBox_FlashCardStacks";
            this.listBox_FlashCardStacks.Size = new Size(236, 329);
            this.listBox_FlashCardStacks.TabIndex = 1;
            this.listBox_FlashCardStacks.SelectedIndexChanged += new EventHandler(this.listBox_FlashCardStacks_SelectedIndexChanged);
            this.listBox_FlashCardStacks.DoubleClick += new EventHandler(this.listBox_FlashCardStacks_DoubleClick);
            // 
            // button_Properties
            // 
            this.button_Properties.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.button_Properties.Enabled = false;
            this.button_Properties.FlatStyle = FlatStyle.System;
            this.button_Properties.Location = new Point(167, 385);
            this.button_Properties.Name = "button_Properties";
            this.button_Properties.Size = new Size(75, 23);
            this.button_Properties.TabIndex = 5;
            this.button_Properties.Text = "---Properties";
            this.button_Properties.UseVisualStyleBackColor = true;
            this.button_Properties.Click += new EventHandler(this.button_Properties_Click);
            // 
            // panel_Back
            // 
            this.panel_Back.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.panel_Back.Controls.Add(this.groupBox_FlashCard);
            this.panel_Back.Controls.Add(this.groupBox_FlashCards);
            this.panel_Back.Controls.Add(this.groupBox_FlashCardStacks);
            this.panel_Back.Location = new Point(3, 3);
            this.panel_Back.Name = "panel_Back";
            this.panel_Back.Size = new Size(786, 428);
            this.panel_Back.TabIndex = 4;
            // 
            // groupBox_FlashCard
            // 
            this.groupBox_FlashCard.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.groupBox_FlashCard.Controls.Add(this.label_Notes);
            this.groupBox_FlashCard.Controls.Add(this.textBox_Notes);
            this.groupBox_FlashCard.Controls.Add(this.textBox_Back);
            this.groupBox_FlashCard.Controls.Add(this.label_Back);
            this.groupBox_FlashCard.Controls.Add(this.pictureBox_Back);
            this.groupBox_FlashCard.Controls.Add(this.label_ScoreValue);
            this.groupBox_FlashCard.Controls.Add(this.label_Score);
            this.groupBox_FlashCard.Controls.Add(this.label_Front);
            this.groupBox_FlashCard.Controls.Add(this.textBox_Front);
            this.groupBox_FlashCard.Controls.Add(this.button_Lookup);
            this.groupBox_FlashCard.Controls.Add(this.button_RecentTranslations);
            this.groupBox_FlashCard.Controls.Add(this.pictureBox_Front);
            this.groupBox_FlashCard.Controls.Add(this.button_Save);
            this.groupBox_FlashCard.Controls.Add(this.checkBox_Active);
            this.groupBox_FlashCard.Enabled = false;
            this.groupBox_FlashCard.Location = new Point(515, 7);
            this.groupBox_FlashCard.Name = "groupBox_FlashCard";
            this.groupBox_FlashCard.Size = new Size(268, 414);
            this.groupBox_FlashCard.TabIndex = 10;
            this.groupBox_FlashCard.TabStop = false;
            this.groupBox_FlashCard.Text = "---Flash card";
            // 
            // label_Notes
            // 
            this.label_Notes.AutoSize = true;
            this.label_Notes.Location = new Point(107, 275);
            this.label_Notes.Name = "label_Notes";
            this.label_Notes.Size = new Size(44, 13);
            this.label_Notes.TabIndex = 15;
            this.label_Notes.Text = "---Notes";
            // 
            // textBox_Notes
            // 
            this.textBox_Notes.AcceptsReturn = true;
            this.textBox_Notes.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.textBox_Notes.Location = new Point(20, 292);
            this.textBox_Notes.Multiline = true;
            this.textBox_Notes.Name = "textBox_Notes";
            this.textBox_Notes.Size = new Size(228, 58);
            this.textBox_Notes.TabIndex = 16;
            this.textBox_Notes.TextChanged += new EventHandler(this.textBox_Notes_TextChanged);
            // 
            // textBox_Back
            // 
            this.textBox_Back.AcceptsReturn = true;
            this.textBox_Back.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.textBox_Back.Location = new Point(20, 251);
            this.textBox_Back.Name = "textBox_Back";
            this.textBox_Back.Size = new Size(228, 20);
            this.textBox_Back.TabIndex = 14;
            this.textBox_Back.TextChanged += new EventHandler(this.textBox_Back_TextChanged);
            // 
            // label_Back
            // 
            this.label_Back.AutoSize = true;
            this.label_Back.Location = new Point(107, 226);
            this.label_Back.Name = "label_Back";
            this.label_Back.Size = new Size(41, 13);
            this.label_Back.TabIndex = 13;
            this.label_Back.Text = "---Back";
            // 
            // pictureBox_Back
            // 
            this.pictureBox_Back.BackgroundImage = global::EvteRo.Properties.Resources.flashcard_back_bg;
            this.pictureBox_Back.BackgroundImageLayout = ImageLayout.Stretch;
            this.pictureBox_Back.Location = new Point(9, 211);
            this.pictureBox_Back.Name = "pictureBox_Back";
            this.pictureBox_Back.Size = new Size(250, 150);
            this.pictureBox_Back.TabIndex = 22;
            this.pictureBox_Back.TabStop = false;
            // 
            // label_ScoreValue
            // 
            this.label_ScoreValue.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.label_ScoreValue.AutoSize = true;
            this.label_ScoreValue.Location = new Point(90, 366);
            this.label_ScoreValue.Name = "label_ScoreValue";
            this.label_ScoreValue.Size = new Size(13, 13);
            this.label_ScoreValue.TabIndex = 20;
            this.label_ScoreValue.Text = "0";
            // 
            // label_Score
            // 
            this.label_Score.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.label_Score.AutoSize = true;
            this.label_Score.Location = new Point(17, 366);
            this.label_Score.Name = "label_Score";
            this.label_Score.Size = new Size(47, 13);
            this.label_Score.TabIndex = 18;
            this.label_Score.Text = "---Score:";
            // 
            // label_Front
            // 
            this.label_Front.AutoSize = true;
            this.label_Front.Location = new Point(107, 36);
            this.label_Front.Name = "label_Front";
            this.label_Front.Size = new Size(40, 13);
            this.label_Front.TabIndex = 11;
            this.label_Front.Text = "---Front";
            // 
            // textBox_Front
            // 
            this.textBox_Front.AllowDrop = true;
            this.textBox_Front.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.textBox_Front.Location = new Point(20, 77);
            this.textBox_Front.Name = "textBox_Front";
            this.textBox_Front.Size = new Size(228, 20);
            this.textBox_Front.TabIndex = 12;
            this.textBox_Front.TextChanged += new EventHandler(this.textBox_Front_TextChanged);
            // 
            // button_Lookup
            // 
            this.button_Lookup.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.button_Lookup.Enabled = false;
            this.button_Lookup.FlatStyle = FlatStyle.System;
            this.button_Lookup.Location = new Point(174, 175);
            this.button_Lookup.Name = "button_Lookup";
            this.button_Lookup.Size = new Size(85, 23);
            this.button_Lookup.TabIndex = 18;
            this.button_Lookup.Text = "---Look up";
            this.button_Lookup.UseVisualStyleBackColor = true;
            this.button_Lookup.Click += new EventHandler(this.button_Lookup_Click);
            // 
            // button_RecentTranslations
            // 
            this.button_RecentTranslations.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.button_RecentTranslations.Enabled = false;
            this.button_RecentTranslations.FlatStyle = FlatStyle.System;
            this.button_RecentTranslations.Location = new Point(9, 175);
            this.button_RecentTranslations.Name = "button_RecentTranslations";
            this.button_RecentTranslations.Size = new Size(159, 23);
            this.button_RecentTranslations.TabIndex = 17;
            this.button_RecentTranslations.Text = "---Recent translations";
            this.button_RecentTranslations.UseVisualStyleBackColor = true;
            this.button_RecentTranslations.Click += new EventHandler(this.button_RecentTranslations_Click);
            // 
            // pictureBox_Front
            // 
            this.pictureBox_Front.BackgroundImage = global::EvteRo.Properties.Resources.flashcard_bg;
            this.pictureBox_Front.BackgroundImageLayout = ImageLayout.Stretch;
            this.pictureBox_Front.Location = new Point(9, 19);
            this.pictureBox_Front.Name = "pictureBox_Front";
            this.pictureBox_Front.Size = new Size(250, 150);
            this.pictureBox_Front.TabIndex = 21;
            this.pictureBox_Front.TabStop = false;
            // 
            // button_Save
            // 
            this.button_Save.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.button_Save.Enabled = false;
            this.button_Save.FlatStyle = FlatStyle.System;
            this.button_Save.Location = new Point(184, 385);
            this.button_Save.Name = "button_Save";
            this.button_Save.Size = new Size(75, 23);
            this.button_Save.TabIndex = 19;
            this.button_Save.Text = "---Save";
            this.button_Save.UseVisualStyleBackColor = true;
            this.button_Save.Click += new EventHandler(this.button_Save_Click);
            // 
            // checkBox_Active
            // 
            this.checkBox_Active.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.checkBox_Active.AutoSize = true;
            this.checkBox_Active.Location = new Point(9, 389);
            this.checkBox_Active.Name = "checkBox_Active";
            this.checkBox_Active.Size = new Size(159, 17);
            this.checkBox_Active.TabIndex = 12;
            this.checkBox_Active.Text = "---Available in practice mode";
            this.checkBox_Active.UseVisualStyleBackColor = true;
            this.checkBox_Active.Visible = false;
            this.checkBox_Active.CheckedChanged += new EventHandler(this.checkBox_Active_CheckedChanged);
            // 
            // groupBox_FlashCards
            // 
            this.groupBox_FlashCards.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this.groupBox_FlashCards.Controls.Add(this.button_NewFlashCard);
            this.groupBox_FlashCards.Controls.Add(this.button_DeleteFlashCard);
            this.groupBox_FlashCards.Controls.Add(this.listBox_FlashCards);
            this.groupBox_FlashCards.Enabled = false;
            this.groupBox_FlashCards.Location = new Point(261, 7);
            this.groupBox_FlashCards.Name = "groupBox_FlashCards";
            this.groupBox_FlashCards.Size = new Size(248, 414);
            this.groupBox_FlashCards.TabIndex = 6;
            this.groupBox_FlashCards.TabStop = false;
            this.groupBox_FlashCards.Text = "---Flash cards in stack";
            // 
            // button_NewFlashCard
            // 
            this.button_NewFlashCard.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.button_NewFlashCard.FlatStyle = FlatStyle.System;
            this.button_NewFlashCard.Location = new Point(86, 354);
            this.button_NewFlashCard.Name = "button_NewFlashCard";
            this.button_NewFlashCard.Size = new Size(75, 23);
            this.button_NewFlashCard.TabIndex = 8;
            this.button_NewFlashCard.Text = "---New";
            this.button_NewFlashCard.UseVisualStyleBackColor = true;
            this.button_NewFlashCard.Click += new EventHandler(this.button_NewFlashCard_Click);
            // 
            // button_DeleteFlashCard
            // 
            this.button_DeleteFlashCard.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.button_DeleteFlashCard.Enabled = false;
            this.button_DeleteFlashCard.FlatStyle = FlatStyle.System;
            this.button_DeleteFlashCard.Location = new Point(167, 354);
            this.button_DeleteFlashCard.Name = "button_DeleteFlashCard";
            this.button_DeleteFlashCard.Size = new Size(75, 23);
            this.button_DeleteFlashCard.TabIndex = 9;
            this.button_DeleteFlashCard.Text = "---Delete";
            this.button_DeleteFlashCard.UseVisualStyleBackColor = true;
            this.button_DeleteFlashCard.Click += new EventHandler(this.button_DeleteFlashCard_Click);
            // 
            // listBox_FlashCards
            // 
            this.listBox_FlashCards.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
            this.listBox_FlashCards.FormattingEnabled = true;
            this.listBox_FlashCards.Location = new Point(6, 19);
            this.listBox_FlashCards.Name = "listBox_FlashCards";
            this.listBox_FlashCards.Size = new Size(236, 329);
            this.listBox_FlashCards.TabIndex = 7;
            this.listBox_FlashCards.SelectedIndexChanged += new EventHandler(this.listBox_FlashCards_SelectedIndexChanged);
            this.listBox_FlashCards.Click += new EventHandler(this.listBox_FlashCards_Click);
            // 
            // groupBox_FlashCardStacks
            // 
            this.groupBox_FlashCardStacks.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this.groupBox_FlashCardStacks.Controls.Add(this.button_ResetStack);
            this.groupBox_FlashCardStacks.Controls.Add(this.button_DeleteStack);
            this.groupBox_FlashCardStacks.Controls.Add(this.button_NewStack);
            this.groupBox_FlashCardStacks.Controls.Add(this.listBox_FlashCardStacks);
            this.groupBox_FlashCardStacks.Controls.Add(this.button_Properties);
            this.groupBox_FlashCardStacks.Location = new Point(7, 7);
            this.groupBox_FlashCardStacks.Name = "groupBox_FlashCardStacks";
            this.groupBox_FlashCardStacks.Size = new Size(248, 414);
            this.groupBox_FlashCardStacks.TabIndex = 0;
            this.groupBox_FlashCardStacks.TabStop = false;
            this.groupBox_FlashCardStacks.Text = "---Flash card stacks";
            // 
            // button_ResetStack
            // 
            this.button_ResetStack.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.button_ResetStack.Enabled = false;
            this.button_ResetStack.FlatStyle = FlatStyle.System;
            this.button_ResetStack.Location = new Point(86, 385);
            this.button_ResetStack.Name = "button_ResetStack";
            this.button_ResetStack.Size = new Size(75, 23);
            this.button_ResetStack.TabIndex = 4;
            this.button_ResetStack.Text = "---Reset";
            this.button_ResetStack.UseVisualStyleBackColor = true;
            this.button_ResetStack.Click += new EventHandler(this.button_ResetStack_Click);
            // 
            // button_DeleteStack
            // 
            this.button_DeleteStack.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.button_DeleteStack.Enabled = false;
            this.button_DeleteStack.FlatStyle = FlatStyle.System;
            this.button_DeleteStack.Location = new Point(167, 356);
            this.button_DeleteStack.Name = "button_DeleteStack";
            this.button_DeleteStack.Size = new Size(75, 23);
            this.button_DeleteStack.TabIndex = 3;
            this.button_DeleteStack.Text = "---Delete";
            this.button_DeleteStack.UseVisualStyleBackColor = true;
            this.button_DeleteStack.Click += new EventHandler(this.button_DeleteStack_Click);
            // 
            // button_NewStack
            // 
            this.button_NewStack.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.button_NewStack.FlatStyle = FlatStyle.System;
            this.button_NewStack.Location = new Point(86, 356);
            this.button_NewStack.Name = "button_NewStack";
            this.button_NewStack.Size = new Size(75, 23);
            this.button_NewStack.TabIndex = 2;
            this.button_NewStack.Text = "---New";
            this.button_NewStack.UseVisualStyleBackColor = true;
            this.button_NewStack.Click += new EventHandler(this.button_NewStack_Click);
            // 
            // FlashCardAdminDlg
            // 
            this.AcceptButton = this.button_Done;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.Window;
            this.ClientSize = new Size(792, 466);
            this.Controls.Add(this.panel_Back);
            this.Controls.Add(this.button_Done);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximumSize = new Size(800, 500);
            this.MinimumSize = new Size(800, 500);
            this.Name = "FlashCardAdminDlg";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = SizeGripStyle.Hide;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "---Edit Flash cards";
            this.Load += new EventHandler(this.FlashCardAdminDlg_Load);
            this.Shown += new EventHandler(this.FlashCardAdminDlg_Shown);
            this.FormClosing += new FormClosingEventHandler(this.FlashCardAdminDlg_FormClosing);
            this.panel_Back.ResumeLayout(false);
            this.groupBox_FlashCard.ResumeLayout(false);
            this.groupBox_FlashCard.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Back)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Front)).EndInit();
            this.groupBox_FlashCards.ResumeLayout(false);
            this.groupBox_FlashCardStacks.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Colors the Front, Back and Notes labels with the front and back card colors from
        /// Constants.
        /// </summary>
        public FlashCardAdminDlg()
        {
            this.InitializeComponent();
            this.SetTexts();
            this.label_Back.BackColor = Constants.FlashCardBackColorNormal;
            this.label_Front.BackColor = Constants.FlashCardFrontColorNormal;
            this.label_Notes.BackColor = Constants.FlashCardBackColorNormal;
        }

        /// <summary>
        /// Same as the default constructor, and also remembers which stack Load should select.
        /// </summary>
        public FlashCardAdminDlg(FlashCardStack selStack)
        {
            this.InitializeComponent();
            this.SetTexts();
            this.label_Back.BackColor = Constants.FlashCardBackColorNormal;
            this.label_Front.BackColor = Constants.FlashCardFrontColorNormal;
            this.label_Notes.BackColor = Constants.FlashCardBackColorNormal;
            this.p_selStackOnLoad = selStack;
        }

        /// <summary>
        /// Only records whether Shown should start creating a stack; the label back colors keep
        /// their designer values.
        /// </summary>
        public FlashCardAdminDlg(bool createNewStackOnLoad)
        {
            this.InitializeComponent();
            this.SetTexts();
            this.p_createNewStackOnLoad = createNewStackOnLoad;
        }

        /// <summary>
        /// Replaces the dialog's captions with localized strings from TextManager, looked up by
        /// their TXT_FCADM_ keys.
        /// </summary>
        private void SetTexts()
        {
            var mngr = TextManager.GetInstance();
            Text = mngr.GetText("TXT_FCADM_CAPTION");
            groupBox_FlashCardStacks.Text = mngr.GetText("TXT_FCADM_GB_FCSTACKS");
            button_NewStack.Text = mngr.GetText("TXT_FCADM_BTN_NEWSTACK");
            button_DeleteStack.Text = mngr.GetText("TXT_FCADM_BTN_DELSTACK");
            button_Properties.Text = mngr.GetText("TXT_FCADM_BTN_PROPSTACK");
            groupBox_FlashCards.Text = mngr.GetText("TXT_FCADM_GB_FCLIST");
            button_NewFlashCard.Text = mngr.GetText("TXT_FCADM_BTN_NEWFC");
            button_DeleteFlashCard.Text = mngr.GetText("TXT_FCADM_BTN_DELFC");
            groupBox_FlashCard.Text = mngr.GetText("TXT_FCADM_GB_FC");
            label_Front.Text = mngr.GetText("TXT_FCADM_LBL_FRONT");
            button_RecentTranslations.Text = mngr.GetText("TXT_FCADM_BTN_RECENTTRANSLATIONS");
            button_Lookup.Text = mngr.GetText("TXT_FCADM_BTN_LOOKUP");
            label_Back.Text = mngr.GetText("TXT_FCADM_LBL_BACK");
            label_Notes.Text = mngr.GetText("TXT_FCADM_LBL_NOTES");
            label_Score.Text = mngr.GetText("TXT_FCADM_LBL_SCORE");
            button_Save.Text = mngr.GetText("TXT_FCADM_BTN_SAVE");
            button_Done.Text = mngr.GetText("TXT_FCADM_BTN_DONE");
            checkBox_Active.Text = mngr.GetText("TXT_FCADM_CHBX_ACTIVE");
            button_ResetStack.Text = mngr.GetText("TXT_FCADM_BTN_RESETSTACK");
        }

        /// <summary>
        /// Dirty flag for the card editor. Loading fields from code fires TextChanged, which sets
        /// it, so any code that fills the editor must set it back to false afterwards.
        /// </summary>
        private bool flashCardPanel_needsSave
        {
            get { return this.p_fcp_needsSave; }
            set
            {
                this.p_fcp_needsSave = value;
                this.button_Save.Enabled = this.p_fcp_needsSave;
            }
        }

        private void checkBox_Active_CheckedChanged(object sender, EventArgs e)
        {
            flashCardPanel_needsSave = true;
        }

        /// <summary>
        /// Lookup needs a word to translate, so it is enabled only while Front holds at least one
        /// character.
        /// </summary>
        private void textBox_Front_TextChanged(object sender, EventArgs e)
        {
            if (textBox_Front.Text.Length > 0)
                button_Lookup.Enabled = true;
            else
                button_Lookup.Enabled = false;

            flashCardPanel_needsSave = true;
        }

        private void textBox_Notes_TextChanged(object sender, EventArgs e)
        {
            flashCardPanel_needsSave = true;
        }

        private void textBox_Back_TextChanged(object sender, EventArgs e)
        {
            flashCardPanel_needsSave = true;
        }

        private void textBox1_TextChanged(object sender, EventArgs e)
        {
            flashCardPanel_needsSave = true;
        }

        /// <summary>
        /// The flag is cleared first. AddFlashCardToList deselects the list, and the resulting
        /// panel clear would otherwise ask to save the card being saved. CreateNewFlashCard then
        /// empties the editor for the next card.
        /// </summary>
        private void button_Save_Click(object sender, EventArgs e)
        {
            flashCardPanel_needsSave = false;
            this.AddFlashCardToList();
            this.CreateNewFlashCard();
        }

        /// <summary>
        /// On OK the chosen word and translation fill Front and Back. These assignments fire
        /// TextChanged, so the card stays dirty until Save is pressed.
        /// </summary>
        private void button_RecentTranslations_Click(object sender, EventArgs e)
        {
            var mngr = TranslationHistory.GetInstance();
            var allItems = mngr.GetAllTranslations();

            var dlg = new FlashCardTranslationHistoryDlg(FlashCardTranslationHistoryDlg.MODE_NORMAL, allItems);
            var ret = dlg.ShowDialog(this);
            if (ret == DialogResult.OK) {

                textBox_Front.Text = dlg.GetSelectedWord();
                textBox_Back.Text = dlg.GetSelectedTranslationStr();
                textBox_Notes.Text = "";
                checkBox_Active.Checked = true;
            }

        }

        /// <summary>
        /// Builds a single history item for the Front word and gathers its translations from every
        /// full-license dictionary. It then shows them in the history dialog without the word
        /// drop-down.
        /// </summary>
        private void button_Lookup_Click(object sender, EventArgs e)
        {
            var appLang = AppSettings.GetAppSettings().MenuLangId;
            var dictMngr = EvteRoManager.GetInstance();
            var dicts = dictMngr.GetAllFullLicenseDictionariesInOrder();

            var word = new TranslationHistoryItem();
            word.Word = textBox_Front.Text;
            word.TranslationList = new List<ITranslationBase>();


            IList<TranslationHistoryItem> transHistoryList = new List<TranslationHistoryItem>();
            transHistoryList.Add(word);

            // Walks the dictionaries from last to first, so with dictionaries A, B and C the
            // translations from C come first in the list.
            for (int i = dicts.Count-1; i >= 0; i--) {

                EvteRoObj dict = null;
                try {
                    dict = dicts[i];
                    IList<ITranslationBase> trList = dict.TranslateWord(word.Word, appLang);
                    foreach (ITranslationBase t in trList) {
                        word.TranslationList.Add(t);
                    }
                } catch (Exception) {
                    TextManager mgr = TextManager.GetInstance();
                    string msg = mgr.GetText("TXT_FCADM_CANNOT_TRANSLATE_1") + " " + word.Word + " " + mgr.GetText("TXT_FCADM_CANNOT_TRANSLATE_2") + " "+dict.GetName();
                    MessageBox.Show(this, msg,
                           mgr.GetText("TXT_FCADM_CANNOT_TRANSLATE_CAPTION"),
                           MessageBoxButtons.OK,
                           MessageBoxIcon.Error,
                           MessageBoxDefaultButton.Button1);                
                }
                
            }

            var dlg = new FlashCardTranslationHistoryDlg(FlashCardTranslationHistoryDlg.MODE_NODROPDOWN, transHistoryList);
            var ret = dlg.ShowDialog(this);
            if (ret == DialogResult.OK) {

                textBox_Front.Text = dlg.GetSelectedWord();
                textBox_Back.Text = dlg.GetSelectedTranslationStr();
                textBox_Notes.Text = "";
                checkBox_Active.Checked = true;
            }
        }

        /// <summary>
        /// Goes through FlashCardPanelSetCard, so clearing the editor can also prompt to save
        /// pending edits.
        /// </summary>
        private void FlashCardPanelClear()
        {
            this.FlashCardPanelSetCard(null);
        }

        /// <summary>
        /// Loads a card, or a blank editor for null, after offering to save any pending edits. This
        /// runs before the caller updates p_selectedFlashCardIndex, so a Yes writes into the
        /// previously edited card.
        /// </summary>
        private void FlashCardPanelSetCard(FlashCard inCard)
        {
            if (flashCardPanel_needsSave)
            {
                TextManager mngr = TextManager.GetInstance();
                // The flag is cleared before asking, so a No discards the edits and the prompt is
                // not raised again by the field changes below.
                flashCardPanel_needsSave = false;
                DialogResult ret = MessageBox.Show(this, mngr.GetText("TXT_FCADM_SAVE_FC"),
                                mngr.GetText("TXT_FCADM_SAVE_FC_CAPTION"),
                                MessageBoxButtons.YesNo,
                                MessageBoxIcon.Question,
                                MessageBoxDefaultButton.Button1);
                if (DialogResult.Yes == ret)
                {
                    this.AddFlashCardToList();
                    // AddFlashCardToList deselected the list; the card being loaded is selected
                    // again, so the panel edits it at its own index.
                    this.listBox_FlashCards.SelectedItem = inCard;
                }
            }

            if (inCard == null)
            {
                // Only the null case resets the index; for a real card the list handler records
                // the new index after this call returns.
                this.p_selectedFlashCardIndex = -1;
                this.textBox_Front.Text = "";
                this.textBox_Back.Text = "";
                this.textBox_Notes.Text = "";
                this.checkBox_Active.Checked = true;
                this.label_ScoreValue.Text = "0";
            }
            else
            {
                this.textBox_Front.Text = inCard.Front;
                this.textBox_Back.Text = inCard.Back;
                this.textBox_Notes.Text = inCard.Notes;
                this.checkBox_Active.Checked = inCard.PracticeMode;
                this.label_ScoreValue.Text = Convert.ToString(inCard.Score);
            }
            // The assignments above fired TextChanged and set the flag, so it is reset to show the
            // freshly loaded card as unchanged.
            flashCardPanel_needsSave = false;
        }

        /// <summary>
        /// Casts each list box item to FlashCardStack, so the cast fails if any item is of another
        /// type; a null collection gives an empty list.
        /// </summary>
        private IList<FlashCardStack> GetStackList(ListBox.ObjectCollection col)
        {
            IList<FlashCardStack> list = new List<FlashCardStack>();

            if (col != null)
            {
                foreach (var ob in col)
                {
                    list.Add((FlashCardStack)ob);
                }
            }

            return list;
        }

        /// <summary>
        /// The stack dialog receives the current stacks. On OK the new stack is added and selected,
        /// and the selection handler makes it p_currentStack with an empty card list. It reaches
        /// disk only when the form closes.
        /// </summary>
        private void CreateNewStack()
        {
            var dlg = new FlashCardStackDlg();

            dlg.SetExistingStacks(GetStackList(this.listBox_FlashCardStacks.Items));
            var ret = dlg.ShowDialog();
            if (DialogResult.OK == ret)
            {
                FlashCardStack fc = dlg.GetFlashCardStack();
                this.listBox_FlashCardStacks.Items.Add(fc);
                listBox_FlashCardStacks.SelectedItem = fc;
            }
        }

        private void button_NewStack_Click(object sender, EventArgs e)
        {
            this.CreateNewStack();
        }

        /// <summary>
        /// After confirmation, deletes the selected stack's .fc1 file, if present, from the user
        /// stack directory.
        /// </summary>
        private void button_DeleteStack_Click(object sender, EventArgs e)
        {
            TextManager mngr = TextManager.GetInstance();
            DialogResult ret = MessageBox.Show(this, mngr.GetText("TXT_FCADM_DELETE_FC"),
                            mngr.GetText("TXT_FCADM_DELETE_FC_CAPTION"),
                            MessageBoxButtons.YesNo,
                            MessageBoxIcon.Question,
                            MessageBoxDefaultButton.Button1);
            if (ret == DialogResult.Yes)
            {
                var index = this.listBox_FlashCardStacks.SelectedIndex;
                if (index > -1)
                {
                    FlashCardStack fc = (FlashCardStack)this.listBox_FlashCardStacks.SelectedItem;
                    //delete file if it exists
                    System.Text.StringBuilder b = new System.Text.StringBuilder();
                    b.AppendFormat("{0}{1}.fc1", UserData.GetFlashCardStackDir(), fc.Name);
                    FileInfo f = new FileInfo(b.ToString());
                    if (f.Exists)
                    {
                        f.Delete();
                    }
                    // Removing the stack from the list also drops it from storage, because
                    // FormClosing rebuilds the manager's stacks from this list.
                    this.listBox_FlashCardStacks.Items.RemoveAt(this.listBox_FlashCardStacks.SelectedIndex);
                }
            }
        }

        private void button_Properties_Click(object sender, EventArgs e)
        {
            EditSelectedFlashCardStack();
        }

        private void listBox_FlashCardStacks_DoubleClick(object sender, System.EventArgs e)
        {
            EditSelectedFlashCardStack();
        }

        /// <summary>
        /// Runs only with a current stack and a selected row. The stack dialog receives
        /// p_currentStack itself, and its name is read again after OK.
        /// </summary>
        private void EditSelectedFlashCardStack()
        {
            if (this.p_currentStack == null || this.listBox_FlashCardStacks.SelectedIndex < 0)
                return;

            var dlg = new FlashCardStackDlg();
            dlg.SetExistingStacks(GetStackList(this.listBox_FlashCardStacks.Items));
            dlg.SetFlashCardStack(this.p_currentStack);

            // The name before editing is kept so the file under that name can be deleted once the
            // stack is saved under its new name.
            String orgName = p_currentStack.Name;
            var selIndex = this.listBox_FlashCardStacks.SelectedIndex;
            var ret = dlg.ShowDialog();
            if (DialogResult.OK == ret)
            {
                // The reference is taken before the list is modified, because the stack selection
                // handler reassigns p_currentStack.
                FlashCardStack newFC = p_currentStack;
                try
                {
                    FlashCardManager mngr = FlashCardManager.GetInstance();
                    String newName = p_currentStack.Name;
                    //Delete old file if it exists.
                    System.Text.StringBuilder b = new System.Text.StringBuilder();
                    b.AppendFormat("{0}{1}.fc1", UserData.GetFlashCardStackDir(), orgName);
                    FileInfo f = new FileInfo(b.ToString());

                    if (f.Exists)
                    {
                        f.Delete();
                    }
                    mngr.SaveFlashCardStack(p_currentStack);
                } catch {
                    TextManager mngr = TextManager.GetInstance();
                    MessageBox.Show(this, mngr.GetText("TXT_FCADM_CANNOT_RENAME_FILE"),
                                    mngr.GetText("TXT_FCADM_CANNOT_RENAME_FILE_CAPTION"),
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Error,
                                    MessageBoxDefaultButton.Button1);
                }
                // Removing and reinserting at the same index makes the list show the possibly
                // changed name.
                this.listBox_FlashCardStacks.Items.RemoveAt(selIndex);
                this.listBox_FlashCardStacks.Items.Insert(selIndex, newFC);
            }
        }

        /// <summary>
        /// Enables the card list and stack buttons only while a stack is selected. The editor is
        /// cleared before p_currentStack changes, so a Yes to the save prompt writes into the stack
        /// that was being edited.
        /// </summary>
        private void listBox_FlashCardStacks_SelectedIndexChanged(object sender, EventArgs e)
        {
            var selInd = this.listBox_FlashCardStacks.SelectedIndex;
            var val = selInd > -1;

            this.groupBox_FlashCards.Enabled = val;
            this.button_DeleteStack.Enabled = val;
            this.button_Properties.Enabled = val;
            this.button_ResetStack.Enabled = val;

            this.FlashCardPanelClear();
            this.listBox_FlashCards.Items.Clear();

            FlashCardStack sel = (FlashCardStack)this.listBox_FlashCardStacks.SelectedItem;
            if (sel != null)
            {
                foreach (var c in sel.GetAllFlashCards())
                {
                    this.listBox_FlashCards.Items.Add(c);
                }
            }
            p_currentStack = sel;
        }

        /// <summary>
        /// When the list reports the index already recorded for the editor, the editor is reset to
        /// a blank new card. No selection clears and disables it, and any other selection loads
        /// that card.
        /// </summary>
        private void listBox_FlashCards_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (p_selectedFlashCardIndex == listBox_FlashCards.SelectedIndex)
            {
                CreateNewFlashCard();
            }
            else if (this.listBox_FlashCards.SelectedIndex < 0)
            {
                this.FlashCardPanelClear();
                this.groupBox_FlashCard.Enabled = false;
                this.button_DeleteFlashCard.Enabled = false;
            }
            else
            {
                FlashCard card = (FlashCard)this.listBox_FlashCards.SelectedItem;
                this.FlashCardPanelSetCard(card);
                this.groupBox_FlashCard.Enabled = true;
                this.button_DeleteFlashCard.Enabled = true;
            }
            // Recorded only after loading, so the save prompt inside FlashCardPanelSetCard still
            // targets the card edited before.
            p_selectedFlashCardIndex = listBox_FlashCards.SelectedIndex;
        }

        private void button_NewFlashCard_Click(object sender, EventArgs e)
        {
            this.CreateNewFlashCard();
        }

        /// <summary>
        /// Deselecting first lets the list handler clear the editor, prompting to save if needed,
        /// and disable it; the editor is re-enabled below. The index becomes -1, so the next save
        /// appends a new card.
        /// </summary>
        private void CreateNewFlashCard()
        {
            this.listBox_FlashCards.SelectedIndex = -1;
            p_selectedFlashCardIndex = -1;
            this.textBox_Front.Text = "";
            this.textBox_Back.Text = "";
            this.textBox_Notes.Text = "";
            this.checkBox_Active.Checked = true;
            this.groupBox_FlashCard.Enabled = true;
            this.textBox_Front.Focus();
            label_ScoreValue.Text = "0";
            // Clearing the fields fired TextChanged, so the empty card is marked unchanged here.
            flashCardPanel_needsSave = false;
        }

        /// <summary>
        /// The Delete button is enabled only while a card is selected, so SelectedItem and
        /// p_currentStack are set. The card is removed from both the stack and the list to keep
        /// them matching.
        /// </summary>
        private void button_DeleteFlashCard_Click(object sender, EventArgs e)
        {
            FlashCardStack stack = p_currentStack;
            // Unsaved edits go with the deleted card. Else the selection change below would offer
            // to save them at the card's index, which then holds the next card or none.
            flashCardPanel_needsSave = false;
            stack.RemoveFlashCard((FlashCard)this.listBox_FlashCards.SelectedItem);
            this.listBox_FlashCards.Items.RemoveAt(this.listBox_FlashCards.SelectedIndex);
            // After the removal the index follows whatever the list now selects, possibly -1.
            p_selectedFlashCardIndex = listBox_FlashCards.SelectedIndex;
            this.FlashCardPanelClear();
            this.groupBox_FlashCard.Enabled = false;
        }

        /// <summary>
        /// Commits the editor. With p_selectedFlashCardIndex 2, the card at row 2 gets the editor's
        /// values, which are copied before the row is removed and reinserted. With -1, a new card
        /// is appended to both the list and p_currentStack. The score is not written back in either
        /// branch.
        /// </summary>
        private void AddFlashCardToList()
        {
            var stack = this.p_currentStack;
            if (p_selectedFlashCardIndex > -1)
            {
                //update object
                FlashCard fc = (FlashCard)this.listBox_FlashCards.Items[p_selectedFlashCardIndex];
                fc.Front = this.textBox_Front.Text;
                fc.Back = this.textBox_Back.Text;
                fc.Notes = this.textBox_Notes.Text;
                fc.PracticeMode = this.checkBox_Active.Checked;
                //Update display string
                int index = p_selectedFlashCardIndex;
                this.listBox_FlashCards.Items.RemoveAt(index);
                this.listBox_FlashCards.Items.Insert(index, fc);
            }
            else
            {
                //add item
                FlashCard fc = new FlashCard();
                fc.Front = this.textBox_Front.Text;
                fc.Back = this.textBox_Back.Text;
                fc.Notes = this.textBox_Notes.Text;
                fc.PracticeMode = this.checkBox_Active.Checked;
                this.listBox_FlashCards.Items.Add(fc);
                stack.AddFlashCard(fc);
            }
            // Ends with nothing selected and the index at -1, so the editor no longer points at
            // the saved card.
            listBox_FlashCards.SelectedItem = null;
            p_selectedFlashCardIndex = -1;
        }

        /// <summary>
        /// Setting DialogResult closes the modal dialog, which raises FormClosing and saves.
        /// </summary>
        private void button_Done_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Recent translations is enabled only if the history has items. The stack list is filled
        /// from the manager, and the stack passed to the constructor is selected when it is the
        /// same object, which loads its cards.
        /// </summary>
        private void FlashCardAdminDlg_Load(object sender, EventArgs e)
        {
            var mngr = TranslationHistory.GetInstance();
            var allItems = mngr.GetAllTranslations();
            if (allItems.Count > 0)
                this.button_RecentTranslations.Enabled = true;


            //Fill in Flash card stacks
            var fcMngr = FlashCardManager.GetInstance();
            List<FlashCardStack> fcList = fcMngr.GetAllFlashCardStacks();
            foreach (FlashCardStack fc in fcList)
            {
                this.listBox_FlashCardStacks.Items.Add(fc);

                if (p_selStackOnLoad != null && p_selStackOnLoad == fc)
                {
                    this.listBox_FlashCardStacks.SelectedItem = fc;
                }
            }
            p_selStackOnLoad = null;
        }

        /// <summary>
        /// Creating the stack here, not in Load, shows the stack dialog after this form is visible.
        /// </summary>
        private void FlashCardAdminDlg_Shown(object sender, EventArgs e)
        {
            if (this.p_createNewStackOnLoad)
                this.CreateNewStack();
        }

        private void listBox_FlashCards_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Runs on every close. It offers to save a dirty card, then replaces the manager's stacks
        /// with the list box's stacks in list order and saves them all. Stacks deleted in this
        /// dialog are therefore dropped.
        /// </summary>
        private void FlashCardAdminDlg_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (flashCardPanel_needsSave)
            {
                TextManager mngr = TextManager.GetInstance();
                flashCardPanel_needsSave = false;
                DialogResult ret = MessageBox.Show(this, mngr.GetText("TXT_FCADM_SAVE_FC"),
                                mngr.GetText("TXT_FCADM_SAVE_FC_CAPTION"),
                                MessageBoxButtons.YesNo,
                                MessageBoxIcon.Question,
                                MessageBoxDefaultButton.Button1);
                if (DialogResult.Yes == ret)
                {
                    this.AddFlashCardToList();

                }
            }

            //Save flash cards.
            FlashCardManager mngr2 = FlashCardManager.GetInstance();
            mngr2.ClearFlashCardStacks();
            foreach (var obj in listBox_FlashCardStacks.Items)
            {
                mngr2.AddFlashCardStack((FlashCardStack)obj);
            }
            mngr2.SaveFlashCardStacks();
        }

        /// <summary>
        /// The Reset button is enabled only while a stack is selected, so p_currentStack is set
        /// here.
        /// </summary>
        private void button_ResetStack_Click(object sender, EventArgs e)
        {
            p_currentStack.ResetScore();
        }
    }
}
