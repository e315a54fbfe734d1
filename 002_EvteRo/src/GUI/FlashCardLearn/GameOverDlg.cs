/*
 * A fixed-size Yes/No dialog whose caption, header, message and button texts come from the shared
 * TextManager; Enter answers Yes and Escape answers No.
 */
using System.Windows.Forms;

namespace EvteRo.GUI.FlashCardLearn
{
    public partial class GameOverDlg : Form
    {
        public GameOverDlg()
        {
            InitializeComponent();
            // Runs after InitializeComponent so the looked-up texts replace the designer's
            // placeholder texts.
            SetTexts();
        }

        private void SetTexts()
        {
            EvteRo.Util.TextManager tm = EvteRo.Util.TextManager.GetInstance();
            this.Text = tm.GetText("TXT_LEARN_GAME_OVER_CAPTION");
            this.textBox_Header.Text = tm.GetText("TXT_LEARN_GAME_OVER_CONGRAT");
            this.textBox_MessageGameOver.Text = tm.GetText("TXT_LEARN_GAME_OVER_MESSAGE");
            this.button_No.Text = tm.GetText("TXT_BUTTON_NO");
            this.button_Yes.Text = tm.GetText("TXT_BUTTON_YES");
        }
    }
}
