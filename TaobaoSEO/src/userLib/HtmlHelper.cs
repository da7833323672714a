/*
 * Static helpers for fetching web pages and picking them apart. GetValue pulls one query parameter
 * from a URL through GetQueryString, which splits the query by hand and decodes each part with
 * MyUrlDeCode; when no encoding is given, MyUrlDeCode chooses between UTF-8 and GB2312. GetHtml
 * downloads a page as UTF-8 text and can send a raw cookie header, and the remaining methods
 * strip, keep or cut out markup with regular expressions. The only state they share is the
 * process-wide connection limit that GetHtml sets.
 */
using System;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using System.Windows.Forms;

namespace userLib
{
    public class HtmlHelper
    {

        #region 获取url中的某个参数的值
        /// <summary>
        /// 获取url中的某个参数的值
        /// </summary>
        public static string  GetValue(string url, string key)
        {
            // Stays empty if anything throws; if the key is absent, the collection indexer returns
            // null instead.
            string val = "";
		 
            try
            {
                // A relative or malformed address throws here and lands in the catch, which shows
                // a message box, so the caller gets an empty string rather than an exception.
                Uri myUri = new Uri(url);
                     // Uri.Query keeps its leading '?', which GetQueryString removes.
                     string querystring = myUri.Query;
                    NameValueCollection qscoll = GetQueryString(querystring);
                    val = qscoll[key];
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);

            }

            return val;
        }

        #endregion

        #region 解析QueryString字符串并返回NameValueCollection
        /// <summary>
        /// 解析QueryString字符串并返回NameValueCollection
        /// </summary>
        /// <param name="queryString"></param>
        public static NameValueCollection GetQueryString(string queryString)
        {
            // A null encoding makes MyUrlDeCode choose a charset separately for each key and
            // value.
            return GetQueryString(queryString, null, true);
        }
        #endregion

        #region 解析QueryString字符串并返回NameValueCollection
        /// <summary>
        /// 解析QueryString字符串并返回NameValueCollection
        /// </summary>
        /// <param name="queryString">字符串url</param>
        /// <param name="encoding">解码方式</param>
        /// <param name="isEncoded">字符串是否经过url编码</param>
        public static NameValueCollection GetQueryString(string queryString, Encoding encoding, bool isEncoded)
        {
            // Every '?' in the string is removed, including any inside values; a null argument
            // throws here, before the empty check.
            queryString = queryString.Replace("?", "");
            // Keys ignore case, so "ID" and "id" share one slot and the later pair overwrites the
            // earlier one.
            NameValueCollection result = new NameValueCollection(StringComparer.OrdinalIgnoreCase);


            if (!string.IsNullOrEmpty(queryString))
            {
                int count = queryString.Length;
                // Each pass of the outer loop reads one '&'-separated pair; the inner loop leaves
                // i on the '&', and the for increment steps past it.
                for (int i = 0; i < count; i++)
                {
                    int startIndex = i;
                    // Holds the position of the first '=' only; later ones stay in the value, e.g.
                    // "a=b=c" gives key "a" and value "b=c".
                    int index = -1;

                    while (i < count)
                    {
                        char item = queryString[i];

                        if (item == '=')
                        {
                            if (index < 0)
                            {
                                index = i;
                            }
                        }
                        else if (item == '&')
                        {
                            break;
                        }
                        i++;
                    }

                    string key = null;
                    string value = null;
                    if (index >= 0)
                    {
                        key = queryString.Substring(startIndex, index - startIndex);
                        // The length i - index - 1 stops just before the '&' or the end of the
                        // string, so "a=" gives an empty value.
                        value = queryString.Substring(index + 1, (i - index) - 1);
                    }
                    else
                    {
                        // With no '=', the whole piece becomes the key and the value stays null,
                        // e.g. "flag&x=1" stores flag with null.
                        key = queryString.Substring(startIndex, i - startIndex);
                    }

                    if (isEncoded)
                    {
                        // Decoding runs after the split, so an encoded %26 or %3D stays inside its
                        // key or value.
                        result[MyUrlDeCode(key, encoding)] = MyUrlDeCode(value, encoding);
                    }
                    else
                    {
                        result[key] = value;
                    }

                    // A trailing '&' resets the last key to "" rather than null when that key has
                    // no '='.
                    if ((index < 0) && (i == (count - 1)) && (queryString[i] == '&'))
                    {
                        // Example: for "a&" the pair "a" is first stored with null, then
                        // overwritten here with an empty string.
                        result[isEncoded ? MyUrlDeCode(key, encoding) : key] = string.Empty;
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// 将Url编码后的字符串还原成没有编码的
        /// </summary>
        public static string MyUrlDeCode(string str, Encoding encoding)
        {
            // Passing null straight through is what keeps the value of a key without '=' null.
            if (str == null)
                return null;
            if (encoding == null)
            {
                // Decodes as UTF-8 and re-encodes; if the round trip reproduces the input, UTF-8
                // is used, otherwise GB2312. Both sides are upper-cased, so neither hex digit case
                // nor letter case affects the comparison.
                Encoding utf8 = Encoding.UTF8;
                //首先用utf-8进行解码                     
                string code = HttpUtility.UrlDecode(str.ToUpper(), utf8);
                //将已经解码的字符再次进行编码.
                string encode = HttpUtility.UrlEncode(code, utf8).ToUpper();
                if (str.ToUpper() == encode)
                    encoding = Encoding.UTF8;
                else
                    encoding = Encoding.GetEncoding("gb2312");
            }
            // Only this final decode uses the original string, not the upper-cased one.
            return HttpUtility.UrlDecode(str, encoding);
        }


        #endregion

        #region 模拟登录并获取html源码

        /// <summary>
        /// 模拟登录并获取html源码
        /// </summary>
        public static string GetHtml(string url, bool AddCookies, string cookies)
        {
            string html = "";
            if (!string.IsNullOrEmpty(url))
            {
                // This limit applies to the whole process, not just this request.
                ServicePointManager.DefaultConnectionLimit = 100;
                HttpWebRequest r = (HttpWebRequest)WebRequest.Create(url);
                r.KeepAlive = false;
                // Milliseconds, so 50 seconds.
                r.Timeout = 50000;
               
                r.Headers.Set("Pragma", "no-cache");


                if (AddCookies)
                    r.Headers.Add("cookie:" + cookies.Trim());

                // GetResponse throws WebException on error status codes and timeouts; nothing here
                // catches it, so the caller receives it.
                HttpWebResponse s = (HttpWebResponse)r.GetResponse();
                Stream stream = s.GetResponseStream();
               // The body is read as UTF-8 whatever charset the server declares.
               System.Text.Encoding encode = System.Text.Encoding.GetEncoding("UTF-8");

                StreamReader sr = new StreamReader(stream, encode);
                html = sr.ReadToEnd();
                
                s.Close();
            }
            return html;
        }

        #endregion

        #region 去除HTML标记
        /// <summary>
        /// Deletes every run from '&lt;' to the next '&gt;', leaving entities and whitespace as
        /// they are; null or empty input gives an empty string.
        /// </summary>
        public static string StripHtml(string htmlCode)
        {
            if (htmlCode == null || 0 == htmlCode.Length)
                return string.Empty;

            return Regex.Replace(htmlCode, @"<[^>]+>", string.Empty, RegexOptions.IgnoreCase | RegexOptions.Multiline);
        }
        #endregion

        #region 移除HTML标签
        /// <summary>
        /// 移除HTML标签
        /// </summary>
        public static string RemoveHtmlTag(string source)
        {
            // These replacements run before tags are removed, so '=' and quote marks vanish from
            // the text as well as from tags, e.g. "<a href=\"x\">Hi</a>\r\n" becomes "Hi". Null
            // input throws.
            source = source.Replace("&nbsp;", "");
            source = source.Replace("\r\n", "");
            source = source.Replace("\t", "");
            source = source.Replace("=", "");
            source = source.Replace("\"", "");
            //移除HTML标签
            source = Regex.Replace(source, @"<[^>]*>", "");
            // Each remaining run of whitespace collapses to one space, and leading or trailing
            // space is not trimmed.
            source = Regex.Replace(source, @"[\s]+", " ");
            return source;
        }

        #endregion

        #region 除去指定HTML标记以外的HTML标记

        /// <summary>
        /// 除去指定HTML标记以外的HTML标记
        /// </summary>
        /// <param name="ctx">要处理的字符串</param>
        /// <param name="holdTags">要保留的标记,如:font/div/table/tbody/tr/td/br/img/p/span/strong/embed/IMG|src</param>
        public static string RemoveSpecifyHtml(string ctx, string[] holdTags)
        {
            // Tag names go in as raw regex text; for {"p","br"} the pattern is
            // <(?!((/?\s?p\b)|(/?\s?br)))[^>]+>, which removes every tag except opening or closing
            // p and br.
            string pattern = String.Format(@"<(?!((/?\s?{0})))[^>]+>", String.Join(@"\b)|(/?\s?", holdTags));
            Regex regx = new Regex(pattern, RegexOptions.IgnoreCase | RegexOptions.Multiline);
            return regx.Replace(ctx, "");
        }

        /// <summary>
        /// 获取匹配位置
        /// </summary>
        public static string GetArticle(string start, string source, string end)
        {
            // A backslash is placed before the first character of start and of end, so that
            // character should be one that stays literal when escaped, such as '<'. After start,
            // at least one non-letter must follow; with start "<p" and end "</p>", "<p>hi</p>"
            // matches whole. The lazy (.|\n)*? stops at the first end, and no match returns an
            // empty string.
            Regex r = new Regex(@"\" + start + "[^a-z]+(.|\n)*?\\" + end, RegexOptions.IgnoreCase | RegexOptions.Compiled);
            Match v = r.Match(source);
            return v.Value;
        }


        #endregion
    }
}
