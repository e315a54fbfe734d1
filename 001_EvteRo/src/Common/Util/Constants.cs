using System;

namespace EvteRo.Common.Util
{
    [Serializable]
    public class Constants
    {
        /// <summary>
        /// Explicit numbers keep stored or serialized licence values stable if members are
        /// reordered.
        /// </summary>
        public enum LicenseTypeEnum {
                                None=0,
                                Trial=1,
                                Full=2
                            };

        public enum TextLanguage { none, en, sv, fr, de, es, it }

    }
}
