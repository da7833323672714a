/*
 * Builds a query URL from a space-separated keyword and a date window, fetches the response with a
 * caller-supplied cookie, and parses the text by string splitting into an 11-column DataTable of
 * keyword metrics. getData is the only method and holds no state between calls. A failed fetch or
 * an empty or "[[[]]]" reply shows a message box and returns null. A parse exception returns null
 * with no message. Callers must therefore check for null before using the table.
 */
using System;
using System.Text;
using System.Data;
using System.Web;

namespace updateData
{
    /// <summary>
    /// 淘宝魔方接口
    /// </summary>
    public class getTCData
    { 
        /// <summary>
        ///   通过魔方接口获取数据
        /// </summary>
        /// <param name="name">国家词</param>
        /// <param name="cookie">cookie</param>
        public static DataTable getData(string name, string cookie,string ZY)
        {
            string html = "";

            string shortCode = ""; ;//竞争词
            string start_time = ""; ;//时间区间
            string end_time = ""; ;
            string js_time = "";
            string cid = "";
            string Fix_time = "";

            string ck = name;
            // The keyword is split on spaces with empty pieces dropped, so "red  shoe" yields two
            // words, not three.
            string[] ckj = ck.Split(new string[] { @" " }, StringSplitOptions.RemoveEmptyEntries);
            name = "";
            if (ckj.Length > 1)
            {
                for (int j = 0; j < ckj.Length; j++)
                {
                    // Each word is encoded on its own and joined with %20, because
                    // HttpUtility.UrlEncode would turn a space into "+"; "red shoe" becomes
                    // "red%20shoe".
                    ckj[j] = HttpUtility.UrlEncode(ckj[j], System.Text.Encoding.GetEncoding("utf-8"));
                    if (j != ckj.Length - 1)
                    {
                        name += ckj[j] + "%20";
                    }
                    else
                    {
                        name += ckj[j];
                    }
                }
            }
            else
            {
                // A single word is encoded as a whole.
                name = HttpUtility.UrlEncode(ckj[0], System.Text.Encoding.GetEncoding("utf-8"));

            }

            // r1 gets the date seven days ago, while r2 and f0 both get yesterday; run on the
            // 10th, r1 is the 3rd and r2 the 9th.
            start_time = DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd");
            end_time = DateTime.Now.AddDays(-7).ToString("yyyy-MM-dd");
            js_time = DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd");
            // The same cid value fills both the tid and dfix segments, and Fix_time fills tfix.
            cid = "7";//类目
            Fix_time = "0";

            ///魔方数据URL
            if (ZY == "true")
            {
                // Only the exact, case-sensitive string "true" picks the /p/ path; any other
                // value, null included, falls to the /s/ path.
                shortCode = "http://mofang.taobao.com/p/proxy/query/1202/r1:" + end_time + "/r2:" + start_time + "/f0:" + js_time + "/tfix:" + Fix_time + "/tid:" + cid + "/dfix:" + cid + "/query:" + name + "?30008-254597-375315";
            }
            else
            {
                shortCode = "http://mofang.taobao.com/s/proxy/query/1202/r1:" + end_time + "/r2:" + start_time + "/f0:" + js_time + "/tfix:" + Fix_time + "/tid:" + cid + "/dfix:" + cid + "/query:" + name + "?30008-254597-375315";

            }

            try
            {
                // The URL, cookie and UTF-8 encoding go to SeoCommon.GetHtml_GET; the returned
                // text is the only input to the parsing below.
                html = userLib.SeoCommon.GetHtml_GET(shortCode, cookie, System.Text.Encoding.UTF8);

                // A null or empty reply, or one that is just "[[[]]]" after trimming, is treated
                // as no access rather than an empty result.
                if (string.IsNullOrEmpty(html) || html.Trim() == "[[[]]]")
                {
                    System.Windows.Forms.MessageBox.Show("请确保您是一次性订购魔方半年的用户", "提醒", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    return null;
                }
            }
            catch
            {
                // Any exception from the fetch ends the call here with a hint box and a null
                // result.
                System.Windows.Forms.MessageBox.Show("出现此提醒，需要注意一下两点：\r\n" +
                    "\t\t1、请确保没有多处登录！\r\n" +
                    "\t\t2、请安装net3.5或者升级IE至IE7（含）以上\r\n" +
                    "\t3、请确保您是一次性订购魔方半年的用户", "提醒", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                return null  ;
            }  
            




            if (html != "")
            {
              
                try
                {
                    DataTable tableHTML = new DataTable();

                    #region dataTableWrite_Pop

                    // Column order and types are fixed here; the ratio columns are Decimal so the
                    // rounded values below keep two places.
                    tableHTML.Columns.Add("Goods_ID", Type.GetType("System.Int32"));
                    tableHTML.Columns.Add("Goods_GJC", Type.GetType("System.String"));
                    tableHTML.Columns.Add("Goods_SsTimes", Type.GetType("System.Int32"));
                    tableHTML.Columns.Add("Goods_SSPeoples", Type.GetType("System.Int32"));
                    tableHTML.Columns.Add("Goods_ZB", Type.GetType("System.Decimal"));
                    tableHTML.Columns.Add("Goods_DjTimes", Type.GetType("System.Int32"));
                    tableHTML.Columns.Add("Goods_SCDJTimes", Type.GetType("System.Decimal"));
                    tableHTML.Columns.Add("Goods_DJL", Type.GetType("System.Decimal"));
                    tableHTML.Columns.Add("Goods_BBCounts", Type.GetType("System.Int32"));
                    tableHTML.Columns.Add("Goods_ZHL", Type.GetType("System.Decimal"));
                    tableHTML.Columns.Add("Goods_ZTC", Type.GetType("System.Decimal"));

                    DataRow drNew;

                    // Each ",{" marks the start of a new record, so every piece is parsed as one
                    // keyword.
                    string[] allKeywords = html.Split(new string[] { @",{" }, StringSplitOptions.None);


                    /*产出统计如下*/
                    //搜索词，搜索人气，搜索次数，搜索人数，转化指数，点击次数，市场点击次数，点击率，曝光度
                    for (int i = 0; i < allKeywords.Length; i++)
                    {

                        drNew = tableHTML.NewRow();

                        // Fields are split on a comma followed by a quote; a record must produce
                        // exactly 11 fields or it is skipped.
                        string[] allKeyword = System.Text.RegularExpressions.Regex.Split(allKeywords[i], @",""", System.Text.RegularExpressions.RegexOptions.IgnoreCase);

                        if (allKeyword.Length == 11)
                        {
                            ///国家词
                            string goods_gjc = YingLuo.Common.ConvertHelper.GetString(allKeyword[0].Split(new string[] { @":" }, StringSplitOptions.None)[1]).TrimEnd('"').TrimStart('"');
                            //竞争性
                            int goods_ss_peoples = YingLuo.Common.ConvertHelper.GetInteger(allKeyword[1].Split(new string[] { @":" }, StringSplitOptions.None)[1]);
                         
                            // Field 1 feeds Goods_SSPeoples and field 2 feeds Goods_SsTimes; each
                            // takes the text between the first and second colon.
                            int goods_ss_times = YingLuo.Common.ConvertHelper.GetInteger(allKeyword[2].Split(new string[] { @":" }, StringSplitOptions.None)[1]);
                            double goods_zb = YingLuo.Common.ConvertHelper.GetDouble(allKeyword[3].Split(new string[] { @":" }, StringSplitOptions.None)[1]);
                            //曝光度
                            int goods_DJTimes = YingLuo.Common.ConvertHelper.GetInteger(allKeyword[4].Substring(4));
                            //市场曝光度
                            double goods_SCDJTimes = YingLuo.Common.ConvertHelper.GetDouble(allKeyword[5].Substring(4));
                            //点击紧张指数
                          
                            double goods_DJL = YingLuo.Common.ConvertHelper.GetDouble(allKeyword[6].Substring(4)); 
                            //宝贝数量
                            int goods_bb_times = YingLuo.Common.ConvertHelper.GetInteger(allKeyword[8].Split(new string[] { @":" }, StringSplitOptions.None)[1].TrimEnd('}').TrimEnd('"').TrimStart('"'));

                            //商品转化率
                            double goods_ZHL = YingLuo.Common.ConvertHelper.GetDouble(allKeyword[9].Substring(4));

                            //直通车参考价
                            double goods_ZTC = YingLuo.Common.ConvertHelper.GetDouble(allKeyword[10].Substring(4).TrimEnd('}'));
                            // The ID is the row count before this add plus one, so accepted rows
                            // are numbered 1, 2, 3 and skipped records use no number.
                            int rows = tableHTML.Rows.Count;

                            drNew["Goods_ID"] = rows + 1;//抓取编号
                            drNew["Goods_GJC"] = goods_gjc;//国家词
                            drNew["Goods_SsTimes"] = goods_ss_times;//指数
                            // Ratio fields are scaled to percentages and rounded to two places,
                            // e.g. 0.0567 becomes 5.67.
                            drNew["Goods_ZB"] = Math.Round(goods_zb * 100, 2);

                            drNew["Goods_DjTimes"] = goods_DJTimes;//曝光率
                            drNew["Goods_SCDJTimes"] = Math.Round(goods_SCDJTimes * 100, 2);

                            drNew["Goods_SSPeoples"] = goods_ss_peoples;//竞争
                            drNew["Goods_DJL"] = Math.Round(goods_DJL * 100, 2);//点击率                    
                            drNew["Goods_BBCounts"] = goods_bb_times;//商品总数
                            drNew["Goods_ZHL"] = Math.Round(goods_ZHL * 100, 2);//转化率
                            // The ZTC value is rounded but not scaled.
                            drNew["Goods_ZTC"] = Math.Round(goods_ZTC, 2);//直通车参考价

                            tableHTML.Rows.Add(drNew);//新添加一条记录                     
                        }
                        else
                        {
                            // Records with any other field count are silently skipped, so the
                            // table may end up with fewer rows than records.
                            continue;
                        }
                        #endregion
                    }

                    // The table can be empty if no record had 11 fields.
                    return tableHTML;
                }
                catch
                {
                    // Any parse exception, such as a field with no colon or shorter than four
                    // characters, discards the whole table and returns null without a message.
                    return null;
                }
            }
            else
            {
                return null;
            }

        }
    }
}
