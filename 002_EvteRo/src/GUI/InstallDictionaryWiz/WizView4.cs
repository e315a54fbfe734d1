using System;
using System.Windows.Forms;
using EvteRo.Util;
using EvteRo.GUI.Util;

namespace EvteRo.GUI.InstallDictionaryWiz {
    /// <summary>
    /// Fourth wizard page, shown when a voucher is registered: the user's details, which page 5
    /// then shows and the server's registration receives.
    /// </summary>
    internal partial class WizView4 : Form {
        /// <summary>
        /// Prev and Next both close with DialogResult.OK, so the caller tells them apart by these
        /// flags.
        /// </summary>
        public bool nextPressed = false;
        public bool prevPressed = false;
        public bool cancelPressed = false;

        private InstallDictionaryWizDataModel dataModel;

        public WizView4(InstallDictionaryWizDataModel inDataModel) {
            InitializeComponent();
            SetTexts();
            dataModel = inDataModel;
        }

        private void SetTexts() {
            TextManager tMan = TextManager.GetInstance();
            this.Text = tMan.GetText("TXT_DICTINST_WIZ4_CAPTION");
            label_Info.Text = tMan.GetText("TXT_DICTINST_WIZ4_LBL_INFO");
            label_Name.Text = tMan.GetText("TXT_DICTINST_WIZ4_LBL_NAME");
            label_Company.Text = tMan.GetText("TXT_DICTINST_WIZ4_LBL_COMPANY");
            label_Adress.Text = tMan.GetText("TXT_DICTINST_WIZ4_LBL_ADDRESS");
            label_Zip.Text = tMan.GetText("TXT_DICTINST_WIZ4_LBL_ZIP");
            label_City.Text = tMan.GetText("TXT_DICTINST_WIZ4_LBL_CITY");
            label_Phone.Text = tMan.GetText("TXT_DICTINST_WIZ4_LBL_PHONE");
            button_Cancel.Text = tMan.GetText("TXT_DICTINST_WIZ_BUTTON_CANCEL");
            button_Next.Text = tMan.GetText("TXT_DICTINST_WIZ_BUTTON_NEXT");
            button_Prev.Text = tMan.GetText("TXT_DICTINST_WIZ_BUTTON_PREV");
        }

        /// <summary>
        /// Fills the fields from the model, so coming back to this page shows what was entered
        /// before.
        /// </summary>
        private void WizView4_Load(object sender, EventArgs e) {
            textBox_Name.Focus();
            textBox_Name.Text = dataModel.Name;
            textBox_Company.Text = dataModel.Company;
            textBox_Adress.Text = dataModel.Adress;
            textBox_Zip.Text = dataModel.Zip;
            textBox_City.Text = dataModel.City;
            textBox_Phone.Text = dataModel.Phone;
        }

        /// <summary>
        /// Only Next writes the fields back. Prev and Cancel leave the model as it was, and page 5
        /// and the server registration read these values.
        /// </summary>
        private void button_Next_Click(object sender, EventArgs e) {
            dataModel.Name = textBox_Name.Text;
            dataModel.Company = textBox_Company.Text;
            dataModel.Adress = textBox_Adress.Text;
            dataModel.Zip = textBox_Zip.Text;
            dataModel.City = textBox_City.Text;
            dataModel.Phone = textBox_Phone.Text;
            nextPressed = true;
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Closes with OK like Next; prevPressed is what marks the step back.
        /// </summary>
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
