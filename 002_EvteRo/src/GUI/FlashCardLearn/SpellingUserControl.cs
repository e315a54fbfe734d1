/*
 * Runs a spelling drill: one side of a random flash card is shown, and the other side is masked
 * with one asterisk per character and revealed letter by letter as the user types it correctly.
 * SetFlashCardStack starts a session and ShowNextCard picks and masks a card. HandleKeyPress, fed
 * key presses from outside, checks each key against the next expected character and ends in
 * CorrectAnswerDisplay. The Next button calls ShowNextCard again. The session ends by raising
 * NoMoreCardsHandler once the shown-card count passes its limit or no card can be picked. Focus is
 * kept off the read-only text boxes by moving it to the zero-size label_Dummy.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using EvteRo.FlashCardNS;
using EvteRo.Util;
using EvteRo.Common.Util;
using EvteRo.Components;
using EvteRo.Properties;

namespace EvteRo.GUI.FlashCardLearn
{
    /// <summary>
    /// Spelling user control
    /// </summary>
    public partial class SpellingUserControl : UserControl
    {
        /// <summary>
        /// Delegate for event game
        /// </summary>
        public delegate void GameEventHandler(SpellingUserControl ctrl);

        /// <summary>
        /// Event for ending game because of no more card
        /// </summary>
        public event GameEventHandler NoMoreCardsHandler;

        /// <summary>
        /// Delegate for score
        /// </summary>
        /// <param name="newScore">Score</param>
        public delegate void ScoreChangedEventHandler(int newScore);

        /// <summary>
        /// Event for score
        /// </summary>
        public event ScoreChangedEventHandler ScoreChangedEvent;

        #region Members

        /// <summary>
        /// Current flash card stack
        /// </summary>
        private FlashCardStack currentFlashCardStack;

        /// <summary>
        /// Index of the next character to type
        /// </summary>
        private int currentCharIndex;

        /// <summary>
        /// Practice mode
        /// </summary>
        private bool m_practiceMode;

        /// <summary>
        /// Reverse mode
        /// </summary>
        private bool m_reverseMode;

        /// <summary>
        /// Number of cards to show
        /// </summary>
        private int numberOfCardToShow = 5;

        /// <summary>
        /// Number of cards shown
        /// </summary>
        private int numberOfCardsShown = -1;

        /// <summary>
        /// Factor for number of cards to show
        /// </summary>
        private int showCardFactor = 2;

        #endregion
        
        /// <summary>
        /// Constructor
        /// </summary>
        public SpellingUserControl()
        {
            // The controls must exist before texts and colors are set on them.
            InitializeComponent();
            SetTexts();
            // These colors hold only until the first ShowNextCard, which sets its own.
            textBox_AnswerLabel.BackColor = Constants.FlashCardBackColorNormal;
            textBox_MessageLabel.BackColor = Constants.FlashCardBackColorNormal;
            textBox_AnswerDisplay.BackColor = Constants.FlashCardBackColorNormal;
            textBox_AnswerDisplay.ForeColor = Constants.FlashCardFrontColorNormalText;
            textBox_MessageLabel.ForeColor = Constants.FlashCardFrontColorNormalText;
            textBox_AnswerLabel.ForeColor = Constants.FlashCardFrontColorNormalText;

            m_practiceMode = false;
            // Entering textBox_AnswerDisplay moves focus on to label_Dummy through its Enter
            // handler.
            textBox_AnswerDisplay.Focus();
        }

        #region Texts

        /// <summary>
        /// Function SetTexts
        /// </summary>
        private void SetTexts()
        {
            TextManager txtManager = TextManager.GetInstance();
            button_Next.Text = txtManager.GetText("TXT_LEARN_SPELL_BTN_NEXT");
            textBox_AnswerLabel.Text = txtManager.GetText("TXT_LEARN_SPELL_LBL_ANSWER");
            
            groupBox_Back.Text = txtManager.GetText("TXT_LEARN_SPELL_GB_BACK");
        }

        /// <summary>
        /// Function SetMessageText
        /// </summary>
        /// <param name="msgId">Message id</param>
        private void SetMessageText(string msgId)
        {
            textBox_MessageLabel.Text = TextManager.GetInstance().GetText(msgId);
            // Parks focus on the empty label so none of the read-only boxes holds the caret.
            label_Dummy.Focus();
        }
        #endregion

        #region Logic

        /// <summary>
        /// Function SetFlashCardStack
        /// </summary>
        /// <param name="inStack">Stack</param>
        /// <param name="inReverseMode">Reverse mode</param>
        /// <param name="inPracticeMode">Practice mode</param>
        public void SetFlashCardStack(FlashCardStack inStack, bool inReverseMode, bool inPracticeMode)
        {
            // Must be called before any key handling, because HandleKeyPress reads the card set by
            // ShowNextCard.
            m_practiceMode = inPracticeMode;
            currentFlashCardStack = inStack;
            numberOfCardsShown = 0;
            IList<FlashCard> cards = currentFlashCardStack.GetAllCardForLevel(FlashCardStack.CardLevel.Level4);
            // The limit is twice the Level4 card count. With 3 such cards the limit is 6: calls
            // one to six show cards, and the seventh call raises the count to 7, which is above 6,
            // so the end event fires.
            numberOfCardToShow = showCardFactor * cards.Count;
            m_reverseMode = inReverseMode;
            ShowNextCard();
        }

        /// <summary>
        /// Function ShowNextCard
        /// </summary>
        private void ShowNextCard()
        {
            // Each new card resets the message, image and colors that CorrectAnswerDisplay may
            // have changed.
            SetMessageText("TXT_LEARN_SPELLING_MSG_NEWCARD");

            pictureBox_AnswerCard.BackgroundImage = Resources.flashcard_back_bg;
            textBox_AnswerDisplay.ForeColor = Constants.FlashCardFrontColorNormalText;
            textBox_MessageLabel.ForeColor = Constants.FlashCardFrontColorNormalText;
            textBox_AnswerLabel.ForeColor = Constants.FlashCardFrontColorNormalText;
            textBox_AnswerDisplay.BackColor = Constants.FlashCardFrontColorNormal;
            textBox_MessageLabel.BackColor = Constants.FlashCardFrontColorNormal;
            textBox_AnswerLabel.BackColor = Constants.FlashCardFrontColorNormal;

            if (currentFlashCardStack != null)
            {
                IList<FlashCard> cards = null;
                FlashCard card = null;

                // Practice mode draws from all active cards and resets the count to 0 with a limit
                // of 99 on every call, so the count only reaches 1 here. The limit can then end
                // the session only when no card is found.
                if (m_practiceMode)
                {
                    cards = currentFlashCardStack.GetAllActiveFlashCards();
                    card = FlashCardManager.GetOneRandomCard(cards);
                    numberOfCardsShown = 0;
                    numberOfCardToShow = 99;
                }
                else
                {
                    // Normal mode draws only from Level4 cards, the same set used to size the
                    // limit.
                    cards = currentFlashCardStack.GetAllCardForLevel(FlashCardStack.CardLevel.Level4);
                    card = FlashCardManager.GetOneRandomCard(cards);
                }

                if (card != null)
                {
                    numberOfCardsShown++;

                    // The mask has one asterisk per character of the side to be typed: Back
                    // normally, Front in reverse mode. A null or empty side gives an empty mask.
                    string hiddenText = string.Empty;
                    flashCardDisplayControl_Source.SetFlashCard(card, FlashCardDisplayControl.CardMode.Front, m_reverseMode);

                    if (!m_reverseMode)
                    {
                        if ((card.Back != null) && (card.Back.Length > 0))
                        {
                            for (int i = 0; i < card.Back.Length; ++i)
                                hiddenText += "*";
                        }
                    }
                    else
                    {
                        if ((card.Front != null) && (card.Front.Length > 0))
                        {
                            for (int i = 0; i < card.Front.Length; ++i)
                                hiddenText += "*";
                        }


                    }

                    textBox_AnswerDisplay.Text = hiddenText;
                    // Typing starts again at the first character of the new answer.
                    currentCharIndex = 0;
                }
                else
                {
                    //Hide Card
                    flashCardDisplayControl_Source.Visible = false;
                    pictureBox_AnswerCard.Visible = false;
                    textBox_AnswerLabel.Visible = false;
                    textBox_AnswerDisplay.Visible = false;
                    textBox_MessageLabel.Visible = false;
                    textBox_AnswerDisplay.Text = "";
                    // With no card to show, every card control is hidden and the count is pushed
                    // past the limit so the check below raises the end event.
                    numberOfCardsShown = numberOfCardToShow + 1;
                }
            }

            // The event fires after the new card is already displayed. Handlers get this control
            // as their argument.
            if (numberOfCardsShown > numberOfCardToShow)
            {
                if (NoMoreCardsHandler != null)
                    NoMoreCardsHandler(this);
            }
            textBox_AnswerDisplay.Focus();
        }
        
        

        /// <summary>
        /// Handler Key press
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event</param>
        internal void HandleKeyPress(object sender, KeyPressEventArgs e)
        {
            // Only the typed character is used. The card comes back from the display control, so
            // it is the one ShowNextCard set last.
            char currentChar = e.KeyChar;
            FlashCard card = flashCardDisplayControl_Source.GetFlashCard();

            if (card != null)
            {
                string wordToCheck = card.Back;
                if (m_reverseMode)
                {
                    wordToCheck = card.Front;
                }
                // Once the revealed text equals the answer, further keys are ignored until the
                // next card.
                if (textBox_AnswerDisplay.Text != wordToCheck)
                {
                    if (wordToCheck != null && wordToCheck.Length > 0)
                    {
                        // Keeps the index within the answer, so keys after the last character
                        // cannot index past the end.
                        if (currentCharIndex >= 0 && currentCharIndex < wordToCheck.Length)
                        {
                            char expectedChar = wordToCheck[currentCharIndex];

                            // Comparison ignores case, but the display gets the expected
                            // character. For the answer "Haus", typing 'h' shows "H***".
                            char expectedCharLower = Char.ToLower(expectedChar);
                            char currentCharLower = Char.ToLower(currentChar);
                            if (expectedCharLower == currentCharLower)
                            {
                                //Display
                                char[] chars = textBox_AnswerDisplay.Text.ToCharArray();
                                // The asterisk at the current position is swapped for the correct
                                // letter and the index moves on by one.
                                chars[currentCharIndex] = expectedChar;
                                textBox_AnswerDisplay.Text = new string(chars);
                                currentCharIndex++;

                                if (textBox_AnswerDisplay.Text == wordToCheck)
                                {
                                    // Outside practice mode, a Level 2 card with a score from 75
                                    // to 99 gains 10 when the word is finished. Only the range is
                                    // checked before adding, so 95 becomes 105.
                                    if (m_practiceMode == false)
                                    {
                                        if (card.Level == 2)
                                        {
                                            if (card.Score >= 75 && card.Score < 100)
                                            {
                                                card.Score += 10; // update score bonus
                                            }
                                        }
                                    }
                                    //Done - Corrent answer
                                    SetMessageText("TXT_LEARN_SPELLING_MSG_CORRECT");
                                    // The Next button takes focus, so it is the control that moves
                                    // on to the next card.
                                    CorrectAnswerDisplay();
                                    button_Next.Focus();
                                }
                                else
                                {
                                    SetMessageText("TXT_LEARN_SPELLING_MSG_CORRECT_KEY");
                                }

                            }
                            else
                            {
                                // A wrong key costs 5 under the same Level 2 and 75–99 conditions.
                                // A score of 75 drops to 70, which is outside the range, so later
                                // mistakes cost nothing.
                                if (m_practiceMode == false)
                                {
                                    if (card.Level == 2)
                                    {
                                        if (card.Score >= 75 && card.Score < 100)
                                        {
                                            card.Score -= 5; // update score
                                        }
                                    }
                                }
                                SetMessageText("TXT_LEARN_SPELLING_MSG_INCORRECT_KEY");
                            }
                        }
                    }
                    else
                    {
                        // An empty answer already matches the blank mask and is stopped above, so
                        // only a null answer reaches this branch. It counts as solved on any key
                        // and earns the same bonus.
                        if (m_practiceMode == false)
                        {
                            if (card.Level == 2)
                            {
                                if (card.Score >= 75 && card.Score < 100)
                                {
                                    card.Score += 10; // update score
                                }
                            }
                        }
                        //Done - Empty Back field
                        SetMessageText("TXT_LEARN_SPELLING_MSG_CORRECT");
                        CorrectAnswerDisplay();
                        button_Next.Focus();
                    }
                }
            }
        }

        /// <summary>
        /// Function CorrectAnswerDisplay
        /// </summary>
        private void CorrectAnswerDisplay()
        {
            // These colors and the image stay until ShowNextCard restores the normal ones.
            flashCardDisplayControl_Source.SetDisplayMode(FlashCardDisplayControl.CardDisplayMode.Correct);
            pictureBox_AnswerCard.BackgroundImage = Resources.flashcard_back_bg_correct;
            textBox_AnswerDisplay.ForeColor = Constants.FlashCardFrontColorCorrectText;
            textBox_MessageLabel.ForeColor = Constants.FlashCardFrontColorCorrectText;
            textBox_AnswerLabel.ForeColor = Constants.FlashCardFrontColorCorrectText;
            textBox_AnswerDisplay.BackColor = Constants.FlashCardFrontColorCorrect;
            textBox_MessageLabel.BackColor = Constants.FlashCardFrontColorCorrect;
            textBox_AnswerLabel.BackColor = Constants.FlashCardFrontColorCorrect;
        }
        #endregion

        #region Handlers

        /// <summary>
        /// Event click for next buttton
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event</param>
        private void button_Next_Click(object sender, EventArgs e)
        {
            // Moves on to a new card. The count check inside may end the session.
            ShowNextCard();
        }

        /// <summary>
        /// Event for gaining focus on answer display
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event</param>
        private void textBox_AnswerDisplay_Enter(object sender, EventArgs e)
        {
            // Clicking or tabbing into the answer box sends focus on to the hidden label.
            label_Dummy.Focus();
        }

        /// <summary>
        /// Event for gaining focus on message display
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event</param>
        private void textBox_MessageLabel_Enter(object sender, EventArgs e)
        {
            label_Dummy.Focus();
        }

        /// <summary>
        /// Event for gaining focus on answer lable
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event</param>
        private void textBox_AnswerLabel_Enter(object sender, EventArgs e)
        {
            label_Dummy.Focus();
        }
        #endregion

    }
}
