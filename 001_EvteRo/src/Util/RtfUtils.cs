/*
 * Converts RTF strings to plain text by loading each one into a single RichTextBox and reading its
 * Text. A null list gives an empty list.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace EvteRo.Util
{
    public class RtfUtils
    {
        public IList<String> ToStrFromRtf(IList<String> rtfStr) {
            IList<String> strList = new List<String>();
            if (rtfStr != null)
            {
                // One control is reused for every item and is disposed after the loop.
                RichTextBox rb = new RichTextBox();
                foreach (string item in rtfStr)
                {
                    rb.Rtf = item;
                    strList.Add(rb.Text);
                }
                rb.Dispose();
            }
            return strList;
        }
    }
}
