/*
 * Runs the whole shop sync on a background worker. It fetches the on-sale listing pages and
 * scrapes each table row into an ItemInfo entry in ItemList. It then adds data to those entries in
 * a fixed order: thumbnail downloads, time left until relisting, optional segment parsing,
 * conversion rates and dwell times (each cached in a per-day XML file), and sales counts from a
 * paged search listing. Progress bars, grid binding and the later analyses are reached through
 * Invoke on form delegates, while the worker polls DataWorker.CancellationPending and blocks on
 * PauseEvent between units of work. Helper threads are joined before the next step starts, and
 * every later step matches its data to ItemList entries by BBId, so the scrape must finish first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using System.Xml;
using System.Xml.Serialization;
using System.Text.RegularExpressions;
using System.Net;
using System.IO;
using YingLuo.Common;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Localization;
using Telerik.WinControls.UI.Export;
using HtmlAgilityPack;
using System.Data;
using System.Web;
using userLib;
using System.Data.SQLite;
using System.Diagnostics;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using ICSharpCode.SharpZipLib.Zip;
using Microsoft.Win32;
using WebAgent;
using System.Security.Cryptography;
using Top.Api;
using Top.Api.Response;
using Top.Api.Request;
using Comparers;

namespace TaobaoSEO
{
    public partial class RadForm1 : Telerik.WinControls.UI.RadForm
    {
          /// <summary>
          /// Worker body for the shop sync; workerArgs is cast to DoWorkEventArgs, so it must be
          /// the argument of a BackgroundWorker DoWork call. A stop is reported by setting Cancel
          /// on those args and returning. An exception that escapes the scraping block is swallowed
          /// by the outer empty catch, and the later steps then run on whatever ItemList already
          /// holds.
          /// </summary>
          private void SyncShopData(object workerArgs)
        {
            // StartRelogin is referenced through the class name, so it is static; it is invoked
            // with no arguments when page 1 cannot be read or reports zero items.
            NotifyCancelled delegate2 = new NotifyCancelled(RadForm1.StartRelogin);
            // method sets the item progress bar's value and delegate4 sets the overall progress.
            // The overall value climbs through fixed stages (1, 5, 10, 15, 20, 25, 30, 40, 45, 55
            // and on to 85), so the user can see which phase is running.
            ProgressUpdater method = new ProgressUpdater(this.UpdateItemProgress);
            CountHandler delegate4 = new CountHandler(this.UpdateTotalProgress);
            try
            {
                // Delegates run on the UI thread through Invoke because this method runs on the
                // worker thread passed in as DoWorkEventArgs.
                base.Invoke(method, new object[] { 0 });
                base.Invoke(delegate4, new object[] { 1 });
                // A new ItemInfo is created for every scraped row, so entries already added to
                // ItemList are never overwritten through this shared variable.
                ItemInfo item = null;
                // Page 1 is always requested with flag set to true. The flag is lowered afterwards
                // for non-mall shops, and that lowered value is what pages 2 onward are requested
                // with.
                bool flag = true;
                DoWorkEventArgs args = (DoWorkEventArgs)workerArgs;
                // num holds the number of listing pages. It is assigned only after the item count
                // is read, and it decides whether the page loop after the first page runs at all.
                int num = 0;
                try
                {
                    // Starting from an empty string means an exception on the first fetch leaves
                    // html empty. The retry is then skipped, and the emptiness check below treats
                    // it the same as two empty pages.
                    string html = "";
                    try
                    {
                        // One retry after a short pause on an empty page; a second empty result
                        // cancels the sync and starts relogin.
                        html = GetOnSaleItemsPage("1", flag);
                        if (string.IsNullOrEmpty(html))
                        {
                            // The pause runs on the worker thread, so the window keeps repainting
                            // while it waits.
                            Thread.Sleep(50);
                            html = this.GetOnSaleItemsPage("1", flag);
                        }
                    }
                    catch { }

                    if (string.IsNullOrEmpty(html))
                    {
                        MessageBox.Show("无法获取网页内容，可能由于网络不佳或者您已在别处登录", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        base.Invoke(delegate2);
                        // Setting Cancel before returning lets the worker's completion handler see
                        // the run as cancelled rather than finished, and none of the later steps
                        // run.
                        args.Cancel = true;
                        return;
                    }

                    // The shop id is read from the first "userid=" query value in the page. A page
                    // without it throws, which is caught by the handler at the end of the inner
                    // block.
                    ShopInfo.DPID = html.Split(new string[] { "userid=" }, StringSplitOptions.None)[1].Split(new string[] { "&" }, StringSplitOptions.None)[0];
                    // The flag starts true and stays true only when the page links to the mall
                    // on-sale page. It then selects the mall page format for every later page
                    // fetch.
                    if (html.IndexOf("sell.tmall.com/auction/goods/goods_on_sale.htm") == -1)
                    {
                        flag = false;
                    }
                    // DPLX keeps the shop type as one of two fixed strings. The count logic below
                    // compares against the mall string, so these literals must stay identical.
                    if (flag)
                    {
                        ShopInfo.DPLX = "商城";
                    }
                    else
                    {
                        ShopInfo.DPLX = "C店";
                    }
                    // The same page text is used twice: as raw text for the shop id, the type flag
                    // and the mall count regex, and as a parsed DOM for the XPath queries.
                    HtmlAgilityPack.HtmlDocument document = new HtmlAgilityPack.HtmlDocument();
                    document.LoadHtml(html);
                    HtmlNode documentNode = document.DocumentNode;
                    try
                    {
                        // The account number is optional. A missing input element or value
                        // attribute throws into the empty catch, and DPNumID keeps whatever value
                        // it already had.
                        ShopInfo.DPNumID = documentNode.SelectSingleNode("//input[@name='sign_account']").Attributes["value"].Value;
                    }
                    catch { }
                    // Rows are matched on exact class strings, including the variants with a
                    // trailing space, because @class compares the whole attribute text. The first
                    // three classes mark recommended items (CCTJ "是") and the last three mark
                    // ordinary ones ("否"). A row whose class matches none of them is not
                    // collected.
                    HtmlNodeCollection nodes = documentNode.SelectNodes("//tr[@class='recommend with-sid mobile-noedit-first']");
                    HtmlNodeCollection nodes2 = documentNode.SelectNodes("//tr[@class='recommend with-sid ']");
                    HtmlNodeCollection nodes3 = documentNode.SelectNodes("//tr[@class='recommend with-sid']");
                    HtmlNodeCollection nodes4 = documentNode.SelectNodes("//tr[@class='with-sid ']");
                    HtmlNodeCollection nodes5 = documentNode.SelectNodes("//tr[@class='with-sid']");
                    HtmlNodeCollection nodes6 = documentNode.SelectNodes("//tr[@class='with-sid mobile-noedit-first']");

                    // A missing count element on a non-mall page lets the user choose whether to
                    // continue; a mall page reads the count by regex instead.
                    if (ShopInfo.DPLX != "商城" && documentNode.SelectSingleNode("//strong[@id='J_onSaleCount_1']") == null)
                    {
                        // Choosing Yes lets the sync go on with the rows found on page 1. Choosing
                        // No shows a second notice, starts relogin and cancels.
                        DialogResult result = MessageBox.Show("获取您的宝贝数量为零，如果数值正确，点击确定继续获取...", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                        if (result == DialogResult.No)
                        {
                            MessageBox.Show("抱歉，可能因为网络原因未能获取正确的数值，请重新获取", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            base.Invoke(delegate2);
                            args.Cancel = true;
                            return;
                        }
                    }
                    // num2 is the on-sale item count. It sizes the progress bar, decides the page
                    // count and is stored as text in BBNum.
                    int num2 = 0;
                    try
                    {
                        if (ShopInfo.DPLX != "商城")
                        {
                            // Removes one layer of surrounding parentheses before conversion.
                            // Example: "(37)" becomes "37", which converts to 37.
                            num2 = YingLuo.Common.ConvertHelper.GetInteger(documentNode.SelectSingleNode("//strong[@id='J_onSaleCount_1']").InnerText.TrimEnd(new char[] { ')' }).TrimStart(new char[] { '(' }));
                        }
                        else
                        {
                            // The non-greedy group stops at the first closing strong tag after the
                            // id, so only the count element's own text is captured.
                            Match match = Regex.Match(html, "J_onSaleCount_1\">((.*?))</strong>", RegexOptions.IgnoreCase | RegexOptions.Multiline);
                            // Groups.Count is 3 because the pattern has two nested capture groups;
                            // group 1 holds the count text, such as "(128)".
                            if (match.Groups.Count == 3)
                            {
                                // Parentheses are removed anywhere in the captured text, not only
                                // at its ends as in the non-mall branch. Example: "(128)" becomes
                                // "128".
                                num2 = YingLuo.Common.ConvertHelper.GetInteger(match.Groups[1].Value.Replace("(", "").Replace(")", ""));
                            }
                        }
                        // Zero items cancels the sync. If the count node is missing, the exception
                        // is swallowed here and num2 stays 0, but the sync goes on past this check
                        // with one page.
                        if (num2 == 0)
                        {
                            MessageBox.Show("系统检测到您出售中的宝贝数量为零", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            base.Invoke(delegate2);
                            args.Cancel = true;
                            return;
                        }
                        // The item progress maximum becomes the item count, so each scraped row
                        // can move the bar forward by one.
                        PageIndexHandler method12 = new PageIndexHandler(this.ShowProgressMaximum);
                        base.Invoke(method12, new object[] { num2 });
                        // The item bar is set to 2 here, and row scraping increments it from this
                        // value.
                        base.Invoke(method, new object[] { 2 });
                    }
                    catch { }
                    // Recommendation quota figures exist only on the non-mall page.
                    if (!flag)
                    {
                        try
                        {
                            // The maximum and current recommendation figures are trimmed the same
                            // way as the item count but kept as text. A missing span leaves both
                            // ShopInfo values as they were.
                            string str4 = documentNode.SelectSingleNode("//span[@id='J_maxRecommendNum_1']").InnerText.TrimEnd(new char[] { ')' }).TrimStart(new char[] { '(' });
                            string str5 = documentNode.SelectSingleNode("//span[@id='J_curRecommendNum_1']").InnerText.TrimEnd(new char[] { ')' }).TrimStart(new char[] { '(' });
                            ShopInfo.CCNum = str4;
                            ShopInfo.TJNum = str5;
                        }
                        catch { }
                    }

                    // Page count is a ceiling division by the 20 rows each listing page holds,
                    // with a minimum of one page. Example: 45 items gives 45 / 20 = 2 with
                    // remainder 5, so 3 pages; 40 items gives exactly 2; 0 to 19 items give 1.
                    num = num2 / 20;
                    if (num == 0)
                    {
                        num = 1;
                    }
                    else if (num2 % 20 != 0)
                    {
                        num++;
                    }
                    // BBNum keeps the count as text. After the conversion-rate and dwell-time
                    // steps it is converted back to fill the item bar to its full value.
                    ShopInfo.BBNum = num2.ToString();
                    if (nodes != null)
                    {
                        // Rows of this class neither advance the progress bar nor check for cancel
                        // and pause, unlike the other groups.
                        for (int j = 0; j < nodes.Count; j++)
                        {
                            item = new ItemInfo();
                            item.CCTJ = "是";
                            // Each row is read by cell position: the second cell holds the
                            // thumbnail, the third the title link and the seventh the listing
                            // time. A row with fewer cells or without these elements throws and
                            // ends the whole scrape through the handler below.
                            string innerText = nodes[j].SelectNodes("./td")[2].SelectSingleNode("./div/p/a").InnerText;
                            string str7 = nodes[j].SelectNodes("./td")[6].InnerText;
                            // Purl is the thumbnail's src attribute exactly as written in the
                            // page, with no trimming or rewriting.
                            item.Purl = nodes[j].SelectNodes("./td")[1].SelectSingleNode("./a/img").Attributes["src"].Value;
                            item.BBName = innerText.Trim();
                            // The listing-time cell holds date and time with no separator. A space
                            // is put after the first 10 characters (the date) so
                            // Convert.ToDateTime can parse it later. A cell under 10 characters
                            // throws and cancels the whole sync.
                            string str8 = str7.Substring(0, 10) + " " + str7.Substring(10);
                            item.SJdate = str8;
                            string str9 = nodes[j].SelectNodes("./td")[2].SelectSingleNode("./div/p/a").Attributes["href"].Value.Trim();
                            item.url = str9;
                            // The item id is taken from the first query value of the link, up to
                            // the next '&'. It keys every later lookup and builds the edit URL.
                            string str10 = str9.Split(new string[] { "=" }, StringSplitOptions.None)[1].Split(new char[] { '&' })[0].Trim();
                            // TempUrl always points at the mall edit page with the extracted id,
                            // whatever the shop type detected above.
                            item.TempUrl = "http://upload.tmall.com/auction/publish/edit.htm?item_num_id=" + str10 + "&auto=false";
                            item.BBId = str10;
                            // Items are appended group by group in the order the six class queries
                            // run, not in the order the rows appear on the page.
                            this.ItemList.Add(item);
                        }
                    }
                    // Overall progress moves to 5 once page 1's first row group has been stored.
                    base.Invoke(delegate4, new object[] { 5 });
                    if (nodes2 != null)
                    {
                        for (int j = 0; j < nodes2.Count; j++)
                        {
                            // The bar's current value is read from the worker thread, and the new
                            // value, one higher, is written through Invoke.
                            base.Invoke(method, new object[] { this.ItemProgressBar.Value1 + 1 });
                            // Cancellation is checked before each row. A cancel request stops the
                            // scrape within one row and leaves the rows already added in ItemList.
                            if (this.DataWorker.CancellationPending)
                            {
                                args.Cancel = true;
                                return;
                            }
                            // Blocks here while paused; PauseEvent is a wait handle that the pause
                            // control resets and sets.
                            this.PauseEvent.WaitOne();
                            item = new ItemInfo();
                            item.CCTJ = "是";
                            string str11 = nodes2[j].SelectNodes("./td")[2].SelectSingleNode("./div/p/a").InnerText;
                            string str12 = nodes2[j].SelectNodes("./td")[6].InnerText;
                            item.Purl = nodes2[j].SelectNodes("./td")[1].SelectSingleNode("./a/img").Attributes["src"].Value;
                            item.BBName = str11.Trim();
                            // Example: a listing-time cell of "2012-03-0514:20" becomes
                            // "2012-03-05 14:20" after the space is inserted at index 10.
                            string str13 = str12.Substring(0, 10) + " " + str12.Substring(10);
                            item.SJdate = str13;
                            string str14 = nodes2[j].SelectNodes("./td")[2].SelectSingleNode("./div/p/a").Attributes["href"].Value.Trim();
                            item.url = str14;
                            // Example: an href of "…?id=123456&x=1" yields the id "123456". The
                            // split on "=" takes the text after the first equals sign in the whole
                            // link.
                            string str15 = str14.Split(new string[] { "=" }, StringSplitOptions.None)[1].Split(new char[] { '&' })[0].Trim();
                            item.TempUrl = "http://upload.tmall.com/auction/publish/edit.htm?item_num_id=" + str15 + "&auto=false";
                            item.BBId = str15;
                            this.ItemList.Add(item);
                        }
                    }
                    if (nodes3 != null)
                    {
                        for (int j = 0; j < nodes3.Count; j++)
                        {
                            base.Invoke(method, new object[] { this.ItemProgressBar.Value1 + 1 });
                            if (this.DataWorker.CancellationPending)
                            {
                                args.Cancel = true;
                                return;
                            }
                            this.PauseEvent.WaitOne();
                            item = new ItemInfo();
                            item.CCTJ = "是";
                            string str16 = nodes3[j].SelectNodes("./td")[2].SelectSingleNode("./div/p/a").InnerText;
                            string str17 = nodes3[j].SelectNodes("./td")[6].InnerText;
                            item.Purl = nodes3[j].SelectNodes("./td")[1].SelectSingleNode("./a/img").Attributes["src"].Value;
                            // The date text is built before the name is assigned here, but both
                            // are set before the item is added, so the stored entry is the same as
                            // in the other groups.
                            string str18 = str17.Substring(0, 10) + " " + str17.Substring(10);
                            item.BBName = str16.Trim();
                            item.SJdate = str18;
                            string str19 = nodes3[j].SelectNodes("./td")[2].SelectSingleNode("./div/p/a").Attributes["href"].Value.Trim();
                            item.url = str19;
                            string str20 = str19.Split(new string[] { "=" }, StringSplitOptions.None)[1].Split(new char[] { '&' })[0].Trim();
                            item.TempUrl = "http://upload.tmall.com/auction/publish/edit.htm?item_num_id=" + str20 + "&auto=false";
                            item.BBId = str20;
                            this.ItemList.Add(item);
                        }
                    }
                    if (nodes4 != null)
                    {
                        for (int j = 0; j < nodes4.Count; j++)
                        {
                            base.Invoke(method, new object[] { this.ItemProgressBar.Value1 + 1 });
                            if (this.DataWorker.CancellationPending)
                            {
                                args.Cancel = true;
                                return;
                            }
                            this.PauseEvent.WaitOne();
                            item = new ItemInfo();
                            // Rows without the recommend class are the ordinary items, and the
                            // same cell positions are read for them.
                            item.CCTJ = "否";
                            string str21 = nodes4[j].InnerHtml;
                            string str22 = nodes4[j].SelectNodes("./td")[2].SelectSingleNode("./div/p/a").InnerText;
                            string str23 = nodes4[j].SelectNodes("./td")[6].InnerText;
                            item.Purl = nodes4[j].SelectNodes("./td")[1].SelectSingleNode("./a/img").Attributes["src"].Value;
                            item.BBName = str22.Trim();
                            string str24 = str23.Substring(0, 10) + " " + str23.Substring(10);
                            item.SJdate = str24;
                            string str25 = nodes4[j].SelectNodes("./td")[2].SelectSingleNode("./div/p/a").Attributes["href"].Value.Trim();
                            item.url = str25;
                            string str26 = str25.Split(new string[] { "=" }, StringSplitOptions.None)[1].Split(new char[] { '&' })[0].Trim();
                            item.TempUrl = "http://upload.tmall.com/auction/publish/edit.htm?item_num_id=" + str26 + "&auto=false";
                            item.BBId = str26;
                            this.ItemList.Add(item);
                        }
                    }
                    if (nodes5 != null)
                    {
                        // Rows of this class check pause but not cancel here.
                        for (int j = 0; j < nodes5.Count; j++)
                        {
                            base.Invoke(method, new object[] { this.ItemProgressBar.Value1 + 1 });
                            item = new ItemInfo();
                            item.CCTJ = "否";
                            this.PauseEvent.WaitOne();
                            string str27 = nodes5[j].InnerHtml;
                            string str28 = nodes5[j].SelectNodes("./td")[2].SelectSingleNode("./div/p/a").InnerText;
                            string str29 = nodes5[j].SelectNodes("./td")[6].InnerText;
                            item.Purl = nodes5[j].SelectNodes("./td")[1].SelectSingleNode("./a/img").Attributes["src"].Value;
                            item.BBName = str28.Trim();
                            string str30 = str29.Substring(0, 10) + " " + str29.Substring(10);
                            item.SJdate = str30;
                            string str31 = nodes5[j].SelectNodes("./td")[2].SelectSingleNode("./div/p/a").Attributes["href"].Value.Trim();
                            item.url = str31;
                            string str32 = str31.Split(new string[] { "=" }, StringSplitOptions.None)[1].Split(new char[] { '&' })[0].Trim();
                            item.TempUrl = "http://upload.tmall.com/auction/publish/edit.htm?item_num_id=" + str32 + "&auto=false";
                            item.BBId = str32;
                            this.ItemList.Add(item);
                        }
                    }
                    if (nodes6 != null)
                    {
                        for (int j = 0; j < nodes6.Count; j++)
                        {
                            base.Invoke(method, new object[] { this.ItemProgressBar.Value1 + 1 });
                            item = new ItemInfo();
                            item.CCTJ = "否";
                            this.PauseEvent.WaitOne();
                            string str33 = nodes6[j].InnerHtml;
                            string str34 = nodes6[j].SelectNodes("./td")[2].SelectSingleNode("./div/p/a").InnerText;
                            string str35 = nodes6[j].SelectNodes("./td")[6].InnerText;
                            item.Purl = nodes6[j].SelectNodes("./td")[1].SelectSingleNode("./a/img").Attributes["src"].Value;
                            item.BBName = str34.Trim();
                            string str36 = str35.Substring(0, 10) + " " + str35.Substring(10);
                            item.SJdate = str36;
                            string str37 = nodes6[j].SelectNodes("./td")[2].SelectSingleNode("./div/p/a").Attributes["href"].Value.Trim();
                            item.url = str37;
                            string str38 = str37.Split(new string[] { "=" }, StringSplitOptions.None)[1].Split(new char[] { '&' })[0].Trim();
                            item.TempUrl = "http://upload.tmall.com/auction/publish/edit.htm?item_num_id=" + str38 + "&auto=false";
                            item.BBId = str38;
                            this.ItemList.Add(item);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // The message joins the exception text and stack trace. The method then
                    // cancels, so none of the later steps run after a page 1 scrape failure.
                    MessageBox.Show(ex.Message + ex.StackTrace + "您的网速太慢啦！！点击确定重新同步数据");
                    args.Cancel = true;
                    return;
                }
                // Page 1 is already parsed above, so remaining pages start at 2.
                if (num != 1)
                {
                    // Overall progress moves to 10 only when there are further pages to read.
                    base.Invoke(delegate4, new object[] { 10 });
                    // Pages are requested by their 1-based number as text, reusing the flag chosen
                    // from page 1. The loop variable j is the page number, so the row loops inside
                    // use i.
                    for (int j = 2; j <= num; j++)
                    {
                        try
                        {
                            // Cancel and pause are checked once per page before the fetch, and
                            // again per row for most classes inside the page.
                            if (this.DataWorker.CancellationPending)
                            {
                                args.Cancel = true;
                                return;
                            }
                            this.PauseEvent.WaitOne();
                            // A fresh document is built for each page, so no nodes from an earlier
                            // page are queried again.
                            HtmlAgilityPack.HtmlDocument document2 = new HtmlAgilityPack.HtmlDocument();
                            // Later pages retry once after a shorter pause. A second failure
                            // cancels and resets the sync button text, instead of starting relogin
                            // as page 1 does.
                            string html = this.GetOnSaleItemsPage(j.ToString(), flag);
                            if (string.IsNullOrEmpty(html))
                            {
                                Thread.Sleep(10);
                                html = this.GetOnSaleItemsPage(j.ToString(), flag);
                            }
                            if (string.IsNullOrEmpty(html))
                            {
                                MessageBox.Show("无法获取网页内容，可能由于网络不佳或者您已在别处登录", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                // Restores the sync button caption through the UI thread instead
                                // of starting relogin as page 1 does.
                                ReportFailure method13 = new ReportFailure(this.SetSyncButtonText);
                                base.Invoke(method13, new object[] { "同步店铺数据" });
                                args.Cancel = true;
                                return;
                            }
                            document2.LoadHtml(html);
                            HtmlNode documentNode = document2.DocumentNode;
                            // The same six exact class queries are repeated for every page, and
                            // matching rows are parsed exactly as on page 1.
                            HtmlNodeCollection nodes = documentNode.SelectNodes("//tr[@class='recommend with-sid mobile-noedit-first']");
                            HtmlNodeCollection nodes2 = documentNode.SelectNodes("//tr[@class='recommend with-sid ']");
                            HtmlNodeCollection nodes3 = documentNode.SelectNodes("//tr[@class='recommend with-sid']");
                            HtmlNodeCollection nodes4 = documentNode.SelectNodes("//tr[@class='with-sid ']");
                            HtmlNodeCollection nodes5 = documentNode.SelectNodes("//tr[@class='with-sid']");
                            HtmlNodeCollection nodes6 = documentNode.SelectNodes("//tr[@class='with-sid mobile-noedit-first']");
                            if (nodes != null)
                            {
                                // Rows of this class on later pages, as on page 1, do not advance
                                // the bar or check cancel and pause.
                                for (int i = 0; i < nodes.Count; i++)
                                {
                                    item = new ItemInfo();
                                    item.CCTJ = "是";
                                    string innerText = nodes[i].SelectNodes("./td")[2].SelectSingleNode("./div/p/a").InnerText;
                                    string str7 = nodes[i].SelectNodes("./td")[6].InnerText;
                                    item.Purl = nodes[i].SelectNodes("./td")[1].SelectSingleNode("./a/img").Attributes["src"].Value;
                                    item.BBName = innerText.Trim();
                                    string str8 = str7.Substring(0, 10) + " " + str7.Substring(10);
                                    item.SJdate = str8;
                                    string str9 = nodes[i].SelectNodes("./td")[2].SelectSingleNode("./div/p/a").Attributes["href"].Value.Trim();
                                    item.url = str9;
                                    string str10 = str9.Split(new string[] { "=" }, StringSplitOptions.None)[1].Split(new char[] { '&' })[0].Trim();
                                    item.TempUrl = "http://upload.tmall.com/auction/publish/edit.htm?item_num_id=" + str10 + "&auto=false";
                                    item.BBId = str10;
                                    this.ItemList.Add(item);
                                }
                            }
                            if (nodes2 != null)
                            {
                                for (int i = 0; i < nodes2.Count; i++)
                                {
                                    base.Invoke(method, new object[] { this.ItemProgressBar.Value1 + 1 });
                                    if (this.DataWorker.CancellationPending)
                                    {
                                        args.Cancel = true;
                                        return;
                                    }
                                    this.PauseEvent.WaitOne();
                                    item = new ItemInfo();
                                    item.CCTJ = "是";
                                    string str11 = nodes2[i].SelectNodes("./td")[2].SelectSingleNode("./div/p/a").InnerText;
                                    string str12 = nodes2[i].SelectNodes("./td")[6].InnerText;
                                    item.Purl = nodes2[i].SelectNodes("./td")[1].SelectSingleNode("./a/img").Attributes["src"].Value;
                                    item.BBName = str11.Trim();
                                    string str13 = str12.Substring(0, 10) + " " + str12.Substring(10);
                                    item.SJdate = str13;
                                    string str14 = nodes2[i].SelectNodes("./td")[2].SelectSingleNode("./div/p/a").Attributes["href"].Value.Trim();
                                    item.url = str14;
                                    string str15 = str14.Split(new string[] { "=" }, StringSplitOptions.None)[1].Split(new char[] { '&' })[0].Trim();
                                    item.TempUrl = "http://upload.tmall.com/auction/publish/edit.htm?item_num_id=" + str15 + "&auto=false";
                                    item.BBId = str15;
                                    this.ItemList.Add(item);
                                }
                            }
                            if (nodes3 != null)
                            {
                                for (int i = 0; i < nodes3.Count; i++)
                                {
                                    base.Invoke(method, new object[] { this.ItemProgressBar.Value1 + 1 });
                                    if (this.DataWorker.CancellationPending)
                                    {
                                        args.Cancel = true;
                                        return;
                                    }
                                    this.PauseEvent.WaitOne();
                                    item = new ItemInfo();
                                    item.CCTJ = "是";
                                    string str16 = nodes3[i].SelectNodes("./td")[2].SelectSingleNode("./div/p/a").InnerText;
                                    string str17 = nodes3[i].SelectNodes("./td")[6].InnerText;
                                    item.Purl = nodes3[i].SelectNodes("./td")[1].SelectSingleNode("./a/img").Attributes["src"].Value;
                                    string str18 = str17.Substring(0, 10) + " " + str17.Substring(10);
                                    item.BBName = str16.Trim();
                                    item.SJdate = str18;
                                    string str19 = nodes3[i].SelectNodes("./td")[2].SelectSingleNode("./div/p/a").Attributes["href"].Value.Trim();
                                    item.url = str19;
                                    string str20 = str19.Split(new string[] { "=" }, StringSplitOptions.None)[1].Split(new char[] { '&' })[0].Trim();
                                    item.TempUrl = "http://upload.tmall.com/auction/publish/edit.htm?item_num_id=" + str20 + "&auto=false";
                                    item.BBId = str20;
                                    this.ItemList.Add(item);
                                }
                            }
                            if (nodes4 != null)
                            {
                                for (int i = 0; i < nodes4.Count; i++)
                                {
                                    base.Invoke(method, new object[] { this.ItemProgressBar.Value1 + 1 });
                                    if (this.DataWorker.CancellationPending)
                                    {
                                        args.Cancel = true;
                                        return;
                                    }
                                    this.PauseEvent.WaitOne();
                                    item = new ItemInfo();
                                    item.CCTJ = "否";
                                    string str21 = nodes4[i].InnerHtml;
                                    string str22 = nodes4[i].SelectNodes("./td")[2].SelectSingleNode("./div/p/a").InnerText;
                                    string str23 = nodes4[i].SelectNodes("./td")[6].InnerText;
                                    item.Purl = nodes4[i].SelectNodes("./td")[1].SelectSingleNode("./a/img").Attributes["src"].Value;
                                    item.BBName = str22.Trim();
                                    string str24 = str23.Substring(0, 10) + " " + str23.Substring(10);
                                    item.SJdate = str24;
                                    string str25 = nodes4[i].SelectNodes("./td")[2].SelectSingleNode("./div/p/a").Attributes["href"].Value.Trim();
                                    item.url = str25;
                                    string str26 = str25.Split(new string[] { "=" }, StringSplitOptions.None)[1].Split(new char[] { '&' })[0].Trim();
                                    item.TempUrl = "http://upload.tmall.com/auction/publish/edit.htm?item_num_id=" + str26 + "&auto=false";
                                    item.BBId = str26;
                                    this.ItemList.Add(item);
                                }
                            }
                            if (nodes5 != null)
                            {
                                // Unlike page 1, rows of this class on later pages check both
                                // cancel and pause before parsing.
                                for (int i = 0; i < nodes5.Count; i++)
                                {
                                    base.Invoke(method, new object[] { this.ItemProgressBar.Value1 + 1 });
                                    if (this.DataWorker.CancellationPending)
                                    {
                                        args.Cancel = true;
                                        return;
                                    }
                                    this.PauseEvent.WaitOne();
                                    item = new ItemInfo();
                                    item.CCTJ = "否";
                                    string str27 = nodes5[i].InnerHtml;
                                    string str28 = nodes5[i].SelectNodes("./td")[2].SelectSingleNode("./div/p/a").InnerText;
                                    string str29 = nodes5[i].SelectNodes("./td")[6].InnerText;
                                    item.Purl = nodes5[i].SelectNodes("./td")[1].SelectSingleNode("./a/img").Attributes["src"].Value;
                                    item.BBName = str28.Trim();
                                    string str30 = str29.Substring(0, 10) + " " + str29.Substring(10);
                                    item.SJdate = str30;
                                    string str31 = nodes5[i].SelectNodes("./td")[2].SelectSingleNode("./div/p/a").Attributes["href"].Value.Trim();
                                    item.url = str31;
                                    string str32 = str31.Split(new string[] { "=" }, StringSplitOptions.None)[1].Split(new char[] { '&' })[0].Trim();
                                    item.TempUrl = "http://upload.tmall.com/auction/publish/edit.htm?item_num_id=" + str32 + "&auto=false";
                                    item.BBId = str32;
                                    this.ItemList.Add(item);
                                }
                            }
                            if (nodes6 != null)
                            {
                                // As with the previous class on later pages, cancel and pause are
                                // checked per row here too.
                                for (int i = 0; i < nodes6.Count; i++)
                                {
                                    base.Invoke(method, new object[] { this.ItemProgressBar.Value1 + 1 });
                                    if (this.DataWorker.CancellationPending)
                                    {
                                        args.Cancel = true;
                                        return;
                                    }
                                    this.PauseEvent.WaitOne();
                                    item = new ItemInfo();
                                    item.CCTJ = "否";
                                    string str33 = nodes6[i].InnerHtml;
                                    string str34 = nodes6[i].SelectNodes("./td")[2].SelectSingleNode("./div/p/a").InnerText;
                                    string str35 = nodes6[i].SelectNodes("./td")[6].InnerText;
                                    item.Purl = nodes6[i].SelectNodes("./td")[1].SelectSingleNode("./a/img").Attributes["src"].Value;
                                    item.BBName = str34.Trim();
                                    string str36 = str35.Substring(0, 10) + " " + str35.Substring(10);
                                    item.SJdate = str36;
                                    string str37 = nodes6[i].SelectNodes("./td")[2].SelectSingleNode("./div/p/a").Attributes["href"].Value.Trim();
                                    item.url = str37;
                                    string str38 = str37.Split(new string[] { "=" }, StringSplitOptions.None)[1].Split(new char[] { '&' })[0].Trim();
                                    item.TempUrl = "http://upload.tmall.com/auction/publish/edit.htm?item_num_id=" + str38 + "&auto=false";
                                    item.BBId = str38;
                                    this.ItemList.Add(item);
                                }
                            }
                        }
                        catch
                        {
                            // Any fetch or parse exception on a later page cancels the sync. Rows
                            // already added to ItemList stay, pages after the failing one are
                            // never read, and the later steps do not run.
                            MessageBox.Show("由于网络原因，获取网页出错，请重新同步");
                            ReportFailure method14 = new ReportFailure(this.SetSyncButtonText);
                            base.Invoke(method14, new object[] { "同步店铺数据" });
                            args.Cancel = true;
                            return;
                        }
                    }
                }
            }
            catch { }

            // Images go into an image subfolder of the per-shop data folder under the application
            // directory. The folder is created the first time it is missing.
            string directoryName = 
                AppDomain.CurrentDomain.BaseDirectory + UserSession.DataFolder + "\\image";
            if (!System.IO.Directory.Exists(directoryName))
            {
                System.IO.Directory.CreateDirectory(directoryName);
            }
            
            // Overall progress reaches 15 as the image step starts.
            base.Invoke(delegate4, new object[] { 15 });
            // Images are downloaded on a separate thread, but Join makes this step finish before
            // the relisting times are computed.
            Thread thread = new Thread(new ParameterizedThreadStart(this.DownloadImages));
            thread.IsBackground = true;
            // The folder path is passed as the thread's start argument, so DownloadImages receives
            // it typed as object.
            thread.Start(directoryName);
            thread.Join();


            //下架时间
            base.Invoke(delegate4, new object[] { 20 });
            // Every item gets its defaults and relisting text here, before any statistics step
            // tries to overwrite the defaults.
            for (int j = 0; j < this.ItemList.Count; j++)
            {

                // Defaults are set before any lookup so every item has display values even if the
                // later fetches fail or find no row.
                this.ItemList[j].ZHlv = "此时段暂无数据";
                this.ItemList[j].TLdate = "此时段暂无数据";
                this.ItemList[j].SaleNum = "0";
                this.ItemList[j].Extra = "7";
                // Relisting is taken to happen seven days after the listing time. Example: listed
                // 2 days and 3 hours ago leaves 4天20小时…. SJdate must parse with Convert.ToDateTime
                // under the current culture.
                DateTime time = Convert.ToDateTime(this.ItemList[j].SJdate);
                // Example: an item listed exactly 2 days ago has its relisting time 5 days from
                // now, so the text starts with 4天 or 5天 depending on the seconds elapsed since.
                DateTime time2 = time.AddDays(7.0);
                DateTime now = DateTime.Now;
                // The span is relisting time minus now, so it is positive while relisting is still
                // ahead and negative once it has passed.
                TimeSpan span = time2.Subtract(now);
                string str = "";
                // Each part is appended only when it is not negative; once the time is past,
                // TimeSpan parts are zero or negative.
                if (span.Days >= 0)
                {
                    str = span.Days.ToString() + "天";
                }
                if (span.Hours >= 0)
                {
                    str = str + span.Hours.ToString() + "小时";
                }
                if (span.Minutes >= 0)
                {
                    str = str + span.Minutes.ToString() + "分";
                }
                // The text falls back to "已经下架" only when no part was appended.
                if (str == "")
                {
                    str = "已经下架";

                }
                // SYdate holds only the formatted text; no numeric remaining time is stored on the
                // item.
                this.ItemList[j].SYdate = str;
            }

            // The three segment threads run in parallel and are all joined before the
            // conversion-rate step.
            if (this.chckSX.Checked)
            {
                // The three parse methods take no arguments, so any input they read or output they
                // write must go through members of the form.
                Thread thread2 = new Thread(new ThreadStart(this.ParseFirstSegment));
                Thread thread3 = new Thread(new ThreadStart(this.ParseSecondSegment));
                Thread thread4 = new Thread(new ThreadStart(this.ParseLastSegment));
                thread2.IsBackground = true;
                thread3.IsBackground = true;
                thread4.IsBackground = true;
                thread2.Start();
                thread3.Start();
                thread4.Start();
                thread2.Join();
                thread3.Join();
                thread4.Join();
            }


            // Overall progress reaches 25, and the item bar resets to 0 so the conversion-rate
            // matches can count up from the start.
            base.Invoke(delegate4, new object[] { 25 });
            base.Invoke(method, new object[] { 0 });

            // path is the per-shop data folder. Both daily cache files are written into it, named
            // after the folder plus a dash-separated form of today's date.
            string path = AppDomain.CurrentDomain.BaseDirectory + UserSession.DataFolder;
            // The daily cache is keyed on the data folder plus today's date, so a new file and
            // fresh API calls happen once per calendar day per shop.
            if (File.Exists(path + "\\" + UserSession.DataFolder + "_转化率" + userLib.SeoCommon.splitString(System.DateTime.Now, "-") + ".xml"))
            {
                XmlDocument doc = new XmlDocument();
                // Loading the day's cache replaces every API call in this step. Items are matched
                // only by their id attribute.
                doc.Load(path + "\\" + UserSession.DataFolder + "_转化率" + userLib.SeoCommon.splitString(System.DateTime.Now, "-") + ".xml");
                for (int j = 0; j < this.ItemList.Count; j++)
                {
                    // The XPath is built by concatenating the item id; ids are numeric here, so no
                    // quoting is applied.
                    XmlNode node = doc.SelectSingleNode("//ZHLNum[@BBid=\"" + this.ItemList[j].BBId + "\"]");
                    if ((node != null) && (node.Attributes["BZ"] != null))
                    {
                        // BZ holds the pass 0 rate, already multiplied by 100 when the cache was
                        // written.
                        this.ItemList[j].ZHlv = node.Attributes["BZ"].Value;
                    }
                    else
                    {
                        this.ItemList[j].ZHlv = "此时段暂无数据";
                    }
                }
            }
            else
            {
                try
                {
                    // The list collects one ConversionRate per item id across both passes, and it
                    // becomes the content of the cache file.
                    List<ConversionRate> list = new List<ConversionRate>();
                    for (int m = 0; m < 2; m++)
                    {
                        string str3 = "";
                        string str4 = "";
                        // Both ends of each window are computed from the same captured time, so a
                        // midnight rollover during the calculation cannot split them across
                        // different days.
                        DateTime time3 = System.DateTime.Now;
                        switch (m)
                        {
                            case 0:
                                // Works out the date range for this pass. Pass 0 (m == 0) gives a
                                // one- or two-day window near the current week, and pass 1 a
                                // window one week earlier, or two weeks earlier when
                                // GetWeekdayIndex returns 0. str4 is the start and str3 the end of
                                // the days=start..end parameter.
                                int num7 = GetWeekdayIndex(time3);
                                if (num7 == 0)
                                {
                                    // Index 0 gets special handling: both ends step back a full
                                    // week, so the window ends with a one-day span seven days
                                    // before today.
                                    str4 = userLib.SeoCommon.splitString(time3.AddDays((double)(-num7 - 7)), "-");
                                    str3 = userLib.SeoCommon.splitString(time3.AddDays((double)(-num7 - 6)), "-");
                                    break;
                                }
                                if (num7 == 1)
                                {
                                    // Index 1 yields a single-day range, start and end on the same
                                    // date.
                                    str4 = userLib.SeoCommon.splitString(time3.AddDays((double)-num7), "-");
                                    str3 = userLib.SeoCommon.splitString(time3.AddDays((double)-num7), "-");
                                    break;
                                }
                                // Example: with an index of 3, pass 0 runs from 3 days ago to 2
                                // days ago.
                                str4 = userLib.SeoCommon.splitString(time3.AddDays((double)-num7), "-");
                                str3 = userLib.SeoCommon.splitString(time3.AddDays((double)(-num7 + 1)), "-");
                                break;

                            case 1:
                                int num8 = GetWeekdayIndex(time3);
                                // Pass 1 moves the same window back one extra week, or two weeks
                                // when the index is 0, so pass 1 always lies before pass 0.
                                if (num8 != 0)
                                {
                                    // Example: with an index of 3, pass 1 runs from 10 days ago to
                                    // 9 days ago, exactly one week before pass 0.
                                    str4 = userLib.SeoCommon.splitString(time3.AddDays((double)(-num8 - 7)), "-");
                                    str3 = userLib.SeoCommon.splitString(time3.AddDays((double)(-num8 - 6)), "-");
                                }
                                else
                                {
                                    // Example: with an index of 0, pass 1 runs from 14 days ago to
                                    // 13 days ago, a week before pass 0's window of 7 to 6 days
                                    // ago.
                                    str4 = userLib.SeoCommon.splitString(time3.AddDays((double)(-num8 - 14)), "-");
                                    str3 = userLib.SeoCommon.splitString(time3.AddDays((double)(-num8 - 13)), "-");
                                }
                                break;
                        }


                        // One agent serves every page of a pass. Its Url and Cookie are reassigned
                        // before each request.
                        WebAgent.HttpWebAgent agent = new WebAgent.HttpWebAgent();
                        int num9 = 0;
                        while (num9 != 1)
                        {
                            // Pausing blocks before each page request, so a pause takes effect
                            // between pages.
                            PauseEvent.WaitOne();
                            // The request asks for 125 rows sorted descending by the payment count
                            // field. It carries the search session key from UserSession and uses
                            // num9 as the row offset.
                            string str7 = "http://api.linezing.com/=/view/itemsell/type/percent?days=" + str4 + ".." + str3 + "&dtype=w&sort=alipay_auction_num&dir=desc&limit=125&offset=" + num9 + "&item=&_s=" + UserSession.SearchSessionKey + "&_c=OR.C%5B10%5D";
                            // The offset grows in steps of 125 to match limit=125. The while loop
                            // runs until num9 is set to the sentinel 1 on a short, itemless or
                            // failed response, which a sum of 125s can never equal.
                            num9 += 125;
                            agent.Url = str7;
                            agent.Cookie = UserSession.SessionCookie;
                            string str8 = "";
                            try
                            {
                                // A failed request throws into the handler below, which shows the
                                // error and ends paging for this pass only; the other pass still
                                // runs.
                                byte[] data = agent.UploadData();
                                // A response shorter than this byte count is taken as an empty
                                // page and ends paging for this date range. Longer bodies are
                                // parsed by splitting on the literal key text rather than by a
                                // JSON parser, so a change in field order or quoting breaks the
                                // extraction.
                                if (data.Length < 0x46)
                                {
                                    num9 = 1;
                                }
                                else
                                {
                                    str8 = Encoding.UTF8.GetString(data);
                                    // Each item record begins right after the id key, so element 0
                                    // is the text before the first record and is skipped by
                                    // starting the loop at 1.
                                    string[] strArray = str8.Split(new string[] { "aucid\":" }, StringSplitOptions.None);
                                    // An itemless page sets the sentinel, and the loop below then
                                    // does nothing because the array has one element.
                                    if (strArray.Length < 2)
                                    {
                                        num9 = 1;
                                    }
                                    for (int j = 1; j < strArray.Length; j++)
                                    {
                                        // The id is the text up to the next comma after the key,
                                        // trimmed. Example: a record starting 12345,"roc":0.02,
                                        // gives the id "12345" and a raw rate of "0.02".
                                        string str9 = strArray[j].Split(new string[] { "," }, StringSplitOptions.None)[0].Trim();
                                        string input = "0";
                                        try
                                        {
                                            input = strArray[j].Split(new string[] { "roc\":" }, StringSplitOptions.None)[1].Split(new string[] { "," }, StringSplitOptions.None)[0].Trim();
                                        }
                                        catch { }
                                        // The API value is multiplied by 100 for display as a
                                        // percentage. Example: roc 0.0345 becomes 3.45. If roc is
                                        // missing, "0" is kept and becomes 0.
                                        double num4 = ConvertHelper.GetDouble(input) * 100.0;
                                        // The rate is stored with the double's default ToString,
                                        // so the text uses the current culture's number format.
                                        input = num4.ToString();
                                        // flag3 records whether the id already has an entry, so
                                        // each id appears only once in the list.
                                        bool flag3 = false;
                                        // Both passes merge into one list keyed by item id. Pass 0
                                        // fills BZ and pass 1 fills SZ, so one entry can hold both
                                        // periods. Ids seen in only one pass leave the other field
                                        // unset.
                                        switch (m)
                                        {
                                            case 0:
                                                // The search is linear by id, so each record costs
                                                // up to one comparison per id already collected.
                                                for (int index = 0; index < list.Count; index++)
                                                {
                                                    if (list[index].BBid == str9)
                                                    {
                                                        list[index].BZ = input;
                                                        flag3 = true;
                                                        break;
                                                    }
                                                }
                                                if (!flag3)
                                                {
                                                    ConversionRate num12 = new ConversionRate();
                                                    num12.BBid = str9;
                                                    num12.BZ = input;
                                                    list.Add(num12);
                                                }
                                                break;

                                            case 1:
                                                for (int index = 0; index < list.Count; index++)
                                                {
                                                    if (list[index].BBid == str9)
                                                    {
                                                        list[index].SZ = input;
                                                        flag3 = true;
                                                        break;
                                                    }
                                                }
                                                if (!flag3)
                                                {
                                                    ConversionRate num14 = new ConversionRate();
                                                    num14.BBid = str9;
                                                    num14.SZ = input;
                                                    list.Add(num14);
                                                }
                                                break;
                                        }
                                        // Only the pass 0 rate is copied into the grid items; the
                                        // pass 1 rate is kept only in the cached file.
                                        if (m == 0)
                                        {
                                            // An item found in ItemList also moves the item bar
                                            // forward by one. Ids not in the scraped list are
                                            // cached but not shown.
                                            for (int index = 0; index < this.ItemList.Count; index++)
                                            {
                                                if (this.ItemList[index].BBId == str9)
                                                {
                                                    this.ItemList[index].ZHlv = input;
                                                    base.Invoke(method, new object[] { this.ItemProgressBar.Value1 + 1 });
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            catch (Exception exception)
                            {
                                // The stack trace and message are shown, and the sentinel ends
                                // paging for this pass; records parsed before the failure stay in
                                // the list.
                                MessageBox.Show(exception.StackTrace + exception.Message);
                                num9 = 1;
                            }
                        }
                    }
                    // The merged list is written to a file named with today's date. Later runs on
                    // the same day load it instead of calling the API again. The file has no entry
                    // for items the API did not return, and those fall back to the no-data text
                    // when it is loaded.
                    XmlSerializer serializer = new XmlSerializer(typeof(List<ConversionRate>));
                    // A write failure is caught by the handler below and only shown. The rates
                    // already copied into ItemList are kept, and the next run on the same day
                    // calls the API again.
                    TextWriter writer = new StreamWriter(path + "\\" + UserSession.DataFolder + "_转化率" + userLib.SeoCommon.splitString(System.DateTime.Now, "-") + ".xml");
                    serializer.Serialize(writer, list);
                    writer.Close();
                }
                catch (Exception exception2)
                {
                    MessageBox.Show(exception2.StackTrace + exception2.Message);
                }
            }

            // Sets the item progress to the item count, marking this step complete.
            base.Invoke(method, new object[] { YingLuo.Common.ConvertHelper.GetInteger(ShopInfo.BBNum) });
            // Overall progress reaches 30 once conversion rates are done or loaded.
            base.Invoke(delegate4, new object[] { 30 });

            // The item bar restarts at 1 so the dwell-time matches can count up again.
            base.Invoke(method, new object[] { 1 });

            path = AppDomain.CurrentDomain.BaseDirectory + UserSession.DataFolder;
            // Dwell times use the same daily cache pattern. Items missing from a loaded file show
            // "0" instead of the no-data text used for conversion rates.
            if (File.Exists(path + "\\" + UserSession.DataFolder + "_停留时间" + userLib.SeoCommon.splitString(System.DateTime.Now, "-") + ".xml"))
            {
                XmlDocument document = new XmlDocument();
                document.Load(path + "\\" + UserSession.DataFolder + "_停留时间" + userLib.SeoCommon.splitString(System.DateTime.Now, "-") + ".xml");
                for (int j = 0; j < this.ItemList.Count; j++)
                {
                    // Only the dz attribute, the one-day dwell time, is read back from the cache
                    // for display.
                    XmlNode node2 = document.SelectSingleNode("//TLdate[@BBid=\"" + this.ItemList[j].BBId + "\"]");
                    if ((node2 != null) && (node2.Attributes["dz"] != null))
                    {
                        this.ItemList[j].TLdate = node2.Attributes["dz"].Value;
                    }
                    else
                    {
                        this.ItemList[j].TLdate = "0";
                    }
                }
            }
            else
            {
                try
                {
                    // list2 gathers one TLdate per item id across all four passes and is
                    // serialised as the day's dwell-time cache.
                    List<TLdate> list2 = new List<TLdate>();
                    // Four passes over different windows: yesterday only (dz), the last three days
                    // (ds), the last seven days (dq) and the last thirty days (dzj). Each pass
                    // writes its own field of the shared per-item entry.
                    for (int m = 0; m < 4; m++)
                    {
                        DateTime time4 = System.DateTime.Now;
                        string str13 = "";
                        string str14 = "";
                        switch (m)
                        {
                            case 0:
                                // The same date on both ends gives a one-day range, yesterday.
                                str14 = userLib.SeoCommon.splitString(time4.AddDays(-1.0), "-");
                                str13 = userLib.SeoCommon.splitString(time4.AddDays(-1.0), "-");
                                break;
                            case 1:
                                // Example: the three-day window runs from two days ago through
                                // today.
                                str14 = userLib.SeoCommon.splitString(time4.AddDays(-2.0), "-");
                                str13 = userLib.SeoCommon.splitString(time4, "-");
                                break;

                            case 2:
                                // Example: the seven-day window runs from six days ago through
                                // today.
                                str14 = userLib.SeoCommon.splitString(time4.AddDays(-6.0), "-");
                                str13 = userLib.SeoCommon.splitString(time4, "-");
                                break;

                            case 3:
                                // AddDays(-29) through today is 30 calendar days inclusive.
                                str14 = userLib.SeoCommon.splitString(time4.AddDays(-29.0), "-");
                                str13 = userLib.SeoCommon.splitString(time4, "-");
                                break;
                        }
                        // offset is the row offset sent with each request and doubles as the
                        // loop's stop sentinel.
                        int offset = 0;
                        while (offset != 1)
                        {
                            this.PauseEvent.WaitOne();
                            // The request asks for 125 rows sorted descending by page views, for
                            // the window from str14 to str13.
                            string url = "http://api.linezing.com/=/view/itemflow/type/percent?days=" + str14 + ".." + str13 + "&offset=" + offset + "&limit=125&item=&sort=pv&dir=desc&_s=" + UserSession.SearchSessionKey + "&_c=OR.C%5B10%5D";
                            // Advances by 125, the same number as the limit parameter, so each
                            // request asks for the next block of rows. The loop ends only when
                            // offset is set to the sentinel 1, after a short or itemless response
                            // or a failed request; an offset
                            // of 1 can never come from adding 125 to 0.
                            offset += 0x7d;
                            // A new agent is created for each request here, unlike the
                            // conversion-rate step, which reuses one per pass.
                            HttpWebAgent agent2 = new HttpWebAgent();
                            agent2.Cookie = UserSession.SessionCookie;
                            agent2.Url = url;
                            try
                            {
                                byte[] bytes = agent2.UploadData();
                                // A short body ends paging for this range. The continue jumps
                                // straight to the loop test, which is now false.
                                if (bytes.Length < 0x46)
                                {
                                    offset = 1;
                                    continue;
                                }
                                string result = Encoding.UTF8.GetString(bytes);
                                // Records are delimited by the total_time key, so element 0 is the
                                // text before the first record and is skipped by the loop.
                                string[] strArray2 = result.Split(new string[] { "total_time" }, StringSplitOptions.None);
                                // Any body containing "Error" stops this date range at once; rows
                                // already gathered for earlier pages are kept.
                                if (result.IndexOf("Error") != -1)
                                {
                                    break;
                                }
                                if (strArray2.Length < 2)
                                {
                                    offset = 1;
                                }
                                for (int j = 1; j < strArray2.Length; j++)
                                {
                                    // url_index gives the item id used as the key, and
                                    // avg_acc_time gives the average in seconds. A record missing
                                    // either key throws, which ends paging for this window through
                                    // the handler below.
                                    string str15 = strArray2[j].Split(new string[] { "url_index\":\"" }, StringSplitOptions.None)[1].Split(new string[] { "\"" }, StringSplitOptions.None)[0].Trim();
                                    string input = strArray2[j].Split(new string[] { "avg_acc_time\":" }, StringSplitOptions.None)[1].Split(new string[] { "," }, StringSplitOptions.None)[0].Trim();
                                    // A zero average skips the minute split and displays as 0秒.
                                    if (input != "0")
                                    {
                                        int num11 = (int)ConvertHelper.GetDouble(input);
                                        int num12 = num11 / 60;
                                        int num13 = num11 % 0x3c;
                                        // Splits the average dwell time in whole seconds into
                                        // minutes and seconds. Example: 135.7 truncates to 135,
                                        // which shows as 2分15秒; 42 shows as 42秒.
                                        if (num12 != 0)
                                        {
                                            input = num12 + "分" + num13 + "秒";
                                        }
                                        else
                                        {
                                            input = num13 + "秒";
                                        }
                                    }
                                    else
                                    {
                                        input = input + "秒";
                                    }
                                    // flag5 records whether the id already has an entry, so each
                                    // pass fills a field on the shared entry instead of adding a
                                    // duplicate.
                                    bool flag5 = false;
                                    switch (m)
                                    {
                                        case 0:
                                            for (int num14 = 0; num14 < list2.Count; num14++)
                                            {
                                                if (list2[num14].BBid == str15)
                                                {
                                                    list2[num14].dz = input;
                                                    flag5 = true;
                                                    break;
                                                }
                                            }
                                            if (!flag5)
                                            {
                                                // A first sighting in pass 0 creates the entry with
                                                // only dz set; later passes fill ds, dq and dzj on
                                                // the same entry.
                                                TLdate item2 = new TLdate();
                                                item2.BBid = str15;
                                                item2.dz = input;
                                                list2.Add(item2);
                                            }
                                            break;

                                        case 1:
                                            for (int num15 = 0; num15 < list2.Count; num15++)
                                            {
                                                if (list2[num15].BBid == str15)
                                                {
                                                    list2[num15].ds = input;
                                                    flag5 = true;
                                                    break;
                                                }
                                            }
                                            if (!flag5)
                                            {
                                                TLdate date2 = new TLdate();
                                                date2.BBid = str15;
                                                date2.ds = input;
                                                list2.Add(date2);
                                            }
                                            break;

                                        case 2:
                                            for (int num16 = 0; num16 < list2.Count; num16++)
                                            {
                                                if (list2[num16].BBid == str15)
                                                {
                                                    list2[num16].dq = input;
                                                    flag5 = true;
                                                    break;
                                                }
                                            }
                                            if (!flag5)
                                            {
                                                TLdate date3 = new TLdate();
                                                date3.BBid = str15;
                                                date3.dq = input;
                                                list2.Add(date3);
                                            }
                                            break;

                                        case 3:
                                            for (int num17 = 0; num17 < list2.Count; num17++)
                                            {
                                                if (list2[num17].BBid == str15)
                                                {
                                                    list2[num17].dzj = input;
                                                    flag5 = true;
                                                    break;
                                                }
                                            }
                                            if (!flag5)
                                            {
                                                TLdate date4 = new TLdate();
                                                date4.BBid = str15;
                                                date4.dzj = input;
                                                list2.Add(date4);
                                            }
                                            break;
                                    }
                                    // Only the one-day dwell time (pass 0) is shown in the grid;
                                    // the longer windows are stored only in the file.
                                    if (m == 0)
                                    {
                                        // A match sets the displayed dwell time and moves the item
                                        // bar forward by one; unmatched ids are kept only in the
                                        // cache.
                                        for (int num18 = 0; num18 < this.ItemList.Count; num18++)
                                        {
                                            if (this.ItemList[num18].BBId == str15.Trim())
                                            {
                                                this.ItemList[num18].TLdate = input;
                                                base.Invoke(method, new object[] { this.ItemProgressBar.Value1 + 1 });
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                            catch (Exception exception3)
                            {
                                // The error is shown and the sentinel ends paging for this window;
                                // the remaining windows still run.
                                MessageBox.Show(exception3.StackTrace + exception3.Message);
                                offset = 1;
                            }
                        }
                    }
                    // The folder is created before writing because StreamWriter does not create
                    // missing directories.
                    if (!Directory.Exists(path))
                    {
                        Directory.CreateDirectory(path);
                    }
                    XmlSerializer serializer2 = new XmlSerializer(typeof(List<TLdate>));
                    // The cache file is named like the conversion-rate file but with the
                    // dwell-time label, so both can be loaded independently on the same day.
                    TextWriter writer2 = new StreamWriter(path + "\\" + UserSession.DataFolder + "_停留时间" + userLib.SeoCommon.splitString(System.DateTime.Now, "-") + ".xml");
                    serializer2.Serialize(writer2, list2);
                    writer2.Close();
                }
                catch (Exception exception4)
                {
                    MessageBox.Show(exception4.StackTrace + exception4.Message);
                }
            }


            // The item bar is filled to the item count once dwell times are done or loaded.
            base.Invoke(method, new object[] { YingLuo.Common.ConvertHelper.GetInteger(ShopInfo.BBNum) });
            // Overall progress reaches 40 before the sales step.
            base.Invoke(delegate4, new object[] { 40 });
          

            #region 日销量

            try
            {
                string url2 = "";
                string userIDorNick = "";
                // text3 holds the start offset of the current sales page as text, beginning at "0"
                // for the first page.
                string text3 = "0";
                // The shop is looked up by the data-folder name when it is set, and otherwise by
                // the nickname. With neither set, the whole sales step is skipped.
                if (UserSession.DataFolder != "")
                {
                    userIDorNick = UserSession.DataFolder;
                }
                else
                {
                    userIDorNick = UserSession.NickName;
                }
                if (userIDorNick != "")
                {
                    // The _ksTS value is a fresh timestamp on every request, so each URL differs
                    // and a cached response is not reused.
                    long ConvertDate = ConvertDateTimeInt(System.DateTime.Now);
                    // list6 collects one baobai per search record across all pages and is what the
                    // result grid is bound to.
                    List<baobai> list6 = new List<baobai>();
                    // Pausing blocks before the first sales request; later records wait again one
                    // by one on page 1.
                    this.PauseEvent.WaitOne();
                    // UrlEncode escapes the shop name as UTF-8 for the query string. The request
                    // asks for 96 items per page sorted by the coefp key, wrapped in a jsonp
                    // callback.
                    url2 =
                        "http://list.taobao.com/itemlist/default.htm?_input_charset=utf-8&json=on&cat=0&sort=coefp&viewIndex=1&as=0&commend=all&atype=b&style=list&nick=" + System.Web.HttpUtility.UrlEncode(userIDorNick) + "&same_info=1&isnew=2&pSize=96&_ksTS=" + ConvertDate + "_151&callback=jsonp152";
                    // The fetch is retried once after 50 ms on an empty result. An empty body
                    // still goes on, because no totalNumber key or image record is then found.
                    string htm4 = HtmlFetcher.GetHtmlStringSale(url2);
                    if (string.IsNullOrEmpty(htm4))
                    {
                        System.Threading.Thread.Sleep(50);
                        htm4 = HtmlFetcher.GetHtmlStringSale(url2);
                    }
                    int maxcc = 0;
                    string totalNumber = "0";
                    // totalNumber stays "0" when the key is absent; the first page is still parsed
                    // below.
                    if (htm4.IndexOf("totalNumber") > -1)
                    {
                        // Example: a body containing "totalNumber":"200" yields the text "200".
                        totalNumber = htm4.Split(new string[] { "\"totalNumber\":\"" }, StringSplitOptions.None)[1].Split(new string[] { "\"" }, StringSplitOptions.None)[0];
                    }
                    // Sales pages hold 96 items (pSize=96), so this is a ceiling division with a
                    // minimum of one page. Example: 200 items gives 2 remainder 8, so 3 pages; a
                    // missing or zero totalNumber still gives 1 page, parsed from the first
                    // response.
                    maxcc = YingLuo.Common.ConvertHelper.GetInteger(totalNumber) / 96;
                    int baoyu = YingLuo.Common.ConvertHelper.GetInteger(totalNumber) % 96;
                    if (maxcc != 0)
                    {
                        if (baoyu > 0)
                        {
                            maxcc++;

                        }
                    }
                    else
                    {
                        maxcc++;
                    }
                    if (maxcc != 0)
                    {
                        // Each search record begins after the image key, so the loop starts at 1
                        // to skip the text before the first record.
                        string[] strs = htm4.Split(new string[] { "image\":\"" }, StringSplitOptions.None);
                        for (int j = 1; j < strs.Length; j++)
                        {

                            baobai bbx = new baobai();
                            this.PauseEvent.WaitOne();
                            // The name starts 8 characters after "title" to skip the key, the
                            // closing quote, the colon and the opening quote, and runs to the next
                            // quote-comma. A title containing that pair is cut short.
                            int x = strs[j].IndexOf("title");
                            int y = strs[j].IndexOf("\",", x);
                            // Example: for a record containing title":"Red hat", the name is "Red
                            // hat", taken from eight characters after the key up to the
                            // quote-comma.
                            bbx.baoName = strs[j].Substring(x + 8, y - x - 8);
                            string id = strs[j].Split(new string[] { "itemId\":\"" }, StringSplitOptions.None)[1].Split(new string[] { "\"" }, StringSplitOptions.None)[0];
                            // bbID keeps the id as a number, while the match against ItemList uses
                            // the trimmed text.
                            bbx.bbID = YingLuo.Common.ConvertHelper.GetLong(id.Trim());
                            // XL is the trade number text exactly as given, copied into SaleNum
                            // for matching items.
                            bbx.XL = strs[j].Split(new string[] { "tradeNum\":\"" }, StringSplitOptions.None)[1].Split(new string[] { "\"" }, StringSplitOptions.None)[0];
                            for (int index = 0; index < this.ItemList.Count; index++)
                            {
                                if (this.ItemList[index].BBId == id.Trim())
                                {

                                    // Only matched items are updated; the rest keep the "0" sales
                                    // default set in the relisting loop.
                                    this.ItemList[index].SaleNum = bbx.XL;
                                    break;
                                }

                            }
                            // tag is the 1-based arrival order; it is set before sorting, so it
                            // keeps fetch order and not sales rank.
                            bbx.tag = list6.Count + 1;
                            list6.Add(bbx);
                            // The item bar is set to the number of records collected so far, not
                            // incremented from its old value.
                            base.Invoke(method, new object[] { list6.Count });
                        }
                        if (maxcc != 1 || maxcc != 0)
                        {
                            // Pages after the first are requested with s = page × 96 as the start
                            // offset. Example: page 2 uses s=96 and page 3 uses s=192.
                            for (int l = 1; l < maxcc; l++)
                            {
                                // Each later page has its own handler, so a failed page is skipped
                                // and the following pages are still requested.
                                try
                                {

                                    // Example: l = 1 gives "96" and l = 2 gives "192", matching
                                    // the 96-item page size.
                                    text3 = (l * 96).ToString();
                                    // A new timestamp is taken for each page request.
                                    ConvertDate = ConvertDateTimeInt(System.DateTime.Now);
                                    string url3 = "http://list.taobao.com/itemlist/default.htm?_input_charset=utf-8&json=on&cat=0&viewIndex=1&as=0&commend=all&atype=b&s=" + text3 + "&nick=" + System.Web.HttpUtility.UrlEncode(userIDorNick) + "&style=list&same_info=1&tid=0&isnew=2&pSize=96&data-key=sort&data-value=coefp&data-action&module=sortList&_ksTS=" + ConvertDate + "_715&callback=jsonp716";
                                    string htm5 = HtmlFetcher.GetHtmlStringSale(url3);
                                    if (string.IsNullOrEmpty(htm5))
                                    {
                                        System.Threading.Thread.Sleep(50);
                                        htm5 = HtmlFetcher.GetHtmlStringSale(url3);
                                    }

                                    // Later pages are parsed the same way as page 1 but without a
                                    // pause check per record.
                                    string[] strs2 = htm5.Split(new string[] { "image\":\"" }, StringSplitOptions.None);
                                    for (int j = 1; j < strs2.Length; j++)
                                    {
                                        baobai bbx = new baobai();
                                        int x = strs2[j].IndexOf("title");
                                        int y = strs2[j].IndexOf("\",", x);
                                        bbx.baoName = strs2[j].Substring(x + 8, y - x - 8);
                                        string id = strs2[j].Split(new string[] { "itemId\":\"" }, StringSplitOptions.None)[1].Split(new string[] { "\"" }, StringSplitOptions.None)[0];
                                        bbx.bbID = YingLuo.Common.ConvertHelper.GetLong(id.Trim());
                                        bbx.XL = strs2[j].Split(new string[] { "tradeNum\":\"" }, StringSplitOptions.None)[1].Split(new string[] { "\"" }, StringSplitOptions.None)[0];

                                        for (int index = 0; index < this.ItemList.Count; index++)
                                        {
                                            if (this.ItemList[index].BBId == id.Trim())
                                            {

                                                this.ItemList[index].SaleNum = bbx.XL;
                                                break;
                                            }

                                        }
                                        // tag continues counting from the records already
                                        // collected, so it runs without gaps across all pages.
                                        bbx.tag = list6.Count + 1;
                                        list6.Add(bbx);
                                        base.Invoke(method, new object[] { list6.Count });
                                    }

                                }
                                catch { }
                            }
                        }

                    }
                    // Sorted by sales count before binding, after all pages are merged.
                    list6.Sort(new Comparers.BaobaiXlComparer());
                    // The sorted list is handed to BindResultGrid on the UI thread; Invoke returns
                    // only after the grid has been bound.
                    BaobaiListHandler method19 = new BaobaiListHandler(this.BindResultGrid);
                    base.Invoke(method19, new object[] { list6 });

                    // The notice is shown only after binding, and only when the sales step got
                    // this far without an exception.
                    FinishDisplay method20 = new FinishDisplay(this.ShowRowLimitNotice);
                    base.Invoke(method20);

                }
            }
            catch (Exception exception5)
            {
                // A failure anywhere in the sales step is shown and skips the binding, but the
                // steps after the region still run.
                MessageBox.Show(exception5.Message + exception5.StackTrace);
            }
          
            #endregion


            // Overall progress reaches 45 before shop ratings load.
            base.Invoke(delegate4, new object[] { 45 });
            // Shop ratings load on a thread that is joined at once, so this step completes before
            // the follow-up analyses start.
            Thread thread6 = new Thread(new ThreadStart(this.LoadShopRatings));
            thread6.IsBackground = true;
            thread6.Start();
            thread6.Join();


            base.Invoke(delegate4, new object[] { 55 });
            // Each follow-up analysis is started on the UI thread, with a fixed pause between them
            // while the total progress advances in steps of 5.
            base.Invoke(new RefreshXjFb(this.LoadHourlyDistribution));
            System.Threading.Thread.Sleep(1000);
            base.Invoke(delegate4, new object[] { 60 });
            // Each Invoke is synchronous, so the one-second pause starts only after the previous
            // call has returned on the UI thread.
            base.Invoke(new RefreshSalesData(this.StartTitleCheck));
            System.Threading.Thread.Sleep(1000);
            base.Invoke(delegate4, new object[] { 65 });
            base.Invoke(new ExportStatistics(this.StartNewListingCheck));
            System.Threading.Thread.Sleep(1500);
            base.Invoke(delegate4, new object[] { 70 });
            // A failure in the zero-sale step is ignored so that the remaining steps still run.
            try
            {
                base.Invoke(new ResetHandler(this.LoadZeroSaleItems));
            }
            catch { }

            System.Threading.Thread.Sleep(1000);
            base.Invoke(delegate4, new object[] { 75 });

            // Called at the 75 stage with the same synchronous Invoke and a following one-second
            // pause, like the other steps.
            base.Invoke(new ExpandHandler(this.NoOpPlaceholder));

            System.Threading.Thread.Sleep(1000);

            base.Invoke(delegate4, new object[] { 80 });

            // StartGroupingAnalysis runs at the 80 stage, after the one-second pause that follows
            // the previous call.
            base.Invoke(new ClearHandler(this.StartGroupingAnalysis));

            System.Threading.Thread.Sleep(1000);

            base.Invoke(delegate4, new object[] { 85 });
            // ReloadShopData is the last call. Overall progress is left at 85, and this method
            // sets no further progress after it.
            base.Invoke(new ReloadHandler(this.ReloadShopData));
        }
    }
}
