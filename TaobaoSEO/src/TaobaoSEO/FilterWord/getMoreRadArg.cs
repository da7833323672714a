/*
 * Fills the result grid's per-keyword metrics by scraping a search results page for each checked
 * row, with the work split across two workers: resultYY1_rd takes odd row indexes and resultYY2_rd
 * takes even ones. Each worker runs only while its own static flag is nonzero, and clearing that
 * flag stops it. For each row a worker fetches the search page and reads the total item count and
 * the sales figures of up to 17 listings. It averages those figures and looks up extra text for
 * one item through seoApi. All cell writes go through ResultGrid.Invoke, so they run on the grid's
 * thread. A worker that finishes and sees both flags at zero invokes OnFetchCompleted, which
 * restores the button caption and re-enables sorting.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Telerik.WinControls.UI;
using TaobaoSEO.tbseoapi;
using System.Windows.Forms;
using HtmlAgilityPack;
using HtmlDocument = HtmlAgilityPack.HtmlDocument;
using YingLuo.Common;
using System.Text.RegularExpressions;
using System.Threading;
using System.Web;
using TaobaoSEO.business;
using userLib;


namespace TaobaoSEO.FilterWord
{
    
    
    public class getMoreRadArg
    {
        /// <summary>
        /// Shared by both workers for the single-item lookup whose text ends up in cell 11.
        /// </summary>
        tbseoapi.tbseoapi seoApi = new TaobaoSEO.tbseoapi.tbseoapi();
        /// <summary>
        /// Wraps MarkRowUnavailable so a worker thread can run it on the grid's thread through
        /// Invoke.
        /// </summary>
        private delegate void RowUnavailableHandler(RadGridView rgv, int i);
        /// <summary>
        /// Matches SetRowResult's signature; Invoke passes the object array by position, so
        /// argument order decides the cells: the sixth value becomes the item count in cell 4 and
        /// the eighth lands in cell 11.
        /// </summary>
        private delegate void RowResultHandler(RadGridView dgv, int i, double pinjun, int max, int min, string shuliang, string sczd, string yxlm, int min_doufuk);


        /// <summary>
        /// Taken around SetRowResult's cell writes; since both workers reach SetRowResult through
        /// Invoke, those calls already arrive one at a time on the grid's thread.
        /// </summary>
        private object syncRoot = new object();


        /// <summary>
        /// ResultGrid and btn_rd must be set before a worker starts: the workers dereference
        /// ResultGrid at once, and OnFetchCompleted writes btn_rd.Text.
        /// </summary>
        public RadForm ResultForm = null;
        public RadButton btn_rd = null;
        public RadGridView ResultGrid = null;

        /// <summary>
        /// Run flags for the odd-row and even-row workers. A worker breaks out at its first check
        /// if its flag is 0, so the flag must be nonzero before the worker is called. Being static,
        /// the flags are shared by every instance.
        /// </summary>
        public static int threadTagOne1_rd = 0; public static int threadTagOne2_rd = 0;




        /// <summary>
        /// Set to 1 after the finish message is shown, so the message box appears once per instance
        /// even when both workers reach the completion step.
        /// </summary>
        public int tstimes = 0;
        //一组线程获取
        public void resultYY1_rd()
        {

            #region  一组线程获取
            // An empty grid does nothing at all: no flag change and no completion callback.
            if (ResultGrid.Rows.Count == 0)
            {
            }
            else
            {


                try
                {
                    // i counts pairs, and this worker handles row 2*i+1. For 10 rows it visits
                    // rows 1, 3, 5, 7 and 9, then stops at i=5 because 11 >= 10.
                    for (int i = 0; i < ResultGrid.Rows.Count; i++)
                    {
                      

                        // Running past the last odd row clears the shared flag, which both ends
                        // the loop and marks this worker as done for the completion check.
                        if (2 * i + 1 >= ResultGrid.Rows.Count)
                            threadTagOne1_rd = 0;
                        if (threadTagOne1_rd == 0)
                        {
                            break;
                        }

                        // Every 30 iterations the worker pauses for 30 seconds; i also counts rows
                        // that were skipped, so the pause falls every 30 odd rows whether they
                        // were fetched or not.
                        if (i != 0 && i % 30 == 0)
                            Thread.Sleep(30000);

                        // An exception for one row is shown in a message box from this worker
                        // thread, and the loop then goes on with the next row.
                        try
                        {

                            //如果不抓指数无任何动作
                            if (ResultGrid.Rows[2 * i + 1].Cells[1].Value == null || ResultGrid.Rows[2 * i + 1].Cells[1].Value.ToString() == "" || ResultGrid.Rows[2 * i + 1].Cells[1].Value.ToString().ToLower() == "false")
                            { }
                            else
                            {
                                //如果抓过指数直接跳过
                                if (ResultGrid.Rows[2 * i + 1].Cells[6].Value != null && ResultGrid.Rows[2 * i + 1].Cells[6].Value.ToString() != "" && ResultGrid.Rows[2 * i + 1].Cells[6].Value.ToString() != "未获取")
                                { }
                                else
                                {



                                    // Reached only when cell 1 is neither empty nor "false" and
                                    // cell 6 is empty or still holds the unavailable marker, so
                                    // rows that already have results are not fetched again. A null
                                    // keyword in cell 2 throws into the per-row catch.
                                    string keyWord= ResultGrid.Rows[2 * i + 1].Cells[2].Value.ToString();

                                    // The keyword is URL-encoded as GB2312 bytes; the rest of the
                                    // query string fixes the view style and sort order.
                                    string url = "http://s.taobao.com/search?q=" +
                                                   HttpUtility.UrlEncode(keyWord,
                                                                         System.Text.Encoding.GetEncoding("gb2312")) +
                                                   "&commend=all&style=grid&tab=all&sort=renqi-desc";
                                    // The first fetch sends browser cookies; a page shorter than
                                    // 700 characters counts as incomplete.
                                    string htmlString = HtmlFetcher.GetHtmlString(url);
                                    int ii = 0;
                                    // Retries up to 5 times with the cookie-less fetcher, 10 ms
                                    // apart, and stops early once a page of 700 or more characters
                                    // arrives. After 5 short pages the last one is used as it is.
                                    while (htmlString.Length < 700)
                                    {
                                        ii++;
                                        Thread.Sleep(10);
                                        htmlString = HtmlFetcher.GetHtmlString1(url);
                                        if (ii >= 5)
                                            break;
                                    }



                                    //委托
                                    RowUnavailableHandler unavailableHandler = new RowUnavailableHandler(MarkRowUnavailable);
                                    // Only an empty page, meaning every fetch failed, is rejected
                                    // here; a short but non-empty page still goes on to parsing.
                                    if (htmlString == "")
                                    {
                                        // Invoke blocks until MarkRowUnavailable has run on the
                                        // grid's thread, and then this row is skipped.
                                        ResultGrid.Invoke(unavailableHandler, new object[] { ResultGrid, 2 * i + 1 });
                                        continue;
                                    }

                                    string result= "";
                                    #region 提取商品数量
                                    //商品数
                                    HtmlDocument doc = new HtmlDocument();
                                    doc.LoadHtml(htmlString);
                                    HtmlNode node_file = doc.DocumentNode;
                                    {
                                        // When this bar's text contains the all-items wording, the
                                        // page its first link points to replaces the current one,
                                        // fetched with the same sort parameter appended. A bar
                                        // without that link throws into the per-row catch.
                                        HtmlNode SelectSingleNode = node_file.SelectSingleNode("//div[@class='combobar-copy row']");
                                        if (SelectSingleNode != null && SelectSingleNode.InnerText.IndexOf("所有宝贝") > -1)
                                        {
                                            url = "http://s.taobao.com"+SelectSingleNode.SelectSingleNode("./div/a").Attributes["href"].Value;
                                            htmlString = HtmlFetcher.GetHtmlString(url+"&sort=renqi-desc");
                                            doc.LoadHtml(htmlString);
                                            node_file = doc.DocumentNode;
                                        }
                                        // A page carrying this notice text is marked unavailable
                                        // instead of being parsed.
                                        if (htmlString.IndexOf("根据相关法律法规和政策，无法显示") > -1)
                                        {
                                            ResultGrid.Invoke(unavailableHandler, new object[] { ResultGrid, 2 * i + 1 });
                                            continue;
                                        }
                                        try
                                        {
                                            // The result-count node gives the item count with its
                                            // suffix stripped. When span.h is present, its text
                                            // overrides that, and a value such as "1.5万" becomes
                                            // 1.5 × 10000 = 15000.
                                            HtmlNode node_sss = node_file.SelectSingleNode("//li[@class='result-info' or @class='result-count-cont']");

                                            HtmlNode node_changeShow = node_file.SelectSingleNode("//span[@class='h']");
                                            if (node_sss != null)
                                                result = node_sss.InnerText.Replace("件宝贝", "");



                                            if (node_changeShow != null)
                                            {
                                                result = node_changeShow.InnerText.Trim();
                                                if (result.IndexOf("万") > -1)
                                                    result = (YingLuo.Common.ConvertHelper.GetDouble(result.Replace("万", "").Trim()) * 10000).ToString();
                                            }
                                        }
                                        catch (Exception)
                                        { }
                                        // No count from either node, including a parse error
                                        // swallowed just above, marks the row unavailable.
                                        if (string.IsNullOrEmpty(result))
                                        {
                                            ResultGrid.Invoke(unavailableHandler, new object[] { ResultGrid, 2 * i + 1 });
                                            continue;
                                        }
                                    }
                                    #endregion
                                    // Each matched heading is treated as one listing; the sales
                                    // text for each listing is looked up relative to its heading.
                                    HtmlNodeCollection HtmID = node_file.SelectNodes("//h3[@class='summary']");
                                    if (HtmID == null)
                                    {
                                        ResultGrid.Invoke(unavailableHandler, new object[] { ResultGrid, 2 * i + 1 });
                                        continue;
                                    }

                                    // dcxl collects one sales number per listing. yxlm keeps "无"
                                    // for the whole method, and bsss receives the lookup text.
                                    List<double> dcxl = new List<double>();
                                    int max = 0, min = 0;
                                    double pinjun = 0;
                                    string yxlm = "无";
                                    string bsss = "";
                                    //计算商品抵付款比值

                                    int min_doufuk = 0;
                                    // Computed from the full heading list; SetRowResult writes it
                                    // to cell 10.
                                    min_doufuk = TaobaoSEO.business.getMoreArg.getDouFuK(HtmID);

                                  
                                    //商品成交
                                    int count = HtmID.Count > 20 ? 20 : HtmID.Count;
                                    // The item id comes from the fourth heading's HTML. For
                                    // ...?id=12345&ns=1" the text after id= up to the quote is
                                    // 12345&ns=1, which is cut at & to give 12345. Fewer than four
                                    // headings, or no id= in that heading, throws here and gives
                                    // the no-data text instead.
                                    try
                                    {
                                        string item_id = HtmID[3].InnerHtml.Split(new string[] { "id=" }, StringSplitOptions.None)[1];
                                        string itemID = item_id.Substring(0, item_id.IndexOf("\""));
                                        if (itemID.IndexOf("&") > -1)
                                            itemID = itemID.Substring(0, itemID.IndexOf("&"));

                                        bsss = seoApi.regjcyxlm(itemID);
                                    }
                                    catch
                                    {
                                        bsss = "暂无数据";
                                    }

                                    // count is min(HtmID.Count, 20) and indexes start at 3, so
                                    // indexes 3 to 19 give at most 17 samples; with 3 or fewer
                                    // headings no sample is taken.
                                    for (int count_i = 3; count_i < count; count_i++)
                                    {


                                        #region 流量指数

                                        // Four alternative page layouts are probed relative to the
                                        // heading; which one matches decides how the sales text is
                                        // parsed below.
                                        HtmlNode nodecjsl = HtmID[count_i].SelectSingleNode("../div/div[@class='col end dealing']");
                                        HtmlNode nodecjsl_se = HtmID[count_i].SelectSingleNode("../ul/li[@class='deal' or @class='price']/span");

                                        HtmlNode nodecjsl_n = HtmID[count_i].SelectSingleNode("../../div/div/ul/li[@class='sale']");

                                        HtmlNode nodecjsl_nn = HtmID[count_i].SelectSingleNode("../div/div[@class='col dealing']");

                                        // A listing that matches none of the four layouts adds no
                                        // sample, so the average covers only listings that had a
                                        // sales node.
                                        if (nodecjsl != null || nodecjsl_se != null || nodecjsl_n != null || nodecjsl_nn != null)
                                        {
                                            string yueFuKuanliang = "";
                                            if (nodecjsl != null || nodecjsl_se != null)
                                            {
                                                // The first two layouts take precedence, nodecjsl
                                                // over nodecjsl_se. "1234人付款" becomes "1234 付款" and
                                                // then "1234"; "2.3万人" becomes "2.3万", which scales
                                                // to 2.3 × 10000 = 23000.
                                                yueFuKuanliang = (nodecjsl == null ? nodecjsl_se.InnerText.Trim() : nodecjsl.InnerText.Trim());
                                                yueFuKuanliang = yueFuKuanliang.Replace("人", " ").Split(' ')[0];
                                                if (yueFuKuanliang.IndexOf("万") > -1)
                                                    yueFuKuanliang = (YingLuo.Common.ConvertHelper.GetDouble(yueFuKuanliang.Replace("万", "")) * 10000).ToString();
                                            }
                                            else if (nodecjsl_nn != null)
                                            {
                                                // This layout's text is parsed the same way, with 万
                                                // scaling, but without trimming first.
                                                yueFuKuanliang = nodecjsl_nn.InnerText;
                                                yueFuKuanliang = yueFuKuanliang.Replace("人", " ").Split(' ')[0];
                                                if (yueFuKuanliang.IndexOf("万") > -1)
                                                    yueFuKuanliang = (YingLuo.Common.ConvertHelper.GetDouble(yueFuKuanliang.Replace("万", "")) * 10000).ToString();
                                            }
                                            else
                                            {
                                                // The lazy group takes the text before the first 人,
                                                // with no 万 scaling on this path; when there is no
                                                // match, Groups[1].Value is an empty string.
                                                yueFuKuanliang = nodecjsl_n.InnerText.Trim();
                                                Match matchmm = Regex.Match(yueFuKuanliang, "(.*?)人", RegexOptions.IgnoreCase | RegexOptions.Multiline);
                                                yueFuKuanliang = matchmm.Groups[1].Value;
                                            }
                                            dcxl.Add(YingLuo.Common.ConvertHelper.GetDouble(yueFuKuanliang));
                                        }
                                        #endregion


                                    }
                                    // The average is taken before sorting. With no samples,
                                    // GetAverage returns 0 and max/min stay 0.
                                    pinjun = GetAverage(dcxl);
                                    // Sorting after averaging yields max and min as the last and
                                    // first samples, truncated to int: samples 35 and 1200.7 give
                                    // min 35 and max 1200.
                                    dcxl.Sort();
                                    if (dcxl.Count != 0)
                                    {
                                        max = (int)dcxl[dcxl.Count - 1];
                                        min = (int)dcxl[0];
                                    }
                                    // A flag cleared while the row was being fetched stops the
                                    // worker before this row's results are written.
                                    if (threadTagOne1_rd == 0)
                                    {
                                        break;
                                    }
                                    //一组一组委托
                                    RowResultHandler resultHandler = new RowResultHandler(SetRowResult);
                                    // The values land as follows: result goes to cell 4 as text,
                                    // pinjun to cell 5, max and min to cells 6 and 7, bsss to cell
                                    // 11 and min_doufuk to cell 10.
                                    ResultGrid.Invoke(resultHandler, new object[] {ResultGrid,
                                                                    2 * i + 1,
                                                                    pinjun,
                                                                    max,
                                                                    min,
                                                                    result,
                                                                    yxlm,
                                                                    bsss,
                                                                    min_doufuk });
                                    
                                }
                            }
                        }
                        catch (Exception exc)
                        {
                            // The message box is shown on the worker thread and blocks it until it
                            // is dismissed.
                            MessageBox.Show(exc.Message + exc.StackTrace);
                        }
                       
                    }
                    
                }
                catch
                {
                    throw;
                }

                // Clearing this worker's flag and then checking both flags means completion is
                // signalled once the even-row worker's flag is also 0; if both workers finish
                // close together, both may invoke it.
                threadTagOne1_rd = 0;
                if (threadTagOne1_rd == 0 && threadTagOne2_rd == 0)
                {
                    FetchCompletedHandler completedHandler = new FetchCompletedHandler(OnFetchCompleted);
                    // Invoke runs OnFetchCompleted on the grid's thread and waits for it to
                    // finish.
                    ResultGrid.Invoke(completedHandler);

                }
            }
            #endregion
            
        }
        private delegate void FetchCompletedHandler();



        /// <summary>
        /// Mean rounded to 2 decimals. Example: [10, 20, 25] gives 18.33. An empty list gives an
        /// average of 0.
        /// </summary>
        private double GetAverage(List<double> strCJCD)
        {
            if (strCJCD.Count == 0)
            {
                return 0.0;
            }
            double num = 0;
            for (int i = 0; i < strCJCD.Count; i++)
            {
                num += strCJCD[i];
            }
            return Math.Round(num / strCJCD.Count, 2);
        }


        /// <summary>
        /// Writes the unavailable marker to cells 4 to 9. Because the workers treat that marker in
        /// cell 6 as not yet fetched, a later run tries these rows again. Index errors are ignored.
        /// </summary>
        private void MarkRowUnavailable(RadGridView grid, int rowIndex)
        {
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
            { }
        }

        //一组的插入DGV里
        private void SetRowResult(RadGridView grid, int rowIndex, double average,
            int max, int min, string itemCount, string marketShare, string trafficInfo, int minPaymentRatio)
        {
            // Cells 4 to 7, 10 and 11 are written first. Cells 8 and 9 are ratios against cell 3;
            // a null in cell 3 throws into the catch after the earlier cells are already set.
            lock (syncRoot)
            {

                try
                {
                    grid.Rows[rowIndex].Cells[4].Value = itemCount;
                    grid.Rows[rowIndex].Cells[5].Value = average;
                    grid.Rows[rowIndex].Cells[6].Value = max;
                    grid.Rows[rowIndex].Cells[7].Value = min;
                    grid.Rows[rowIndex].Cells[10].Value = minPaymentRatio;
                    grid.Rows[rowIndex].Cells[11].Value = trafficInfo;



                    if (!string.IsNullOrEmpty(grid.Rows[rowIndex].Cells[3].Value.ToString()))
                    {
                        // Cell 8 is cell 3 divided by the average, rounded to 4 places: 500 /
                        // 18.33 gives 27.2777. A zero average makes the quotient infinite, or NaN
                        // when cell 3 is also 0.
                        double num2 = Math.Round(YingLuo.Common.ConvertHelper.GetDouble(grid.Rows[rowIndex].Cells[3].Value.ToString()) / average, 4);
                        string str4 = num2.ToString();
                        // A quotient that rounds to 0, such as cell 3 = 0 with a positive average,
                        // is stored as the invalid-parameter text; a quotient whose text contains
                        // 穷大 is stored as 1000.
                        if (str4 == "0")
                        {
                            grid.Rows[rowIndex].Cells[8].Value = "无效参数";
                        }
                        else if (str4.IndexOf("穷大") > -1)
                        {
                            grid.Rows[rowIndex].Cells[8].Value = "1000";
                        }
                        else
                        {
                            grid.Rows[rowIndex].Cells[8].Value = str4;
                        }
                        // Cell 9 = item count / cell 3. Example: 15000 / 500 = 30. The first
                        // number in itemCount is used, with separators removed.
                        num2 = Math.Round(YingLuo.Common.ConvertHelper.GetCount(itemCount) / YingLuo.Common.ConvertHelper.GetDouble(grid.Rows[rowIndex].Cells[3].Value), 4);
                        string s = num2.ToString();
                        // A zero in cell 3 makes this quotient infinite; a formatted value
                        // containing 穷大 becomes the invalid-parameter text, and anything else is
                        // stored as the rounded number.
                        if (s.IndexOf("穷大") > -1)
                        {
                            grid.Rows[rowIndex].Cells[9].Value = "无效参数";
                        }
                        else
                        {
                            grid.Rows[rowIndex].Cells[9].Value = s;
                        }
                    }
                }
                catch (Exception exc)
                {
                    // This method runs on the grid's thread through Invoke, so the message box
                    // also holds up the calling worker until it is closed.
                    MessageBox.Show(exc.Message + exc.StackTrace);
                }
            }

        }
        /// <summary>
        /// Runs on the grid's thread. It shows the finish message once per instance, resets the
        /// button caption and re-enables sorting.
        /// </summary>
        private void OnFetchCompleted()
        {
            try
            {
                if (tstimes == 0)
                {
                    tstimes = 1;
                    MessageBox.Show("黄金参数获取结束", "提醒", MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk);
                }
                btn_rd.Text = "获取黄金参数";
                TYPE(ResultGrid, true);
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Sets grid.EnableSorting to enable. Every pass assigns the same value, so the outcome is
        /// one assignment; with zero columns nothing is set.
        /// </summary>
        private void TYPE(RadGridView grid, bool enable)
        {
            for (int i = 0; i < grid.ColumnCount; i++)
            {
                if (enable)
                {
                    grid.EnableSorting = true;
                }
                else
                {
                    grid.EnableSorting = false;
                }
            }
        }


     

        //第二组线程开始
        public void resultYY2_rd()
        {

            #region  二组线程获取
            // Mirrors resultYY1_rd for even rows 0, 2, 4 and so on, driven by threadTagOne2_rd.
            // For 10 rows it stops at i=5 because 10 >= 10.
            if (ResultGrid.Rows.Count == 0)
            {
            }
            else
            {


                try
                {
                    for (int i = 0; i < ResultGrid.Rows.Count; i++)
                    {
                        // Running past the last even row clears this worker's flag, which ends the
                        // loop and marks it as done.
                        if (2 * i >= ResultGrid.Rows.Count)
                            threadTagOne2_rd = 0;
                        if (threadTagOne2_rd == 0)
                        {
                            break;
                        }

                        // The same 30-second pause every 30 iterations, counted over rows of this
                        // parity.
                        if (i != 0 && i % 30 == 0)
                            Thread.Sleep(30000);

                        // Unlike the odd-row worker, an exception for a row is skipped silently,
                        // with no message box.
                        try
                        {

                            //如果不抓指数无任何动作
                            if (ResultGrid.Rows[2 * i].Cells[1].Value == null || ResultGrid.Rows[2 * i].Cells[1].Value.ToString() == "" || ResultGrid.Rows[2 * i].Cells[1].Value.ToString().ToLower() == "false")
                            { }
                            else
                            {
                                //如果抓过指数直接跳过
                                if (ResultGrid.Rows[2 * i].Cells[6].Value != null && ResultGrid.Rows[2 * i].Cells[6].Value.ToString() != "" && ResultGrid.Rows[2 * i].Cells[6].Value.ToString() != "未获取")
                                { }
                                else
                                {


                                


                                    // Reached only for checked rows whose cell 6 is empty or holds
                                    // the unavailable marker.
                                    string keyWord = ResultGrid.Rows[2 * i].Cells[2].Value.ToString();

                                    string url = "http://s.taobao.com/search?q=" +
                                                   HttpUtility.UrlEncode(keyWord,
                                                                         System.Text.Encoding.GetEncoding("gb2312")) +
                                                   "&commend=all&style=grid&tab=all&sort=renqi-desc";
                                    string htmlString = HtmlFetcher.GetHtmlString(url);
                                    int ii = 0;
                                    // Same retry rule: up to 5 cookie-less refetches while the
                                    // page is under 700 characters.
                                    while (htmlString.Length < 700)
                                    {
                                        ii++;
                                        Thread.Sleep(10);
                                        htmlString = HtmlFetcher.GetHtmlString1(url);
                                        if (ii >= 5)
                                            break;
                                    }



                                    //委托
                                    RowUnavailableHandler unavailableHandler = new RowUnavailableHandler(MarkRowUnavailable);
                                    // Only a page that is still empty after the retries is marked
                                    // unavailable here.
                                    if (htmlString == "")
                                    {
                                        ResultGrid.Invoke(unavailableHandler, new object[] { ResultGrid, 2*i  });
                                        continue;
                                    }

                                    string result = "";
                                    #region 提取商品数量
                                    //商品数
                                    HtmlDocument doc = new HtmlDocument();
                                    doc.LoadHtml(htmlString);
                                    HtmlNode node_file = doc.DocumentNode;
                                    {
                                        HtmlNode SelectSingleNode = node_file.SelectSingleNode("//div[@class='combobar-copy row']");
                                        // The all-items link is followed here as well, and a bar
                                        // without that link throws into the silent catch.
                                        if (SelectSingleNode != null && SelectSingleNode.InnerText.IndexOf("所有宝贝") > -1)
                                        {
                                            url = "http://s.taobao.com" + SelectSingleNode.SelectSingleNode("./div/a").Attributes["href"].Value;
                                            htmlString = HtmlFetcher.GetHtmlString(url + "&sort=renqi-desc");
                                            doc.LoadHtml(htmlString);
                                            node_file = doc.DocumentNode;
                                        }
                                        if (htmlString.IndexOf("根据相关法律法规和政策，无法显示") > -1)
                                        {
                                            ResultGrid.Invoke(unavailableHandler, new object[] { ResultGrid,2*i  });
                                            continue;
                                        }
                                        try
                                        {


                                            // Item count comes from the result-count node,
                                            // overridden by span.h when present, with 万 scaled by
                                            // 10000.
                                            HtmlNode node_sss = node_file.SelectSingleNode("//li[@class='result-info' or @class='result-count-cont']");
                                        
                                            HtmlNode node_changeShow = node_file.SelectSingleNode("//span[@class='h']");
                                            

                                            if (node_sss != null)
                                                result = node_sss.InnerText.Replace("件宝贝", "");



                                            if (node_changeShow != null)
                                            {
                                                result = node_changeShow.InnerText.Trim();
                                                if(result.IndexOf("万")>-1)
                                                    result=(YingLuo.Common.ConvertHelper.GetDouble(result.Replace("万", "").Trim())*10000).ToString();
                                            }
                                        }
                                        catch (Exception)
                                        { }
                                        if (string.IsNullOrEmpty(result))
                                        {
                                            ResultGrid.Invoke(unavailableHandler, new object[] { ResultGrid, 2 * i });
                                            continue;
                                        }
                                    }
                                    #endregion

                                    // No listing headings at all marks the row unavailable.
                                    HtmlNodeCollection HtmID = node_file.SelectNodes("//h3[@class='summary']");
                                    if (HtmID == null)
                                    {
                                        ResultGrid.Invoke(unavailableHandler, new object[] { ResultGrid,2*i  });
                                        continue;
                                    }
                                  

                                    List<double> dcxl = new List<double>();
                                    int max = 0, min = 0;
                                    double pinjun = 0;
                                    string yxlm = "无";
                                    string bsss = "";
                                    //计算商品抵付款比值

                                    int min_doufuk = 0;
                                    // Feeds cell 10 through SetRowResult.
                                    min_doufuk = TaobaoSEO.business.getMoreArg.getDouFuK(HtmID);

                                 
                                    //商品成交
                                    int count = HtmID.Count > 20 ? 20 : HtmID.Count;
                                    try
                                    {
                                        // The item id is taken from the fourth heading in the same
                                        // way as in the odd-row worker; a failure here gives the
                                        // no-data text.
                                        string item_id = HtmID[3].InnerHtml.Split(new string[] { "id=" }, StringSplitOptions.None)[1];
                                        string itemID = item_id.Substring(0, item_id.IndexOf("\""));
                                        if (itemID.IndexOf("&") > -1)
                                            itemID = itemID.Substring(0, itemID.IndexOf("&"));

                                        bsss= seoApi.regjcyxlm(itemID);
                                    }
                                    catch
                                    {
                                        bsss = "暂无数据";
                                    }

                                    // At most 17 samples, from heading indexes 3 to 19.
                                    for (int count_i = 3; count_i < count; count_i++)
                                    {


                                        #region 流量指数

                                        HtmlNode nodecjsl = HtmID[count_i].SelectSingleNode("../div/div[@class='col end dealing']");
                                        HtmlNode nodecjsl_se = HtmID[count_i].SelectSingleNode("../ul/li[@class='deal' or @class='price']/span");

                                        HtmlNode nodecjsl_n = HtmID[count_i].SelectSingleNode("../../div/div/ul/li[@class='sale']");

                                        HtmlNode nodecjsl_nn = HtmID[count_i].SelectSingleNode("../div/div[@class='col dealing']");

                                        if (nodecjsl != null || nodecjsl_se != null || nodecjsl_n != null || nodecjsl_nn != null)
                                        {
                                            string yueFuKuanliang = "";
                                            if (nodecjsl != null || nodecjsl_se != null)
                                            {
                                                yueFuKuanliang = (nodecjsl == null ? nodecjsl_se.InnerText.Trim() : nodecjsl.InnerText.Trim());
                                                // Text such as "1234人付款" reduces to "1234"; a 万
                                                // value is multiplied by 10000.
                                                yueFuKuanliang =  yueFuKuanliang.Replace("人", " ").Split(' ')[0];
                                                if (yueFuKuanliang.IndexOf("万") > -1)
                                                    yueFuKuanliang = (YingLuo.Common.ConvertHelper.GetDouble(yueFuKuanliang.Replace("万", "")) * 10000).ToString();
                                            }
                                            else if (nodecjsl_nn != null)
                                            {
                                                yueFuKuanliang = nodecjsl_nn.InnerText;
                                                yueFuKuanliang = yueFuKuanliang.Replace("人", " ").Split(' ')[0];
                                                if (yueFuKuanliang.IndexOf("万") > -1)
                                                    yueFuKuanliang = (YingLuo.Common.ConvertHelper.GetDouble(yueFuKuanliang.Replace("万", "")) * 10000).ToString();
                                            }
                                            else
                                            {
                                                yueFuKuanliang = nodecjsl_n.InnerText.Trim();
                                                // The text before the first 人 is used without 万
                                                // scaling; no match gives an empty string.
                                                Match matchmm = Regex.Match(yueFuKuanliang, "(.*?)人", RegexOptions.IgnoreCase | RegexOptions.Multiline);
                                                yueFuKuanliang = matchmm.Groups[1].Value;
                                            }
                                            dcxl.Add(YingLuo.Common.ConvertHelper.GetDouble(yueFuKuanliang));
                                        }
                                        #endregion


                                    }
                                    // Average first, then sort, so max and min come from the ends
                                    // of the sorted list.
                                    pinjun = GetAverage(dcxl);
                                    dcxl.Sort();
                                    if (dcxl.Count != 0)
                                    {
                                        max = (int)dcxl[dcxl.Count - 1];
                                        min = (int)dcxl[0];
                                    }
                                    // Stops before writing this row if the flag was cleared while
                                    // the row was being fetched.
                                    if (threadTagOne2_rd == 0)
                                    {
                                        break;
                                    }
                                    //一组一组委托
                                    RowResultHandler resultHandler = new RowResultHandler(SetRowResult);
                                    // Same argument order as the odd-row worker, targeting row
                                    // 2*i.
                                    ResultGrid.Invoke(resultHandler, new object[] {ResultGrid,
                                                                   2*i ,
                                                                    pinjun,
                                                                    max,
                                                                    min,
                                                                    result,
                                                                    yxlm,
                                                                    bsss,
                                                                    min_doufuk });

                                }
                            }
                        }
                        catch
                        { }
                    }
                    // Here the completion check sits inside the try, and it fires once the odd-row
                    // flag is also 0.
                    threadTagOne2_rd = 0;
                    if (threadTagOne1_rd == 0 && threadTagOne2_rd == 0)
                    {
                        FetchCompletedHandler completedHandler = new FetchCompletedHandler(OnFetchCompleted);
                        ResultGrid.Invoke(completedHandler);

                    }
                }
                catch
                {
                    throw;
                }
            }
            #endregion
            
        }

    }
}
