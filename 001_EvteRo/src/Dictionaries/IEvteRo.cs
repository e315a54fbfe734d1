/*
 * Contract for a dictionary: its key, text ids and version, word translation into Translation
 * lists, and optional text translation and word suggestion, each paired with a Can query.
 */
using System;
using System.Collections.Generic;
using EvteRo.Common.Util;

namespace EvteRo.Dictionaries
{
    public interface IEvteRo:IEvteRoBase
    {

        EvteRoKey GetDictionaryKey();

        String GetTextId();
        String GetProviderTextId();
        String GetVersion();
        String GetInputLanguage();

        IList<Translation> TranslateWord(String word, Constants.TextLanguage inTextLanguage);

        bool CanTranslateText();
        IList<Translation> TranslateText(String inText, Constants.TextLanguage inTextLanguage);

        bool CanSuggestWords();
        IList<String> SuggestWords(String inWord, Constants.TextLanguage inTextLanguage);

    }
}
