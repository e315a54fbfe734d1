using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Diagnostics;
using System.Reflection;

using EvteRo.GUI;
using EvteRo.Util;
using EvteRo.Dictionaries;

namespace EvteRo
{
    static class Program
    {
        private static Mutex mutex = null;
        private static MainForm mf;

        public static MainForm GetMainForm()
        {
            return mf;
        }


        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(true);

            Directory.CreateDirectory(UserData.GetDictionaryDataPath());

            String[] cmdLineArgs = System.Environment.GetCommandLineArgs();
            // Only "no arguments" or a single "/normalwindow" gets the single-instance check and
            // the main window. Any other first argument is treated as a command and runs without
            // the mutex, and extra arguments after it are ignored.
            if( (cmdLineArgs.Length == 1) || (cmdLineArgs.Length == 2 && cmdLineArgs[1] == "/normalwindow")) {

                bool bMutexCreated = false;
                // The Global\ prefix makes the mutex visible across all logon sessions, so a
                // second copy started by another user on the same machine is also refused. The
                // name comes from the assembly name, so renaming the assembly changes which copies
                // count as "the same".
                string mutexName = @"Global\" + Assembly.GetExecutingAssembly().GetName().Name;
                try
                {
                    // bMutexCreated is true only when this call created the mutex. The mutex is kept
                    // in a static field so it stays referenced and owned for the whole run.
                    mutex = new Mutex(true, mutexName, out bMutexCreated);
                }
                catch (Exception)
                {
                    // This is a workaround for the user hitting checkbox "Start automatically when the computer resturns".
                    // For some reason the application (unittest) is run twice. The first time the mutex is successfully declared,
                    // but at the second run the declaration of the mutex fails and an exception is thrown.
                    // This check is also done when only one mutex is declared in the unit test application.

                    String msg = TextManager.GetTextBeforeInit("TXT_ERR_MSG_ALREADY_IN_USE");
                    String caption = TextManager.GetTextBeforeInit("TXT_ERR_MSG_CAPTION");
                    MessageBox.Show(msg, caption); 
                    // Application.Exit here does not end Main, because no message loop is running
                    // yet. Startup is skipped only because bMutexCreated stays false and blocks the
                    // branch below.
                    Application.Exit();
                }

                bool bNoQuanoRex20Running = true;
                // The process name is given without ".exe". Any running process with this name
                // blocks startup, whatever session it belongs to.
                Process[] quanoRex20Processes = Process.GetProcessesByName("QuanoRex20");
                if (quanoRex20Processes != null && quanoRex20Processes.Length > 0)
                {
                    bNoQuanoRex20Running = false;
                    String msg = TextManager.GetTextBeforeInit("TXT_ERR_MSG_QUANOREX20_ALREADY_IN_USE");
                    String caption = TextManager.GetTextBeforeInit("TXT_ERR_MSG_CAPTION");
                    MessageBox.Show(msg, caption);
                    // As above, Main goes on past this call. The actual stop is bNoQuanoRex20Running
                    // being false.
                    Application.Exit();
                }


                if (bMutexCreated)
                {
                    if (bNoQuanoRex20Running)
                    {
                        ThreadExceptionHandler h = new ThreadExceptionHandler();
                        Application.ThreadException += new System.Threading.ThreadExceptionEventHandler(h.ApplicationThreadException);
                        // Migration has to run before LoadSettings, so that the copied ini and
                        // licence files are the ones that get loaded.
                        bool bJustUpdatedFromV1ToV2 = CheckUpdateFromV1ToV2();

                        LoadSettings();

                        // The add-on pack is offered only right after a migration, when no dynamic
                        // dictionary libraries are installed yet and at least one licence was
                        // loaded.
                        if (bJustUpdatedFromV1ToV2 && DynDictionaryManager.GetInstance().GetNoOfDictionaryLibs() == 0 && EvteRoLicenseManager2.GetInstance().GetNumberOfLicenses() > 0)
                        {
                            TextManager tm = TextManager.GetInstance();
                            String txt = tm.GetText("TXT_Q_INSTALL_PROX");
                            String caption = tm.GetText("TXT_Q_INSTALL_PROX_CAPTION");
                            DialogResult res = MessageBox.Show(txt, caption, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                            if (res == DialogResult.Yes)
                            {
                                InstallProximityDictionaries();
                                // The libraries are reloaded after installing, so the new pack
                                // shows up without a restart.
                                MainForm.ReloadDynDictionaryLibs(null);
                            }
                        }

                        try
                        {
                            mf = new MainForm();
                            if (cmdLineArgs.Length == 2 && cmdLineArgs[1] == "/normalwindow")
                            {
                                mf.StartNormalWindow = true;
                            }

                            Application.Run(mf);
                            mf.Dispose();
                        }
                        finally
                        {
                            // This is in a finally block, so the managers are closed even when the
                            // main form throws.
                            Closedown();
                        }
                    }
                }
            }
            else
            {
                if (cmdLineArgs[1] == "/installprox")
                {
                    InstallProximityDictionaries();
                }
                else
                {
                    MessageBox.Show("Unknown parameter: " + cmdLineArgs[1], "C Dictionary Plugin");
                }
            }
        }

        private static void InstallProximityDictionaries()
        {
            Process p = null;
            try
            {
                string thisDir = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
               
                p = new Process();
                p.StartInfo.CreateNoWindow = true;
                p.StartInfo.FileName = thisDir + Path.DirectorySeparatorChar + "WelvaFenProximity9LangDictionarySetup.exe";
                p.StartInfo.Arguments = "/quiet";
                p.Start();

                // wait for exit with timeout (10 minutes)
                int c = 0;
                // The loop polls once per second for at most 600 rounds, which is about 10 minutes
                // before the installer is treated as hung.
                while (!p.HasExited && c < 600)
                {
                    Thread.Sleep(1000);
                    c++;
                }

                if (!p.HasExited)
                {
                    MessageBox.Show("Timeout while installing Proximity dictionary, please try manual installation later.",
                                    "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    p.Kill();
                }

            }
            catch (Exception setupException)
            {
                MessageBox.Show("Error during installing Proximity dictionary, please " +
                                "try manual installation later. \n " + setupException.Message + "\n" +
                                setupException.StackTrace,
                                "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);

                // doulbe check if the process is still running
                try
                {
                    // p stays null if the failure came before the Process was created. HasExited
                    // can also throw if the process never started, which the empty catch absorbs.
                    if (p != null && !p.HasExited)
                    {
                        p.Kill();
                    }
                }
                catch
                {
                    // pick up after me...
                }
            }
            p?.Dispose();
        }

        /// <summary>
        /// EvteRo v2.0.0 introduced some changes to the storage of licenses. Between v1.0.1.1 and v2.0.0.0 the loction of licences.dat 
        /// was changed and the license structure was changed. These changes were not forward compatible crating a problem when the user updated 
        /// from v1.0.1.1 to v2.0.0.0. This method makes some effords to migrate licenses automaically from v1.0.1.1 to v2.0.0.0. 
        /// </summary>
        private static bool CheckUpdateFromV1ToV2()
        {
            bool retVal = false;

            try
            { 
                string oldVersion = "1.0.1.1";

                // migrate data from version 1 to v2.0.0
                string iniFile = UserData.GetUserIniFilePath();
                bool newIniFileExists = File.Exists(iniFile);
                bool oldIniFileCopied = false;
                // The old file is copied only when no new file exists, so existing current data is
                // never overwritten. The old file is deleted after the copy, so this step runs at
                // most once.
                if (!newIniFileExists)
                {
                    string oldIniFile = UserData.GetUserDataPath(null) + oldVersion + Path.DirectorySeparatorChar + "welvafen.ini";
                    oldIniFile = oldIniFile.Replace("Example Scanning Co", "Evmetix AB");
                    oldIniFileCopied = File.Exists(oldIniFile);
                    if (oldIniFileCopied)
                    {
                        File.Copy(oldIniFile, iniFile);
                        File.Delete(oldIniFile);
                    }
                }

                // migrate licenses from version 1 to v2.0.0
                string licenseFile = UserData.GetLicenseFilePath2();
                bool newLicenseFileExists = File.Exists(licenseFile);
                bool oldLicenseFileCopied = false;
                if (!newLicenseFileExists)
                {
                    string oldLicenseFile = UserData.GetUserDataPath(null) + oldVersion + Path.DirectorySeparatorChar + "licenses.dat";
                    oldLicenseFile = oldLicenseFile.Replace("Example Scanning Co", "Evmetix AB");
                    oldLicenseFileCopied = File.Exists(oldLicenseFile);
                    if (oldLicenseFileCopied)
                    {
                        File.Copy(oldLicenseFile, licenseFile);
                        File.Delete(oldLicenseFile);
                    }
                }

                // migrate flash cards for dictionaries from version 1 to v2.0.0
                if (oldLicenseFileCopied && !newLicenseFileExists)
                {
                    // Some 1.0.1.1 users have .ini file with localized users data and some have .ini in en-US directory
                    if (oldIniFileCopied && !newIniFileExists)
                    {
                        retVal = true;

                        string newFlashFolder = UserData.GetFlashCardStackDir();
                        // Flash cards are copied only into a folder that does not exist yet. The
                        // old folder is left in place.
                        if (!Directory.Exists(newFlashFolder))
                        {
                            string oldFlashFolder = UserData.GetUserDataPath(null) + oldVersion + Path.DirectorySeparatorChar + "FlashCardStacks" + Path.DirectorySeparatorChar;
                            oldFlashFolder = oldFlashFolder.Replace("Example Scanning Co", "Evmetix AB");
                            if (Directory.Exists(oldFlashFolder))
                            {
                                FileSystem.copyDirectory(oldFlashFolder, newFlashFolder);
                            }
                        }
                    }
                }
            }
            catch
            {
                // fail silently...
            }

            // Any exception during migration is swallowed. Files already moved stay moved, and
            // retVal keeps whatever value it had reached.
            return retVal;
        }

        private static void LoadSettings() 
        {
            // Important to initialize this before the dictionaries are loaded ( since it enable/disable access to dictionaries that are commercial and have not been purchased and have not been tried yet)      
            WelvaFenLicenseUtilDllWrapper.Initialize();   

            // The order matters here: the licence wrapper comes first, then the dictionary
            // managers. The licence manager comes after them.
            DynDictionaryManager.Initialize();            
            EvteRoManager.Initialize();

            #region LICENSES

            string licfile2 = UserData.GetLicenseFilePath2();
            // Without a licence file, the licence manager is never initialised. A load failure is
            // reported to the user, but startup continues.
            if (File.Exists(licfile2))
            {
                try
                {
                    EvteRoLicenseManager2.Initalize();
                }
                catch (Exception )
                {
                    string msg      = TextManager.GetTextBeforeInit("TXT_ERR_MSG_CANNOT_LOAD_LICENSES");
                    string caption  = TextManager.GetTextBeforeInit("TXT_ERR_MSG_CAPTION");
                    MessageBox.Show(msg, caption, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                }
            }

            #endregion

            // Settings must be loaded before the debug switch, the menu language and the
            // per-dictionary limits below, because all three read from them.
            AppSettings.GetAppSettings().Initialize();

            if (AppSettings.GetAppSettings().EnableDebugOutput)
            {  
                string debugPath = UserData.GetDebugFilePath();
                // File.CreateText truncates the debug file, so each start replaces the previous
                // log.
                TextWriterTraceListener traceListener = new TextWriterTraceListener(File.CreateText(debugPath));
                Trace.Listeners.Add(traceListener);
                Trace.WriteLine("Start date/time: " + DateTime.Now.ToString("yyyy-MM-dd, HH:mm:ss"));
                Trace.WriteLine("C Dictionary version: " + Application.ProductVersion);
            } 

            TextManager.GetInstance().SetLanguage(AppSettings.GetAppSettings().MenuLangId);

            // after Applicatin settings have been set/updated, also update settings data on dictionaries
            foreach (EvteRoObj dict in EvteRoManager.GetInstance().GetAllDictionaries())
            {
                // The dictionaries were created before the settings were loaded, so the limit has
                // to be pushed to each one afterwards.
                dict.SetPreferredMaxNoOfTranslations(AppSettings.GetAppSettings().PreferredMaxNoOfTranslationsToDisplay);
            }                      
        }

        private static void Closedown() 
        {
            // The managers are closed in the reverse order of their initialisation.
            EvteRoLicenseManager2.Close();
            EvteRoManager.Close();
            DynDictionaryManager.Close();
        }
    }
}
