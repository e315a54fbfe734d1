using System.IO.Ports;
using System.Windows.Forms;
using EvteRo.Dictionaries;
using EvteRo.Util;
using System.Runtime;
using Microsoft.Win32;
using QuanoRex.PluginService;


namespace EvteRo.GUI
{
    /// <summary>
    /// Pen connection states shown by the dictionary form; the last one is separate from a
    /// disconnected pen.
    /// </summary>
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

        public MainForm()
        {
        }

        /// <summary>
        /// Reloads the dictionary plug-ins, their licences and texts, and puts the settings' order,
        /// active dictionaries and number of translations back on them, so a newly installed
        /// dictionary appears without a restart. Works before the window exists.
        /// </summary>
        public static void ReloadDynDictionaryLibs(Form owner)
        {
            Cursor previous = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                AppSettings settings = AppSettings.GetAppSettings();
                string order = settings.GetDictionariesOrderStr();
                string active = settings.GetActiveDictionariesStr();

                EvteRoLicenseManager2.Close();
                EvteRoManager.Close();
                DynDictionaryManager.Close();
                DynDictionaryManager.Initialize();
                EvteRoManager.Initialize();
                EvteRoLicenseManager2.Initalize();
                TextManager.GetInstance().ReloadLangCache();

                settings.SetDirectoriesOrder(order);
                settings.SetActiveDictionariesStr(active);
                foreach (EvteRoObj dict in EvteRoManager.GetInstance().GetAllDictionaries())
                {
                    dict.SetPreferredMaxNoOfTranslations(settings.PreferredMaxNoOfTranslationsToDisplay);
                }
            }
            finally
            {
                Cursor.Current = previous;
            }
        }
    }
}
