using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using EvteRo.Components;
using EvteRo.Dictionaries;
using EvteRo.FlashCardNS;
using EvteRo.GUI;
using EvteRo.GUI.FlashCardLearn;
using EvteRo.Util;
using Xunit;

namespace EvteRo.Tests
{
    /// <summary>
    /// Each test drives a dialog through Run's steps. A step gets whichever form is on top at its
    /// tick, so the order of steps must follow the order in which dialogs open and close.
    /// </summary>
    public class DialogTests
    {
        /// <summary>
        /// Shows dlg modally; each timer tick hands the topmost open form to the next step, and
        /// once the steps are used up (or one failed) closes it, so a test never hangs.
        /// </summary>
        static void Run(Form dlg, params Action<Form>[] steps)
        {
            int next = 0;
            ExceptionDispatchInfo error = null;
            using (Timer timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    // This is the last entry of Application.OpenForms, the newest open form. A
                    // dialog that a step opened therefore receives the next step.
                    Form top = Application.OpenForms[Application.OpenForms.Count - 1];
                    // After a failure the remaining steps are skipped, and each later tick closes
                    // one form. Nested dialogs are unwound this way until dlg's ShowDialog
                    // returns.
                    if (next < steps.Length && error == null)
                    {
                        Action<Form> step = steps[next++];
                        // Run after the tick: a step that opens a modal dialog blocks, and the
                        // timer must keep going inside that dialog.
                        top.BeginInvoke((Action)(() =>
                        {
                            // Only the first failure is kept. Without the catch, an exception from
                            // an invoked step would go to the message loop instead of failing the
                            // test.
                            try { step(top); }
                            catch (Exception ex) { error = error ?? ExceptionDispatchInfo.Capture(ex); }
                        }));
                    }
                    else
                    {
                        // Once the steps are used up, each tick closes the form on top. Every
                        // leftover dialog is closed, one per tick, so the test never hangs.
                        top.Close();
                    }
                };
                timer.Start();
                // ShowDialog runs the message loop that fires the timer, and it returns once dlg
                // is closed.
                dlg.ShowDialog();
            }
            // The captured failure is rethrown with its own stack trace, after the dialog loop has
            // ended.
            error?.Throw();
        }

        /// <summary>
        /// Find searches all child controls. If no control has that name, [0] throws, so a renamed
        /// control fails the test.
        /// </summary>
        static void Click(Form f, string button)
        {
            ((Button)f.Controls.Find(button, true)[0]).PerformClick();
        }

        static void Type(Form f, string box, string text)
        {
            f.Controls.Find(box, true)[0].Text = text;
        }

        /// <summary>A refusal: the program's message box is on top; it is closed.</summary>
        static void Refused(Form f)
        {
            // If the dialog accepted the input instead of refusing it, the form on top is not the
            // error box and this fails.
            Assert.Equal(TextManager.GetInstance().GetText("TXT_ERR_MSG_CAPTION"), f.Text);
            f.Close();
        }

        [Fact]
        public void ScanRulesDlgAddsARuleAndRefusesAnEmptyTextToFind()
        {
            ScanRulesDlg dlg = new ScanRulesDlg();
            // OK with an empty text to find is refused. After the error box closes, the rule
            // dialog is on top again and is filled in. The last OK closes ScanRulesDlg.
            Run(dlg,
                f => Click(f, "button_AddRule"),
                f => Click(f, "button_OK"),
                Refused,
                f => { Type(f, "textBox_Find", "0"); Type(f, "textBox_Replace", "o"); Click(f, "button_OK"); },
                f => Click(f, "button_OK"));
            // Only the valid rule got in; the refused attempt added nothing.
            Assert.Single(dlg.ruleListTranslation);
            Assert.Equal("0", dlg.ruleListTranslation[0].inStr);
            Assert.Equal("o", dlg.ruleListTranslation[0].outStr);
        }

        [Fact]
        public void FlashCardAdminDlgCreatesAndRenamesAStackWithItsFile()
        {
            // A unique name keeps this test's stack file apart from existing stacks and from
            // leftovers of earlier runs.
            string name = "DialogTest" + Guid.NewGuid().ToString("N");
            string dir = UserData.GetFlashCardStackDir();
            FlashCardManager mngr = FlashCardManager.GetInstance();
            try
            {
                // An empty name is refused. The same name in upper case is refused too, so a new
                // name must differ from existing ones in more than case.
                Run(new FlashCardAdminDlg(),
                    f => Click(f, "button_NewStack"),
                    f => Click(f, "button_OK"),
                    Refused,
                    f => { Type(f, "textBox_Name", name); Click(f, "button_OK"); },
                    f => Click(f, "button_NewStack"),
                    f => { Type(f, "textBox_Name", name.ToUpper()); Click(f, "button_OK"); },
                    Refused,
                    f => Click(f, "button_Cancel"),
                    f => Click(f, "button_Done"));
                Assert.True(File.Exists(dir + name + ".fc1"));

                FlashCardStack stack = mngr.GetAllFlashCardStacks().Find(s => s.Name == name);
                Run(new FlashCardAdminDlg(stack),
                    f => Click(f, "button_Properties"),
                    f => { Type(f, "textBox_Name", name + "2"); Click(f, "button_OK"); },
                    f => Click(f, "button_Done"));
                Assert.Equal(name + "2", stack.Name);
                // Renaming the stack moves its file rather than copying it.
                Assert.False(File.Exists(dir + name + ".fc1"));
                Assert.True(File.Exists(dir + name + "2.fc1"));
            }
            finally
            {
                // StartsWith covers both name and name + "2". File.Delete does not throw when the
                // file is missing, so cleanup works whichever step failed.
                mngr.GetAllFlashCardStacks().RemoveAll(s => s.Name.StartsWith(name));
                File.Delete(dir + name + ".fc1");
                File.Delete(dir + name + "2.fc1");
            }
        }

        [Fact]
        public void FlashCardAdminDlgSavesAnEditedCardOnSwitchingAndEditsTheNextOneInPlace()
        {
            FlashCardStack stack = new FlashCardStack { Name = "DialogTest" + Guid.NewGuid().ToString("N") };
            foreach (string word in new[] { "a", "b", "c" })
                stack.AddFlashCard(new FlashCard { Front = word, Back = word.ToUpper() });
            FlashCardManager.GetInstance().AddFlashCardStack(stack);
            Func<Form, ListBox> cards = f => (ListBox)f.Controls.Find("listBox_FlashCards", true)[0];
            try
            {
                // Setting DialogResult on the modal prompt closes it with that answer, as clicking
                // Yes would.
                Run(new FlashCardAdminDlg(stack),
                    // a is edited and b selected: the prompt's Yes saves a, and b stays selected in the panel.
                    f => { cards(f).SelectedIndex = 0; Type(f, "textBox_Back", "A2"); cards(f).SelectedIndex = 1; },
                    f => { Assert.Equal(TextManager.GetInstance().GetText("TXT_FCADM_SAVE_FC_CAPTION"), f.Text); f.DialogResult = DialogResult.Yes; },
                    f =>
                    {
                        Assert.Equal(1, cards(f).SelectedIndex);
                        Assert.Equal("b", f.Controls.Find("textBox_Front", true)[0].Text);
                        Click(f, "button_DeleteFlashCard");
                    },
                    f => Click(f, "button_Done"));
                // a keeps its edited back A2, b is deleted and c is untouched.
                Assert.Equal(new[] { "a/A2", "c/C" }, stack.GetAllFlashCards().Select(c => c.Front + "/" + c.Back));
            }
            finally
            {
                FlashCardManager.GetInstance().GetAllFlashCardStacks().Remove(stack);
                File.Delete(UserData.GetFlashCardStackDir() + stack.Name + ".fc1");
            }
        }

        [Fact]
        public void FlashCardPracticeAppShowsAPracticeFillingItsFormUntilDone()
        {
            FlashCardStack stack = new FlashCardStack { Name = "DialogTest", PracticeMode = true };
            stack.AddFlashCard(new FlashCard { Front = "cat", Back = "katt", PracticeMode = true });
            FlashCardManager.GetInstance().AddFlashCardStack(stack);
            bool shown = false;
            try
            {
                // Play opens the practice form on top of the app. Its Done returns to the app,
                // whose own Done ends the run.
                Run(new FlashCardPracticeApp(FlashCardPracticeApp.LearnMode.Spelling),
                    f => { ((ComboBox)f.Controls.Find("comboBox_FlashCardStacks", true)[0]).SelectedItem = stack; Click(f, "button_PlayGame"); },
                    f =>
                    {
                        Control practice = f.Controls.Find("SpellingUserControl", true)[0];
                        // The practice control must fill its parent's client area.
                        Assert.Equal(practice.Parent.ClientSize, practice.Size);
                        Assert.IsType<FlashCardLearnPracticeForm>(practice.FindForm());
                        shown = true;
                        Click(f, "button_Done");
                    },
                    f => { Assert.IsType<FlashCardPracticeApp>(f); Click(f, "button_Done"); });
                // shown proves the practice step ran to its end, not only that no step failed.
                Assert.True(shown);
            }
            finally
            {
                FlashCardManager.GetInstance().GetAllFlashCardStacks().Remove(stack);
            }
        }

        [Fact]
        public void LearnGameQuestionsStageEndsAfterTwiceItsCardCount()
        {
            // Two cards in the Questions band (level 2, score 50 to 74); each needs three right answers to leave it.
            FlashCardStack stack = new FlashCardStack();
            stack.AddFlashCard(new FlashCard { Front = "cat", Back = "katt", Level = 2, Score = 50 });
            stack.AddFlashCard(new FlashCard { Front = "dog", Back = "hund", Level = 2, Score = 50 });
            // Joined as FlashCardLearnGameForm.StartQnAMode joins it.
            QnAUserControl qna = new QnAUserControl { Dock = DockStyle.Fill };
            bool done = false;
            qna.NoMoreCardsHandler += c => done = true;
            qna.SetFlashCardStack(stack, false, false);
            int shown = 0;
            using (Form host = new Form())
            {
                host.Controls.Add(qna);
                host.Show();
                Button show = (Button)qna.Controls.Find("button_Show", true)[0];
                // DoEvents pumps messages so the control's own timing can re-enable Show. The
                // 20-second limit makes a stuck stage fail rather than hang.
                for (DateTime end = DateTime.Now.AddSeconds(20); !done && DateTime.Now < end; Application.DoEvents())
                {
                    if (show.Enabled)
                    {
                        shown++;
                        show.PerformClick();
                        ((Button)qna.Controls.Find("button_Correct", true)[0]).PerformClick();
                    }
                }
            }
            Assert.True(done);
            // 2 cards × 2 = 4 questions. That is fewer than the 2 × 3 right answers both cards
            // would need to leave the band, so the count alone ends the stage.
            Assert.Equal(4, shown);
        }

        [Fact]
        public void LearnGamePlayAndResetLeaveTheRunningStackBehind()
        {
            string name = "DialogTest" + Guid.NewGuid().ToString("N");
            string dir = UserData.GetFlashCardStackDir();
            // Spelling band (level 2, score 75 to 99): the last game, so the form plays it at once.
            FlashCardStack spell = new FlashCardStack { Name = name + "Spell" };
            spell.AddFlashCard(new FlashCard { Front = "cat", Back = "katt", Level = 2, Score = 80, PracticeMode = true });
            FlashCardStack fresh = new FlashCardStack { Name = name + "Fresh" };
            fresh.AddFlashCard(new FlashCard { Front = "sun", Back = "sol", PracticeMode = true });
            FlashCardManager mngr = FlashCardManager.GetInstance();
            mngr.AddFlashCardStack(spell);
            mngr.AddFlashCardStack(fresh);
            AppSettings settings = AppSettings.GetAppSettings();
            // FCSLastGame lives in the settings singleton, so it is restored in finally for the
            // tests that follow.
            string lastGame = settings.FCSLastGame;
            settings.FCSLastGame = spell.Name;
            try
            {
                using (FlashCardLearnGameForm form = new FlashCardLearnGameForm())
                {
                    form.Show();
                    PenTests.WaitFor(() => form.Controls.Find("SpellingUserControl", true).Length > 0);
                    ComboBox stacks = (ComboBox)form.Controls.Find("comboBox_FlashCardStacks", true)[0];

                    // Play another stack, then a wrong key: the dropped spelling round takes no key.
                    stacks.SelectedItem = fresh;
                    Click(form, "button_Play");
                    Application.DoEvents();
                    // OnKeyPress is protected, so it is reached by reflection to feed the form a
                    // key as if typed.
                    typeof(Control).GetMethod("OnKeyPress", BindingFlags.Instance | BindingFlags.NonPublic)
                        .Invoke(form, new object[] { new KeyPressEventArgs('x') });
                    // A score still at 80 shows the spelling round took no key after another stack
                    // was played.
                    Assert.Equal(80, spell.GetAllFlashCards()[0].Score);

                    // Rehearsing raised the fresh card's level; Reset of another stack saves it.
                    Assert.Equal(1, fresh.GetAllFlashCards()[0].Level);
                    stacks.SelectedItem = spell;
                    Click(form, "button_Reset");
                    // The saved file, not only the object in memory, must hold the raised level.
                    Assert.Contains("Level=1", File.ReadAllText(dir + fresh.Name + ".fc1"));
                }
            }
            finally
            {
                settings.FCSLastGame = lastGame;
                mngr.GetAllFlashCardStacks().RemoveAll(s => s.Name.StartsWith(name));
                File.Delete(dir + spell.Name + ".fc1");
                File.Delete(dir + fresh.Name + ".fc1");
            }
        }

        [Fact]
        public void LearnGameMultiplePairsTakesClicksInAGameSetWhileAPairIsShownRight()
        {
            // Level 2 with score below 25: the pairs band.
            FlashCardStack stack = new FlashCardStack();
            stack.AddFlashCard(new FlashCard { Front = "cat", Back = "katt", Level = 2, PracticeMode = true });
            stack.AddFlashCard(new FlashCard { Front = "dog", Back = "hund", Level = 2, PracticeMode = true });
            MultiplePairsUserControl pairs = new MultiplePairsUserControl();
            pairs.SetFlashCardStack(stack, false, false);
            Control fronts = pairs.Controls.Find("panel_Fronts", true)[0];
            Control backs = pairs.Controls.Find("panel_Back", true)[0];
            FlashCardDisplayControl front = (FlashCardDisplayControl)fronts.Controls[0];
            // The front is clicked, then its matching back, which makes a right pair and scores
            // 10.
            pairs.CardClickedHandler(front, EventArgs.Empty);
            foreach (FlashCardDisplayControl back in backs.Controls)
                if (back.GetFlashCard() == front.GetFlashCard())
                    pairs.CardClickedHandler(back, EventArgs.Empty);
            Assert.Equal(10, front.GetFlashCard().Score);

            // A new game before the right pair's timer has run.
            pairs.SetFlashCardStack(stack, false, false);
            front = (FlashCardDisplayControl)fronts.Controls[0];
            pairs.CardClickedHandler(front, EventArgs.Empty);
            // In the new game set a click still selects, even though the previous pair's timer has
            // not run.
            Assert.True(front.IsSelected());
        }

        [Fact]
        public void DictionaryManagementDlg2ShowsTheEulaAndKeepsAKeyTheLicenceLibraryRefuses()
        {
            StubDictionaries.Install();
            // The row of STUB_LIC_EN_DE is selected. An empty key is refused, and "12345" brings
            // up the EULA. Decline returns to the key dialog; after Accept the licence library
            // refuses the key, and the dialogs are closed.
            Run(new DictionaryManagementDlg2(),
                f =>
                {
                    foreach (DataGridViewRow row in ((DataGridView)f.Controls.Find("dataGridView_Dictionaries", true)[0]).Rows)
                        row.Selected = ((EvteRoInputLicense)row.Cells["InputLicenseObj"].Value).LicenseId == "STUB_LIC_EN_DE";
                    Click(f, "button_License");
                },
                f => { Type(f, "textBox_UserName", "Tester"); Type(f, "textBox_LicenseKey", ""); Click(f, "button_OK"); },
                Refused,
                f => { Type(f, "textBox_LicenseKey", "12345"); Click(f, "button_OK"); },
                f => Click(f, "button_Decline"),
                f => { Assert.IsType<DictionaryManagementEnterLicensKeyDlg2>(f); Click(f, "button_OK"); },
                f => { Assert.IsType<DictionaryEULADlg>(f); Click(f, "button_Accept"); },
                Refused,
                f => Click(f, "button_Cancel"),
                f => Click(f, "button_Done"));
            // After the refusal the dictionary still has no licence.
            Assert.Equal(EvteRoInputLicense.LicenseTypeEnum.None, EvteRoLicenseManager2.GetInstance().GetLicenseType(StubDictionaries.EnglishGerman));
        }

        [Fact]
        public void DictionaryManagementDlg2ChangesTheUserName()
        {
            AppSettings settings = AppSettings.GetAppSettings();
            string old = settings.UserName;
            try
            {
                Run(new DictionaryManagementDlg2(),
                    f => Click(f, "button_ChangeUser"),
                    f => { Assert.Equal(old, f.Controls.Find("textBox_UserName", true)[0].Text); Type(f, "textBox_UserName", "New User"); Click(f, "button_OK"); },
                    f => { Assert.Equal("New User", f.Controls.Find("textBox_UserName", true)[0].Text); Click(f, "button_Done"); });
                Assert.Equal("New User", settings.UserName);
            }
            finally
            {
                // UserName is a shared setting, so it is restored whether or not the asserts
                // passed.
                settings.UserName = old;
            }
        }
    }
}
