using System;
using System.Windows.Forms;
using EvteRo.Dictionaries;
using EvteRo.Util;
using EvteRo.GUI.Util;

namespace EvteRo.GUI.InstallDictionaryWiz {
    /// <summary>
    /// First wizard page: the user picks either a licence that is already known or a dictionary
    /// package that the update server offers.
    /// </summary>
    internal partial class WizView1 : Form {
        /// <summary>
        /// Next and Prev both return DialogResult.OK; these flags tell them apart.
        /// </summary>
        public bool nextPressed = false;
        public bool prevPressed = false;
        public bool cancelPressed = false;

        private InstallDictionaryWizDataModel dataModel;

        public WizView1(InstallDictionaryWizDataModel inDataModel) {
            InitializeComponent();
            SetTexts();
            dataModel = inDataModel;
        }

        private void SetTexts() {
            TextManager tMan = TextManager.GetInstance();
            this.Text = tMan.GetText("TXT_DICTINST_WIZ1_CAPTION");
            label_Info.Text = tMan.GetText("TXT_DICTINST_WIZ1_LBL_INFO");
            button_Cancel.Text = tMan.GetText("TXT_DICTINST_WIZ_BUTTON_CANCEL");
            button_Next.Text = tMan.GetText("TXT_DICTINST_WIZ_BUTTON_NEXT");
            button_Prev.Text = tMan.GetText("TXT_DICTINST_WIZ_BUTTON_PREV");
        }

        /// <summary>
        /// Lists the known licences first, then the server's packages. The server is asked once per
        /// wizard run; coming back to this page reuses the list kept in the model.
        /// </summary>
        private void WizView1_Load(object sender, EventArgs e) {
            foreach (EvteRoInputLicense license in EvteRoLicenseManager2.GetInstance().GetAllAvalibleLicenses()) {
                listBox_Dictionaries.Items.Add(new InstallDictionaryListObj(license));
            }
            if (dataModel.ListOfAvailableDictionaryLicenses == null) {
                QuanoRexWebComm webComm = new QuanoRexWebComm(this);
                using (new WaitCursor()) {
                    dataModel.ListOfAvailableDictionaryLicenses = webComm.GetAvailableDictionaryPackages();
                }
            }
            foreach (DictionaryDownloadObject package in dataModel.ListOfAvailableDictionaryLicenses) {
                listBox_Dictionaries.Items.Add(new InstallDictionaryListObj(package));
            }
        }

        private void button_Next_Click(object sender, EventArgs e) {
            InstallDictionaryListObj choice = listBox_Dictionaries.SelectedItem as InstallDictionaryListObj;
            if (choice == null) {
                TextManager tMan = TextManager.GetInstance();
                MessageBox.Show(this, tMan.GetText("TXT_DICTINST_WIZ1_NO_CHOICE"),
                    tMan.GetText("TXT_DICTINST_WIZ1_NO_CHOICE_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                return;
            }
            // Exactly one of the two is set; the other is cleared from an earlier pass.
            dataModel.LicenseObj = choice.LicenseObj;
            dataModel.DownloadObj = choice.DownloadObj;
            nextPressed = true;
            this.DialogResult = DialogResult.OK;
        }

        private void button_Prev_Click(object sender, EventArgs e) {
            // Page 1 has no page before it: Prev ends the wizard and goes back to the start dialog.
            prevPressed = true;
            this.DialogResult = DialogResult.OK;
        }

        private void button_Cancel_Click(object sender, EventArgs e) {
            cancelPressed = true;
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
