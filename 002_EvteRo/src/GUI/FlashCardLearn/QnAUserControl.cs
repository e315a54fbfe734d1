/*
 * Runs a timed question-and-answer drill over a flash card stack. The owner first passes the stack
 * to SetFlashCardStack. On Load the control either starts a one-shot delay timer or reports that
 * it is done. Each card cycle goes ShowNextCard, then the user presses Show or lets the 30-step
 * card timer run out, then grades the answer, and the answer timer leads back to ShowNextCard. The
 * counters numberOfShownCards and numberOfCardsToShow, and the practice and reverse flags, are
 * shared by these handlers. When no card can be drawn, HandleDone blanks both displays, disables
 * the buttons and raises NoMoreCardsHandler.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using EvteRo.Components;
using EvteRo.FlashCardNS;
using EvteRo.Util;

namespace EvteRo.GUI.FlashCardLearn
{
    public partial class QnAUserControl : UserControl
    {
        /// <summary>
        /// Placeholder card for both displays before the first question, between questions on the
        /// back side, and after the session ends, so no display keeps an earlier card.
        /// </summary>
        private FlashCard emptyFlashCard = new FlashCard();
        private FlashCardStack currentStack;
        /// <summary>
        /// Upper bound for numberOfShownCards. SetFlashCardStack sets it from the Level3 card
        /// count, and practice mode replaces it with 99.
        /// </summary>
        private int numberOfCardsToShow;
        private int numberOfShownCards;

        private int showCardFactor = 2; // x times of each card to show

        /// <summary>
        /// In practice mode the pool is all active cards and grading leaves scores alone; otherwise
        /// the pool is the Level3 cards and grading may change a score.
        /// </summary>
        private bool p_practiceMode;
        /// <summary>
        /// Passed to every SetFlashCard call, so the front and back displays always use the same
        /// orientation.
        /// </summary>
        private bool p_reverseMode;

        public QnAUserControl()
        {
            InitializeComponent();
            SetTexts();

            p_practiceMode = false;
        }

        private void SetTexts()
        {
            TextManager tm = TextManager.GetInstance();
            this.groupBox_back.Text = tm.GetText("TXT_LEARN_QNA_GB_BACK");
            this.button_Correct.Text = tm.GetText("TXT_LEARN_QNA_BTN_CORRECT");
            this.button_Incorrect.Text = tm.GetText("TXT_LEARN_QNA_BTN_INCORRECT");
            this.button_Show.Text = tm.GetText("TXT_LEARN_QNA_BTN_SHOW");
        }

        /// <summary>
        /// Must be called before the control loads, because the Load handler reads currentStack. It
        /// resets the shown counter and sizes the session from the current Level3 cards.
        /// </summary>
        public void SetFlashCardStack(FlashCardStack inStack,
                                      bool inReverseMode,
                                      bool inPracticeMode)
        {
            p_practiceMode = inPracticeMode;
            p_reverseMode = inReverseMode;
            currentStack = inStack;
            numberOfShownCards = 0;
            IList<FlashCard> cards =
                currentStack.GetAllCardForLevel(FlashCardStack.CardLevel.Level3);
            // For example, 4 Level3 cards with showCardFactor 2 give a limit of 8 questions.
            numberOfCardsToShow = showCardFactor * cards.Count;
        }

        /// <summary>
        /// Every session starts from a blank state: empty cards on both displays, the back display
        /// hidden, and all buttons disabled.
        /// </summary>
        private void QnAUserControl_Load(object sender, System.EventArgs e)
        {
            this.flashCardDisplayControl_Front.SetFlashCard(
                this.emptyFlashCard, 
                FlashCardDisplayControl.CardMode.Front,
                p_reverseMode);
            this.flashCardDisplayControl_Back.SetFlashCard(
                this.emptyFlashCard,
                FlashCardDisplayControl.CardMode.Back,
                p_reverseMode);
            this.flashCardDisplayControl_Back.Visible = false;
            this.button_Correct.Enabled = false;
            this.button_Incorrect.Enabled = false;
            this.button_Show.Enabled = false;

            IList<FlashCard> cards =
                currentStack.GetAllCardForLevel(FlashCardStack.CardLevel.Level3);
            // Practice mode replaces the pool with all active cards and raises the cap to 99.
            if ( p_practiceMode )
            {
                cards = currentStack.GetAllActiveFlashCards();
                numberOfShownCards = 0;
                numberOfCardsToShow = 99;
            }

            // When there are cards to ask, the first question is deferred to timer_StartDelay, so
            // it appears after Load returns; otherwise the session ends at once.
            if ((numberOfShownCards < numberOfCardsToShow) &&
                cards.Count > 0)
            {
                this.timer_StartDelay.Start();
            }
            else
            {
                HandleDone();
            }
        }

        /// <summary>
        /// The pool is read again on each call, so it reflects the stack as it is at that moment.
        /// </summary>
        private void ShowNextCard()
        {
            IList<FlashCard> cards =
                currentStack.GetAllCardForLevel(FlashCardStack.CardLevel.Level3);
            if (p_practiceMode)
            {
                cards = currentStack.GetAllActiveFlashCards();
                // This counter is reset on every call in practice mode, so the 99 cap is never
                // reached and practice ends only when no active cards remain.
                numberOfShownCards = 0;
                numberOfCardsToShow = 99;
            }

            if ((numberOfShownCards < numberOfCardsToShow) &&
                cards.Count > 0)
            {
                // While a question is open only Show is usable; Correct and Incorrect wait until
                // the back side is revealed.
                this.button_Correct.Enabled = false;
                this.button_Incorrect.Enabled = false;
                this.button_Show.Enabled = true;
                numberOfShownCards++;
                FlashCard card = FlashCardManager.GetOneRandomCard(cards);
                this.flashCardDisplayControl_Front.SetFlashCard( 
                    card,
                    FlashCardDisplayControl.CardMode.Front,
                    p_reverseMode);
                // The back is cleared so the previous answer does not stay visible next to the new
                // question.
                this.flashCardDisplayControl_Back.SetFlashCard(
                    this.emptyFlashCard,
                    FlashCardDisplayControl.CardMode.Back,
                    p_reverseMode);

                // Progress restarts at 0 and advances one step per tick in timer_Card_Tick.
                this.timer_Card.Start();
                this.progressBar_Timer.Value = 0;
            }
            else
            {
                HandleDone();
            }
        }
        /// <summary>
        /// Leaves both displays blank and all buttons disabled, then notifies the owner through
        /// NoMoreCardsHandler if anything is subscribed.
        /// </summary>
        private void HandleDone()
        {
            this.flashCardDisplayControl_Front.SetFlashCard(
                this.emptyFlashCard,
                FlashCardDisplayControl.CardMode.Front,
                p_reverseMode);
            this.flashCardDisplayControl_Back.SetFlashCard(
                this.emptyFlashCard,
                FlashCardDisplayControl.CardMode.Back,
                p_reverseMode);
            this.button_Correct.Enabled = false;
            this.button_Incorrect.Enabled = false;
            this.button_Show.Enabled = false;

            if (null != NoMoreCardsHandler)
            {
                NoMoreCardsHandler(this);
            }
        }

        /// <summary>
        /// Revealing the answer stops the countdown and enables grading. The back display takes
        /// whichever card is currently on the front.
        /// </summary>
        private void button_Show_Click(object sender, EventArgs e)
        {
            this.button_Correct.Enabled = true;
            this.button_Incorrect.Enabled = true;
            this.button_Show.Enabled = false;
            this.timer_Card.Stop();

            FlashCard card = this.flashCardDisplayControl_Front.GetFlashCard();
            this.flashCardDisplayControl_Back.SetFlashCard(
                card,
                FlashCardDisplayControl.CardMode.Back,
                p_reverseMode);
        }

        private void button_Correct_Click(object sender, EventArgs e)
        {
            CorrectAnswer();
        }

        private void button_Incorrect_Click(object sender, EventArgs e)
        {
            IncorrectAnswer();
        }

        /// <summary>
        /// Outside practice mode, a card at Level 2 with a Score from 50 to 74 gains 10, so 70
        /// becomes 80; all other cards keep their score.
        /// </summary>
        private void CorrectAnswer()
        {
            FlashCard card = flashCardDisplayControl_Front.GetFlashCard();

            if (!p_practiceMode)
            {
                if (card.Level == 2 && card.Score < 75 && card.Score >= 50)
                {
                    card.Score = card.Score + 10;
                }
            }

            // All buttons stay disabled while the result is shown, so no second grade can be given
            // before timer_Answer moves on after 500 ms.
            this.button_Correct.Enabled = false;
            this.button_Incorrect.Enabled = false;
            this.button_Show.Enabled = false;

            this.flashCardDisplayControl_Front.SetDisplayMode(
                FlashCardDisplayControl.CardDisplayMode.Correct);
            this.flashCardDisplayControl_Back.SetDisplayMode(
                FlashCardDisplayControl.CardDisplayMode.Correct);

            this.timer_Answer.Start();
        }

        /// <summary>
        /// Uses the same Level and Score band as CorrectAnswer but subtracts 5, so 50 becomes 45.
        /// </summary>
        private void IncorrectAnswer()
        {
            FlashCard card = flashCardDisplayControl_Front.GetFlashCard();

            if (!p_practiceMode)
            {
                if (card.Level == 2 && card.Score < 75 && card.Score >= 50)
                {
                    card.Score = card.Score - 5;
                }
            }

            this.button_Correct.Enabled = false;
            this.button_Incorrect.Enabled = false;
            this.button_Show.Enabled = false;

            this.flashCardDisplayControl_Front.SetDisplayMode(
                FlashCardDisplayControl.CardDisplayMode.Incorrect);
            this.flashCardDisplayControl_Back.SetDisplayMode(
                FlashCardDisplayControl.CardDisplayMode.Incorrect);

            this.timer_Answer.Start();
        }

        /// <summary>
        /// Raised by HandleDone when the session ends, with this control as the argument.
        /// </summary>
        public event GameEventHandler NoMoreCardsHandler;
        public delegate void GameEventHandler(QnAUserControl ctrl);

        public event ScoreChangedEventHandler ScoreChangedEvent;
        public delegate void ScoreChangedEventHandler(int newScore);

        /// <summary>
        /// Fires every 1000 ms while a question is open; with Maximum 30, the user has 30 seconds.
        /// </summary>
        private void timer_Card_Tick(object sender, EventArgs e)
        {
            int newValue = progressBar_Timer.Value + 1;
            // On timeout the answer is revealed but only Incorrect is enabled, so an unanswered
            // card can only be graded as wrong.
            if (newValue >= progressBar_Timer.Maximum)
            {
                progressBar_Timer.Value = progressBar_Timer.Maximum;
                this.timer_Card.Stop();

                FlashCard card = flashCardDisplayControl_Front.GetFlashCard();

                flashCardDisplayControl_Back.SetFlashCard(
                    card,
                    FlashCardDisplayControl.CardMode.Back,
                    p_reverseMode);

                this.progressBar_Timer.Value = this.progressBar_Timer.Maximum;
                this.button_Correct.Enabled = false;
                this.button_Incorrect.Enabled = true;
                this.button_Show.Enabled = false;
            }
            else
            {
                progressBar_Timer.Value = newValue;
            }
        }

        /// <summary>
        /// The interval is 1 ms, and stopping the timer on its first tick makes it fire once. It
        /// then shows both displays and draws the first question.
        /// </summary>
        private void timer_StartDelay_Tick(object sender, EventArgs e)
        {
            this.flashCardDisplayControl_Front.Visible = true;
            this.flashCardDisplayControl_Back.Visible = true;
            this.timer_StartDelay.Stop();
            ShowNextCard();
        }

        /// <summary>
        /// One-shot pause after grading, so the Correct or Incorrect display mode stays visible for
        /// 500 ms before the next card.
        /// </summary>
        private void timer_Answer_Tick(object sender, EventArgs e)
        {
            this.timer_Answer.Stop();
            ShowNextCard();
        }
    }
}
