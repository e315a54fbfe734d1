// Stand-in for WelvaFenProximity9LangDictionarySetup.exe, the maker's installer of the Proximity
// dictionaries, which can't be had here. Program runs it with /quiet ("EvteRo.exe /installprox" and
// the offer after a v1-to-v2 migration). It installs what it carries, the stand-in dictionary
// plug-in and its word lists, flat into the program's Dictionaries folder and exits.
using System;
using System.IO;
using System.Reflection;

namespace ProximitySetup
{
    static class Program
    {
        static int Main(string[] args)
        {
            bool quiet = Array.IndexOf(args, "/quiet") >= 0;
            // The program's Dictionaries folder: its common application data folder without the
            // version (UserData.GetDictionaryDataPath).
            string target = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
                                         Path.Combine("Example Scanning Co", Path.Combine("EvteRo", "Dictionaries")));
            Directory.CreateDirectory(target);
            Assembly setup = Assembly.GetExecutingAssembly();
            foreach (string name in setup.GetManifestResourceNames())
            {
                string file = Path.Combine(target, name);
                using (Stream from = setup.GetManifestResourceStream(name))
                {
                    // A new file, not one overwritten in place, so a running program keeps the
                    // plug-in it has loaded.
                    File.Delete(file);
                    using (Stream to = File.Create(file))
                    {
                        from.CopyTo(to);
                    }
                }
                if (!quiet)
                {
                    Console.WriteLine("Installed " + file);
                }
            }
            return 0;
        }
    }
}
