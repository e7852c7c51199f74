using System;
using System.Web;
using System.Text.RegularExpressions;

namespace InformationManagerLogic
{
    public class StringUtils
    {
        public static int CountWords(string s)
        {
            return Regex.Matches(s, @"[\S]+").Count;
        }

        public static int CountWordsByWordStart(string s)
        {
            int word_count = 0;
            // Counts whitespace followed by a letter, digit or punctuation, then adds one for the
            // first word when the text is not empty; for example "a b" gives 2.
            for (int i = 1; i < s.Length; i++)
            {
                if (Char.IsWhiteSpace(s[i - 1]))
                    if (Char.IsLetterOrDigit(s[i]) || Char.IsPunctuation(s[i]))
                        word_count++;
            }
            if (s.Length > 0)
                word_count++;
            return word_count;

        }

        
        public static string RemoveAllSpecialChars(string s)
        {
            // Spaces become underscores and German umlauts are spelled out before the regex, so
            // they are kept as readable letters rather than stripped.
            s=s.Replace(" ","_");
            s = s.Replace("ü", "ue");
            s = s.Replace("ö", "oe");
            s = s.Replace("ä", "ae");
            s = s.Replace("ß", "ss");
            s = s.Replace("Ü", "Ue");
            s = s.Replace("Ö", "Oe");
            s = s.Replace("Ä", "Ae");
            
            // For example "Über Uns!" becomes "Ueber_Uns".
            s= Regex.Replace(s, @"[^0-9a-zA-Z_.]+", ""); //removes everything except 0-9, A-Z, a-z, _ and .
            return s;
        }

        public static bool HasSpecialChars(string s)
        {
            string s2 = RemoveAllSpecialChars(s);
            // True when cleanup would change the string, spaces included.
            if (s == s2)
            {
                return false;
            }
            else { return true; }
        }


    }
}
