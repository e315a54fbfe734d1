using System;
using System.Collections.Generic;
using EvteRo.Common.Util;

namespace EvteRo.Dictionaries
{
    /// <summary>
    /// Entry point of a plug-in library that exposes IEvteRo dictionaries; Initialize and Release
    /// bracket the other calls.
    /// </summary>
    public interface IDictionaryLibrary:IDictionaryLibraryBase
    {
        bool Initialize();
        bool Release();
        String GetNameTextId();
        String GetVersion();
        IList<IEvteRo> GetDictionaries();
        IList<IEvteRoInputLicense> GetInputLicenses();
        IList<UIText> GetTexts(Constants.TextLanguage inLanguage);

    }
}
