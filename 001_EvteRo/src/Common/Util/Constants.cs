/*
 * Shared constants: the license kind, the languages that UI texts and translations are requested
 * in, and the fixed colours for flash card faces. Everything is static, so nothing needs to be
 * created or set up before use.
 */
using System;
using System.Drawing;

namespace EvteRo.Common.Util
{
    [Serializable]
    public class Constants
    {
        /// <summary>
        /// The numbers are given explicitly, so stored or compared values stay stable if members
        /// are reordered. None is 0, so it is the default for an unset field of this type.
        /// </summary>
        public enum LicenseTypeEnum {
                                None=0,
                                Trial=1,
                                Full=2
                            };

        /// <summary>
        /// DEFAULT is first and therefore 0, so it is the value of an unset field; GetTexts and the
        /// translate methods take one of these as the requested language.
        /// </summary>
        public enum TextLanguage { DEFAULT, EN, SV, FR, DE, ES, IT }

        // Flash card colours: the front is pale yellow, the back pale blue; Sel highlights,
        // Correct is green and Incorrect red. Each Text colour is the text drawn on that colour.
        public static readonly Color FlashCardFrontColorNormal = Color.LightYellow;
        public static readonly Color FlashCardFrontColorNormalText = Color.Black;
        public static readonly Color FlashCardFrontColorSel = Color.Gold;
        public static readonly Color FlashCardFrontColorSelText = Color.Black;
        public static readonly Color FlashCardFrontColorCorrect = Color.PaleGreen;
        public static readonly Color FlashCardFrontColorCorrectText = Color.DarkGreen;
        public static readonly Color FlashCardFrontColorIncorrect = Color.LightPink;
        public static readonly Color FlashCardFrontColorIncorrectText = Color.DarkRed;
        public static readonly Color FlashCardBackColorNormal = Color.AliceBlue;
        public static readonly Color FlashCardBackColorNormalText = Color.Black;
        public static readonly Color FlashCardBackColorSel = Color.LightSkyBlue;
        public static readonly Color FlashCardBackColorSelText = Color.Black;
        public static readonly Color FlashCardBackColorCorrect = Color.LightGreen;
        public static readonly Color FlashCardBackColorCorrectText = Color.DarkGreen;
        public static readonly Color FlashCardBackColorIncorrect = Color.Salmon;
        public static readonly Color FlashCardBackColorIncorrectText = Color.Maroon;

    }
}
