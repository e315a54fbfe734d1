/*
 * A piece of localized UI text, identified by the language and a text id, as returned by the
 * libraries' GetTexts.
 */
using System;
using EvteRo.Common.Util;

namespace EvteRo.Dictionaries
{
    [Serializable]
    public class UIText
    {
        public Constants.TextLanguage Language;
        public String TextId;
        public String Text;
        public UIText(Constants.TextLanguage inLanguage, String inTextId, String inText)
        {
            Language = inLanguage;
            TextId = inTextId;
            Text = inText;
        }
        /// <summary>
        /// Two UIText objects are equal when their language and text id match; the Text itself is
        /// ignored. Any other object falls back to base equality. GetHashCode uses the same two
        /// fields, so the two stay consistent.
        /// </summary>
        public override bool Equals(object obj)
        {
            bool result = true;
            if (obj is UIText)
            {
                result = (((UIText)obj).Language == Language) && (((UIText)obj).TextId == TextId);
            }
            else {
                result = base.Equals(obj);
            }
            return result;
        }
        public override int GetHashCode()
        {
            return (Language.ToString() + TextId).GetHashCode();
        }

    }
}
