using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using EvteRo.Common.Exceptions;
using EvteRo.Common.Util;
using EvteRo.Dictionaries;
using EvteRo.Util;
using Xunit;

namespace EvteRo.Tests
{
    public class LibraryFormatTests
    {
        [Fact]
        public void EvteRoKeyIsTrimmedLowerCaseAndNullNeverEquals()
        {
            // Keys are trimmed and lower-cased before comparing, and equal keys give equal hash
            // codes.
            Assert.Equal(new EvteRoKey("abc"), new EvteRoKey(" ABC "));
            Assert.Equal(new EvteRoKey("abc").GetHashCode(), new EvteRoKey(" ABC ").GetHashCode());
            Assert.NotEqual(new EvteRoKey("abc"), new EvteRoKey("abd"));
            EvteRoKey nullKey = new EvteRoKey(null);
            // A key made from null is not even equal to itself.
            Assert.False(nullKey.Equals(nullKey));
            // A plain string never equals a key.
            Assert.False(new EvteRoKey("abc").Equals("abc"));
        }

        [Fact]
        public void UITextEqualityIgnoresTheText()
        {
            UIText a = new UIText(Constants.TextLanguage.EN, "TXT_A", "one");
            // Only the language and the text id count towards equality and the hash.
            Assert.Equal(a, new UIText(Constants.TextLanguage.EN, "TXT_A", "two"));
            Assert.Equal(a.GetHashCode(), new UIText(Constants.TextLanguage.EN, "TXT_A", "two").GetHashCode());
            Assert.NotEqual(a, new UIText(Constants.TextLanguage.SV, "TXT_A", "one"));
            Assert.NotEqual(a, new UIText(Constants.TextLanguage.EN, "TXT_B", "one"));
        }

        [Fact]
        public void TranslationAndSuggestionFormatWordWithTheirList()
        {
            Translation t = new Translation { Word = "cat" };
            t.AddTranslation("katt");
            t.AddTranslation("kissa");
            Assert.Equal("cat={katt;kissa}", t.ToString());
            // An empty list gives the word alone, and no word at all gives null.
            Assert.Equal("cat", new Translation { Word = "cat", Translations = new List<string>() }.ToString());
            Assert.Null(new Translation().ToString());
            Assert.Equal("cat", new Translation { Word = "cat" }.ToString());

            Suggestion s = new Suggestion { Word = "teh" };
            s.AddSuggestion("the");
            s.AddSuggestion("ten");
            Assert.Equal("teh={the;ten}", s.ToString());
            Assert.Equal("teh", new Suggestion { Word = "teh" }.ToString());
        }

        [Fact]
        public void Translation2EndsEveryItemWithASeparator()
        {
            Translation2 t = new Translation2 { InternalID = "7", RtfWord = "cat" };
            t.AddTranslation("a", null);
            t.AddTranslation("b", null);
            // Every translation is followed by ';', including the last: "{a;b;}".
            Assert.Equal("7 cat={a;b;}", t.ToString());
            // With no id and no word the space between them is still there.
            Assert.Equal(" ", new Translation2 { RtfTranslations = new List<Translation2.RtfTranslationItem>() }.ToString());
            Assert.Equal("7 cat", new Translation2 { InternalID = "7", RtfWord = "cat" }.ToString());
        }

        [Fact]
        public void Translation2AndLibraryExceptionCrossTheDomainBoundary()
        {
            Translation2 t = new Translation2 { InternalID = "7", RtfWord = "cat" };
            t.AddTranslation("a", new List<Translation2.RtfTranslationImageInfo> {
                new Translation2.RtfTranslationImageInfo { File = "cat.png", RtfCaption = "c" } });
            // BinaryFormatter only handles serializable types, which these must be to pass between
            // application domains.
            Translation2 back = RoundTrip(t);
            Assert.Equal("7 cat={a;}", back.ToString());
            // The image info list comes back along with the translations.
            Assert.Equal("cat.png", back.RtfTranslations[0].ImgInfoList[0].File);
            Assert.Equal("locked", RoundTrip(new DictionaryLibraryException("locked")).Message);
        }

        private static T RoundTrip<T>(T value)
        {
            BinaryFormatter formatter = new BinaryFormatter();
            using (MemoryStream stream = new MemoryStream())
            {
                formatter.Serialize(stream, value);
                // Rewound, so the read starts where the write began.
                stream.Position = 0;
                return (T)formatter.Deserialize(stream);
            }
        }

        [Fact]
        public void RtfUtilsGivesPlainTextInOrder()
        {
            IList<string> text = new RtfUtils().ToStrFromRtf(new List<string> {
                @"{\rtf1\ansi {\b cat}}", @"{\rtf1\ansi dog}" });
            Assert.Equal(new[] { "cat", "dog" }, text);
            // A null list gives an empty result, not null.
            Assert.Empty(new RtfUtils().ToStrFromRtf(null));
        }
    }
}
