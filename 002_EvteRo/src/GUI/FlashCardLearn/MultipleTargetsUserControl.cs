using System;
using System.Collections.Generic;
using System.Windows.Forms;
using EvteRo.FlashCardNS;
using EvteRo.Components;
using EvteRo.Util;

namespace EvteRo.GUI.FlashCardLearn
{
    public partial class MultipleTargetsUserControl : UserControl
    {
      private const int sizeBreakPoint = 750;

      #region Ctor

      public MultipleTargetsUserControl()
      {
        InitializeComponent();
          SetTexts();
          p_practiceMode = false;
      }
      #endregion

        private void SetTexts()
        {
            TextManager tManager = EvteRo.Util.TextManager.GetInstance();
            this.groupBox_Back.Text = tManager.GetText("TXT_LEARN_MULTITARGETS_GB_BACK");
        }

      #region Events

      public event GameEventHandler NoPairsLeftHandler;

      #endregion

      private int noOfTargets = 4;
      private int showCardFactor = 2;
      private FlashCardStack currentStack;
      private int numberOfCardsToShow = 0;
      private int numberOfShownCards;

      private bool p_practiceMode = false;
      private bool p_reverseMode = false;

      public event ScoreChangedEventHandler ScoreChangedEvent;

      /// <summary>
      /// Sets the flashcard stack on which operations should be performed on
      /// </summary>
      /// <param name="inStack">FlashCards stack</param>
      /// <param name="inReverseMode">True - if reversecards should be displayed</param>
      public void SetFlashCardStack(FlashCardStack inStack, bool inReverseMode, bool inPracticeMode)
      {
          p_practiceMode = inPracticeMode;
        p_reverseMode = inReverseMode;
        currentStack = inStack;
        // every time we start multiple targets childplay we should reset this number
        numberOfShownCards = 0;
        // the number of cards the user should answer is equal to the number of level 2 cards
          IList<FlashCard> level2Cards = currentStack.GetAllCardForLevel(FlashCardStack.CardLevel.Level2);
        // Each level-2 card is asked on average twice. For example, 3 level-2 cards give 6 rounds.
        numberOfCardsToShow = showCardFactor * level2Cards.Count;
        SetNextSourceCard();
      }

      public void SetPracticeMode()
      {
      }

      /// <summary>
      /// Set the new source card that should be showed
      /// </summary>
      private void SetNextSourceCard()
      {
            IList<FlashCard> level2Cards = null;
            // In practice mode the counter is reset on every call, so rounds never run out. The
            // exercise ends only when the stack has no active cards.
            if (p_practiceMode)
            {
                level2Cards = currentStack.GetAllActiveFlashCards();
                numberOfShownCards = 0;
                numberOfCardsToShow = 99;
            }
            else
            {
                level2Cards = currentStack.GetAllCardForLevel(FlashCardStack.CardLevel.Level2);
            }
            

            // The list is read again every round. The end event fires when the round count is used
            // up or no level-2 card is left.
            if (numberOfShownCards < numberOfCardsToShow &&
                level2Cards.Count > 0)
            {
                numberOfShownCards++;
                FlashCard sourceCard = FlashCardManager.GetOneRandomCard(level2Cards);
                // show source flashcard
                flashCardDisplayControl_Source.SetFlashCard(sourceCard,
                                                              FlashCardDisplayControl.CardMode.Front,
                                                              p_reverseMode);
                flashCardDisplayControl_Source.SetDisplayMode(FlashCardDisplayControl.CardDisplayMode.Normal);
                this.SetTargetCards(sourceCard);
                return;
            }
            else if (NoPairsLeftHandler != null)
            {
                NoPairsLeftHandler(this);
            }
      }

      /// <summary>
      /// get random order flashcards from the stack and display the cards to the user
      /// </summary>
      /// <param name="sourceCard">The source card is removed from the random order list of cards
      /// and inserted again as an additional target cards</param>
      private void SetTargetCards(FlashCard sourceCard)
      {
        // The last round's cards are disposed; disposing a card also takes it out of the panel.
        for (int index = panel_Targets.Controls.Count - 1; index >= 0; index--)
          panel_Targets.Controls[index].Dispose();
        panel_Targets.Controls.Clear();
        // get random flashcards
        IList<FlashCard> flashCardList = FlashCardManager.GetRandomOrderFlashCardList(currentStack);
        // truncate in the end get the target cards that should be displayed
        for (int index = flashCardList.Count - 1; index >= noOfTargets; index--)
          flashCardList.RemoveAt(index);
        // adding the sourcecard in the random cardlist dont remove the cards
        // but do insert the card on a random place in the list
        if (!flashCardList.Contains(sourceCard))
        {
          // The source card overwrites a random slot, so it appears exactly once and the target
          // count stays the same.
          Random rObj = new Random((int)DateTime.Now.Ticks);
          int randomindex = rObj.Next(flashCardList.Count);
          flashCardList.RemoveAt(randomindex);
          flashCardList.Insert(randomindex, sourceCard);
        }

        foreach (FlashCard fc in flashCardList)
        {
          FlashCardDisplayControl ctrl = new FlashCardDisplayControl(fc, FlashCardDisplayControl.CardMode.Back, p_reverseMode);
          ctrl.Dock = DockStyle.Top;
          // Panels taller than sizeBreakPoint (750) get the big card size.
          // panel_Targets_SizeChanged applies the same rule when the panel is resized.
          if (panel_Targets.Size.Height > sizeBreakPoint)
            ctrl.SetBigSize();
          else
            ctrl.SetSmallSize();
          
          ctrl.ClickHandler += new EventHandler(this.CardClickedHandler);
          panel_Targets.Controls.Add(ctrl);
        }
      }

      /// <summary>
      /// For displaying yellow/white color on the card when clicked..
      /// </summary>
      /// <param name="sender">The clicked FlashCardDisplayControl</param>
      public void CardClickedHandler(object sender, EventArgs args)
      {
          // Clicks are ignored during the 500 ms feedback shown by either timer.
          if (!blockInput)
          {
              p_selCard = (FlashCardDisplayControl)sender;
              // Read before the loop below resets every card to Normal. Clicking a card that is
              // already selected only deselects it and scores nothing.
              bool isCurSelected = p_selCard.IsSelected();

              // deselect all other cards
              foreach (FlashCardDisplayControl ctrl in panel_Targets.Controls)
                  ctrl.SetDisplayMode(FlashCardDisplayControl.CardDisplayMode.Normal);

              if (!isCurSelected)
                  p_selCard.SetDisplayMode(FlashCardDisplayControl.CardDisplayMode.Selected);

              if (!isCurSelected)
              {
                  FlashCard sCard = flashCardDisplayControl_Source.GetFlashCard();
                  FlashCard nCard = p_selCard.GetFlashCard();

                  // Compared by reference: the right answer is the very card object shown as the
                  // source.
                  if (sCard == nCard)
                  {
                      // Scores move only while a level-2 card is in [25, 50). For example, 45 + 10
                      // gives 55 and 25 - 5 gives 20, and either result leaves the range, so that
                      // card's score stops changing in this exercise.
                      if (!p_practiceMode && sCard.Level == 2 && sCard.Score < 50 && sCard.Score >= 25)
                      {
                          sCard.Score = sCard.Score + 10;
                      }
                      flashCardDisplayControl_Source.SetDisplayMode(FlashCardDisplayControl.CardDisplayMode.Correct);
                      p_selCard.SetDisplayMode(FlashCardDisplayControl.CardDisplayMode.Correct);
                      blockInput = true;
                      timer_CorrectAnswer.Start();
                  }
                  else
                  {
                      // A wrong pick keeps the same source card once the timer resets the colours.
                      // Each further wrong pick in range takes off another 5.
                      if (!p_practiceMode && sCard.Level == 2 && sCard.Score < 50 && sCard.Score >= 25)
                      {
                          sCard.Score = sCard.Score - 5;
                      }
                      flashCardDisplayControl_Source.SetDisplayMode(FlashCardDisplayControl.CardDisplayMode.Incorrect);
                      p_selCard.SetDisplayMode(FlashCardDisplayControl.CardDisplayMode.Incorrect);
                      blockInput = true;
                      timer_IncorrectAnswer.Start();
                  }
              }
          }
      }

      private void panel_Targets_SizeChanged(object sender, EventArgs e)
      {
        if (panel_Targets.Controls.Count > 0)
        {
          if (panel_Targets.Size.Height > sizeBreakPoint)
          {
            foreach (FlashCardDisplayControl ctrl in panel_Targets.Controls)
              ctrl.SetBigSize();
          }
          else
          {
            foreach (FlashCardDisplayControl ctrl in panel_Targets.Controls)
              ctrl.SetSmallSize();
          }
        }
      }

      #region Delegates for event handlers

      public delegate void GameEventHandler(MultipleTargetsUserControl ctrl);

      public delegate void ScoreChangedEventHandler(int newScore);

  
      private void timer_CorrectAnswer_Tick(object sender, EventArgs e)
      {
          // Stopped first so each answer is handled only once.
          timer_CorrectAnswer.Stop();
          blockInput = false;
          SetNextSourceCard();
          // Cleared after SetNextSourceCard, which has already rebuilt the target panel without
          // the old selection.
          p_selCard = null;
      }

      private void timer_IncorrectAnswer_Tick(object sender, EventArgs e)
      {
          timer_IncorrectAnswer.Stop();
          blockInput = false;
          flashCardDisplayControl_Source.SetDisplayMode(FlashCardDisplayControl.CardDisplayMode.Normal);
          p_selCard.SetDisplayMode(FlashCardDisplayControl.CardDisplayMode.Normal);
          p_selCard = null;
      }
      #endregion

        private bool blockInput = false;

        private FlashCardDisplayControl p_selCard = null;

    }
}
