/*
 * Wraps a dictionary identifier string so that keys match regardless of letter case and
 * surrounding whitespace, which makes it usable as a collection key.
 */
using System;

namespace EvteRo.Dictionaries
{
    [Serializable]
    public class EvteRoKey
    {
        private String key = "";

        public EvteRoKey(String inKey)
        {
            Key = inKey;
        }

        public String Key
        {
            get { return key; }
            set { key = value;
               // Normalizing on every set makes " EN-SV " and "en-sv" store the same text; a null
               // value stays null.
               key = key != null ? key.ToLower().Trim() : key; }
        }

        public override String ToString()
        {
            return Key;
        }

        /// <summary>
        /// Returns true only for another EvteRoKey whose key matches this one, ignoring case; a
        /// null key equals nothing, not even itself.
        /// </summary>
        public override bool Equals(object obj)
        {
            bool ret = false;
            if (obj != null)
            {
                if (obj is EvteRoKey)
                {
                    EvteRoKey key_Compare = (EvteRoKey)obj;
                    if ((key_Compare != null)
                        && (key_Compare.key != null)
                        && (this.Key != null)
                        && (key_Compare.Key.ToLower().Equals(this.Key.ToLower())))
                    {
                        ret = true;
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Stored keys are already lower-cased, so equal keys give equal hashes; a null key uses
        /// the object's own hash.
        /// </summary>
        public override int GetHashCode()
        {
            int hCode = 0;
            if (Key != null)
            {
                hCode = Key.GetHashCode();
            }
            else
            {
                hCode = base.GetHashCode();
            }
            return hCode;
        }

    }
}
