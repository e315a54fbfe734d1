/*
 * Keeps a single shared table of localized UI texts and answers text-id lookups, falling back to
 * English and then to the id itself. ReloadLangCache fills the table from the current language's
 * resource file of key=value lines, and then from the dictionary texts for that language. GetText
 * reads that table and, on a miss, scans the English resource on each call. The static pre-init
 * methods skip the table entirely: they scan a resource and the dictionary per call, and they
 * signal a miss by returning the upper-cased id.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Collections;

using EvteRo.Dictionaries;
using static EvteRo.Common.Util.Constants;

namespace EvteRo.Util
{
    public class TextManager
    {
        /// <summary>
        /// Created once by the static constructor, so every caller of GetInstance shares this
        /// object and its cache.
        /// </summary>
        private static TextManager instance;
        /// <summary>
        /// Maps upper-cased text ids to localized strings; only ReloadLangCache fills it.
        /// </summary>
        private Hashtable textCache;

        /// <summary>
        /// Starts as DEFAULT, and under DEFAULT the cache stays empty, so every GetText goes to the
        /// English resource.
        /// </summary>
        private TextLanguage currentLang;
        static TextManager()
        {
            instance = new TextManager();
        }
        private TextManager()
        {
            currentLang = TextLanguage.DEFAULT;
            textCache = new Hashtable();
        }
        internal static TextManager GetInstance()
        {
            return instance;
        }
        public void SetLanguage(TextLanguage inLang)
        {
            // The cache is rebuilt only on a real change, so repeated calls with the same language
            // keep it; switching back to DEFAULT clears it and leaves it empty.
            if (inLang != currentLang)
            {
                currentLang = inLang;
                this.ReloadLangCache();
            }
        }
        internal string GetText(string id)
        {

            string ret;

            try
            {

                // Keys are stored upper-cased, so lookup ignores case: "Ok" and "OK" reach the
                // same entry.
                ret = (String)textCache[id.ToUpper()];

                if (ret == null)
                {
                    // A miss re-reads the whole English resource on every call; nothing from
                    // English is cached. English gives the upper-cased id back when it lacks the
                    // key, and the original id is returned then.
                    ret = GetEnglishText(id.ToUpper());
                    if (ret == id.ToUpper())
                        ret = id;
                }
            }
            catch (Exception)
            {
                // For example, a null id makes ToUpper throw here, and null is returned.
                ret = id;
            }

            return ret;

        }
        /// <summary>
        /// Clears the cache and, for any language but DEFAULT, refills it from the language
        /// resource first and the dictionary texts second.
        /// </summary>
        public void ReloadLangCache()
        {
            StringReader stream = null;
            textCache.Clear();


            if (currentLang != TextLanguage.DEFAULT)
            {

                switch (currentLang)
                {
                    case TextLanguage.SV:

                        stream = new StringReader(EvteRo.Properties.Resources.lang_sv);
                        break;


                    case TextLanguage.FR:
                        stream = new StringReader(EvteRo.Properties.Resources.lang_fr);
                        break;

                    case TextLanguage.DE:
                        stream = new StringReader(EvteRo.Properties.Resources.lang_de);
                        break;
                    case TextLanguage.ES:
                        stream = new StringReader(EvteRo.Properties.Resources.lang_es);
                        break;
                    case TextLanguage.IT:
                        stream = new StringReader(EvteRo.Properties.Resources.lang_it);
                        break;

                    // EN and any other enum value not listed above read the English resource.
                    default:
                        stream = new StringReader(EvteRo.Properties.Resources.lang_en);
                        break;
                }


                try
                {

                    string [] both;
                    string line;
                    char[] sep = { '=' };
                    string key;
                    string value;

                    line = stream.ReadLine();
                    while (line != null)
                    {

                        // Lines starting with "#", "rem" in any case, ";" or "//" are skipped as
                        // comments.
                        if (!line.StartsWith("#") &&
                            !line.ToLower().StartsWith("rem") && !line.StartsWith(";")
                            && !line.StartsWith("//"))
                        {

                            // The limit of 2 splits at the first '=' only: "A=b=c" gives key "A"
                            // and value "b=c". A line with no '=' is ignored, and the key is not
                            // trimmed, so "A = b" stores key "A ".
                            both = line.Split(sep, 2);
                            if (both.Length == 2)
                            {
                                key = both[0];
                                value = both[1];
                                // The first occurrence of a key in the resource wins; later
                                // duplicates are dropped.
                                if (!textCache.ContainsKey(key.ToUpper()))
                                    textCache.Add(key.ToUpper(), value);

                            }
                        }

                        line = stream.ReadLine();
                    }

                }
                catch (Exception)
                { }



                // If reading the resource throws, the entries read so far are kept, and the
                // dictionary texts are still merged in.
                IList<UIText> list = DynDictionaryManager.GetInstance().GetAllTexts(currentLang);

                foreach (UIText uiText in list)
                {
                    try
                    {
                        // Hashtable.Add throws on an existing key, so a resource text beats a
                        // dictionary text with the same id, and an earlier dictionary entry beats
                        // a later one.
                        textCache.Add(uiText.TextId.ToUpper(), uiText.Text);
                    }
                    catch
                    {
                        if (AppSettings.GetAppSettings().EnableDebugOutput)
                            System.Diagnostics.Trace.WriteLine("Duplicate textid found, ignoring (textid=" + uiText.TextId + ")", "TextManager");
                    }
                }

            }

            // The stream is null when the language is DEFAULT, since no resource was opened.
            if (stream != null)
            {
                stream.Close();
                stream.Dispose();
            }

        }
        /// <summary>
        /// Nothing is cached; each call scans the English resource and the English dictionary texts
        /// again.
        /// </summary>
        private String GetEnglishText(string inTextId)
        {
            return PrivateGetTextBeforeInit(inTextId, TextLanguage.EN);
        }
        /// <summary>
        /// Before the app is initialized, we cannot rely on any objects within the EvteRo application.
        /// This method uses a minimum set of resources in order to localize texts before the application in in run-state.
        /// </summary>
        public static string GetTextBeforeInit(string inTextId)
        {
            // Looks up the text in the language that AppSettings reports before init, without
            // using the instance cache.
            string str = PrivateGetTextBeforeInit(inTextId, AppSettings.GetLangIdBeforeInit());

            // The private lookup returns the upper-cased id on a miss.
            if (str == inTextId.ToUpper())
            {
                //Hmm? didn't find the textid, perhaps the language isn't fully supported yet..
                //fall back on English

                str = PrivateGetTextBeforeInit(inTextId, TextLanguage.EN);
            }


            // The English retry also returns the upper-cased id when it misses, so an unknown
            // "abc" comes back as "ABC".
            return str;
        }
        /// <summary>
        /// Searches one language's resource, then its dictionary texts. The value starts as the
        /// upper-cased id and stays that way on a miss or on any exception, which is how callers
        /// detect a miss.
        /// </summary>
        private static string PrivateGetTextBeforeInit(string inTextId, TextLanguage inLang)
        {
            Boolean foundInStaticResource = false;

            inTextId = inTextId.ToUpper();
            String value = inTextId;


            try
            {


                StringReader stream;

                switch (inLang)
                {
                    case TextLanguage.SV:
                        stream = new StringReader(Properties.Resources.lang_sv);
                        break;

                    case TextLanguage.FR:
                        stream = new StringReader(Properties.Resources.lang_fr);
                        break;

                    case TextLanguage.DE:
                        stream = new StringReader(Properties.Resources.lang_de);
                        break;

                    case TextLanguage.ES:
                        stream = new StringReader(Properties.Resources.lang_es);
                        break;
                    case TextLanguage.IT:
                        stream = new StringReader(Properties.Resources.lang_it);
                        break;

                    default:
                        stream = new StringReader(Properties.Resources.lang_en);
                        break;
                }


                string line = stream.ReadLine();
                char[] sep = { '=' };
                string [] both;



                while(line != null)
                {

                    if (!line.StartsWith("#") &&
                        !line.ToLower().StartsWith("rem") && !line.StartsWith(";")
                        && !line.StartsWith("//"))
                    {

                        both = line.Split(sep, 2);
                        if (both.Length == 2)
                        {
                            string key = both[0];
                            // The raw resource key is compared with the upper-cased id, so here
                            // only keys written in upper case in the resource can match, unlike
                            // ReloadLangCache, which upper-cases keys.
                            if (key != null && key.Equals(inTextId))
                            {
                                value = both[1];
                                foundInStaticResource = true;
                                // Stops at the first matching resource line.
                                break;
                            }
                        }
                    }

                    line = stream.ReadLine();
                }

                // The dictionary is searched only when the resource had no match.
                if (!foundInStaticResource)
                {
                    //Try to get it from the dictionary instead...

                    IList<UIText> list = DynDictionaryManager.GetInstance().GetAllTexts(inLang);

                    // The loop does not break, so the last matching dictionary entry wins.
                    foreach (UIText uiText in list)
                    {
                        try
                        {
                            if (uiText.TextId.ToUpper() == inTextId)
                            {
                                value = uiText.Text;
                                foundInStaticResource = true;
                            }
                        }
                        catch
                        {
                            if (AppSettings.GetAppSettings().EnableDebugOutput)
                                System.Diagnostics.Trace.WriteLine("Duplicate textid found, ignoring (textid=" + uiText.TextId + ")", "TextManager");
                        }
                    }
                }

                    stream.Close();
                    stream.Dispose();
                
            }
            catch (Exception)
            {
                // A failure looks the same to callers as a miss: the upper-cased id.
                value = inTextId;
            }



            return value;
        }
    }
}
