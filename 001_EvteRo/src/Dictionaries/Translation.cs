/*
 * Holds one source word with its plain-text translations and renders them as one line, in the same
 * way as Suggestion.
 */
using System;
using System.Collections.Generic;

namespace EvteRo.Dictionaries
{
    [Serializable]
    public class Translation : ITranslationBase
    {

        public string Word;
        /// <summary>
        /// Null until a list is assigned or AddTranslation first runs.
        /// </summary>
        private IList<string> translations;
        public IList<string> Translations
        {
            get { return translations; }
            set { translations = value; }
        }

        /// <summary>
        /// Creates the list on first use, so repeated calls keep adding to one list.
        /// </summary>
        public void AddTranslation(string inTranslation)
        {
            if (translations == null)
            {
                translations = new List<string>();
            }
            translations.Add(inTranslation);
        }
        /// <summary>
        /// Word "cat" with translations "katt" and "kisse" gives "cat={katt;kisse}". With no
        /// translations only the word is returned, and a null Word returns null.
        /// </summary>
        public override string ToString()
        {
            String str = Word;
            if (str != null)
            {
                bool first = true;
                bool iterated = false;
                foreach (string item in Translations ?? new List<string>())
                {
                    if (first)
                    {
                        first = false;
                        str = str + "={";
                        iterated = true;
                    }
                    else {
                        str += ";";
                    }
                    str += item;
                }
                if (iterated)
                {
                    str += "}";
                }
            }
            return str;
        }

    }
}
