using System;
using System.Text;

namespace userLib
{
    /// <summary>
    /// Date text for the statistics services and the shared GET helper.
    /// </summary>
    public class SeoCommon
    {
        /// <summary>
        /// "yyyy{sep}MM{sep}dd": "2014-06-02" with "-", "20140602" with "".
        /// </summary>
        public static string splitString(DateTime date, string sep)
        {
            return date.ToString("yyyy") + sep + date.ToString("MM") + sep + date.ToString("dd");
        }

        /// <summary>
        /// GET with a raw cookie header; the same request as UHostControl.GetHtml_GET, which it
        /// calls. Throws on a failed request (callers ask for a new log-in then).
        /// </summary>
        public static string GetHtml_GET(string url, string cookies, Encoding encoding)
        {
            return TaobaoSEO.FilterWord.UHostControl.GetHtml_GET(url, cookies, encoding);
        }
    }
}
