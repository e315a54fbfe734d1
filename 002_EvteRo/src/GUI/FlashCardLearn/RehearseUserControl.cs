/*
 * Shows one flash card at a time, front and back side by side, each card drawn at random from the
 * stack. SetFlashCardStack must be called first: it sets the mode, resets the count and shows the
 * first card, and each Next click then calls ShowNextCard again. Outside practice mode every card
 * shown has its level raised by one. The round ends by raising MaxNoOfCardsShown once more cards
 * have been shown than the limit allows, or when no card can be drawn.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using EvteRo.FlashCardNS;

namespace EvteRo.GUI.FlashCardLearn
{
    public partial class RehearseUserControl : UserControl
    {
        #region Events
        public delegate void GameEventHandler(RehearseUserControl ctrl);
        /// <summary>
        /// Raised by ShowNextCard when the round is over; the handler receives this control.
        /// </summary>
        public event GameEventHandler MaxNoOfCardsShown;

        public delegate void ScoreChangedEventHandler(int newScore);
        public event ScoreChangedEventHandler ScoreChangedEvent;
        #endregion

        #region Member Variables
        private FlashCardStack currentFlashCardStack;
        /// <summary>
        /// Limit for a round: showCardFactor times the number of level-0 cards when the round
        /// starts.
        /// </summary>
        private int numberOfCardToShow;
        /// <summary>
        /// Cards shown so far in this round; compared against numberOfCardToShow after each draw.
        /// </summary>
        private int numberOfCardsShown;

        private int showCardFactor = 2; // 2 cards are displayed for each card in the stack

        private bool p_practiceMode;
        private bool p_reverseMode;
        #endregion
        
        #region Constructor / Methods

        public RehearseUserControl()
        {
            InitializeComponent();
            SetTexts();

            p_practiceMode = false;
        }

        private void SetTexts()
        {
            EvteRo.Util.TextManager tm = EvteRo.Util.TextManager.GetInstance();
            button_Next.Text = tm.GetText("TXT_LEARN_REHEARSE_BTN_NEXT");
            groupBox_Back.Text = tm.GetText("TXT_LEARN_REHEARSE_GB_BACK");
        }

        public void SetFlashCardStack(FlashCardStack inStack, bool inReverseMode, bool inPracticeMode)
        {
            currentFlashCardStack = inStack;
            p_reverseMode = inReverseMode;
            p_practiceMode = inPracticeMode;
            numberOfCardsShown = 0;

            IList<FlashCard> searchList = currentFlashCardStack.GetAllCardForLevel(FlashCardStack.CardLevel.Level0);
            // The limit is fixed here from the starting count. For example, 5 level-0 cards give
            // 10, and 0 cards give 0, which ends the round on the first call outside practice
            // mode.
            numberOfCardToShow = showCardFactor * searchList.Count;            
            ShowNextCard();
        }

        private void ShowNextCard()
        {
            if (currentFlashCardStack != null)
            {
                // The level-0 list is read again on each call, so level changes made by earlier
                // draws are taken into account.
                IList<FlashCard> searchList = currentFlashCardStack.GetAllCardForLevel(FlashCardStack.CardLevel.Level0);
                FlashCard card = FlashCardManager.GetOneRandomCard(searchList);

                if (p_practiceMode)
                {
                    // Practice mode drops the level-0 pick and draws from all active cards
                    // instead.
                    searchList = currentFlashCardStack.GetAllActiveFlashCards();
                    card = FlashCardManager.GetOneRandomCard(searchList);
                    numberOfCardsShown = 0;
                    // The count and limit are reset on every call, so the count check never ends a
                    // practice round while cards are found.
                    numberOfCardToShow = 99;
                }

                if (card != null)
                {
                    // Counted before the check below. With a limit of 10, the event fires on the
                    // call that shows the 11th card, after that card is displayed and its level
                    // raised.
                    numberOfCardsShown++;
                    flashCardDisplayControl_Front.SetFlashCard(card, EvteRo.Components.FlashCardDisplayControl.CardMode.Front , p_reverseMode);
                    flashCardDisplayControl_Back.SetFlashCard(card, EvteRo.Components.FlashCardDisplayControl.CardMode.Back, p_reverseMode);
                    if (!p_practiceMode)
                    {
                        card.Level += 1;
                    }
                }
                else 
                {
                    // No card could be drawn, so the count is pushed past the limit and the round
                    // ends in this same call.
                    numberOfCardsShown = numberOfCardToShow + 1;
                }
            }

            if (numberOfCardToShow == 0 || numberOfCardsShown > numberOfCardToShow)
            {
                // Skipped when nothing is subscribed.
                if (MaxNoOfCardsShown != null)
                {
                    MaxNoOfCardsShown(this);
                }
            }
        }

        private void button_Next_Click(object sender, EventArgs e)
        {
            ShowNextCard();
        }

        #endregion



    }
}
