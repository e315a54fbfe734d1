using System;
using System.Windows.Forms;
using EvteRo.Dictionaries;
using EvteRo.Util;

namespace EvteRo.GUI
{
    /// <summary>
    /// Takes a user name and licence key for one licence. The key is accepted only after the
    /// licence's EULA and only if the licence library grants it through
    /// EvteRoLicenseManager2.CreateLicense; otherwise the dialog stays open.
    /// </summary>
    public partial class DictionaryManagementEnterLicensKeyDlg2 : Form
    {
        private EvteRoInputLicense p_createdLicense;

        /// <summary>
        /// With a licence passed in only that one is offered, otherwise every available licence.
        /// </summary>
        public DictionaryManagementEnterLicensKeyDlg2(String inUserName, String inLicenseStr, EvteRoInputLicense inSelectedLicense)
        {
            InitializeComponent();
            SetTexts();
            textBox_UserName.Text = inUserName;
            textBox_LicenseKey.Text = inLicenseStr;
            if (inSelectedLicense != null)
            {
                comboBox_License.Items.Add(inSelectedLicense);
                comboBox_License.Enabled = false;
            }
            else
            {
                foreach (EvteRoInputLicense license in EvteRoLicenseManager2.GetInstance().GetAllAvalibleLicenses())
                {
                    comboBox_License.Items.Add(license);
                }
            }
            if (comboBox_License.Items.Count > 0)
            {
                comboBox_License.SelectedIndex = 0;
            }
        }

        private void SetTexts()
        {
            TextManager txtMgr = TextManager.GetInstance();
            Text = txtMgr.GetText("TXT_ENTERLICENSE_CAPTION");
            label_License.Text = txtMgr.GetText("TXT_ENTERLICENSE_LBL_LICENSE");
            label_UserName.Text = txtMgr.GetText("TXT_ENTERLICENSE_LBL_USER");
            label_LicenseKey.Text = txtMgr.GetText("TXT_ENTERLICENSE_LBL_KEY");
            button_OK.Text = txtMgr.GetText("TXT_BUTTON_OK");
            button_Cancel.Text = txtMgr.GetText("TXT_BUTTON_CANCEL");
        }

        /// <summary>
        /// The licence CreateLicense made; null until the dialog closed with OK.
        /// </summary>
        public EvteRoInputLicense GetSelectedLicens()
        {
            return p_createdLicense;
        }

        private void button_OK_Click(object sender, EventArgs e)
        {
            TextManager txtMgr = TextManager.GetInstance();
            EvteRoInputLicense license = (EvteRoInputLicense)comboBox_License.SelectedItem;
            String userName = textBox_UserName.Text;
            String licenseStr = textBox_LicenseKey.Text;
            if (license == null || userName.Length == 0 || licenseStr.Length == 0)
            {
                QuanoRexMessageBox.Show(this, txtMgr.GetText("TXT_ENTERLICENSE_EMPTY"));
                return;
            }

            // Declining the EULA leaves everything as it was.
            DictionaryEULADlg eulaDlg = new DictionaryEULADlg(license);
            if (eulaDlg.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }

            EvteRoInputLicense created = EvteRoLicenseManager2.GetInstance().CreateLicense(license, licenseStr, userName);
            if (created == null)
            {
                QuanoRexMessageBox.Show(this, txtMgr.GetText("TXT_ENTERLICENSE_REFUSED"));
                return;
            }
            p_createdLicense = created;
            DialogResult = DialogResult.OK;
        }
    }
}
