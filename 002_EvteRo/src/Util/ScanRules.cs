using System.Collections.Generic;
using System.Text;

namespace EvteRo.Util
{
    /// <summary>Class responsible for handling correction of text obtained from OCR engine</summary>
    /// <remarks>This class is a singleton. You can't create instance of the class, but you can get reference to 
    /// single, existing instance using <see cref="GetInstance"/> method</remarks>
    /// <seealso cref="ScanRules.GetInstance"/>
    internal sealed class ScanRules
    {
        internal enum ScanMode
        { TRANSLATION, TEXTANDDIGITS, DIGITS, OCRA, E13B, CMC7 };

        /// <summary>
        /// One search-and-replace pair. tmpStr holds the placeholder that CorrectText assigns
        /// during a correction run.
        /// </summary>
        internal class ScanRule
        {
            public string inStr, outStr, tmpStr;

            public ScanRule(string StrSearch, string StrCorrect)
            {
                this.inStr = StrSearch;
                this.outStr = StrCorrect;
                this.tmpStr = "";
            }
        }

        private const char splitChar = '$';
        private const char splitCharRule = '=';
        private const string splitCharStr = "$";
        private const string splitCharRuleStr = "=";

        /// <summary> 
        /// A Singleton instance of the ScanRules class 
        /// </summary> 
        private static readonly ScanRules instance;

        static ScanRules()
        {
            instance = new ScanRules();
        }

        /// <summary>Singleton class - private constructor</summary>
        private ScanRules()
        {

        }

        /// <summary>Returns reference to the only instance of the class</summary>
        public static ScanRules GetInstance()
        {
            return instance;
        }

        internal IList<ScanRule> ruleListTranslation = new List<ScanRule>();

        /// <summary>
        /// Parses "in=out$in=out..." with {DOLLAR} and {EQUAL} standing for literal '$' and '='.
        /// Any segment that does not split into exactly two parts, or has no text to find, is skipped,
        /// so "a=b=c", "=x" and empty segments are dropped. The old list is replaced, not merged.
        /// </summary>
        public void SetScanRules(string rulesStr)
        {
            IList<ScanRule> ruleList = new List<ScanRule>();
            string[] rules = rulesStr.Split(splitChar);
            foreach (string rule in rules)
            {
                string[] inoutStr = rule.Split(splitCharRule);
                if (inoutStr != null && inoutStr.Length == 2 && inoutStr[0].Length > 0)
                {
                    string s1 = inoutStr[0];
                    string s2 = inoutStr[1];
                    // Placeholders are decoded only after splitting, so an escaped '$' or '='
                    // cannot split a rule.
                    if (s1.Contains("{DOLLAR}")) s1 = s1.Replace("{DOLLAR}", "$");
                    if (s2.Contains("{DOLLAR}")) s2 = s2.Replace("{DOLLAR}", "$");
                    if (s1.Contains("{EQUAL}")) s1 = s1.Replace("{EQUAL}", "=");
                    if (s2.Contains("{EQUAL}")) s2 = s2.Replace("{EQUAL}", "=");
                    
                    ruleList.Add(new ScanRule(s1, s2));
                }
            }
            // The new list is built first and then swapped in with a single assignment, so a
            // reader never sees a half-filled list.
            ruleListTranslation = ruleList;
        }

        /// <summary>
        /// Inverse of SetScanRules: each rule is written as "in=out", joined with '$', with literal
        /// '$' and '=' escaped. No rules gives "".
        /// </summary>
        public string GetScanRulesAsString()
        {
            StringBuilder sb = new StringBuilder();
            IList<ScanRule> ruleList = ruleListTranslation;
            bool write = false;
            foreach (ScanRule sr in ruleList)
            {
                string s1 = sr.inStr;
                string s2 = sr.outStr;
                if (s1.Contains("$")) s1 = s1.Replace("$", "{DOLLAR}");
                if (s2.Contains("$")) s2 = s2.Replace("$", "{DOLLAR}");
                if (s1.Contains("=")) s1 = s1.Replace("=", "{EQUAL}");
                if (s2.Contains("=")) s2 = s2.Replace("=", "{EQUAL}");

                if (write) sb.Append(splitCharStr);
                sb.Append(s1);
                sb.Append(splitCharRuleStr);
                sb.Append(s2);
                write = true;
            }
            return sb.ToString();
        }

        /// <summary>Corrects text using user-defined rules</summary>
        public string CorrectText(string inText)
        {
            StringBuilder sb = new StringBuilder(inText);
            for (int i = 0; i < ruleListTranslation.Count; i++)
            {
                ScanRule sr = ruleListTranslation[i];
                // Private-use characters only, so no later rule's search text matches a placeholder.
                sr.tmpStr = "\uE000" + (char)(0xE001 + i) + "\uE000";
                // Rules run in list order, so an earlier rule's match wins where search strings
                // overlap.
                sb.Replace(sr.inStr, sr.tmpStr);
            }
            foreach (ScanRule sr in ruleListTranslation)
            {
                sb.Replace(sr.tmpStr, sr.outStr);
            }
            return sb.ToString();
        }
    }


}
