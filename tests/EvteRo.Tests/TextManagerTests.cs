using System.IO;
using System.Reflection;
using EvteRo.Common.Util;
using EvteRo.Util;
using Xunit;

namespace EvteRo.Tests
{
    public class TextManagerTests
    {
        public TextManagerTests()
        {
            Directory.CreateDirectory(UserData.GetDictionaryDataPath());
        }

        [Fact]
        public void KnownIdGivesEnglishTextAndUnknownIdGivesTheId()
        {
            TextManager tm = TextManager.GetInstance();
            tm.SetLanguage(Constants.TextLanguage.EN);
            string ok = tm.GetText("TXT_BUTTON_OK");
            Assert.False(string.IsNullOrEmpty(ok));
            Assert.DoesNotContain("TXT_", ok);
            // IDs are matched regardless of case.
            Assert.Equal(ok, tm.GetText("txt_button_ok"));
            // An unknown ID comes back unchanged rather than as null or empty.
            Assert.Equal("TXT_NO_SUCH_ID", tm.GetText("TXT_NO_SUCH_ID"));
        }

        [Fact]
        public void LanguageWithoutTheTextFallsBackToEnglish()
        {
            TextManager tm = TextManager.GetInstance();
            tm.SetLanguage(Constants.TextLanguage.EN);
            string english = tm.GetText("TXT_BUTTON_CANCEL");
            tm.SetLanguage(Constants.TextLanguage.SV);
            try
            {
                // The SV texts lack this ID, so the English text is expected.
                Assert.Equal(english, tm.GetText("TXT_BUTTON_CANCEL"));
            }
            finally
            {
                // TextManager is shared, so the language goes back to EN even if the assertion
                // fails.
                tm.SetLanguage(Constants.TextLanguage.EN);
            }
        }

        [Fact]
        public void MixedCaseIdMissingInTheLanguageFallsBackToEnglishBeforeInit()
        {
            // Clearing this private flag forces GetTextBeforeInit to read the language from the
            // user ini file.
            FieldInfo initialized = typeof(AppSettings).GetField("p_initialized", BindingFlags.NonPublic | BindingFlags.Static);
            object wasInitialized = initialized.GetValue(null);
            string ini = UserData.GetUserIniFilePath();
            string saved = File.Exists(ini) ? File.ReadAllText(ini) : null;
            Directory.CreateDirectory(Path.GetDirectoryName(ini));
            File.WriteAllText(ini, "MenuLangId=sv");
            initialized.SetValue(null, false);
            try
            {
                Assert.Equal(TextManager.GetTextBeforeInit("TXT_BUTTON_CANCEL"), TextManager.GetTextBeforeInit("Txt_Button_Cancel"));
            }
            finally
            {
                initialized.SetValue(null, wasInitialized);
                // A null saved text means no ini file existed before, so the test's own file is
                // deleted.
                if (saved != null) File.WriteAllText(ini, saved); else File.Delete(ini);
            }
        }
    }
}
