using System;
using System.Collections.Generic;
using EvteRo.Common.Util;

namespace EvteRo.Dictionaries
{
    /// <summary>
    /// Same lifecycle as IDictionaryLibrary but exposes IEvteRo2 dictionaries; Initialize precedes
    /// use and Release follows it.
    /// </summary>
    public interface IDictionaryLibrary2 : IDictionaryLibraryBase
    {
        bool Initialize();
        bool Release();
        String GetNameTextId();
        String GetVersion();
        IList<IEvteRo2> GetDictionaries();
        IList<IEvteRoInputLicense> GetInputLicenses();
        IList<UIText> GetTexts(Constants.TextLanguage inLanguage);

    }
}
