/*
 * Lets a user find where a Taobao product ranks in popularity-sorted search results for chosen
 * keywords. The user enters a product address; its item id is cut out and a background thread
 * loads the product page for its title and a timestamp. The same thread then loads keyword report
 * rows for the most recent of the last seven days that has any, and lists them in the first grid.
 * Ticked keywords move to a second grid on the next tab, and a second background thread pages
 * through the search results looking for an item whose id equals `puBbNum`, writing
 * "position/page" back to each row. Worker threads change controls only through `Invoke`. Button
 * captions act as busy flags, and `Stop_SelectRq` is set to 1 when a rank run starts and to 0 by
 * the stop button.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using YingLuo.Common;
using System.Net;
using System.IO;
using HtmlAgilityPack;
using System.Web;
using TaobaoSEO.connectSEO;
using userLib;
using Telerik.WinControls;



namespace TaobaoSEO.AccurDlist
{
    public partial class acturDlistTime : UserControl
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Runs in a fixed order: build the time-slot map, configure all six grids, set the taller
        /// row height on `zllGrid`, then select the first tab. Category binding runs only with a
        /// non-empty session key and at least one root category. Otherwise the category control
        /// stays unbound.
        /// </summary>
        public acturDlistTime()
        {
            InitializeComponent();
            //创建需要获取的时间节点
            InitTimeJd();

            ConfigureGrid(bbKeywordGrid);
            ConfigureGrid(keywordSelectGrid);
            ConfigureGrid(rankResultGrid);
            ConfigureGrid(bbKeywordSourceGrid);
            ConfigureGrid(keywordTimeGrid);
            ConfigureGrid(zllGrid);

            SetZllRowHeight();
            //默认选中第一个选项卡
            radTabStrip10.SelectedTab = this.radTabStrip10.Items[0];

            String strpath = Application.StartupPath;

            if (UserSession.SessionKey != "" && UserSession.RootCategories.Count != 0)
            {
                fLmBind(UserSession.RootCategories);
            }
            // Builds an absolute file URI from the application base directory, so `lfcolumn.htm`
            // must sit beside the executable for the embedded browser to show it.
            this.lfColumnBrowser.Url = new Uri((AppDomain.CurrentDomain.BaseDirectory + "lfcolumn.htm"), UriKind.Absolute);
        }

        public int zll_UserID = 0;
        public int zll_PlanID = 0;
        public string zll_PlanName = "";
        /// <summary>
        /// Item id of the last product whose page loaded with a real title. `RunRankQuery` compares
        /// every search result id against it, so a product must be loaded before rank lookups can
        /// match anything.
        /// </summary>
        public string puBbNum = "";

        ConnectSEO Connection = new ConnectSEO();


        /// <summary>
        /// 需要获取的时间节点
        /// </summary>

        Dictionary<string, string> timeSlotMap = null;

        private Dictionary<string, int> timeCounts = null;

        public int Stop_Djzll = 0;

        /// <summary>
        /// Rebuilds the map on each call. `Dictionary.Add` throws `ArgumentException` on a repeated
        /// key, so adding a slot label twice would fail the constructor. Daytime keys are
        /// quarter-hour windows (10:00–12:00 and 14:00–17:45), each mapped to its start plus eight
        /// minutes; for example "10:15-10:30" maps to "10:23".
        /// </summary>
        public void InitTimeJd()
        {

            timeSlotMap = new Dictionary<string, string>();
            //分时段量子关键词查询

            timeSlotMap.Add("10:00-10:15", "10:08");
            timeSlotMap.Add("10:15-10:30", "10:23");
            timeSlotMap.Add("10:30-10:45", "10:38");
            timeSlotMap.Add("10:45-11:00", "10:53");

            timeSlotMap.Add("11:00-11:15", "11:08");
            timeSlotMap.Add("11:15-11:30", "11:23");
            timeSlotMap.Add("11:30-11:45", "11:38");
            timeSlotMap.Add("11:45-12:00", "11:53");


            timeSlotMap.Add("14:00-14:15", "14:08");
            timeSlotMap.Add("14:15-14:30", "14:23");
            timeSlotMap.Add("14:30-14:45", "14:38");
            timeSlotMap.Add("14:45-15:00", "14:53");

            timeSlotMap.Add("15:00-15:15", "15:08");
            timeSlotMap.Add("15:15-15:30", "15:23");
            timeSlotMap.Add("15:30-15:45", "15:38");
            timeSlotMap.Add("15:45-16:00", "15:53");

            timeSlotMap.Add("16:00-16:15", "16:08");
            timeSlotMap.Add("16:15-16:30", "16:23");
            timeSlotMap.Add("16:30-16:45", "16:38");
            timeSlotMap.Add("16:45-17:00", "16:53");


            timeSlotMap.Add("17:00-17:15", "17:08");
            timeSlotMap.Add("17:15-17:30", "17:23");
            timeSlotMap.Add("17:30-17:45", "17:38");
     


            // Evening entries cover only every other quarter hour, 19:15 through 23:00. Their
            // value is the window start plus one minute, so "19:45-20:00" maps to "19:46". No
            // slots exist for 12:00–14:00 or 17:45–19:15.
            timeSlotMap.Add("19:15-19:30", "19:16");
            timeSlotMap.Add("19:45-20:00", "19:46");

            timeSlotMap.Add("20:15-20:30", "20:16");
            timeSlotMap.Add("20:45-21:00", "20:46");

            timeSlotMap.Add("21:15-21:30", "21:16");
            timeSlotMap.Add("21:45-22:00", "21:46");

            timeSlotMap.Add("22:15-22:30", "22:16");
            timeSlotMap.Add("22:45-23:00", "22:46");

        }




        #region 设置表格状态
        /// <summary>
        /// 设置表格状态
        /// </summary>
        private void ConfigureGrid(RadGridView grid)
        {
            // Any exception is swallowed so that a failure on one grid does not stop the
            // constructor from configuring the rest.
            try
            {
                grid.MasterGridViewTemplate.ShowRowHeaderColumn = false;
                grid.MasterGridViewTemplate.AllowAddNewRow = false;
                grid.MasterGridViewTemplate.AllowCellContextMenu = false;
                grid.MasterGridViewTemplate.AllowColumnHeaderContextMenu = false;
                grid.MasterGridViewTemplate.AllowColumnResize = true;
                grid.MasterGridViewTemplate.AllowRowResize = true;
                // Sorting stays off because rows are addressed by position. Each row's serial in
                // column 0 is its index plus one, and `SetRankResult` writes into row serial − 1,
                // so reordered rows would receive another keyword's result.
                grid.EnableSorting = false;
                grid.ShowGroupPanel = false;
                grid.MasterGridViewTemplate.AllowColumnReorder = false;
                // `Fill` stretches the columns to share the grid's full width.
                grid.MasterGridViewTemplate.AutoSizeColumnsMode = Telerik.WinControls.UI.GridViewAutoSizeColumnsMode.Fill;

            }
            catch { }
        }
        /// <summary>
        /// 设置指定表格行高
        /// </summary>
        private void SetZllRowHeight()
        {
            // Taller 80-pixel rows are applied to this grid only; the other grids keep the default
            // height.
            this.zllGrid.GridElement.RowHeight = 80;
        }

        #endregion

        #region  获取URL内源码
        /// <summary>
        /// 获取URL内源码
        /// </summary>
        /// <param name="Url"></param>
        /// <returns></returns>
        public static string GetHtmlString(string Url)
        {
            // Issues a plain GET with no cookies and returns the body as text. A null or empty
            // address returns "". Any failure returns the exception's text instead of throwing, so
            // callers then search that text for markup markers and simply find none.
            string strResult = "";
            // Sets a process-wide limit on every call, raising the concurrent connection cap for
            // all later `HttpWebRequest`s in the process, not just this one.
            System.Net.ServicePointManager.DefaultConnectionLimit = 512;

            if ((!string.IsNullOrEmpty(Url)))
            {
                try
                {
                    HttpWebRequest myReq = (HttpWebRequest)HttpWebRequest.Create(Url);
                    // `KeepAlive = false` makes each request close its connection. The 50000 ms
                    // timeout bounds how long one page fetch can block the calling worker thread.
                    myReq.KeepAlive = false;
                    myReq.Timeout = 50000;
                    myReq.UserAgent = "Mozilla/4.0 (compatible; MSIE 8.0; Windows NT 5.1; Trident/4.0; .NET CLR 2.0.50727; .NET CLR 3.0.04506.648; .NET CLR 3.5.21022; .NET4.0C; .NET4.0E)";
                    myReq.Method = "GET";
                    myReq.Headers.Set("Pragma", "no-cache");

                    HttpWebResponse HttpWResp = (HttpWebResponse)myReq.GetResponse();
                    Stream myStream = HttpWResp.GetResponseStream();
                    // `Encoding.Default` decodes with the machine's ANSI code page, so page text
                    // reads correctly only when the site's encoding matches it.
                    StreamReader sr = new StreamReader(myStream, Encoding.Default);
                    strResult = sr.ReadToEnd();
                    sr.Close();
                    myStream.Close();
                    HttpWResp.Close();
                }
                catch (Exception e)
                {
                    return e.ToString();
                }
            }
            return strResult;
        }
        /// <summary>
        /// 获取URL内源码
        /// </summary>
        /// <param name="Url"></param>
        /// <returns></returns>
        public static string GetHtmlString_GetBb(string Url)
        {
            // Behaves like `GetHtmlString`, except that it also sends a cookie header.
            // `LoadBbKeywords` uses this variant for the product page; search pages are fetched
            // without it.
            string strResult = "";
            System.Net.ServicePointManager.DefaultConnectionLimit = 512;

            if ((!string.IsNullOrEmpty(Url)))
            {
                try
                {
                    HttpWebRequest myReq = (HttpWebRequest)HttpWebRequest.Create(Url);
                    myReq.KeepAlive = false;
                    myReq.Timeout = 50000;
                    myReq.UserAgent = "Mozilla/4.0 (compatible; MSIE 8.0; Windows NT 5.1; Trident/4.0; .NET CLR 2.0.50727; .NET CLR 3.0.04506.648; .NET CLR 3.5.21022; .NET4.0C; .NET4.0E)";
                    myReq.Method = "GET";
                    // The `"name:value"` form of `Headers.Add` parses the text into a Cookie
                    // header on this request.
                    myReq.Headers.Add("cookie:YOUR_SESSION_COOKIE");
                    myReq.Headers.Set("Pragma", "no-cache");

                    HttpWebResponse HttpWResp = (HttpWebResponse)myReq.GetResponse();
                    Stream myStream = HttpWResp.GetResponseStream();
                    StreamReader sr = new StreamReader(myStream, Encoding.Default);
                    strResult = sr.ReadToEnd();
                    sr.Close();
                    myStream.Close();
                    HttpWResp.Close();
                }
                catch (Exception e)
                {
                    return e.ToString();
                }
            }
            return strResult;
        }


        #endregion
        #region 获得本地时间戳
        private string FormatDateKey(DateTime datetime)
        {
            // Builds an eight-digit `yyyyMMdd` key by left-padding month and day to two digits;
            // month 3 and day 5 become "03" and "05". `RunRankQuery` appends it to the search
            // URL's `initiative_id` value.
            int year = datetime.Year;
            string year_s = year.ToString();
            int month = datetime.Month;
            string moth_s = month.ToString();
            int day = datetime.Day;
            string day_s = day.ToString();
            if (day_s.Length == 1)
            {
                day_s = "0" + day_s;
            }
            if (moth_s.Length == 1)
            {
                moth_s = "0" + moth_s;
            }

            string day_cource = year_s + moth_s + day_s;
            return day_cource;

        }
        #endregion
        /// <summary>
        /// string转int(非正整数返回0)
        /// </summary>
        private static int ParseInt(string inputString)
        {
            // `TryParse` leaves 0 when the text is null, non-numeric or outside the `int` range,
            // so such input yields 0. `SetRankResult` subtracts 1 from the result to get a row
            // index.
            int returnValue = 0;
            int.TryParse(inputString, out returnValue);
            return returnValue;
        }
        /// <summary>
        ///时间戳转为DateTime
        /// </summary>
        public DateTime UnixTimeToDate(string strTime)
        {
            // Starts from the Unix epoch converted to local time. Appending seven zeros turns
            // seconds into 100-nanosecond ticks, so "1" becomes 10000000 ticks, which is one
            // second. `long.Parse` throws on non-digit text, and the caller's `try` absorbs that.
            DateTime dt = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));
            long i = long.Parse((strTime + "0000000"));
            TimeSpan toNow = new TimeSpan(i);
            DateTime dt2 = dt.Add(toNow);
            return dt2;
        }
        #region  判断星期
        ///   <summary>  
        ///   判断星期
        ///   </summary>  
        public string ChineseByEnWeek(String week)
        {
            // Maps English weekday names to Chinese short names. The caller passes
            // `DayOfWeek.ToString()`, which yields one of the seven cased names, so the empty
            // default is reached only by other input.
            switch (week)
            {
                case "Monday":
                    return "周一";
                case "Tuesday":
                    return "周二";
                case "Wednesday":
                    return "周三";
                case "Thursday":
                    return "周四";
                case "Friday":
                    return "周五";
                case "Saturday":
                    return "周六";
                case "Sunday":
                    return "周日";
                default:
                    return "";
            }
        }

        #endregion

        #region 通过宝贝编号获取量子关键词
        private void radBtn_GetBbGjc_Click(object sender, EventArgs e)
        {
            string url = this.radtxt_BbUrl.Text.Trim();
            string bbnum = "";
            // Only addresses with an `id` query parameter, after `&` or `?`, are accepted;
            // anything else just shows a prompt.
            if (url == "")
            {
                MessageBox.Show("请输入宝贝地址！", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else if (url.IndexOf("&id=") == -1 && url.IndexOf("?id=") == -1)
            {
                MessageBox.Show("请输入正确的宝贝地址！", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                string aaa = "";
                // Splitting on both separators and taking element 1 keeps the text after the first
                // one found. The next `&` then cuts off the trailing parameters, so
                // "…item.htm?id=123&spm=x" yields "123".
                url = url.Split(new string[2] { "&id=", "?id=" }, StringSplitOptions.None)[1];
                if (url.IndexOf('&') > -1)
                {
                    aaa = url.Substring(0, url.IndexOf('&'));
                }
                else
                {
                    aaa = url;
                }

                // The caption doubles as a busy flag: a load starts only when the button shows its
                // idle caption, so clicks during a load are ignored. `ResetKeywordButton2`
                // restores the caption when the worker ends.
                if (this.radBtn_GetBbGjc.Text == "一键获取宝贝关键词")
                {
                    this.radBtn_GetBbGjc.Text = "获取中......";
                    bbKeywordGrid.Rows.Clear();
                    lb_BbName.Text = "";
                    Thread th = new Thread(new ParameterizedThreadStart(LoadBbKeywords));
                    // A background thread does not keep the process alive when the application
                    // exits mid-request.
                    th.IsBackground = true;
                    th.Start(aaa);
                }
            }
        }
        public string puBbTitle = "";
        public string bbWeek = "";
        public string bbEndDate = "";
        /// <summary>
        /// 获取宝贝标题、最佳在线时间星期几和时间
        /// </summary>
        /// <param name="strValue"></param>
        public void LoadBbKeywords(object strValue)
        {
            // Runs on a worker thread. It fetches the product page, extracts title and timestamp,
            // updates the name label, then fills the first grid from the keyword report. Every
            // exception is swallowed, and the button caption is restored afterwards whatever
            // happened.
            try
            {
                string puBbBh = strValue.ToString();
                string puBbName = "";
                string url = "http://item.taobao.com/item.htm?id=" + puBbBh;
                string strhtml = GetHtmlString_GetBb(url);
                #region 获取宝贝标题、昨日最佳在线时间
                // The title starts 7 characters after `<title>` (the tag's length) and runs to
                // `</title>`. If the closing tag is missing, the length goes negative, `Substring`
                // throws, and the outer catch ends the load.
                if (strhtml.IndexOf("<title>") > -1)
                {
                    //获取标题
                    puBbName = strhtml.Substring(strhtml.IndexOf("<title>") + 7, (strhtml.IndexOf("</title>") - (strhtml.IndexOf("<title>") + 7)));
                    // Trailing site suffixes are cut off so only the product name remains.
                    if (puBbName.IndexOf("-tmall.com天猫") > -1)
                    {
                        puBbName = puBbName.Substring(0, puBbName.IndexOf("-tmall.com天猫"));
                    }
                    if (puBbName.IndexOf("-淘宝网") > -1)
                    {
                        puBbName = puBbName.Substring(0, puBbName.IndexOf("-淘宝网"));
                    }
                    // A title containing the greeting text marks the page as having no product.
                    // This exact marker string is what `NowBb` and the check below compare
                    // against.
                    if (puBbName.IndexOf("亲，") > -1)
                    {
                        puBbName = "暂未获取到宝贝信息";
                    }
                    else
                    {
                        // These fields change only for a recognised product. A failed load
                        // therefore leaves the previous item id in place for rank queries.
                        this.puBbNum = puBbBh;
                        this.puBbTitle = puBbName;
                        #region  获取指定时间


                        if (strhtml.IndexOf("&ends=") > -1)
                        {
                            // Takes exactly the 10 characters after `&ends=` as a seconds
                            // timestamp. If fewer than 10 characters follow, `Substring` throws
                            // and the catch ends the load.
                            string time = strhtml.Substring(strhtml.IndexOf("&ends=") + 6, 10);//获取最佳在线时间
                            DateTime dt = UnixTimeToDate(time);
                            string cc = dt.ToString();

                            if (cc != "")
                            {
                                DateTime newdt = ConvertHelper.GetDateTime(cc);
                                this.bbWeek = ChineseByEnWeek(newdt.DayOfWeek.ToString());//获取宝贝最佳在线的星期
                                this.bbEndDate = cc;//获取宝贝最佳在线时间
                            }
                        }
                        #endregion
                    }
                }
                #endregion

                // Label updates are marshalled to the UI thread. On this worker thread
                // `InvokeRequired` is true, so the call always goes through `Invoke`.
                if (this.InvokeRequired)
                {
                    this.Invoke(new DeleNowBb(NowBb), puBbName);
                }
                if (puBbName == "暂未获取到宝贝信息")
                {
                    MessageBox.Show("暂未获取到宝贝信息，请选择其他宝贝！", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    #region  获取宝贝编号
                    string pd = UserSession.SearchSessionKey;
                    List<KeywordReportItem> list_lzGjc = new List<KeywordReportItem>();
                    // Tries yesterday first and steps back one day at a time, up to seven days
                    // ago, with dates formatted as `yyyy-MM-dd`. It stops at the first day that
                    // returns rows. If all seven days return null or empty, the message below is
                    // shown.
                    for (int i = 1; i <= 7; i++)
                    {
                        DateTime dateTime0 = DateTime.Now;
                        dateTime0 = dateTime0.AddDays(-i);
                        string timestamp = dateTime0.ToString("yyyy-MM-dd");

                        list_lzGjc = KeywordRankFetcher.List_LzGjc(puBbBh, timestamp, pd);
                        if (list_lzGjc != null && list_lzGjc.Count > 0)
                        {
                            break;
                        }
                        // 如果关键列表不为空就退出（为了保证吸到关键词，我将天数设置为7）

                    }

                    //当关键词大于零的情况下
                    if (list_lzGjc != null && list_lzGjc.Count > 0)
                    {
                        #region
                        foreach (KeywordReportItem itemLzGjc in list_lzGjc)
                        {
                            // Each report row is appended through its own `Invoke`, so rows reach
                            // the grid on the UI thread in list order.
                            if (this.InvokeRequired)
                            {
                                this.Invoke(new DeleLzGjcAddIng(GjcLzAddIng), itemLzGjc);
                            }
                        }
                        #endregion
                    }
                    else
                    {
                        MessageBox.Show("该宝贝暂获取不到量子关键词！", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }

                    #endregion
                }
            }
            catch { }
            // Sits outside the `try`, so the button returns to its idle caption even after an
            // exception.
            if (this.InvokeRequired)
            {
                this.Invoke(new DeleLzGjcCom(ResetKeywordButton2));
            }
        }

        private void dgv_BbLzGjc_CellFormatting(object sender, Telerik.WinControls.UI.CellFormattingEventArgs e)
        {
            // Applies a 10-point SimSun font to each cell as it is formatted.
            e.CellElement.Font = new Font("宋体", 10f);
        }
        public void GjcLzAddIng(KeywordReportItem itemLz)
        {
            // Appends a row by raising `RowCount` by one and filling the new last index. Column 0
            // gets the serial (index + 1), columns 1–13 get report fields, and column 14 is the
            // tick cell read by the next-step button and by select-all.
            int yhc_rc = this.bbKeywordGrid.RowCount;
            this.bbKeywordGrid.RowCount += 1;

            this.bbKeywordGrid.Rows[yhc_rc].Cells[0].Value = (yhc_rc + 1).ToString();
            this.bbKeywordGrid.Rows[yhc_rc].Cells[1].Value = itemLz.Keyword;
            this.bbKeywordGrid.Rows[yhc_rc].Cells[2].Value = itemLz.avg_search_rank;
            this.bbKeywordGrid.Rows[yhc_rc].Cells[3].Value = itemLz.impression;
            this.bbKeywordGrid.Rows[yhc_rc].Cells[4].Value = itemLz.click;
            this.bbKeywordGrid.Rows[yhc_rc].Cells[5].Value = itemLz.click_rate;
            this.bbKeywordGrid.Rows[yhc_rc].Cells[6].Value = itemLz.landing_pv;
            this.bbKeywordGrid.Rows[yhc_rc].Cells[7].Value = itemLz.UniqueVisitors;
            this.bbKeywordGrid.Rows[yhc_rc].Cells[8].Value = itemLz.avg_session_pv;
            this.bbKeywordGrid.Rows[yhc_rc].Cells[9].Value = itemLz.bounce_rate;
            this.bbKeywordGrid.Rows[yhc_rc].Cells[10].Value = itemLz.direct_alipay_winner_num;
            this.bbKeywordGrid.Rows[yhc_rc].Cells[11].Value = itemLz.direct_alipay_auction_num;
            this.bbKeywordGrid.Rows[yhc_rc].Cells[12].Value = itemLz.direct_alipay_trade_amt;
            this.bbKeywordGrid.Rows[yhc_rc].Cells[13].Value = itemLz.direct_alipay_convert;
            // Only marks the tick cell as selected; its value is not set, so the keyword stays
            // unticked until the user or select-all ticks it.
            this.bbKeywordGrid.Rows[yhc_rc].Cells[14].Selected = true;
        }
        public void ResetKeywordButton2()
        {
            this.radBtn_GetBbGjc.Text = "一键获取宝贝关键词";
        }
        public void NowBb(string bbname)
        {
            // An exact match on the not-found marker shows it unprefixed; any other name gets the
            // query prefix.
            if (bbname == "暂未获取到宝贝信息")
            {
                this.lb_BbName.Text = bbname;
            }
            else
            {
                this.lb_BbName.Text = "查询宝贝：" + bbname;
            }
        }
        #endregion
        #region 量子关键词、人气关键词全选（勾选）

        private void ck_LzGjcQx_ToggleStateChanged(object sender, StateChangedEventArgs e)
        {
            if (this.bbKeywordGrid.Rows.Count > 0)
            {
                int i = 0;
                // Writes the strings "True" and "False". `radBtn_NextBbRq_Click` compares
                // `Convert.ToString` of the cell with "True", and a boolean true from the checkbox
                // also converts to "True", so both forms count as ticked.
                if (this.selectAllKeywordsCheck.Checked)
                {
                    for (; i < this.bbKeywordGrid.Rows.Count; i++)
                    {
                        this.bbKeywordGrid.Rows[i].Cells[14].Value = "True";
                    }
                }
                else
                {
                    for (; i < this.bbKeywordGrid.Rows.Count; i++)
                    {
                        this.bbKeywordGrid.Rows[i].Cells[14].Value = "False";
                    }
                }
            }
        }
        #endregion

        #region 下一步——获取人气关键词
        private void radBtn_NextBbRq_Click(object sender, EventArgs e)
        {
            // Only the keyword text of ticked rows is carried over; the report figures stay in the
            // first grid.
            List<KeywordReportItem> listRqgjc = new List<KeywordReportItem>();
            for (int i = 0; i < this.bbKeywordGrid.Rows.Count; i++)
            {
                // Converts the cell value to a string, so a row with no value in column 14 counts
                // as unselected.
                if (Convert.ToString(this.bbKeywordGrid.Rows[i].Cells[14].Value) == "True")
                {
                    KeywordReportItem itemlzgjc = new KeywordReportItem();
                    itemlzgjc.Keyword = this.bbKeywordGrid.Rows[i].Cells[1].Value.ToString();
                    listRqgjc.Add(itemlzgjc);
                }
            }
            LoadRankKeywords(listRqgjc);
        }
        /// <summary>
        /// 添加关键词
        /// </summary>
        /// <param name="listRqgjc"></param>
        public void LoadRankKeywords(List<KeywordReportItem> listRqgjc)
        {
            // Clearing first drops any manually added keywords and earlier rank results. Serials
            // are reassigned as index + 1, which `SetRankResult` depends on. The second tab is
            // selected even when the list is empty.
            this.keywordSelectGrid.Rows.Clear();
            if (listRqgjc != null && listRqgjc.Count > 0)
            {
                foreach (KeywordReportItem itemlzj in listRqgjc)
                {
                    int yhc_rc = this.keywordSelectGrid.RowCount;
                    this.keywordSelectGrid.RowCount += 1;

                    this.keywordSelectGrid.Rows[yhc_rc].Cells[0].Value = (yhc_rc + 1).ToString();
                    this.keywordSelectGrid.Rows[yhc_rc].Cells[1].Value = itemlzj.Keyword;
                    this.keywordSelectGrid.Rows[yhc_rc].Cells[2].Value = "未查询";
                }
            }
            this.radTabStrip10.SelectedTab = this.radTabStrip10.Items[1];
        }

        private void dgv_GjcRq_CellFormatting(object sender, Telerik.WinControls.UI.CellFormattingEventArgs e)
        {
            e.CellElement.Font = new Font("宋体", 10f);
        }
        private void FormatRankCell(object sender, Telerik.WinControls.UI.CellFormattingEventArgs e)
        {
            e.CellElement.Font = new Font("宋体", 10f);
        }
        public string TabStatus = "";

        #endregion
        #region 获取人气排名
        public int Stop_GjcLb = 0;
        public int currentKeywordIndex = -1;
        /// <summary>
        /// 获取人气排名：关键词加命中与未命中
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radBtn_GetBbRq_Click(object sender, EventArgs e)
        {
            if (!(this.keywordSelectGrid.Rows.Count > 0))
            {
                MessageBox.Show("请获取或手动输入要查询的关键词！", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else if (ConvertHelper.GetInteger(this.radtxt_Rqys.Text.Trim()) <= 0 || ConvertHelper.GetInteger(this.radtxt_Rqys.Text.Trim()) > 30)
            {
                MessageBox.Show("查询页数规定为30页以内，默认10页，请正确输入查询页数！", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.radtxt_Rqys.Text = "10";
            }
            else
            {
                // The idle caption acts as a busy flag, so a second click during a run starts no
                // new thread.
                if (this.radBtn_GetBbRq.Text == "查询人气排名")
                {
                    // `PlanRecord` is used as a pair here: `PlanId` holds the row serial and
                    // `PlanName` the keyword. Every row is queried, whatever its tick in column 3.
                    List<PlanRecord> listg2bb = new List<PlanRecord>();
                    for (int i = 0; i < this.keywordSelectGrid.Rows.Count; i++)
                    {
                        PlanRecord c21g2 = new PlanRecord();
                        c21g2.PlanId = this.keywordSelectGrid.Rows[i].Cells[0].Value.ToString();
                        c21g2.PlanName = this.keywordSelectGrid.Rows[i].Cells[1].Value.ToString();
                        listg2bb.Add(c21g2);
                    }
                    if (listg2bb != null && listg2bb.Count > 0)
                    {
                        this.radBtn_GetBbRq.Text = "查询中......";
                        this.addKeywordButton.Enabled = false;
                        // The flag is set to 1 before the thread starts, because the worker's
                        // loops exit at once while it is 0.
                        this.Stop_SelectRq = 1;
                        Thread th = new Thread(new ParameterizedThreadStart(RunRankQuery));
                        th.IsBackground = true;
                        th.Start(listg2bb);
                    }
                    else
                    {
                        MessageBox.Show("已经全部查询完毕！", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }

        }
        public int Stop_SelectRq = 0;
        /// <summary>
        /// 添加人气排名到设定的指定行
        /// </summary>
        /// <param name="xuhao"></param>
        /// <param name="strvalue"></param>
        public void SetRankResult(string xuhao, string strvalue)
        {
            // An empty result is worded by whether the run was stopped. While running it means no
            // match was found within the pages searched. After the stop button, the interrupted
            // keyword shows "not queried" rather than falsely reporting no rank.
            if (strvalue == "")
            {
                if (Stop_SelectRq == 1)
                {
                    strvalue = "该关键词下未查询到人气排名";//这里很重要
                }
                else
                {
                    strvalue = "未查询";
                }

            }
            this.keywordSelectGrid.GridElement.BeginUpdate();
            // The serial is turned back into a row index: serial "3" writes to row 2.
            this.keywordSelectGrid.Rows[ParseInt(xuhao) - 1].Cells[2].Value = strvalue;
            this.keywordSelectGrid.GridElement.EndUpdate();
        }
        /// <summary>
        /// 状态动态显示
        /// </summary>
        public void GjcBbState(string gjc, string dsw, string ys)
        {
            // Shows the current keyword and page number.
            this.lb_RqpmState.Text = "正在查询：" + gjc + "   （第" + ys + "页）";
        }
        public void ResetRankButton()
        {
            // Restores the caption that the query button checks and re-enables manual keyword
            // entry.
            this.radBtn_GetBbRq.Text = "查询人气排名";
            this.lb_RqpmState.Text = "查询结束";
            this.addKeywordButton.Enabled = true;
        }
        public void RunRankQuery(object strValue)
        {
            try
            {
                // Flow for each keyword: build a popularity-sorted search URL ending in `&s=`,
                // find the page's `bcoffset` parameter, then fetch result pages until the item is
                // found or the page limit is reached.
                List<PlanRecord> rqp = (List<PlanRecord>)strValue;
                foreach (PlanRecord itemRqd in rqp)
                {
                    // The stop flag is checked before each keyword, each page and each result. An
                    // HTTP request already in progress still completes, and can block for up to
                    // its timeout.
                    if (Stop_SelectRq == 0)
                    {
                        break;
                    }

                    #region  获取量子关键词的排位
                    string str_mc = "";
                    string keyword = itemRqd.PlanName;
                    // The keyword is URL-encoded in GB2312, and the day key from `FormatDateKey`
                    // is appended to `initiative_id`. The URL ends with `&s=` so a result offset
                    // can be appended per page.
                    string url_sou = "http://s.taobao.com/search?q=" + HttpUtility.UrlEncode(keyword, Encoding.GetEncoding("gb2312")) +
                              "&tab=all&style=grid&initiative_id=tbindexz_" + this.FormatDateKey(DateTime.Now) + "&sort=renqi-desc&s=";
                    // Fallback used when no `bcoffset` is found in the page.
                    string ss = "bcoffset=1";
                    HtmlAgilityPack.HtmlDocument doc = new HtmlAgilityPack.HtmlDocument();
                    doc.LoadHtml(GetHtmlString(url_sou));
                    HtmlNode rootnode = doc.DocumentNode;
                    HtmlNode sonode = rootnode.SelectSingleNode("//div[@class='combobar-copy row']");
                    // When the first page offers an "all items" switch, its first link is
                    // followed, and the offset is read from that page and used for all later
                    // pages. Otherwise the offset comes from the first page itself.
                    if (sonode != null && sonode.InnerText.IndexOf("所有宝贝") > -1)
                    {
                        url_sou = "http://s.taobao.com" + sonode.SelectSingleNode("./div/a").Attributes["href"].Value;
                        url_sou = url_sou + "&sort=renqi-desc&s=";
                        HtmlAgilityPack.HtmlDocument doc1 = new HtmlAgilityPack.HtmlDocument();
                        doc1.LoadHtml(GetHtmlString(url_sou));
                        HtmlNode rootnode1 = doc1.DocumentNode;
                        HtmlNode sonode1 = rootnode1.SelectSingleNode("//div[@class='page-top']");
                        if (sonode1 != null && sonode1.InnerHtml.IndexOf("bcoffset=") > -1)
                        {
                            string snode1 = sonode1.InnerHtml;
                            // `bcoffset=` is 9 characters, so the 10-character cut keeps the name
                            // plus a single character of its value.
                            ss = snode1.Substring(snode1.IndexOf("bcoffset="), 10);
                        }

                    }
                    else
                    {
                        HtmlNode sonode1 = rootnode.SelectSingleNode("//div[@class='page-top']");
                        if (sonode1 != null && sonode1.InnerHtml.IndexOf("bcoffset=") > -1)
                        {
                            string snode1 = sonode1.InnerHtml;
                            ss = snode1.Substring(snode1.IndexOf("bcoffset="), 10);

                        }
                    }
                    // Defaults to 10 pages, overridden by any positive value in the box; the click
                    // handler has already limited it to 1–30.
                    int ys = 10;
                    if (ConvertHelper.GetInteger(this.radtxt_Rqys.Text.Trim()) > 0)
                    {
                        ys = ConvertHelper.GetInteger(this.radtxt_Rqys.Text.Trim());
                    }
                    for (int i = 1; i <= ys; i++)
                    {
                        if (Stop_SelectRq == 0)
                        {
                            break;
                        }
                        // Assumes 40 results per page: page 1 gets `s=0`, and page 3 gets `s=80`.
                        string str_sou = url_sou + ((i - 1) * 40);
                        str_sou = str_sou + "&" + ss + "&promote=0#J_relative";
                        string ss_By_Du = GetHtmlString(str_sou);
                        if (ss_By_Du != "" && ss_By_Du.IndexOf("<div class=\"col item icon-datalink\"") > -1)
                        {
                            // Element 0 holds the text before the first result, so `j` starts at 1
                            // and equals the result's 1-based position on the page.
                            string[] img = ss_By_Du.Split(new string[] { "<div class=\"col item icon-datalink\"" }, StringSplitOptions.None);
                            for (int j = 1; j < img.Length; j++)
                            {
                                if (this.Stop_SelectRq == 0)
                                {
                                    break;
                                }
                                string ss_1_String = img[j];
                                string[] img_One = ss_1_String.Split(new string[] { " <div class=\"item-box\">" }, StringSplitOptions.RemoveEmptyEntries);
                                // Takes the first quoted attribute value in the result's opening
                                // tag as its item id. ` x="123" …` splits into " x", "123", …, and
                                // element 1 is "123".
                                string pageItemId = img_One[0].Split(new string[2] { "=\"", "\"" }, StringSplitOptions.None)[1];
                                if (this.InvokeRequired)
                                {
                                    this.Invoke(new DeleGjcBbState(GjcBbState), keyword, j.ToString(), i.ToString());
                                }
                                // A match records "position/page", so result 5 on page 2 gives
                                // "5位/2页". The `break` here and the check below end both loops.
                                if (pageItemId == this.puBbNum)
                                {
                                    //当匹配到宝贝编号后马上设置显示并退出
                                    str_mc = j.ToString() + "位/" + i.ToString() + "页";
                                    break;
                                }

                            }
                        }
                        if (str_mc != "")
                        {
                            break;
                        }
                    }
                    if (this.InvokeRequired)
                    {
                        // Reports for every keyword, found or not; `SetRankResult` turns an empty
                        // result into the right status text.
                        this.Invoke(new SetRankResultHandler(SetRankResult), itemRqd.PlanId, str_mc);
                    }

                    #endregion
                }
                if (this.InvokeRequired)
                {
                    this.Invoke(new DeleGjcBbCom(ResetRankButton));
                }
            }
            catch { }
            // Also runs outside the `try`, so the button and status label are restored when an
            // exception ends the run early.
            if (this.InvokeRequired)
            {
                this.Invoke(new DeleGjcBbCom(ResetRankButton));
            }
        }




        #endregion

        #region 自定义关键词加入人气关键词表

        private void radBtn_AddBbRqGjc_Click(object sender, EventArgs e)
        {
            string keyword = this.radtxt_RqGjcAdd.Text.Trim();
            // Keywords longer than 60 characters are refused.
            if (keyword.Length > 60)
            {
                MessageBox.Show("关键词个数过长，限制在60字符内！", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                try
                {
                    // Appends in the same way as `LoadRankKeywords`, keeping serial = index + 1 so
                    // `SetRankResult` finds the right row.
                    int yhc_rc = this.keywordSelectGrid.RowCount;
                    this.keywordSelectGrid.RowCount += 1;
                    this.keywordSelectGrid.Rows[yhc_rc].Cells[0].Value = (yhc_rc + 1).ToString();
                    this.keywordSelectGrid.Rows[yhc_rc].Cells[1].Value = keyword;
                    this.keywordSelectGrid.Rows[yhc_rc].Cells[2].Value = "未查询";
                }
                catch (Exception e1)
                {
                    MessageBox.Show(e1.ToString(), "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

            }

        }
        private void ck_RqGjcQx_ToggleStateChanged(object sender, StateChangedEventArgs e)
        {
            if (this.keywordSelectGrid.Rows.Count > 0)
            {
                int i = 0;
                // Ticks or unticks column 3 on every row.
                if (this.selectAllRankCheck.Checked)
                {
                    for (; i < this.keywordSelectGrid.Rows.Count; i++)
                    {
                        this.keywordSelectGrid.Rows[i].Cells[3].Value = "True";
                    }
                }
                else
                {
                    for (; i < this.keywordSelectGrid.Rows.Count; i++)
                    {
                        this.keywordSelectGrid.Rows[i].Cells[3].Value = "False";
                    }
                }
            }
        }

        #endregion
        #region 停止查询

        private void radBtn_GetBbRqStop_Click(object sender, EventArgs e)
        {
            // Only clears the flag; the worker notices it at its next check. `ResetRankButton`
            // then restores the button when the thread finishes.
            this.Stop_SelectRq = 0;
        }
        #endregion

    }
}
