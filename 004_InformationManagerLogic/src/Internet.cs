/*
 * Downloads a URL as a UTF-8 string, sending the current user's default credentials to both the
 * server and the proxy.
 */
using System.Net;
using System.Text;

namespace InformationManagerLogic
{
    public class Internet
    {
        public static string DownloadFile(string url)
        {
            System.Net.WebClient c = new System.Net.WebClient();
            c.UseDefaultCredentials = true;
            c.Proxy.Credentials = CredentialCache.DefaultCredentials;
            c.Encoding = System.Text.Encoding.UTF8;
            return c.DownloadString(url);
        }
    }
}
