/*
 * Holds a translation result in RTF form: an internal id, the headword as RTF, and a list of RTF
 * translations, each of which may carry image entries made of a file and an RTF caption.
 * AddTranslation builds these entries one at a time, and ToString flattens everything into a
 * single line for display or logging.
 */
using System;
using System.Collections.Generic;

namespace EvteRo.Dictionaries
{
    [Serializable]
    public class Translation2 : ITranslationBase
    {
        /// <summary>
        /// Both strings start as empty rather than null, so the concatenation in ToString always
        /// has text to join.
        /// </summary>
        private String p_InternalID = "";
        private String p_RtfWord = "";
        private IList<RtfTranslationItem> rtfTranslations;
        public String InternalID
        {
            set
            {
                p_InternalID = value;
            }
            get
            {
                return p_InternalID;
            }
        }
        public String RtfWord
        {
            set
            {
                p_RtfWord = value;
            }
            get
            {
                return p_RtfWord;
            }
        }

        public IList<RtfTranslationItem> RtfTranslations
        {
            set
            {
                rtfTranslations = value;
            }
            get
            {
                return rtfTranslations;
            }
        }

        /// <summary>
        /// Wraps the RTF text and its image list in a new item and creates the list on first call.
        /// The image list is stored as passed, so it may be null.
        /// </summary>
        public void AddTranslation(String inRtfTranslation, IList<RtfTranslationImageInfo> inImgInfoList)
        {
            if (rtfTranslations == null)
            {
                rtfTranslations = new List<RtfTranslationItem>();
            }
            RtfTranslationItem item = new RtfTranslationItem();
            item.RtfStr = inRtfTranslation;
            item.ImgInfoList = inImgInfoList;
            rtfTranslations.Add(item);
        }
        /// <summary>
        /// InternalID "7", RtfWord "w" and items "a" and "b" give "7 w={a;b;}"; every item,
        /// including the last, is followed by a semicolon. With no items the result is just "7 w".
        /// </summary>
        public override string ToString()
        {
            String str = InternalID + " " +RtfWord;
            bool first = true;
            foreach (RtfTranslationItem item in RtfTranslations ?? new List<RtfTranslationItem>())
            {
                if (first)
                {
                    first = false;
                    str = str + "={";
                }
                str += item.RtfStr;
                str += ";";
            }
            if (!first)
            {
                str += "}";
            }
            return str;
        }
        /// <summary>
        /// Pairs one RTF translation string with the images that belong to it.
        /// </summary>
        [Serializable]
        public class RtfTranslationItem {
            public String RtfStr;
            public IList<RtfTranslationImageInfo> ImgInfoList;
        }
        [Serializable]
        public class RtfTranslationImageInfo
        {
            public String File;
            public String RtfCaption;
        }
    }
}
