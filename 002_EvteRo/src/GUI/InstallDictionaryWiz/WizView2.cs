using System;
using System.ComponentModel;
using System.IO;
using System.Net;
using System.Timers;
using System.Windows.Forms;
using EvteRo.Util;
using EvteRo.GUI.Util;

namespace EvteRo.GUI.InstallDictionaryWiz {
    /// <summary>
    /// Second wizard page, shown only for a chosen download: downloads the package and puts it
    /// into the Dictionaries folder. Next is enabled once the package has arrived.
    /// </summary>
    internal partial class WizView2 : Form {
        public bool nextPressed = false;
        public bool prevPressed = false;
        public bool cancelPressed = false;

        private InstallDictionaryWizDataModel dataModel;
        private QuanoRexWebComm webComm;
        /// <summary>
        /// This is the path returned by StartDownloadFile. It is copied into the Dictionaries
        /// folder and deleted only on success.
        /// </summary>
        private string tempFile;

        public WizView2(InstallDictionaryWizDataModel inDataModel) {
            InitializeComponent();
            SetTexts();
            dataModel = inDataModel;
            // The form synchronises the download timeout with the UI thread.
            webComm = new QuanoRexWebComm(this);
            // Handlers are attached here, before Load starts the download, so no early progress or
            // completion event is missed.
            webComm.DownloadProgressChanged += new DownloadProgressChangedEventHandler(webComm_DownloadProgressChanged);
            webComm.DownloadFileCompleted += new AsyncCompletedEventHandler(webComm_DownloadFileCompleted);
            webComm.DownloadTimeout += new ElapsedEventHandler(webComm_DownloadTimeout);
        }

        private void SetTexts() {
            TextManager tMan = TextManager.GetInstance();
            this.Text = tMan.GetText("TXT_DICTINST_WIZ2_CAPTION");
            label_Info.Text = tMan.GetText("TXT_DICTINST_WIZ2_LBL_INFO");
            label_Info_dictname.Text = "";
            label_Status.Text = "";
            button_Cancel.Text = tMan.GetText("TXT_DICTINST_WIZ_BUTTON_CANCEL");
            button_Next.Text = tMan.GetText("TXT_DICTINST_WIZ_BUTTON_NEXT");
            button_Prev.Text = tMan.GetText("TXT_DICTINST_WIZ_BUTTON_PREV");
        }

        private void WizView2_Load(object sender, EventArgs e) {
            label_Info_dictname.Text = dataModel.DownloadObj.ToString();
            // The download runs asynchronously and Load returns at once. Next stays disabled, as
            // set in the designer, until completion succeeds.
            tempFile = webComm.StartDownloadFile(dataModel.DownloadObj.DownloadURI, dataModel.DownloadObj.Filename);
        }

        private void webComm_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e) {
            // ProgressPercentage runs from 0 to 100, which matches the bar's default Maximum. For
            // example, 512 of 2048 bytes shows 25.
            progressBar_Download.Value = e.ProgressPercentage;
        }

        private void webComm_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e) {
            TextManager tMan = TextManager.GetInstance();
            // On error Next stays disabled, so the page can only be left by Prev or Cancel.
            if (e.Error != null) {
                label_Status.Text = tMan.GetText("TXT_DICTINST_WIZ2_FAILED") + " " + e.Error.Message;
                return;
            }
            // An older copy of the same package is replaced.
            File.Copy(tempFile, UserData.GetDictionaryDataPath() + dataModel.DownloadObj.Filename, true);
            File.Delete(tempFile);
            // The bar is forced to full, since the last progress event need not report 100.
            progressBar_Download.Value = progressBar_Download.Maximum;
            label_Status.Text = tMan.GetText("TXT_DICTINST_WIZ2_DONE");
            button_Next.Enabled = true;
            button_Next.Focus();
        }

        private void webComm_DownloadTimeout(object sender, ElapsedEventArgs e) {
            // This runs on the UI thread because the form was passed as the synchronising object.
            // Next stays disabled here too.
            label_Status.Text = TextManager.GetInstance().GetText("TXT_DICTINST_WIZ2_TIMEOUT");
        }

        private void button_Next_Click(object sender, EventArgs e) {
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

        /// <summary>
        /// However the page is left, a download still running is stopped.
        /// </summary>
        private void WizView2_FormClosing(object sender, FormClosingEventArgs e) {
            webComm.CancelDownload();
        }
    }
}
