/*
 * Holds one word and the suggested words for it, and renders them as a single line of text.
 */
using System;
using System.Collections.Generic;

namespace EvteRo.Dictionaries
{
    [Serializable]
    public class Suggestion : ITranslationBase
    {
        public string Word;
        /// <summary>
        /// Stays null until a list is assigned or the first suggestion is added.
        /// </summary>
        private IList<string> suggestions;

        public IList<string> Suggestions
        {
            set
            {
                suggestions = value;
            }
            get
            {
                return suggestions;
            }
        }

        /// <summary>
        /// Creates the list on first use, so a caller can add suggestions without setting
        /// Suggestions first.
        /// </summary>
        public void AddSuggestion(string inSuggestion)
        {
            if (suggestions == null)
            {
                suggestions = new List<string>();
            }
            suggestions.Add(inSuggestion);
        }

        /// <summary>
        /// Word "hus" with suggestions "house" and "home" gives "hus={house;home}". With no
        /// suggestions only the word is returned, and a null Word returns null. A null list is
        /// treated as empty.
        /// </summary>
        public override string ToString() {
            string str = Word;
            if (str != null)
            {
                bool first = true;
                bool iterated = false;
                foreach (string item in Suggestions ?? new List<string>())
                {
                    if (first)
                    {
                        first = false;
                        str = str + "={";
                        iterated = true;
                    }
                    else
                    {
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
