using System;
using System.Collections.Generic;
using System.Text;
using System.Web;
using userLib;

namespace TaobaoSEO
{
    /// <summary>
    /// The session store: what the log-in and the shop sync fill, and what every job reads.
    /// One member per thing: the callers that used other names for the same value are pointed here.
    /// </summary>
    public static class UserSession
    {
        /// <summary>Shop nick; also the name of the shop's data sub-folder and the DB user name.</summary>
        public static string DataFolder = "";

        /// <summary>The statistics service key (linezing "_s").</summary>
        public static string SearchSessionKey = "";

        /// <summary>Cookie sent to the statistics service.</summary>
        public static string SessionCookie = "";

        /// <summary>Open-platform session key; empty means the category list was not fetched.</summary>
        public static string SessionKey = "";

        /// <summary>Top categories as "id@&amp;@name".</summary>
        public static List<string> RootCategories = new List<string>();

        /// <summary>Seller back-office cookie (item edit pages, title updates, goods on sale).</summary>
        public static string BackOfficeCookie = "";

        /// <summary>The back office form token "_tb_token_".</summary>
        public static string BackOfficeToken = "";

        /// <summary>Cookie sent to the market data pages (mofang).</summary>
        public static string Cookiestr = "";

        /// <summary>Cookie handed to AlterData.exe through cookie.db.</summary>
        public static string CookieText = "";

        /// <summary>First argument AlterData.exe is started with.</summary>
        public static int LaunchFlag = 0;

        /// <summary>Shop user id or nick used to list the shop's items.</summary>
        public static string NickName = "";

        /// <summary>True for an online (p/) shop, false for a plain (s/) one.</summary>
        public static bool IsOnlineShop = false;

        /// <summary>Shop info (DPLX "商城" or "C店"); the main form's ShopInfo is this object.</summary>
        public static dianpuXX ShopInfo = new dianpuXX();

        /// <summary>The main window, for Invoke from worker threads.</summary>
        public static RadForm1 MainWindow;

        /// <summary>Prefix of the per-shop data folders (the program folder).</summary>
        public static string ShopFolderRoot = AppDomain.CurrentDomain.BaseDirectory;

        /// <summary>Folder of the "配置文档" close-action file.</summary>
        public static string ConfigFolder = AppDomain.CurrentDomain.BaseDirectory;

        /// <summary>Connection string of the program database.</summary>
        public static string DbConnectionString = "Data Source=" + AppDomain.CurrentDomain.BaseDirectory + "DB\\pagedata130722.db";

        /// <summary>Hot keywords of the last looked-at item: [0] item id, then "word(n次)".</summary>
        public static List<string> ItemHotKeywords;

        /// <summary>Keyword lines of the last looked-at item, "\r"-separated.</summary>
        public static string ItemKeywordLines = "";

        /// <summary>Null-safe ToString: null and DBNull give "".</summary>
        public static string ToText(object obj)
        {
            return ConvertHelper1.GetString(obj);
        }

        /// <summary>A CSV field: the text without the characters that would break a row or a column.</summary>
        public static string KillTb(object obj)
        {
            return ToText(obj).Replace(",", "").Replace("\"", "").Replace("\r", "").Replace("\n", "").Replace("\t", "").Trim();
        }

        /// <summary>URL-encodes text as UTF-8.</summary>
        public static string UrlEncode(string text)
        {
            return HttpUtility.UrlEncode(text ?? "", Encoding.UTF8);
        }

        /// <summary>GET without a cookie, read as UTF-8; "" on any error.</summary>
        public static string GetHtml(string url)
        {
            return GetHtml(url, "", Encoding.UTF8);
        }

        /// <summary>GET with a raw cookie header; "" on any error (callers treat "" as retry or skip).</summary>
        public static string GetHtml(string url, string cookie, Encoding encoding)
        {
            try
            {
                return FilterWord.UHostControl.GetHtml_GET(url, cookie ?? "", encoding);
            }
            catch
            {
                return "";
            }
        }
    }
}
