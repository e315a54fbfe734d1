/*
 * Stand-in for the dictionary plug-ins (*DictionaryLib.dll / *DictionaryLib2.dll) that can't be
 * had here. It serves real dictionaries read from word lists: every *.wordlist file in the
 * plug-in's own folder is one dictionary. StubDictionaryLibrary2 (IDictionaryLibrary2) serves the
 * lists marked "@library=2" with RTF Translation2 results, StubDictionaryLibrary
 * (IDictionaryLibrary) those marked "@library=1" with plain Translation results.
 *
 * Word list format (UTF-8 text, one item a line; blank lines and lines starting with # are skipped):
 *   @key=stub_en_sv          dictionary key (EvteRoKey)
 *   @library=2               1: plain Translation results, 2: RTF Translation2 results
 *   @version=1.0             dictionary version
 *   @lcid=1033               input language as an LCID number (1033 English, 1053 Swedish)
 *   @name=...                English text of the name, text id TXT_<KEY>_NAME
 *   @provider=...            English text of the provider, text id TXT_<KEY>_PROVIDER
 *   @license=STUB_LIC_EN_DE  optional: an input licence with this id covers the dictionary, which
 *                            makes it commercial; its texts (ids TXT_<LICENSE>_NAME, _PROVIDER,
 *                            _EULA) are given by @licensename=, @licenseprovider=, @licenseeula=
 *   word=translation;translation [picture.png];...
 *                            a word and its translations, separated by ';'; a translation ending
 *                            in [file] shows that image file (in the same folder) under it (@library=2)
 * Lookups and suggestions ignore case; suggestions are the listed words at most two edits away.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using EvteRo.Common.Util;
using EvteRo.Dictionaries;

namespace StubDictionaryLib2
{
    // One word list file.
    public class WordList
    {
        public string Folder;
        public Dictionary<string, string> Header = new Dictionary<string, string>();
        // Head words in file order, each with its translations.
        public List<KeyValuePair<string, string[]>> Words = new List<KeyValuePair<string, string[]>>();

        public static WordList Read(string inFile)
        {
            WordList list = new WordList();
            list.Folder = Path.GetDirectoryName(inFile);
            foreach (string raw in File.ReadAllLines(inFile, Encoding.UTF8))
            {
                string line = raw.Trim();
                int eq = line.IndexOf('=');
                if (line.Length == 0 || line.StartsWith("#") || eq < 1)
                {
                    continue;
                }
                string name = line.Substring(0, eq).Trim();
                string value = line.Substring(eq + 1).Trim();
                if (name.StartsWith("@"))
                {
                    list.Header[name.Substring(1).ToLower()] = value;
                }
                else
                {
                    list.Words.Add(new KeyValuePair<string, string[]>(name, value.Split(';')));
                }
            }
            return list;
        }

        public string Get(string inName)
        {
            string value;
            return Header.TryGetValue(inName, out value) ? value : "";
        }

        public string TextId(string inPart)
        {
            return "TXT_" + Get("key").ToUpper() + "_" + inPart;
        }

        public IList<KeyValuePair<string, string[]>> Find(string inWord)
        {
            List<KeyValuePair<string, string[]>> found = new List<KeyValuePair<string, string[]>>();
            string word = (inWord ?? "").Trim();
            foreach (KeyValuePair<string, string[]> entry in Words)
            {
                if (string.Equals(entry.Key, word, StringComparison.OrdinalIgnoreCase))
                {
                    found.Add(entry);
                }
            }
            return found;
        }

        public IList<string> Suggest(string inWord)
        {
            string word = (inWord ?? "").Trim().ToLower();
            List<KeyValuePair<int, string>> near = new List<KeyValuePair<int, string>>();
            foreach (KeyValuePair<string, string[]> entry in Words)
            {
                int distance = Distance(word, entry.Key.ToLower());
                if (distance > 0 && distance <= 2 && !near.Exists(n => n.Value == entry.Key))
                {
                    near.Add(new KeyValuePair<int, string>(distance, entry.Key));
                }
            }
            near.Sort((a, b) => a.Key != b.Key ? a.Key - b.Key : string.Compare(a.Value, b.Value, StringComparison.Ordinal));
            return near.ConvertAll(n => n.Value);
        }

        // Edit distance (insert, delete, replace one letter).
        private static int Distance(string a, string b)
        {
            int[] prev = new int[b.Length + 1];
            for (int j = 0; j <= b.Length; j++)
            {
                prev[j] = j;
            }
            for (int i = 1; i <= a.Length; i++)
            {
                int[] cur = new int[b.Length + 1];
                cur[0] = i;
                for (int j = 1; j <= b.Length; j++)
                {
                    int replace = prev[j - 1] + (a[i - 1] == b[j - 1] ? 0 : 1);
                    cur[j] = Math.Min(replace, Math.Min(prev[j], cur[j - 1]) + 1);
                }
                prev = cur;
            }
            return prev[b.Length];
        }

        // Splits "text [file]" into the text and the full path of the file (null without one).
        public string SplitImage(string inTranslation, out string outFile)
        {
            string text = inTranslation.Trim();
            outFile = null;
            int open = text.LastIndexOf('[');
            if (text.EndsWith("]") && open >= 0)
            {
                outFile = Path.Combine(Folder, text.Substring(open + 1, text.Length - open - 2).Trim());
                text = text.Substring(0, open).Trim();
            }
            return text;
        }
    }

    // A dictionary of plain Translation results.
    public class StubDictionary : IEvteRo
    {
        protected readonly WordList p_list;

        public StubDictionary(WordList inList)
        {
            p_list = inList;
        }

        public EvteRoKey GetDictionaryKey() { return new EvteRoKey(p_list.Get("key")); }
        public string GetTextId() { return p_list.TextId("NAME"); }
        public string GetProviderTextId() { return p_list.TextId("PROVIDER"); }
        public string GetVersion() { return p_list.Get("version"); }
        public string GetInputLanguage() { return p_list.Get("lcid"); }

        public IList<Translation> TranslateWord(string word, Constants.TextLanguage inTextLanguage)
        {
            IList<Translation> result = new List<Translation>();
            foreach (KeyValuePair<string, string[]> entry in p_list.Find(word))
            {
                Translation t = new Translation();
                t.Word = entry.Key;
                foreach (string item in entry.Value)
                {
                    string file;
                    t.AddTranslation(p_list.SplitImage(item, out file));
                }
                result.Add(t);
            }
            return result;
        }

        public bool CanTranslateText() { return false; }
        public IList<Translation> TranslateText(string inText, Constants.TextLanguage inTextLanguage) { return new List<Translation>(); }
        public bool CanSuggestWords() { return true; }
        public IList<string> SuggestWords(string inWord, Constants.TextLanguage inTextLanguage) { return p_list.Suggest(inWord); }
    }

    // A dictionary of RTF Translation2 results, at most the preferred number of translations a word.
    public class StubDictionary2 : IEvteRo2
    {
        private readonly WordList p_list;
        private int p_preferredMax = 50;

        public StubDictionary2(WordList inList)
        {
            p_list = inList;
        }

        public EvteRoKey GetDictionaryKey() { return new EvteRoKey(p_list.Get("key")); }
        public string GetTextId() { return p_list.TextId("NAME"); }
        public string GetProviderTextId() { return p_list.TextId("PROVIDER"); }
        public string GetVersion() { return p_list.Get("version"); }
        public string GetInputLanguage() { return p_list.Get("lcid"); }
        public void SetPreferredMaxNoOfTranslations(int perferredMax) { p_preferredMax = perferredMax; }
        public int GetPreferredMaxNoOfTranslations() { return p_preferredMax; }

        public IList<Translation2> TranslateWord(string word, Constants.TextLanguage inTextLanguage)
        {
            IList<Translation2> result = new List<Translation2>();
            foreach (KeyValuePair<string, string[]> entry in p_list.Find(word))
            {
                Translation2 t = new Translation2();
                t.InternalID = p_list.Get("key") + ":" + p_list.Words.IndexOf(entry);
                t.RtfWord = Rtf(entry.Key, true);
                for (int i = 0; i < entry.Value.Length && i < p_preferredMax; i++)
                {
                    string file;
                    string text = p_list.SplitImage(entry.Value[i], out file);
                    IList<Translation2.RtfTranslationImageInfo> images = null;
                    if (file != null)
                    {
                        Translation2.RtfTranslationImageInfo image = new Translation2.RtfTranslationImageInfo();
                        image.File = file;
                        image.RtfCaption = Rtf(text, false);
                        images = new List<Translation2.RtfTranslationImageInfo>();
                        images.Add(image);
                    }
                    t.AddTranslation(Rtf(text, false), images);
                }
                result.Add(t);
            }
            return result;
        }

        public bool CanTranslateText() { return false; }
        public IList<Translation2> TranslateText(string inText, Constants.TextLanguage inTextLanguage) { return new List<Translation2>(); }
        public bool CanSuggestWords() { return true; }
        public IList<string> SuggestWords(string inWord, Constants.TextLanguage inTextLanguage) { return p_list.Suggest(inWord); }

        private static string Rtf(string inText, bool inBold)
        {
            StringBuilder rtf = new StringBuilder(@"{\rtf1\ansi\deff0{\fonttbl{\f0 Arial;}}\f0\fs20 ");
            rtf.Append(inBold ? @"\b " : "");
            foreach (char c in inText)
            {
                if (c == '\\' || c == '{' || c == '}')
                {
                    rtf.Append('\\').Append(c);
                }
                else if (c > 127)
                {
                    rtf.Append(@"\u").Append((int)c).Append('?');
                }
                else
                {
                    rtf.Append(c);
                }
            }
            return rtf.Append(inBold ? @"\b0}" : "}").ToString();
        }
    }

    public class StubInputLicense : IEvteRoInputLicense
    {
        private readonly string p_id;
        private readonly IList<EvteRoKey> p_keys = new List<EvteRoKey>();

        public StubInputLicense(string inId)
        {
            p_id = inId;
        }

        public IList<EvteRoKey> GetDictionaryKeyList() { return p_keys; }
        public string GetNameTextId() { return "TXT_" + p_id.ToUpper() + "_NAME"; }
        public string GetProviderTextId() { return "TXT_" + p_id.ToUpper() + "_PROVIDER"; }
        public string GetEulaTextId() { return "TXT_" + p_id.ToUpper() + "_EULA"; }
        public string GetLicenseId() { return p_id; }
    }

    // The word lists of one library kind in the plug-in's folder, with their licences and texts.
    public class StubLibraryData
    {
        public List<WordList> Lists = new List<WordList>();
        public List<IEvteRoInputLicense> Licenses = new List<IEvteRoInputLicense>();
        public List<UIText> Texts = new List<UIText>();

        public StubLibraryData(string inLibrary, string inNameTextId, string inName)
        {
            string folder = Path.GetDirectoryName(typeof(StubLibraryData).Assembly.Location);
            Texts.Add(new UIText(Constants.TextLanguage.EN, inNameTextId, inName));
            string[] files = Directory.GetFiles(folder, "*.wordlist");
            Array.Sort(files, StringComparer.Ordinal);
            foreach (string file in files)
            {
                WordList list = WordList.Read(file);
                if (list.Get("library") != inLibrary || list.Get("key").Length == 0)
                {
                    continue;
                }
                Lists.Add(list);
                Texts.Add(new UIText(Constants.TextLanguage.EN, list.TextId("NAME"), list.Get("name")));
                Texts.Add(new UIText(Constants.TextLanguage.EN, list.TextId("PROVIDER"), list.Get("provider")));
                string licenseId = list.Get("license");
                if (licenseId.Length > 0)
                {
                    StubInputLicense license = (StubInputLicense)Licenses.Find(l => l.GetLicenseId() == licenseId);
                    if (license == null)
                    {
                        license = new StubInputLicense(licenseId);
                        Licenses.Add(license);
                        Texts.Add(new UIText(Constants.TextLanguage.EN, license.GetNameTextId(), list.Get("licensename")));
                        Texts.Add(new UIText(Constants.TextLanguage.EN, license.GetProviderTextId(), list.Get("licenseprovider")));
                        Texts.Add(new UIText(Constants.TextLanguage.EN, license.GetEulaTextId(), list.Get("licenseeula")));
                    }
                    license.GetDictionaryKeyList().Add(new EvteRoKey(list.Get("key")));
                }
            }
        }

        // English texts; other languages fall back to English in the program.
        public IList<UIText> GetTexts(Constants.TextLanguage inLanguage)
        {
            return inLanguage == Constants.TextLanguage.EN ? new List<UIText>(Texts) : new List<UIText>();
        }
    }

    // Serves the "@library=1" word lists.
    public class StubDictionaryLibrary : IDictionaryLibrary
    {
        private StubLibraryData p_data;
        private IList<IEvteRo> p_dictionaries;

        public bool Initialize()
        {
            p_data = new StubLibraryData("1", "TXT_STUBDICTIONARYLIB_NAME", "EvteRo stand-in word lists");
            p_dictionaries = p_data.Lists.ConvertAll(l => (IEvteRo)new StubDictionary(l));
            return true;
        }

        public bool Release()
        {
            p_data = null;
            return true;
        }

        public string GetNameTextId() { return "TXT_STUBDICTIONARYLIB_NAME"; }
        public string GetVersion() { return "1.0"; }
        public IList<IEvteRo> GetDictionaries() { return p_dictionaries; }
        public IList<IEvteRoInputLicense> GetInputLicenses() { return new List<IEvteRoInputLicense>(p_data.Licenses); }
        public IList<UIText> GetTexts(Constants.TextLanguage inLanguage) { return p_data.GetTexts(inLanguage); }
    }

    // Serves the "@library=2" word lists.
    public class StubDictionaryLibrary2 : IDictionaryLibrary2
    {
        private StubLibraryData p_data;
        private IList<IEvteRo2> p_dictionaries;

        public bool Initialize()
        {
            p_data = new StubLibraryData("2", "TXT_STUBDICTIONARYLIB2_NAME", "EvteRo stand-in word lists (RTF)");
            p_dictionaries = p_data.Lists.ConvertAll(l => (IEvteRo2)new StubDictionary2(l));
            return true;
        }

        public bool Release()
        {
            p_data = null;
            return true;
        }

        public string GetNameTextId() { return "TXT_STUBDICTIONARYLIB2_NAME"; }
        public string GetVersion() { return "1.0"; }
        public IList<IEvteRo2> GetDictionaries() { return p_dictionaries; }
        public IList<IEvteRoInputLicense> GetInputLicenses() { return new List<IEvteRoInputLicense>(p_data.Licenses); }
        public IList<UIText> GetTexts(Constants.TextLanguage inLanguage) { return p_data.GetTexts(inLanguage); }
    }
}
