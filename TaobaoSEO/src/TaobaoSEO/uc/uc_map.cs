/*
 * Shows trend charts for one of the current user's saved items. The constructor fills the combo
 * box from the bbCK table in a local SQLite database and loads three local HTML chart pages, one
 * per browser. The download button starts a background thread that finds the row whose name
 * matches the combo text, fetches visitor, landing-traffic and keyword-search data over HTTP,
 * builds array strings from it and pushes each one to a page's setLine script through Invoke on
 * the UI thread. The thread then reads the item page for a timestamp and lists weekly dates back
 * to the stored date in label1. The three chart buttons switch which browser is visible.
 */
using HtmlAgilityPack;
using Comparers;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Security;
using System.Security.Cryptography;
using System.IO;
using System.Net;
using System.Text;
using System.Windows.Forms;
using TaobaoSEO.FilterWord;
using ZalroLio.Common;

namespace TaobaoSEO.uc
{ 
    public partial class uc_map : UserControl
    {
        public uc_map()
        {
            InitializeComponent();
            //初始化宝贝数据
            string sql = "Select * From bbCK Where updateTitleDate is not null and userName=@userName";
            // Rows are filtered by UserSession.DataFolder as the user name; each item shows bbName
            // and stores bbid, then "[]", then updateDate as its value.
            DataTable dt = dbHelper.ExecuteDataTable(sql, new SQLiteParameter[] { new SQLiteParameter("@userName", UserSession.DataFolder) });
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    this.radDropDownList1.Items.Add(new Telerik.WinControls.UI.RadComboBoxItem(dt.Rows[i]["bbName"].ToString(), dt.Rows[i]["bbid"].ToString() + "[]" + dt.Rows[i]["updateDate"].ToString()));
                }
            }
            // The Set…Chart methods later call a setLine script on whatever document each browser
            // holds.
            this.web_GjcLl.Navigate(AppDomain.CurrentDomain.BaseDirectory + "uc\\ItemClicktu.htm");
            this.web_ItemLl.Navigate(AppDomain.CurrentDomain.BaseDirectory + "uc\\ItemDatatu.htm");
            this.web_TbMail.Navigate(AppDomain.CurrentDomain.BaseDirectory + "uc\\ItemTbMailtu.htm");
        }

        /// <summary>
        /// The setter only replaces the field; the combo box already added to Controls stays on
        /// screen.
        /// </summary>
        public Telerik.WinControls.UI.RadComboBox SetRCB
        {
            get { return radDropDownList1; }
            set { radDropDownList1 = value; }
        }

        /// <summary>
        /// Field initializers run before the constructor body, so this helper is ready for the
        /// query there; FailIfMissing=false lets SQLite create an empty file if none exists.
        /// </summary>
        private userLib.SQLiteDBHelper dbHelper = new userLib.SQLiteDBHelper(Application.StartupPath + @"\DB\pagedata130722.db;Pooling=true;FailIfMissing=false");

        private void radButton5_Click(object sender, EventArgs e)
        { 
            // The caption doubles as a busy flag: a thread starts only while the idle caption
            // shows, and the thread restores it through Invoke when it ends.
            if (this.radButton5.Text == "下载该宝贝数数据")
            {
                System.Threading.Thread msgDeal = new System.Threading.Thread(thread);
                // A background thread does not keep the process alive after the form closes.
                msgDeal.IsBackground = true;
                msgDeal.Start();
                this.radButton5.Text = "下载中...";
            }
        }

        private void thread()
        { 
            // This query takes updateTitleDate, not updateDate, as the start of every date range
            // below.
            DataTable sdt = dbHelper.ExecuteDataTable("select bbId,bbName, updateTitleDate from bbCK where updateTitleDate is not null and userName=@userName", new SQLiteParameter[] { new SQLiteParameter("@userName", UserSession.DataFolder) });
            if (sdt != null)
            {
               for (int i = 0; i < sdt.Rows.Count; i++)
                {
                    // Matches on the display name read from the combo box; the break after the try
                    // stops at the first match, so duplicate names use only the first row.
                    if (sdt.Rows[i]["bbName"].ToString() == this.radDropDownList1.Text)
                    {
                        // The three loads run one after another on this thread, and each pushes
                        // its own chart before the next starts.
                        LoadItemVisitorTrend(sdt.Rows[i]["bbId"].ToString(), sdt.Rows[i]["updateTitleDate"].ToString());
                        LoadItemFlowTrend(sdt.Rows[i]["bbId"].ToString(), sdt.Rows[i]["updateTitleDate"].ToString());
                        LoadKeywordSearchTrend(sdt.Rows[i]["bbId"].ToString(), sdt.Rows[i]["updateTitleDate"].ToString());
                        //获取宝贝展示时间
                        string _url = "http://item.taobao.com/item.htm?id=" + sdt.Rows[i]["bbId"].ToString();
                        string startTime="";
                        try
                        {
                            // Any failure in this block, including a missing marker or an
                            // unparsable number, lands in the empty catch and leaves label1
                            // unchanged.
                            string str_Item = GetHtmlString(_url);

                            HtmlAgilityPack.HtmlDocument doc_Item = new HtmlAgilityPack.HtmlDocument();
                            doc_Item.LoadHtml(str_Item);
                            HtmlNode node_Item = doc_Item.DocumentNode;
                            // Takes the digits between "&ends=" and the next "&"; a 13-digit
                            // millisecond value such as 1375000000000 loses its last three digits
                            // to become seconds, which getTime turns into a local date.
                            startTime = str_Item.Substring(str_Item.IndexOf("&ends=") + "&ends=".Length);
                            startTime = startTime.Substring(0, startTime.IndexOf("&"));
                            //时间戳
                            startTime = startTime.Substring(0, startTime.Length - 3);
                            startTime = getTime(startTime).ToString("yyyy-MM-dd"); //时间格式转化
                            DateTime str_Date = ConvertHelper.GetDateTime(startTime);
                            DateTime db_Date = ConvertHelper.GetDateTime(sdt.Rows[i]["updateTitleDate"]);
                            string taskRiqi = "";
                            // Steps back a week at a time and prepends each date still on or after
                            // the stored date. Example: an end 20 days after the stored date
                            // yields the dates 6 and 13 days after it, in ascending order; the
                            // next step falls a day before and breaks.
                            while (str_Date > db_Date)
                            {
                                str_Date= str_Date.AddDays(-7);
                                if (str_Date < db_Date) break;
                                taskRiqi = str_Date.ToString("yyyy-MM-dd") + "、" + taskRiqi;
                            }
                            taskRiqi = taskRiqi.TrimEnd(new char[] { '、' });
                            // The message appears only when at least one weekly date was found.
                            if (taskRiqi != "")
                            {
                                this.Invoke(new SetStatusTextHandler(thread_showLogMessage), new object[] { "这几天属于下架天，流量变化不能作为参考依据："+taskRiqi });  
                            }
                        }
                        catch
                        {
                        }
                        break;
                    }
                }
            }
            // Runs after the loop whether or not a row matched, so the button takes clicks again.
            this.Invoke(new SetControlTextHandler(thread_showLogMessage1), new object[] { this.radButton5, "下载该宝贝数数据" });  
        }

        private void thread_showLogMessage(string message)
        {
            label1.Text = message;
        }

        private void thread_showLogMessage1(Control c,string text)
        {
            c.Text = text;
        }

        /// <summary>
        /// 访客变化图
        /// </summary>
        /// <param name="str"></param>
        private void SetItemChart(string str)
        {
            // Called through Invoke, so it runs on the UI thread that owns the browser; the string
            // goes to setLine as its only argument.
            System.Windows.Forms.HtmlDocument htmlDocument = this.web_ItemLl.Document;
            object[] objArray1 = new object[] { str };
            htmlDocument.InvokeScript("setLine", objArray1);
        }

        //绘制访客变化图数据
        private void LoadItemVisitorTrend(string numIid, string startDate)
        {
            try
            {
                // Asks for daily values from the start date through today for one item, authorised
                // by the search session key.
                string _url = "http://api.linezing.com/=/view/itemdailyflow/type/trend?days=" + startDate + ".." + DateTime.Now.ToString("yyyy-MM-dd") + "&item=" + numIid + "&_s=" + UserSession.SearchSessionKey + "&_c=OR.C%5B45%5D";
                string str = GetHtmlString(_url);
                if (string.IsNullOrEmpty(str) == false)
                {
                    // GetHtmlString returns exception text on failure, so these key checks also
                    // reject error strings before parsing.
                    if (str.IndexOf("\"day\"") > -1 && str.IndexOf("\"pv_times\"") > -1)
                    {
                        // Keeps the text from the first "[{" to the last "]", the array of day
                        // objects.
                        string _data = str.Substring(str.IndexOf("[{"));
                        _data = _data.Substring(0, _data.LastIndexOf("]") + 1);
                        DateTime dt = ConvertHelper.GetDateTime(startDate);
                        // Appends the start date as [year, month minus one, day], a zero-based
                        // month; a start on the 5th of March gives [..,[year,2,5]].
                        _data = "[" + _data + ",[" + dt.Year + "," + (dt.Month - 1) + "," + dt.Day + "]]";
                        this.Invoke(new PushItemChartHandler(SetItemChart), new object[] { _data });  
                    }
                }
            }
            catch
            {
            }
        }

        private void SetTbMailChart(string str)
        {
            System.Windows.Forms.HtmlDocument htmlDocument = this.web_TbMail.Document;
            object[] objArray1 = new object[] { str };
            htmlDocument.InvokeScript("setLine", objArray1);
        }

        /// <summary>
        /// 绘制流量变化图数据
        /// </summary>
        /// <param name="_numiid"></param>
        /// <param name="_date"></param>
        private void LoadItemFlowTrend(string _numiid, string _date)
        {
            try
            {
                // Two sources of the same trend are fetched, and their per-day counts are summed
                // below.
                string _url = "http://api.linezing.com/=/view/itemsrcflow/type/trend?days=" + _date + ".." + DateTime.Now.ToString("yyyy-MM-dd") + "&src_id=20&item=" + _numiid + "&_s=" + UserSession.SearchSessionKey + "&_c=OR.C%5B43%5D";//普通搜索
                string _url1 = "http://api.linezing.com/=/view/itemsrcflow/type/trend?days=" + _date + ".." + DateTime.Now.ToString("yyyy-MM-dd") + "&src_id=36&item=" + _numiid + "&_s=" + UserSession.SearchSessionKey + "&_c=OR.C%5B43%5D";//淘宝直通车
                string str = GetHtmlString(_url);
                string str1 = GetHtmlString(_url1);
                List<Int32> _Landing_Pv_Times = new List<Int32>();
                string substr = "\"landing_pv_times\":";
                DateTime dt = ConvertHelper.GetDateTime(_date);
                // One slot per day, from the start date while before the current moment, so the
                // list length equals the number of days in the range.
                for (DateTime date = ConvertHelper.GetDateTime(_date); date < DateTime.Now; date = date.AddDays(1))
                {
                    // Finds the first occurrence of the day's date and reads the number after the
                    // next "landing_pv_times": up to the following "}"; a day absent from the
                    // response counts as 0.
                    if (str.IndexOf(date.ToString("yyyy-MM-dd")) > -1)
                    {
                        // Reads the landing_pv_times value that follows the matched date.
                        string _data = str.Substring(str.IndexOf(date.ToString("yyyy-MM-dd")));
                        _data = _data.Substring(_data.IndexOf(substr) + substr.Length);
                        _data = _data.Substring(0, _data.IndexOf("}"));
                        _Landing_Pv_Times.Add(ConvertHelper.GetInteger(_data));
                    }
                    else _Landing_Pv_Times.Add(0);

                    if (str1.IndexOf(date.ToString("yyyy-MM-dd")) > -1)
                    {
                        string _data = str1.Substring(str1.IndexOf(date.ToString("yyyy-MM-dd")));
                        _data = _data.Substring(_data.IndexOf(substr) + substr.Length);
                        _data = _data.Substring(0, _data.IndexOf("}"));
                        // The slot always exists because this iteration already added one; 12 from
                        // the first source and 3 from the second give 15.
                        _Landing_Pv_Times[_Landing_Pv_Times.Count - 1] += ConvertHelper.GetInteger(_data);
                    }
                }
                if (_Landing_Pv_Times != null && _Landing_Pv_Times.Count > 0)
                {
                    string _data = "[";
                    for (int i = 0; i < _Landing_Pv_Times.Count; i++)
                    {
                        _data += _Landing_Pv_Times[i].ToString() + ",";
                    }
                    // Joins the counts, so three days of 12, 0 and 15 become [12,0,15] before the
                    // start date is appended as in the visitor chart.
                    if (_data.IndexOf(",") > -1) _data = _data.TrimEnd(new char[] { ',' });

                    _data += "]";
                    _data = "[" + _data + ",[" + dt.Year + "," + (dt.Month - 1) + "," + dt.Day + "]]";
                    this.Invoke(new PushTbMailLineHandler(SetTbMailChart), new object[] { _data });
                }
            }
            catch
            {
            }
        }

        private void SetClickChart(string str)
        {
            System.Windows.Forms.HtmlDocument htmlDocument = this.web_GjcLl.Document;
            object[] objArray1 = new object[] { str };
            htmlDocument.InvokeScript("setLine", objArray1);
        }

        /// <summary>
        /// 绘制搜索量变化
        /// </summary>
        /// <param name="_numiid"></param>
        /// <param name="_date"></param>
        private void LoadKeywordSearchTrend(string _numiid, string _date)
        {
            string bbId = _numiid, updateDate = _date, endTime = DateTime.Now.ToString("yyyy-MM-dd");
            // Column 0 of the returned table holds the keyword and each later column holds one
            // value for that keyword.
            DataTable dt = userLib.KeywordRankFetcher.table_LzGjc1(bbId, updateDate, endTime, UserSession.SearchSessionKey);
            DateTime updateTime = ConvertHelper.GetDateTime(_date);
            if (dt != null && dt.Rows.Count > 0)
            {
                string _data = "";   
                string strdata = "";                        
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // Each row becomes {"keyword":"k","strpv":"1,2,3"}, with the later columns
                    // joined into one comma-separated string.
                    strdata = strdata + "{\"keyword\":\"" + dt.Rows[i][0].ToString() + "\",\"strpv\":\"";
                    string fcList = "";               
                    for (int ii = 1; ii < dt.Columns.Count; ii++)
                    {
                        fcList = fcList + dt.Rows[i][ii].ToString() + ",";
                    }
                    fcList = fcList.TrimEnd(new char[] { ',' });
                    strdata += fcList + "\"},";
                }
                strdata = strdata.TrimEnd(new char[] { ',' });
                // Wraps the objects and the start date as [[objects],[year,month minus one,day]],
                // the same shape as the other charts.
                _data = "[[" + strdata + "],[" + updateTime.Year + "," + (updateTime.Month - 1) + "," + updateTime.Day + "]]";
                this.Invoke(new PushClickLineHandler(SetClickChart), new object[] { _data });
            }
        }

        /// <summary>
        /// Returns the response body as text, an empty string for an empty Url, or the exception
        /// text when the request fails, so callers must check the content rather than catch errors.
        /// </summary>
        public static string GetHtmlString(string Url)
        {
            string szResult = "";
            // This is a process-wide setting, so each call also raises the limit for every later
            // request.
            ServicePointManager.DefaultConnectionLimit = 512;
            if (string.IsNullOrEmpty(Url) == false)
            {
                try
                {
                    HttpWebRequest request = (HttpWebRequest)WebRequest.Create(Url);
                    request.KeepAlive = false;
                    // Timeout is in milliseconds, so a request may wait up to 50 seconds.
                    request.Timeout = 50000;
                    request.UserAgent = "Mozilla/4.0 (compatible; MSIE 8.0; Windows NT 5.1; Trident/4.0; .NET CLR 2.0.50727; .NET CLR 3.0.04506.648; .NET CLR 3.5.21022; .NET4.0C; .NET4.0E)";
                    request.Method = "GET";
                    request.Headers.Set("Pragma", "no-cache");

                    System.Net.HttpWebResponse HttpWResp = (System.Net.HttpWebResponse)request.GetResponse();
                    Stream myStream = HttpWResp.GetResponseStream();
                    // The body is always decoded as UTF-8, whatever charset the server declares.
                    StreamReader sr = new StreamReader(myStream, Encoding.UTF8);

                    szResult = sr.ReadToEnd();

                    sr.Close();
                    myStream.Close();
                    HttpWResp.Close();
                }
                catch (Exception e)
                { return e.ToString(); }
            }
            return szResult;
        }



        private void radButton1_Click(object sender, EventArgs e)
        {
            htmlPageShow(1);
        }

        private void radButton2_Click(object sender, EventArgs e)
        {
            htmlPageShow(2);
        }

        private void radButton3_Click(object sender, EventArgs e)
        {
            htmlPageShow(3);
        }

        public void htmlPageShow(int type)
        {
            // Each of 1, 2 and 3 shows exactly one browser and hides the other two; any other
            // value leaves visibility unchanged.
            if (type == 1)
            {
                this.web_ItemLl.Visible = true;
                this.web_TbMail.Visible = false;
                this.web_GjcLl.Visible = false;
            }
            if (type == 2)
            {
                this.web_ItemLl.Visible = false;
                this.web_TbMail.Visible = true;
                this.web_GjcLl.Visible = false;
            }
            if (type == 3)
            {
                this.web_ItemLl.Visible = false;
                this.web_TbMail.Visible = false;
                this.web_GjcLl.Visible = true;
            }
        }

        /// <summary>
        /// Converts a Unix time in whole seconds to a local DateTime.
        /// </summary>
        public DateTime getTime(string strTime)
        {
            //设取当前时区
            DateTime dt1970 = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));

            // Appending seven zeros multiplies by 10,000,000, turning seconds into 100-nanosecond
            // ticks; "60" becomes 600000000 ticks, one minute. Non-numeric text makes long.Parse
            // throw.
            long _s1 = long.Parse(strTime + "0000000");
            TimeSpan toNow1 = new TimeSpan(_s1);//指定TimeSpan值                      
            DateTime td1 = dt1970.Add(toNow1);//根据TimeSpan值返回时间  
            return td1;
        }

        /// <summary>
        /// These delegates let the worker thread pass calls to Control.Invoke so the UI work runs
        /// on the control's own thread.
        /// </summary>
        private delegate void SetStatusTextHandler(string message);
        private delegate void SetControlTextHandler(Control c, string text);
        private delegate void PushItemChartHandler(string str);
        private delegate void PushTbMailLineHandler(string str);
        private delegate void PushClickLineHandler(string str);
    }
}
