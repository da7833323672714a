/*
 * Builds a query URL for the mofang.taobao.com keyword report from a search phrase, a session
 * cookie, a path switch and a period, then fetches it with the given cookie and turns the
 * comma-separated records in the reply into a DataTable with one row per keyword. An empty reply
 * or one equal to "[[[]]]" shows a notice and yields null. A failed request shows notices and
 * opens the relogin window through the main window's Invoke. A parse failure also yields null.
 */
using System;
using System.Text;
using userLib;
using System.Text.RegularExpressions;
using YingLuo.Common;
using System.Data;

namespace TaobaoSEO.business
{
    public class getTCData
    {
        /// <summary>
        /// Parameterless delegate type, so that ShowRelogin can be passed to Control.Invoke.
        /// </summary>
        private delegate void ReloginDelegate();
        /// <summary>
        /// Runs on the thread that owns UserSession.MainWindow when called through Invoke, so the
        /// relogin window belongs to the UI thread even when getData runs elsewhere.
        /// </summary>
        private static void ShowRelogin()
        {
            reLogin.CreateInstance();
        }

        /// <summary>
        /// ZY equal to "true" selects the /p/ path, and anything else selects /s/; days is the
        /// period ("1" or "7"). The name must contain a non-space character, or tmpSZ[0] throws.
        /// </summary>
        public static DataTable getData(string name, string cookie, string ZY, string days)
        {
            string html = ""; string geturl = ""; string s_date = ""; string f_date = ""; string the_type = "";
            // Splits on spaces and drops empty entries, so runs of spaces collapse. For example
            // "red  dress" gives ["red","dress"], and the loop below joins them as "red%20dress".
            string[] tmpSZ = name.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            name = "";
            if (tmpSZ.Length > 1)
            {
                for(int i = 0; i < tmpSZ.Length; i++)
                {
                    tmpSZ[i] = System.Web.HttpUtility.UrlEncode(tmpSZ[i], System.Text.Encoding.GetEncoding("utf-8"));
                    if (i != tmpSZ.Length - 1) name = name + tmpSZ[i] + "%20";
                    else name = name + tmpSZ[i];
                }
            }
            else
            {
                // A single word is URL-encoded as UTF-8 on its own, so Chinese text becomes
                // percent-encoded bytes.
                name = System.Web.HttpUtility.UrlEncode(tmpSZ[0], System.Text.Encoding.GetEncoding("utf-8"));
            }

            // The range start and the f0 value are both yesterday's date in yyyy-MM-dd form, so
            // the report always covers a single day ending yesterday.
            s_date = DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd");
            f_date = DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd");
            the_type = "0";
            geturl = "http://mofang.taobao.com";

            if (ZY == "true")
            {
                // days fills both tid and dfix. The query string at the end is sent unchanged.
                geturl = geturl + "/p/proxy/query/1202/r1:" + s_date + "/r2:" + s_date + "/f0:" + f_date + "/tfix:" + the_type + "/tid:" + days + "/dfix:" + days + "/query:" + name + "?30008-254597-375315";                
            }
            else
            {
                geturl = geturl + "/s/proxy/query/1202/r1:" + s_date + "/r2:" + s_date + "/f0:" + f_date + "/tfix:" + the_type + "/tid:" + days + "/dfix:" + days + "/query:" + name + "?30008-254597-375315";
            }

            try
            {
                // The cookie carries the logged-in session. Any exception here, such as one from
                // an expired cookie, goes to the catch below.
                html = SeoCommon.GetHtml_GET(geturl, cookie, Encoding.UTF8);
                if (string.IsNullOrEmpty(html) || html.Trim() == "[[[]]]")
                {
                    System.Windows.Forms.MessageBox.Show("请确保您是一次性订购魔方半年的用户", "提醒", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    return null;
                }
            }
            catch
            {
                // 如果Cookie错误或者系统异常，则重新登录
                System.Windows.Forms.MessageBox.Show("出现此提醒，需要注意一下两点：" + "\r\n" + "\t\t1、请确保没有多处登录！" + "\r\n" + "\t\t2、请安装net3.5或者升级IE至IE7（含）以上" + "\r\n" + "\t3、请确保您是一次性订购魔方半年的用户", "提醒", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                System.Windows.Forms.MessageBox.Show("登陆已经失效，需要从新登陆！", "提醒", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                ReloginDelegate method = new ReloginDelegate(getTCData.ShowRelogin);
                // Control.Invoke blocks until ShowRelogin has run on MainWindow's thread, and only
                // then does this method return null.
                UserSession.MainWindow.Invoke(method);
                return null;
            }
            if (html != "")
            {
                try
                {
                    DataTable dtGoods = new DataTable();
                    dtGoods.Columns.Add("Goods_ID", Type.GetType("System.Int32"));
                    dtGoods.Columns.Add("Goods_GJC", Type.GetType("System.String"));
                    dtGoods.Columns.Add("Goods_SsTimes", Type.GetType("System.Int32"));
                    dtGoods.Columns.Add("Goods_SSPeoples", Type.GetType("System.Int32"));
                    dtGoods.Columns.Add("Goods_ZB", Type.GetType("System.Decimal"));
                    dtGoods.Columns.Add("Goods_DjTimes", Type.GetType("System.Int32"));
                    dtGoods.Columns.Add("Goods_SCDJTimes", Type.GetType("System.Decimal"));
                    dtGoods.Columns.Add("Goods_DJL", Type.GetType("System.Decimal"));
                    dtGoods.Columns.Add("Goods_BBCounts", Type.GetType("System.Int32"));
                    dtGoods.Columns.Add("Goods_ZHL", Type.GetType("System.Decimal"));
                    dtGoods.Columns.Add("Goods_ZTC", Type.GetType("System.Decimal"));
                    // Treats the reply as a list of objects by splitting on ",{". Each piece is
                    // one keyword record, with the surrounding brackets left on the first and last
                    // pieces.
                    string[] strArray = html.Split(new string[] { ",{" }, StringSplitOptions.None);
                    for (int i = 0; i < strArray.Length; i++)
                    {
                        DataRow row = dtGoods.NewRow();
                        string str4 = strArray[i];
                        // Splits a record into key/value pairs at each comma followed by a quote.
                        // Records that do not give exactly 11 pairs are skipped without a row.
                        string[] strArray2 = Regex.Split(str4, ",\"", RegexOptions.IgnoreCase);
                        if (strArray2.Length == 11)
                        {
                            // Keeps the text after the first colon and strips the surrounding
                            // quotes to get the keyword.
                            string gjc = ConvertHelper.GetString(strArray2[0].Split(new char[] { ':' }, StringSplitOptions.None)[1]).TrimEnd(new char[] { '"' }).TrimStart(new char[] { '"' });
                            int ssPeoples = ConvertHelper.GetInteger(strArray2[1].Split(new char[] { ':' }, StringSplitOptions.None)[1]);
                            int ssTimes = ConvertHelper.GetInteger(strArray2[2].Split(new char[] { ':' }, StringSplitOptions.None)[1]);
                            double zb = ConvertHelper.GetDouble(strArray2[3].Split(new char[] { ':' }, StringSplitOptions.None)[1]);
                            // Fields 4, 5, 6, 9 and 10 drop a fixed four-character prefix instead
                            // of splitting on the colon, which relies on their keys keeping that
                            // length. Field 7 is never read.
                            int djTimes = ConvertHelper.GetInteger(strArray2[4].Substring(4));
                            double scdjTimes = ConvertHelper.GetDouble(strArray2[5].Substring(4));
                            double dj = ConvertHelper.GetDouble(strArray2[6].Substring(4));
                            // The count pair may end with a closing brace, so the brace is trimmed
                            // before the quotes.
                            int bbCounts = ConvertHelper.GetInteger(strArray2[8].Split(new char[] { ':' }, StringSplitOptions.None)[1].TrimEnd(new char[] { '}' }).TrimEnd(new char[] { '"' }).TrimStart(new char[] { '"' }));
                            double zhl = ConvertHelper.GetDouble(strArray2[9].Substring(4));
                            double ztc = ConvertHelper.GetDouble(strArray2[10].Substring(4).TrimEnd(new char[] { '}' }));
                            int count = dtGoods.Rows.Count;
                            // IDs number only the accepted records, starting at 1, so skipped
                            // records leave no gaps.
                            row["Goods_ID"] = count + 1;
                            row["Goods_GJC"] = gjc;
                            row["Goods_SsTimes"] = ssTimes;
                            // Fractions become percentages with two decimals, for example 0.0567
                            // becomes 5.67. Goods_ZTC is only rounded, not scaled.
                            row["Goods_ZB"] = Math.Round((double)(zb * 100.0), 2);
                            row["Goods_DjTimes"] = djTimes;
                            row["Goods_SCDJTimes"] = Math.Round((double)(scdjTimes * 100.0), 2);
                            row["Goods_SSPeoples"] = ssPeoples;
                            row["Goods_DJL"] = Math.Round((double)(dj * 100.0), 2);
                            row["Goods_BBCounts"] = bbCounts;
                            row["Goods_ZHL"] = Math.Round((double)(zhl * 100.0), 2);
                            row["Goods_ZTC"] = Math.Round(ztc, 2);
                            dtGoods.Rows.Add(row);
                        }
                    }
                    return dtGoods;
                }
                catch
                {
                }
            }
            return null;
        }
    }
}
