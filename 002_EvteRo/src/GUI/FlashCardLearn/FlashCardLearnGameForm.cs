/*
 * Runs a flash-card learning session on a stack picked in a combo box, stepping through five game
 * modes: Rehearse, Multiple Pairs, Multiple Targets, QnA and Spelling. Load restores the last
 * stack and reverse setting from AppSettings and presses Play when that stack still exists.
 * StartGame swaps in the selected stack, follows its score event and always opens with Rehearse.
 * Each mode's user control raises an event when its round ends, and the matching *Done handler
 * counts the stack's cards per level to choose the next mode. The running stack is saved on every
 * game switch and when the form closes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using EvteRo.FlashCardNS;

namespace EvteRo.GUI.FlashCardLearn
{
    public partial class FlashCardLearnGameForm : Form
    {

        /// <summary>
        /// Stack of the running round, or null before the first StartGame. While a round runs,
        /// StackScoreChanged is subscribed to its ScoreChangedEvent. FormClosing saves it when it
        /// is not null.
        /// </summary>
        FlashCardStack currentStack;
        /// <summary>
        /// Copied from the checkbox only in StartGame, so ticking the box mid-round changes nothing
        /// until Play is pressed again.
        /// </summary>
        bool currentReverseMode;

        #region Constructors
        /// <summary>
        /// Constructor
        /// </summary>
        public FlashCardLearnGameForm(FlashCardStack inStack, bool inReverseMode)
        {
            // SetTexts writes to controls that InitializeComponent creates, so it must run after
            // it.
            this.InitializeComponent();
            this.SetTexts();

            // This stores the stack but neither subscribes to its score event nor starts a round.
            // Load later sets the checkbox from AppSettings, and Play replaces currentStack with
            // the combo box selection.
            currentStack = inStack;
            currentReverseMode = inReverseMode;
            this.checkBox_Reverse.Checked = inReverseMode;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public FlashCardLearnGameForm()
        {
            this.InitializeComponent();
            this.SetTexts();

            currentStack = null;
            currentReverseMode = false;
            this.checkBox_Reverse.Checked = currentReverseMode;
        }

        /// <summary>
        /// Overwrites every designer text on the form with the TextManager string for its key.
        /// </summary>
        private void SetTexts()
        {
            EvteRo.Util.TextManager tm = EvteRo.Util.TextManager.GetInstance();
            this.Text = tm.GetText("TXT_LEARN_CAPTION");
            this.button_Done.Text = tm.GetText("TXT_BUTTON_DONE");
            this.labelFlashCardStack.Text = tm.GetText("TXT_LEARN_GAME_APP_LBL_STACK");
            this.button_FlashCardManagement.Text = tm.GetText("TXT_LEARN_GAME_APP_BTN_EDIT");
            this.button_Play.Text = tm.GetText("TXT_LEARN_GAME_APP_BTN_PLAY");
            this.checkBox_Reverse.Text = tm.GetText("TXT_LEARN_GAME_APP_LBL_REVERSE");
            this.label_Rehearse.Text = tm.GetText("TXT_LEARN_GAME_APP_LBL_REHEARSE");
            this.label_MultiplePairs.Text = tm.GetText("TXT_LEARN_GAME_APP_LBL_MULTIPAIRS");
            this.label_MultipleTargets.Text = tm.GetText("TXT_LEARN_GAME_APP_LBL_MULTITARGETS");
            this.label_QnA.Text = tm.GetText("TXT_LEARN_GAME_APP_LBL_QNA");
            this.label_Spelling.Text = tm.GetText("TXT_LEARN_GAME_APP_LBL_SPELLING");
            this.button_Reset.Text = tm.GetText("TXT_LEARN_GAME_APP_BTN_RESET");
        }
        #endregion

        #region private methods

        /// <summary>
        /// Each Start*Mode method follows the same pattern. It colours its own label blue and the
        /// others black, and shows only its own progress bar. Bars 1 to 5 start at the y of the
        /// Rehearse, Multiple Pairs, Multiple Targets, QnA and Spelling labels (130, 105, 80, 55,
        /// 30) and all end at 143. This means the visible bar reaches from the current mode's row
        /// down to Rehearse. Finally the method replaces the panel's content with a new docked game
        /// control wired to its *Done handler.
        /// </summary>
        private void StartRehearseMode()
        {
            this.label_Rehearse.ForeColor = System.Drawing.Color.Blue;
            this.label_MultiplePairs.ForeColor = System.Drawing.Color.Black;
            this.label_MultipleTargets.ForeColor = System.Drawing.Color.Black;
            this.label_QnA.ForeColor = System.Drawing.Color.Black;
            this.label_Spelling.ForeColor = System.Drawing.Color.Black;

            this.pictureBox_Progress1.Visible = true;
            this.pictureBox_Progress2.Visible = false;
            this.pictureBox_Progress3.Visible = false;
            this.pictureBox_Progress4.Visible = false;
            this.pictureBox_Progress5.Visible = false;

            this.panel_GameBack.Controls.Clear();
            RehearseUserControl ctrl = new RehearseUserControl();
            ctrl.Dock = DockStyle.Fill;
            // When this fires, RehearseDone always moves on to Multiple Pairs.
            ctrl.MaxNoOfCardsShown += new RehearseUserControl.GameEventHandler(RehearseDone);
            ctrl.SetFlashCardStack(currentStack, this.currentReverseMode, false);
            this.panel_GameBack.Controls.Add(ctrl);
        }

        private void StartMultiplePairsMode()
        {
            this.label_Rehearse.ForeColor = System.Drawing.Color.Black;
            this.label_MultiplePairs.ForeColor = System.Drawing.Color.Blue;
            this.label_MultipleTargets.ForeColor = System.Drawing.Color.Black;
            this.label_QnA.ForeColor = System.Drawing.Color.Black;
            this.label_Spelling.ForeColor = System.Drawing.Color.Black;

            this.pictureBox_Progress1.Visible = false;
            this.pictureBox_Progress2.Visible = true;
            this.pictureBox_Progress3.Visible = false;
            this.pictureBox_Progress4.Visible = false;
            this.pictureBox_Progress5.Visible = false;

            this.panel_GameBack.Controls.Clear();
            MultiplePairsUserControl ctrl = new MultiplePairsUserControl();
            ctrl.Dock = DockStyle.Fill;
            ctrl.NoPairsLeftHandler += new MultiplePairsUserControl.GameEventHandler(MultiplePairsDone);
            ctrl.SetFlashCardStack(currentStack, this.currentReverseMode, false);
            this.panel_GameBack.Controls.Add(ctrl);
        }


        private void StartMultipleTargetsMode()
        {
            this.label_Rehearse.ForeColor = System.Drawing.Color.Black;
            this.label_MultiplePairs.ForeColor = System.Drawing.Color.Black;
            this.label_MultipleTargets.ForeColor = System.Drawing.Color.Blue;
            this.label_QnA.ForeColor = System.Drawing.Color.Black;
            this.label_Spelling.ForeColor = System.Drawing.Color.Black;

            this.pictureBox_Progress1.Visible = false;
            this.pictureBox_Progress2.Visible = false;
            this.pictureBox_Progress3.Visible = true;
            this.pictureBox_Progress4.Visible = false;
            this.pictureBox_Progress5.Visible = false;

            this.panel_GameBack.Controls.Clear();
            MultipleTargetsUserControl ctrl = new MultipleTargetsUserControl();
            ctrl.NoPairsLeftHandler += new MultipleTargetsUserControl.GameEventHandler(MultipleTargetsDone);
            ctrl.Dock = DockStyle.Fill;
            ctrl.SetFlashCardStack(currentStack, this.currentReverseMode, false);
            this.panel_GameBack.Controls.Add(ctrl);
        }


        private void StartQnAMode()
        {
            this.label_Rehearse.ForeColor = System.Drawing.Color.Black;
            this.label_MultiplePairs.ForeColor = System.Drawing.Color.Black;
            this.label_MultipleTargets.ForeColor = System.Drawing.Color.Black;
            this.label_QnA.ForeColor = System.Drawing.Color.Blue;
            this.label_Spelling.ForeColor = System.Drawing.Color.Black;

            this.pictureBox_Progress1.Visible = false;
            this.pictureBox_Progress2.Visible = false;
            this.pictureBox_Progress3.Visible = false;
            this.pictureBox_Progress4.Visible = true;
            this.pictureBox_Progress5.Visible = false;

            this.panel_GameBack.Controls.Clear();
            QnAUserControl ctrl = new QnAUserControl();
            ctrl.Dock = DockStyle.Fill;
            ctrl.NoMoreCardsHandler += new QnAUserControl.GameEventHandler(QnADone);
            ctrl.SetFlashCardStack(currentStack, this.currentReverseMode, false);
            this.panel_GameBack.Controls.Add(ctrl);
        }

        private void StartSpellingMode()
        {
            this.label_Rehearse.ForeColor = System.Drawing.Color.Black;
            this.label_MultiplePairs.ForeColor = System.Drawing.Color.Black;
            this.label_MultipleTargets.ForeColor = System.Drawing.Color.Black;
            this.label_QnA.ForeColor = System.Drawing.Color.Black;
            this.label_Spelling.ForeColor = System.Drawing.Color.Blue;

            this.pictureBox_Progress1.Visible = false;
            this.pictureBox_Progress2.Visible = false;
            this.pictureBox_Progress3.Visible = false;
            this.pictureBox_Progress4.Visible = false;
            this.pictureBox_Progress5.Visible = true;

            this.panel_GameBack.Controls.Clear();
            SpellingUserControl ctrl = new SpellingUserControl();
            ctrl.Dock = DockStyle.Fill;
            ctrl.NoMoreCardsHandler += new SpellingUserControl.GameEventHandler(SpellingDone);
            ctrl.SetFlashCardStack(currentStack, this.currentReverseMode, false);
            // KeyPreview is on, so the form sees key presses first and forwards them to the
            // spelling control. SpellingDone, or StartGame when a new game drops the round, removes
            // this handler; without that, each new spelling round would add another one.
            this.KeyPress += ctrl.HandleKeyPress;
            this.panel_GameBack.Controls.Add(ctrl);
        }

        #endregion

        #region Public methods

        /// <summary>
        /// The control argument is unused. StartMultiplePairsMode clears the panel itself.
        /// </summary>
        public void RehearseDone(RehearseUserControl ctrl)
        {
            StartMultiplePairsMode();
        }
        
        
        /// <summary>
        /// Goes to Multiple Targets when Level2 holds at least as many cards as Level0, and either
        /// Level1 is not empty or Level0 is empty; otherwise it goes back to Rehearse. For example,
        /// L0=3, L1=0, L2=5 passes the first test but fails the second, so Rehearse runs again.
        /// L0=2, L1=1, L2=2 and the all-empty 0/0/0 both go to Multiple Targets.
        /// </summary>
        public void MultiplePairsDone(MultiplePairsUserControl ctrl)
        {
            this.panel_GameBack.Controls.Clear();
            
            IList<FlashCard> level0s = currentStack.GetAllCardForLevel(FlashCardStack.CardLevel.Level0);
            IList<FlashCard> level1s = currentStack.GetAllCardForLevel(FlashCardStack.CardLevel.Level1);
            IList<FlashCard> level2s = currentStack.GetAllCardForLevel(FlashCardStack.CardLevel.Level2);

            int noOfLevel0 = level0s.Count;
            int noOfLevel1 = level1s.Count;
            int noOfLevel2 = level2s.Count;

            if (noOfLevel2 >= noOfLevel0 && (noOfLevel1 != 0 || noOfLevel0 == 0))
            {
                StartMultipleTargetsMode();
            }
            else
            {
                StartRehearseMode();
            }
        }
        
        public void MultipleTargetsDone(MultipleTargetsUserControl ctrl)
        {
            this.panel_GameBack.Controls.Clear();

            IList<FlashCard> level0s = currentStack.GetAllCardForLevel(FlashCardStack.CardLevel.Level0);
            IList<FlashCard> level1s = currentStack.GetAllCardForLevel(FlashCardStack.CardLevel.Level1);
            IList<FlashCard> level2s = currentStack.GetAllCardForLevel(FlashCardStack.CardLevel.Level2);
            IList<FlashCard> level3s = currentStack.GetAllCardForLevel(FlashCardStack.CardLevel.Level3);

            int noOfLevel0 = level0s.Count;
            int noOfLevel1 = level1s.Count;
            int noOfLevel2 = level2s.Count;
            int noOfLevel3 = level3s.Count;

            // Same test as in MultiplePairsDone, shifted up one level. For example, L0=0, L1=2,
            // L2=1, L3=2 goes to QnA. The same counts with L0=1 go back to Multiple Pairs, because
            // QnA is reached only after Level0 is empty.
            if (noOfLevel3 >= noOfLevel1 && (noOfLevel2 != 0 || noOfLevel1 == 0))
            {
                if (noOfLevel0 == 0)
                {
                    StartQnAMode();
                }
                else
                {
                    StartMultiplePairsMode();
                }
            }
            else
            {
                StartMultiplePairsMode();
            }
            
        }
        
        public void QnADone(QnAUserControl ctrl)
        {
            this.panel_GameBack.Controls.Clear();

            IList<FlashCard> level0s = currentStack.GetAllCardForLevel(FlashCardStack.CardLevel.Level0);
            IList<FlashCard> level1s = currentStack.GetAllCardForLevel(FlashCardStack.CardLevel.Level1);
            IList<FlashCard> level2s = currentStack.GetAllCardForLevel(FlashCardStack.CardLevel.Level2);
            IList<FlashCard> level3s = currentStack.GetAllCardForLevel(FlashCardStack.CardLevel.Level3);
            IList<FlashCard> level4s = currentStack.GetAllCardForLevel(FlashCardStack.CardLevel.Level4);

            int noOfLevel0And1 = level0s.Count + level1s.Count ;
            int noOfLevel2 = level2s.Count;
            int noOfLevel3 = level3s.Count;
            int noOfLevel4 = level4s.Count;

            // Same test shifted up once more. Spelling is chosen only when Levels 0 and 1 are both
            // empty; otherwise the session falls back to Multiple Targets. For example, L0+L1=0,
            // L2=1, L3=1, L4=3 goes to Spelling.
            if (noOfLevel4 >= noOfLevel2 && (noOfLevel3 != 0 || noOfLevel2 == 0))
            {
                if (noOfLevel0And1 == 0)
                {
                    StartSpellingMode();
                }
                else
                {
                    StartMultipleTargetsMode();
                }
            }
            else
            {
                StartMultipleTargetsMode();
            }
        }
        
        
        public void SpellingDone(SpellingUserControl ctrl)
        {
            // Unhooks first so this control stops getting key presses whichever branch follows.
            this.KeyPress -= ctrl.HandleKeyPress;
            this.panel_GameBack.Controls.Clear();

            IList<FlashCard> actives = currentStack.GetAllActiveFlashCards();
            IList<FlashCard> level0s = currentStack.GetAllCardForLevel(FlashCardStack.CardLevel.Level0);
            IList<FlashCard> level1s = currentStack.GetAllCardForLevel(FlashCardStack.CardLevel.Level1);
            IList<FlashCard> level2s = currentStack.GetAllCardForLevel(FlashCardStack.CardLevel.Level2);
            IList<FlashCard> level3s = currentStack.GetAllCardForLevel(FlashCardStack.CardLevel.Level3);
            IList<FlashCard> level4s = currentStack.GetAllCardForLevel(FlashCardStack.CardLevel.Level4);
            IList<FlashCard> level5s = currentStack.GetAllCardForLevel(FlashCardStack.CardLevel.Done);

            int noOfLevel0 = level0s.Count;
            int noOfLevel1 = level1s.Count;
            int noOfLevel2 = level2s.Count;
            int noOfLevel3 = level3s.Count;
            int noOfLevel4 = level4s.Count;
            int noOfLevel5 = level5s.Count;
            int noOfCardsInSpelling = noOfLevel0 + noOfLevel1 + noOfLevel2 + noOfLevel3;

            // The game is over once the Done count reaches the number of active cards. Yes on the
            // dialog resets the stack's levels and leaves the panel empty, and so does any other
            // answer. In every case no new round starts until Play is pressed. The reset is
            // written to disk on the next StartGame or when the form closes.
            if (noOfLevel5 >= actives.Count)
            {
                GameOverDlg dlg = new GameOverDlg();
                DialogResult result = dlg.ShowDialog(this);
                if (result == DialogResult.Yes)
                {
                    currentStack.ResetScore();
                    this.panel_GameBack.Controls.Clear();
                }
            }
            else
            {
                // Any card still in Levels 0 to 3 sends the session back to QnA. When none is left
                // there, Spelling repeats.
                if (noOfCardsInSpelling > 0)
                {
                    StartQnAMode();
                }
                else
                {
                    StartSpellingMode();
                }
            }
        }
        #endregion

        #region Events

        private void button_Done_Click(object sender, EventArgs e)
        {
            // When the form is shown with ShowDialog, setting DialogResult closes it, and
            // FormClosing then saves the stack.
            this.DialogResult = DialogResult.OK;
        }

        private void FlashCardLearnGameForm_Load(object sender, EventArgs e)
        {
            String selStack = EvteRo.Util.AppSettings.GetAppSettings().FCSLastGame;
            bool reverseMode = EvteRo.Util.AppSettings.GetAppSettings().FCSLastGameReverseMode;
            this.checkBox_Reverse.Checked = reverseMode;
       
            // Play is pressed automatically only when the saved stack name was found.
            // LoadStackCombobox may still select the first stack as a fallback, but that alone
            // does not start a game.
            bool found = LoadStackCombobox(selStack);
            if (found && this.comboBox_FlashCardStacks.SelectedIndex > -1)
            {
                this.button_Play.PerformClick();
            }

        }

        private void button_FlashCardManagement_Click(object sender, EventArgs e)
        {
            // The name is kept before the dialog opens so that the same stack can be reselected by
            // name after the list is reloaded.
            FlashCardStack stack = (FlashCardStack)this.comboBox_FlashCardStacks.SelectedItem;
            string stackName = stack != null ? stack.Name : "";

            FlashCardAdminDlg dlg = new FlashCardAdminDlg(stack);
            DialogResult diaRes = dlg.ShowDialog(this);
            if (DialogResult.OK == diaRes)
            {
                // After OK the list is rebuilt, and a new game starts only if a stack with the
                // remembered name still exists.
                bool found = LoadStackCombobox(stackName);
                if (found)
                {
                    this.button_Play.PerformClick();
                }
            }
        }

        /// <summary>
        /// Load data to the StackCombobox.
        /// </summary>
        private bool LoadStackCombobox(String selStack)
        {
            // Rebuilds the combo box from FlashCardManager and selects the stack whose Name equals
            // selStack exactly. If several stacks share that name, the last one stays selected. A
            // null name is treated as an empty one. When nothing matched, the first stack is
            // selected but false is returned. Changing the selection raises SelectedIndexChanged,
            // which enables Play and Reset.
            bool found = false;
            if (selStack == null)
            {
                selStack = "";
            }

            FlashCardManager manager = FlashCardManager.GetInstance();
            this.comboBox_FlashCardStacks.Items.Clear();
            List<FlashCardStack> stacks = manager.GetAllFlashCardStacks();
            foreach (FlashCardStack stack in stacks)
            {
                this.comboBox_FlashCardStacks.Items.Add(stack);
                if (selStack == stack.Name)
                {
                    this.comboBox_FlashCardStacks.SelectedItem = stack;
                    found = true;
                }
            }
            
            // A fallback selection, so Play is usable even when the remembered stack is gone.
            if (this.comboBox_FlashCardStacks.Items.Count > 0 &&
                this.comboBox_FlashCardStacks.SelectedIndex < 0)
            {
                this.comboBox_FlashCardStacks.SelectedIndex = 0;
            }
         
            return found;
        }

        /// <summary>
        /// Handler for ScoreChangedEvent of the running stack; it is added and removed in
        /// StartGame. A null stack is ignored. A percentage of 42 is shown as "42 %".
        /// </summary>
        public void StackScoreChanged(FlashCardStack inStack)
        {
            if (null != inStack)
            {
                int percentage = inStack.GetTotalPercentage();
                this.label_StackScore.Text = Convert.ToString(percentage) + " %";
                // ProgressBar.Value throws outside Minimum..Maximum (0..100 by default), so
                // GetTotalPercentage must stay in that range.
                this.progressBar_StackPercentage.Value = percentage;
            }
        }

        /// <summary>
        /// Same display update as StackScoreChanged, but for currentStack. It must not be called
        /// while currentStack is null; StartGame calls it only inside its null check.
        /// </summary>
        private void SetScoreInfo()
        {
            int percentage = currentStack.GetTotalPercentage();
            this.label_StackScore.Text = Convert.ToString(percentage) + " %";
            this.progressBar_StackPercentage.Value = percentage;

        }

        private void FlashCardLearnGameForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Saving here keeps progress made in an unfinished round.
            if (currentStack != null)
            {
                FlashCardManager manager = FlashCardManager.GetInstance();
                manager.SaveFlashCardStack(currentStack);
            }
        }

        private void button_Play_Click(object sender, EventArgs e)
        {
            StartGame();
        }

        private void StartGame()
        {
            // The display is reset to 0 and the old stack is unhooked and saved before the new one
            // is taken. Without the unhook, score changes of a stack that is no longer played
            // would still update this form.
            EvteRo.Util.AppSettings appSettings = EvteRo.Util.AppSettings.GetAppSettings();
            this.label_StackScore.Text = "0 %";
            this.progressBar_StackPercentage.Value = 0;
            if (currentStack != null)
            {
                currentStack.ScoreChangedEvent -= StackScoreChanged;
                FlashCardManager.GetInstance().SaveFlashCardStack(currentStack);
            }
            // The running round is dropped: a spelling control is unhooked from key presses as in
            // SpellingDone, and disposing each control also stops its timers.
            for (int i = this.panel_GameBack.Controls.Count - 1; i >= 0; i--)
            {
                Control ctrl = this.panel_GameBack.Controls[i];
                if (ctrl is SpellingUserControl)
                {
                    this.KeyPress -= ((SpellingUserControl)ctrl).HandleKeyPress;
                }
                ctrl.Dispose();
            }

            // The chosen stack and reverse mode go into AppSettings, so the next Load can resume
            // this game.
            this.currentStack = (FlashCardStack)this.comboBox_FlashCardStacks.SelectedItem;
            this.currentReverseMode = this.checkBox_Reverse.Checked;
            appSettings.FCSLastGame = currentStack.Name;
            appSettings.FCSLastGameReverseMode = this.currentReverseMode;

            if (currentStack != null)
            {
                // The handler is subscribed before SetScoreInfo, and the score is shown before
                // Rehearse starts, so the bar is correct from the first card.
                currentStack.ScoreChangedEvent += StackScoreChanged;
                SetScoreInfo();
                StartRehearseMode();
            }
        }

        private void button_Reset_Click(object sender, EventArgs e)
        {
            // StartGame saves and unhooks the running stack before it takes the selected one; when
            // that is the running stack, it saves the reset levels at once.
            FlashCardStack stack = (FlashCardStack)this.comboBox_FlashCardStacks.SelectedItem;
            if (stack != null)
            {
                stack.ResetScore();
                StartGame();
            }
        }

        private void comboBox_FlashCardStacks_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Play and Reset act on the selected stack, so they are enabled only while something
            // is selected.
            if (this.comboBox_FlashCardStacks.SelectedIndex > -1)
            {
                this.button_Play.Enabled = true;
                this.button_Reset.Enabled = true;
            }
            else
            {
                this.button_Play.Enabled = false;
                this.button_Reset.Enabled = false;
            }
        }

        #endregion
    }
}
