using System;
using System.Windows.Forms;
using EvteRo.Dictionaries;
using EvteRo.Util;
using EvteRo.GUI.Util;

namespace EvteRo.GUI.InstallDictionaryWiz {
    /// <summary>
    /// Last wizard page: Next gets the licence key (from the server for a voucher, else the key
    /// the user entered), has the licence library check it for the chosen licence and saves an
    /// accepted licence. A missing or refused key keeps the page open.
    /// </summary>
    internal partial class WizView6 : Form {
        /// <summary>
        /// Prev and Next both close with DialogResult.OK; the caller reads these flags to tell them
        /// apart.
        /// </summary>
        public bool nextPressed = false;
        public bool prevPressed = false;
        public bool cancelPressed = false;

        private InstallDictionaryWizDataModel dataModel;

        public WizView6(InstallDictionaryWizDataModel inDataModel) {
            InitializeComponent();
            SetTexts();
            dataModel = inDataModel;
        }

        private void SetTexts() {
            TextManager tMan = TextManager.GetInstance();
            this.Text = tMan.GetText("TXT_DICTINST_WIZ6_CAPTION");
            label_Info.Text = tMan.GetText("TXT_DICTINST_WIZ6_LBL_INFO");
            // Cleared here and filled on Load, so the designer placeholder text never shows.
            label_Info_dictname.Text = "";
            button_Cancel.Text = tMan.GetText("TXT_DICTINST_WIZ_BUTTON_CANCEL");
            button_Next.Text = tMan.GetText("TXT_DICTINST_WIZ_BUTTON_NEXT");
            button_Prev.Text = tMan.GetText("TXT_DICTINST_WIZ_BUTTON_PREV");
        }

        private void WizView6_Load(object sender, EventArgs e) {
            button_Next.Focus();
            // A download is shown in preference to a licence when both are set.
            if (dataModel.DownloadObj != null) {
                label_Info_dictname.Text = dataModel.DownloadObj.ToString();
            } else if (dataModel.LicenseObj != null) {
                label_Info_dictname.Text = dataModel.LicenseObj.ToString();
            }
        }

        private void button_Next_Click(object sender, EventArgs e) {
            TextManager tMan = TextManager.GetInstance();
            EvteRoLicenseManager2 licMgr = EvteRoLicenseManager2.GetInstance();
            string licenseKey = dataModel.LicenseStr;
            // For a voucher, the server's key replaces LicenseStr, and every press of Next calls
            // the server again. The wait cursor covers the blocking call.
            if (dataModel.RegisterVoucher) {
                QuanoRexWebComm webComm = new QuanoRexWebComm(this);
                using (new WaitCursor()) {
                    licenseKey = webComm.RegisterVoucher(dataModel);
                }
            }
            // With a null or empty key the page stays open with no flag or DialogResult set, so
            // the user can retry or go back.
            if ((licenseKey == null) || (licenseKey.Length == 0)) {
                MessageBox.Show((IWin32Window)this, tMan.GetText("TXT_DICTINST_WIZ6_NO_LICENSEKEY"),
                    tMan.GetText("TXT_DICTINST_WIZ6_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                return;
            }
            // A downloaded package's licence is known once its library has been loaded.
            EvteRoInputLicense chosenLicense = dataModel.LicenseObj;
            if ((chosenLicense == null) && (dataModel.DownloadObj != null)) {
                chosenLicense = licMgr.GetLicense(dataModel.DownloadObj.LicenseId, true);
            }
            EvteRoInputLicense newLicense = licMgr.CreateLicense(chosenLicense, licenseKey, dataModel.Email);
            // Null means the licence library refused the key for the chosen licence, and nothing
            // is stored.
            if (newLicense == null) {
                MessageBox.Show((IWin32Window)this, tMan.GetText("TXT_DICTINST_WIZ6_LICENSE_REFUSED"),
                    tMan.GetText("TXT_DICTINST_WIZ6_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                return;
            }
            // The file is written only after a key is accepted. It holds the new licence because
            // the licence is added first.
            licMgr.AddOrUpdateLicense(newLicense);
            licMgr.SaveLicensesToFile(UserData.GetLicenseFilePath2());
            nextPressed = true;
            this.DialogResult = DialogResult.OK;
        }

        private void button_Prev_Click(object sender, EventArgs e) {
            prevPressed = true;
            this.DialogResult = DialogResult.OK;
        }

        private void button_Cancel_Click(object sender, EventArgs e) {
            cancelPressed = true;
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
