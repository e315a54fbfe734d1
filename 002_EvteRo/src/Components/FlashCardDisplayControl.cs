/*
 * A Windows Forms user control that shows one side of a flash card, with a caption, the card text,
 * optional notes and a score panel. SetFlashCard decides from the side (CardMode) and the reverse
 * flag which card field appears. It subscribes to the card's ScoreChangedEvent so the score label
 * follows the card, then resets the colours through SetDisplayMode. SetDisplayMode recolours the
 * child controls and background image for the current side and records whether the control counts
 * as selected. Clicks on the control or any child are passed on through the single ClickHandler
 * event, with the control itself as sender.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using EvteRo.Util;
using EvteRo.Common.Util;
using EvteRo.FlashCardNS;

namespace EvteRo.Components
{
    /// <summary>
    /// Control displaying one side of a flash card.
    /// </summary>
    public partial class FlashCardDisplayControl : UserControl
    {
        /// <summary>
        /// Enumeration of the possible flashcard display modes.
        /// </summary>
        public enum CardDisplayMode 
        {
            /// <summary>
            /// Normal mode.
            /// </summary>
            Normal = 0,
            /// <summary>
            /// Card selected mode.
            /// </summary>
            Selected = 1,
            /// <summary>
            /// Card correct answered mode.
            /// </summary>
            Correct = 2,
            /// <summary>
            /// Card incorrect answered mode.
            /// </summary>
            Incorrect = 3 
        };

        /// <summary>
        /// Enumeration of the possible flashcard modes.
        /// </summary>
        public enum CardMode 
        {
            /// <summary>
            /// Front mode.
            /// </summary>
            Front = 0, 
            /// <summary>
            /// Back mode.
            /// </summary>
            Back = 1 
        };
        /// <summary>
        /// Enumeration of the possible flashcard display sizes.
        /// </summary>
        private enum CardSize 
        {
            /// <summary>
            /// Small size.
            /// </summary>
            Small = 0,
            /// <summary>
            /// Big size.
            /// </summary>
            Big = 1
        };

        /// <summary>
        /// Display size of the control. Default value set to 'Big'.
        /// </summary>
        CardSize p_size = CardSize.Big;

        /// <summary>
        /// The card currently shown. While it is set, this control is subscribed to its
        /// ScoreChangedEvent, and SetFlashCard removes that subscription before replacing the card.
        /// </summary>
        private FlashCard p_flashCard;
        /// <summary>
        /// Set only by SetDisplayMode and true only for CardDisplayMode.Selected; IsSelected
        /// returns it.
        /// </summary>
        private bool p_selectedState;
        /// <summary>
        /// The side being shown; it chooses the caption, which card field fills the text box, the
        /// colour set and whether notes can be visible.
        /// </summary>
        private CardMode p_mode;
        private CardDisplayMode p_displayMode;
        /// <summary>
        /// When true the sides swap: the front side shows the card's Back text and the back side
        /// shows its Front text.
        /// </summary>
        private bool p_reverse;

        /// <summary>
        /// Constructor.
        /// </summary>
        public FlashCardDisplayControl()
        {
            // Must run first, because SetTexts, SetDisplayMode and SetScore all write to the child
            // controls it creates.
            InitializeComponent();

            p_reverse = false;
            p_mode = CardMode.Front;
            SetTexts();
            SetDisplayMode(CardDisplayMode.Normal);

            // There is no card yet, so the score label is set to 0, replacing the designer's
            // placeholder "100".
            SetScore(0);
            // The score panel's visibility is read from the application settings once, when the
            // control is built.
            ShowScore(AppSettings.GetAppSettings().FlashCardShowScore);
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="inFlashCard">Flash card instance.</param>
        /// <param name="inMode">Display mode.</param>
        /// <param name="inReverse">True if the flash card is in reverse mode, false otherwise.</param>
        public FlashCardDisplayControl(FlashCard inFlashCard, CardMode inMode, bool inReverse)
        {
            // p_mode is set before SetTexts so the caption matches the requested side;
            // SetFlashCard then sets both p_mode and p_reverse again.
            p_mode = inMode;
            p_reverse = false;

            InitializeComponent();
            SetTexts();

            // Fills the text, notes and score, subscribes to the card and resets the display mode
            // to Normal. With a null card the score label keeps its designer text.
            SetFlashCard(inFlashCard, inMode, inReverse);

            ShowScore(AppSettings.GetAppSettings().FlashCardShowScore);
        }

        /// <summary>
        /// Sets the small size of the dispay control.
        /// </summary>
        public void SetSmallSize()
        {
            // The guard makes repeated calls do nothing; 200x100 is the control's MinimumSize.
            if (p_size == CardSize.Big)
            {
                this.Size = new Size(200, 100);
                p_size = CardSize.Small;

                // On the back side the notes box is hidden in the small size. The front side keeps
                // its notes hidden at every size.
                if (p_mode == CardMode.Back)
                {
                    textBox_Notes.Visible = false;
                }
            }
        }

        /// <summary>
        /// Sets the big size of the dispay control.
        /// </summary>
        public void SetBigSize()
        {
            // 250x150 is the control's MaximumSize and its designer size.
            if (p_size == CardSize.Small)
            {
                this.Size = new Size(250, 150);
                p_size = CardSize.Big;

                // Only the back side shows notes again; on the front side SetFlashCard keeps them
                // hidden.
                if (p_mode == CardMode.Back)
                {
                    textBox_Notes.Visible = true;
                }
            }
        }

        /// <summary>
        /// Picks the caption text from p_mode. SetFlashCard sets the same caption itself, so this
        /// matters mainly before a card is assigned.
        /// </summary>
        private void SetTexts()
        {
            if (p_mode == CardMode.Front)
            {
                label_Front.Text = EvteRo.Util.TextManager.GetInstance().GetText("TXT_FC_FRONT");
             }
            else if (p_mode == CardMode.Back)
            {
                label_Front.Text = EvteRo.Util.TextManager.GetInstance().GetText("TXT_FC_BACK");
            }
        }		
		
        /// <summary>
        /// Sets the display mode of the control.
        /// </summary>
        /// <param name="inDisplayMode">Display mode.</param>
        public void SetDisplayMode(CardDisplayMode inDisplayMode)
        {
            // p_selectedState is cleared first so that only the Selected case sets it. For
            // example, calling Selected and then Correct leaves IsSelected returning false.
            p_displayMode = inDisplayMode;
            p_selectedState = false;

            // Front and back use separate colour constants and background images. Every case sets
            // the same six properties, so a new mode fully overwrites the look left by the
            // previous one.
            if (p_mode == CardMode.Front)
            {
                switch (p_displayMode)
                {
                    case CardDisplayMode.Selected:
                        {
                            p_selectedState = true;
                            label_Front.BackColor = Constants.FlashCardFrontColorSel;
                            textBox_Notes.BackColor = Constants.FlashCardFrontColorSel;
                            textBox_Text.BackColor = Constants.FlashCardFrontColorSel;
                            textBox_Notes.ForeColor = Constants.FlashCardFrontColorSelText;
                            textBox_Text.ForeColor = Constants.FlashCardFrontColorSelText;
                            pictureBox_Back.BackgroundImage = EvteRo.Properties.Resources.flashcard_bg_sel;
                        }
                        break;
                    case CardDisplayMode.Correct:
                        {
                            label_Front.BackColor = Constants.FlashCardFrontColorCorrect;
                            textBox_Notes.BackColor = Constants.FlashCardFrontColorCorrect;
                            textBox_Text.BackColor = Constants.FlashCardFrontColorCorrect;
                            textBox_Notes.ForeColor = Constants.FlashCardFrontColorCorrectText;
                            textBox_Text.ForeColor = Constants.FlashCardFrontColorCorrectText;
                            pictureBox_Back.BackgroundImage = EvteRo.Properties.Resources.flashcard_bg_correct;
                        }
                        break;
                    case CardDisplayMode.Incorrect:
                        {
                            label_Front.BackColor = Constants.FlashCardFrontColorIncorrect;
                            textBox_Notes.BackColor = Constants.FlashCardFrontColorIncorrect;
                            textBox_Text.BackColor = Constants.FlashCardFrontColorIncorrect;
                            textBox_Notes.ForeColor = Constants.FlashCardFrontColorIncorrectText;
                            textBox_Text.ForeColor = Constants.FlashCardFrontColorIncorrectText;
                            pictureBox_Back.BackgroundImage = EvteRo.Properties.Resources.flashcard_bg_incorrect;
                        }
                        break;
                    // Normal, and any other value, get the normal colours and the plain
                    // background.
                    default:
                        {
                            label_Front.BackColor = Constants.FlashCardFrontColorNormal;
                            textBox_Notes.BackColor = Constants.FlashCardFrontColorNormal;
                            textBox_Text.BackColor = Constants.FlashCardFrontColorNormal;
                            textBox_Notes.ForeColor = Constants.FlashCardFrontColorNormalText;
                            textBox_Text.ForeColor = Constants.FlashCardFrontColorNormalText;
                            pictureBox_Back.BackgroundImage = EvteRo.Properties.Resources.flashcard_bg;
                        }
                        break;
                }
            }
            else
            {
                // Same four cases as the front branch, but using the FlashCardBack* constants and
                // the flashcard_back_* images.
                switch (p_displayMode)
                {
                    case CardDisplayMode.Selected:
                        {
                            p_selectedState = true;
                            label_Front.BackColor = Constants.FlashCardBackColorSel;
                            textBox_Notes.BackColor = Constants.FlashCardBackColorSel;
                            textBox_Text.BackColor = Constants.FlashCardBackColorSel;
                            textBox_Notes.ForeColor = Constants.FlashCardBackColorSelText;
                            textBox_Text.ForeColor = Constants.FlashCardBackColorSelText;
                            pictureBox_Back.BackgroundImage = EvteRo.Properties.Resources.flashcard_back_bg_sel;
                        }
                        break;
                    case CardDisplayMode.Correct:
                        {
                            label_Front.BackColor = Constants.FlashCardBackColorCorrect;
                            textBox_Notes.BackColor = Constants.FlashCardBackColorCorrect;
                            textBox_Text.BackColor = Constants.FlashCardBackColorCorrect;
                            textBox_Notes.ForeColor = Constants.FlashCardBackColorCorrectText;
                            textBox_Text.ForeColor = Constants.FlashCardBackColorCorrectText;
                            pictureBox_Back.BackgroundImage = EvteRo.Properties.Resources.flashcard_back_bg_correct;
                        }
                        break;
                    case CardDisplayMode.Incorrect:
                        {
                            label_Front.BackColor = Constants.FlashCardBackColorIncorrect;
                            textBox_Notes.BackColor = Constants.FlashCardBackColorIncorrect;
                            textBox_Text.BackColor = Constants.FlashCardBackColorIncorrect;
                            textBox_Notes.ForeColor = Constants.FlashCardBackColorIncorrectText;
                            textBox_Text.ForeColor = Constants.FlashCardBackColorIncorrectText;
                            pictureBox_Back.BackgroundImage = EvteRo.Properties.Resources.flashcard_back_bg_incorrect;
                        }
                        break;
                    default:
                        {
                            label_Front.BackColor = Constants.FlashCardBackColorNormal;
                            textBox_Notes.BackColor = Constants.FlashCardBackColorNormal;
                            textBox_Text.BackColor = Constants.FlashCardBackColorNormal;
                            textBox_Notes.ForeColor = Constants.FlashCardBackColorNormalText;
                            textBox_Text.ForeColor = Constants.FlashCardBackColorNormalText;
                            pictureBox_Back.BackgroundImage = EvteRo.Properties.Resources.flashcard_back_bg;
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Sets the flash cards's properties.
        /// </summary>
        /// <param name="inFlashCard">Flash card instance.</param>
        /// <param name="inMode">Display mode.</param>
        /// <param name="inReverse">True if the flash card is in reverse mode, false otherwise</param>
        public void SetFlashCard(FlashCard inFlashCard, CardMode inMode, bool inReverse)
        {
            // The new side and reverse flag are stored before the texts are chosen, because the
            // branches below read them.
            p_reverse = inReverse;
            p_mode = inMode;
            p_displayMode = CardDisplayMode.Normal;

            // Unsubscribe to flash card event
            if (p_flashCard != null)
            {
                // Removing a freshly built delegate works because delegates compare equal by
                // target and method. Without this step the previous card would keep updating this
                // control's score.
                p_flashCard.ScoreChangedEvent -= new FlashCard.ScoreChangedEventHandler(HandleNewScore);
            }

            p_flashCard = inFlashCard;

            // With a null card the old subscription is dropped, but the texts and score already on
            // screen stay; only the colours are reset below.
            if (p_flashCard != null)
            {
                if (p_mode == CardMode.Front)
                {
                    label_Front.Text = EvteRo.Util.TextManager.GetInstance().GetText("TXT_FC_FRONT");
                    // Example: on the front side with p_reverse true, the text box shows the
                    // card's Back value.
                    if (!p_reverse)
                    {
                        textBox_Text.Text = p_flashCard.Front;
                    }
                    else
                    {
                        textBox_Text.Text = p_flashCard.Back;
                    }
                    // The front side never shows notes, so they are cleared and hidden.
                    textBox_Notes.Text = "";
                    textBox_Notes.Visible = false;
                }
                else
                {
                    label_Front.Text = EvteRo.Util.TextManager.GetInstance().GetText("TXT_FC_BACK");
                    if (!p_reverse)
                    {
                        textBox_Text.Text = p_flashCard.Back;
                    }
                    else
                    {
                        textBox_Text.Text = p_flashCard.Front;
                    }
                    // Notes become visible only in the big size. In the small size the box keeps
                    // its current visibility and stays hidden until SetBigSize shows it.
                    if (p_size == CardSize.Big)
                    {
                        textBox_Notes.Visible = true;
                    }
                    textBox_Notes.Text = p_flashCard.Notes;
                }

                // Copies the current score straight away, so the label matches the card before any
                // ScoreChangedEvent arrives.
                SetScore(p_flashCard.Score);

                // Because the old subscription was removed first, passing the same card again
                // still leaves exactly one subscription.
                p_flashCard.ScoreChangedEvent += new FlashCard.ScoreChangedEventHandler(HandleNewScore);
            }
            // Every call resets the look to Normal, so earlier selection or answer colours are
            // cleared and IsSelected returns false.
            SetDisplayMode(CardDisplayMode.Normal);
        }

        /// <summary>
        /// Returns the flash card's associated with the control.
        /// </summary>
        /// <returns>Flash card instance.</returns>
        public FlashCard GetFlashCard()
        {
            return p_flashCard;
        }

        /// <summary>
        /// Returns true if the control is currently selected.
        /// </summary>
        /// <returns>True if the control is currently selected, false otherwise.</returns>
        public bool IsSelected()
        {
            return p_selectedState;
        }

        /// <summary>
        /// Event handler.
        /// </summary>
        public event EventHandler ClickHandler;

        /// <summary>
        /// Replaces the sender with this control, so subscribers receive the control whichever
        /// child was clicked. Nothing happens when no one is subscribed.
        /// </summary>
        private void HandleClick(object sender, EventArgs e)
        {
            if (ClickHandler != null)
            {
                ClickHandler(this, e);
            }
        }

        /// <summary>
        /// This handler and the four Click handlers below all forward to HandleClick, making the
        /// whole card surface one click target.
        /// </summary>
        private void pictureBox_Back_Click(object sender, EventArgs e)
        {
            HandleClick(sender, e);
        }

        private void FlashCardDisplayControl_Click(object sender, EventArgs e)
        {
            HandleClick(sender, e);
        }

        private void textBox_Notes_Click(object sender, EventArgs e)
        {
            HandleClick(sender, e);
        }

        private void textBox_Text_Click(object sender, EventArgs e)
        {
            HandleClick(sender, e);
        }

        private void label_Front_Click(object sender, EventArgs e)
        {
            HandleClick(sender, e);
        }

        /// <summary>
        /// When the read-only text box gains focus, focus is moved to the caption label so the text
        /// box does not keep it. Any exception thrown by Focus is ignored.
        /// </summary>
        private void textBox_Text_Enter(object sender, EventArgs e)
        {
            try
            {
                label_Front.Focus();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Sets the displayed score in the control.
        /// </summary>
        /// <param name="score">score the score to be displayed.</param>
        public void SetScore(int score)
        {
            // The number is shown in decimal form; for example, a score of -5 appears as "-5".
            label_ScoreValue.Text = Convert.ToString(score);
        }

        /// <summary>
        /// Shows or hides the displayed score.
        /// </summary>
        /// <param name="onoff">True to show, false to hide.</param>
        public void ShowScore(bool onoff)
        {
            // Hides the whole panel, so the "Score:" label and the value disappear together.
            panel_Score.Visible = onoff;
        }

        /// <summary>
        /// Its signature matches FlashCard.ScoreChangedEventHandler; SetFlashCard attaches it to
        /// the current card, and the card calls it with the new score.
        /// </summary>
        public void HandleNewScore(int newScore)
        {
            SetScore(newScore);
        }
    }
}
