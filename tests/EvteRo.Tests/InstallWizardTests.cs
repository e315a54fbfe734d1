using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using EvteRo.Common.Util;
using EvteRo.Dictionaries;
using EvteRo.GUI;
using EvteRo.GUI.InstallDictionaryWiz;
using EvteRo.GUI.Util;
using EvteRo.QuanoRex;
using EvteRo.Util;
using Xunit;

namespace EvteRo.Tests
{
    // The install wizard over the update server stand-in (started on a free loopback port), the
    // newer-version data, and Program's command line.
    public class InstallWizardTests : IDisposable
    {
        // The program beside the tests (an assembly's Location may be a shadow copy).
        private static readonly string EvteRoExe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "EvteRo.exe");
        private readonly Process server;
        private readonly List<string> messages = new List<string>();

        public InstallWizardTests()
        {
            // File.Delete throws when the folder is missing, so the dictionary data folder is made
            // before any test deletes a package in it.
            Directory.CreateDirectory(UserData.GetDictionaryDataPath());
            TextManager.GetInstance().SetLanguage(Constants.TextLanguage.EN);
            // Port 0 lets the system pick a free loopback port. The listener is stopped again so
            // the server process can bind that port.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            // The server's path is read from the assembly's "UpdateServer" metadata; First throws
            // if that entry is absent.
            string exe = typeof(InstallWizardTests).Assembly.GetCustomAttributes<AssemblyMetadataAttribute>().First(a => a.Key == "UpdateServer").Value;
            server = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" Port=" + port + " LatestVersion=2.1.0.0")
                { UseShellExecute = false, RedirectStandardOutput = true });
            // The server prints its address once it listens.
            AppSettings.GetAppSettings().URLBase = server.StandardOutput.ReadLine();
            QuanoRexInfo.GetInstance().IsPenConnected = true;
        }

        public void Dispose()
        {
            // xUnit makes a new instance for each test, so each test starts its own server and
            // kills it here.
            server.Kill();
            server.Dispose();
        }

        [Fact]
        public void WizardDownloadsAPackageAndRefusesTheVoucherAndTheKey()
        {
            StubDictionaries.Install();
            string package = UserData.GetDictionaryDataPath() + "EnglishFrench.wordlist";
            // Deleted first, so the word list can only exist afterwards because the wizard
            // downloaded it.
            File.Delete(package);
            List<string> listed = null;
            TextManager tm = TextManager.GetInstance();

            // Each step runs on a different form from the one before, and each Answer takes a
            // message box. The voucher "V-1" is refused, then the licence key "12345" is refused.
            int done = Drive(new WizViewMain(),
                f => f is WizViewMain && Click(f, "button_InstallWithVoucher"),
                f => Answer(f),
                f => f is WizView1 && Choose(f, "English - French (stand-in), EvteRo stand-in word lists (1.0)", out listed) && Click(f, "button_Next"),
                f => f is WizView2 && Ctl<Button>(f, "button_Next").Enabled && Click(f, "button_Next"),
                f => f is WizView3 && Page3(f, "V-1", null),
                f => Answer(f),
                f => f is WizView3 && Click(f, "button_Prev"),
                f => f is WizView1 && Choose(f, "English - German word list licence (stand-in)", out listed) && Click(f, "button_Next"),
                f => f is WizView3 && Page3(f, null, "12345"),
                f => f is WizView6 && Click(f, "button_Next"),
                f => Answer(f),
                f => f is WizView6 && Click(f, "button_Prev"),
                f => f is WizView3 && Click(f, "button_Cancel"),
                f => f is WizViewMain && Click(f, "button_Done"));

            // 14 is every step, so Drive did not time out.
            Assert.Equal(14, done);
            Assert.Contains("English - French (stand-in), EvteRo stand-in word lists (1.0)", listed);
            // The boxes come in this order: the confirmation before connecting, the refused
            // voucher, then the refused key.
            Assert.Equal(new[] { tm.GetText("TXT_DICTINST_WIZMAIN_OK_TO_CONNECT"), tm.GetText("TXT_DICTINST_WIZ3_INVALID_VOUCHER"),
                                 tm.GetText("TXT_DICTINST_WIZ6_LICENSE_REFUSED") }, messages);
            Assert.Equal(EvteRoInputLicense.LicenseTypeEnum.None, EvteRoLicenseManager2.GetInstance().GetLicenseType(StubDictionaries.EnglishGerman));

            // A reload is needed before the downloaded word list can be looked up.
            MainForm.ReloadDynDictionaryLibs(null);
            EvteRoObj french = EvteRoManager.GetInstance().GetDictionary(new EvteRoKey("stub_en_fr"));
            Assert.Contains("chat", Assert.Single(french.TranslateWord("cat", Constants.TextLanguage.EN)).ToString());
            // The package is removed and the libraries reloaded, so later tests do not see the
            // downloaded dictionary.
            File.Delete(package);
            MainForm.ReloadDynDictionaryLibs(null);
        }

        [Fact]
        public void VoucherRegistrationTakesTheDetailsAndGetsNoLicence()
        {
            InstallDictionaryWizDataModel model = new InstallDictionaryWizDataModel();
            model.ListOfAvailableDictionaryLicenses = new QuanoRexWebComm(null).GetAvailableDictionaryPackages();
            model.DownloadObj = model.ListOfAvailableDictionaryLicenses[0];
            model.Email = "a@b.example";
            // 1 means the single step ran, and Next stored both text boxes in the model.
            Assert.Equal(1, Drive(new WizView4(model), f => Fill(f, "textBox_Name", "Ann") && Fill(f, "textBox_City", "Lund") && Click(f, "button_Next")));
            Assert.Equal(new[] { "Ann", "Lund" }, new[] { model.Name, model.City });

            // Three steps: Next, the box saying no licence key came back, then Cancel.
            Assert.Equal(3, Drive(new WizView6(model), f => Click(f, "button_Next"), f => Answer(f), f => Click(f, "button_Cancel")));
            Assert.Equal(new[] { TextManager.GetInstance().GetText("TXT_DICTINST_WIZ6_NO_LICENSEKEY") }, messages);
        }

        [Fact]
        public void LatestVersionComesFromTheServer()
        {
            LatestVersionInfoData info = new QuanoRexWebComm(null).GetLatestVersionInfo();
            Assert.Equal("2.1.0.0", info.LatestVersion);
            Assert.StartsWith(AppSettings.GetAppSettings().URLBase + "/", info.InfoUrl);
            Assert.StartsWith(AppSettings.GetAppSettings().URLBase + "/", info.DownloadUrl);
        }

        [Fact]
        public void InstallproxInstallsTheDictionaryPlugin()
        {
            // EvteRo.exe's own Dictionaries folder (the test host has its own application data).
            string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Example Scanning Co", "EvteRo", "Dictionaries");
            string[] files = { Path.Combine(folder, "StubDictionaryLib2.dll"), Path.Combine(folder, "EnglishSwedish.wordlist") };
            Directory.CreateDirectory(folder);
            // Deleted first, so the files only exist afterwards if /installprox put them there.
            Array.ForEach(files, File.Delete);
            using (Process p = Process.Start(new ProcessStartInfo("mono", "\"" + EvteRoExe + "\" /installprox") { UseShellExecute = false }))
            {
                Assert.True(p.WaitForExit(60000));
            }
            Assert.All(files, f => Assert.True(File.Exists(f)));
        }

        [Fact]
        public void UnknownArgumentShowsItsMessage()
        {
            using (Process p = Process.Start(new ProcessStartInfo("mono", "\"" + EvteRoExe + "\" /bogus") { UseShellExecute = false }))
            {
                try
                {
                    bool shown = false;
                    // Polls every 200 ms for about 20 s, and stops early once the process exits.
                    for (int i = 0; i < 100 && !shown && !p.HasExited; i++)
                    {
                        System.Threading.Thread.Sleep(200);
                        shown = TopLevelWindowNames().Contains("C Dictionary Plugin");
                    }
                    Assert.True(shown);
                }
                finally
                {
                    if (!p.HasExited)
                    {
                        p.Kill();
                    }
                }
            }
        }

        // Shows the dialog and runs each step on the form on top once it is up; a step returns
        // false to wait. Returns the number of steps done (all of them, unless it timed out).
        private static int Drive(Form dialog, params Func<Form, bool>[] steps)
        {
            int done = 0;
            Form acted = null;
            // Past this deadline each tick cancels the form on top, which closes nested dialogs
            // one by one until ShowDialog returns.
            DateTime end = DateTime.Now.AddSeconds(60);
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                // Application.OpenForms keeps opening order, so the last visible form is the
                // newest one.
                Form top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible);
                if (top == null)
                {
                    return;
                }
                if (DateTime.Now > end)
                {
                    top.DialogResult = DialogResult.Cancel;
                }
                else if (top != acted && done < steps.Length && steps[done](top))
                {
                    acted = top;
                    done++;
                }
            };
            timer.Start();
            // The timer ticks inside this modal loop, and the call returns once the dialog closes.
            dialog.ShowDialog();
            timer.Dispose();
            return done;
        }

        private static T Ctl<T>(Form f, string name) where T : Control
        {
            // Searches nested controls too. It throws IndexOutOfRangeException when no control has
            // the name.
            return (T)f.Controls.Find(name, true)[0];
        }

        // Clicks after the timer tick, so that a dialog the click opens still gets ticks.
        private static bool Click(Form f, string button)
        {
            f.BeginInvoke(new MethodInvoker(Ctl<Button>(f, button).PerformClick));
            return true;
        }

        private static bool Fill(Form f, string name, string text)
        {
            Ctl<TextBox>(f, name).Text = text;
            return true;
        }

        // Fills page 3 with an e-mail and either a voucher or a licence key, and goes on.
        private static bool Page3(Form f, string voucher, string key)
        {
            // Both e-mail boxes get the same address.
            Ctl<TextBox>(f, "textBox_Email1").Text = Ctl<TextBox>(f, "textBox_Email2").Text = "a@b.example";
            Ctl<RadioButton>(f, voucher != null ? "radioButton_VoucherNbr" : "radioButton_LicenseKey").Checked = true;
            Ctl<TextBox>(f, voucher != null ? "textBox_Voucher" : "textBox_LicenseStr").Text = voucher ?? key;
            return Click(f, "button_Next");
        }

        private static bool Choose(Form f, string start, out List<string> listed)
        {
            ListBox list = Ctl<ListBox>(f, "listBox_Dictionaries");
            listed = list.Items.Cast<object>().Select(o => o.ToString()).ToList();
            // FindIndex gives -1 when no entry starts with the text, and -1 leaves nothing
            // selected.
            list.SelectedIndex = listed.FindIndex(s => s.StartsWith(start));
            return true;
        }

        // Notes a message box's text (Mono's MessageBoxForm) and closes it with OK.
        private bool Answer(Form f)
        {
            FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
            // Without the field the form is not a message box, so the step waits for the next
            // tick.
            if (text == null)
            {
                return false;
            }
            messages.Add((string)text.GetValue(f));
            // Setting DialogResult on a modal form closes it.
            f.DialogResult = DialogResult.OK;
            return true;
        }

        [DllImport("libX11")] private static extern IntPtr XOpenDisplay(IntPtr name);
        [DllImport("libX11")] private static extern IntPtr XDefaultRootWindow(IntPtr display);
        [DllImport("libX11")] private static extern int XQueryTree(IntPtr display, IntPtr w, out IntPtr root, out IntPtr parent, out IntPtr children, out int count);
        [DllImport("libX11")] private static extern int XFetchName(IntPtr display, IntPtr w, out IntPtr name);
        [DllImport("libX11")] private static extern int XFree(IntPtr data);
        [DllImport("libX11")] private static extern int XCloseDisplay(IntPtr display);

        // The names of the X display's top-level windows (no window manager: the root's children).
        private static List<string> TopLevelWindowNames()
        {
            List<string> names = new List<string>();
            // A null name opens the display that the DISPLAY environment variable names.
            IntPtr display = XOpenDisplay(IntPtr.Zero);
            XQueryTree(display, XDefaultRootWindow(display), out IntPtr root, out IntPtr parent, out IntPtr children, out int count);
            for (int i = 0; i < count; i++)
            {
                // Windows without a name give 0 and are skipped. Each name that is found is freed
                // once it has been copied.
                if (XFetchName(display, Marshal.ReadIntPtr(children, i * IntPtr.Size), out IntPtr name) != 0)
                {
                    names.Add(Marshal.PtrToStringAnsi(name));
                    XFree(name);
                }
            }
            // XQueryTree allocates the child list, which is freed with XFree.
            XFree(children);
            XCloseDisplay(display);
            return names;
        }
    }
}
