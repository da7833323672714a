/*
 * Three HTTP GET helpers that download a page as text and return an empty string for an empty URL
 * or on any exception, so callers can detect failure only through an empty or short result. They
 * differ in the cookie they send: GetHtmlStringSale sends a fixed cookie header, GetHtmlString
 * sends the string FullWebBrowserCookie.GetCookieInternal returns for the URL, and GetHtmlString1
 * sends none. Each call sets the process-wide connection limit to 512, turns keep-alive off and
 * waits at most 20 seconds.
 */
using System;
using System.Text;
using System.IO;
using System.Net;
using System.Web;


namespace userLib
{
    public class HtmlFetcher
    {
        public static string GetHtmlStringSale(string Url)
        {
            string htmlCode = "";
            // DefaultConnectionLimit is a global setting, so each call changes it for every later
            // request in the process.
            System.Net.ServicePointManager.DefaultConnectionLimit = 512;
            if (string.IsNullOrEmpty(Url))
            {
                return htmlCode;
            }
            try
            {
                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(Url);
                // With keep-alive off, the connection is closed after each response, and Timeout
                // is in milliseconds, so 20000 means 20 seconds.
                httpWebRequest.KeepAlive = false;
                httpWebRequest.Timeout = 20000;
                httpWebRequest.UserAgent = "Mozilla/5.0 (Windows NT 5.1) AppleWebKit/537.1 (KHTML, like Gecko) Chrome/21.0.1180.89 Safari/537.1";
                httpWebRequest.Method = "GET";
                httpWebRequest.Headers.Add("cookie:YOUR_SESSION_COOKIE");
                httpWebRequest.Headers.Set("Pragma", "no-cache");
                // GetResponse throws for error statuses as well as for network failures and
                // timeouts; the catch turns all of these into an empty string.
                HttpWebResponse httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse();
                Stream receiveStream = httpWebResponse.GetResponseStream();
                // Encoding.Default is the system's default code page on .NET Framework, so the
                // body is decoded with it whatever charset the response declares.
                StreamReader readerOfStream = new StreamReader(receiveStream, Encoding.Default);
                htmlCode = readerOfStream.ReadToEnd();
                readerOfStream.Close();
                receiveStream.Close();
                httpWebResponse.Close();
            }
            catch
            {
                return "";

            }
            return htmlCode;
        }





        public static string GetHtmlString(string Url)
        {
            string htmlCode = "";
            System.Net.ServicePointManager.DefaultConnectionLimit = 512;
            if (string.IsNullOrEmpty(Url))
            {
                return htmlCode;
            }
            try
            {

                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(Url);
                httpWebRequest.KeepAlive = false;
                httpWebRequest.Timeout = 20000;
                httpWebRequest.Accept = "*/*";
                httpWebRequest.Referer = "http://www.taobao.com";
                httpWebRequest.UserAgent = "Mozilla/4.0 (compatible; MSIE 8.0; Windows NT 5.1; Trident/4.0; .NET CLR 2.0.50727; .NET CLR 3.0.04506.648; .NET CLR 3.5.21022; .NET4.0C; .NET4.0E)";
                httpWebRequest.Method = "GET";

                // The cookie string comes from FullWebBrowserCookie.GetCookieInternal for this
                // URL, and the single-string Headers.Add overload parses "cookie:" plus that value
                // as a name and value pair.
                string cookie =FullWebBrowserCookie.GetCookieInternal(new Uri(Url), true);
                httpWebRequest.Headers.Add("cookie:"+cookie);
                httpWebRequest.Headers.Set("Pragma", "no-cache");
                HttpWebResponse webResponse = (HttpWebResponse)httpWebRequest.GetResponse();
                Stream receiveStream = webResponse.GetResponseStream();
                StreamReader readerOfStream = new StreamReader(receiveStream, Encoding.Default);
                htmlCode = readerOfStream.ReadToEnd();
                readerOfStream.Close();
                receiveStream.Close();
                webResponse.Close();
            }
            catch
            {
                return "";

            }
            return htmlCode;
        }

        /// <summary>
        /// Builds the same request as GetHtmlString but with no cookie header; the workers use it
        /// for retries after a short first page.
        /// </summary>
        public static string GetHtmlString1(string Url)
        {
            string htmlCode = "";
            System.Net.ServicePointManager.DefaultConnectionLimit = 512;
            if (string.IsNullOrEmpty(Url))
            {
                return htmlCode;
            }
            try
            {

                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(Url);
                httpWebRequest.KeepAlive = false;
                httpWebRequest.Timeout = 20000;
                httpWebRequest.Accept = "*/*";
                httpWebRequest.Referer = "http://www.taobao.com";
                httpWebRequest.UserAgent = "Mozilla/4.0 (compatible; MSIE 8.0; Windows NT 5.1; Trident/4.0; .NET CLR 2.0.50727; .NET CLR 3.0.04506.648; .NET CLR 3.5.21022; .NET4.0C; .NET4.0E)";

                httpWebRequest.Method = "GET";
                httpWebRequest.Headers.Set("Pragma", "no-cache");
                HttpWebResponse webResponse = (HttpWebResponse)httpWebRequest.GetResponse();
                Stream receiveStream = webResponse.GetResponseStream();
                StreamReader readerOfStream = new StreamReader(receiveStream, Encoding.Default);
                htmlCode = readerOfStream.ReadToEnd();
                readerOfStream.Close();
                receiveStream.Close();
                webResponse.Close();
            }
            catch
            {
                return "";

            }
            return htmlCode;
        }

    }
}
