using System;
using System.Windows.Forms;
using EvteRo.Util;

namespace EvteRo.GUI
{
    /// <summary>
    /// Asks for one scan rule: the text to find and the text that replaces it.
    /// </summary>
    partial class AddRuleDlg : Form
    {
        public AddRuleDlg()
        {
            InitializeComponent();
            SetTexts();
        }

        /// <summary>
        /// Starts from the rule passed in; the rule itself is not changed, GetScanRule gives a new one.
        /// </summary>
        public AddRuleDlg(ScanRules.ScanRule inRule) : this()
        {
            textBox_Find.Text = inRule.inStr;
            textBox_Replace.Text = inRule.outStr;
        }

        private void SetTexts()
        {
            TextManager tm = TextManager.GetInstance();
            Text = tm.GetText("TXT_ADDRULE_CAPTION");
            label_Find.Text = tm.GetText("TXT_ADDRULE_LBL_FIND");
            label_Replace.Text = tm.GetText("TXT_ADDRULE_LBL_REPLACE");
            button_OK.Text = tm.GetText("TXT_BUTTON_OK");
            button_Cancel.Text = tm.GetText("TXT_BUTTON_CANCEL");
        }

        public ScanRules.ScanRule GetScanRule()
        {
            return new ScanRules.ScanRule(textBox_Find.Text, textBox_Replace.Text);
        }

        private void button_OK_Click(object sender, EventArgs e)
        {
            // ScanRules.CorrectText replaces every rule's text to find, which cannot be empty.
            if (textBox_Find.Text.Length == 0)
            {
                QuanoRexMessageBox.Show(this, TextManager.GetInstance().GetText("TXT_ADDRULE_EMPTY_FIND"));
                return;
            }
            DialogResult = DialogResult.OK;
        }
    }
}
