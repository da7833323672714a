/*
 * Looks up each checked keyword of a DataGridView on Taobao search and writes the listing count
 * and sales statistics back into that keyword's row. FillOddRows and FillEvenRows split the grid
 * by row parity so two worker threads can share it. Every grid write goes through dgvs.Invoke to
 * UpdateRowData or MarkRowNotFetched. The static flags threadTagOne1 and threadTagOne2 act as run
 * switches: a loop stops as soon as its flag reads 0 and clears it when done, and a finished loop
 * that sees both flags at 0 invokes OnFetchCompleted. dgvs and btn must be set, and the flags set
 * nonzero, before a loop starts.
 */
#region
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using HtmlAgilityPack;
using HtmlDocument = HtmlAgilityPack.HtmlDocument;
using Telerik.WinControls.UI;
using ZalroLio.Common;
using HttpUtility = System.Web.HttpUtility;
using userLib;
#endregion

namespace TaobaoSEO.FilterWord
{
    /// <summary>
    /// Instance fields are shared by every thread that runs FillOddRows or FillEvenRows on the same
    /// object, while the two static flags are shared across all instances.
    /// </summary>
    public class getMoreArg
    {
        //淘宝SEOapi接口类
        private TaobaoSEO.tbseoapi.tbseoapi seoApi = new TaobaoSEO.tbseoapi.tbseoapi();

        public RadForm RF = null;

        /// <summary>
        /// OnFetchCompleted resets this button's text to 获取黄金参数 when fetching ends.
        /// </summary>
        public RadButton btn = null;
        /// <summary>
        /// Both loops read and fill this grid. Cell 1 is the check mark, cell 2 the keyword, cell 3
        /// a value UpdateRowData divides with, and cells 4 to 11 receive results. Every write goes
        /// through its Invoke, so it needs a created window handle.
        /// </summary>
        public DataGridView dgvs = null;
        public RadGridView rdv = null;

        /// <summary>
        /// UpdateRowData holds this lock around its cell writes.
        /// </summary>
        private object syncRoot = new object();
        /// <summary>
        /// Stays 0 until the first OnFetchCompleted shows its message, then becomes 1, so later
        /// completions on the same instance only reset the button and sorting. A caller can set it
        /// back to 0 to show the message again.
        /// </summary>
        public int tstimes = 0;

        public getMoreArg()
        {
        }


        /// <summary>
        /// 如果线程是1，终止线程1，线程2会执行相应操作。线程2为0则结束运行任务
        /// </summary>
        public static int threadTagOne1 = 0;
        /// <summary>
        /// 如果线程是1，终止线程2，线程1会执行相应操作。线程1为0则结束运行任务
        /// </summary>
        public static int threadTagOne2 = 0;

        /// <summary>
        /// Handles rows 1, 3, 5 and so on. Pass index works on row 2*index+1, and the loop stops
        /// once that row is past the end; a five-row grid, for example, stops after rows 1 and 3.
        /// It also stops as soon as threadTagOne1 reads 0, so another thread can end it by clearing
        /// the flag, and nothing runs if the flag is 0 on entry.
        /// </summary>
        public void FillOddRows()
        {
            // An empty grid returns at once, without clearing the flag or invoking
            // OnFetchCompleted.
            if (dgvs.Rows.Count == 0)
            {
                return;
            }
            try
            {
                for (int index = 0; index < dgvs.Rows.Count; index++)
                {
                    if ((2 * index + 1) >= dgvs.Rows.Count)
                    {
                        threadTagOne1 = 0;
                    }
                    if (threadTagOne1 == 0)
                    {
                        break;
                    }
                    //每处理30行暂停30秒
                    if (!(index == 0) && index % 30 == 0)
                    {
                        // Passes are counted with skipped rows included, so the pause falls before
                        // odd rows 61, 121 and so on.
                        System.Threading.Thread.Sleep(30*1000);
                    }
                    try
                    {
                        // A row is skipped when its check cell 1 is empty or false, or when cell 6
                        // already holds something other than 未获取. Rows that MarkRowNotFetched
                        // marked are therefore tried again on a later run.
                        if ((((dgvs.Rows[2*index + 1].Cells[1].Value == null) || (dgvs.Rows[2*index + 1].Cells[1].Value.ToString() == "")) || (dgvs.Rows[2*index + 1].Cells[1].Value.ToString().ToLower() == "false")) || (((dgvs.Rows[2*index + 1].Cells[6].Value != null) && (dgvs.Rows[2*index + 1].Cells[6].Value.ToString() != "")) && (dgvs.Rows[2*index + 1].Cells[6].Value.ToString() != "未获取")))
                        {
                            continue;
                        }
                        string keyword = dgvs.Rows[(2*index + 1)].Cells[2].Value.ToString();
                        // The keyword is URL-encoded as GB2312, and the query asks for all items
                        // in grid style sorted by renqi-desc.
                        string requestUrl = "http://s.taobao.com/search?q=" + HttpUtility.UrlEncode(keyword, System.Text.Encoding.GetEncoding("gb2312")) + "&commend=all&style=grid&tab=all&sort=renqi-desc";
                        string html = HtmlFetcher.GetHtmlString(requestUrl);
                        int index1 = 0;
                        // A page under 700 characters counts as a failed load and is fetched again
                        // with GetHtmlString1, up to five more times. A short page that never
                        // grows is still parsed below; only an empty string marks the row as not
                        // fetched.
                        while (html.Length < 700 && index1 < 5)
                        {
                            index1++;
                            System.Threading.Thread.Sleep(10);
                            html = HtmlFetcher.GetHtmlString1(requestUrl);
                        }
                        RowAction method = new RowAction(MarkRowNotFetched);
                        if (html == "")
                        {
                            dgvs.Invoke(method, new object[] { dgvs, (int) ((2*index + 1)) });
                        }
                        else
                        {
                            string searchNum = "";
                            HtmlDocument doc = new HtmlDocument();
                            doc.LoadHtml(html);
                            HtmlNode htmlNode = doc.DocumentNode;
                            // When the page shows a bar containing 所有宝贝, its first link is fetched
                            // with the same sort appended, and that page is parsed in place of the
                            // first. This second fetch has no retry.
                            HtmlNode node = htmlNode.SelectSingleNode("//div[@class='combobar-copy row']");
                            if ((node != null) && (node.InnerText.IndexOf("所有宝贝") > -1))
                            {
                                requestUrl = "http://s.taobao.com" + node.SelectSingleNode("./div/a").Attributes["href"].Value;
                                html = HtmlFetcher.GetHtmlString(requestUrl + "&sort=renqi-desc");
                                doc.LoadHtml(html);
                                htmlNode = doc.DocumentNode;
                            }
                            // A page carrying the legal-restriction notice gets the row marked
                            // 未获取.
                            if (html.IndexOf("根据相关法律法规和政策，无法显示") > -1)
                            {
                                dgvs.Invoke(method, new object[] { dgvs, (int) ((2*index + 1)) });
                            }
                            else
                            {
                                try
                                {
                                    HtmlNode node3 = htmlNode.SelectSingleNode("//li[@class='result-info' or @class='result-count-cont']");
                                    HtmlNode node4 = htmlNode.SelectSingleNode("//span[@class='h']");
                                    if (node3 != null)
                                    {
                                        // The result-info text keeps any surrounding text other
                                        // than 件宝贝. UpdateRowData later reads the number from
                                        // this value.
                                        searchNum = node3.InnerText.Replace("件宝贝", "");
                                    }
                                    else
                                    {
                                        // Without a result-info node, the count comes from the
                                        // span of class h. If that span is missing too, this line
                                        // throws, the empty catch leaves searchNum empty, and the
                                        // row is marked not fetched.
                                        searchNum = node4.InnerText.Trim();
                                        if (searchNum.IndexOf("万") > -1)
                                        {
                                            // A count given in units of 万 is scaled, so 3.5万
                                            // becomes 35000.
                                            searchNum = (ConvertHelper.GetDouble(searchNum.Replace("万", "").Trim())*10000.0).ToString();
                                        }
                                    }
                                }
                                catch (Exception)
                                {
                                }
                                if (string.IsNullOrEmpty(searchNum))
                                {
                                    dgvs.Invoke(method, new object[] { dgvs, (int) ((2*index + 1)) });
                                }
                                else
                                {
                                    // Item titles are taken as h3 nodes of class summary; if there
                                    // are none, the row is marked not fetched.
                                    HtmlNodeCollection nodes = htmlNode.SelectNodes("//h3[@class='summary']");
                                    if (nodes == null)
                                    {
                                        dgvs.Invoke(method, new object[] { dgvs, (int) ((2*index + 1)) });
                                    }
                                    else
                                    {
                                        string[] strings = new string[0x14];
                                        List<double> strCJCD = new List<double>();
                                        int max = 0;
                                        int min = 0;
                                        double pinjun = 0.0;
                                        string str3 = "无";
                                        string str4 = "";
                                        // getDouFuK receives the whole node list, and its result
                                        // goes unchanged into cell 10 through UpdateRowData.
                                        int min_doufuk = TaobaoSEO.business.getMoreArg.getDouFuK(nodes);
                                        // At most the first 20 summary nodes are read below.
                                        int count = nodes.Count > 20 ? 20 : nodes.Count;
                                        try
                                        {
                                            // The item id is cut from the fourth summary node's
                                            // HTML: the text after the first id= up to the next
                                            // quote, then up to any &. For example, id=123&x=1"
                                            // gives 123. Fewer than four nodes, or no id= in the
                                            // text, throws, and the catch stores 暂无数据 instead. The
                                            // lookup result ends up in cell 11.
                                            string inner = nodes[3].InnerHtml;
                                            string str6 = inner.Split(new string[] { "id=" }, StringSplitOptions.None)[1];
                                            string str7 = str6.Substring(0, str6.IndexOf("\""));
                                            if (str7.IndexOf("&") > -1)
                                            {
                                                str7 = str7.Substring(0, str7.IndexOf("&"));
                                            }
                                            //获取进出比
                                            str4 = this.seoApi.regjcyxlm(str7);
                                        }
                                        catch
                                        {
                                            str4 = "暂无数据";
                                        }
                                        // Starting at 3 skips the first three summary nodes, so at
                                        // most 17 items, nodes 3 to 19, supply sales figures.
                                        for (int i = 3; i < count; i++)
                                        {
                                            HtmlNode node5 = nodes[i].SelectSingleNode("../div/div[@class='col end dealing']");
                                            HtmlNode node6 = nodes[i].SelectSingleNode("../ul/li[@class='deal' or @class='price']/span");
                                            HtmlNode node7 = nodes[i].SelectSingleNode("../../div/div/ul/li[@class='sale']");
                                            HtmlNode node8 = nodes[i].SelectSingleNode("../div/div[@class='col dealing']");
                                            // An item where none of the four figure nodes is found
                                            // adds nothing to the statistics.
                                            if (!((node5 == null) && (node6 == null) && ((node7 == null) && (node8 == null))))
                                            {
                                                string str8 = "";
                                                // The figure is taken from the first node found, in
                                                // this order: col end dealing, then the deal or
                                                // price span, then col dealing, then the sale item.
                                                if ((node5 != null) || (node6 != null))
                                                {
                                                    str8 = (node5 == null) ? node6.InnerText.Trim() : node5.InnerText.Trim();
                                                    // Only the text before the first 人 or space is kept.
                                                    // So 1234人付款 gives 1234, and 1.2万人 gives 1.2万, which
                                                    // the next step turns into 12000.
                                                    str8 = str8.Replace("人", " ").Split(new char[] { ' ' })[0];
                                                    if (str8.IndexOf("万") > -1)
                                                    {
                                                        str8 = (ConvertHelper.GetDouble(str8.Replace("万", ""))*10000.0).ToString();
                                                    }
                                                }
                                                else if (node8 != null)
                                                {
                                                    str8 = node8.InnerText;
                                                    str8 = str8.Replace("人", " ").Split(new char[] { ' ' })[0];
                                                    if (str8.IndexOf("万") > -1)
                                                    {
                                                        str8 = (ConvertHelper.GetDouble(str8.Replace("万", ""))*10000.0).ToString();
                                                    }
                                                }
                                                else
                                                {
                                                    str8 = node7.InnerText.Trim();
                                                    // The sale text keeps everything before its first 人;
                                                    // with no 人, the group and the figure are empty.
                                                    Match match = Regex.Match(str8, @"(.*?)人", RegexOptions.Multiline | RegexOptions.IgnoreCase);
                                                    str8 = match.Groups[1].Value;
                                                }
                                                strings[i] = str8;
                                                // ConvertHelper.GetDouble turns each figure into the
                                                // number used for the average, maximum and minimum.
                                                strCJCD.Add(ConvertHelper.GetDouble(str8));
                                            }
                                        }
                                        // An empty list gives an average of 0.
                                        pinjun = GetAverage(strCJCD);
                                        // After sorting, the first entry is the minimum and the
                                        // last the maximum; 100, 250 and 301, for example, give
                                        // min 100 and max 301. The int casts drop fractions, and
                                        // with no figures both stay 0.
                                        strCJCD.Sort();
                                        if (strCJCD.Count != 0)
                                        {
                                            max = (int) strCJCD[strCJCD.Count - 1];
                                            min = (int) strCJCD[0];
                                        }
                                        for (int i = nodes.Count; i < 20; i++)
                                        {
                                            strings[i] = "无数据";
                                        }
                                        RowDataUpdater updater = new RowDataUpdater(UpdateRowData);
                                        // Invoke runs UpdateRowData on the grid's thread and
                                        // blocks this worker until the cells are written.
                                        dgvs.Invoke(updater, new object[] { dgvs, (int) ((2*index + 1)), (double) pinjun, (int) max, (int) min, searchNum, str3, str4, (int) min_doufuk });
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception exception)
                    {
                        // An exception in one row is shown in a message box from this worker
                        // thread, and the loop then moves on to the next row.
                        MessageBox.Show(exception.Message + exception.StackTrace);
                    }
                }
            }
            catch
            {
                throw;
            }
            // The loop clears its own flag first; the completion handler then runs only if the
            // other loop's flag is 0 as well.
            threadTagOne1 = 0;
            if (threadTagOne1 == 0 && threadTagOne2 == 0)
            {
                CompletionCallback callback = new CompletionCallback(OnFetchCompleted);
                dgvs.Invoke(callback);
            }
        }

    /// <summary>
    /// 普通的获取url访问线程
    /// </summary>
    /// <param name="Url"></param>
    /// <returns></returns>
    public static string GetHtmlString(string Url)
    {
      // The process-wide connection limit is raised to 512 on every call, even before the Url
      // check. The new limit applies to every later HttpWebRequest in the process.
      string sWebContent = "";


      //修改关于并发的无法访问情况
      ServicePointManager.DefaultConnectionLimit = 512;

      if (!string.IsNullOrEmpty(Url))
      {

        try
        {
          //设置HttpWebRequest基本信息
          HttpWebRequest myRequest = (HttpWebRequest)HttpWebRequest.Create(Url);

          //设置请求方式：get、post
          myRequest.KeepAlive = false;
          // The response must start within 20 seconds.
          myRequest.Timeout = 20000;
          myRequest.Accept = "*/*";

          //设置浏览器版本等信息
          myRequest.Referer = "http://www.taobao.com";
          myRequest.UserAgent = "Mozilla/4.0 (compatible; MSIE 8.0; Windows NT 5.1; Trident/4.0; .NET CLR 2.0.50727; .NET CLR 3.0.04506.648; .NET CLR 3.5.21022; .NET4.0C; .NET4.0E)";
          myRequest.Method = "GET";


          string cookie = "";

          // The cookie header is sent with an empty value.
          myRequest.Headers.Add("cookie:" + cookie);
          myRequest.Headers.Set("Pragma", "no-cache");


          //获取页面信息
          HttpWebResponse WebResponse = (HttpWebResponse)myRequest.GetResponse();
          Stream s = WebResponse.GetResponseStream();

          // The body is decoded as UTF-8 whatever charset the server declares.
          StreamReader sr = new StreamReader(s, Encoding.UTF8);
          sWebContent = sr.ReadToEnd();
          sr.Close();
          s.Close();
          WebResponse.Close();

        }
        catch
        {
          // Any exception returns an empty string, including a timeout or an HTTP error status
          // that GetResponse throws. So does a null or empty Url.
          return "";
        }
      }
      return sWebContent;
    }
        /// <summary>
        /// Mean rounded to 2 decimals. For example, 100, 250 and 301 give 217. An empty list gives
        /// 0.
        /// </summary>
        private double GetAverage(List<double> strCJCD)
        {
            if (strCJCD.Count == 0)
            {
                return 0.0;
            }
            double num = 0.0;
            for (int i = 0; i < strCJCD.Count; i++)
            {
                num += strCJCD[i];
            }
            // Math.Round with no mode rounds midpoints to the even digit.
            return Math.Round((double) (num / strCJCD.Count), 2);
        }

        /// <summary>
        /// 设置gridview的值的线程
        /// </summary>
        /// <param name="grid"></param>
        /// <param name="rowIndex"></param>
        private void MarkRowNotFetched(DataGridView grid, int rowIndex)
        {
            // Writes 未获取 into result cells 4 to 9 and leaves cells 10 and 11 unchanged. Because
            // cell 6 then reads 未获取, the fill loops treat the row as still to fetch. Errors, such
            // as a row index no longer in the grid, are ignored.
            try
            {
                grid.Rows[rowIndex].Cells[4].Value = "未获取";
                grid.Rows[rowIndex].Cells[5].Value = "未获取";
                grid.Rows[rowIndex].Cells[6].Value = "未获取";
                grid.Rows[rowIndex].Cells[7].Value = "未获取";
                grid.Rows[rowIndex].Cells[8].Value = "未获取";
                grid.Rows[rowIndex].Cells[9].Value = "未获取";
            }
            catch
            {
            }
        }

        /// <summary>
        /// Mirrors FillOddRows for rows 0, 2, 4 and so on, under threadTagOne2. It stops once
        /// 2*index is past the end; a five-row grid, for example, stops after rows 0, 2 and 4.
        /// </summary>
        public void FillEvenRows()
        {
            if (dgvs.Rows.Count == 0)
            {
                return;
            }
            try
            {
                for (int index = 0; index < dgvs.Rows.Count; index++)
                {
                    if ((2 * index) >= dgvs.Rows.Count)
                    {
                        threadTagOne2 = 0;
                    }
                    if (threadTagOne2 == 0)
                    {
                        break;
                    }
                    if (!(index == 0) && index % 30 == 0)
                    {
                        // The pause falls before even rows 60, 120 and so on.
                        System.Threading.Thread.Sleep(30 * 1000);
                    }

                    // Unlike FillOddRows, an exception within one row is swallowed without a
                    // message, and the loop moves on.
                    try
                    {
                        // Same skip rule as in FillOddRows: an unchecked row, or a cell 6 already
                        // filled with something other than 未获取.
                        if ((((dgvs.Rows[2 * index].Cells[1].Value == null) || (dgvs.Rows[2 * index].Cells[1].Value.ToString() == "")) || (dgvs.Rows[2 * index].Cells[1].Value.ToString().ToLower() == "false")) || (((dgvs.Rows[2 * index].Cells[6].Value != null) && (dgvs.Rows[2 * index].Cells[6].Value.ToString() != "")) && (dgvs.Rows[2 * index].Cells[6].Value.ToString() != "未获取")))
                        {
                            continue;
                        }
                        string keyword = dgvs.Rows[(2 * index)].Cells[2].Value.ToString();
                        string requestUrl = "http://s.taobao.com/search?q=" + HttpUtility.UrlEncode(keyword, System.Text.Encoding.GetEncoding("gb2312")) + "&commend=all&style=grid&tab=all&sort=renqi-desc";
                        string html = HtmlFetcher.GetHtmlString(requestUrl);
                        int index1 = 0;
                        // Same retry rule: up to five more fetches while the page is under 700
                        // characters.
                        while (html.Length < 700 && index1 < 5)
                        {
                            index1++;
                            System.Threading.Thread.Sleep(10);
                            html = HtmlFetcher.GetHtmlString1(requestUrl);
                        }
                        RowAction method = new RowAction(MarkRowNotFetched);
                        if (html == "")
                        {
                            dgvs.Invoke(method, new object[] { dgvs, (2 * index) });
                        }
                        else
                        {
                            string searchNum = "";
                            HtmlDocument doc = new HtmlDocument();
                            doc.LoadHtml(html);
                            HtmlNode htmlNode = doc.DocumentNode;
                            HtmlNode node = htmlNode.SelectSingleNode("//div[@class='combobar-copy row']");
                            if ((node != null) && (node.InnerText.IndexOf("所有宝贝") > -1))
                            {
                                requestUrl = "http://s.taobao.com" + node.SelectSingleNode("./div/a").Attributes["href"].Value;
                                html = HtmlFetcher.GetHtmlString(requestUrl + "&sort=renqi-desc");
                                doc.LoadHtml(html);
                                htmlNode = doc.DocumentNode;
                            }
                            if (html.IndexOf("根据相关法律法规和政策，无法显示") > -1)
                            {
                                dgvs.Invoke(method, new object[] { dgvs, (2 * index) });
                            }
                            else
                            {
                                try
                                {
                                    HtmlNode node3 = htmlNode.SelectSingleNode("//li[@class='result-info' or @class='result-count-cont']");
                                    HtmlNode node4 = htmlNode.SelectSingleNode("//span[@class='h']");
                                    if (node3 != null)
                                    {
                                        searchNum = node3.InnerText.Replace("件宝贝", "");
                                    }
                                    else
                                    {
                                        searchNum = node4.InnerText.Trim();
                                        if (searchNum.IndexOf("万") > -1)
                                        {
                                            searchNum = (ConvertHelper.GetDouble(searchNum.Replace("万", "").Trim()) * 10000.0).ToString();
                                        }
                                    }
                                }
                                catch (Exception)
                                {
                                }
                                if (string.IsNullOrEmpty(searchNum))
                                {
                                    dgvs.Invoke(method, new object[] { dgvs, (2 * index) });
                                }
                                else
                                {
                                    HtmlNodeCollection nodes = htmlNode.SelectNodes("//h3[@class='summary']");
                                    if (nodes == null)
                                    {
                                        dgvs.Invoke(method, new object[] { dgvs, (2 * index) });
                                    }
                                    else
                                    {
                                        string[] strings = new string[0x14];
                                        List<double> strCJCD = new List<double>();
                                        int max = 0;
                                        int min = 0;
                                        double pinjun = 0.0;
                                        string str3 = "无";
                                        string str4 = "";
                                        int min_doufuk = 0;

                                        min_doufuk = TaobaoSEO.business.getMoreArg.getDouFuK(nodes);
                                        int count = nodes.Count > 20 ? 20 : nodes.Count;
                                        try
                                        {
                                            string inner = nodes[3].InnerHtml;
                                            string str6 = inner.Split(new string[] { "id=" }, StringSplitOptions.None)[1];
                                            string str7 = str6.Substring(0, str6.IndexOf("\""));
                                            if (str7.IndexOf("&") > -1)
                                            {
                                                str7 = str7.Substring(0, str7.IndexOf("&"));
                                            }
                                            // The id cut from the fourth summary node goes to the
                                            // same lookup, and its result is written to cell 11.
                                            str4 = this.seoApi.regjcyxlm(str7);
                                        }
                                        catch
                                        {
                                            str4 = "暂无数据";
                                        }
                                        // Items 3 to 19 supply figures, chosen by the same node
                                        // priority as in FillOddRows.
                                        for (int i = 3; i < count; i++)
                                        {
                                            HtmlNode node5 = nodes[i].SelectSingleNode("../div/div[@class='col end dealing']");
                                            HtmlNode node6 = nodes[i].SelectSingleNode("../ul/li[@class='deal' or @class='price']/span");
                                            HtmlNode node7 = nodes[i].SelectSingleNode("../../div/div/ul/li[@class='sale']");
                                            HtmlNode node8 = nodes[i].SelectSingleNode("../div/div[@class='col dealing']");
                                            if (!((node5 == null) && (node6 == null) && ((node7 == null) && (node8 == null))))
                                            {
                                                string str8 = "";
                                                if ((node5 != null) || (node6 != null))
                                                {
                                                    str8 = (node5 == null) ? node6.InnerText.Trim() : node5.InnerText.Trim();
                                                    str8 = str8.Replace("人", " ").Split(new char[] { ' ' })[0];
                                                    if (str8.IndexOf("万") > -1)
                                                    {
                                                        str8 = (ConvertHelper.GetDouble(str8.Replace("万", "")) * 10000.0).ToString();
                                                    }
                                                }
                                                else if (node8 != null)
                                                {
                                                    str8 = node8.InnerText;
                                                    str8 = str8.Replace("人", " ").Split(new char[] { ' ' })[0];
                                                    if (str8.IndexOf("万") > -1)
                                                    {
                                                        str8 = (ConvertHelper.GetDouble(str8.Replace("万", "")) * 10000.0).ToString();
                                                    }
                                                }
                                                else
                                                {
                                                    str8 = node7.InnerText.Trim();
                                                    Match match = Regex.Match(str8, @"(.*?)人", RegexOptions.Multiline | RegexOptions.IgnoreCase);
                                                    str8 = match.Groups[1].Value;
                                                }
                                                strings[i] = str8;
                                                strCJCD.Add(ConvertHelper.GetDouble(str8));
                                            }
                                        }
                                        pinjun = GetAverage(strCJCD);
                                        strCJCD.Sort();
                                        if (strCJCD.Count != 0)
                                        {
                                            max = (int) strCJCD[strCJCD.Count - 1];
                                            min = (int) strCJCD[0];
                                        }
                                        for (int i = nodes.Count; i < 20; i++)
                                        {
                                            strings[i] = "无数据";
                                        }
                                        RowDataUpdater del = new RowDataUpdater(UpdateRowData);
                                        // The argument order must match the RowDataUpdater
                                        // signature, since Invoke passes the array positionally.
                                        dgvs.Invoke(del, new object[] { dgvs, (2 * index), pinjun, (int)max, (int)min, searchNum, str3, str4, (int)min_doufuk });
                                    }
                                }
                            }
                        }
                    }
                    catch
                    {
                    }
                }
                // Here, clearing the flag and checking for completion happen inside the outer try,
                // after the loop ends.
                threadTagOne2 = 0;
                if (threadTagOne1 == 0 && threadTagOne2 == 0)
                {
                    CompletionCallback callback = new CompletionCallback(OnFetchCompleted);
                    dgvs.Invoke(callback);
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Invoke calls MarkRowNotFetched through this delegate with the grid and a row index.
        /// </summary>
        private delegate void RowAction(DataGridView rgv, int i);

        /// <summary>
        /// Invoke calls UpdateRowData through this delegate; the fill loops build object arrays in
        /// this exact order.
        /// </summary>
        private delegate void RowDataUpdater(DataGridView dgv, int i, double pinjun, int max, int min, string shuliang, string sczd, string yxlm,int min_doufuk);

        /// <summary>
        /// Runs on the grid's thread through Invoke and holds syncRoot while writing. Cells 4 to 7
        /// get the count, average, max and min, cell 10 the getDouFuK value and cell 11 the lookup
        /// text. unusedValue is never written.
        /// </summary>
        private void UpdateRowData(DataGridView grid, int rowIndex, double average, int max, int min, string searchCount, string unusedValue, string conversion, int minDouFuK)
        {
            bool lockTaken = false;
            try
            {
                Monitor.Enter(this.syncRoot, ref lockTaken);
                try
                {
                    grid.Rows[rowIndex].Cells[4].Value = searchCount;
                    grid.Rows[rowIndex].Cells[5].Value = average;
                    grid.Rows[rowIndex].Cells[6].Value = max;
                    grid.Rows[rowIndex].Cells[7].Value = min;
                    grid.Rows[rowIndex].Cells[10].Value = minDouFuK;

                    grid.Rows[rowIndex].Cells[11].Value = conversion;

                    // Cells 8 and 9 are computed only when cell 3 has text. A null cell 3 throws
                    // here, and the message box reports it after cells 4 to 7, 10 and 11 have
                    // already been written.
                    if (!string.IsNullOrEmpty(grid.Rows[rowIndex].Cells[3].Value.ToString()))
                    {
                        // Cell 8 is cell 3 divided by the average, to four decimals; 500 over 217,
                        // for example, gives 2.3041.
                        double num = Math.Round((double) (ConvertHelper.GetDouble(grid.Rows[rowIndex].Cells[3].Value.ToString()) / average), 4);
                        string str = num.ToString();
                        // A quotient of 0, as from a zero cell 3, is shown as 无效参数.
                        if (str == "0")
                        {
                            grid.Rows[rowIndex].Cells[8].Value = "无效参数";
                        }
                        else if (str.IndexOf("穷大") > -1)
                        {
                            grid.Rows[rowIndex].Cells[8].Value = "1000";
                        }
                        else
                        {
                            grid.Rows[rowIndex].Cells[8].Value = str;
                        }
                        // Cell 9 holds the listing count divided by cell 3. For example, 35000 /
                        // 500 gives 70. The first number in the count is used, with separators
                        // removed.
                        num = Math.Round((double) (ConvertHelper.GetCount(searchCount) / ConvertHelper.GetDouble(grid.Rows[rowIndex].Cells[3].Value)), 4);
                        string str2 = num.ToString();
                        // An infinite ratio, as from a zero cell 3, is shown as 无效参数.
                        if (str2.IndexOf("穷大") > -1)
                        {
                            grid.Rows[rowIndex].Cells[9].Value = "无效参数";
                        }
                        else
                        {
                            grid.Rows[rowIndex].Cells[9].Value = str2;
                        }
                    }
                }
                catch (Exception exception)
                {
                    MessageBox.Show(exception.Message + exception.StackTrace);
                }
            }
            finally
            {
                // Exit is called only when Enter actually took the lock.
                if (lockTaken)
                {
                    Monitor.Exit(this.syncRoot);
                }
            }
        }

        private delegate void CompletionCallback();

        /// <summary>
        /// Runs on the grid's thread through Invoke from whichever loop finishes with both flags at
        /// 0.
        /// </summary>
        private void OnFetchCompleted()
        {
            try
            {
                // tstimes keeps the message to the first completion on this instance.
                if (tstimes == 0)
                {
                    tstimes = 1;
                    MessageBox.Show("黄金参数获取完成，如果存在未获取的数据，请勾选并点击按钮再次获取！", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                btn.Text = "获取黄金参数";
                // Restores header-click sorting on every column.
                SetColumnsSortable(dgvs, true);
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Automatic lets a header click sort that column, while NotSortable blocks it. The fill
        /// loops address rows by index, so a sort moves which row each result lands in.
        /// </summary>
        private void SetColumnsSortable(DataGridView grid, bool sortable)
        {
            for (int i = 0; i < grid.ColumnCount; i++)
            {
                if (sortable)
                {
                    grid.Columns[i].SortMode = DataGridViewColumnSortMode.Automatic;
                }
                else
                {
                    grid.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                }
            }
        }
    }
}
