using System;
using System.Windows.Forms;

namespace EvteRo.Util
{
    internal static class TextToCursor
    {
        /// <summary>
        /// Types the text into the focused window as keystrokes, escaping each character that
        /// SendKeys would otherwise read as a modifier, group or key name. Null sends nothing.
        /// </summary>
        public static void SendString2(String text)
        {
            if (text != null)
            {
                var s = new System.Text.StringBuilder();
                for (int i = 0; i < text.Length; i++)
                {
                    // A space is typed before a leading slash, so the first keystroke is never the
                    // slash itself.
                    if (i == 0 && text[i] == '/')
                    {
                        s.Append(CharToStr(' '));
                    }
                    s.Append(CharToStr(text[i]));
                }
                // SendWait blocks until the target window has processed the keys.
                SendKeys.SendWait(s.ToString());
            }
        }

        /// <summary>
        /// Maps one character to its SendKeys form: special characters are wrapped in braces, tab
        /// and newline become named keys, and anything else passes through unchanged.
        /// </summary>
        private static String CharToStr(Char c)
        {
            String str = "";
            switch (c)
            {
                case '%':
                    str = "{%}";
                    break;
                case '!':
                    str = "{!}";
                    break;
                case '"':
                    str = "{\"}";
                    break;
                case '(':
                    str = "{(}";
                    break;
                case ')':
                    str = "{)}";
                    break;
                case '&':
                    str = "{&}";
                    break;
                case '\\':
                    str = "{\\}";
                    break;
                case '{':
                    str = "{{}";
                    break;
                case '}':
                    str = "{}}";
                    break;
                case '=':
                    str = "{=}";
                    break;
                case '+':
                    str = "{+}";
                    break;
                case '-':
                    str = "{-}";
                    break;
                case '_':
                    str = "{_}";
                    break;
                case '¤':
                    str = "{¤}";
                    break;
                case '#':
                    str = "{#}";
                    break;
                case '*':
                    str = "{*}";
                    break;
                case '@':
                    str = "{@}";
                    break;
                case '^':
                    str = "{^}";
                    break;
                case '~':
                    str = "{~}";
                    break;
                case '\t':
                    str = "{TAB}";
                    break;
                // Only '\n' is mapped, so in CRLF text the '\r' is passed through as a literal
                // character.
                case '\n':
                    str = "{ENTER}";
                    break;
                default:
                    str = Convert.ToString(c);
                    break;
            }
            return str;
        }
    }

  
}
