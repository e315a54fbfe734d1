/*
 * Lets the user pick an active flash card stack and start one practice mode on it. The mode is
 * fixed when the form is constructed. The constructor builds the controls, then fills in localized
 * texts from TextManager, choosing the group box, button and description texts by the mode. On
 * Load, and again after the stack management dialog returns OK, the stack combo box is refilled
 * from FlashCardManager. Selecting a stack enables the play button and the reverse checkbox. Play
 * builds the mode's user control, or a separate game form for Game, hands it the selected stack
 * and the reverse flag, shows it modally and disposes it once it closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using EvteRo.FlashCardNS;
using EvteRo.Util;
using EvteRo.GUI.FlashCardLearn;

namespace EvteRo.GUI
{
    public class FlashCardPracticeApp : Form
    {
        /// <summary>
        /// Enumeration for training mode
        /// </summary>
        public enum LearnMode
        {
            /// <summary>
            /// Game mode through the use of <see cref="FlashCardLearnGameForm"/>
            /// </summary>
            Game = 0,
            /// <summary>
            /// Rehearse mode through the use of <see cref="RehearseUserControl" />
            /// </summary>
            Rehearse,
            /// <summary>
            /// Multiple pairs mode through the use of <see cref="MultiplePairsUserControl" />
            /// </summary>
            MultiplePairs,
            /// <summary>
            /// Multiple targets mode through the use of <see cref="MultipleTargetsUserControl" />
            /// </summary>
            MultipleTargets,
            /// <summary>
            /// QnA mode through the use of <see cref="QnAUserControl" />
            /// </summary>
            QnA,
            /// <summary>
            /// Spelling mode through the use of <see cref="SpellingUserControl" />
            /// </summary>
            Spelling
        }

        /// <summary>
        /// Set once in the constructor and read by SetTexts and button_PlayGame_Click; Game, and
        /// any value neither switch names, goes to the default branch in both.
        /// </summary>
        LearnMode currentMode;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            // The shown InitializeComponent never assigns components, so this check keeps Dispose
            // from calling into null.
            if (disposing && (this.components != null)) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FlashCardPracticeApp));
            this.button_Done = new System.Windows.Forms.Button();
            this.button_FlashCardManagement = new System.Windows.Forms.Button();
            this.checkBox_Reverse = new System.Windows.Forms.CheckBox();
            this.labelFlashCardStack = new System.Windows.Forms.Label();
            this.comboBox_FlashCardStacks = new System.Windows.Forms.ComboBox();
            this.groupBox_Game = new System.Windows.Forms.GroupBox();
            this.button_PlayGame = new System.Windows.Forms.Button();
            this.richTextBox_Game = new System.Windows.Forms.RichTextBox();
            this.groupBox_Game.SuspendLayout();
            this.SuspendLayout();
            // 
            // button_Done
            // 
            this.button_Done.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Done.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button_Done.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.button_Done.Location = new System.Drawing.Point(455, 67);
            this.button_Done.Name = "button_Done";
            this.button_Done.Size = new System.Drawing.Size(75, 23);
            this.button_Done.TabIndex = 0;
            this.button_Done.Text = "---Done";
            this.button_Done.UseVisualStyleBackColor = true;
            // 
            // button_FlashCardManagement
            // 
            this.button_FlashCardManagement.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_FlashCardManagement.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.button_FlashCardManagement.Location = new System.Drawing.Point(403, 23);
            this.button_FlashCardManagement.Name = "button_FlashCardManagement";
            this.button_FlashCardManagement.Size = new System.Drawing.Size(226, 23);
            this.button_FlashCardManagement.TabIndex = 1;
            this.button_FlashCardManagement.Text = "---Edit flashcard stack";
            this.button_FlashCardManagement.UseVisualStyleBackColor = true;
            this.button_FlashCardManagement.Click += new System.EventHandler(this.button_FlashCardManagement_Click);
            // 
            // checkBox_Reverse
            // 
            this.checkBox_Reverse.AutoSize = true;
            this.checkBox_Reverse.Enabled = false;
            this.checkBox_Reverse.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.checkBox_Reverse.Location = new System.Drawing.Point(270, 26);
            this.checkBox_Reverse.Name = "checkBox_Reverse";
            this.checkBox_Reverse.Size = new System.Drawing.Size(110, 18);
            this.checkBox_Reverse.TabIndex = 9;
            this.checkBox_Reverse.Text = "---Reverse cards";
            this.checkBox_Reverse.UseVisualStyleBackColor = true;
            // 
            // labelFlashCardStack
            // 
            this.labelFlashCardStack.AutoSize = true;
            this.labelFlashCardStack.Location = new System.Drawing.Point(12, 8);
            this.labelFlashCardStack.Name = "labelFlashCardStack";
            this.labelFlashCardStack.Size = new System.Drawing.Size(94, 13);
            this.labelFlashCardStack.TabIndex = 1;
            this.labelFlashCardStack.Text = "---Flash card stack";
            // 
            // comboBox_FlashCardStacks
            // 
            this.comboBox_FlashCardStacks.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_FlashCardStacks.FormattingEnabled = true;
            this.comboBox_FlashCardStacks.Location = new System.Drawing.Point(12, 25);
            this.comboBox_FlashCardStacks.Name = "comboBox_FlashCardStacks";
            this.comboBox_FlashCardStacks.Size = new System.Drawing.Size(252, 21);
            this.comboBox_FlashCardStacks.TabIndex = 0;
            this.comboBox_FlashCardStacks.SelectedIndexChanged += new System.EventHandler(this.comboBox_FlashCardStacks_SelectedIndexChanged);
            // 
            // groupBox_Game
            // 
            this.groupBox_Game.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox_Game.Controls.Add(this.button_Done);
            this.groupBox_Game.Controls.Add(this.button_PlayGame);
            this.groupBox_Game.Controls.Add(this.richTextBox_Game);
            this.groupBox_Game.Location = new System.Drawing.Point(12, 52);
            this.groupBox_Game.Name = "groupBox_Game";
            this.groupBox_Game.Size = new System.Drawing.Size(617, 96);
            this.groupBox_Game.TabIndex = 4;
            this.groupBox_Game.TabStop = false;
            this.groupBox_Game.Text = "---Game";
            // 
            // button_PlayGame
            // 
            this.button_PlayGame.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_PlayGame.Enabled = false;
            this.button_PlayGame.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.button_PlayGame.Location = new System.Drawing.Point(536, 67);
            this.button_PlayGame.Name = "button_PlayGame";
            this.button_PlayGame.Size = new System.Drawing.Size(75, 23);
            this.button_PlayGame.TabIndex = 10;
            this.button_PlayGame.Text = "---PlayGame";
            this.button_PlayGame.UseVisualStyleBackColor = true;
            this.button_PlayGame.Click += new System.EventHandler(this.button_PlayGame_Click);
            // 
            // richTextBox_Game
            // 
            this.richTextBox_Game.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.richTextBox_Game.BackColor = System.Drawing.SystemColors.Window;
            this.richTextBox_Game.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.richTextBox_Game.Location = new System.Drawing.Point(17, 19);
            this.richTextBox_Game.Name = "richTextBox_Game";
            this.richTextBox_Game.ReadOnly = true;
            this.richTextBox_Game.Size = new System.Drawing.Size(585, 40);
            this.richTextBox_Game.TabIndex = 11;
            this.richTextBox_Game.TabStop = false;
            this.richTextBox_Game.Text = "Flash card game, a mix of all the practice modes.";
            // 
            // FlashCardPracticeApp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(641, 160);
            this.Controls.Add(this.groupBox_Game);
            this.Controls.Add(this.button_FlashCardManagement);
            this.Controls.Add(this.checkBox_Reverse);
            this.Controls.Add(this.labelFlashCardStack);
            this.Controls.Add(this.comboBox_FlashCardStacks);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(649, 194);
            this.Name = "FlashCardPracticeApp";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "---Learn";
            this.Load += new System.EventHandler(this.FlashCardPracticeApp_Load);
            this.groupBox_Game.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Its DialogResult is OK, so clicking it closes this form when shown modally without
        /// needing a click handler.
        /// </summary>
        private Button button_Done;
        private Button button_FlashCardManagement;
        private Label labelFlashCardStack;
        private ComboBox comboBox_FlashCardStacks;
        /// <summary>
        /// Starts disabled in the designer and is enabled only while a stack is selected; its
        /// Checked value is passed to whichever practice view is started.
        /// </summary>
        private CheckBox checkBox_Reverse;
        private GroupBox groupBox_Game;
        private Button button_PlayGame;
        private RichTextBox richTextBox_Game;

        /// <summary>
        /// main constructor. uses a parameter value to know what to do with the passed in form.
        /// </summary>
        /// <param name="inMode"></param>
        public FlashCardPracticeApp(LearnMode inMode) {
            // Must run before SetTexts, which writes into the controls created here; calling
            // SetTexts first would hit null fields.
            InitializeComponent();
            currentMode = inMode;
            // Comes after currentMode is assigned because the switch in SetTexts reads it to pick
            // the mode texts.
            SetTexts();
        }

        /// <summary>
        /// set texts on all the gui objects
        /// </summary>
        private void SetTexts() {
            TextManager tm = TextManager.GetInstance();
            Text = tm.GetText("TXT_FC_PRAC_APP_CAPTION");
            labelFlashCardStack.Text = tm.GetText("TXT_FC_PRAC_APP_LBL_STACK");
            checkBox_Reverse.Text = tm.GetText("TXT_FC_PRAC_APP_CB_REVERSE");
            button_FlashCardManagement.Text = tm.GetText("TXT_FC_PRAC_APP_FCMGMT");
            button_Done.Text = tm.GetText("TXT_FC_PRAC_APP_BTN_DONE");
            // Each practice mode has its own text keys, while Game uses the default branch, so an
            // unlisted mode shows the game texts.
            switch (currentMode) {
                case LearnMode.Rehearse:
                    button_PlayGame.Text = tm.GetText("TXT_FC_PRAC_APP_BTN_PLAY_REHEARSE");
                    groupBox_Game.Text = tm.GetText("TXT_FC_PRAC_APP_GB_REHEARSE");
                    richTextBox_Game.Text = tm.GetText("TXT_FC_PRAC_APP_TEXT_REHEARSE");
                    break;
                case LearnMode.MultiplePairs:
                    button_PlayGame.Text = tm.GetText("TXT_FC_PRAC_APP_BTN_PLAY_MPAIRS");
                    groupBox_Game.Text = tm.GetText("TXT_FC_PRAC_APP_GB_MPAIRS");
                    richTextBox_Game.Text = tm.GetText("TXT_FC_PRAC_APP_TEXT_MPAIRS");
                    break;
                case LearnMode.MultipleTargets:
                    button_PlayGame.Text = tm.GetText("TXT_FC_PRAC_APP_BTN_PLAY_MTARGETS");
                    groupBox_Game.Text = tm.GetText("TXT_FC_PRAC_APP_GB_MTARGETS");
                    richTextBox_Game.Text = tm.GetText("TXT_FC_PRAC_APP_TEXT_MTARGETS");
                    break;
                case LearnMode.QnA:
                    button_PlayGame.Text = tm.GetText("TXT_FC_PRAC_APP_BTN_PLAY_QNA");
                    groupBox_Game.Text = tm.GetText("TXT_FC_PRAC_APP_GB_QNA");
                    richTextBox_Game.Text = tm.GetText("TXT_FC_PRAC_APP_TEXT_QNA");
                    break;
                case LearnMode.Spelling:
                    button_PlayGame.Text = tm.GetText("TXT_FC_PRAC_APP_BTN_PLAY_SPELLING");
                    groupBox_Game.Text = tm.GetText("TXT_FC_PRAC_APP_GB_SPELLING");
                    richTextBox_Game.Text = tm.GetText("TXT_FC_PRAC_APP_TEXT_SPELLING");
                    break;
                default:
                    button_PlayGame.Text = tm.GetText("TXT_FC_PRAC_APP_BTN_PLAY_GAME");
                    groupBox_Game.Text = tm.GetText("TXT_FC_PRAC_APP_GB_GAME");
                    richTextBox_Game.Text = tm.GetText("TXT_FC_PRAC_APP_TEXT_GAME");
                    break;
            }
        }
        /// <summary>
        /// lets the user add and change flash card stacks
        /// </summary>
        private void button_FlashCardManagement_Click(object sender, EventArgs e) {
            FlashCardAdminDlg flashCardWin = new FlashCardAdminDlg();
            // ShowDialog blocks until the management dialog closes, with this form as its owner.
            DialogResult result = flashCardWin.ShowDialog(this);
            // The result is a plain enum value, so it stays usable after the dialog is disposed.
            flashCardWin.Dispose();
            // Only OK reloads the list; reloading selects the first stack again, so a previous
            // choice is not kept.
            if (result == DialogResult.OK)
                LoadFlashCardCombo();
        }

        /// <summary>
        /// load flash card stacks from Flash manager
        /// </summary>
        private void FlashCardPracticeApp_Load(object sender, EventArgs e) {
            // The stacks are loaded on Load rather than in the constructor, so the list is read
            // when the form is about to be shown.
            LoadFlashCardCombo();
        }

        /// <summary>
        /// populate flash card stack combobox
        /// </summary>
        private void LoadFlashCardCombo() {
            // populate the combo box with the flash card stacks
            comboBox_FlashCardStacks.Items.Clear();
            // The stack objects themselves are stored as combo items, so the list shows their
            // ToString text and SelectedItem can be cast straight back to FlashCardStack.
            FlashCardManager fm = FlashCardManager.GetInstance();
            List<FlashCardStack> activeStacks = fm.GetAllActiveFlashCardStacks();
            foreach (FlashCardStack stack in activeStacks) {
                comboBox_FlashCardStacks.Items.Add(stack);
            }
            // show the first item
            if (comboBox_FlashCardStacks.Items.Count > 0) {
                // Setting the index raises SelectedIndexChanged, which enables play and reverse;
                // with zero active stacks nothing is selected and on first load both stay disabled
                // as the designer left them.
                comboBox_FlashCardStacks.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// enable or disable play button
        /// </summary>
        private void comboBox_FlashCardStacks_SelectedIndexChanged(object sender, EventArgs e) {
            // SelectedIndex is -1 when nothing is selected; keeping play disabled then means
            // button_PlayGame_Click never sees a null SelectedItem.
            if (comboBox_FlashCardStacks.SelectedIndex > -1) {
                button_PlayGame.Enabled = true;
                checkBox_Reverse.Enabled = true;
            } else {
                button_PlayGame.Enabled = false;
                checkBox_Reverse.Enabled = false;
            }
        }
        /// <summary>
        /// button_PlayGame_Click plays practice game
        /// </summary>
        private void button_PlayGame_Click(object sender, EventArgs e) {
            // Stays null on the Game path, which disposes its own form, so the check after the
            // switch disposes only the practice host forms.
            FlashCardLearnPracticeForm gameForm = null;
             // Play is only enabled while an index is selected, and LoadFlashCardCombo adds only
             // FlashCardStack items, so this cast gets a stack.
             FlashCardStack stack = (FlashCardStack)comboBox_FlashCardStacks.SelectedItem;
             switch (currentMode) {
                 case LearnMode.Rehearse:

                     RehearseUserControl rehearseControl = new RehearseUserControl();
                     // Each practice control gets the same setup: the stack, the reverse flag and
                     // true. It fills its host through DockStyle.Fill and is shown inside
                     // FlashCardLearnPracticeForm.
                     rehearseControl.SetFlashCardStack(stack, checkBox_Reverse.Checked, true);
                     rehearseControl.Dock = DockStyle.Fill;
                     gameForm = new FlashCardLearnPracticeForm(rehearseControl);
                     gameForm.ShowDialog(this);
                     break;
                 case LearnMode.MultiplePairs:

                     // Same pattern as Rehearse; only the control type differs.
                     MultiplePairsUserControl mpControl = new MultiplePairsUserControl();
                     mpControl.SetFlashCardStack(stack, checkBox_Reverse.Checked, true);
                     mpControl.Dock = DockStyle.Fill;
                     gameForm = new FlashCardLearnPracticeForm(mpControl);
                     gameForm.ShowDialog(this);
                     break;
                 case LearnMode.MultipleTargets:

                     // Same pattern as Rehearse; only the control type differs.
                     MultipleTargetsUserControl mtControl = new MultipleTargetsUserControl();
                     mtControl.SetFlashCardStack(stack, checkBox_Reverse.Checked, true);
                     mtControl.Dock = DockStyle.Fill;
                     gameForm = new FlashCardLearnPracticeForm(mtControl);
                     gameForm.ShowDialog(this);
                     break;
                 case LearnMode.QnA:

                     // Same pattern as Rehearse; only the control type differs.
                     QnAUserControl quControl = new QnAUserControl();
                     quControl.SetFlashCardStack(stack, checkBox_Reverse.Checked, true);
                     quControl.Dock = DockStyle.Fill;
                     gameForm = new FlashCardLearnPracticeForm(quControl);
                     gameForm.ShowDialog(this);
                     break;
                 case LearnMode.Spelling:

                     // Same pattern as Rehearse; only the control type differs.
                     SpellingUserControl spControl = new SpellingUserControl();
                     spControl.SetFlashCardStack(stack, checkBox_Reverse.Checked, true);
                     spControl.Dock = DockStyle.Fill;
                     gameForm = new FlashCardLearnPracticeForm(spControl);
                     gameForm.ShowDialog(this);
                     break;
                 default:
                     // Game mode uses its own form built directly from the stack and the reverse
                     // flag instead of hosting a user control, and it is disposed here as soon as
                     // ShowDialog returns.
                     FlashCardLearnGameForm game = new FlashCardLearnGameForm(stack , checkBox_Reverse.Checked);
                     game.ShowDialog(this);
                     game.Dispose();
                     break;
             }
             // A practice form shown modally is only hidden when it closes.
             if (gameForm != null)
                 gameForm.Dispose();
        }

    }
}
