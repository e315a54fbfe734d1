using System.Collections.Generic;
using System.IO;
using System.Linq;
using EvteRo.Common.Util;
using EvteRo.Dictionaries;
using EvteRo.Util;
using Xunit;

namespace EvteRo.Tests
{
    public class DictionaryLayerTests
    {
        /// <summary>
        /// These are the keys set up by StubDictionaries.Install, in the order the tests expect
        /// them to load.
        /// </summary>
        private static readonly EvteRoKey[] Stubs = { StubDictionaries.EnglishSwedish, StubDictionaries.SwedishEnglish, StubDictionaries.EnglishGerman };

        public DictionaryLayerTests()
        {
            // Install first: it creates the Dictionaries folder that SetLanguage's loading reads.
            StubDictionaries.Install();
            // The names asserted below are the English texts.
            TextManager.GetInstance().SetLanguage(Constants.TextLanguage.EN);
        }

        // The stand-in dictionaries among a list, in its order (other plug-ins may lie in the folder).
        private static List<EvteRoKey> StubKeys(IEnumerable<EvteRoObj> inList)
        {
            return inList.Select(d => d.GetKey()).Where(k => Stubs.Contains(k)).ToList();
        }

        [Fact]
        public void BothLibraryKindsLoadTheirDictionaries()
        {
            EvteRoManager mgr = EvteRoManager.GetInstance();
            EvteRoObj rtf = mgr.GetDictionary(StubDictionaries.EnglishSwedish);
            Translation2 cat = Assert.IsType<Translation2>(Assert.Single(rtf.TranslateWord("cat", Constants.TextLanguage.EN)));
            Assert.Equal(2, cat.RtfTranslations.Count);
            Assert.True(File.Exists(cat.RtfTranslations[0].ImgInfoList[0].File));
            Assert.Equal("English - Swedish (stand-in)", rtf.GetName());
            Assert.Equal("1033", rtf.GetInputLanguage());

            Translation hus = Assert.IsType<Translation>(Assert.Single(mgr.GetDictionary(StubDictionaries.SwedishEnglish).TranslateWord("hus", Constants.TextLanguage.EN)));
            Assert.Equal(new[] { "house", "building" }, hus.Translations);
        }

        [Fact]
        public void ClassWithBothLibraryInterfacesIsLoadedOnce()
        {
            // This test assembly, which holds DualLibrary, as a version-2 plug-in file.
            string file = Path.Combine(UserData.GetDictionaryDataPath(), "TestsDualDictionaryLib2.dll");
            // Overwriting lets a leftover file from a failed run be replaced instead of failing
            // the copy.
            File.Copy(typeof(DualLibrary).Assembly.Location, file, true);
            try
            {
                // The count is reset before Install. The class implements both library interfaces,
                // yet exactly one instance must be created.
                DualLibrary.Created = 0;
                StubDictionaries.Install();
                Assert.Equal(1, DualLibrary.Created);
                Assert.Single(DynDictionaryManager.GetInstance().GetAllTexts(Constants.TextLanguage.EN), t => t.TextId == "TXT_DUAL");
            }
            finally
            {
                // The file is removed and dictionaries are loaded again, so later tests do not see
                // DualLibrary.
                File.Delete(file);
                StubDictionaries.Install();
            }
        }

        public class DualLibrary : IDictionaryLibrary, IDictionaryLibrary2
        {
            public static int Created;
            public DualLibrary() { Created++; }
            public bool Initialize() { return true; }
            public bool Release() { return true; }
            public string GetNameTextId() { return "TXT_DUAL"; }
            public string GetVersion() { return "1"; }
            public IList<IEvteRoInputLicense> GetInputLicenses() { return new List<IEvteRoInputLicense>(); }
            public IList<UIText> GetTexts(Constants.TextLanguage inLanguage) { return new List<UIText> { new UIText(inLanguage, "TXT_DUAL", "dual") }; }
            IList<IEvteRo> IDictionaryLibrary.GetDictionaries() { return new List<IEvteRo>(); }
            IList<IEvteRo2> IDictionaryLibrary2.GetDictionaries() { return new List<IEvteRo2>(); }
        }

        [Fact]
        public void WordIsFoundInOrderInTheOpenDictionaries()
        {
            EvteRoManager mgr = EvteRoManager.GetInstance();
            foreach (EvteRoKey first in new[] { StubDictionaries.SwedishEnglish, StubDictionaries.EnglishSwedish })
            {
                mgr.SetDictionariesOrder(new List<EvteRoKey> { first });
                List<ITranslationBase> found = mgr.GetAllDictionariesWithValidLicenseInOrder()
                    .SelectMany(d => d.TranslateWord("film", Constants.TextLanguage.EN)).ToList();
                Assert.Equal(2, found.Count);
                // Each dictionary gives one result. The first result comes from the dictionary put
                // first: Translation from SwedishEnglish, Translation2 from EnglishSwedish.
                Assert.Equal(first.Equals(StubDictionaries.SwedishEnglish), found[0] is Translation);
            }
        }

        [Fact]
        public void CommercialDictionaryStaysOutOfBothLicensedLists()
        {
            EvteRoManager mgr = EvteRoManager.GetInstance();
            Assert.NotNull(mgr.GetDictionary(StubDictionaries.EnglishGerman));
            Assert.Equal(EvteRoInputLicense.LicenseTypeEnum.None, EvteRoLicenseManager2.GetInstance().GetLicenseType(StubDictionaries.EnglishGerman));
            List<EvteRoKey> open = new List<EvteRoKey> { StubDictionaries.EnglishSwedish, StubDictionaries.SwedishEnglish };
            // Both sides are sorted by Key, so this checks only which dictionaries are licensed,
            // not their order.
            Assert.Equal(open.OrderBy(k => k.Key), StubKeys(mgr.GetAllDictionariesWithValidLicenseInOrder()).OrderBy(k => k.Key));
            Assert.Equal(open.OrderBy(k => k.Key), StubKeys(mgr.GetAllFullLicenseDictionariesInOrder()).OrderBy(k => k.Key));
        }

        [Fact]
        public void LicenceTextIdsReachTextManager()
        {
            EvteRoInputLicense license = EvteRoLicenseManager2.GetInstance().GetLicense("STUB_LIC_EN_DE");
            Assert.Equal(new[] { "stub_en_de" }, license.GetDictionaryKeyList());
            Assert.Equal("English - German word list licence (stand-in)", license.GetName());
            Assert.Equal("EvteRo stand-in word lists", license.GetProviderText());
            Assert.StartsWith("This stand-in licence is never granted", license.GetEulaText());
        }

        [Fact]
        public void OrderAndActiveDictionariesSurviveSaveAndLoad()
        {
            EvteRoManager mgr = EvteRoManager.GetInstance();
            mgr.SetDictionariesOrder(new List<EvteRoKey> { StubDictionaries.EnglishGerman, StubDictionaries.SwedishEnglish, StubDictionaries.EnglishSwedish });
            mgr.SetActive(mgr.GetDictionary(StubDictionaries.EnglishSwedish));
            mgr.SetActive(mgr.GetDictionary(StubDictionaries.EnglishGerman));
            AppSettings.GetAppSettings().SaveSettings();

            StubDictionaries.Install();
            // After Install nothing is active until the settings are loaded again. What follows
            // therefore comes from the saved settings.
            Assert.Empty(EvteRoManager.GetInstance().GetAllActiveDictionaries());
            AppSettings.GetAppSettings().Initialize();

            mgr = EvteRoManager.GetInstance();
            // Stubs reversed is the order that was set above.
            Assert.Equal(Stubs.Reverse(), mgr.GetDictionariesOrder().Take(3));
            // Active dictionaries are listed in dictionary order, not in the order SetActive was
            // called.
            Assert.Equal(new[] { StubDictionaries.EnglishGerman, StubDictionaries.EnglishSwedish }, StubKeys(mgr.GetAllActiveDictionaries()));
        }

        [Fact]
        public void OrderPutsListedKeysFirstThenTheRestInLoadOrder()
        {
            EvteRoManager mgr = EvteRoManager.GetInstance();
            List<EvteRoKey> loadOrder = mgr.GetDictionariesOrder().ToList();
            EvteRoKey last = loadOrder.Last();
            mgr.SetActive(mgr.GetDictionary(loadOrder[0]));
            mgr.SetActive(mgr.GetDictionary(last));

            mgr.SetDictionariesOrder(loadOrder.AsEnumerable().Reverse().ToList());
            // The unknown key is skipped, and the listed keys go first. The rest keep load order,
            // not the reversed order set just before: loads [k0, …, kn] give [kn, k0, …, kn-1].
            mgr.SetDictionariesOrder(new List<EvteRoKey> { new EvteRoKey("no_such_dictionary"), last });

            Assert.Equal(new[] { last }.Concat(loadOrder.Take(loadOrder.Count - 1)), mgr.GetDictionariesOrder());
            // The active list follows the dictionary order, so last comes before loadOrder[0].
            Assert.Equal(new[] { last, loadOrder[0] }, mgr.GetAllActiveDictionaries().Select(d => d.GetKey()));
            Assert.Null(mgr.GetDictionary(new EvteRoKey("no_such_dictionary")));
        }

        [Fact]
        public void PreferredMaxAndSuggestionsReachTheDictionaries()
        {
            EvteRoManager mgr = EvteRoManager.GetInstance();
            foreach (EvteRoObj dict in mgr.GetAllDictionaries())
            {
                dict.SetPreferredMaxNoOfTranslations(1);
            }
            EvteRoObj rtf = mgr.GetDictionary(StubDictionaries.EnglishSwedish);
            Translation2 house = (Translation2)rtf.TranslateWord("house", Constants.TextLanguage.EN).Single();
            Assert.Single(house.RtfTranslations);

            // The partial word gives no translation, yet it is offered as a suggestion.
            Assert.Empty(rtf.TranslateWord("hous", Constants.TextLanguage.EN));
            Assert.True(rtf.CanSuggestWords());
            Assert.Equal("house", rtf.SuggestWords("hous", Constants.TextLanguage.EN)[0]);
        }
    }
}
