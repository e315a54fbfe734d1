#region STANDART .NET USING DECLARATIONS

using System;
using System.Collections.Generic;
using System.Collections;

#endregion

namespace EvteRo.FlashCardNS
{
	/// <summary>
	/// A group of Flash Card to be studied
	/// </summary>
	public class FlashCardStack
	{
		#region Declaration

		// Holds the flashcards of the stack
		private IList<FlashCard> flashCards = new List<FlashCard>();

		// Holds the name of the stack
		private string name;

		//Holds the flag that indicate whether to study the stack
		private bool practiceMode;

		//ScoreChanged Event
		public delegate void ScoreChangedEventHandler(FlashCardStack stack);

		private ScoreChangedEventHandler ScoreChangedActions;

		public event ScoreChangedEventHandler ScoreChangedEvent
		{
			add
			{
				// Adding and removing handlers is serialized on this instance.
				lock (this)
				{
					ScoreChangedActions += value;
				}
			}
			remove
			{
				lock (this)
				{
					ScoreChangedActions -= value;
				}
			}
		}

		#endregion

		#region Property

		/// <summary>
		/// Name of the stack
		/// </summary>
		/// 
		public string Name
		{
			set { name = value; }
			get { return name; }
		}

		/// <summary>
		/// Flag that indicate whether the stack is in active mode
		/// </summary>
		public bool PracticeMode
		{
			set { practiceMode = value; }
			get { return practiceMode; }
		}

		#endregion

		#region Public Function

		/// <summary>
		/// Get list of all flashcards
		/// </summary>
		/// <returns>List of all flashcards in the stack</returns>
		public IList<FlashCard> GetAllFlashCards()
		{
			// This returns a new list, so changing it does not change the stack. The cards inside
			// are the same objects.
			IList<FlashCard> activeCards = new List<FlashCard>();
			foreach (FlashCard flashCard in flashCards)
			{
				activeCards.Add(flashCard);
			}
			return activeCards;
		}

		/// <summary>
		/// Get list of flashcards in practice mode
		/// </summary>
		/// <returns>List of flashcards to be study</returns>
		public IList<FlashCard> GetAllActiveFlashCards()
		{
			// Only cards with PracticeMode set are returned, in stack order.
			IList<FlashCard> activeCards = new List<FlashCard>();
			foreach (FlashCard flashCard in flashCards)
			{
				if (flashCard.PracticeMode)
				{
					activeCards.Add(flashCard);
				}
			}
			return activeCards;
		}

		/// <summary>
		/// Number of flashcard in stack
		/// </summary>
		public int Count
		{
			get { return flashCards.Count; }
		}

		/// <summary>
		/// Add new flashcard to stack
		/// </summary>
		/// <param name="inFlashCard">FlashCard to add</param>
		public void AddFlashCard(FlashCard inFlashCard)
		{
			flashCards.Add(inFlashCard);
			// The stack listens to each card so that any card's score change is passed on as a
			// stack-level ScoreChangedEvent.
			inFlashCard.ScoreChangedEvent += new FlashCard.ScoreChangedEventHandler(ScoreChanged);
		}

		/// <summary>
		/// Remove flashcard from stack
		/// </summary>
		/// <param name="inFlashCard">FlashCard to remove</param>
		public void RemoveFlashCard(FlashCard inFlashCard)
		{
			// A card that is not in the stack is ignored, and no handler is removed.
			if (flashCards.Contains(inFlashCard))
			{
				flashCards.Remove(inFlashCard);
				// A new delegate over the same target and method counts as equal, so this removes
				// the handler that was added when the card joined the stack.
				inFlashCard.ScoreChangedEvent -= new FlashCard.ScoreChangedEventHandler(ScoreChanged);
			}
		}

		/// <summary>
		/// Update existing flashcard
		/// </summary>
		/// <param name="oldFlashCard">FlashCard to replace</param>
		/// <param name="newFlashCard">FlashCard to put in its place</param>
		public void UpdateFlashCard(FlashCard oldFlashCard, FlashCard newFlashCard)
		{
			if (flashCards.Contains(oldFlashCard))
			{
				int iIndex = flashCards.IndexOf(oldFlashCard);
				// The index is kept so the new card takes the old card's place in the order.
				flashCards.RemoveAt(iIndex);
				// The old card is unsubscribed so its later score changes no longer raise this
				// stack's event.
				oldFlashCard.ScoreChangedEvent -= new FlashCard.ScoreChangedEventHandler(ScoreChanged);
				flashCards.Insert(iIndex, newFlashCard);
				newFlashCard.ScoreChangedEvent += new FlashCard.ScoreChangedEventHandler(ScoreChanged);
			}
			else
			{
				// When the old card is not in the stack, the new card is appended at the end
				// instead.
				flashCards.Add(newFlashCard);
				newFlashCard.ScoreChangedEvent += new FlashCard.ScoreChangedEventHandler(ScoreChanged);
			}
		}

		/// <summary>
		/// Get stack name
		/// </summary>
		/// <returns>Stack name</returns>
		/// 
		public override string ToString()
		{
			return Name;
		}

		#endregion

		#region Level

		/// <summary>
		/// Five study levels (0-4) and a done level
		/// </summary>
		/// 
		public enum CardLevel
		{
			Level0 = 0,
			Level1,
			Level2,
			Level3,
			Level4,
			Done,
		}

		/// <summary>
		/// Sorts cards into bands. Cards whose Level is below 2 always fall in Level0, whatever
		/// their score. The rest go by score in 25-point bands. A card at Level 3 with score 60
		/// lands in Level3, and one with score 100 or more lands in Done.
		/// </summary>
		public IList<FlashCard> GetAllCardForLevel(CardLevel inLevel)
		{
			IList<FlashCard> levelCardList = new List<FlashCard>();
			if (flashCards != null)
			{
				foreach (FlashCard flashCard in flashCards)
				{
					switch (inLevel)
					{
						case CardLevel.Level0:
							// Every thing less than level 2 is normal
							if (flashCard.Level < 2)
								levelCardList.Add(flashCard);
							break;

						case CardLevel.Level1:
							if (flashCard.Level >= 2)
								if (flashCard.Score < 25)
									levelCardList.Add(flashCard);
							break;

						case CardLevel.Level2:
							if (flashCard.Level >= 2)
								if (flashCard.Score >= 25 && flashCard.Score < 50)
									levelCardList.Add(flashCard);
							break;

						case CardLevel.Level3:
							if (flashCard.Level >= 2)
								if (flashCard.Score >= 50 && flashCard.Score < 75)
									levelCardList.Add(flashCard);
							break;

						case CardLevel.Level4:
							if (flashCard.Level >= 2)
								if (flashCard.Score >= 75 && flashCard.Score < 100)
									levelCardList.Add(flashCard);
							break;

						case CardLevel.Done:
							if (flashCard.Level >= 2)
								if (flashCard.Score >= 100)
									levelCardList.Add(flashCard);
							break;

						default:
							break;
					}
				}
			}
			return levelCardList;
		}

		#endregion

		/// <summary>
		/// Remove all score for all flashcards
		/// </summary>
		/// 
		public void ResetScore()
		{
			foreach (FlashCard flashCard in flashCards)
				flashCard.ResetScore();
		}

		/// <summary>
		/// Get the average score proceetage for all cards
		/// </summary>
		/// 
		/// <returns>the average score proceetage for all cards</returns>
		/// 
		public int GetTotalPercentage()
		{
			int iAverage = 0;
			int iSum = 0;

			if (flashCards != null)
			{
				if (flashCards.Count > 0)
				{
					foreach (FlashCard flashCard in flashCards)
						iSum = iSum + flashCard.Score;

					// Integer division drops the fraction, so scores 50 and 51 give 50, not 50.5.
					// An empty stack skips this step and returns 0.
					iAverage = iSum / flashCards.Count;
				}
			}

			return iAverage;
		}

		/// <summary>
		/// Propagate score changed event
		/// </summary>
		public void ScoreChanged(int newScore)
		{
			// With no subscribers the event is simply not raised. Listeners receive the stack
			// itself, not the new score.
			if (ScoreChangedActions != null)
				ScoreChangedActions(this);
		}
	}
}
