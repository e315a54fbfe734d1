/*
 * Runs a pair-matching game on a flash card stack: each round puts up to five cards as fronts in
 * the left panel and the same cards, shuffled, as backs in the right panel. SetFlashCardStack must
 * be called first; it stores the stack and modes, works out how many cards the whole game deals,
 * and builds the first round with FillPanels, which draws the round's cards from GetFlashCardList.
 * A click in each column is checked in CardClickedHandler, which marks the pair and starts one of
 * two timers while blockInput holds off further clicks. The timer ticks either remove a matched
 * pair or reset a wrong one; once the front column is empty, the next round is dealt or
 * NoPairsLeftHandler is raised.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace EvteRo.GUI.FlashCardLearn
{
    public partial class MultiplePairsUserControl : UserControl
    {
        /// <summary>
        /// Panel height in pixels above which cards get their big size; FillPanels tests
        /// panel_Back's height for both columns, while the SizeChanged handlers test each panel's
        /// own height.
        /// </summary>
        private const Int32 sizeBreakPoint = 750;

        #region Event-Handlers-and-Events
        public delegate void GameEventHandler(MultiplePairsUserControl ctrl);
        public delegate void ScoreChangedEventHandler(int newScore);
        /// <summary>
        /// Raised when SetFlashCardStack finds no cards to show, and outside practice mode when the
        /// last pair of the final round is removed.
        /// </summary>
        public event GameEventHandler NoPairsLeftHandler;
        public event ScoreChangedEventHandler ScoreChangedEvent;
        #endregion

        #region private members
        private FlashCardNS.FlashCardStack currentStack;
        /// <summary>
        /// Cards dealt per round, and also the unit that numberOfCardsToShow is rounded up to.
        /// </summary>
        private int numberOfCardsPerGame = 5;
        /// <summary>
        /// Total cards to deal across all rounds outside practice mode; set in SetFlashCardStack.
        /// </summary>
        private int numberOfCardsToShow;
        /// <summary>
        /// Cards dealt so far; reset in SetFlashCardStack and grown by each FillPanels call.
        /// </summary>
        private int numberOfShownCards;
        /// <summary>
        /// Each level-1 card counts this many times toward numberOfCardsToShow.
        /// </summary>
        private int showCardFactor = 2;

        private bool p_practiceMode;
        private bool p_reverseMode;
        /// <summary>
        /// True while a correct or incorrect result is on show; CardClickedHandler ignores clicks
        /// until a timer tick clears it.
        /// </summary>
        private bool blockInput;
        /// <summary>
        /// Set for the timer ticks: on a match selCard1 is the front-column control and selCard2
        /// the back-column one; on a mismatch selCard1 is the earlier pick and selCard2 the latest
        /// click.
        /// </summary>
        private Components.FlashCardDisplayControl selCard1;
        private Components.FlashCardDisplayControl selCard2;
        #endregion

        public MultiplePairsUserControl()
        {
            InitializeComponent();
            SetTexts();
            this.p_practiceMode = false;
            this.p_reverseMode = false;
            this.timer_CorrectPair.Stop();
        }

        private void SetTexts()
        {
            EvteRo.Util.TextManager textMgr = EvteRo.Util.TextManager.GetInstance();
            this.groupBox_Back.Text = textMgr.GetText("TXT_LEARN_MULTIPAIRS_GB_BACK");
        }

        #region public functions
        /// <summary>
        /// Worked example: 7 level-1 cards out of 20 active gives 14 available, 14 % 5 = 4, so 14 +
        /// 1 = 15 cards, three rounds of five, under the cap of 40. With 2 active cards, both level
        /// 1, 4 rounds up to 5 but is capped to 4.
        /// </summary>
        public void SetFlashCardStack(FlashCardNS.FlashCardStack inStack, bool inReverseMode,
            bool inPracticeMode)
        {
            // Stops a pending correct-pair tick from removing controls out of the newly built
            // panels, and lets clicks in again as that tick would have.
            this.timer_CorrectPair.Stop();
            this.blockInput = false;

            this.p_practiceMode = inPracticeMode;
            this.p_reverseMode = inReverseMode;
            this.currentStack = inStack;

            numberOfShownCards = 0;
            IList<FlashCardNS.FlashCard> allCards = currentStack.GetAllActiveFlashCards();
            IList<FlashCardNS.FlashCard> level1Cards = currentStack.GetAllCardForLevel(
                FlashCardNS.FlashCardStack.CardLevel.Level1);
            // Practice mode counts every active card, not just level 1.
            if (p_practiceMode)
            {
                level1Cards = currentStack.GetAllActiveFlashCards();
            }
            Int32 maxCardsAvailable = showCardFactor * level1Cards.Count;
            Int32 maxCardsWithFactor = showCardFactor * allCards.Count;
            // Rounds the total up to a whole number of rounds; the maxCardsAvailable > 0 test
            // keeps zero at zero.
            Int32 cardModVal = maxCardsAvailable % numberOfCardsPerGame;
            if (cardModVal > 0 && maxCardsAvailable > 0)
            {
                numberOfCardsToShow = maxCardsAvailable + (numberOfCardsPerGame - cardModVal);
            }
            else
            {
                numberOfCardsToShow = maxCardsAvailable;
            }
            // The cap is twice the number of active cards.
            if (numberOfCardsToShow > maxCardsWithFactor)
            {
                numberOfCardsToShow = maxCardsWithFactor;
            }

            // Zero cards builds no panels and ends the game at once through NoPairsLeftHandler.
            if (numberOfCardsToShow > 0)
            {
                this.FillPanels();
            }
            else
            {
                if(NoPairsLeftHandler != null)
                {
                    NoPairsLeftHandler(this);
                }
            }
        }

        #endregion

        #region private helper functions

        /// <summary>
        /// Both panels are emptied before a round is dealt, so any controls still on show are
        /// discarded.
        /// </summary>
        private void FillPanels()
        {
            this.panel_Fronts.Controls.Clear();
            this.panel_Back.Controls.Clear();
            IList<FlashCardNS.FlashCard> cardList = GetFlashCardList();
            // Counts the cards dealt, which timer_CorrectPair_Tick compares with
            // numberOfCardsToShow.
            numberOfShownCards += cardList.Count;

            foreach (FlashCardNS.FlashCard card in cardList)
            {
                Components.FlashCardDisplayControl fcDisp = new Components.FlashCardDisplayControl(card,
                    Components.FlashCardDisplayControl.CardMode.Front, p_reverseMode);
                fcDisp.Dock = DockStyle.Top;
                if (this.panel_Back.Size.Height > sizeBreakPoint)
                {
                    fcDisp.SetBigSize();
                }
                else
                {
                    fcDisp.SetSmallSize();
                }
                // Each card control in either column sends its clicks to CardClickedHandler.
                fcDisp.ClickHandler += this.CardClickedHandler;
                this.panel_Fronts.Controls.Add(fcDisp);
            }
            {
                // The back column holds the same FlashCard objects as the front column in a new
                // random order; CardClickedHandler pairs them by comparing these objects.
                IList<FlashCardNS.FlashCard> secondCardList = FlashCardNS.FlashCardManager.GetRandomOrderFlashCardList(cardList);

                foreach (FlashCardNS.FlashCard card in secondCardList)
                {
                    Components.FlashCardDisplayControl fcDisp = new Components.FlashCardDisplayControl(
                        card, Components.FlashCardDisplayControl.CardMode.Back, p_reverseMode);
                    fcDisp.Dock = DockStyle.Top;
                    if (this.panel_Back.Size.Height > sizeBreakPoint)
                    {
                        fcDisp.SetBigSize();
                    }
                    else
                    {
                        fcDisp.SetSmallSize();
                    }
                    fcDisp.ClickHandler += this.CardClickedHandler;
                    this.panel_Back.Controls.Add(fcDisp);
                }
            }
        }

        /// <summary>
        /// Picks the round's cards in one of three ways: in practice mode a random five from all
        /// active cards; with more than five level-1 cards a random five of them; otherwise every
        /// level-1 card, topped up to five with random cards from levels 0, 2, 3, 4 and Done.
        /// </summary>
        private IList<FlashCardNS.FlashCard> GetFlashCardList()
        {
            IList<FlashCardNS.FlashCard> retList = new List<FlashCardNS.FlashCard>();
            IList<FlashCardNS.FlashCard> level1Cards = currentStack.GetAllCardForLevel(FlashCardNS.FlashCardStack.CardLevel.Level1);
            if(p_practiceMode)
            {
                level1Cards = currentStack.GetAllActiveFlashCards();
                retList = FlashCardNS.FlashCardManager.GetRandomCardListNoDuplicatesNoWeight(
                    level1Cards, this.numberOfCardsPerGame);
            }
            else if (level1Cards.Count > this.numberOfCardsPerGame)
            {
                retList = FlashCardNS.FlashCardManager.GetRandomCardListNoDuplicatesNoWeight(
                    level1Cards, this.numberOfCardsPerGame);
            }
            else
            {
                // Example: 3 level-1 cards leave 2 to draw from the other levels; exactly 5
                // level-1 cards also land here and draw 0.
                int numCardsDif = numberOfCardsPerGame - level1Cards.Count;
                IList<IList<FlashCardNS.FlashCard>> otherCards = new List<IList<FlashCardNS.FlashCard>>();
                otherCards.Add(currentStack.GetAllCardForLevel(
                    FlashCardNS.FlashCardStack.CardLevel.Level0));
                otherCards.Add(currentStack.GetAllCardForLevel(
                    FlashCardNS.FlashCardStack.CardLevel.Level2));
                otherCards.Add(currentStack.GetAllCardForLevel(
                    FlashCardNS.FlashCardStack.CardLevel.Level3));
                otherCards.Add(currentStack.GetAllCardForLevel(
                    FlashCardNS.FlashCardStack.CardLevel.Level4));
                otherCards.Add(currentStack.GetAllCardForLevel(
                    FlashCardNS.FlashCardStack.CardLevel.Done));

                IList<FlashCardNS.FlashCard> flatOtherCards = new List<FlashCardNS.FlashCard>();
                foreach(IList<FlashCardNS.FlashCard> subList in otherCards)
                {
                    foreach(FlashCardNS.FlashCard subCard in subList)
                    {
                        flatOtherCards.Add(subCard);
                    }
                }
                {
                    IList<FlashCardNS.FlashCard> randomOtherCards = FlashCardNS.FlashCardManager.GetRandomCardListNoDuplicatesNoWeight(flatOtherCards, numCardsDif);
                    foreach (FlashCardNS.FlashCard card in randomOtherCards)
                    {
                        level1Cards.Add(card);
                    }
                    // Drawing five from the topped-up list mixes the level-1 cards and the extra
                    // cards into one random order.
                    retList = FlashCardNS.FlashCardManager.GetRandomCardListNoDuplicatesNoWeight(
                        level1Cards, numberOfCardsPerGame);
                }
            }
            return retList;
        }
        #endregion

        #region mouse-handlers

        /// <summary>
        /// A click in a column clears that column's selection, then selects the clicked card unless
        /// it was selected already, so a second click on a card deselects it. Only a new selection
        /// sets fromFront or fromBack, which leads to a pair check against the card selected in the
        /// other column.
        /// </summary>
        public void CardClickedHandler(object sender, EventArgs args)
        {
            if (!blockInput)
            {
                bool fromFront = false;
                bool fromBack = false;
                Components.FlashCardDisplayControl srcCtrl = (Components.FlashCardDisplayControl)sender;
                // Read before the column is cleared, because clearing removes the state the toggle
                // depends on.
                bool isOldSelected = srcCtrl.IsSelected();
                if (this.panel_Fronts.Controls.Contains(srcCtrl))
                {
                    foreach (Components.FlashCardDisplayControl ctrl in panel_Fronts.Controls)
                    {
                        ctrl.SetDisplayMode(Components.FlashCardDisplayControl.CardDisplayMode.Normal);
                    }
                    if (!isOldSelected)
                    {
                        srcCtrl.SetDisplayMode(Components.FlashCardDisplayControl.CardDisplayMode.Selected);
                        fromFront = true;
                    }
                }
                else if (this.panel_Back.Controls.Contains(srcCtrl))
                {
                    foreach (Components.FlashCardDisplayControl ctrl in panel_Back.Controls)
                    {
                        ctrl.SetDisplayMode(Components.FlashCardDisplayControl.CardDisplayMode.Normal);
                    }
                    if (!isOldSelected)
                    {
                        srcCtrl.SetDisplayMode(Components.FlashCardDisplayControl.CardDisplayMode.Selected);
                        fromBack = true;
                    }
                }
                Components.FlashCardDisplayControl otherSelCard = null;
                if (fromFront)
                {
                    foreach (Components.FlashCardDisplayControl ctrl in panel_Back.Controls)
                    {
                        if (ctrl.IsSelected())
                        {
                            otherSelCard = ctrl;
                            break;
                        }
                    }
                }
                else if (fromBack)
                {
                    foreach (Components.FlashCardDisplayControl ctrl in panel_Fronts.Controls)
                    {
                        if (ctrl.IsSelected())
                        {
                            otherSelCard = ctrl;
                            break;
                        }
                    }
                }
                if (otherSelCard != null && srcCtrl != null)
                {
                    FlashCardNS.FlashCard card1 = otherSelCard.GetFlashCard();
                    // A match means both controls show the same FlashCard.
                    if (card1 == srcCtrl.GetFlashCard())
                    {
                        // Outside practice mode only level-2 cards scoring under 25 are adjusted;
                        // e.g. a score of 20 becomes 30 on a match.
                        if(!p_practiceMode && card1.Score < 25 && card1.Level == 2)
                        {
                            card1.Score += 10;
                        }
                        otherSelCard.SetDisplayMode(Components.FlashCardDisplayControl.CardDisplayMode.Correct);
                        srcCtrl.SetDisplayMode(Components.FlashCardDisplayControl.CardDisplayMode.Correct);

                        // timer_CorrectPair_Tick removes selCard1 from the front panel and
                        // selCard2 from the back panel, so the front-column control must go into
                        // selCard1 whichever side was clicked last.
                        if (fromBack)
                        {
                            this.selCard1 = otherSelCard;
                            this.selCard2 = srcCtrl;
                        }
                        else
                        {
                            this.selCard1 = srcCtrl;
                            this.selCard2 = otherSelCard;
                        }
                        blockInput = true;
                        this.timer_CorrectPair.Start();
                    }
                    else
                    {
                        // The penalty falls on the card of the earlier pick, otherSelCard.
                        if (!p_practiceMode && card1.Score < 25 && card1.Level == 2)
                        {
                            card1.Score -= 5;
                        }
                        otherSelCard.SetDisplayMode(Components.FlashCardDisplayControl.CardDisplayMode.Incorrect);
                        srcCtrl.SetDisplayMode(Components.FlashCardDisplayControl.CardDisplayMode.Incorrect);
                        this.selCard1 = otherSelCard;
                        this.selCard2 = srcCtrl;
                        blockInput = true;
                        this.timer_IncorrectPair.Start();
                    }


                }
            }
        }

        /// <summary>
        /// Re-applies big or small sizing whenever the panel's height changes; an empty panel is
        /// skipped.
        /// </summary>
        private void panel_Back_SizeChanged(object sender, EventArgs e)
        {
            if (this.panel_Back.Controls.Count > 0)
            {
                if (this.panel_Back.Size.Height > sizeBreakPoint)
                {
                    foreach (Components.FlashCardDisplayControl ctrl in this.panel_Back.Controls)
                    {
                        ctrl.SetBigSize();
                    }
                }
                else
                {
                    foreach (Components.FlashCardDisplayControl ctrl in this.panel_Back.Controls)
                    {
                        ctrl.SetSmallSize();
                    }
                }
            }
        }

        private void panel_Fronts_SizeChanged(object sender, EventArgs e)
        {
            if (this.panel_Fronts.Controls.Count > 0)
            {
                if (this.panel_Fronts.Size.Height > sizeBreakPoint)
                {
                    foreach (Components.FlashCardDisplayControl ctrl in this.panel_Fronts.Controls)
                    {
                        ctrl.SetBigSize();
                    }
                }
                else
                {
                    foreach (Components.FlashCardDisplayControl ctrl in this.panel_Fronts.Controls)
                    {
                        ctrl.SetSmallSize();
                    }
                }
            }
        }

        /// <summary>
        /// Stops at once so each match is handled in one tick, then removes and disposes the
        /// matched pair. When the front column is empty, practice mode deals new rounds endlessly;
        /// otherwise, with 15 cards to show and 10 dealt, another round follows, and at 15 dealt
        /// the game ends through NoPairsLeftHandler.
        /// </summary>
        private void timer_CorrectPair_Tick(object sender, EventArgs e)
        {
            timer_CorrectPair.Stop();
            blockInput = false;
            panel_Fronts.Controls.Remove(this.selCard1);
            panel_Back.Controls.Remove(this.selCard2);
            selCard1.Dispose();
            selCard2.Dispose();
            selCard1 = null;
            selCard2 = null;
            if(panel_Fronts.Controls.Count <= 0)
            {
                if (p_practiceMode)
                {
                    FillPanels();
                }
                else if (this.numberOfCardsToShow > numberOfShownCards)
                {
                    FillPanels();
                }
                else if (this.NoPairsLeftHandler != null)
                {
                    this.NoPairsLeftHandler(this);
                }
            }
        }

        private void panel_Back_Resize(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The earlier pick returns to Selected and the latest click to Normal, so the user keeps
        /// the first choice and tries again.
        /// </summary>
        private void timer_IncorrectPair_Tick(object sender, EventArgs e)
        {
            timer_IncorrectPair.Stop();
            blockInput = false;
            selCard1.SetDisplayMode(Components.FlashCardDisplayControl.CardDisplayMode.Selected);
            selCard2.SetDisplayMode(Components.FlashCardDisplayControl.CardDisplayMode.Normal);
            selCard1 = null;
            selCard2 = null;
        }
        #endregion
    }
}
