/*
 * Runs two background lookups and feeds their results into grids and browser charts on the form.
 * GetListBbInfo pages through a category listing for a keyword. It matches each listing against a
 * target item id or the session's shop name and hands each hit to AppendListRow on the UI thread
 * through Invoke; SetListstate and ShowNoResultMessage close the run. RunLinezingDownload, started
 * by radBtnDownLL_Click, reads eight days of landing traffic sources, fills TrafficGrid through
 * AddLandingRow and collects ShopRankList, then builds chart strings and ends in
 * FormatLandingGrid, which reads ShopRankList only after the worker has finished writing it.
 * Controls are touched only via Invoke, and each download button's text doubles as its busy flag.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using System.Net;
using System.IO;
using System.Data.SQLite;
using Microsoft.Win32;
using HtmlAgilityPack;
using System.Threading;
using System.Collections.Generic;
using Comparers;
using YingLuo.Common;
using userLib;
namespace TaobaoSEO
{
    public partial class RadForm1 : RadForm
    {
        /// <summary>
        /// Worker-thread body for the category rank search; it talks to controls only through
        /// Invoke. The argument packs four fields joined by "&amp;+&amp;": the listing query, a
        /// target item link or "000", the sort key, and the number of pages to scan.
        /// </summary>
        public void GetListBbInfo(object value)
        {
            try
            {
                // Any failure here or later, such as fewer than four fields, falls to the outer
                // empty catch, and the search simply ends.
                string xxx = YingLuo.Common.ConvertHelper.GetString(value);
                
                string[] plist = xxx.Split(new string[] { "&+&" }, StringSplitOptions.None);

                string gjc = plist[0].ToString();
                string shopid = plist[1].ToString();
                string sl = plist[2].ToString();
                int ys = YingLuo.Common.ConvertHelper.GetInteger(plist[3]);
                // Each pass fetches one page; i is zero-based, so the status label and result rows
                // get i + 1.
                for (int i = 0; i < ys; i++)
                {

                    // Blocks while the gate is reset, which pauses the scan; a zero tag after
                    // waking stops it before the next page is fetched.
                    ListPauseGate.WaitOne();
                    if (List_ThreaTag == 0) break;
                    

                    this.Invoke(new KeywordPageAddHandler(this.SetListDele), new object[] { gjc, i + 1 });

                    // Rebuilds the query from its first '&' part plus only those later parameters
                    // containing "cat=" but not "!cat=", so other filters in the stored query are
                    // dropped.
                    object s1 = "";
                    string[] array9 = gjc.Split('&');
                    s1 = s1 + array9[0];
                    for (int ii = 1; ii < array9.Length; ii++)
                    {
                        if (array9[ii].IndexOf("cat=") > -1 && array9[ii].IndexOf("!cat=") < 0)
                        {
                            s1 = s1 + "&" + array9[ii];
                        }
                    }
                    // The _ksTS value is the current time in milliseconds from ConvertDateTimeInt,
                    // so each request carries a new timestamp.
                    string sb = s1 + "&commend=all&_input_charset=utf-8&json=on&_ksTS="+ConvertDateTimeInt(DateTime.Now) + "_213&callback=jsonp214";

                    // "commend" adds no sort parameter. The offset s steps by 96 per page, e.g.
                    // page index 2 asks for s=192.
                    if (sl == "commend")
                        sb += "&s=" + i * 96;
                    else sb += "&sort=" + sl + "&s=" + i * 96;



                    // One retry when the first fetch comes back empty; a second empty result
                    // leaves nothing to parse on this page.
                    string sHTML = userLib.HtmlFetcher.GetHtmlString(sb);
                    if (sHTML == "") sHTML = userLib.HtmlFetcher.GetHtmlString(sb);


                    // The parser is chosen from the raw argument, not the rebuilt query:
                    // "list.taobao" pages are parsed as JSON text by string splitting, and
                    // "list.tmall" pages as HTML. Any other value fetches pages but adds no rows.
                    if (value.ToString().IndexOf("list.taobao") > -1)
                    {
                        if (sHTML.IndexOf("\"originalImage\":\"") > -1)
                        {
                            // Splitting on the originalImage key puts one listing in each fragment
                            // after index 0, so mm counts listings on the page from 1.
                            string[] shtmlx = sHTML.Split(new string[] { "\"originalImage\":\"" }, StringSplitOptions.None);
                            for (int mm = 1; mm < shtmlx.Length; mm++)
                            {
                                try
                                {
                                // Each field is the text after its key up to the next quote-comma
                                // pair.
                                string simgg = shtmlx[mm].Substring(0, shtmlx[mm].IndexOf("\","));
                                // Indexing [1] throws if an item has no fullTitle, itemId or nick.
                                // Such an item is skipped, and the rest of the page continues.
                                string stitle = shtmlx[mm].Split(new string[] { "\"fullTitle\":\"" }, StringSplitOptions.None)[1];
                                stitle = stitle.Substring(0, stitle.IndexOf("\","));
                                string sitemid = shtmlx[mm].Split(new string[] { "\"itemId\":\"" }, StringSplitOptions.None)[1];
                                sitemid = sitemid.Substring(0, sitemid.IndexOf("\","));

                                string sshopname = shtmlx[mm].Split(new string[] { "\"nick\":\"" }, StringSplitOptions.None)[1];
                                sshopname = sshopname.Substring(0, sshopname.IndexOf("\","));

                                string tempshopid;
                                // With a target link, a listing matches when its item id equals
                                // the id parameter taken from that link. With "000", it matches
                                // when the seller nick equals UserSession.DataFolder.
                                if (shopid!="000")
                                {

                                    // The id is the text after the first "&id=", "?id=" or
                                    // "item_id=", cut at the next '&'. A link with none of these
                                    // throws inside the per-item try, so every listing on the page
                                    // is skipped.
                                    string[] ArrxuLeiid = shopid.Split(new string[] { "&id=", "?id=", "item_id=" }, StringSplitOptions.None);
                                    tempshopid = ArrxuLeiid[1].ToString();
                                    if (tempshopid.IndexOf('&') > -1) tempshopid = tempshopid.Substring(0, tempshopid.IndexOf('&'));
                                    if (sitemid == tempshopid)
                                    {

                                        // Position mm is passed as counted here; AppendListRow
                                        // turns it into the displayed place.
                                        this.Invoke(new AppendRowDelegate(this.AppendListRow), new object[] { stitle, gjc, i + 1, mm, simgg, sitemid });
                                    }
                                }
                                else
                                {
                                    if (sshopname == UserSession.DataFolder)
                                    {
                                        this.Invoke(new AppendRowDelegate(this.AppendListRow), new object[] { stitle, gjc, i + 1, mm, simgg, sitemid });
                                    }
                                }
                                }
                                catch
                                {
                                    continue;
                                }
                            }
                        }



                    }
                    //以上是淘宝Ajax API调用 传回JSON 解析数据
                    //下面是HTML解析


                    else if (value.ToString().IndexOf("list.tmall") > -1)
                    {

                        HtmlAgilityPack.HtmlDocument hd2 = new HtmlAgilityPack.HtmlDocument();
                        hd2.LoadHtml(sHTML);
                        HtmlAgilityPack.HtmlNode myNode = hd2.DocumentNode;//最老资格的一个节点
                        // Every listing is a div with class "product"; no match leaves hnc5 null,
                        // and the page adds nothing.
                        HtmlNodeCollection hnc5 = myNode.SelectNodes("//div[@class='product']");

                        if (hnc5 != null)
                        {
                            for (int k = 0; k < hnc5.Count; k++)
                            {
                                try
                                {
                                    string chreftx = hnc5[k].InnerHtml;
                                    // The anchor two divs down carries the item id in data-i, and
                                    // its img's first attribute is taken as the image address.
                                    HtmlAgilityPack.HtmlNode hnCrefa = hnc5[k].SelectSingleNode("./div/div/a");
                                    string sitemid = hnCrefa.Attributes["data-i"].Value.Trim();
                                    string simgg = hnCrefa.SelectSingleNode("./img").Attributes[0].Value.Trim();
                                    // Both the title and the shop text are read, but the shop text
                                    // (sshopname2) is what gets compared and shown in the grid.
                                    string sshopname = hnc5[k].SelectSingleNode("./div/p[@class='productTitle']/a").Attributes["title"].Value.Trim();
                                    string sshopname2 = hnc5[k].SelectSingleNode("./div/div[@class='productShop']/a").InnerText.Trim();

                                    string tempshopid;
                                    if (shopid != "000")
                                    {

                                        string[] ArrxuLeiid = shopid.Split(new string[] { "&id=", "?id=", "item_id=" }, StringSplitOptions.None);
                                        tempshopid = ArrxuLeiid[1].ToString();
                                        if (tempshopid.IndexOf('&') > -1) tempshopid = tempshopid.Substring(0, tempshopid.IndexOf('&'));
                                        if (sitemid == tempshopid)
                                        {

                                            // Here k is zero-based, unlike mm in the other branch,
                                            // so the same place on a page yields a position one
                                            // lower.
                                            this.Invoke(new AppendRowDelegate(this.AppendListRow), new object[] { sshopname2, gjc, i + 1, k, simgg, sitemid });
                                        }
                                    }
                                    else
                                    {
                                        if (sshopname2 == UserSession.DataFolder)
                                        {
                                            this.Invoke(new AppendRowDelegate(this.AppendListRow), new object[] { sshopname2, gjc, i + 1, k, simgg, sitemid });
                                        }
                                    }


                                }
                                catch
                                {
                                    continue;
                                }
                            }
                        }
                    }
                }


            }
            catch { }

            // Restores the idle status and button text once the scan stops, whether it ran out of
            // pages, was stopped or failed.
            if ((this.InvokeRequired))
                this.Invoke(new ResetStateDelegate(this.SetListstate));


            // Called on every exit, so the no-result notice also shows after a stopped or failed
            // run.
            this.Invoke(new ShowNoResultDelegate(this.ShowNoResultMessage), new object[] { radTabStrip5 });


        }
        /// <summary>
        /// Takes the first control in the selected tab's panel as the result grid and warns only
        /// when it has no rows.
        /// </summary>
        private void ShowNoResultMessage(RadTabStrip tabStrip)
        {
            RadGridView grid = (RadGridView)((TabItem)tabStrip.SelectedTab).ContentPanel.Controls[0];
            if (grid.RowCount == 0)
                MessageBox.Show("查找完毕！没有发现符合既定条件的宝贝", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
        /// <summary>
        /// Adds a hit to the grid in the selected tab of radTabStrip5, merging repeats of one item
        /// into a single row. With no tabs nothing is recorded.
        /// </summary>
        private void AppendListRow(string displayName, string keyword, int page, int position, string imageUrl, string itemId)
        {
            if (radTabStrip5.Items.Count != 0)
            {
                RadGridView grid = (RadGridView)((TabItem)radTabStrip5.SelectedTab).ContentPanel.Controls[0];
                for (int i = 0; i < grid.RowCount; i++)
                {
                    // A null id cell is set to "" before comparing, so ToString cannot fail on
                    // rows without an id.
                    if (grid.Rows[i].Cells[4].Value == null)
                        grid.Rows[i].Cells[4].Value = "";
                    if (grid.Rows[i].Cells[4].Value.ToString() == itemId)
                    {


                        // The item is already listed, so another "page, place" line is appended to
                        // its position cell instead of a new row. The place is (position + 3) mod
                        // 96, e.g. position 1 shows as place 4.
                        grid.Rows[i].Cells[3].Value += "第" + page + "页,第" + ((position + 3) % 96) + "位\r\n";
                        return;
                    }
                }


                // New rows go at the end: column 0 is a running number from 1, then image, name,
                // position text and item id in column 4, where the duplicate check looks.
                int RowCount = grid.RowCount;
                grid.RowCount += 1;
                grid.Rows[RowCount].Cells[0].Value = RowCount + 1;
                grid.Rows[RowCount].Cells[1].Value = GetImageSteram(imageUrl);
                grid.Rows[RowCount].Cells[2].Value = displayName;
                grid.Rows[RowCount].Cells[3].Value = "第"+page + "页,第" + ((position + 3) % 96) + "位\r\n";
                grid.Rows[RowCount].Cells[4].Value = itemId;



            }
        }
        /// <summary>
        /// Shows the page now being fetched in the status label; ys is the one-based page number.
        /// </summary>
        public void SetListDele(string gjc, int ys)
        {
            this.lb_Liststate.Text = "正在查询" + ys + "页";
        }
        /// <summary>
        /// Returns the list search to idle: status text, button caption, and every tab of
        /// radTabStrip5 except the last re-enabled.
        /// </summary>
        public void SetListstate()
        {
            this.lb_Liststate.Text = "就绪";
            btn_ListBb.Text = "查 询";
            for (int i = 0; i < radTabStrip5.Items.Count - 1; i++)
            {
                radTabStrip5.Items[i].Enabled = true;
            }
        }




        /// <summary>
        /// Returns milliseconds since 1970-01-01 as converted to local time. One tick is 100 ns, so
        /// dividing the tick difference by 10000 gives milliseconds.
        /// </summary>
        public static long ConvertDateTimeInt(DateTime time)
        {
            DateTime startTime = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1, 0, 0, 0, 0));
            long t = (time.Ticks - startTime.Ticks) / 10000;   //除10000调整为13位     
            return t;
        }
       
        /// <summary>
        /// Plain GET with the given cookie string as the Cookie header and a 30-second timeout. The
        /// body is decoded with the given encoding, and any failure, network or HTTP error alike,
        /// comes back as "", which callers treat as no data.
        /// </summary>
        public string GetString(string url, string cookie, Encoding en)
        {
            try
            {
                HttpWebRequest Request = (HttpWebRequest)WebRequest.Create(url);
                Request.ContentType = "text/html;charset=GBK";
                Request.Method = "GET";
                Request.Timeout = 30000;
                Request.Headers.Add("cookie:" + cookie);

                HttpWebResponse Response = (HttpWebResponse)Request.GetResponse();


                System.IO.StreamReader sr = new System.IO.StreamReader(Response.GetResponseStream(), en);
                string str = sr.ReadToEnd();
                sr.Close();
                Response.Close();
                return (str);
            }
            catch
            {
                return ("");
            }
        }
        /// <summary>
        /// Starts the traffic source download only when the button shows its idle text; the button
        /// keeps "下载中..." until FormatLandingGrid restores it, so clicks during a run do nothing.
        /// </summary>
        private void radBtnDownLL_Click(object sender, EventArgs e)
        {
            if (radBtnDownLL.Text == "下载分析数据")
            {
                TrafficGrid.Rows.Clear();
                radBtnDownLL.Text = "下载中...";
                ThreadStart d = new ThreadStart(this.RunLinezingDownload);
                // A background thread does not keep the process alive if the form closes
                // mid-download.
                Thread thread = new Thread(d);
                thread.IsBackground = true;
                thread.Start();
                // Hides the top-source summary labels until FormatLandingGrid fills and shows them
                // again.
                label33.Visible = false;
                label34.Visible = false;
                label35.Visible = false;
                llTopNameLabel.Visible = false;
                llTopPvLabel.Visible = false;
                lblFname.Visible = false;
                label36.Visible = false;
            }
        }

        /// <summary>
        /// Reads traffic sources for today and the seven days before (i from 0 to 7). It writes
        /// each source's page views into TrafficGrid, gathers top sources across the past days into
        /// ShopRankList, and builds the landing and shop chart strings.
        /// </summary>
        private void RunLinezingDownload()
        {
            try
            {
                DateTime t1 = DateTime.Now;
                string str2 = "";
                string str3 = "";
                // A new list each run, so rankings from an earlier download do not carry over.
                ShopRankList = new List<TempClass>();
                for (int i = 0; i <= 7; i++)
                {
                    string d = SeoCommon.splitString(t1.AddDays((double)-i), "-");
                    string url = "http://api.linezing.com/=/view/shopsrc/type/percent?days=" + d + ".." + d + "&_s=" + UserSession.SearchSessionKey + "&_c=OR.C%5B9%5D";
                    string xmlString = "";
                    // One pass: the search session key, then the session cookie. A day that both
                    // leave empty keeps its place in the series, empty, as in the ad and item
                    // analyses, and the next day is read.
                    while (true)
                    {
                        try
                        {
                            xmlString = GetString(url, UserSession.SearchSessionKey, Encoding.UTF8);

                            if (xmlString == "")
                                xmlString = GetString(url, UserSession.SessionCookie, Encoding.UTF8);
                        }
                        catch
                        {
                            xmlString = GetString(url, UserSession.SessionCookie);

                        }

                        if (xmlString != "")
                        {
                            // Each fragment after index 0 starts with one source's page-view
                            // count, followed by its name in the first quoted value.
                            string[] ahtml = xmlString.Split(new string[] { "],\"landing_pv_times\":" }, StringSplitOptions.None);

                            for (int j = 1; j < ahtml.Length; j++)
                            {
                                int st = ahtml[j].IndexOf(',');
                                int stIndex = ahtml[j].IndexOf("\":\"");
                                int endIndex = ahtml[j].IndexOf("\",");
                                // pv is the text before the fragment's first comma; pfc is the
                                // text between the first quote-colon-quote and the next
                                // quote-comma.
                                string pv = ahtml[j].Substring(0, st).Trim();
                                string pfc = ahtml[j].Substring(stIndex + 3, endIndex - 3 - stIndex).Trim();
                                // Only the first three sources of each day are ranked, and only
                                // for past days (i != 0), so today never enters ShopRankList.
                                if (j <= 3 && i != 0)
                                {
                                    string s4 = ahtml[j - 1];
                                    string[] array4 = s4.Split(new string[] { "landing_pv_times\":" }, StringSplitOptions.None);
                                    int wen1 = array4[1].IndexOf(',');
                                    int wen2 = array4[1].IndexOf("\",");
                                    // The stored pair joins the text before the first comma with
                                    // the slice from 13 characters past that comma up to the next
                                    // quote-comma, using '&'. FormatLandingGrid later shows the
                                    // two parts in reverse order.
                                    string yahoogjc = array4[1].Substring(0, wen1) + "&" + array4[1].Substring(wen1 + 13, wen2 - 13 - wen1);


                                    bool flag2 = false;
                                    // A source seen before keeps the pair from its highest
                                    // page-view day and counts one more appearance; a new source
                                    // starts with a count of 1.
                                    for (int h = 0; h < ShopRankList.Count; h++)
                                    {
                                        if (ShopRankList[h].Name == pfc)
                                        {
                                            if (YingLuo.Common.ConvertHelper.GetInteger(ShopRankList[h].pv) < YingLuo.Common.ConvertHelper.GetInteger(pv))
                                            {
                                                ShopRankList[h].temp = yahoogjc;
                                                ShopRankList[h].pv = pv;
                                            }
                                            ShopRankList[h].num++;
                                            flag2 = true;
                                            break;
                                        }
                                    }
                                    if (!flag2)
                                    {
                                        TempClass t = new TempClass();
                                        t.Name = pfc;
                                        t.num = 1;
                                        t.pv = pv;
                                        t.temp = yahoogjc;
                                        ShopRankList.Add(t);
                                    }
                                }

                                AddLandingRowDelegate d2 = new AddLandingRowDelegate(this.AddLandingRow);
                                // Day number i + 1 (1 to 8) picks the grid column 2*day-1, so
                                // today lands in column 1 and seven days ago in column 15.
                                this.Invoke(d2, new object[] { pfc, pv, i + 1 });
                            }

                            // The progress bar is set from the zero-based day index, reaching 98
                            // on the last day.
                            this.Invoke(new IndexHandler(this.UpdateDownloadProgress), new object[] { i });
                            int inindex = xmlString.IndexOf("([");
                            int wen = xmlString.LastIndexOf(");");
                            // Keeps the payload from the "([" opening, less its leading
                            // parenthesis, up to the final ");", so the chart gets the bracketed
                            // data.
                            string value = xmlString.Substring(inindex + 1, wen - inindex - 1).Trim();
                            // str2 collects all eight days for the landing chart, and str3 only
                            // the seven past days for the shop chart. Both use "+++" as separator.
                            str2 = str2 + value + "+++";
                            if (i != 0)
                            {
                                str3 = str3 + value + "+++";
                            }
                            break;
                        }

                        // An empty day still adds a separator, so later days keep their slot in
                        // both series.
                        str2 = str2 + "+++";
                        if (i != 0)
                        {
                            str3 = str3 + "+++";
                        }
                        break;
                    }
                }

                SetLandingChartDelegate d3 = new SetLandingChartDelegate(this.SetLandingChartData);
                // Drops the trailing "+++"; the landing chart receives the days still separated by
                // "+++".
                string str4 = str2.Substring(0, str2.Length - 3);
                this.Invoke(d3, new object[] { str4 });
                LoadCompleteHandler d4 = new LoadCompleteHandler(this.FormatLandingGrid);
                this.Invoke(d4);
                DateTime tt = DateTime.Now;
                DateTime tt2 = tt.AddDays(-7);


                // The shop series is wrapped in brackets with a start date seven days back
                // appended as [year, month - 1, day]; a date in March, for example, yields month
                // 2.
                str4 = "[" + str3.Substring(0, str3.Length - 3) + ",[" + tt2.Year + "," + (tt2.Month - 1) + "," + tt2.Day + "]]";


                // Turns the separators into commas so the shop chart gets a single bracketed list.
                str4 = str4.Replace("+++", ",");
                SetShopChartDelegate d5 = new SetShopChartDelegate(this.SetShopChartData);
                this.Invoke(d5, new object[] { str4 });
            }
            catch { }

      

        }

        /// <summary>
        /// Passes the prepared string to the page script's setLine function in the shop chart
        /// browser.
        /// </summary>
        private void SetShopChartData(string chartData)
        {
            webBrowser5.Document.InvokeScript("setLine", new string[] { chartData });
        }
        /// <summary>
        /// Feeds the landing series to setLine and then calls checkedYS in the same page.
        /// </summary>
        private void SetLandingChartData(string chartData)
        {


            webBrowser2.Document.InvokeScript("setLine", new string[] { chartData });
            webBrowser2.Document.InvokeScript("checkedYS");
        }

        /// <summary>
        /// Runs on the UI thread once all days are in. It fills the change columns, colors them,
        /// and shows the top and most frequent sources from ShopRankList.
        /// </summary>
        private void FormatLandingGrid()
        {


            try
            {

                TrafficGrid.GridElement.BeginUpdate();
                for (int i = 0; i < TrafficGrid.RowCount; i++)
                {
                    // For h from 1 to 7, column 2h gets day h's page views minus day h+1's, i.e.
                    // the change from the previous day; e.g. h = 1 gives column 2 = column 1 -
                    // column 3.
                    for (int h = 1; h < 8; h++)
                    {
                        int index01 = 2 * h;
                        int index02 = 2 * h - 1;
                        int index03 = 2 * h + 1;
                        // Blank cells count as 0, but only one of the pair is filled per pass, the
                        // newer day first.
                        if (TrafficGrid.Rows[i].Cells[index02].Value == null || TrafficGrid.Rows[i].Cells[index02].Value.ToString() == "")
                            TrafficGrid.Rows[i].Cells[index02].Value = "0";
                        else if (TrafficGrid.Rows[i].Cells[index03].Value == null || TrafficGrid.Rows[i].Cells[index03].Value.ToString() == "")
                            TrafficGrid.Rows[i].Cells[index03].Value = "0";

                        TrafficGrid.Rows[i].Cells[index01].Value = YingLuo.Common.ConvertHelper.GetInteger(TrafficGrid.Rows[i].Cells[index02].Value) - YingLuo.Common.ConvertHelper.GetInteger(TrafficGrid.Rows[i].Cells[index03].Value);

                    }

                }

                // Every cell whose value is not empty in the listed columns is drawn with red
                // text.
                ConditionalFormattingObject t = new ConditionalFormattingObject("Green, applied to cells only", ConditionTypes.NotEqual, "", "", false)
                {
                    CellForeColor = Color.Red
                };
                TrafficGrid.Columns["column6"].ConditionalFormattingObjectList.Add(t);
                TrafficGrid.Columns["column7"].ConditionalFormattingObjectList.Add(t);
                TrafficGrid.Columns["column8"].ConditionalFormattingObjectList.Add(t);
                TrafficGrid.Columns["column10"].ConditionalFormattingObjectList.Add(t);
                TrafficGrid.Columns["column12"].ConditionalFormattingObjectList.Add(t);
                TrafficGrid.Columns["column14"].ConditionalFormattingObjectList.Add(t);
                TrafficGrid.Columns["column16"].ConditionalFormattingObjectList.Add(t);
                TrafficGrid.GridElement.EndUpdate();
            }
            catch { }

            try
            {
                // After sorting with TempClassPvComparer, entry 0 gives the source name, page
                // views and pair shown in the top labels.
                ShopRankList.Sort(new TempClassPvComparer());
                if (ShopRankList.Count != 0)
                {
                    label33.Visible = true;
                    label34.Visible = true;
                    label35.Visible = true;
                    llTopNameLabel.Visible = true;
                    llTopPvLabel.Visible = true;
                    lblFname.Visible = true;
                    llTopNameLabel.ForeColor = Color.Red;
                    llTopNameLabel.Text = ShopRankList[0].Name;
                    // Each label is placed 3 pixels after the previous one, since the name's width
                    // varies.
                    label33.Left = llTopNameLabel.Left + llTopNameLabel.Width + 3;
                    llTopPvLabel.Left = label33.Left + label33.Width + 3;
                    llTopPvLabel.ForeColor = Color.Red;
                    llTopPvLabel.Text = ShopRankList[0].pv;
                    lblFname.ForeColor = Color.Red;
                    // The stored pair is split on '&' and shown as second part, then first.
                    lblFname.Text = ShopRankList[0].temp.Split('&')[1] + " " + ShopRankList[0].temp.Split('&')[0];
                    label35.Left = lblFname.Left + lblFname.Width + 3;

                }
                else
                {
                    llTopNameLabel.ForeColor = Color.Red;
                    llTopNameLabel.Visible = true;
                    llTopNameLabel.Text = "没有数据";
                }

                // m is the highest number of days any ranked source appeared, and every source
                // reaching it is listed in label36, joined with '、'. An empty list leaves m at 0
                // and the label blank.
                int m = 0;
                for (int l = 0; l < ShopRankList.Count; l++)
                {
                    if (m < ShopRankList[l].num)
                        m = ShopRankList[l].num;
                }
                label36.Visible = true;
                label36.Text = "";
                for (int l = 0; l < ShopRankList.Count; l++)
                {
                    if (ShopRankList[l].num == m)
                    {
                        label36.Text += "、" + ShopRankList[l].Name;
                    }
                }
                label36.Text = label36.Text.TrimStart('、');
                // Restoring the idle caption lets radBtnDownLL_Click start another run.
                radBtnDownLL.Text = "下载分析数据";
                llProgressBar.Value1 = 0;
            }
            catch (Exception e)
            { }
        }
        /// <summary>
        /// Scales the zero-based day index by 14 for the progress bar.
        /// </summary>
        private void UpdateDownloadProgress(int day)
        {

            this.llProgressBar.Value1 = 14 * day;
        }
        /// <summary>
        /// Writes one source's page views into the column for its day, reusing the row whose column
        /// 0 holds the same name or appending a new one. Each source therefore has one row across
        /// all eight days.
        /// </summary>
        private void AddLandingRow(string sourceName, string pv, int day)
        {

            // Grid updates are suspended while searching and writing; both the early return and
            // the normal path end the update.
            TrafficGrid.GridElement.BeginUpdate();
            try
            {

                for (int i = 0; i < TrafficGrid.RowCount; i++)
                {
                    if (TrafficGrid.Rows[i].Cells[0].Value.ToString() == sourceName)
                    {
                        TrafficGrid.Rows[i].Cells[2 * day - 1].Value = pv;
                        TrafficGrid.GridElement.EndUpdate();
                        return;
                    }
                }

                int index = TrafficGrid.RowCount;
                TrafficGrid.RowCount += 1;
                TrafficGrid.Rows[index].Cells[2 * day - 1].Value = pv;
                TrafficGrid.Rows[index].Cells[0].Value = sourceName;

            }
            catch { }
            TrafficGrid.GridElement.EndUpdate();
        }

        /// <summary>
        /// Starts the ad traffic analysis on a background thread with the same busy-flag check and
        /// hides its summary labels; AdGrid is emptied first.
        /// </summary>
        private void radBtnDownGG_Click(object sender, EventArgs e)
        {
            if (radBtnDownGG.Text == "下载分析数据")
            {
                AdGrid.Rows.Clear();
                radBtnDownGG.Text = "下载中...";
                ThreadStart d = new ThreadStart(this.AnalyzeGgTraffic);
                Thread thread = new Thread(d);
                thread.IsBackground = true;
                thread.Start();
                ggTopNameLabel.Visible = false;
                ggTopTempLabel.Visible = false;
                label38.Visible = false;
                label37.Visible = false;
            }
        }
    }
}
