/*
 * Computes daily conversion rates for up to ten top-selling items over a date range and draws them
 * as a line chart in an embedded HTML page. One of three triggers (the query button, "last 7 days"
 * or "last 30 days") calls zhixingItemLl. That method builds a "start&&end" date string, marks its
 * trigger as busy, disables the other two, records the trigger in ItemLltype and starts GetItemJy
 * on a background thread. GetItemJy fetches a top-item list, then makes one request per item per
 * day and fills a DataTable. It marshals progress updates, the chart script call and ResetControls
 * back to the UI thread through Invoke.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using System.Web;
using ZalroLio.Common;

namespace TaobaoSEO.AnalyzeFx
{
    /// <summary>
    /// 功能描述    ：宝贝转换率功能页面
    /// </summary>
    public partial class ItemZhl : UserControl
    {
        private RadTabStrip radTabStrip10;
        private TabItem tabItem1;
        private RadProgressBar rpb_ItemZhl;
        private LinkLabel lkbtn_CxItemJy30;
        private LinkLabel lkbtn_CxItemJy7;
        private Label label3;
        private Label label2;
        private DateTimePicker Item_StartTime;
        private Label label1;
        private DateTimePicker Item_EndTime;
        private WebBrowser web_ItemJy;
        private RadButton rbtn_CxItemJy;

        /// <summary>
        /// Written by zhixingItemLl before the worker starts and read by ResetControls when it
        /// ends. At 0, no query has run, and ResetControls only zeroes the progress bar.
        /// </summary>
        public int ItemLltype = 0;//1.查询按钮 2.最近7天 3.最近30天

        private IContainer components = null;

        public ItemZhl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Loads the chart page from the application's base directory; ShowLineChart relies on that
        /// page exposing a setLine script function.
        /// </summary>
        private void ItemZhl_Load(object sender, EventArgs e)
        {
            //网页初始化显示默认值
            this.web_ItemJy.Navigate(AppDomain.CurrentDomain.BaseDirectory + @"AnalyzeFx\ItemZhltu.htm");
        }

        /// <summary>
        /// 抓取网页返回HTML代码
        /// </summary>
        public static string LlItem_GetHtmlString(string Url)
        {
            string str = "";
            // This is a process-wide setting, so it is reapplied on every call and also affects
            // every other request the process makes.
            ServicePointManager.DefaultConnectionLimit = 512;
            if (!string.IsNullOrEmpty(Url))
            {
                try
                {
                    HttpWebRequest request = (HttpWebRequest)WebRequest.Create(Url);
                    request.KeepAlive = false;
                    // The timeout is in milliseconds, so each request may wait up to 50 seconds.
                    request.Timeout = 50000;
                    request.UserAgent = "Mozilla/4.0 (compatible; MSIE 8.0; Windows NT 5.1; Trident/4.0; .NET CLR 2.0.50727; .NET CLR 3.0.04506.648; .NET CLR 3.5.21022; .NET4.0C; .NET4.0E)";
                    request.Method = "GET";
                    request.Headers.Set("Pragma", "no-cache");
                    HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                    Stream responseStream = response.GetResponseStream();
                    // The body is always decoded as UTF-8, whatever charset the response declares.
                    StreamReader streamReader = new StreamReader(responseStream, Encoding.UTF8);
                    str = streamReader.ReadToEnd();
                    streamReader.Close();
                    responseStream.Close();
                    response.Close();
                }
                catch (Exception ex)
                {
                    // On any failure the exception text is returned in place of HTML. Callers
                    // treat it as "no data" only because it lacks the keys they search for.
                    return ex.ToString();
                }
            }
            // A null or empty Url returns an empty string without sending any request.
            return str;
        }

        private void rbtn_CxItemJy_Click(object sender, EventArgs e)
        {
            // The button text doubles as a busy flag: while a query runs it reads "查询中...", so
            // further clicks do nothing until ResetControls restores it.
            if (rbtn_CxItemJy.Text == "查询宝贝转化率")
            {
                zhixingItemLl(1);
            }
        }

        private void lkbtn_CxItemJy7_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Same busy-flag guard as the query button, keyed on this link's own text.
            if (lkbtn_CxItemJy7.Text == "最近7天")
            {
                zhixingItemLl(2);
            }
        }

        private void lkbtn_CxItemJy30_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (lkbtn_CxItemJy30.Text == "最近30天")
            {
                zhixingItemLl(3);
            }
        }

        /// <summary>
        /// 执行流量查询
        /// </summary>
        /// <param name="type">1：查询 2：最近7天 3最近30天</param>
        public void zhixingItemLl(int type)
        {
            // Only the values 1, 2 and 3 start a query; any other value does nothing.
            if (type == 1)
            {
                DateTime dtstr = ConvertHelper.GetDateTime(Item_StartTime.Text);
                DateTime etstr = ConvertHelper.GetDateTime(Item_EndTime.Text);
                // Equal start and end dates pass this check and give a single-day query.
                if (dtstr > etstr)
                {
                    MessageBox.Show("开始时间不能大于结束时间！", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                string st = dtstr.ToString("yyyy-MM-dd");
                string et = etstr.ToString("yyyy-MM-dd");
                // GetItemJy splits on this "&&" separator to recover the two dates.
                string dateStr = st + "&&" + et;

                rbtn_CxItemJy.Text = "查询中...";
                ItemLltype = 1;
                lkbtn_CxItemJy7.Enabled = false;
                lkbtn_CxItemJy30.Enabled = false;

                // A background thread does not keep the process alive when the application exits.
                Thread t = new Thread(new ParameterizedThreadStart(GetItemJy));
                t.IsBackground = true;
                t.Start(dateStr);
            }
            else if (type == 2)
            {
                // The start is seven days back and the end is today. On the 10th, that gives the
                // 3rd through the 10th, so GetItemJy builds 8 day columns including today.
                DateTime dtstr = DateTime.Now.AddDays(-7);
                DateTime etstr = DateTime.Now;
                string st = dtstr.ToString("yyyy-MM-dd");//开始日期
                string et = etstr.ToString("yyyy-MM-dd");//结束日期
                string dateStr = st + "&&" + et;//查询时间

                lkbtn_CxItemJy7.Text = "查询中...";
                ItemLltype = 2;
                rbtn_CxItemJy.Enabled = false;
                lkbtn_CxItemJy30.Enabled = false;
                Thread t = new Thread(new ParameterizedThreadStart(GetItemJy));
                t.IsBackground = true;
                t.Start(dateStr);
            }
            else if (type == 3)
            {
                // Thirty days back plus today gives GetItemJy 31 day columns.
                DateTime dtstr = DateTime.Now.AddDays(-30);
                DateTime etstr = DateTime.Now;
                string st = dtstr.ToString("yyyy-MM-dd");//开始日期
                string et = etstr.ToString("yyyy-MM-dd");//结束日期
                string dateStr = st + "&&" + et;//查询时间

                lkbtn_CxItemJy30.Text = "查询中...";
                ItemLltype = 3;
                rbtn_CxItemJy.Enabled = false;
                lkbtn_CxItemJy7.Enabled = false;
                Thread t = new Thread(new ParameterizedThreadStart(GetItemJy));
                t.IsBackground = true;
                t.Start(dateStr);
            }
        }

        /// <summary>
        /// 刷新控件
        /// </summary>
        public void ResetControls()
        {
            // Only the trigger recorded in ItemLltype gets its label back; the other two are
            // re-enabled.
            if (ItemLltype == 1)
            {
                rbtn_CxItemJy.Text = "查询宝贝转化率";
                lkbtn_CxItemJy7.Enabled = true;
                lkbtn_CxItemJy30.Enabled = true;
            }

            if (ItemLltype == 2)
            {
                lkbtn_CxItemJy7.Text = "最近7天";
                rbtn_CxItemJy.Enabled = true;
                lkbtn_CxItemJy30.Enabled = true;
            }

            if (ItemLltype == 3)
            {
                lkbtn_CxItemJy30.Text = "最近30天";
                rbtn_CxItemJy.Enabled = true;
                lkbtn_CxItemJy7.Enabled = true;
            }

            rpb_ItemZhl.Value1 = 0;
        }

        #region
        /// <summary>
        /// 用来控制进度条
        /// </summary>
        public delegate void DelegetSetRpb(int i);

        /// <summary>
        /// 用来容器进度条最大值
        /// </summary>
        /// <param name="max"></param>
        public delegate void DelegetShezhiRpb(int max);

        /// <summary>
        /// 用来刷新按钮和进度条
        /// </summary>
        public delegate void DelegetGrvCom();
        #endregion

        /// <summary>
        /// 设置进度条最大值
        /// </summary>
        public void ShezhiRpb(int max)
        {
            // GetItemJy sets this to the item count times 100, giving each item its own band of
            // 100 progress units.
            rpb_ItemZhl.Maximum = max;
        }

        /// <summary>
        /// 外部调用进度条
        /// </summary>
        public void SetRpb(int i)
        {
            rpb_ItemZhl.Value1 = i;
        }

        private delegate void ChartScriptHandler(string str);

        private void ShowLineChart(string chartData)
        {
            // Reached only through Invoke from the worker, because the WebBrowser document must be
            // used on the UI thread.
            HtmlDocument document = this.web_ItemJy.Document;
            string name = "setLine";
            object[] args = new object[] { chartData };
            document.InvokeScript(name, args);
        }

        public void GetItemJy(object value)//开始日期&&结束日期
        {
            DelegetSetRpb srp = new DelegetSetRpb(SetRpb);
            DelegetShezhiRpb shesrp = new DelegetShezhiRpb(ShezhiRpb);
            try
            {
                // If the value lacks "&&", reading splitstr[1] throws; the empty catch swallows it
                // and the controls are still reset.
                string[] splitstr = value.ToString().Split(new string[] { "&&" }, StringSplitOptions.None);
                string tbst = splitstr[0];
                string tbet = splitstr[1];

                // Requests the top-item list for the whole range, ranked by alipay_auction_num and
                // authorised by UserSession.SearchSessionKey.
                string cxst = "http://api.linezing.com/=/view/itemsell/type/top?days=" + tbst + ".." + tbet + "&dtype=d&toptype=alipay_auction_num&_s="
                    + UserSession.SearchSessionKey +
                            "&_c=OR.C%5B157%5D";

                //点击超链抓取网站HTML代码
                string DataHtml = "";
                DataHtml = LlItem_GetHtmlString(cxst);

                // Both keys must appear before parsing, so the exception text returned by
                // LlItem_GetHtmlString leads to the "no data" message.
                if (DataHtml != "" && DataHtml.IndexOf("\"aucid\"") > -1 && DataHtml.IndexOf("\"aucname\"") > -1)
                {
                    // The raw JSON text is split on "},{" instead of being parsed, so each piece
                    // is expected to hold one item's object.
                    string[] dataarr = DataHtml.Split(new string[] { "},{" }, StringSplitOptions.None);

                    // Caps the work at the first 10 items, or fewer if the list is shorter.
                    int sl = 10;
                    if (dataarr.Length < 10)
                    {
                        sl = dataarr.Length;
                    }
                    string[] DataIdnameArr = new string[sl];

                    for (int i = 0; i < sl; i++)
                    {
                        string 数组维度上升 = dataarr[i];
                        string DataAucidStr = 数组维度上升.Split(new string[] { "\"aucid\"" }, StringSplitOptions.None)[1];
                        // Takes the text between the first colon and the first comma. For the
                        // piece ':12345,"aucname"...', that yields "12345".
                        string aucidvalue = DataAucidStr.Substring(DataAucidStr.IndexOf(":") + 1, DataAucidStr.IndexOf(",") - DataAucidStr.IndexOf(":") - 1);
                        string DataAucnameStr = 数组维度上升.Split(new string[] { "\"aucname\"" }, StringSplitOptions.None)[1];
                        string aucnamevalue = DataAucnameStr.Substring(DataAucnameStr.IndexOf("\"") + 1, DataAucnameStr.IndexOf("\",") - DataAucnameStr.IndexOf("\"") - 1);

                        // "&*&" joins id and name so that the loop below can split them apart
                        // again.
                        DataIdnameArr[i] = aucidvalue + "&*&" + aucnamevalue;
                    }

                    //查询天数
                    TimeSpan Days1t = new TimeSpan(ConvertHelper.GetDateTime(tbst).Ticks);
                    TimeSpan Days2t = new TimeSpan(ConvertHelper.GetDateTime(tbet).Ticks);
                    TimeSpan dt = Days1t.Subtract(Days2t);
                    TimeSpan ts1 = dt.Duration();
                    // Whole days between the two dates, taken as an absolute value. The table gets
                    // SjSpan + 1 day columns, counting both ends.
                    int SjSpan = ts1.Days;

                    //循环获取前10个宝贝的转换率
                    DateTime 开始时间 = ConvertHelper.GetDateTime(tbst);
                    DataTable dtzhlb = new DataTable();
                    // Column 0 holds the title and columns 1 onward hold the days in order; the
                    // chart string below depends on that order.
                    dtzhlb.Columns.Add("宝贝标题", typeof(string));
                    for (int j = 0; j <= SjSpan; j++)
                    {
                        string ChSj = 开始时间.AddDays(j).ToString("yyyy-MM-dd");
                        dtzhlb.Columns.Add(ChSj, typeof(string));
                    }

                    // With 10 items the maximum is 1000. Item i=1 on day a=5 shows 105, and the
                    // bar jumps to 200 when that item finishes.
                    this.Invoke(shesrp, DataIdnameArr.Length * 100);
                    for (int i = 0; i < DataIdnameArr.Length; i++)
                    {
                        #region
                        //获取宝贝ID和宝贝名称
                        string strs = DataIdnameArr[i];
                        string ItemqidValue = strs.Split(new string[] { "&*&" }, StringSplitOptions.None)[0];
                        string ItemaucnameValue = strs.Split(new string[] { "&*&" }, StringSplitOptions.None)[1];

                        //添加指定行
                        DataRow drzhl = dtzhlb.NewRow();
                        drzhl["宝贝标题"] = ItemaucnameValue;

                        for (int a = 0; a <= SjSpan; a++)
                        {
                            //当前日期
                            string ChSj = 开始时间.AddDays(a).ToString("yyyy-MM-dd");

                            //拼接查询条件
                            string StrczCX = "http://api.linezing.com/=/view/itemdailysell/type/trend?qid=" + ItemqidValue +
                                                      "&days=" + ChSj + ".." + ChSj + "&_s="
                                      + UserSession.SearchSessionKey +
                                      @"&_c=OR.C%5B14%5D";

                            //点击超链抓取网站HTML代码
                            string DateJyHtml = "";
                            // Requests run one after another, so 10 items over 31 days means 310
                            // requests on this thread.
                            DateJyHtml = LlItem_GetHtmlString(StrczCX);

                            if (DateJyHtml != "" && DateJyHtml.IndexOf("\"iuv\"") > -1 && DateJyHtml.IndexOf("\"alipay_auction_num\"") > -1)
                            {
                                string DateIuvStr = DateJyHtml.Split(new string[] { "\"iuv\"" }, StringSplitOptions.None)[1];
                                // Same colon-to-comma slicing used for aucid above.
                                string iuvValuestr = DateIuvStr.Substring(DateIuvStr.IndexOf(":") + 1, DateIuvStr.IndexOf(",") - DateIuvStr.IndexOf(":") - 1);
                                int iuvValue = ConvertHelper.GetInteger(iuvValuestr);

                                //得到详情里面的商品数量
                                string DatealipayStr = DateJyHtml.Split(new string[] { "\"alipay_auction_num\"" }, StringSplitOptions.None)[1];
                                string alipayValuestr = DatealipayStr.Substring(DatealipayStr.IndexOf(":") + 1, DatealipayStr.IndexOf(",") - DatealipayStr.IndexOf(":") - 1);
                                int alipayValue = ConvertHelper.GetInteger(alipayValuestr);

                                //得到详情里面的交易数量
                                if (alipayValue > iuvValue)
                                {
                                    // When the auction count exceeds the visitor count,
                                    // alipay_trade_num is used instead. For
                                    // ':3,"alipay_trade_num":2}', splitting on both separators
                                    // gives ':3,"' and '2', so element [1] yields 2.
                                    alipayValue = ConvertHelper.GetInteger(DatealipayStr.Split(new string[] { "alipay_trade_num\":", "}" }, StringSplitOptions.RemoveEmptyEntries)[1]);
                                }

                                if (iuvValue > 0)
                                {
                                    // Rate as a percentage rounded to two places. For example, 3
                                    // buyers out of 120 visitors gives 2.5.
                                    double zhl = Math.Round(ConvertHelper.GetDouble(alipayValue) / ConvertHelper.GetDouble(iuvValue) * 100, 2);
                                    drzhl[ChSj] = zhl.ToString();
                                }
                                else
                                {
                                    // Zero visitors gives "0" instead of dividing by zero.
                                    drzhl[ChSj] = "0";
                                }
                            }
                            else
                            {
                                // A failed or keyless response also writes "0", so every day cell
                                // is filled and the chart string has one value per day.
                                drzhl[ChSj] = "0";
                            }

                            //当前进度条
                            this.Invoke(srp, a + (i * 100));
                        }
                        #endregion

                        dtzhlb.Rows.Add(drzhl);
                        this.Invoke(srp, (i + 1) * 100);
                    }

                    if (dtzhlb != null && dtzhlb.Rows.Count > 0)
                    {
                        #region
                        //获取DataTable数据折线图表
                        //根据查询条件显示数据条数折线图表
                        string zhexiantu = "";
                        string dataTables=""; 
                        for (int i = 0; i < dtzhlb.Rows.Count; i++)
                        {
                            // Each row becomes {"title":"...","strpv":"v1,v2,..."}, with the day
                            // values comma-joined in column order.
                            dataTables = dataTables + "{\"title\":\"" + dtzhlb.Rows[i][0].ToString() + "\",\"strpv\":\"";

                            for (int k = 1; k < dtzhlb.Columns.Count; k++)
                            {
                                dataTables = dataTables + dtzhlb.Rows[i][k].ToString() + ",";
                            }

                            dataTables = dataTables.TrimEnd(',') + "\"},";
                        }

                        dataTables = dataTables.TrimEnd(',');
                        // The month is reduced by one to give a zero-based month, so March is sent
                        // as 2. The chart page takes this as the date of the first point.
                        zhexiantu = "[[" + dataTables + "],[" + 开始时间.Year + "," + (开始时间.Month - 1) + "," + 开始时间.Day + "]]";
                        #endregion

                        //显示折线图表
                        ChartScriptHandler d = new ChartScriptHandler(ShowLineChart);
                        // Runs ShowLineChart on the UI thread.
                        this.Invoke(d, zhexiantu);
                    }
                    else
                    {
                        MessageBox.Show("该时间段下暂未获取到数据！", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }

                }
                else
                {
                    MessageBox.Show("该时间段下暂未获取到数据！", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch { }
            // Runs after both success and a swallowed error, handing ResetControls to the UI
            // thread so the triggers and progress bar are restored.
            if (this.InvokeRequired)
            {
                this.Invoke(new DelegetGrvCom(ResetControls));
            }
        }

        /// <summary>
        /// Disposes designer-created components only when disposing explicitly, then defers to the
        /// base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
