/*
 * Shows a dictionary's license text read-only for the user to accept or decline; the designer ties
 * Accept to DialogResult.OK and Decline to DialogResult.Cancel, so callers read ShowDialog's
 * result.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using EvteRo.Util;
using EvteRo.Properties;
using EvteRo.Dictionaries;

namespace EvteRo.GUI
{
    /// <summary>
    /// Dictionary EULA dialog
    /// </summary>
    partial class DictionaryEULADlg : Form
    {
        /// <summary>
        /// License
        /// </summary>
        private EvteRoInputLicense p_license;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="inLicense">EvteRoInputLicense</param>
        public DictionaryEULADlg(EvteRoInputLicense inLicense)
        {
            // Controls are created here, so SetTexts must run after this call.
            InitializeComponent();
            p_license = inLicense;
            SetTexts();
        }

        /// <summary>
        /// SetTexts function
        /// </summary>
        private void SetTexts()
        {
            TextManager txtMgr = TextManager.GetInstance();
            Text = txtMgr.GetText("TXT_EULA_CAPTION");
            label_Caption.Text = txtMgr.GetText("TXT_EULA_LBL_CAPTION");
            button_Accept.Text = txtMgr.GetText("TXT_EULA_BTN_ACCEPT");
            button_Decline.Text = txtMgr.GetText("TXT_EULA_BTN_DECLINE");

            // Without a license the designer's placeholder text stays in the box.
            if (p_license != null)
            {
                // The value goes to the Rtf property, so it must be valid RTF.
                richTextBox_Text.Rtf = p_license.GetEulaText();
            }

        }
    }
}
