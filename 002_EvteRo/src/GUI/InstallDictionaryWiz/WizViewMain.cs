/*
 * Main dialog of the dictionary install wizard, offering three paths: install with a voucher, buy
 * a new dictionary, or open the license manager. The buy and license buttons only set a public
 * flag and close with OK, leaving the caller to act on the flag. The install button asks before
 * connecting, then startWizardFlow runs a connection check dialog followed by a chain of modal
 * views that share one data model. The dialog closes only if that chain reports a package to
 * install.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EvteRo.GUI.InstallDictionaryWiz
{
    public partial class WizViewMain : Form
    {
        /// <summary>
        /// Both flags start false and are read by the caller after the dialog closes; each close
        /// path sets at most one of them, so both false with OK means Done or a finished install.
        /// </summary>
        public bool DictionaryLicensesButtonPressed;
        public bool BuyDictionaryButtonPressed;

        #region Constructor
        public WizViewMain()
        {
            InitializeComponent();
            // InitializeComponent assigns placeholder texts starting with "---", so this call must
            // come after it to replace them with localized ones.
            SetTexts();
        }
        #endregion 

        #region Private methods
        /// <summary>
        /// Each caption is looked up by key from the shared TextManager instance, so a missing key
        /// shows whatever GetText returns for it.
        /// </summary>
        private void SetTexts()
        {
            EvteRo.Util.TextManager tManager = EvteRo.Util.TextManager.GetInstance();
            this.Text = tManager.GetText("TXT_DICTINST_WIZMAIN_CAPTION");
            this.button_Done.Text = tManager.GetText("TXT_DICTINST_WIZMAIN_BTN_DONE");
            this.button_InstallWithVoucher.Text = tManager.GetText("TXT_DICTINST_WIZMAIN_BTN_INSTALL");
            this.button_LicenseManager.Text = tManager.GetText("TXT_DICTINST_WIZMAIN_BTN_LICMAN");
            this.button_BuyNew.Text = tManager.GetText("TXT_DICTINST_WIZMAIN_BTN_BUYNEW");
        }
        #endregion 

        #region Button actions
        /// <summary>
        /// Cancel on the confirmation box, or a wizard that returns false, leaves this dialog open
        /// so the user can choose again.
        /// </summary>
        private void button_InstallWithVoucher_Click(object sender, EventArgs e)
        {
            EvteRo.Util.TextManager tManager = EvteRo.Util.TextManager.GetInstance();
            DialogResult ok2ConnectResult =
                MessageBox.Show(tManager.GetText("TXT_DICTINST_WIZMAIN_OK_TO_CONNECT"),
                                tManager.GetText("TXT_DICTINST_WIZMAIN_OK_TO_CONNECT_CAPTION"),
                                MessageBoxButtons.OKCancel,
                                MessageBoxIcon.Information);

            if (DialogResult.OK == ok2ConnectResult)
            {
                bool installNewPackage = this.startWizardFlow();
                if (installNewPackage)
                {
                    // if we have finished with the wizard and we want to add 
                    // a new package go back to the previous dialog, i.e.
                    // just close this dialog
                    DialogResult = DialogResult.OK;
                    this.Close();
                }
            }
        }

        private void button_BuyNew_Click(object sender, EventArgs e)
        {
            BuyDictionaryButtonPressed = true;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void button_LicenseManager_Click(object sender, EventArgs e)
        {
            DictionaryLicensesButtonPressed = true;
            DialogResult = DialogResult.OK;
            Close();
        }


        /// <summary>
        /// Returns true only when the user presses Next on view 6; any other way out of the views,
        /// or a failed connection check, returns false.
        /// </summary>
        private bool startWizardFlow()
        {
            bool retry = false;
            bool installNewPackage = false;
            // The web communication object is handed only to the init dialog; the later views get
            // the data model instead.
            EvteRo.Util.QuanoRexWebComm webCom = new EvteRo.Util.QuanoRexWebComm(null);

            EvteRo.Util.TextManager tManager;
            WizInitDlg initDlg = new WizInitDlg(webCom);

            // The location is passed from dialog to dialog, so each new window opens where the
            // user left the previous one.
            Point currLocation = this.Location;
            initDlg.Location = currLocation;
            initDlg.ShowDialog(this);
            currLocation = initDlg.Location;


            // When the connection check fails, retry stays false, so the loop below never runs and
            // the method returns false after the message.
            if (initDlg.webComOk)
            {
                retry = true;
            }
            else
            {
                retry = false;

                tManager = EvteRo.Util.TextManager.GetInstance();
                MessageBox.Show(this,
                                tManager.GetText("TXT_DICTINST_NO_CONNECTION"),
                                tManager.GetText("TXT_DICTINST_NO_CONNECTION_CAPTION"),
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Information);
            }

            initDlg.Dispose();

            int viewId = 1;
            GUI.Util.InstallDictionaryWizDataModel dataModel = 
                new EvteRo.GUI.Util.InstallDictionaryWizDataModel();

            // retry is cleared at the start of each pass and set again only when a view returns
            // OK, so closing any view another way ends the wizard. In views 2 to 6, OK with
            // neither Next nor Prev pressed keeps retry true with viewId unchanged, so the same
            // view is shown again.
            while (retry)
            {
                retry = false;
                switch (viewId)
                {
                    case 1: // get package dialog
                        WizView1 view1 = new WizView1(dataModel);
                        view1.Location = currLocation;
                        DialogResult view1Res = view1.ShowDialog(this);
                        currLocation = view1.Location;
                        // View 1 differs from the others: OK without Next ends the loop instead of
                        // repeating the view.
                        if (view1Res == DialogResult.OK && view1.nextPressed)
                        {
                            retry = true;
                            // With no download object in the data model the search view is
                            // skipped, e.g. Next on view 1 goes straight to view 3 rather than
                            // view 2.
                            if (dataModel.DownloadObj == null)
                            {
                                viewId = 3;
                            }
                            else
                            {
                                viewId = 2;
                            }
                        }
                        view1.Dispose();
                        break;

                    case 2: // search box dialog
                        WizView2 view2 = new WizView2(dataModel);
                        view2.Location = currLocation;
                        DialogResult view2Res = view2.ShowDialog(this);
                        currLocation = view2.Location;
                        if (DialogResult.OK == view2Res)
                        {
                            retry = true;
                            if (view2.nextPressed)
                            {
                                viewId = 3;
                            }
                            else if (view2.prevPressed)
                            {
                                viewId = 1;
                            }
                        }
                        view2.Dispose();
                        break;

                    case 3:
                        WizView3 view3 = new WizView3(dataModel);
                        view3.Location = currLocation;
                        DialogResult view3Res = view3.ShowDialog(this);
                        currLocation = view3.Location;
                        if (DialogResult.OK == view3Res)
                        {
                            retry = true;
                            if (view3.nextPressed)
                            {
                                // Voucher registration routes through views 4 and 5 before view 6;
                                // without it, view 3 jumps directly to view 6.
                                if (dataModel.RegisterVoucher)
                                {
                                    viewId = 4;
                                }
                                else
                                {
                                    viewId = 6;
                                }
                            }
                            else if (view3.prevPressed)
                            {
                                viewId = 1;
                            }
                        }
                        view3.Dispose();
                        break;

                    case 4:
                        WizView4 view4 = new WizView4(dataModel);
                        view4.Location = currLocation;
                        DialogResult view4Res = view4.ShowDialog(this);
                        currLocation = view4.Location;
                        if (DialogResult.OK == view4Res)
                        {
                            retry = true;
                            if (view4.nextPressed)
                            {
                                viewId = 5;
                            }
                            else if (view4.prevPressed)
                            {
                                viewId = 3;
                            }
                        }
                        view4.Dispose();
                        break;

                    case 5:
                        WizView5 view5 = new WizView5(dataModel);
                        view5.Location = currLocation;
                        DialogResult view5Res = view5.ShowDialog(this);
                        currLocation = view5.Location;
                        if (DialogResult.OK == view5Res)
                        {
                            retry = true;
                            if (view5.nextPressed)
                            {
                                viewId = 6;
                            }
                            else if (view5.prevPressed)
                            {
                                viewId = 4;
                            }
                        }
                        view5.Dispose();
                        break;

                    case 6:
                        WizView6 view6 = new WizView6(dataModel);
                        view6.Location = currLocation;
                        DialogResult view6Res = view6.ShowDialog(this);
                        currLocation = view6.Location;
                        if (DialogResult.OK == view6Res)
                        {
                            retry = true;
                            if (view6.nextPressed)
                            {
                                // Setting viewId to -1 and retry to false ends the loop on the
                                // next check; this is the only branch that sets installNewPackage.
                                viewId = -1;
                                retry = false;
                                installNewPackage = true;
                            }
                            else if (view6.prevPressed)
                            {
                                // Going back from view 6 mirrors the forward route, returning to
                                // view 5 on the voucher path and to view 3 otherwise.
                                if (dataModel.RegisterVoucher)
                                {
                                    viewId = 5;
                                }
                                else
                                {
                                    viewId = 3;
                                }
                            }
                        }
                        view6.Dispose();
                        break;
                    // Any unexpected viewId stops the wizard with installNewPackage still false.
                    default:
                        retry = false;
                        break;
                } // end switch
            }

            return installNewPackage;
        }
        #endregion

        #region Button events

        /// <summary>
        /// Setting DialogResult on a modal form closes it, so no Close call is needed; the caller
        /// sees OK with both flags still false.
        /// </summary>
        private void button_Done_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }
        #endregion

        private void WizViewMain_Load(object sender, EventArgs e)
        {
            // DONT select the voucher button in initial state
            this.button_Done.Focus();
        }
    }
}
