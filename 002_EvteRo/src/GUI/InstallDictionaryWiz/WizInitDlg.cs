using System;
using System.Windows.Forms;
using EvteRo.Util;

namespace EvteRo.GUI.InstallDictionaryWiz {
    /// <summary>
    /// Shown before the wizard pages: checks that the update server answers while the user waits,
    /// then closes itself. webComOk tells the result.
    /// </summary>
    internal partial class WizInitDlg : Form {
        /// <summary>
        /// True once the server answered the status check with OK.
        /// </summary>
        public bool webComOk = false;

        private QuanoRexWebComm webCom;

        public WizInitDlg(QuanoRexWebComm inWebCom) {
            InitializeComponent();
            SetTexts();
            webCom = inWebCom;
        }

        private void SetTexts() {
            TextManager tMan = TextManager.GetInstance();
            this.Text = tMan.GetText("TXT_DICTINST_WIZINIT_CAPTION");
            label_Info.Text = tMan.GetText("TXT_DICTINST_WIZINIT_LBL_INFO");
        }

        private void WizInitDlg_Shown(object sender, EventArgs e) {
            // Painted first, so the waiting text shows while the check blocks.
            this.Refresh();
            using (new WaitCursor()) {
                webComOk = webCom.PingQuanoRexWebServer();
            }
            this.Close();
        }
    }
}
