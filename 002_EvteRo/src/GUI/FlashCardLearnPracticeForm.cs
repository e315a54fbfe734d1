using System.Windows.Forms;
using EvteRo.GUI.FlashCardLearn;
using EvteRo.Util;

namespace EvteRo.GUI
{
    /// <summary>
    /// Shows one practice control, filling the form. Practice changes no scores, so Done only
    /// closes it.
    /// </summary>
    public partial class FlashCardLearnPracticeForm : Form
    {
        public FlashCardLearnPracticeForm(UserControl inPracticeControl)
        {
            InitializeComponent();
            SetTexts();
            panel_GameBack.Controls.Add(inPracticeControl);
            // Spelling takes the typed letters from the form, which sees them first (KeyPreview).
            SpellingUserControl spelling = inPracticeControl as SpellingUserControl;
            if (spelling != null)
            {
                this.KeyPress += spelling.HandleKeyPress;
            }
        }

        private void SetTexts()
        {
            TextManager tm = TextManager.GetInstance();
            Text = tm.GetText("TXT_FC_PRACTICE_CAPTION");
            button_Done.Text = tm.GetText("TXT_BUTTON_DONE");
        }
    }
}
