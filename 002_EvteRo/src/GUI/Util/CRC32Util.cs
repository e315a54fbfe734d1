using System.Text;

namespace EvteRo.GUI.Util
{
    /// <summary>
    /// CRC-32 (the IEEE 802.3 polynomial, reflected) of a string's ISO-8859-1 bytes.
    /// </summary>
    internal class CRC32Util
    {
        /// <summary>
        /// Built once per instance; table[1] is 0x77073096, and Compute("123456789") returns
        /// 0xCBF43926.
        /// </summary>
        private readonly uint[] table = new uint[256];

        public CRC32Util()
        {
            for (uint i = 0; i < 256; i++)
            {
                uint c = i;
                for (int k = 0; k < 8; k++)
                {
                    c = (c & 1) != 0 ? 0xEDB88320u ^ (c >> 1) : c >> 1;
                }
                table[i] = c;
            }
        }

        public uint Compute(string text)
        {
            uint crc = 0xFFFFFFFFu;
            // Characters outside Latin-1 become '?' before hashing; null text throws, empty text
            // returns 0.
            foreach (byte b in Encoding.GetEncoding("ISO-8859-1").GetBytes(text))
            {
                crc = table[(crc ^ b) & 0xFF] ^ (crc >> 8);
            }
            return crc ^ 0xFFFFFFFFu;
        }
    }
}
