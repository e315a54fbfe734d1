/*
 * Describes one license: the dictionaries it covers, listed by key, and text ids for its name,
 * provider and EULA.
 */
using System;
using System.Collections.Generic;

namespace EvteRo.Dictionaries
{
    public interface IEvteRoInputLicense
    {
        IList<EvteRoKey> GetDictionaryKeyList();
        String GetNameTextId();
        String GetProviderTextId();
        String GetEulaTextId();
        String GetLicenseId();
    }
}
