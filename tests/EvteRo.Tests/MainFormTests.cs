using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using EvteRo.Common.Exceptions;
using EvteRo.Common.Util;
using EvteRo.Components;
using EvteRo.Dictionaries;
using EvteRo.GUI;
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
            if (!mf.IsDisposed)
            {
                mf.Close();
            }
        }

        internal static void Program(string inMethod)
        {
            typeof(Program).GetMethod(inMethod, BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
        }

        internal static IEnumerable<Control> All(Control inCtrl)
        {
            return inCtrl.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));
        }

        // The results panel's controls from top to bottom.
        private List<Control> Shown()
        {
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

        // Clicks a menu entry; inDialog then runs on the dialog it opens (and must close it).
        internal static void Menu(Form inForm, string inItem, Action<Form> inDialog)
        {
            OnDialog(inDialog);
            MenuItems(inForm.MainMenuStrip.Items).First(i => i.Name == inItem).PerformClick();
        }

        private static IEnumerable<ToolStripItem> MenuItems(ToolStripItemCollection inItems)
        {
            return inItems.OfType<ToolStripMenuItem>().SelectMany(i => new[] { i }.Concat(MenuItems(i.DropDownItems)));
        }

        internal static void OnDialog(Action<Form> inDialog)
        {
            List<Form> open = Application.OpenForms.Cast<Form>().ToList();
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                Form dlg = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f.Visible && !open.Contains(f));
                if (dlg != null)
                {
                    timer.Dispose();
                    inDialog(dlg);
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
            foreach (EvteRoKey first in new[] { StubDictionaries.SwedishEnglish, StubDictionaries.EnglishSwedish })
            {
                EvteRoKey second = first.Equals(StubDictionaries.SwedishEnglish) ? StubDictionaries.EnglishSwedish : StubDictionaries.SwedishEnglish;
                mgr.SetDirectoriesOrder(new List<EvteRoKey> { first });
                mf.TranslateText("film");
                Assert.Equal(new[] { Name(first), Name(second) }, ShownNames());
            }
            List<Control> shown = Shown();
            Assert.Single(All(shown[0]).OfType<Translation2DisplayControl>());
            Assert.Single(All(shown[1]).OfType<TranslationDisplayControl>());
            Assert.Contains(All(shown[1]).OfType<RichTextBox>(), r => r.Text.Contains("movie"));
        }

        [Fact]
        public void MissShowsTheSuggestedWords()
        {
            mf.TranslateText("catt");
            string text = All(Assert.IsType<MessageDisplayControl>(Assert.Single(Shown()))).Single().Text;
            Assert.Contains("catt", text);
            Assert.Contains("katt", text);
            Assert.Contains("cat", text.Substring(text.IndexOf("katt") + 4));
        }

        [Fact]
        public void LookupInOneChosenDictionaryAndAFailingOneIsNamed()
        {
            mf.TranslateText("cat");
            Translation2DisplayControl ctrl = All(mf).OfType<Translation2DisplayControl>().First();
            Delegate direct = (Delegate)typeof(Translation2DisplayControl).GetField("translate2StrDirectHandler", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(ctrl);
            direct.DynamicInvoke(mgr.GetDictionary(StubDictionaries.SwedishEnglish), "film");
            Assert.Equal(new[] { Name(StubDictionaries.SwedishEnglish) }, ShownNames());

            direct.DynamicInvoke(new EvteRoObj(new Broken()), "film");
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
            mf.TranslateText("hus");
            TranslationHistoryItem item = TranslationHistory.GetInstance().GetAllTranslations()[0];
            Assert.Equal("hus", item.Word);
            Assert.Equal("hus={house;building}", Assert.Single(item.TranslationList).ToString());
            Assert.Equal("hus: hus={house;building}", mf.notifyIcon.Text);
        }

        [Fact]
        public void ReloadPicksUpANewlyInstalledDictionary()
        {
            string file = Path.Combine(UserData.GetDictionaryDataPath(), "MainFormTest.wordlist");
            File.WriteAllLines(file, new[] { "@key=stub_mainform_test", "@library=1", "@version=1", "@lcid=1033", "@name=Reload test", "zebra=sebra" });
            try
            {
                MainForm.ReloadDynDictionaryLibs(null);
                mf.TranslateText("zebra");
                Assert.Equal(new[] { "Reload test" }, ShownNames());
            }
            finally
            {
                File.Delete(file);
                MainForm.ReloadDynDictionaryLibs(null);
            }
        }

        [Fact]
        public void PropertiesAreSavedToTheSettingsFile()
        {
            bool autoCopy = AppSettings.GetAppSettings().HotKeyAutoCopy;
            Menu(mf, "toolStripMenuItem_Properties", dlg =>
            {
                Find<CheckBox>(dlg, "checkBox_HotKeyAutoCopy").Checked = !autoCopy;
                Find<Button>(dlg, "okBtn").PerformClick();
            });
            Assert.Contains("HotKeyAutoCopy=" + !autoCopy, File.ReadAllLines(UserData.GetUserIniFilePath()));
        }

        [Fact]
        public void VirtualPenStripIsConvertedInEachColourMode()
        {
            foreach (ImageColorMode mode in Enum.GetValues(typeof(ImageColorMode)))
            {
                Bitmap strip = null;
                Menu(mf, "toolStripMenuItem_VPen" + (mode == ImageColorMode.ORGINAL ? "Original" : mode == ImageColorMode.GRAYSCALE ? "Grayscale" : mode.ToString()), capture =>
                {
                    OnDialog(shown =>
                    {
                        strip = (Bitmap)Find<PictureBox>(shown, "pictureBox_Image").Image;
                        shown.Close();
                    });
                    MethodInfo mouse = typeof(Control).GetMethod("OnMouseDown", BindingFlags.NonPublic | BindingFlags.Instance);
                    mouse.Invoke(capture, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 10, 40, 0) });
                    typeof(Control).GetMethod("OnMouseUp", BindingFlags.NonPublic | BindingFlags.Instance)
                        .Invoke(capture, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 60, 40, 0) });
                });
                Assert.Equal(new Size(200, 128), strip.Size);
                Color c = strip.GetPixel(100, 64);
                if (mode != ImageColorMode.ORGINAL)
                {
                    Assert.True(c.R == c.G && c.G == c.B, mode + " gives grey");
                }
                if (mode != ImageColorMode.ORGINAL && mode != ImageColorMode.GRAYSCALE)
                {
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
        public void SettingsAreSavedOnClose()
        {
            AppSettings.GetAppSettings().UserName = "closing " + Guid.NewGuid();
            mf.Close();
            Assert.Contains("UserName=" + AppSettings.GetAppSettings().UserName, File.ReadAllLines(UserData.GetUserIniFilePath()));
        }
    }
}
