using System.IO;
using System.Linq;
using System.Reflection;
using EvteRo.Dictionaries;
using EvteRo.Util;

namespace EvteRo.Tests
{
    // Shared fixture: the stand-in dictionary plug-in (stubs/DictionaryPlugin) installed and loaded.
    internal static class StubDictionaries
    {
        public static readonly EvteRoKey EnglishSwedish = new EvteRoKey("stub_en_sv");
        public static readonly EvteRoKey SwedishEnglish = new EvteRoKey("stub_sv_en");
        public static readonly EvteRoKey EnglishGerman = new EvteRoKey("stub_en_de");

        // Copies the built plug-in and its word lists flat into UserData.GetDictionaryDataPath()
        // and reloads DynDictionaryManager, EvteRoManager, the licences and the texts.
        public static void Install()
        {
            string from = typeof(StubDictionaries).Assembly.GetCustomAttributes<AssemblyMetadataAttribute>()
                .First(a => a.Key == "StubDictionaryPlugin").Value;
            string to = UserData.GetDictionaryDataPath();
            Directory.CreateDirectory(to);
            foreach (string file in Directory.GetFiles(from).Where(f => f.EndsWith(".dll") || f.EndsWith(".wordlist") || f.EndsWith(".png")))
            {
                string target = Path.Combine(to, Path.GetFileName(file));
                // A loaded plug-in must not be overwritten in place: replace the file instead.
                if (!File.Exists(target) || !File.ReadAllBytes(target).SequenceEqual(File.ReadAllBytes(file)))
                {
                    File.Delete(target);
                    File.Copy(file, target);
                }
            }
            EvteRoLicenseManager2.Close();
            EvteRoManager.Close();
            DynDictionaryManager.Close();
            DynDictionaryManager.Initialize();
            EvteRoManager.Initialize();
            EvteRoLicenseManager2.Initalize();
            TextManager.GetInstance().ReloadLangCache();
        }
    }
}
