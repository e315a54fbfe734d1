/*
 * Collects the registration details needed to install a dictionary: either a voucher number that
 * is checked online or a license key, plus a confirmed email and a country. The data model shared
 * with the other wizard pages comes in through the constructor, is copied into the controls when
 * the form loads, and is written back only when Next passes validation. On load the form first
 * waits until the pen reports it is connected. It then fills the fields and lets any stored
 * license for the chosen dictionary override them. Prev and Next both close the dialog with OK, so
 * the caller must read the public flags to tell them apart.
 */
using System;
using System.Windows.Forms;
using EvteRo.Dictionaries;
using EvteRo.Util;
using EvteRo.Common.Util;
using EvteRo.QuanoRex;
using EvteRo.Common;
using EvteRo.GUI.Util;

namespace EvteRo.GUI.InstallDictionaryWiz {
    internal partial class WizView3 : Form {
        /// <summary>
        /// Creates a new instance of WizView3 with the given data model.
        /// </summary>
        /// <param name="inDataModel">The data model containing data from eariler wizard pages.</param>
        /// <example>
        /// <code>
        /// WizView3 wiz3 = new WizView3(dataModel);
        /// DialogResult dr = wiz3.ShowDialog(viewMgr.CurrentView.ParentView);
        /// </code>
        /// </example>
        public WizView3(InstallDictionaryWizDataModel inDataModel) {
            // The designer-built controls must exist before SetTexts writes their captions;
            // dataModel can be assigned afterwards because nothing reads it until the Load event
            // fires during ShowDialog.
            InitializeComponent();
            SetTexts();
            dataModel = inDataModel;
        }

        /// <summary>
        /// Set text labels to the texts in application language
        /// </summary>
        private void SetTexts() {
            // Each caption is looked up by key in the application language, replacing the designer
            // placeholder text.
            TextManager tMan = TextManager.GetInstance();

            this.Text = tMan.GetText("TXT_DICTINST_WIZ3_CAPTION");

            button_Cancel.Text = tMan.GetText("TXT_DICTINST_WIZ_BUTTON_CANCEL");
            button_Next.Text = tMan.GetText("TXT_DICTINST_WIZ_BUTTON_NEXT");
            button_Prev.Text = tMan.GetText("TXT_DICTINST_WIZ_BUTTON_PREV");

            radioButton_LicenseKey.Text = tMan.GetText("TXT_DICTINST_WIZ3_RB_LIC");
            radioButton_VoucherNbr.Text = tMan.GetText("TXT_DICTINST_WIZ3_RB_VOUCHER");
            label_SerialNbr.Text = tMan.GetText("TXT_DICTINST_WIZ3_LBL_SERIAL");
            label_Email1.Text = tMan.GetText("TXT_DICTINST_WIZ3_LBL_EMAIL1");
            label_Email2.Text = tMan.GetText("TXT_DICTINST_WIZ3_LBL_EMAIL2");
            label_Country.Text = tMan.GetText("TXT_DICTINST_WIZ3_LBL_COUNTRY");
            label_Info.Text = tMan.GetText("TXT_DICTINST_WIZ3_LBL_INFO");
            // Cleared here and filled in the Load handler by SetDictionaryNameLabel once the data
            // model is available.
            label_Info_dictname.Text = "";
        }

        /// <summary>
        /// Updates the name label for the dictionary selected in previous dialog
        /// </summary>
        private void SetDictionaryNameLabel() {
            // A download object takes precedence over a license object; when both are null the
            // label keeps the empty text set in SetTexts.
            if (dataModel.DownloadObj != null) {
                label_Info_dictname.Text = GetDownloadObjName(dataModel.DownloadObj) + ", " + dataModel.DownloadObj.Provider;
            } else if (dataModel.LicenseObj != null) {
                label_Info_dictname.Text = dataModel.LicenseObj.GetName() + ", " + dataModel.LicenseObj.GetProviderText();
            }
        }

        /// <summary>
        /// Fills the email and license fields from a stored license for the dictionary chosen on
        /// the earlier page, found with the same download-before-license precedence as the name
        /// label. It runs last in the Load handler, so any license it finds overrides the values
        /// just copied from the data model.
        /// </summary>
        void SetLicenseInfo() {
            EvteRoLicenseManager2 licMgr = EvteRoLicenseManager2.GetInstance();
            string selectedLicenseId = null;
            if (dataModel.DownloadObj != null)
                selectedLicenseId = dataModel.DownloadObj.LicenseId;
            else if (dataModel.LicenseObj != null)
                selectedLicenseId = dataModel.LicenseObj.LicenseId;
            if (selectedLicenseId != null) {
                EvteRoInputLicense inLic = licMgr.GetLicense(selectedLicenseId, true);
                if (inLic != null) {
                    // Both email boxes get the same value so the matching check in the Next
                    // handler passes without retyping.
                    textBox_Email1.Text = inLic.UserName;
                    textBox_Email2.Text = inLic.UserName;
                    textBox_LicenseStr.Text = inLic.LicenseStr;
                    if ((inLic.LicenseStr != null) && (inLic.LicenseStr.Length > 0)) {
                        // Clicking the radio button selects license mode and fires the
                        // CheckedChanged handlers, which enable the license box and disable the
                        // voucher and country boxes; focus then moves to Next so the user can
                        // continue directly.
                        radioButton_LicenseKey.PerformClick();
                        button_Next.Focus();
                    }
                }
            }
        }

        #region Eventhandlers

        /// <summary>
        /// Returns to previous wizard page.
        /// Sets the prevPressed flag and dialogresult to OK to close the dialog.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">event arguments.</param>
        private void button_Prev_Click(object sender, EventArgs e) {
            prevPressed = true;
            // OK closes the modal dialog just as Next does; the caller can tell them apart only
            // through prevPressed and nextPressed.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Closes the wizard and goes to next page.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">event arguments.</param>
        private void button_Next_Click(object sender, EventArgs e) {
            TextManager tMan = TextManager.GetInstance();
            voucherChoosen = radioButton_VoucherNbr.Checked;
            licenseKeyChoosen = radioButton_LicenseKey.Checked;

            // Keeps the dialog open after every failed check; only the success branch at the end
            // sets OK.
            this.DialogResult = DialogResult.None;
            bool allOk = true;

            if ((textBox_Email1 != null) && (textBox_Email2 != null) && (textBox_Email1.Text != null) && (textBox_Email2.Text != null)
                && (textBox_Email1.Text.Length > 0) && (textBox_Email2.Text.Length > 0) && (textBox_Email1.Text == textBox_Email2.Text)) {
                allOk = true;
            } else {
                allOk = false;
                MessageBox.Show((IWin32Window)this, tMan.GetText("TXT_DICTINST_WIZ3_WRONG_EMAIL"),
                    tMan.GetText("TXT_DICTINST_WIZ3_WRONG_EMAIL_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);

            }
            if (allOk) {
                // The online voucher check is reached only after the emails match, so a mismatch
                // never triggers a web request.
                QuanoRexWebComm webComm = new QuanoRexWebComm(this);
                if (voucherChoosen) {
                    if ((textBox_Voucher.Text != null) && (textBox_Voucher.Text.Length > 0)) {
                        QuanoRexWebComm.VoucherStatus vs = webComm.CheckVoucher(textBox_Voucher.Text);
                        // Only the INVALID and OK_USED statuses block; any other status returned
                        // lets the voucher through.
                        if (vs == QuanoRexWebComm.VoucherStatus.INVALID) {
                            allOk = false;
                            MessageBox.Show((IWin32Window)this, tMan.GetText("TXT_DICTINST_WIZ3_INVALID_VOUCHER"),
                                tMan.GetText("TXT_DICTINST_WIZ3_WRONG_EMAIL_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                        } else if (vs == QuanoRexWebComm.VoucherStatus.OK_USED) {
                            allOk = false;
                            MessageBox.Show((IWin32Window)this, tMan.GetText("TXT_DICTINST_WIZ3_VOUCHER_USED"),
                                tMan.GetText("TXT_DICTINST_WIZ3_VOUCHER_USED_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                        }
                    } else {
                        allOk = false;
                        MessageBox.Show((IWin32Window)this, tMan.GetText("TXT_DICTINST_WIZ3_NO_VOUCHER"),
                            tMan.GetText("TXT_DICTINST_WIZ3_WRONG_EMAIL_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                    }
                } else {
                    // In license mode the key is checked only for being non-empty; its content is
                    // not validated on this page.
                    if ((textBox_LicenseStr.Text == null) || (textBox_LicenseStr.Text.Length < 1)) {
                        allOk = false;
                        MessageBox.Show((IWin32Window)this, tMan.GetText("TXT_DICTINST_WIZ3_NO_LICENSEKEY"),
                            tMan.GetText("TXT_DICTINST_WIZ3_NO_LICENSEKEY_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                    }
                }
            }
            if (allOk) {
                // Both the voucher and the license text are stored whatever mode is chosen, and
                // RegisterVoucher records which of them applies. Country is stored without any
                // check.
                dataModel.VoucherNbr = textBox_Voucher.Text;
                dataModel.LicenseStr = textBox_LicenseStr.Text;
                dataModel.Email = textBox_Email1.Text;
                dataModel.Country = textBox_Country.Text;
                dataModel.RegisterVoucher = voucherChoosen;

                nextPressed = true;
                this.DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// Closes the wizard.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">event arguments.</param>
        private void button_Cancel_Click(object sender, EventArgs e) {
            cancelPressed = true;
            // The button also carries DialogResult.Cancel from the designer; cancelPressed lets
            // the caller recognise this exit after ShowDialog returns.
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Checks if the pen is connected before loading.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">event arguments.</param>
        private void WizView3_Load(object sender, EventArgs e) {
            textBox_Voucher.Focus();
            TextManager tMan = TextManager.GetInstance();
            DialogResult result = DialogResult.OK;
            // Each OK in the message box re-tests the connection and shows the prompt again while
            // the pen is still missing; Cancel ends the loop.
            while ((!QuanoRexInfo.GetInstance().IsPenConnected) && (result == DialogResult.OK)) {
                result = MessageBox.Show(this, tMan.GetText("TXT_DICTINST_WIZ3_PEN_NOT_CONNECTED"),
                    tMan.GetText("TXT_DICTINST_WIZ3_PEN_NOT_CONNECTED_CAPTION"), MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                if (result == DialogResult.Cancel) {
                    // Clicking Cancel sets cancelPressed and a Cancel result, but the rest of this
                    // method still runs and fills the fields before the dialog closes.
                    button_Cancel.PerformClick();
                }
            }
            dataModel.QuanoRexSerialNbr = QuanoRexInfo.GetInstance().PenSerialNumber;
            label_RealSerialNumber.Text = dataModel.QuanoRexSerialNbr;
            textBox_Voucher.Text = dataModel.VoucherNbr;
            textBox_LicenseStr.Text = dataModel.LicenseStr;
            textBox_Email1.Text = dataModel.Email;
            // The confirmation box is left empty so the user must retype the email, unless
            // SetLicenseInfo fills it below.
            textBox_Email2.Text = "";
            textBox_Country.Text = dataModel.Country;
            // Setting Checked raises the CheckedChanged handlers, which enable the text boxes that
            // belong to the selected mode.
            radioButton_VoucherNbr.Checked = dataModel.RegisterVoucher;
            radioButton_LicenseKey.Checked = !dataModel.RegisterVoucher;

            SetDictionaryNameLabel();
            SetLicenseInfo();
        }
        #endregion Eventhandlers

        /// <summary>
        /// Both radio handlers do the same work because switching modes raises CheckedChanged on
        /// the button being unchecked and on the one being checked; whichever fires, the flags and
        /// enabled states end up matching both buttons. The country box is enabled only in voucher
        /// mode.
        /// </summary>
        private void radioButton_VoucherNbr_CheckedChanged(object sender, EventArgs e) {
            voucherChoosen = radioButton_VoucherNbr.Checked;
            licenseKeyChoosen = radioButton_LicenseKey.Checked;
            textBox_LicenseStr.Enabled = radioButton_LicenseKey.Checked;
            textBox_Voucher.Enabled = radioButton_VoucherNbr.Checked;
            textBox_Country.Enabled = radioButton_VoucherNbr.Checked;
        }

        private void radioButton_LicenseKey_CheckedChanged(object sender, EventArgs e) {
            voucherChoosen = radioButton_VoucherNbr.Checked;
            licenseKeyChoosen = radioButton_LicenseKey.Checked;
            textBox_LicenseStr.Enabled = radioButton_LicenseKey.Checked;
            textBox_Voucher.Enabled = radioButton_VoucherNbr.Checked;
            textBox_Country.Enabled = radioButton_VoucherNbr.Checked;
        }

        /// <summary>
        /// Picks the dictionary name in the menu language. For example, a DE setting returns
        /// Name_de, while a language without a case keeps the default Name.
        /// </summary>
        private string GetDownloadObjName(DictionaryDownloadObject inObj) {
            string dictName = inObj.Name;
            switch (AppSettings.GetAppSettings().MenuLangId) {
                case Constants.TextLanguage.EN:
                    dictName = inObj.Name_en;
                    break;
                case Constants.TextLanguage.ES:
                    dictName = inObj.Name_es;
                    break;
                case Constants.TextLanguage.DE:
                    dictName = inObj.Name_de;
                    break;
                case Constants.TextLanguage.SV:
                    dictName = inObj.Name_sv;
                    break;
                case Constants.TextLanguage.IT:
                    dictName = inObj.Name_it;
                    break;
                case Constants.TextLanguage.FR:
                    dictName = inObj.Name_fr;
                    break;
            }
            return dictName;
        }

        #region Fields
        /// <summary>
        /// True's value is used internally to know that wizard should
        /// continue with next page.
        /// </summary>
        public bool nextPressed = false;
        /// <summary>
        /// True's value is used internally to know that wizard should
        /// go back to previous page.
        /// </summary>
        public bool prevPressed = false;

        /// <summary>
        /// True's value is used internally to know that cancel button has been clicked.
        /// </summary>
        public bool cancelPressed = false;

        /// <summary>
        /// Starts true to match the voucher radio button, which the designer checks by default.
        /// </summary>
        private bool voucherChoosen = true;
        public bool voucherUsed = false;
        /// <summary>
        /// True's value is used internally to licenseKey entered instead of voucher number.
        /// </summary>
        public bool licenseKeyChoosen = false;

        /// <summary>
        /// Shared with the other wizard pages: read in the Load handler and written back only by a
        /// successful Next.
        /// </summary>
        private InstallDictionaryWizDataModel dataModel;
        #endregion Fields
        }
}
