/*
 * Runs the main window of the dictionary program. It sets every caption from localized texts. On
 * load it hands the display-control pool this window's lookup handlers, registers the global hot
 * key, applies the start-up mode, checks for a newer version if the settings ask for it, and
 * starts the pen part. A lookup takes a word from the input box, the hot key or a translation
 * control, asks each dictionary in turn, and fills the translations panel with pooled or new
 * display controls. It then records the result in the history and the tray icon text. Closing
 * stops the pen, saves the settings and releases the hot key and the tray icon.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO.Ports;
using System.Reflection;
using System.Windows.Forms;
using EvteRo.Components;
using EvteRo.Dictionaries;
using EvteRo.Util;
using EvteRo.GUI.Util;
using EvteRo.GUI.FlashCardLearn;
using EvteRo.GUI.InstallDictionaryWiz;
using EvteRo.QuanoRex;
using System.Runtime;
using Microsoft.Win32;
using QuanoRex.PluginService;


namespace EvteRo.GUI
{
    enum PenStatus
    {
        CONNECTED,
        DISCONNECTED,
        CPENCORE_DISCONNECTED
    }

    internal delegate void ShowMessageBoxDelegate(string text);
    internal delegate void ShowFlashInfoDelegate(string text);
    internal delegate void ScanFailedDelegate();

    /// <summary>
    /// The main window: the lookup and the menus that start every other part.
    /// </summary>
    public partial class MainForm : Form
    {
        /// <summary>
        /// Set by Program for /normalwindow: the window opens normally whatever the start-up mode.
        /// </summary>
        public bool StartNormalWindow = false;

        /// <summary>
        /// WndProc reacts to this Windows hot key message only when it arrives, and HOTKEY_ID is
        /// the id under which Load sets up the hot key for this window's handle.
        /// </summary>
        private const int WM_HOTKEY = 0x0312;
        private const int HOTKEY_ID = 1;
        // The notify icon's text may not be longer than this.
        private const int MAX_NOTIFYICON_TEXT = 63;

        /// <summary>
        /// Started at the end of Load and closed when the window closes (GUI/MainForm.Pen.cs).
        /// </summary>
        partial void PenStart();
        partial void PenClose();

        /// <summary>
        /// Texts are set right after the designer code builds the controls, so every menu item and
        /// button already exists when SetTexts assigns to it.
        /// </summary>
        public MainForm()
        {
            InitializeComponent();
            SetTexts();
        }

        /// <summary>
        /// Each caption is looked up by key in the TextManager. The tray icon starts with the
        /// window caption and keeps it until the first lookup replaces it with the history entry's
        /// text.
        /// </summary>
        private void SetTexts()
        {
            TextManager tm = TextManager.GetInstance();
            this.Text = tm.GetText("TXT_MAIN_CAPTION");
            this.notifyIcon.Text = tm.GetText("TXT_MAIN_CAPTION");
            this.toolStripStatusLabel_Pen.Text = "";
            this.toolStripMenuItem_File.Text = tm.GetText("TXT_MAIN_MNU_FILE");
            this.toolStripMenuItem_Properties.Text = tm.GetText("TXT_MAIN_MNU_PROPERTIES");
            this.toolStripMenuItem_Exit.Text = tm.GetText("TXT_MAIN_MNU_EXIT");
            this.toolStripMenuItem_Dictionaries.Text = tm.GetText("TXT_MAIN_MNU_DICTIONARIES");
            this.toolStripMenuItem_DictionaryManagement.Text = tm.GetText("TXT_MAIN_MNU_DICT_MANAGEMENT");
            this.toolStripMenuItem_InstallDictionary.Text = tm.GetText("TXT_MAIN_MNU_DICT_INSTALL");
            this.toolStripMenuItem_FlashCards.Text = tm.GetText("TXT_MAIN_MNU_FLASHCARDS");
            this.toolStripMenuItem_FlashCardAdmin.Text = tm.GetText("TXT_MAIN_MNU_FC_ADMIN");
            this.toolStripMenuItem_Learn.Text = tm.GetText("TXT_MAIN_MNU_FC_LEARN");
            this.toolStripMenuItem_Practice.Text = tm.GetText("TXT_MAIN_MNU_FC_PRACTICE");
            this.toolStripMenuItem_Rehearse.Text = tm.GetText("TXT_MAIN_MNU_FC_REHEARSE");
            this.toolStripMenuItem_MultiplePairs.Text = tm.GetText("TXT_MAIN_MNU_FC_MPAIRS");
            this.toolStripMenuItem_MultipleTargets.Text = tm.GetText("TXT_MAIN_MNU_FC_MTARGETS");
            this.toolStripMenuItem_QnA.Text = tm.GetText("TXT_MAIN_MNU_FC_QNA");
            this.toolStripMenuItem_Spelling.Text = tm.GetText("TXT_MAIN_MNU_FC_SPELLING");
            this.toolStripMenuItem_Tools.Text = tm.GetText("TXT_MAIN_MNU_TOOLS");
            this.toolStripMenuItem_ScanRules.Text = tm.GetText("TXT_MAIN_MNU_SCANRULES");
            this.toolStripMenuItem_VirtualPen.Text = tm.GetText("TXT_MAIN_MNU_VPEN");
            this.toolStripMenuItem_VPenOriginal.Text = tm.GetText("TXT_MAIN_MNU_VPEN_ORIGINAL");
            this.toolStripMenuItem_VPenBW1.Text = tm.GetText("TXT_MAIN_MNU_VPEN_BW1");
            this.toolStripMenuItem_VPenBW2.Text = tm.GetText("TXT_MAIN_MNU_VPEN_BW2");
            this.toolStripMenuItem_VPenBW3.Text = tm.GetText("TXT_MAIN_MNU_VPEN_BW3");
            this.toolStripMenuItem_VPenGrayscale.Text = tm.GetText("TXT_MAIN_MNU_VPEN_GRAYSCALE");
            this.toolStripMenuItem_Help.Text = tm.GetText("TXT_MAIN_MNU_HELP");
            this.toolStripMenuItem_About.Text = tm.GetText("TXT_MAIN_MNU_ABOUT");
            this.button_Prev.Text = tm.GetText("TXT_MAIN_BTN_PREV");
            this.button_Next.Text = tm.GetText("TXT_MAIN_BTN_NEXT");
            this.button_Translate.Text = tm.GetText("TXT_MAIN_BTN_TRANSLATE");
        }

        #region Start and close

        /// <summary>
        /// The pool gets this window's lookup handlers before anything else, so display controls
        /// taken from it later can start lookups here.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            AppSettings settings = AppSettings.GetAppSettings();

            GUIComponentPool.Initialize(new TranslationDisplayControl.TranslateClickEventHandler(TranslateText),
                new Translation2DisplayControl.Translate2TranslateEventHandler(TranslateText),
                new Translation2DisplayControl.Translate2TranslateStrDirectEventHandler(Translation2DisplayControl_TranslateStrDirect));

            // Only the size comes from the settings; the input box keeps its font family.
            inputBox.Font = new Font(inputBox.Font.FontFamily, settings.FontSize);

            // The hot key is tied to this window's handle so its WM_HOTKEY message reaches
            // WndProc. It is registered only when it is enabled and set to a real key.
            settings.InitializeHotKey(this.Handle, HOTKEY_ID);
            if (settings.UseHotKey && settings.HotKey != Keys.None)
            {
                try
                {
                    settings.RegisterHotKey(settings.HotKeyModifiers, settings.HotKey);
                }
                catch (Exception)
                {
                    // No hot key where the Windows call does not exist.
                }
            }

            // The /normalwindow flag skips both start-up modes. NORMAL needs no action because the
            // window opens normally anyway.
            if (!StartNormalWindow)
            {
                if (settings.AppStartUpMode == StartUpMode.MINIMIZED)
                {
                    this.WindowState = FormWindowState.Minimized;
                }
                else if (settings.AppStartUpMode == StartUpMode.TRAY)
                {
                    // Load runs before the window is first shown, so it is hidden right after.
                    this.BeginInvoke(new MethodInvoker(this.Hide));
                }
            }

            if (settings.CheckForNewerVersion)
            {
                CheckForNewerVersion();
            }

            // The pen part starts last, after the pool, hot key and window state are set up.
            PenStart();
        }

        /// <summary>
        /// Shows the newer-version dialog only when the reported version is strictly newer than the
        /// running product version. For example, "2.1" against "2.0.5" shows it, while "2.0.5"
        /// against "2.0.5" returns. A null version, or one that Version cannot parse, returns
        /// without a message.
        /// </summary>
        private void CheckForNewerVersion()
        {
            AppSettings settings = AppSettings.GetAppSettings();
            LatestVersionInfoData info = new QuanoRexWebComm(this).GetLatestVersionInfo();
            try
            {
                if (info.LatestVersion == null || new Version(info.LatestVersion) <= new Version(Application.ProductVersion))
                {
                    return;
                }
            }
            catch (Exception)
            {
                return;
            }
            NewerVersionDialog dlg = new NewerVersionDialog(info);
            // The dialog's check box starts from the setting and is copied back after it closes,
            // so the user can turn the check off. The setting is written to disk only when the
            // settings are next saved.
            dlg.CheckForNewerVersion = settings.CheckForNewerVersion;
            dlg.ShowDialog(this);
            settings.CheckForNewerVersion = dlg.CheckForNewerVersion;
        }

        /// <summary>
        /// The pen is closed before the settings are saved. The tray icon is hidden and then
        /// disposed so its icon does not stay in the notification area after the program ends.
        /// </summary>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            PenClose();
            AppSettings settings = AppSettings.GetAppSettings();
            settings.SaveSettings();
            settings.UnregisterHotKey();
            notifyIcon.Visible = false;
            notifyIcon.Dispose();
        }

        /// <summary>
        /// Every message, the hot key included, still goes on to base.WndProc. The hot key always
        /// brings the window up, and it also looks up copied text when auto-copy is on.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == WM_HOTKEY)
            {
                string text = null;
                if (AppSettings.GetAppSettings().HotKeyAutoCopy)
                {
                    // The window that had focus still has it: copy its selection first.
                    SendKeys.SendWait("^c");
                    // GetText returns an empty string when the clipboard holds no text, so the
                    // check below then only shows the window.
                    text = Clipboard.GetText(TextDataFormat.UnicodeText);
                }
                ShowWindow();
                // Text that is null, empty or only whitespace leads to no lookup; the window is
                // still shown.
                if (text != null && text.Trim().Length > 0)
                {
                    TranslateText(text);
                }
            }
            base.WndProc(ref m);
        }

        /// <summary>
        /// Show undoes a Hide from tray mode, restoring undoes minimizing, and Activate brings the
        /// window to the front. The hot key and the tray icon click both come through here.
        /// </summary>
        private void ShowWindow()
        {
            this.Show();
            if (this.WindowState == FormWindowState.Minimized)
            {
                this.WindowState = FormWindowState.Normal;
            }
            this.Activate();
        }

        private void notifyIcon_MouseClick(object sender, MouseEventArgs e)
        {
            ShowWindow();
        }

        #endregion

        #region Lookup

        /// <summary>
        /// Puts the text into the input box and looks it up.
        /// </summary>
        internal void TranslateText(string text)
        {
            inputBox.Text = text;
            Translate();
        }

        /// <summary>
        /// Looks up the selected word of the input box, or its whole text when nothing is selected.
        /// </summary>
        private void Translate()
        {
            // A selection of only whitespace counts as none. For example, with "good morning" in
            // the box and "morning" selected, only "morning" is looked up; with nothing selected,
            // "good morning" is. Only dictionaries with a valid licence are asked, in the
            // manager's order.
            string word = inputBox.SelectedText;
            if (word.Trim().Length == 0)
            {
                word = inputBox.Text;
            }
            TranslateWord(word.Trim(), EvteRoManager.GetInstance().GetAllDictionariesWithValidLicenseInOrder());
        }

        /// <summary>
        /// Clears the previous result first, so an empty word leaves the panel empty and adds no
        /// history entry. Each dictionary is asked in turn. One that returns items gets a pooled
        /// display control filled with its Translation and Translation2 items; items of any other
        /// type are skipped. A dictionary that throws adds a line to the error text and the loop
        /// goes on.
        /// </summary>
        private void TranslateWord(string word, IList<EvteRoObj> dictionaries)
        {
            ReturnDisplayControls();
            if (word.Length == 0)
            {
                return;
            }

            TextManager tm = TextManager.GetInstance();
            Common.Util.Constants.TextLanguage lang = AppSettings.GetAppSettings().MenuLangId;
            GUIComponentPool pool = GUIComponentPool.GetInstance();
            List<Control> shown = new List<Control>();
            List<ITranslationBase> results = new List<ITranslationBase>();
            string errors = "";

            using (WaitCursor wait = new WaitCursor())
            {
                foreach (EvteRoObj dict in dictionaries)
                {
                    try
                    {
                        // The menu language from the settings is passed to every dictionary with
                        // the word.
                        IList<ITranslationBase> list = dict.TranslateWord(word, lang);
                        if (list.Count > 0)
                        {
                            DictionaryDisplayControl ctrl = pool.GetDictionaryDisplayControl();
                            ctrl.DictionaryName = dict.GetName();
                            foreach (ITranslationBase t in list)
                            {
                                if (t is Translation)
                                {
                                    ctrl.AddTranslation((Translation)t);
                                }
                                else if (t is Translation2)
                                {
                                    ctrl.AddTranslation2((Translation2)t, panel_Translations);
                                }
                            }
                            // AllTranslationsAdded is called once per control, after all of its
                            // items have been added.
                            ctrl.AllTranslationsAdded();
                            shown.Add(ctrl);
                            results.AddRange(list);
                        }
                    }
                    catch (Exception ex)
                    {
                        errors += tm.GetText("TXT_MAIN_MSG_DICT_ERROR") + " " + dict.GetName() + ": " + ex.Message + Environment.NewLine;
                    }
                }

                // Suggestions are gathered only when no dictionary found anything. They come from
                // every dictionary that says it can suggest, and a null list from SuggestWords
                // counts as empty. A dictionary that throws here also adds to the error text.
                if (shown.Count == 0)
                {
                    Suggestion suggestion = new Suggestion();
                    suggestion.Word = word;
                    foreach (EvteRoObj dict in dictionaries)
                    {
                        try
                        {
                            if (dict.CanSuggestWords())
                            {
                                foreach (string s in dict.SuggestWords(word, lang) ?? new List<string>())
                                {
                                    suggestion.AddSuggestion(s);
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            errors += tm.GetText("TXT_MAIN_MSG_DICT_ERROR") + " " + dict.GetName() + ": " + ex.Message + Environment.NewLine;
                        }
                    }
                    string msg = tm.GetText("TXT_MAIN_MSG_NOT_FOUND") + " " + word;
                    // For example, "hous" with the suggestions "house" and "hour" gives the
                    // not-found text with "hous", then a second line listing "house, hour".
                    if (suggestion.Suggestions != null)
                    {
                        msg += Environment.NewLine + tm.GetText("TXT_MAIN_MSG_SUGGESTIONS") + " " + string.Join(", ", suggestion.Suggestions);
                    }
                    shown.Add(new MessageDisplayControl(msg));
                }
                // Errors get their own message control, placed below the results and the not-found
                // message.
                if (errors.Length > 0)
                {
                    shown.Add(new MessageDisplayControl(errors));
                }

                // Controls docked to the top stack upwards, so the first is added last.
                panel_Translations.SuspendLayout();
                // For example, with shown = [A, B, E], E is added first and A last, so A ends at
                // the top and the panel reads A, B, E.
                for (int i = shown.Count - 1; i >= 0; i--)
                {
                    shown[i].Dock = DockStyle.Top;
                    panel_Translations.Controls.Add(shown[i]);
                }
                // Layout is suspended while the controls are added and resumed with one layout
                // pass at the end.
                panel_Translations.ResumeLayout(true);
            }

            // Every non-empty lookup is recorded, including one with no results, whose
            // TranslationList is then empty.
            TranslationHistoryItem item = new TranslationHistoryItem();
            item.Word = word;
            item.TranslationList = results;
            TranslationHistory.GetInstance().AddTranslation(item);
            string tip = item.ToString();
            // The tray text is cut to fit, so a 70-character tip keeps only its first 63
            // characters.
            notifyIcon.Text = tip.Length > MAX_NOTIFYICON_TEXT ? tip.Substring(0, MAX_NOTIFYICON_TEXT) : tip;
        }

        /// <summary>
        /// The dictionary controls of the last lookup go back to the pool, the messages are
        /// disposed.
        /// </summary>
        private void ReturnDisplayControls()
        {
            // The controls are copied to a list and the panel is cleared before anything is
            // returned or disposed. Disposing a control while enumerating Controls would change
            // the collection during the loop. Pooled dictionary controls go back to the pool, and
            // every other control, such as the messages, is disposed.
            GUIComponentPool pool = GUIComponentPool.GetInstance();
            List<Control> controls = new List<Control>();
            foreach (Control ctrl in panel_Translations.Controls)
            {
                controls.Add(ctrl);
            }
            panel_Translations.Controls.Clear();
            foreach (Control ctrl in controls)
            {
                if (ctrl is DictionaryDisplayControl)
                {
                    pool.ReturnDictionaryDisplayControl((DictionaryDisplayControl)ctrl);
                }
                else
                {
                    ctrl.Dispose();
                }
            }
        }

        /// <summary>
        /// Looks up only in the one dictionary passed in, not in the licensed list. The input box
        /// shows the untrimmed text, while the trimmed text is looked up.
        /// </summary>
        private void Translation2DisplayControl_TranslateStrDirect(EvteRoObj dictObj, string selectedText)
        {
            inputBox.Text = selectedText;
            TranslateWord(selectedText.Trim(), new List<EvteRoObj> { dictObj });
        }

        private void inputBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                Translate();
            }
        }

        private void button_Translate_Click(object sender, EventArgs e)
        {
            Translate();
        }

        /// <summary>
        /// Moves the input box selection and looks up the new selection. If the move leaves nothing
        /// selected, Translate falls back to the whole text.
        /// </summary>
        private void button_Next_Click(object sender, EventArgs e)
        {
            inputBox.SelectNext();
            Translate();
        }

        private void button_Prev_Click(object sender, EventArgs e)
        {
            inputBox.SelectPrev();
            Translate();
        }

        #endregion

        #region Menus

        /// <summary>
        /// Changes are applied to the settings and saved only when the dialog closes with OK.
        /// </summary>
        private void toolStripMenuItem_Properties_Click(object sender, EventArgs e)
        {
            PropertiesDlg dlg = new PropertiesDlg();
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                dlg.UpdateProperties();
                AppSettings.GetAppSettings().SaveSettings();
            }
        }

        private void toolStripMenuItem_Exit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void toolStripMenuItem_DictionaryManagement_Click(object sender, EventArgs e)
        {
            new DictionaryManagementDlg2().ShowDialog(this);
        }

        /// <summary>
        /// After the wizard closes, the licences button opens dictionary management and the buy
        /// button opens the shop page. Any other way of closing reloads the plug-ins, so a
        /// dictionary installed by the wizard can be used without a restart.
        /// </summary>
        private void toolStripMenuItem_InstallDictionary_Click(object sender, EventArgs e)
        {
            WizViewMain wiz = new WizViewMain();
            wiz.ShowDialog(this);
            if (wiz.DictionaryLicensesButtonPressed)
            {
                new DictionaryManagementDlg2().ShowDialog(this);
            }
            else if (wiz.BuyDictionaryButtonPressed)
            {
                DictionaryManagementDlg2.OpenShopWebpage();
            }
            else
            {
                ReloadDynDictionaryLibs(this);
            }
        }

        private void toolStripMenuItem_FlashCardAdmin_Click(object sender, EventArgs e)
        {
            new FlashCardAdminDlg().ShowDialog(this);
        }

        private void toolStripMenuItem_Learn_Click(object sender, EventArgs e)
        {
            new FlashCardLearnGameForm().ShowDialog(this);
        }

        private void toolStripMenuItem_Rehearse_Click(object sender, EventArgs e)
        {
            new FlashCardPracticeApp(FlashCardPracticeApp.LearnMode.Rehearse).ShowDialog(this);
        }

        private void toolStripMenuItem_MultiplePairs_Click(object sender, EventArgs e)
        {
            new FlashCardPracticeApp(FlashCardPracticeApp.LearnMode.MultiplePairs).ShowDialog(this);
        }

        private void toolStripMenuItem_MultipleTargets_Click(object sender, EventArgs e)
        {
            new FlashCardPracticeApp(FlashCardPracticeApp.LearnMode.MultipleTargets).ShowDialog(this);
        }

        private void toolStripMenuItem_QnA_Click(object sender, EventArgs e)
        {
            new FlashCardPracticeApp(FlashCardPracticeApp.LearnMode.QnA).ShowDialog(this);
        }

        private void toolStripMenuItem_Spelling_Click(object sender, EventArgs e)
        {
            new FlashCardPracticeApp(FlashCardPracticeApp.LearnMode.Spelling).ShowDialog(this);
        }

        private void toolStripMenuItem_ScanRules_Click(object sender, EventArgs e)
        {
            // The singleton's rule list is handed to the dialog, and the dialog's list is assigned
            // back and saved only on OK.
            ScanRules rules = ScanRules.GetInstance();
            ScanRulesDlg dlg = new ScanRulesDlg();
            dlg.ruleListTranslation = rules.ruleListTranslation;
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                rules.ruleListTranslation = dlg.ruleListTranslation;
                AppSettings.GetAppSettings().SaveSettings();
            }
        }

        private void toolStripMenuItem_VirtualPen_Click(object sender, EventArgs e)
        {
            // All colour-mode menu items share this handler. Each item's Tag must hold an
            // ImageColorMode, or the cast throws. The captured image is shown only when the
            // capture ends with OK and produced a bitmap.
            ScreenCaptureForm capture = new ScreenCaptureForm((ImageColorMode)((ToolStripMenuItem)sender).Tag);
            if (capture.ShowDialog(this) == DialogResult.OK && capture.ScannedBitmap != null)
            {
                new ImageDisplayDlg(capture.ScannedBitmap, null, AppSettings.GetAppSettings().FontSize).ShowDialog(this);
            }
        }

        private void toolStripMenuItem_About_Click(object sender, EventArgs e)
        {
            QuanoRexInfo info = QuanoRexInfo.GetInstance();
            // The About box shows the program's assembly version together with the pen serial
            // number and version held by QuanoRexInfo.
            new AboutBox(Assembly.GetExecutingAssembly().GetName().Version, info.PenSerialNumber, info.PenVersionNumber).ShowDialog(this);
        }

        #endregion

        /// <summary>
        /// Reloads the dictionary plug-ins, their licences and texts, and puts the settings' order,
        /// active dictionaries and number of translations back on them, so a newly installed
        /// dictionary appears without a restart. Works before the window exists.
        /// </summary>
        public static void ReloadDynDictionaryLibs(Form owner)
        {
            using (WaitCursor wait = new WaitCursor())
            {
                AppSettings settings = AppSettings.GetAppSettings();
                // The order and active-dictionary strings are read before the managers close and
                // written back after they start again, so both settings carry over the reload.
                string order = settings.GetDictionariesOrderStr();
                string active = settings.GetActiveDictionariesStr();

                // The managers close in the order licences, dictionaries, plug-in libraries, and
                // start in the reverse order, so each one is started again after the one it was
                // closed before.
                EvteRoLicenseManager2.Close();
                EvteRoManager.Close();
                DynDictionaryManager.Close();
                DynDictionaryManager.Initialize();
                EvteRoManager.Initialize();
                EvteRoLicenseManager2.Initalize();
                TextManager.GetInstance().ReloadLangCache();

                settings.SetDictionariesOrder(order);
                settings.SetActiveDictionariesStr(active);
                // Every dictionary gets the preferred maximum number of translations, not only the
                // licensed ones.
                foreach (EvteRoObj dict in EvteRoManager.GetInstance().GetAllDictionaries())
                {
                    dict.SetPreferredMaxNoOfTranslations(settings.PreferredMaxNoOfTranslationsToDisplay);
                }
            }
        }
    }
}
