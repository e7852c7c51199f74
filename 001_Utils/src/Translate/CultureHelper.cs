using System.Globalization;

namespace Utils.Translate
{
    public class CultureHelper
    {
        public static string GetCurrentCulture()
        {
            //Удивительно, но в некоторых странах на российских поставках Windows код текущего языка каким-то образом получается undefined
            //подобная ситуация превращается в краш
            string res = "de";
            // German remains the result only when no culture object is returned; otherwise the
            // two-letter code is passed on unchanged.
            CultureInfo ci = System.Threading.Thread.CurrentThread.CurrentCulture;
            if (ci != null)
            {
                res = ci.TwoLetterISOLanguageName;
            }
            return res;
        }
    }
}
