/*
 * Same shape as IEvteRo, except that translations come back as Translation2 with RTF text and
 * images, and a caller can set and read a preferred maximum number of translations.
 */
using System;
using System.Collections.Generic;
using EvteRo.Common.Util;

namespace EvteRo.Dictionaries
{
    public interface IEvteRo2 : IEvteRoBase
    {
        EvteRoKey GetDictionaryKey();

        String GetTextId();
        String GetProviderTextId();
        String GetVersion();
        String GetInputLanguage();

        IList<Translation2> TranslateWord(String word, Constants.TextLanguage inTextLanguage);

        bool CanTranslateText();
        IList<Translation2> TranslateText(String inText, Constants.TextLanguage inTextLanguage);

        bool CanSuggestWords();
        IList<String> SuggestWords(String inWord, Constants.TextLanguage inTextLanguage);

        /// <summary>
        /// The interface fixes no range or default for this value; the implementation decides how
        /// it is used.
        /// </summary>
        void SetPreferredMaxNoOfTranslations(int preferredMax);
        int GetPreferredMaxNoOfTranslations();

    }
}
