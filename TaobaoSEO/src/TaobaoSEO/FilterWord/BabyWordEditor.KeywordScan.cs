/*
 * Two worker loops split the keyword grid between them, ScanOddRows taking odd rows and
 * ScanEvenRows even rows. For each checked row that is not yet filled, they search Taobao for the
 * keyword, parse the result count and per-item sales from the HTML, and look up a category for one
 * listed item through apiClient. Results reach the row on the UI thread through UpdateRowStats, or
 * through MarkNotFetched when a page yields nothing usable, and an UPDATE for the words table is
 * appended to the shared sqlCommand string under gridLock. threadTagOne1 and threadTagOne2 are run
 * flags: each loop stops when its flag is zero and clears its own flag on a normal exit, and the
 * completion callback chosen by btnType runs only from a loop that then finds both flags zero.
 * GetHtmlString, PostRelatedCategories and ParseCategories are standalone HTTP and parsing helpers
 * that return text, empty on failure.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Web;
using System.Windows.Forms;
using HtmlAgilityPack;
using Telerik.WinControls.UI;
using userLib;
using WebAgent;
using YingLuo.Common;

namespace TaobaoSEO.FilterWord
{
    public partial class BabyWordEditor : UserControl
    {
        /// <summary>
        /// Walks rows 1, 3, 5 and so on; with 5 rows it handles rows 1 and 3 and stops at index 2
        /// because 5 &gt;= 5. threadTagOne1 must be nonzero on entry, since a zero flag ends the
        /// loop before any row is read, and another thread can stop the scan at the next row by
        /// zeroing it.
        /// </summary>
        public void ScanOddRows()
        {
            // An empty grid returns without clearing threadTagOne1 or running the completion
            // callback.
            if (resultGrid.Rows.Count == 0)
                return;
            try
            {
                // The loop bound is loose; the real end is the row-index test below, which clears
                // the flag before breaking.
                for (int index = 0; index < this.resultGrid.Rows.Count; ++index)
                {
                    if (2 * index + 1 >= this.resultGrid.Rows.Count)//结束线程1
                        this.threadTagOne1 = 0;
                    if (this.threadTagOne1 == 0)
                        break;
                    // Pauses 30 seconds before row indexes 30, 60 and so on to throttle searches;
                    // skipped rows still count toward the 30.
                    if (index != 0 && index % 30 == 0)
                        Thread.Sleep(30000);
                    try
                    {
                        // A row is processed only when cell 1 holds something other than empty or
                        // "false" and the row is not already filled, where filled means cell 6
                        // holds something other than empty or "未获取" and cell 10 holds something
                        // other than empty or "暂无数据". Rows that MarkNotFetched wrote "未获取" into
                        // are therefore retried on a later scan.
                        if (this.resultGrid.Rows[2 * index + 1].Cells[1].Value != null && !this.resultGrid.Rows[2 * index + 1].Cells[1].Value.ToString().Equals("") && !this.resultGrid.Rows[2 * index + 1].Cells[1].Value.ToString().ToLower().Equals("false") && !(this.resultGrid.Rows[2 * index + 1].Cells[6].Value != null && !this.resultGrid.Rows[2 * index + 1].Cells[6].Value.ToString().Equals("") && !this.resultGrid.Rows[2 * index + 1].Cells[6].Value.ToString().Equals("未获取") && this.resultGrid.Rows[2 * index + 1].Cells[10] != null && !this.resultGrid.Rows[2 * index + 1].Cells[10].Value.ToString().Equals("") && !this.resultGrid.Rows[2 * index + 1].Cells[10].Value.ToString().Equals("暂无数据")))
                        {
                            string strText = this.resultGrid.Rows[2 * index + 1].Cells[2].Value.ToString();
                            // The keyword from cell 2 is URL-encoded as GB2312 bytes, and the
                            // query asks for the grid layout sorted renqi-desc.
                            string u = "http://s.taobao.com/search?q=" + HttpUtility.UrlEncode(strText, Encoding.GetEncoding("gb2312")) + "&commend=all&style=grid&tab=all&sort=renqi-desc";
                            string webPageHtmlByUrl = HtmlFetcher.GetHtmlString(u);
                            int num = 0;

                            // A response under 700 characters counts as a failed page and is
                            // refetched through GetHtmlString1 after 10 ms, at most five times, so
                            // the worst case is six requests; the last result is kept even if
                            // still short.
                            while (webPageHtmlByUrl.Length < 700)
                            {
                                ++num;
                                Thread.Sleep(10);
                                webPageHtmlByUrl = HtmlFetcher.GetHtmlString1(u);
                                if (num >= 5)
                                    break;
                            }
                            //搜索获取数据    
                            GridRowUpdater delegate3 = new GridRowUpdater(this.MarkNotFetched);
                            // Only a completely empty page is rejected here; a short non-empty
                            // page goes on to parsing and normally ends at the count or summary
                            // checks.
                            if (webPageHtmlByUrl == "")
                            {
                                this.resultGrid.Invoke(delegate3, this.resultGrid, 2 * index + 1);
                                continue;
                            }
                            string recordCount = "";
                            HtmlAgilityPack.HtmlDocument htmlDocument = new HtmlAgilityPack.HtmlDocument();
                            htmlDocument.LoadHtml(webPageHtmlByUrl);
                            HtmlNode documentNode = htmlDocument.DocumentNode;
                            // When the combo bar's text contains "所有宝贝", the relative href of its
                            // first link is fetched with the same sort appended and the document
                            // reparsed, so every later query reads that page instead.
                            HtmlNode comboNode = documentNode.SelectSingleNode("//div[@class='combobar-copy row']");
                            if (comboNode != null && comboNode.InnerText.IndexOf("所有宝贝") > -1)
                            {
                                u = "http://s.taobao.com" + comboNode.SelectSingleNode("./div/a").Attributes["href"].Value;
                                webPageHtmlByUrl = HtmlFetcher.GetHtmlString(u + "&sort=renqi-desc");
                                htmlDocument.LoadHtml(webPageHtmlByUrl);
                                documentNode = htmlDocument.DocumentNode;
                            }
                            // A page carrying this notice text is marked not fetched instead of
                            // parsed.
                            if (webPageHtmlByUrl.IndexOf("根据相关法律法规和政策，无法显示") > -1)
                            {
                                this.resultGrid.Invoke(delegate3, this.resultGrid, 2 * index + 1);
                                continue;
                            }

                            //获取搜索结果数量
                            try
                            {
                                // Two layouts are handled: the result-info item with its "件宝贝"
                                // suffix removed, otherwise the span with class h, where a "万"
                                // suffix is scaled, so "1.5万" becomes 15000. Any exception leaves
                                // recordCount empty.
                                HtmlNode resultNode = documentNode.SelectSingleNode("//li[@class='result-info' or @class='result-count-cont']");
                                HtmlNode countNode = documentNode.SelectSingleNode("//span[@class='h']");
                                if (resultNode != null)
                                {
                                    recordCount = resultNode.InnerText.Replace("件宝贝", "");
                                }
                                else
                                {
                                    recordCount = countNode.InnerText.Trim();
                                    if (recordCount.IndexOf("万") > -1)
                                        recordCount = (ConvertHelper.GetDouble(recordCount.Replace("万", "").Trim()) * 10000.0).ToString();
                                }
                            }
                            catch (Exception)
                            {
                            }

                            // With no count the row is marked not fetched, so cells 4 to 9 show
                            // "未获取".
                            if ((string.IsNullOrEmpty(recordCount)))
                            {
                                this.resultGrid.Invoke(delegate3, this.resultGrid, 2 * index + 1);
                                continue;
                            }

                            // Each h3 with class summary heads one search result; the per-item
                            // XPath queries below navigate from it to sibling and ancestor blocks.
                            HtmlNodeCollection htmlNodeCollection = documentNode.SelectNodes("//h3[@class='summary']");
                            if (htmlNodeCollection == null)
                            {
                                this.resultGrid.Invoke(delegate3, this.resultGrid, 2 * index + 1);
                                continue;
                            }

                            List<double> lstTransactionStatistics = new List<double>();
                            int num1 = 0; int num2 = 0;
                            double returnD = 0.0d;
                            string str2 = "无";
                            // Sales are sampled from summaries at positions 3 up to but not
                            // including the smaller of 20 and the count, so at most 17 items; 12
                            // summaries give positions 3 to 11, nine samples, and 3 or fewer give
                            // none.
                            int labelsCount = htmlNodeCollection.Count > 20 ? 20 : htmlNodeCollection.Count;
                            string str22 = "";
                            int num3 = 0;
                            // num3 comes from getDouFuK over the whole collection and later fills
                            // cell 10 and the doufuk column.
                            num3 = TaobaoSEO.business.getMoreArg.getDouFuK(htmlNodeCollection);
                            try
                            {
                                // The item id is taken from the summary at position 3: the text
                                // after its first "id=" up to the next double quote, cut at any
                                // "&", so an href ending ?id=123&ns=1" yields "123". Any failure,
                                // including fewer than four summaries, sets the category text to
                                // "暂无数据".
                                string itemHtml = htmlNodeCollection[3].InnerHtml;
                                string afterId = itemHtml.Split(new string[] { "id=" }, StringSplitOptions.None)[1];
                                string itemId = afterId.Substring(0, afterId.IndexOf("\""));
                                if (itemId.IndexOf("&") > -1)
                                    itemId = itemId.Substring(0, itemId.IndexOf("&"));
                                str22 = this.apiClient.regjcyxlm(itemId);
                            }
                            catch
                            {
                                str22 = "暂无数据";
                            }
                            for (int j = 3; j < labelsCount; ++j)
                            {
                                // Four layouts are tried per item in this preference: the end
                                // dealing column, then the deal or price span, then the dealing
                                // column, then the sale list item; an item matching none adds no
                                // sample.
                                HtmlNode dealNode = htmlNodeCollection[j].SelectSingleNode("../div/div[@class='col end dealing']");
                                HtmlNode priceNode = htmlNodeCollection[j].SelectSingleNode("../ul/li[@class='deal' or @class='price']/span");
                                HtmlNode saleNode = htmlNodeCollection[j].SelectSingleNode("../../div/div/ul/li[@class='sale']");
                                HtmlNode dealingNode = htmlNodeCollection[j].SelectSingleNode("../div/div[@class='col dealing']");
                                if (dealNode != null || priceNode != null || saleNode != null || dealingNode != null)
                                {
                                    string sold = "";
                                    if (dealNode != null || priceNode != null)
                                    {
                                        sold = dealNode == null ? priceNode.InnerText.Trim() : dealNode.InnerText.Trim();
                                        // "人" becomes a space and the first token is kept, so
                                        // "356人付款" gives "356" and "2.3万人付款" gives "2.3万", which
                                        // the next step turns into 23000.
                                        sold = sold.Replace("人", " ").Split(' ')[0];
                                        if (sold.IndexOf("万") > -1)
                                            sold = (ConvertHelper.GetDouble(sold.Replace("万", "")) * 10000.0).ToString();
                                    }
                                    else if (dealingNode != null)
                                    {
                                        sold = dealingNode.InnerText;
                                        sold = sold.Replace("人", " ").Split(' ')[0];
                                        if (sold.IndexOf("万") > -1)
                                            sold = (ConvertHelper.GetDouble(sold.Replace("万", "")) * 10000.0).ToString();
                                    }
                                    else
                                    {
                                        sold = saleNode.InnerText.Trim();
                                        // The lazy group captures the text before the first "人";
                                        // with no "人" the capture is empty.
                                        sold = Regex.Match(sold, "(.*?)人", RegexOptions.IgnoreCase | RegexOptions.Multiline).Groups[1].Value;
                                    }
                                    lstTransactionStatistics.Add(ConvertHelper.GetDouble(sold));
                                }
                            }
                            // The average is taken before sorting; sorting then puts the minimum
                            // first and the maximum last, so samples 30, 5, 12 give average 15.67,
                            // max 30 and min 5. With no samples all three stay 0.
                            returnD = AverageOf(lstTransactionStatistics);
                            lstTransactionStatistics.Sort();
                            if (lstTransactionStatistics.Count != 0)
                            {
                                num1 = (int)lstTransactionStatistics[lstTransactionStatistics.Count - 1];
                                num2 = (int)lstTransactionStatistics[0];
                            }

                            // Control.Invoke runs UpdateRowStats on the UI thread and blocks until
                            // it returns, so the row is written before the SQL values below are
                            // built.
                            this.resultGrid.Invoke(new GridRowFiller(this.UpdateRowStats), this.resultGrid, 2 * index + 1, returnD, num1, num2, recordCount, str2, str22, num3);
                            // Repeats UpdateRowStats' first ratio for the SQL text: cell 3 over
                            // the average, rounded to four places; "0" becomes "无效参数", and an
                            // infinite result, whose text contains "穷大" under Chinese number
                            // formatting, becomes "1000". Cell 3 = 500 with average 15.67 gives
                            // 31.9081.
                            string str24 = Math.Round(ConvertHelper.GetDouble(this.resultGrid.Rows[2 * index + 1].Cells[3].Value.ToString()) / returnD, 4).ToString();
                            if (str24 == "0")
                                str24 = "无效参数";
                            else if (str24.IndexOf("穷大") > -1)
                                str24 = "1000";
                            // The second ratio is the result count over cell 3; here an infinite
                            // value, as when cell 3 parses to zero, becomes "无效参数" instead of
                            // "1000".
                            string str25 = Math.Round(ConvertHelper.GetCount(recordCount) / ConvertHelper.GetDouble(this.resultGrid.Rows[2 * index + 1].Cells[3].Value), 4).ToString();
                            if (str25.IndexOf("穷大") > -1)
                                str25 = "无效参数";
                            // Cell 15 supplies the words-table id for the WHERE clause.
                            int integer = ConvertHelper.GetInteger(this.resultGrid.Rows[2 * index + 1].Cells[15].Value);
                            // Statements accumulate back to back, each ending in a semicolon; only
                            // the category text has its single quotes doubled, and a null category
                            // is written as empty.
                            lock (this.gridLock)   // both workers append; an unguarded append loses rows
                            this.sqlCommand = this.sqlCommand + "Update  words set bbsl='" + recordCount + "',pjcj='" + returnD + "',zgcj='" + num1 + "',zdcj='" + num2 + "',dgl='" + str24 + "',zhulujzd='" + str25 + "',yxlm='" + (str22 ?? "").Replace("'", "''") + "',doufuk='" + num3 + "' Where id=" + integer + ";";
                        }
                    }
                    catch (Exception ex)
                    {
                        // A per-row error shows a modal message box with the stack trace on this
                        // worker thread, which waits for it to be dismissed before moving to the
                        // next row.
                        int num = (int)MessageBox.Show(ex.Message + ex.StackTrace);
                    }
                }
            }
            catch
            {
                // Rethrowing keeps the original stack; an exception leaving the loop skips the
                // flag reset and completion step below.
                throw;
            }
            // Clearing this flag lets a check here or in ScanEvenRows find both flags zero. Only
            // then is the completion delegate invoked on the UI thread:
            // FinishGoldParameterFetchAndNotify when btnType is 1, FinishGoldParameterFetch
            // otherwise.
            this.threadTagOne1 = 0;
            if (this.threadTagOne1 != 0 || this.threadTagOne2 != 0)
                return;
            if (this.btnType.Equals(1))
                this.Invoke(new GridEnabledUpdater(this.FinishGoldParameterFetchAndNotify), this.resultGrid, true);
            else
                this.Invoke(new GridBoolUpdater(this.FinishGoldParameterFetch), this.resultGrid, true);
            // btnType is reset only by the loop that ran the completion delegate.
            this.btnType = 0;
        }

        /// <summary>
        /// Writes one row's results under gridLock, the lock the workers also take for sqlCommand:
        /// count in cell 4, average in 5, max in 6, min in 7, the getDouFuK number in 10 and the
        /// category in 11. It then fills the ratio cells 8 and 9 from cell 3.
        /// </summary>
        private void UpdateRowStats(
          RadGridView grid,
          int rowIndex,
          double average,
          int maxSales,
          int minSales,
          string recordCount,
          string label,
          string category,
          int hotCount)
        {
            // Monitor.Enter with a lockTaken flag is the expanded form of a lock statement; the
            // finally releases the lock only if it was actually acquired.
            bool lockTaken = false;
            object obj = null;
            try
            {
                Monitor.Enter(obj = this.gridLock, ref lockTaken);
                try
                {
                    grid.Rows[rowIndex].Cells[4].Value = recordCount;
                    grid.Rows[rowIndex].Cells[5].Value = average;
                    grid.Rows[rowIndex].Cells[6].Value = maxSales;
                    grid.Rows[rowIndex].Cells[7].Value = minSales;
                    grid.Rows[rowIndex].Cells[10].Value = hotCount;
                    grid.Rows[rowIndex].Cells[11].Value = category;
                    // When cell 3's text is empty, cells 8 and 9 keep their previous values.
                    if (!string.IsNullOrEmpty(grid.Rows[rowIndex].Cells[3].Value.ToString()))
                    {
                        double num = Math.Round(ConvertHelper.GetDouble(grid.Rows[rowIndex].Cells[3].Value.ToString()) / average, 4);
                        string str = num.ToString();
                        // A rounded ratio of exactly zero, such as when cell 3 parses to 0, shows
                        // "无效参数"; an infinite ratio from a zero average shows "1000".
                        if (str == "0")
                            grid.Rows[rowIndex].Cells[8].Value = "无效参数";
                        else if (str.IndexOf("穷大") > -1)
                            grid.Rows[rowIndex].Cells[8].Value = "1000";
                        else
                            grid.Rows[rowIndex].Cells[8].Value = str;
                        // Cell 9 is the result count over cell 3, rounded to four places; 15000
                        // results over 500 gives 30.
                        num = Math.Round(ConvertHelper.GetCount(recordCount) / ConvertHelper.GetDouble(grid.Rows[rowIndex].Cells[3].Value), 4);
                        string str2 = num.ToString();
                        if (str2.IndexOf("穷大") > -1)
                            grid.Rows[rowIndex].Cells[9].Value = "无效参数";
                        else
                            grid.Rows[rowIndex].Cells[9].Value = str2;
                    }
                }
                catch (Exception ex)
                {
                    // This runs on the UI thread through Control.Invoke, so the message box blocks
                    // the UI; the outer finally still releases the lock.
                    int num = (int)MessageBox.Show(ex.Message + ex.StackTrace);
                }
            }
            finally
            {
                if (lockTaken)
                    Monitor.Exit(obj);
            }
        }

        /// <summary>
        /// Arithmetic mean rounded to two decimals, so 10, 20, 25 gives 18.33. An empty list
        /// returns 0, which makes the callers' cell-3 ratio infinite when cell 3 is positive.
        /// </summary>
        private double AverageOf(List<double> strCJCD)
        {
            if (strCJCD.Count == 0)
                return 0.0;
            double d = 0.0;
            for (int index = 0; index < strCJCD.Count; ++index)
                d += strCJCD[index];
            return Math.Round(d / strCJCD.Count, 2);
        }

        /// <summary>
        /// Downloads a page with a GET request and returns the body, or an empty string for a null
        /// or empty URL. Any exception also returns an empty string, including a timeout after 20
        /// seconds and the WebException that GetResponse raises for error statuses.
        /// </summary>
        public static string GetHtmlString(string Url)
        {
            string str = "";
            // This setting is process-wide and is reapplied on every call, raising the per-host
            // connection limit to 512 for connection points created afterward.
            ServicePointManager.DefaultConnectionLimit = 512;
            if (!string.IsNullOrEmpty(Url))
            {
                try
                {
                    HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(Url);
                    httpWebRequest.KeepAlive = false;
                    httpWebRequest.Timeout = 20000;
                    httpWebRequest.Accept = "*/*";
                    httpWebRequest.Referer = "http://www.taobao.com";
                    httpWebRequest.UserAgent = "Mozilla/4.0 (compatible; MSIE 8.0; Windows NT 5.1; Trident/4.0; .NET CLR 2.0.50727; .NET CLR 3.0.04506.648; .NET CLR 3.5.21022; .NET4.0C; .NET4.0E)";
                    httpWebRequest.Method = "GET";
                    string str2 = "";
                    // The cookie header is sent with an empty value.
                    httpWebRequest.Headers.Add("cookie:" + str2);
                    httpWebRequest.Headers.Set("Pragma", "no-cache");
                    HttpWebResponse httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse();
                    Stream responseStream = httpWebResponse.GetResponseStream();
                    // The body is always decoded as UTF-8, whatever charset the response declares.
                    StreamReader streamReader = new StreamReader(responseStream, Encoding.UTF8);
                    str = streamReader.ReadToEnd();
                    streamReader.Close();
                    responseStream.Close();
                    httpWebResponse.Close();
                }
                catch
                {
                    return "";
                }
            }
            return str;
        }

        /// <summary>
        /// Runs the same pipeline as ScanOddRows over rows 0, 2, 4 and so on under threadTagOne2;
        /// with 5 rows it handles rows 0, 2 and 4 and stops at index 3. Unlike ScanOddRows, per-row
        /// errors are swallowed without a message, and the completion step sits inside the try.
        /// </summary>
        public void ScanEvenRows()
        {
            if (this.resultGrid.Rows.Count == 0)
                return;
            try
            {
                for (int index = 0; index < this.resultGrid.Rows.Count; ++index)
                {
                    if (2 * index >= this.resultGrid.Rows.Count)//终止同时启用两个线程
                        this.threadTagOne2 = 0;
                    if (this.threadTagOne2 == 0)
                        break;
                    // Same 30-second pause before row indexes 30, 60 and so on.
                    if (index != 0 && index % 30 == 0)
                        Thread.Sleep(30000);
                    try
                    {
                        // Same eligibility test as in ScanOddRows, applied to row 2*index.
                        if (this.resultGrid.Rows[2 * index].Cells[1].Value != null && !this.resultGrid.Rows[2 * index].Cells[1].Value.ToString().Equals("") && !this.resultGrid.Rows[2 * index].Cells[1].Value.ToString().ToLower().Equals("false") && !(this.resultGrid.Rows[2 * index].Cells[6].Value != null && !this.resultGrid.Rows[2 * index].Cells[6].Value.ToString().Equals("") && !this.resultGrid.Rows[2 * index].Cells[6].Value.ToString().Equals("未获取") && this.resultGrid.Rows[2 * index].Cells[10] != null && !this.resultGrid.Rows[2 * index].Cells[10].Value.ToString().Equals("") && !this.resultGrid.Rows[2 * index].Cells[10].Value.ToString().Equals("暂无数据")))
                        {
                            string strText = this.resultGrid.Rows[2 * index].Cells[2].Value.ToString();
                            string u = "http://s.taobao.com/search?q=" + HttpUtility.UrlEncode(strText, Encoding.GetEncoding("gb2312")) + "&commend=all&style=grid&tab=all&sort=renqi-desc";
                            // The fetch and short-page retry behave as in ScanOddRows: up to five
                            // refetches through GetHtmlString1.
                            string webPageHtmlByUrl = HtmlFetcher.GetHtmlString(u);
                            int num = 0;
                            while (webPageHtmlByUrl.Length < 700)
                            {
                                ++num;
                                Thread.Sleep(10);
                                webPageHtmlByUrl = HtmlFetcher.GetHtmlString1(u);
                                if (num >= 5)
                                    break;
                            }
                            //搜索
                            GridRowUpdater delegate3 = new GridRowUpdater(this.MarkNotFetched);
                            if (webPageHtmlByUrl == "")
                            {
                                this.resultGrid.Invoke(delegate3, this.resultGrid, 2 * index);
                                continue;
                            }
                            string recordCount = "";
                            HtmlAgilityPack.HtmlDocument htmlDocument = new HtmlAgilityPack.HtmlDocument();
                            htmlDocument.LoadHtml(webPageHtmlByUrl);
                            HtmlNode documentNode = htmlDocument.DocumentNode;
                            // The same "所有宝贝" redirect and the same notice-text rejection follow.
                            HtmlNode comboNode = documentNode.SelectSingleNode("//div[@class='combobar-copy row']");
                            if (comboNode != null && comboNode.InnerText.IndexOf("所有宝贝") > -1)
                            {
                                u = "http://s.taobao.com" + comboNode.SelectSingleNode("./div/a").Attributes["href"].Value;
                                webPageHtmlByUrl = HtmlFetcher.GetHtmlString(u + "&sort=renqi-desc");
                                htmlDocument.LoadHtml(webPageHtmlByUrl);
                                documentNode = htmlDocument.DocumentNode;
                            }
                            if (webPageHtmlByUrl.IndexOf("根据相关法律法规和政策，无法显示") > -1)
                            {
                                this.resultGrid.Invoke(delegate3, this.resultGrid, 2 * index);
                                continue;
                            }

                            //获取搜索结果数量
                            try
                            {
                                // Count parsing matches ScanOddRows, including scaling "万" by
                                // 10000 and leaving recordCount empty on any exception.
                                HtmlNode resultNode = documentNode.SelectSingleNode("//li[@class='result-info' or @class='result-count-cont']");
                                HtmlNode countNode = documentNode.SelectSingleNode("//span[@class='h']");
                                if (resultNode != null)
                                {
                                    recordCount = resultNode.InnerText.Replace("件宝贝", "");
                                }
                                else
                                {
                                    recordCount = countNode.InnerText.Trim();
                                    if (recordCount.IndexOf("万") > -1)
                                        recordCount = (ConvertHelper.GetDouble(recordCount.Replace("万", "").Trim()) * 10000.0).ToString();
                                }
                            }
                            catch (Exception)
                            {
                            }

                            if ((string.IsNullOrEmpty(recordCount)))
                            {
                                this.resultGrid.Invoke(delegate3, this.resultGrid, 2 * index);
                                continue;
                            }

                            HtmlNodeCollection htmlNodeCollection = documentNode.SelectNodes("//h3[@class='summary']");
                            if (htmlNodeCollection == null)
                            {
                                this.resultGrid.Invoke(delegate3, this.resultGrid, 2 * index);
                                continue;
                            }

                            List<double> lstTransactionStatistics = new List<double>();
                            int num1 = 0; int num2 = 0;
                            int num3 = 0;
                            // getDouFuK depends only on the collection, so computing it before
                            // labelsCount changes nothing.
                            num3 = TaobaoSEO.business.getMoreArg.getDouFuK(htmlNodeCollection);
                            double returnD = 0.0d;
                            string str2 = "无";
                            string str22 = "";
                            int labelsCount = htmlNodeCollection.Count > 20 ? 20 : htmlNodeCollection.Count;
                            try
                            {
                                // Item-id extraction from the summary at position 3 matches
                                // ScanOddRows; any failure gives "暂无数据".
                                string itemHtml = htmlNodeCollection[3].InnerHtml;
                                string afterId = itemHtml.Split(new string[] { "id=" }, StringSplitOptions.None)[1];
                                string itemId = afterId.Substring(0, afterId.IndexOf("\""));
                                if (itemId.IndexOf("&") > -1)
                                    itemId = itemId.Substring(0, itemId.IndexOf("&"));
                                str22 = this.apiClient.regjcyxlm(itemId);
                            }
                            catch
                            {
                                str22 = "暂无数据";
                            }
                            // Samples positions 3 up to the smaller of 20 and the summary count,
                            // using the same layout preference.
                            for (int j = 3; j < labelsCount; ++j)
                            {
                                HtmlNode dealNode = htmlNodeCollection[j].SelectSingleNode("../div/div[@class='col end dealing']");
                                HtmlNode priceNode = htmlNodeCollection[j].SelectSingleNode("../ul/li[@class='deal' or @class='price']/span");
                                HtmlNode saleNode = htmlNodeCollection[j].SelectSingleNode("../../div/div/ul/li[@class='sale']");
                                HtmlNode dealingNode = htmlNodeCollection[j].SelectSingleNode("../div/div[@class='col dealing']");
                                if (dealNode != null || priceNode != null || saleNode != null || dealingNode != null)
                                {
                                    string sold = "";
                                    if (dealNode != null || priceNode != null)
                                    {
                                        sold = dealNode == null ? priceNode.InnerText.Trim() : dealNode.InnerText.Trim();
                                        sold = sold.Replace("人", " ").Split(' ')[0];
                                        if (sold.IndexOf("万") > -1)
                                            sold = (ConvertHelper.GetDouble(sold.Replace("万", "")) * 10000.0).ToString();
                                    }
                                    else if (dealingNode != null)
                                    {
                                        sold = dealingNode.InnerText;
                                        sold = sold.Replace("人", " ").Split(' ')[0];
                                        if (sold.IndexOf("万") > -1)
                                            sold = (ConvertHelper.GetDouble(sold.Replace("万", "")) * 10000.0).ToString();
                                    }
                                    else
                                    {
                                        sold = saleNode.InnerText.Trim();
                                        sold = Regex.Match(sold, "(.*?)人", RegexOptions.IgnoreCase | RegexOptions.Multiline).Groups[1].Value;
                                    }
                                    lstTransactionStatistics.Add(ConvertHelper.GetDouble(sold));
                                }
                            }
                            // The average comes before the sort, and the sort yields min first and
                            // max last.
                            returnD = AverageOf(lstTransactionStatistics);
                            lstTransactionStatistics.Sort();
                            if (lstTransactionStatistics.Count != 0)
                            {
                                num1 = (int)lstTransactionStatistics[lstTransactionStatistics.Count - 1];
                                num2 = (int)lstTransactionStatistics[0];
                            }

                            // The blocking Invoke writes the row before the SQL ratios are
                            // computed from cell 3.
                            this.resultGrid.Invoke(new GridRowFiller(this.UpdateRowStats), this.resultGrid, 2 * index, returnD, num1, num2, recordCount, str2, str22, num3);
                            string str24 = Math.Round(ConvertHelper.GetDouble(this.resultGrid.Rows[2 * index].Cells[3].Value.ToString()) / returnD, 4).ToString();
                            if (str24 == "0")
                                str24 = "无效参数";
                            else if (str24.IndexOf("穷大") > -1)
                                str24 = "1000";
                            string str25 = Math.Round(ConvertHelper.GetCount(recordCount) / ConvertHelper.GetDouble(this.resultGrid.Rows[2 * index].Cells[3].Value), 4).ToString();
                            if (str25.IndexOf("穷大") > -1)
                                str25 = "无效参数";
                            int integer2 = ConvertHelper.GetInteger(this.resultGrid.Rows[2 * index].Cells[15].Value);
                            // The SQL append uses the same column mapping and quoting as in
                            // ScanOddRows.
                            lock (this.gridLock)   // both workers append; an unguarded append loses rows
                            this.sqlCommand = this.sqlCommand + "Update  words set bbsl='" + recordCount + "',pjcj='" + returnD + "',zgcj='" + num1 + "',zdcj='" + num2 + "',dgl='" + str24 + "',zhulujzd='" + str25 + "',yxlm='" + (str22 ?? "").Replace("'", "''") + "',doufuk='" + num3 + "' Where id=" + integer2 + ";";
                        }
                    }
                    catch
                    {
                    }
                }
                // Reached only when the loop ends normally; clearing threadTagOne2 lets the finish
                // check find both flags zero.
                this.threadTagOne2 = 0;
                if (this.threadTagOne1 != 0 || this.threadTagOne2 != 0)
                    return;
                if (this.btnType.Equals(1))
                    this.Invoke(new GridEnabledUpdater(this.FinishGoldParameterFetchAndNotify), this.resultGrid, true);
                else
                    this.Invoke(new GridBoolUpdater(this.FinishGoldParameterFetch), this.resultGrid, true);
                this.btnType = 0;
            }
            catch
            {
                // Rethrows errors from the loop frame or the completion invoke with their original
                // stack.
                throw;
            }
        }

        /// <summary>
        /// Fills cells 4 to 9 with "未获取". Because the row filter treats that value in cell 6 as
        /// unfilled, marked rows are picked up again on a later scan. Cells 10 and 11 keep their
        /// old values, and errors such as an out-of-range row are ignored.
        /// </summary>
        private void MarkNotFetched(RadGridView grid, int rowIndex)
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
            {
            }
        }

        /// <summary>
        /// POSTs the keyword to the simba insight related-category endpoint using the stored
        /// ztccookies and TaobaoToken_ztc. It returns the raw response decoded as UTF-8, or an
        /// empty string when UploadData throws or returns null.
        /// </summary>
        private string PostRelatedCategories(string keyword)
        {
            HttpWebAgent httpWebAgent = new HttpWebAgent();
            httpWebAgent.Method = "POST";
            // The encoded keyword is used twice: in the URL query and inside the _referer value of
            // the form body.
            keyword = UserSession.UrlEncode(keyword);
            httpWebAgent.Url = "http://new.subway.simba.taobao.com/insight/loadRelCat.htm?bidword=" + keyword;
            httpWebAgent.Header = "Content-Type:application/x-www-form-urlencoded; charset=UTF-8";
            httpWebAgent.Cookie = ztccookies;
            httpWebAgent.PostData = "_referer=/tools/insight-old/queryresult?kws=" + keyword + "&tab=tabs-category&isAjaxRequest=true&sla=json&token=" + TaobaoToken_ztc;
            httpWebAgent.Referer = "http://new.subway.simba.taobao.com/";
            byte[] numArray = (byte[])null;
            string str = "";
            try
            {
                numArray = httpWebAgent.UploadData();
            }
            catch
            {
            }
            if (numArray != null)
                str = Encoding.UTF8.GetString(numArray);
            return str;
        }

        /// <summary>
        /// Extracts the category text of the first related-category entry from the JSON-like
        /// response by string slicing, not a JSON parser.
        /// </summary>
        private string ParseCategories(string keyword)
        {
            string str = "";
            string find = this.PostRelatedCategories(keyword);
            // A response mentioning "sessionId" or "失效" returns an empty string, which differs
            // from the "暂无数据" returned when no category is found. An empty response from
            // PostRelatedCategories takes the no-category path.
            if (!(find.IndexOf("sessionId") != -1) && !(find.IndexOf("失效") != -1))
            {
                string str2 = "[";
                int startIndex = find.IndexOf(str2);
                if (startIndex > -1)
                {
                    // Skips past the first "[" and then past the next "[" after it, so the slice
                    // starts inside the nested array; with no second "[", IndexOf's -1 plus one
                    // keeps everything after the first. The slice then ends at the first "]".
                    find = find.Substring((startIndex + str2.Length)).Substring((find.Substring((startIndex + str2.Length)).IndexOf("[") + 1));
                    str2 = "]";
                    int index = find.IndexOf(str2);
                    find = find.Substring(0, index);
                    // Entries are split on "}," and only the first one containing "category" is
                    // used.
                    foreach (string str4 in find.Split(new string[] { "}," }, StringSplitOptions.None))
                    {
                        if (str4.IndexOf("category") != -1)
                        {
                            // Index 1 of the split is the text between "category": and
                            // "analysisData", so {"x":1,"category":"A&gt;B","analysisData":0 gives
                            // "A&gt;B", which the cleanup below turns into A-B.
                            str = str + str4.Split(new string[] { "\"category\":", "\"analysisData\"" }, StringSplitOptions.RemoveEmptyEntries)[1];
                            break;
                        }
                    }
                }
                if (str.Equals(""))
                {
                    str = "暂无数据";
                }
                else
                {
                    // The order matters: removing ";" before replacing "&gt" turns an escaped &gt;
                    // into a plain "-" separator.
                    str = str.Replace(",", "");
                    str = str.Replace(";", "");
                    str = str.Replace("&gt", "-");
                    str = str.Replace("\"", "");
                }
            }
            return str;
        }
    }
}
