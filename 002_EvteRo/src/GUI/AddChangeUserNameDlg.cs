using System;
using System.Windows.Forms;
using EvteRo.Util;

namespace EvteRo.GUI
{
    /// <summary>
    /// Shows the current user name for editing; the caller reads the new one after OK.
    /// </summary>
    public partial class AddChangeUserNameDlg : Form
    {
        public AddChangeUserNameDlg(String inUserName)
        {
            InitializeComponent();
            SetTexts();
            textBox_UserName.Text = inUserName;
        }

        private void SetTexts()
        {
            TextManager tm = TextManager.GetInstance();
            Text = tm.GetText("TXT_CHANGEUSER_CAPTION");
            label_UserName.Text = tm.GetText("TXT_CHANGEUSER_LBL_USER");
            button_OK.Text = tm.GetText("TXT_BUTTON_OK");
            button_Cancel.Text = tm.GetText("TXT_BUTTON_CANCEL");
        }

        public String GetUserName()
        {
            return textBox_UserName.Text;
        }
    }
}
