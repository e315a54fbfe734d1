using System;
using System.Collections.Generic;
using EvteRo.Util;
namespace EvteRo.FlashCardNS
{
	/// <summary>
	/// Manager class used to hold and manage all of the FlashCard data in the program.
	/// </summary>
	public sealed class FlashCardManager
	{
		/// <summary>
		/// This is how you can get ahold of an instance of the card manager.
		/// </summary>
		public static FlashCardManager GetInstance()
		{
			// The first call loads the stacks from disk. Later calls return the same list without
			// reading again.
			if (false == instance.initialized)
			{
				instance.Initialize();
			}
			return instance;
		}

		/// <summary>
		/// The private constructor we will use for all initialization
		/// </summary>
		private FlashCardManager()
		{
		}

		/// <summary>
		/// Initialize the class after construction happens
		/// </summary>
		private void Initialize()
		{
			LoadAllAvailableFlashCardStacks();
			this.initialized = true;
		}

		/// <summary>
		/// Returns all of the card stacks.
		/// </summary>
		public List<FlashCardStack> GetAllFlashCardStacks()
		{
			return this.flashCardStacks;
		}

		#region Statics
		/// <summary>
		/// This is used as a predicate to only return FlashCardStacks that are enabled for Practice Mode
		/// </summary>
		public static bool IsAvailableInPracticeMode(FlashCardStack inStack)
		{
			return inStack.PracticeMode;
		}
		/// <summary>
		/// This will return all of the flashcards in a random order given an input flashcard stack
		/// </summary>
		public static IList<FlashCard> GetRandomOrderFlashCardList(FlashCardStack inStack)
		{
			IList<FlashCard> holder = inStack.GetAllFlashCards();
			List<FlashCard> outList = new List<FlashCard>();
			// Each call makes its own Random seeded from the clock, so two calls in the same tick
			// give the same order.
			Random rand = new Random((int)DateTime.Now.Ticks);
			int nextCounter = holder.Count;
			for (; nextCounter > 0; --nextCounter)
			{
				int index = rand.Next(nextCounter);
				outList.Add(holder[index]);
				// Removing the picked card shrinks the pool, so each card comes out exactly once.
				// For example, 3 cards draw from 3, then 2, then 1 positions.
				holder.RemoveAt(index);
			}

			return outList;
		}

		/// <summary>
		/// This will return all of the cards in a random order, given an input list of cards
		/// </summary>
		public static IList<FlashCard> GetRandomOrderFlashCardList(IList<FlashCard> inList)
		{
			IList<FlashCard> outList = new List<FlashCard>();
			// The cards are copied first so that removing them while shuffling leaves the caller's
			// list untouched.
			IList<FlashCard> holder = new List<FlashCard>();
			foreach (FlashCard card in inList)
			{
				holder.Add(card);
			}
			Random rand = new Random((int)DateTime.Now.Ticks);
			int nextCounter = inList.Count;
			for (; nextCounter > 0; --nextCounter)
			{
				int index = rand.Next(nextCounter);
				outList.Add(holder[index]);
				holder.RemoveAt(index);
			}

			return outList;
		}
		#endregion// STATICS

		#region FlashCards Itself

		/// <summary>
		/// Returns all of the FlashCard stacks that are availible in practice mode.
		/// </summary>
		public List<FlashCardStack> GetAllActiveFlashCardStacks()
		{
			Predicate<FlashCardStack> practicePredicate = IsAvailableInPracticeMode;
			return this.flashCardStacks.FindAll(practicePredicate);
		}

		/// <summary>
		/// This function clears the currently loaded stacks.
		/// </summary>
		public void ClearFlashCardStacks()
		{
			this.flashCardStacks.Clear();
		}

		/// <summary>
		/// This function will add a new flash card stack to the list of ones it holds.
		/// </summary>
		public void AddFlashCardStack(FlashCardStack inStack)
		{
			this.flashCardStacks.Add(inStack);
		}

		/// <summary>
		/// This function will load the flashcard stacks definitions from the file system.
		/// </summary>
		public void LoadAllAvailableFlashCardStacks()
		{
			// Get the directory from the user data class
			string directoryname = UserData.GetFlashCardStackDir();
			// This appends to the loaded stacks. Calling it again without ClearFlashCardStacks
			// loads every stack a second time.
			if (System.IO.Directory.Exists(directoryname))
			{
				string[] files = System.IO.Directory.GetFiles(UserData.GetFlashCardStackDir(), "*.fc1");
				foreach (string file in files)
				{
					//Iterate through each file and find all stacks in there
					try
					{
						FlashCardStack currentStack = null;
						FlashCard currentCard = null;
						// Sections: 0 is before any stack (this covers the "FlashCardStackV1"
						// header line), 1 is the stack header, 2 is between cards, 3 is inside a
						// card, and -1 is after a stack ends. Key lines are only read in sections
						// 1 and 3.
						int currentSection = 0;
						if (System.IO.File.Exists(file))
						{
							currentSection = 0;
							string[] lines = System.IO.File.ReadAllLines(file, System.Text.Encoding.UTF8);
							foreach (string line in lines)
							{
								switch (line)
								{
									case "#FlashCardStackSectionBegin":
										{
											currentStack = null;
											currentCard = null;
											currentSection = 1;
										}
										break;
									case "##FlashCardsSectionBegin":
										{
											currentCard = null;
											currentSection = 2;
										}
										break;
									case "###FlashCardBegin":
										{
											currentCard = null;
											currentSection = 3;
										}
										break;
									case "###FlashCardEnd":
										{
											// Cards are only added to a stack on their end marker,
											// so a card without "###FlashCardEnd" is dropped.
											currentStack.AddFlashCard(currentCard);
											currentCard = null;
											currentSection = 2;
										}
										break;
									case "##FlashCardsSectionEnd":
										{
											currentCard = null;
											currentSection = 1;
										}
										break;
									case "#FlashCardStackSectionEnd":
										{
											// A stack is only kept when its end marker is reached.
											// A file cut off before "#FlashCardStackSectionEnd"
											// adds nothing for that stack.
											if (currentStack != null)
											{
												this.flashCardStacks.Add(currentStack);
											}
											currentStack = null;
											currentCard = null;
											currentSection = -1;
										}
										break;
									default:
										break;
								}

								// This runs on the marker line itself too. On
								// "#FlashCardStackSectionBegin" the stack object is created here.
								// The marker has no '=', so it sets no field.
								if (1 == currentSection)
								{
									if (null == currentStack)
									{
										currentStack = new FlashCardStack();
									}
									int index = line.IndexOf("=");
									// A key is needed before the '='. The value is everything
									// after the first '=', so a card text such as "a=b" survives
									// as "Front=a=b".
									if (index > 0)
									{
										string value = line.Substring(index + 1);
										if (line.StartsWith("Name="))
										{
											currentStack.Name = value;
										}
										else if (line.StartsWith("PracticeMode=") && value != null && value.Length > 0)
										{
											bool practiceValue;
											currentStack.PracticeMode = bool.TryParse(value, out practiceValue) ? practiceValue : true;
										}
									}

								}
								else if (3 == currentSection)
								{
									if (null == currentCard)
									{
										currentCard = new FlashCard();
									}
									int index = line.IndexOf("=");
									if (index > 0)
									{
										string value = line.Substring(index + 1);
										if (line.StartsWith("Front="))
										{
											currentCard.Front = value;
										}
										else if (line.StartsWith("Back="))
										{
											currentCard.Back = value;
										}
										else if (line.StartsWith("Notes="))
										{
											currentCard.Notes = value;
										}
										else if (line.StartsWith("PracticeMode="))
										{
											bool practiceValue;
											currentCard.PracticeMode = bool.TryParse(value, out practiceValue) ? practiceValue : true;
										}
										else if (line.StartsWith("Level="))
										{
											// A non-numeric value, or one outside the Int16 range,
											// throws. That throw becomes the WelvaFenException
											// below and stops the loading of any remaining files.
											currentCard.Level = Convert.ToInt16(value);
										}
										else if (line.StartsWith("Score="))
										{
											currentCard.Score = Convert.ToInt16(value);
										}
									}
								}
							}
						}
					}
					catch (Exception)
					{
						throw new WelvaFenException("Error while reading Flash Card Stack file.");
					}
				}
			}
		}

		/// <summary>
		/// Save all the flash card stacks to the file system.
		/// </summary>
		public void SaveFlashCardStacks()
		{
			System.IO.Directory.CreateDirectory(UserData.GetFlashCardStackDir());
			if (this.flashCardStacks.Count > 0)
			{
				foreach (FlashCardStack stack in this.flashCardStacks)
				{
					SaveFlashCardStack(stack);
				}
			}
		}

		/// <summary>
		/// Saves a specific flash card stack out to the file system.
		/// </summary>
		public void SaveFlashCardStack(FlashCardStack inStack)
		{
			System.IO.Directory.CreateDirectory(UserData.GetFlashCardStackDir());
			if (inStack != null)
			{
				try
				{
					System.Text.StringBuilder nameHolder = new System.Text.StringBuilder();
					// The file name is the stack name, so two stacks with the same name write to
					// one file. FileMode.Create replaces an existing file.
					nameHolder.AppendFormat("{0}{1}.fc1", UserData.GetFlashCardStackDir(), inStack.Name);
					System.IO.FileInfo file = new System.IO.FileInfo(nameHolder.ToString());
					System.IO.FileStream stream = file.Open(System.IO.FileMode.Create);
					using (System.IO.StreamWriter writer = new System.IO.StreamWriter(stream, System.Text.Encoding.UTF8))
					{
						// This header line matches no section marker when loading, so it is ignored
						// there.
						writer.WriteLine("FlashCardStackV1");
						writer.WriteLine("#FlashCardStackSectionBegin");
						writer.WriteLine("Name=" + inStack.Name);
						writer.WriteLine("PracticeMode=" + inStack.PracticeMode);
						writer.WriteLine("##FlashCardsSectionBegin");
						IList<FlashCard> cards = inStack.GetAllFlashCards();
						foreach (FlashCard card in cards)
						{
							writer.WriteLine("###FlashCardBegin");
							writer.WriteLine("Front=" + card.Front);
							writer.WriteLine("Back=" + card.Back);
							writer.WriteLine("Notes=" + card.Notes);
							writer.WriteLine("PracticeMode=" + card.PracticeMode);
							writer.WriteLine("Level=" + card.Level);
							writer.WriteLine("Score=" + card.Score);
							writer.WriteLine("###FlashCardEnd");
						}
						writer.WriteLine("##FlashCardsSectionEnd");
						writer.WriteLine("#FlashCardStackSectionEnd");
						writer.Flush();
						writer.Close();
					}
				}
				catch (Exception e)
				{
					TextManager textMan = TextManager.GetInstance();
					throw new WelvaFenException(textMan.GetText("TXT_FCMAN_CANNOT_SAVE") + "\r\n" + e.Message);
				}
			}
		}
		#endregion// Flashcards Itself


		/// <summary>
		/// Retreives a random card for the input list of cards.
		/// </summary>
		public static FlashCard GetOneRandomCard(IList<FlashCard> inList)
		{
			FlashCard fc = null;
			// Null or an empty list gives null rather than a card.
			if (inList != null && inList.Count > 0)
			{
				Random rand = new Random();
				int randIdx = rand.Next(inList.Count);
				fc = inList[randIdx];
			}

			return fc;
		}

		/// <summary>
		/// Retrieves a random list of cards for the input list of cards.
		/// </summary>
		public static IList<FlashCard> GetRandomCardListNoDuplicatesNoWeight(IList<FlashCard> inList, int inNoOfCards)
		{
			Random rand = new Random();
            IList<FlashCard> outList = new List<FlashCard>();
			IList<FlashCard> holdingList = null;
			
			if (inList != null && inList.Count > 0)
			{
				holdingList = new List<FlashCard>(inList);
				int listCount = inList.Count;
				int itemToPull = inNoOfCards;
				// No more cards than the list holds are asked for, so asking for 10 from 4 returns
				// all 4 in random order.
				if (listCount < inNoOfCards)
				{
					itemToPull = listCount;
				}
				for (int i = 0; i < itemToPull; ++i)
				{
					int randIdx = rand.Next(holdingList.Count);
					FlashCard card = holdingList[randIdx];
					// A null entry still uses up one draw without being removed, so the result can
					// be shorter than asked.
					if (card != null)
					{
						outList.Add(card);
						// Remove takes out the first matching entry, so the same card is never
						// picked twice.
						holdingList.Remove(card);
					}
				}
			}

			return outList;
		}

		#region Private members
		private static readonly FlashCardManager instance = null;
		private bool initialized = false;
		private List<FlashCardStack> flashCardStacks = new List<FlashCardStack>();

		/// <summary>
		/// This is the static constructir, so we may create an instance this class.
		/// </summary>
		static FlashCardManager()
		{
			// The single instance is built here and left empty; loading waits for GetInstance.
			instance = new FlashCardManager();
		}
		#endregion
	}

	/// <summary>
	/// Simple data holder class for a FlashCard.
	/// </summary>
	public class FlashCard
	{
		#region Events
		/// <summary>
		/// Used for when the score has changed.
		/// </summary>
		public event ScoreChangedEventHandler ScoreChangedEvent;

		/// <summary>
		/// Used for when the score has changed.
		/// </summary>
		public delegate void ScoreChangedEventHandler(int newScore);
		#endregion

		#region Construction
		/// <summary>
		/// Default Constrcutor
		/// </summary>
		public FlashCard() { }

		/// <summary>
		/// Copy Constructor
		/// </summary>
		public FlashCard(FlashCard copy)
		{
			this.Front = copy.Front;
			this.Back = copy.Back;
			this.Notes = copy.Notes;
			this.Level = copy.Level;
			this.Score = copy.Score;
			this.PracticeMode = copy.PracticeMode;
		}
		#endregion

		#region Properties
		/// <summary>
		/// Front of the card.
		/// </summary>
		public string Front
		{
			get { return front; }
			set { front = value; }
		}

		/// <summary>
		/// Back of the card.
		/// </summary>
		public string Back
		{
			get { return back; }
			set { back = value; }
		}

		/// <summary>
		/// Notes of the card.
		/// </summary>
		public string Notes 
		{
			get { return notes; }
			set { notes = value; }
		}

		/// <summary>
		/// The level of this card.
		/// </summary>
		public int Level 
		{
			get { return level; }
			set
			{
				// Level is held in the range 0..2; anything outside that range is pulled to the
				// nearest end.
				if (value > 2)
				{
					level = 2;
				}
				else if (value < 0)
				{
					level = 0;
				}
				else
				{
					level = value;
				}
			}
		}

		/// <summary>
		/// The score of this card.
		/// </summary>
		public int Score 
		{
			get { return score; }
			// Scores are clamped to 0..100. Only a negative value costs a level: setting -5 on a
			// level 1 card stores score 0 and level 0. Level has its own clamp, so a card already
			// at level 0 stays at 0. Listeners get the stored score, not the value passed in.
			set
			{
				//after the set, we need to check if its bigger or smaller than 0 or 100 and adjust the levle accrodingly.
				if (value > 100)
				{
					this.score = 100;
				}
				else if (value < 0)
				{
					this.score = 0;
					this.Level = this.Level - 1;
				}
				else
				{
					this.score = value;
				}
				if (this.ScoreChangedEvent != null)
				{
					ScoreChangedEvent(this.score);
				}
			}
		}

		/// <summary>
		/// Flag on if this card is enabled for practice mode or not.
		/// </summary>
		public bool PracticeMode 
		{
			get { return practiceMode; }
			set { practiceMode = value; }
		}
		#endregion

		/// <summary>
		/// ToString method, used to return the front of the card.
		/// </summary>
		public override string ToString()
		{
			return this.Front;
		}

		/// <summary>
		/// Used to reset the score and level of this card.
		/// </summary>
		public void ResetScore()
		{
			// Level is reset before Score. Score 0 is not negative, so this does not lower the
			// level again.
			this.Level = 0;
			this.Score = 0;
		}

		#region Private data
		private string front;
		private string back;
		private string notes;
		private int level;
		private int score;
		private bool practiceMode;
		#endregion
	}
}
