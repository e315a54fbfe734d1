using System.IO;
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
            Assert.Equal(ok, tm.GetText("txt_button_ok"));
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
                Assert.Equal(english, tm.GetText("TXT_BUTTON_CANCEL"));
            }
            finally
            {
                tm.SetLanguage(Constants.TextLanguage.EN);
            }
        }
    }
}
