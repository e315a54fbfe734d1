using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using EvteRo.Common.Exceptions;
using EvteRo.Common.Util;
using EvteRo.Components;
using EvteRo.Dictionaries;
using EvteRo.FlashCardNS;
using EvteRo.GUI;
using EvteRo.GUI.FlashCardLearn;
using EvteRo.QuanoRex;
using EvteRo.Util;
using Xunit;

namespace EvteRo.Tests
{
    // The main window as Program makes it: settings loaded by Program.LoadSettings, then new MainForm.
    public class MainFormTests : IDisposable
    {
        private readonly MainForm mf;
        private readonly EvteRoManager mgr;

        public MainFormTests()
        {
            StubDictionaries.Install();
            // Closed first, so Program's loading does not add the dictionaries a second time.
            Program("Closedown");
            Program("LoadSettings");
            AppSettings.GetAppSettings().CheckForNewerVersion = false;
            mgr = EvteRoManager.GetInstance();
            mf = new MainForm { StartNormalWindow = true };
            mf.Show();
        }

        public void Dispose()
        {
            // SettingsAreSavedOnClose closes the window itself, so only a window still open is
            // closed here.
            if (!mf.IsDisposed)
            {
                mf.Close();
            }
        }

        internal static void Program(string inMethod)
        {
            // These Program methods are private, static and take no arguments.
            typeof(Program).GetMethod(inMethod, BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
        }

        internal static IEnumerable<Control> All(Control inCtrl)
        {
            // Depth first: each control comes before its own children.
            return inCtrl.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));
        }

        // The results panel's controls from top to bottom.
        private List<Control> Shown()
        {
            // Controls are sorted by Top, because the collection order need not match the order on
            // screen.
            return mf.Controls.Find("panel_Translations", true)[0].Controls.Cast<Control>().OrderBy(c => c.Top).ToList();
        }

        private string[] ShownNames()
        {
            return Shown().OfType<DictionaryDisplayControl>().Select(c => c.DictionaryName).ToArray();
        }

        private string Name(EvteRoKey inKey)
        {
            return mgr.GetDictionary(inKey).GetName();
        }

        /// <summary>
        /// Static, so the callbacks that OnDialog runs can report to Menu.
        /// </summary>
        private static ExceptionDispatchInfo failure;

        // Clicks a menu entry; inDialog then runs on the dialog it opens (and must close it).
        internal static void Menu(Form inForm, string inItem, Action<Form> inDialog)
        {
            failure = null;
            // The watcher is set before the click, because PerformClick only returns once the
            // opened dialog has closed.
            OnDialog(inDialog);
            MenuItems(inForm.MainMenuStrip.Items).First(i => i.Name == inItem).PerformClick();
            // Rethrows the first failure from the dialog with its own stack trace.
            failure?.Throw();
        }

        private static IEnumerable<ToolStripItem> MenuItems(ToolStripItemCollection inItems)
        {
            return inItems.OfType<ToolStripMenuItem>().SelectMany(i => new[] { i }.Concat(MenuItems(i.DropDownItems)));
        }

        internal static void OnDialog(Action<Form> inDialog)
        {
            // Forms already open are excluded, so only a newly opened dialog is handled.
            List<Form> open = Application.OpenForms.Cast<Form>().ToList();
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                Form dlg = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f.Visible && !open.Contains(f));
                if (dlg != null)
                {
                    // Disposed before inDialog runs, so a nested dialog it opens does not trigger
                    // this handler again.
                    timer.Dispose();
                    try
                    {
                        inDialog(dlg);
                    }
                    catch (Exception ex)
                    {
                        // Kept for the test, which goes on once the dialog is closed.
                        failure = failure ?? ExceptionDispatchInfo.Capture(ex);
                        // The dialog is closed so the blocked click returns and the test can
                        // rethrow the failure.
                        dlg.Close();
                    }
                }
            };
            timer.Start();
        }

        internal static T Find<T>(Control inForm, string inName) where T : Control
        {
            return (T)inForm.Controls.Find(inName, true)[0];
        }

        [Fact]
        public void WordIsShownFromBothLibraryKindsInTheDictionaryOrder()
        {
            // Each dictionary is put first in turn, and the other one must follow it.
            foreach (EvteRoKey first in new[] { StubDictionaries.SwedishEnglish, StubDictionaries.EnglishSwedish })
            {
                EvteRoKey second = first.Equals(StubDictionaries.SwedishEnglish) ? StubDictionaries.EnglishSwedish : StubDictionaries.SwedishEnglish;
                mgr.SetDictionariesOrder(new List<EvteRoKey> { first });
                mf.TranslateText("film");
                Assert.Equal(new[] { Name(first), Name(second) }, ShownNames());
            }
            // After the loop EnglishSwedish is first and gives an RTF result. SwedishEnglish
            // follows with a plain result containing "movie".
            List<Control> shown = Shown();
            Assert.Single(All(shown[0]).OfType<Translation2DisplayControl>());
            Assert.Single(All(shown[1]).OfType<TranslationDisplayControl>());
            Assert.Contains(All(shown[1]).OfType<RichTextBox>(), r => r.Text.Contains("movie"));
        }

        [Fact]
        public void ThumbnailsAndTheirImageFilesAreReleasedWithTheirTranslation()
        {
            string dir = Path.Combine(Path.GetTempPath(), "MainFormTest" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            try
            {
                Translation2 t = new Translation2 { RtfWord = "cat" };
                foreach (string name in new[] { "a.png", "b.png" })
                {
                    string file = Path.Combine(dir, name);
                    // Each bitmap is disposed once saved, so only the control keeps the files
                    // open.
                    using (Bitmap b = new Bitmap(20, 10))
                    {
                        b.Save(file, System.Drawing.Imaging.ImageFormat.Png);
                    }
                    t.AddTranslation("katt", new List<Translation2.RtfTranslationImageInfo> { new Translation2.RtfTranslationImageInfo { File = file } });
                }
                using (Translation2DisplayControl ctrl = new Translation2DisplayControl(10f, new Panel()))
                {
                    Control panel = Find<Control>(ctrl, "panel_RtfTranslations");
                    ctrl.SetTranslation2Object(t);
                    // A new font size and clearing each dispose every shown child and thumbnail image.
                    foreach (Action change in new Action[] { () => ctrl.FontSize = 12f, () => ctrl.SetTranslation2Object(null) })
                    {
                        // Children and images are captured before the change, because the change
                        // disposes them.
                        List<Control> children = panel.Controls.Cast<Control>().ToList();
                        List<Image> images = children.OfType<Translation2DisplayControl.LocalPictureBox>().Select(p => p.Image).ToList();
                        // Two translations with one image each give four children.
                        Assert.Equal(4, children.Count);
                        change();
                        Assert.All(children, c => Assert.True(c.IsDisposed));
                        // A disposed GDI+ image throws ArgumentException on Width.
                        Assert.All(images, i => Assert.Throws<ArgumentException>(() => i.Width));
                    }
                }
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void MissShowsTheSuggestedWords()
        {
            mf.TranslateText("catt");
            // A miss shows one message control, and its only child holds the text.
            string text = All(Assert.IsType<MessageDisplayControl>(Assert.Single(Shown()))).Single().Text;
            Assert.Contains("catt", text);
            // The suggested words follow the last ':' and are separated by commas.
            string[] suggested = text.Substring(text.LastIndexOf(':') + 1).Split(',').Select(w => w.Trim()).ToArray();
            Assert.Contains("katt", suggested);
            Assert.Contains("cat", suggested);
        }

        [Fact]
        public void LookupInOneChosenDictionaryAndAFailingOneIsNamed()
        {
            // The handler the pool gives the RTF controls' "look up in" menu.
            MethodInfo direct = typeof(MainForm).GetMethod("Translation2DisplayControl_TranslateStrDirect", BindingFlags.NonPublic | BindingFlags.Instance);
            direct.Invoke(mf, new object[] { mgr.GetDictionary(StubDictionaries.SwedishEnglish), "film" });
            Assert.Equal(new[] { Name(StubDictionaries.SwedishEnglish) }, ShownNames());

            // Its TranslateWord throws. The last result then names the dictionary's text id and
            // gives the exception message.
            direct.Invoke(mf, new object[] { new EvteRoObj(new Broken()), "film" });
            string text = All(Shown().Last()).Single().Text;
            Assert.Contains("TXT_BROKEN", text);
            Assert.Contains("no data", text);
        }

        private class Broken : IEvteRo
        {
            public EvteRoKey GetDictionaryKey() => new EvteRoKey("broken");
            public string GetTextId() => "TXT_BROKEN";
            public string GetProviderTextId() => "";
            public string GetVersion() => "";
            public string GetInputLanguage() => "";
            public IList<Translation> TranslateWord(string word, Constants.TextLanguage inTextLanguage) => throw new DictionaryLibraryException("no data");
            public bool CanTranslateText() => false;
            public IList<Translation> TranslateText(string inText, Constants.TextLanguage inTextLanguage) => null;
            public bool CanSuggestWords() => false;
            public IList<string> SuggestWords(string inWord, Constants.TextLanguage inTextLanguage) => null;
        }

        [Fact]
        public void LookupIsAddedToTheHistoryAndTheTrayText()
        {
            mf.TranslateText("cat");
            mf.TranslateText("hus");
            IList<TranslationHistoryItem> history = TranslationHistory.GetInstance().GetAllTranslations();
            // The newest lookup is first in the history.
            Assert.Equal("hus", history[0].Word);
            Assert.Equal("hus={house;building}", Assert.Single(history[0].TranslationList).ToString());
            // The tray text is the word, ": ", then the results.
            Assert.Equal("hus: hus={house;building}", mf.notifyIcon.Text);
            // "cat" gives a single RTF result.
            Assert.IsType<Translation2>(Assert.Single(history[1].TranslationList));

            // The flash cards' recent translations show both words, rows for the plain results.
            using (FlashCardTranslationHistoryDlg dlg = new FlashCardTranslationHistoryDlg(FlashCardTranslationHistoryDlg.MODE_NORMAL, history))
            {
                dlg.Show();
                DataGridView rows = Find<DataGridView>(dlg, "dataGridView_Translations");
                // Row 1 holds the second translation of "hus".
                Assert.Equal("building", rows.Rows[1].Cells[1].Value);
                Find<ComboBox>(dlg, "comboBox_WordHistory").SelectedIndex = 1;
                // Entry 1 is "cat", whose only result is RTF, so it gives no rows.
                Assert.Empty(rows.Rows);
            }
        }

        [Fact]
        public void ReloadPicksUpANewlyInstalledDictionary()
        {
            string file = Path.Combine(UserData.GetDictionaryDataPath(), "MainFormTest.wordlist");
            // Header lines start with '@'. The key must not clash with the stub dictionaries.
            File.WriteAllLines(file, new[] { "@key=stub_mainform_test", "@library=1", "@version=1", "@lcid=1033", "@name=Reload test", "zebra=sebra" });
            try
            {
                // A new file is only looked up after a reload.
                MainForm.ReloadDynDictionaryLibs(null);
                mf.TranslateText("zebra");
                Assert.Equal(new[] { "Reload test" }, ShownNames());
            }
            finally
            {
                File.Delete(file);
                // Removing the file and reloading again leaves the dictionaries as they were for
                // the other tests.
                MainForm.ReloadDynDictionaryLibs(null);
            }
        }

        [Fact]
        public void PropertiesAreSavedToTheSettingsFile()
        {
            // The current value is inverted, so the file check passes only if the dialog wrote it.
            bool autoCopy = AppSettings.GetAppSettings().HotKeyAutoCopy;
            Menu(mf, "toolStripMenuItem_Properties", dlg =>
            {
                Find<CheckBox>(dlg, "checkBox_HotKeyAutoCopy").Checked = !autoCopy;
                Find<Button>(dlg, "okBtn").PerformClick();
            });
            // bool.ToString writes "True" or "False".
            Assert.Contains("HotKeyAutoCopy=" + !autoCopy, File.ReadAllLines(UserData.GetUserIniFilePath()));
        }

        [Fact]
        public void HotKeyChosenInPropertiesIsTheHotKeyAgainAfterARestart()
        {
            Menu(mf, "toolStripMenuItem_Properties", dlg =>
            {
                // OnKeyDown is protected, so it is called by reflection to press F8 in the hot key
                // box.
                typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(Find<TextBox>(dlg, "textBox_HotKey"), new object[] { new KeyEventArgs(Keys.F8) });
                Find<Button>(dlg, "okBtn").PerformClick();
            });
            // Another key is set first, so F8 can only come back from the saved settings file.
            AppSettings.GetAppSettings().HotKey = Keys.D;
            AppSettings.GetAppSettings().Initialize();
            Assert.Equal(Keys.F8, AppSettings.GetAppSettings().HotKey);
        }

        [Fact]
        public void VirtualPenStripIsConvertedInEachColourMode()
        {
            foreach (ImageColorMode mode in Enum.GetValues(typeof(ImageColorMode)))
            {
                Bitmap strip = null;
                // The item names use "Original" and "Grayscale" for those two modes, and the
                // mode's own name for every other mode.
                Menu(mf, "toolStripMenuItem_VPen" + (mode == ImageColorMode.ORGINAL ? "Original" : mode == ImageColorMode.GRAYSCALE ? "Grayscale" : mode.ToString()), capture =>
                {
                    // Set before the drag, because the drag opens the dialog that shows the strip.
                    OnDialog(shown =>
                    {
                        strip = (Bitmap)Find<PictureBox>(shown, "pictureBox_Image").Image;
                        shown.Close();
                    });
                    MethodInfo mouse = typeof(Control).GetMethod("OnMouseDown", BindingFlags.NonPublic | BindingFlags.Instance);
                    // A left-button drag from (10,40) to (60,40) on the capture form.
                    mouse.Invoke(capture, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 10, 40, 0) });
                    typeof(Control).GetMethod("OnMouseUp", BindingFlags.NonPublic | BindingFlags.Instance)
                        .Invoke(capture, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 60, 40, 0) });
                });
                Assert.Equal(new Size(200, 128), strip.Size);
                // The centre pixel of the 200×128 strip.
                Color c = strip.GetPixel(100, 64);
                if (mode != ImageColorMode.ORGINAL)
                {
                    // Every mode except ORGINAL gives grey.
                    Assert.True(c.R == c.G && c.G == c.B, mode + " gives grey");
                }
                if (mode != ImageColorMode.ORGINAL && mode != ImageColorMode.GRAYSCALE)
                {
                    // The modes other than ORGINAL and GRAYSCALE give pure black or pure white.
                    Assert.True(c.R == 0 || c.R == 255, mode + " gives black or white");
                }
            }
        }

        [Fact]
        public void AboutBoxShowsTheVersionsAndThePenSerialNumber()
        {
            QuanoRexInfo.GetInstance().PenSerialNumber = "SN-123";
            QuanoRexInfo.GetInstance().PenVersionNumber = "4.5";
            string[] lines = null;
            Menu(mf, "toolStripMenuItem_About", dlg =>
            {
                lines = Find<RichTextBox>(dlg, "aboutDlgTB").Lines;
                dlg.Close();
            });
            Assert.Equal("C Dictionary version: " + typeof(MainForm).Assembly.GetName().Version, lines[0]);
            Assert.Equal("C-Pen Serial Number: SN-123 Pen Software Version: 4.5", lines[2]);
        }

        [Fact]
        public void LicenceClearedInTheLicenceDialogIsSaved()
        {
            // Deleted first, so the file only exists afterwards because Done saved it.
            File.Delete(UserData.GetLicenseFilePath2());
            Menu(mf, "toolStripMenuItem_DictionaryManagement", dlg =>
            {
                DataGridViewRow row = Find<DataGridView>(dlg, "dataGridView_Dictionaries").Rows.Cast<DataGridViewRow>()
                    .First(r => ((EvteRoInputLicense)r.Cells["InputLicenseObj"].Value).LicenseId == "STUB_LIC_EN_DE");
                row.Selected = true;
                Find<Button>(dlg, "button_ClearLicense").PerformClick();
                // The row shows no licence as soon as Clear is clicked, before Done.
                Assert.Equal(TextManager.GetInstance().GetText("TXT_LICENSE_NONE"), row.Cells["License"].Value);
                Find<Button>(dlg, "button_Done").PerformClick();
            });
            Assert.True(File.Exists(UserData.GetLicenseFilePath2()));
            Assert.Equal(EvteRoInputLicense.LicenseTypeEnum.None, EvteRoLicenseManager2.GetInstance().GetLicenseType(StubDictionaries.EnglishGerman));
        }

        [Fact]
        public void FlashCardMadeInTheAdminDialogIsReadBackFromItsFile()
        {
            // A unique name keeps this stack apart from others and from earlier runs.
            string name = "MainFormTest" + Guid.NewGuid().ToString("N");
            FlashCardManager cards = FlashCardManager.GetInstance();
            try
            {
                Menu(mf, "toolStripMenuItem_FlashCardAdmin", dlg =>
                {
                    // The new stack button opens the name dialog, so the watcher is set before the
                    // click.
                    OnDialog(stackDlg =>
                    {
                        Find<Control>(stackDlg, "textBox_Name").Text = name;
                        Find<Button>(stackDlg, "button_OK").PerformClick();
                    });
                    Find<Button>(dlg, "button_NewStack").PerformClick();
                    Find<Button>(dlg, "button_NewFlashCard").PerformClick();
                    Find<Control>(dlg, "textBox_Front").Text = "cat";
                    Find<Control>(dlg, "textBox_Back").Text = "katt";
                    Find<Button>(dlg, "button_Save").PerformClick();
                    Find<Button>(dlg, "button_Done").PerformClick();
                });
                // Cleared and loaded again, so the card is read back from the file on disk.
                cards.ClearFlashCardStacks();
                cards.LoadAllAvailableFlashCardStacks();
                FlashCard card = Assert.Single(cards.GetAllFlashCardStacks().Single(st => st.Name == name).GetAllFlashCards());
                Assert.Equal(new[] { "cat", "katt" }, new[] { card.Front, card.Back });
            }
            finally
            {
                // The stack is removed from memory and its .fc1 file is deleted.
                cards.GetAllFlashCardStacks().RemoveAll(st => st.Name == name);
                File.Delete(UserData.GetFlashCardStackDir() + name + ".fc1");
            }
        }

        [Fact]
        public void LearnGameAndEachPracticeModeRunOverAStack()
        {
            FlashCardStack stack = new FlashCardStack { Name = "MainFormTest" + Guid.NewGuid().ToString("N"), PracticeMode = true };
            foreach (string word in new[] { "cat", "dog", "house", "tree", "book", "water" })
            {
                stack.AddFlashCard(new FlashCard { Front = word, Back = word.ToUpper(), PracticeMode = true });
            }
            FlashCardManager.GetInstance().AddFlashCardStack(stack);
            // The learn dialog opens on the stack named here.
            AppSettings.GetAppSettings().FCSLastGame = stack.Name;
            try
            {
                // The learn game resumes the last game of the settings.
                Menu(mf, "toolStripMenuItem_Learn", dlg =>
                {
                    Assert.Same(stack, Find<ComboBox>(dlg, "comboBox_FlashCardStacks").SelectedItem);
                    Assert.Single(All(dlg).OfType<RehearseUserControl>());
                    Find<Button>(dlg, "button_Done").PerformClick();
                });
                foreach (string mode in new[] { "Rehearse", "MultiplePairs", "MultipleTargets", "QnA", "Spelling" })
                {
                    Menu(mf, "toolStripMenuItem_" + mode, app =>
                    {
                        // Set before Play, which opens the practice dialog modally.
                        OnDialog(practice =>
                        {
                            // The practice control's type name is the mode followed by
                            // "UserControl".
                            Assert.Single(All(practice), c => c.GetType().Name == mode + "UserControl");
                            Find<Button>(practice, "button_Done").PerformClick();
                        });
                        Find<ComboBox>(app, "comboBox_FlashCardStacks").SelectedItem = stack;
                        Find<Button>(app, "button_PlayGame").PerformClick();
                        Find<Button>(app, "button_Done").PerformClick();
                    });
                }
            }
            finally
            {
                FlashCardManager.GetInstance().GetAllFlashCardStacks().Remove(stack);
                File.Delete(UserData.GetFlashCardStackDir() + stack.Name + ".fc1");
            }
        }

        [Fact]
        public void NextAndPreviousReachAOneLetterWordAtEitherEndOfTheLine()
        {
            InputBox box = Find<InputBox>(mf, "inputBox");
            // Next goes "ab", "c", then wraps back to "ab". Prev on "a bc" goes "bc", "a", then
            // wraps back to "bc".
            box.Text = "ab c";
            foreach (string word in new[] { "ab", "c", "ab" })
            {
                Find<Button>(mf, "button_Next").PerformClick();
                Assert.Equal(word, box.SelectedText);
            }
            box.Text = "a bc";
            foreach (string word in new[] { "bc", "a", "bc" })
            {
                Find<Button>(mf, "button_Prev").PerformClick();
                Assert.Equal(word, box.SelectedText);
            }
        }

        [Fact]
        public void ScanRulesEditedInTheDialogAreAppliedAndKeptAcrossSaveAndLoad()
        {
            ScanRules rules = ScanRules.GetInstance();
            // The dialog opens with this one rule.
            rules.SetScanRules("a=b");
            try
            {
                Menu(mf, "toolStripMenuItem_ScanRules", dlg =>
                {
                    Assert.Equal("a", Find<DataGridView>(dlg, "dataGridView_Rules").Rows[0].Cells["ColumnSourceText"].Value);
                    OnDialog(add =>
                    {
                        Find<Control>(add, "textBox_Find").Text = "0";
                        Find<Control>(add, "textBox_Replace").Text = "o";
                        Find<Button>(add, "button_OK").PerformClick();
                    });
                    Find<Button>(dlg, "button_AddRule").PerformClick();
                    Find<Button>(dlg, "button_OK").PerformClick();
                });
                // Both rules apply: "a" becomes "b" and "0" becomes "o".
                Assert.Equal("bo", rules.CorrectText("a0"));
                // Rules are cleared in memory, so after Initialize they can only come from the
                // settings file.
                rules.SetScanRules("");
                AppSettings.GetAppSettings().Initialize();
                Assert.Equal("bo", rules.CorrectText("a0"));
            }
            finally
            {
                rules.SetScanRules("");
            }
        }

        [Fact]
        public void RuleTypedIntoTheGridWithAnEmptyReplacementIsKeptAndARowWithNoTextToFindIsNoRule()
        {
            ScanRules rules = ScanRules.GetInstance();
            rules.SetScanRules("a=b");
            try
            {
                Menu(mf, "toolStripMenuItem_ScanRules", dlg =>
                {
                    DataGridView grid = Find<DataGridView>(dlg, "dataGridView_Rules");
                    foreach (string[] typed in new[] { new[] { "ColumnSourceText", "0" }, new[] { "ColumnNewText", "x" } })
                    {
                        // The grid's new row moves down after each commit. The "x" therefore lands
                        // in a new row that has no text to find.
                        grid.CurrentCell = grid.Rows[grid.NewRowIndex].Cells[typed[0]];
                        grid.BeginEdit(true);
                        grid.EditingControl.Text = typed[1];
                        grid.NotifyCurrentCellDirty(true);
                        grid.EndEdit();
                        // Pending messages are handled so the committed edit is processed before
                        // the next cell is chosen.
                        Application.DoEvents();
                    }
                    // Four rows: a=b, 0 with an empty replacement, the row with only "x", and the
                    // grid's empty new row.
                    Assert.Equal(4, grid.Rows.Count);
                    Find<Button>(dlg, "button_OK").PerformClick();
                });
                // Saved rules are joined by '$' as find=replacement. The row with no text to find
                // is dropped.
                Assert.Equal("ScanRules=a=b$0=", File.ReadAllLines(UserData.GetUserIniFilePath()).Single(l => l.StartsWith("ScanRules=")));
                // "0" is replaced by nothing: "a01" becomes "b1".
                Assert.Equal("b1", rules.CorrectText("a01"));
            }
            finally
            {
                rules.SetScanRules("");
            }
        }

        [Fact]
        public void SettingsAreSavedOnClose()
        {
            // A unique name, so the file shows that this close wrote it.
            AppSettings.GetAppSettings().UserName = "closing " + Guid.NewGuid();
            mf.Close();
            Assert.Contains("UserName=" + AppSettings.GetAppSettings().UserName, File.ReadAllLines(UserData.GetUserIniFilePath()));
        }
    }
    // Program's own start jobs before the main window.
    public class ProgramStartTests
    {
        [Fact]
        public void Version1SettingsLicencesAndFlashCardsMoveToVersion2()
        {
            string ini = UserData.GetUserIniFilePath(), licences = UserData.GetLicenseFilePath2(), flash = UserData.GetFlashCardStackDir();
            string v1 = Path.Combine(UserData.GetUserDataPath(null).Replace("Example Scanning Co", "Evmetix AB"), "1.0.1.1");
            string aside = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            // The current files are put aside (Directory.Move moves files too): a machine with version 1 only.
            Directory.CreateDirectory(aside);
            // The trailing separator is trimmed so GetFileName gives the folder's name.
            string[] current = { ini, licences, flash.TrimEnd(Path.DirectorySeparatorChar) };
            foreach (string path in current.Where(p => File.Exists(p) || Directory.Exists(p)))
            {
                Directory.Move(path, Path.Combine(aside, Path.GetFileName(path)));
            }
            try
            {
                Directory.CreateDirectory(Path.Combine(v1, "FlashCardStacks"));
                File.WriteAllText(Path.Combine(v1, "welvafen.ini"), "UserName=v1");
                File.WriteAllText(Path.Combine(v1, "licenses.dat"), "v1 licences");
                File.WriteAllText(Path.Combine(v1, "FlashCardStacks", "v1.fc1"), "v1 cards");
                // True means the version 1 data was moved.
                Assert.True((bool)typeof(Program).GetMethod("CheckUpdateFromV1ToV2", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null));
                Assert.Equal("UserName=v1", File.ReadAllText(ini));
                Assert.Equal("v1 licences", File.ReadAllText(licences));
                Assert.Equal("v1 cards", File.ReadAllText(flash + "v1.fc1"));
                // Only the FlashCardStacks folder is left at the top, so the settings and licence
                // files were moved, not copied.
                Assert.Equal(new[] { "FlashCardStacks" }, Directory.GetFileSystemEntries(v1).Select(Path.GetFileName));
            }
            finally
            {
                Directory.Delete(v1, true);
                // Whatever the move wrote is deleted, then the files put aside are moved back.
                foreach (string path in current)
                {
                    if (File.Exists(path)) File.Delete(path);
                    if (Directory.Exists(path)) Directory.Delete(path, true);
                    string kept = Path.Combine(aside, Path.GetFileName(path));
                    if (File.Exists(kept) || Directory.Exists(kept)) Directory.Move(kept, path);
                }
                Directory.Delete(aside, true);
            }
        }

        [Fact]
        public void FaultySettingsFileWithNoBackupStillLoads()
        {
            string ini = UserData.GetUserIniFilePath();
            string saved = File.Exists(ini) ? File.ReadAllText(ini) : null;
            Directory.CreateDirectory(Path.GetDirectoryName(ini));
            // "none" is not a valid value, so the load fails, and with the backup deleted there is
            // no backup. The test passes if Initialize returns.
            File.WriteAllText(ini, "HotKeyModifiers=none");
            File.Delete(UserData.GetUserBackupIniFilePath());
            try
            {
                // The load fails and the box asks whether to load the backup: Yes.
                MainFormTests.OnDialog(box => box.DialogResult = DialogResult.Yes);
                AppSettings.GetAppSettings().Initialize();
            }
            finally
            {
                // The user's own settings file is put back, or removed if there was none.
                if (saved != null) File.WriteAllText(ini, saved); else File.Delete(ini);
            }
        }

        [Fact]
        public void RunningQuanoRex20StopsTheStartWithItsMessage()
        {
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(dir);
            // The process takes its name from the file name, so a copy of sleep runs as QuanoRex20
            // for 60 s.
            File.Copy("/bin/sleep", Path.Combine(dir, "QuanoRex20"));
            Process quanoRex20 = Process.Start(Path.Combine(dir, "QuanoRex20"), "60");
            // Mono's call trace shows the message box that the start stops at, with its text.
            ProcessStartInfo start = new ProcessStartInfo("mono", "--trace=M:System.Windows.Forms.MessageBox:Show \"" + typeof(Program).Assembly.Location + "\"")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            };
            // On Mono the application data folder follows XDG_CONFIG_HOME, so the child's data
            // lies in the temp folder.
            start.EnvironmentVariables["XDG_CONFIG_HOME"] = dir;
            Process evteRo = Process.Start(start);
            try
            {
                System.Threading.Tasks.Task<string> line = System.Threading.Tasks.Task.Run(() =>
                {
                    string l;
                    // Reads until the MessageBox.Show entry line, which carries the text, or until
                    // the output ends.
                    while ((l = evteRo.StandardOutput.ReadLine()) != null && !l.Contains("ENTER: System.Windows.Forms.MessageBox:Show")) { }
                    return l;
                });
                Assert.True(line.Wait(30000));
                Assert.Contains(TextManager.GetInstance().GetText("TXT_ERR_MSG_QUANOREX20_ALREADY_IN_USE"), line.Result);
                // Still running, so the start is waiting at the box rather than having ended.
                Assert.False(evteRo.HasExited);
            }
            finally
            {
                evteRo.Kill();
                quanoRex20.Kill();
                Directory.Delete(dir, true);
            }
        }
    }
}
