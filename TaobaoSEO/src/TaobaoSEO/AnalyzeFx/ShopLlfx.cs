/*
 * Shows two tabs of shop traffic analysis: whole-shop daily page views and visitors, and landing
 * page views split into parent sources and sub-sources. Each query button or link works out a date
 * range on the UI thread, disables its sibling controls, and starts a background thread with the
 * range packed as "start&&end". The worker fetches text from the remote statistics API through
 * LlShop_GetHtmlString, parses it by plain string splitting into DataTables, and sends grid
 * filling and chart drawing back to the UI thread through Invoke. The charts are drawn by the
 * setLine script in local HTML pages, which are loaded into WebBrowser controls on Load.
 * ShopLltype and ShopXfLltype record which control started a query, so the completion callbacks
 * can restore it, and a 7-day query may also fill shared tables on Analyze.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml.XPath;
using Telerik.WinControls;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.UI;
using YingLuo.Common;
using System.Management;

namespace TaobaoSEO.AnalyzeFx
{
    public partial class ShopLlfx : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Controls created by the designer. The button and link captions also act as state: the
        /// click handlers start a query only while a caption shows its idle text.
        /// </summary>
        private Telerik.WinControls.UI.RadTabStrip radTabStrip10;
        private Telerik.WinControls.UI.TabItem tabItem_ShopLl;
        private Telerik.WinControls.UI.RadButton rbtn_CxShopLl;
        private Telerik.WinControls.UI.TabItem tabItem_ShopXfLl;
        private System.Windows.Forms.WebBrowser web_ShopLl;
        private System.Windows.Forms.DateTimePicker shoplx_StartTime;
        private System.Windows.Forms.DateTimePicker shoplx_EndTime;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.LinkLabel lkbtn_CxShopLl30;
        private System.Windows.Forms.LinkLabel lkbtn_CxShopLl7;
        private System.Windows.Forms.DataGridView grv_ShopLl;
        private Telerik.WinControls.UI.RadButton rbtn_CxShopXfChTu;
        private Telerik.WinControls.UI.RadProgressBar rpb_ShopXfLl;
        private System.Windows.Forms.DataGridView grv_ShopXfLl;
        private System.Windows.Forms.LinkLabel lkbtn_CxShopXfLl30;
        private System.Windows.Forms.LinkLabel lkbtn_CxShopXfLl7;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.DateTimePicker Shopxf_StartTime;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.DateTimePicker Shopxf_EndTime;
        private Telerik.WinControls.UI.RadButton rbtn_CxShopXfLl;
        private System.Windows.Forms.Panel panel_ShopXfTu;
        private Telerik.WinControls.UI.RadButton rbtn_CxShopXfTuClose;
        private System.Windows.Forms.WebBrowser web_ShopXfChLl;
        private Telerik.WinControls.UI.RadButton rbtn_CxShopXfParTu;
        private System.Windows.Forms.WebBrowser web_ShopXfParLl;
        private System.Windows.Forms.DataGridViewTextBoxColumn llitem_Xl;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn llshop_Xl;

        /// <summary>
        /// Written on the UI thread in zhixingShopLl just before the worker starts. GetShopLl reads
        /// it to decide whether to fill Analyze.dt_ShopLl, and GrvCom reads it to know which
        /// control to restore.
        /// </summary>
        public int ShopLltype = 0;//0默认，1自选时间段，2最近7天，3最近30天
        /// <summary>
        /// Plays the same role for the source tab: zhixingShopXfLl sets it, and ShopXfLl and
        /// GrvShopXfCom read it.
        /// </summary>
        public int ShopXfLltype = 0;//0默认，1自选时间段，2最近7天，3最近30天

        /// <summary>
        /// Holds the designer components, which Dispose releases.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// After the designer builds the controls, selects the first tab and applies the shared
        /// grid settings to both result grids.
        /// </summary>
        public ShopLlfx()
        {
            InitializeComponent();
            this.radTabStrip10.SelectedTab = this.radTabStrip10.Items[0];
            DgvHuangj(this.grv_ShopLl);
            DgvHuangj(this.grv_ShopXfLl);
        }
        /// <summary>
        /// Applies the shared grid settings. Any exception is swallowed, so a styling failure
        /// cannot stop construction.
        /// </summary>
        private void DgvHuangj(DataGridView grv)
        {
            try
            {
                grv.AllowUserToResizeRows = false;//行头不可用拖动
                grv.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font("微软雅黑", 9);//设置Header字体
            }
            catch { }
        }
        
        /// <summary>
        /// Loads the three chart pages from the AnalyzeFx folder beside the executable. The
        /// Set*Chart methods call setLine inside these documents, so a page must have loaded before
        /// its chart can be drawn.
        /// </summary>
        private void ShopLlfx_Load(object sender, EventArgs e)
        {
            this.web_ShopLl.Navigate(System.AppDomain.CurrentDomain.BaseDirectory + @"AnalyzeFx\shopLltu.htm");
            this.web_ShopXfChLl.Navigate(System.AppDomain.CurrentDomain.BaseDirectory + @"AnalyzeFx\shopXfChtu.htm");
            this.web_ShopXfParLl.Navigate(System.AppDomain.CurrentDomain.BaseDirectory + @"AnalyzeFx\shopXfPartu.htm");
        }
        #region 店铺流量
        /// <summary>
        /// Downloads a URL as UTF-8 text with a plain GET. An empty or null URL gives an empty
        /// string. Any failure returns the exception's ToString text instead of throwing, so
        /// callers recognise real data only by the markers they search for.
        /// </summary>
        public static string LlShop_GetHtmlString(string Url)
        {
            string htmlStr = "";
            // Raises the per-host connection limit for the whole process; this applies to
            // ServicePoint objects created after the change, not only to this request.
            ServicePointManager.DefaultConnectionLimit = 512;
            if (!string.IsNullOrEmpty(Url))
            {
                try
                {
                    HttpWebRequest Request = (HttpWebRequest)WebRequest.Create(Url);
                    Request.KeepAlive = false;
                    Request.Timeout = 50000;
                    Request.UserAgent = "Mozilla/4.0 (compatible; MSIE 8.0; Windows NT 5.1; Trident/4.0; .NET CLR 2.0.50727; .NET CLR 3.0.04506.648; .NET CLR 3.5.21022; .NET4.0C; .NET4.0E)";
                    Request.Method = "GET";
                    Request.Headers.Set("Pragma", "no-cache");
                    HttpWebResponse Response = (HttpWebResponse)Request.GetResponse();
                    Stream streamReceive = Response.GetResponseStream();
                    StreamReader streamReader = new StreamReader(streamReceive, Encoding.UTF8);
                    htmlStr = streamReader.ReadToEnd();
                    streamReader.Close();
                    streamReceive.Close();
                    Response.Close();
                }
                catch (Exception ex)
                {
                    return ex.ToString();
                }
            }
            return htmlStr;
        }


        /// <summary>
        /// Starts a custom-range query only while the caption is idle. During a query it reads
        /// 查询中..., so repeat clicks do nothing until GrvCom puts the caption back.
        /// </summary>
        private void rbtn_CxShopLl_Click(object sender, EventArgs e)
        {
            if (this.rbtn_CxShopLl.Text == "查询店铺流量变化")
                zhixingShopLl(1);
        }
        private void lkbtn_CxShopLl7_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (lkbtn_CxShopLl7.Text == "最近7天")
                zhixingShopLl(2);
        }
        private void lkbtn_CxShopLl30_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (lkbtn_CxShopLl30.Text == "最近30天")
                zhixingShopLl(3);
        }
        /// <summary>
        /// Prepares and launches a whole-shop query: 1 uses the two date pickers, 2 the last 7 days
        /// and 3 the last 30 days. Any other value only goes through the clear prompt.
        /// </summary>
        public void zhixingShopLl(int type)
        {
            // Existing results are cleared only after the user confirms, and cancelling aborts the
            // new query. Columns are removed from the last one down to index 1, so column 0 stays
            // and each removal leaves the indices still to be visited unchanged.
            if (this.grv_ShopLl.Columns.Count > 1 || this.grv_ShopLl.Rows.Count > 1)
            {
                if (MessageBox.Show("是否清除当前的数据？", " 提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
                {
                    this.grv_ShopLl.Rows.Clear();
                    if (this.grv_ShopLl.Columns.Count > 1)
                    {
                        int colCount = this.grv_ShopLl.Columns.Count;
                        for (int i = colCount - 1; i > 0; i--)
                            this.grv_ShopLl.Columns.Remove(this.grv_ShopLl.Columns[i].Name);
                    }
                }
                else { return; }
            }
            if (type == 1)
            {
                // ConvertHelper parses the picker text. A start later than the end is rejected
                // before any control changes, so no caption is left stuck in its busy state.
                DateTime stime = ConvertHelper.GetDateTime(shoplx_StartTime.Text);
                DateTime etime = ConvertHelper.GetDateTime(shoplx_EndTime.Text);
                if (stime > etime)
                {
                    MessageBox.Show("开始时间不能大于结束时间！", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                string ok_startTime = stime.ToString("yyyy-MM-dd");
                string ok_endTime = etime.ToString("yyyy-MM-dd");
                // Both dates travel to the worker as one string, which GetShopLl splits again on
                // &&.
                string day = ok_startTime + "&&" + ok_endTime;
                this.rbtn_CxShopLl.Text = "查询中...";
                ShopLltype = 1;
                this.lkbtn_CxShopLl7.Enabled = false;
                this.lkbtn_CxShopLl30.Enabled = false;
                // A background thread does not keep the process alive on exit. The two sibling
                // links stay disabled until GrvCom runs at the end of the worker.
                Thread th = new Thread(new ParameterizedThreadStart(GetShopLl));
                th.IsBackground = true;
                th.Start(day);
            }
            if (type == 2)
            {
                // If today is day D, this asks for D-7 through D-1, seven whole days ending
                // yesterday; the yyyy-MM-dd format drops the time of day.
                DateTime stime = DateTime.Now.AddDays(-7);
                DateTime etime = DateTime.Now.AddDays(-1);
                string ok_startTime = stime.ToString("yyyy-MM-dd");
                string ok_endTime = etime.ToString("yyyy-MM-dd");
                string day = ok_startTime + "&&" + ok_endTime;
                this.lkbtn_CxShopLl7.Text = "查询中...";
                ShopLltype = 2;
                this.rbtn_CxShopLl.Enabled = false;
                this.lkbtn_CxShopLl30.Enabled = false;
                Thread th = new Thread(new ParameterizedThreadStart(GetShopLl));
                th.IsBackground = true;
                th.Start(day);
            }
            if (type == 3)
            {
                // D-30 through D-1, thirty days ending yesterday, built the same way as the 7-day
                // range.
                DateTime stime = DateTime.Now.AddDays(-30);
                DateTime etime = DateTime.Now.AddDays(-1);
                string ok_startTime = stime.ToString("yyyy-MM-dd");
                string ok_endTime = etime.ToString("yyyy-MM-dd");
                string day = ok_startTime + "&&" + ok_endTime;
                this.lkbtn_CxShopLl30.Text = "查询中...";
                ShopLltype = 3;
                this.rbtn_CxShopLl.Enabled = false;
                this.lkbtn_CxShopLl7.Enabled = false;
                Thread th = new Thread(new ParameterizedThreadStart(GetShopLl));
                th.IsBackground = true;
                th.Start(day);
            }
        }
        /// <summary>
        /// Delegate types like this one let the worker thread run UI methods through
        /// Control.Invoke.
        /// </summary>
        public delegate void DelegetGrvCom();
        /// <summary>
        /// Runs on the UI thread at the end of each GetShopLl run. It restores the caption of the
        /// control that started the query and re-enables the other two.
        /// </summary>
        public void GrvCom()
        {
            if (ShopLltype == 1)
            {
                this.rbtn_CxShopLl.Text = "查询店铺流量变化";
                this.lkbtn_CxShopLl7.Enabled = true;
                this.lkbtn_CxShopLl30.Enabled = true;
            }
            if (ShopLltype == 2)
            {
                this.lkbtn_CxShopLl7.Text = "最近7天";
                this.rbtn_CxShopLl.Enabled = true;
                this.lkbtn_CxShopLl30.Enabled = true;
            }
            if (ShopLltype == 3)
            {
                this.lkbtn_CxShopLl30.Text = "最近30天";
                this.rbtn_CxShopLl.Enabled = true;
                this.lkbtn_CxShopLl7.Enabled = true;
            }
        }
        private delegate void SetShopChartDelegate(string str);
        /// <summary>
        /// Passes the prepared string as the only argument to the page's setLine script. It touches
        /// the WebBrowser, so it must run on the UI thread, which is why it has a delegate type.
        /// </summary>
        private void SetShopChart(string data)
        {
            HtmlDocument document = this.web_ShopLl.Document;
            string str = "setLine";
            string[] strArray = new string[] { data };
            document.InvokeScript(str, strArray);
        }
        public delegate void DelegetGrvShopList(DataTable dt);

        /// <summary>
        /// Copies the worker's table into grv_ShopLl. Table column 0 holds the row label and maps
        /// onto the grid's existing first column, so only table columns from index 1 on become new
        /// grid columns. These are made unsortable so the two label rows keep their order. Example:
        /// a label column plus 7 date columns adds 7 grid columns and two rows, 浏览量 and 访客量.
        /// </summary>
        public void GrvShopList(DataTable dt)
        {

            if (dt != null && dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Columns.Count - 1; i++)
                {
                    this.grv_ShopLl.Columns.Add(dt.Columns[i + 1].ColumnName, dt.Columns[i + 1].ColumnName);
                    this.grv_ShopLl.Columns[dt.Columns[i + 1].ColumnName].SortMode = DataGridViewColumnSortMode.NotSortable;
                }
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    int insertRowCount = this.grv_ShopLl.Rows.Add();
                    for (int j = 0; j < dt.Columns.Count; j++)
                        this.grv_ShopLl.Rows[insertRowCount].Cells[j].Value = dt.Rows[i][j].ToString();
                }
            }
        }
        /// <summary>
        /// Runs on the worker thread for the whole-shop tab. It fetches daily traffic for the range
        /// and builds a table with a label column plus one column per returned day, holding page
        /// views and visitors. It fills the grid and the chart through Invoke and then hands back
        /// to GrvCom. Any parsing exception is swallowed, so a malformed reply just ends the query.
        /// </summary>
        public void GetShopLl(object value)
        {
            try
            {
                string alls = value.ToString();
                // Index 1 exists because zhixingShopLl always joins the two dates with &&.
                string starttime = alls.Split(new string[] { "&&" }, StringSplitOptions.None)[0];
                string endtime = alls.Split(new string[] { "&&" }, StringSplitOptions.None)[1];
                DateTime stime = ConvertHelper.GetDateTime(starttime);
                // The key from UserSession goes along with the request, and the range is written
                // as start..end.
                string url = "http://api.linezing.com/=/view/shopflow/type/daily?days=" + starttime + ".." + endtime + "&_s=" + UserSession.SearchSessionKey + "&_c=OR.C%5B28%5D";
                string strHtml = "";
                strHtml = LlShop_GetHtmlString(url);

                // The reply counts as data only if it is not empty and contains both the day and
                // pv keys.
                if (strHtml != "" && strHtml.IndexOf("\"day\"") > -1 && strHtml.IndexOf("\"pv\"") > -1)
                {
                    DataTable dt = new DataTable();
                    dt.Columns.Add("流量\\时间", typeof(string));
                    // The shared Analyze.dt_ShopLl is filled only by a 7-day query that finds it
                    // still null. After that, later queries leave it untouched.
                    int flag = 1;//0插入，1不插入
                    if (ShopLltype == 2 && Analyze.dt_ShopLl == null)//最近7天执行，并且dt_ShopLl为空
                    {
                        flag = 0;//等于0插入
                        Analyze.dt_ShopLl = new DataTable();//首先实例化dt_ShopLl
                    }

                    // A "},{" separator means several day objects. Without it, the reply is
                    // handled as a single day in the else branch.
                    if (strHtml.IndexOf("},{") > -1)
                    {
                        // Each segment is one day. Column names come from the start date plus the
                        // segment index, so the n-th segment is labelled start+n days rather than
                        // read from its own day field.
                        string[] strArrys = strHtml.Split(new string[] { "},{" }, StringSplitOptions.None);
                        for (int i = 0; i < strArrys.Length; i++)
                        {
                            if (flag == 0)
                                Analyze.dt_ShopLl.Columns.Add(stime.AddDays(i).ToString("yyyy-MM-dd"), typeof(string));
                            dt.Columns.Add(stime.AddDays(i).ToString("yyyy-MM-dd"), typeof(string));
                        }
                        DataRow pvrow = dt.NewRow();
                        DataRow uvrow = dt.NewRow();
                        pvrow[0] = "浏览量";
                        uvrow[0] = "访客量";
                        DataRow rows = null;
                        if (flag == 0)
                        {
                            rows = Analyze.dt_ShopLl.NewRow();

                        }
                        for (int i = 0; i < strArrys.Length; i++)
                        {
                            string row = strArrys[i];
                            // Example: a segment holding "pv":120,"uv":45 splits on the pv key
                            // into :120,"uv":45, and the text between the first colon and the
                            // first comma gives 120.
                            string pv = row.Split(new string[] { "\"pv\"" }, StringSplitOptions.None)[1];
                            pvrow[i + 1] = pv.Substring(pv.IndexOf(":") + 1, (pv.IndexOf(",") - (pv.IndexOf(":") + 1)));
                            // The cached table has date columns only and no label column, so its
                            // row is filled from index i, while pvrow uses i + 1.
                            if (flag == 0)
                                rows[i] = pv.Substring(pv.IndexOf(":") + 1, (pv.IndexOf(",") - (pv.IndexOf(":") + 1)));
                            // Only the last segment still carries the }] that closes the array, so
                            // there uv is cut just before it. Earlier segments end where the split
                            // was made, so everything after the colon is the value; for example
                            // :45 gives 45.
                            if (row.IndexOf("}]") > -1)
                            {
                                string uv = row.Split(new string[] { "\"uv\"" }, StringSplitOptions.None)[1];
                                uvrow[i + 1] = uv.Substring(uv.IndexOf(":") + 1, (uv.IndexOf("}]") - (uv.IndexOf(":") + 1)));
                            }
                            else
                            {
                                string uv = row.Split(new string[] { "\"uv\"" }, StringSplitOptions.None)[1];
                                uvrow[i + 1] = uv.Substring(uv.IndexOf(":") + 1);
                            }

                        }
                        dt.Rows.Add(pvrow);
                        dt.Rows.Add(uvrow);
                        if (flag == 0)
                            Analyze.dt_ShopLl.Rows.Add(rows);
                    }
                    else
                    {
                        // For a single-day reply, one column is named by the start date, pv is cut
                        // at the first comma, and uv is cut before the closing }].
                        dt.Columns.Add(starttime, typeof(string));
                        DataRow pvrow = dt.NewRow();
                        DataRow uvrow = dt.NewRow();
                        pvrow[0] = "浏览量";
                        string pv = strHtml.Split(new string[] { "\"pv\"" }, StringSplitOptions.None)[1];
                        pvrow[starttime] = pv.Substring(pv.IndexOf(":") + 1, (pv.IndexOf(",") - (pv.IndexOf(":") + 1)));
                        uvrow[0] = "访客量";
                        string uv = strHtml.Split(new string[] { "\"uv\"" }, StringSplitOptions.None)[1];
                        uvrow[starttime] = uv.Substring(uv.IndexOf(":") + 1, (uv.IndexOf("}]") - (uv.IndexOf(":") + 1)));
                        dt.Rows.Add(pvrow);
                        dt.Rows.Add(uvrow);
                    }
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        // The grid is filled on the UI thread, because the DataGridView belongs to
                        // it.
                        if (this.InvokeRequired)
                        {
                            DelegetGrvShopList d = new DelegetGrvShopList(GrvShopList);
                            this.Invoke(d, dt);
                        }
                    }
                    //趋势图
                    string week = strHtml.Substring(strHtml.IndexOf("[{"));
                    week = week.Substring(0, week.LastIndexOf("]") + 1);
                    DateTime sttm = ConvertHelper.GetDateTime(starttime);
                    week = "[" + week + ",[" + sttm.Year + "," + (sttm.Month - 1) + "," + sttm.Day + "]]";
                    SetShopChartDelegate dele = new SetShopChartDelegate(SetShopChart);
                    this.Invoke(dele, week);
                }
                else
                    System.Windows.Forms.MessageBox.Show("该时间段下暂未获取到数据！", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch
            { }
            // This point is reached after success, after the no-data message and after a swallowed
            // exception, so in each case the controls are handed back to GrvCom.
            if (this.InvokeRequired)
            {
                DelegetGrvCom d = new DelegetGrvCom(GrvCom);
                this.Invoke(d);
            }
        }
        #endregion

        #region 店铺细分流量
        /// <summary>
        /// Uses the same idle-caption guard as the whole-shop tab, so no second query starts while
        /// one is running.
        /// </summary>
        private void rbtn_CxShopXfLl_Click(object sender, EventArgs e)
        {
            if (this.rbtn_CxShopXfLl.Text == "查询来源细分流量变化")
                zhixingShopXfLl(1);
        }
        private void lkbtn_CxShopXfLl7_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (lkbtn_CxShopXfLl7.Text == "最近7天")
                zhixingShopXfLl(2);
        }
        private void lkbtn_CxShopXfLl30_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (lkbtn_CxShopXfLl30.Text == "最近30天")
                zhixingShopXfLl(3);
        }
        /// <summary>
        /// Launches a per-source query with the same meaning of 1, 2 and 3 as zhixingShopLl. Range
        /// 3 here runs from D-30 through today, which gives 31 day columns.
        /// </summary>
        public void zhixingShopXfLl(int type)
        {
            // This grid keeps two leading columns, for the source group and the sub-source. So
            // extra columns are counted from index 2, and the removal loop stops above index 1.
            if (this.grv_ShopXfLl.Columns.Count > 2 || this.grv_ShopXfLl.Rows.Count > 1)
            {
                if (MessageBox.Show("是否清除当前的数据？", " 提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
                {
                    this.grv_ShopXfLl.Rows.Clear();
                    if (this.grv_ShopXfLl.Columns.Count > 2)
                    {
                        int colCount = this.grv_ShopXfLl.Columns.Count;
                        for (int i = colCount - 1; i > 1; i--)
                            this.grv_ShopXfLl.Columns.Remove(this.grv_ShopXfLl.Columns[i].Name);
                    }
                }
                else { return; }
            }
            if (type == 1)
            {
                DateTime stime = ConvertHelper.GetDateTime(Shopxf_StartTime.Text);
                DateTime etime = ConvertHelper.GetDateTime(Shopxf_EndTime.Text);
                if (stime > etime)
                {
                    MessageBox.Show("开始时间不能大于结束时间！", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                string ok_startTime = stime.ToString("yyyy-MM-dd");
                string ok_endTime = etime.ToString("yyyy-MM-dd");
                string day = ok_startTime + "&&" + ok_endTime;
                this.rbtn_CxShopXfLl.Text = "查询中...";
                ShopXfLltype = 1;
                this.lkbtn_CxShopXfLl7.Enabled = false;
                this.lkbtn_CxShopXfLl30.Enabled = false;
                Thread th = new Thread(new ParameterizedThreadStart(ShopXfLl));
                th.IsBackground = true;
                th.Start(day);
            }
            if (type == 2)
            {
                DateTime stime = DateTime.Now.AddDays(-7);
                DateTime etime = DateTime.Now.AddDays(-1);
                string ok_startTime = stime.ToString("yyyy-MM-dd");
                string ok_endTime = etime.ToString("yyyy-MM-dd");
                string day = ok_startTime + "&&" + ok_endTime;
                this.lkbtn_CxShopXfLl7.Text = "查询中...";
                ShopXfLltype = 2;
                this.rbtn_CxShopXfLl.Enabled = false;
                this.lkbtn_CxShopXfLl30.Enabled = false;
                Thread th = new Thread(new ParameterizedThreadStart(ShopXfLl));
                th.IsBackground = true;
                th.Start(day);
            }
            if (type == 3)
            {
                DateTime stime = DateTime.Now.AddDays(-30);
                DateTime etime = DateTime.Now;
                string ok_startTime = stime.ToString("yyyy-MM-dd");
                string ok_endTime = etime.ToString("yyyy-MM-dd");
                string day = ok_startTime + "&&" + ok_endTime;
                this.lkbtn_CxShopXfLl30.Text = "查询中...";
                ShopXfLltype = 3;
                this.rbtn_CxShopXfLl.Enabled = false;
                this.lkbtn_CxShopXfLl7.Enabled = false;
                Thread th = new Thread(new ParameterizedThreadStart(ShopXfLl));
                th.IsBackground = true;
                th.Start(day);
            }
        }
        public delegate void DelegetGrvShopXfCom();
        /// <summary>
        /// The source-tab counterpart of GrvCom; it also resets the progress bar to 0 for the next
        /// query.
        /// </summary>
        public void GrvShopXfCom()
        {
            if (ShopXfLltype == 1)
            {
                this.rbtn_CxShopXfLl.Text = "查询来源细分流量变化";
                this.lkbtn_CxShopXfLl7.Enabled = true;
                this.lkbtn_CxShopXfLl30.Enabled = true;
            }
            if (ShopXfLltype == 2)
            {
                this.lkbtn_CxShopXfLl7.Text = "最近7天";
                this.rbtn_CxShopXfLl.Enabled = true;
                this.lkbtn_CxShopXfLl30.Enabled = true;
            }
            if (ShopXfLltype == 3)
            {
                this.lkbtn_CxShopXfLl30.Text = "最近30天";
                this.rbtn_CxShopXfLl.Enabled = true;
                this.lkbtn_CxShopXfLl7.Enabled = true;
            }
            rpb_ShopXfLl.Value1 = 0;
        }
        public delegate void DelegetGrvXfList(DataTable dt);
        /// <summary>
        /// Adds one grid column for each date column of dt, from index 2 on, keeping the grid's two
        /// fixed leading columns. Example: dt with 综合来源, 细分来源 and 7 date columns adds 7 grid
        /// columns.
        /// </summary>
        public void GrvXfList(DataTable dt)
        {

            if (dt != null && dt.Rows.Count > 0)
            {
                for (int i = 1; i < dt.Columns.Count - 1; i++)
                {
                    this.grv_ShopXfLl.Columns.Add(dt.Columns[i + 1].ColumnName, dt.Columns[i + 1].ColumnName);
                    this.grv_ShopXfLl.Columns[dt.Columns[i + 1].ColumnName].SortMode = DataGridViewColumnSortMode.NotSortable;
                }
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    int insertRowCount = this.grv_ShopXfLl.Rows.Add();
                    for (int j = 0; j < dt.Columns.Count; j++)
                    {
                        // A sub-source missing on some day leaves an empty table cell, which is
                        // shown as 0 instead of blank.
                        string sj = dt.Rows[i][j].ToString(); if (sj != "")
                            this.grv_ShopXfLl.Rows[insertRowCount].Cells[j].Value = dt.Rows[i][j].ToString();
                        else
                            this.grv_ShopXfLl.Rows[insertRowCount].Cells[j].Value = 0;
                    }
                }
            }
        }
        private delegate void SetChannelChartDelegate(string str);
        /// <summary>
        /// Both chart setters call setLine in their own page, the sub-source chart here and the
        /// parent-source chart below.
        /// </summary>
        private void SetChannelChart(string data)
        {
            HtmlDocument document = this.web_ShopXfChLl.Document;
            string str = "setLine";
            string[] strArray = new string[] { data };
            document.InvokeScript(str, strArray);
        }

        private delegate void SetParentChartDelegate(string str);
        private void SetParentChart(string data)
        {
            HtmlDocument document = this.web_ShopXfParLl.Document;
            string str = "setLine";
            string[] strArray = new string[] { data };
            document.InvokeScript(str, strArray);
        }

        public delegate void DelegetXfShezhiRpb(int max);
        /// <summary>
        /// Updates the progress bar. The worker calls this and XfSetRpb through Invoke, first to
        /// set the maximum and then once after each day.
        /// </summary>
        public void XfShezhiRpb(int max)
        {
            rpb_ShopXfLl.Maximum = max;
        }
        public delegate void DelegetXfSetRpb(int i);
        public void XfSetRpb(int i)
        {
            rpb_ShopXfLl.Value1 = i;
        }
        /// <summary>
        /// Runs on the worker thread for the source tab. It makes one API call per day in the
        /// range, collecting parent-source landing page views into dth and sub-source views into
        /// dt. Rows are keyed by name through two dictionaries, so each source keeps a single row
        /// across days. After the loop it builds a chart string from each table, fills the grid,
        /// and restores the controls through GrvShopXfCom.
        /// </summary>
        public void ShopXfLl(object value)
        {
            try
            {
                string alls = value.ToString();
                string starttime = alls.Split(new string[] { "&&" }, StringSplitOptions.None)[0];
                string endtime = alls.Split(new string[] { "&&" }, StringSplitOptions.None)[1];
                // time is the absolute gap in whole days between the two dates, and Duration drops
                // the sign. Loops running to i <= time therefore cover time + 1 days: start and
                // end six days apart give time = 6 and seven date columns.
                TimeSpan t4 = new TimeSpan(ConvertHelper.GetDateTime(starttime).Ticks);
                TimeSpan t5 = new TimeSpan(ConvertHelper.GetDateTime(endtime).Ticks);
                TimeSpan t6 = t4.Subtract(t5).Duration();
                int time = t6.Days;
                DateTime sttm = ConvertHelper.GetDateTime(starttime);

                // dth holds parent sources only, as a label plus dates. dt holds the parent name,
                // the sub-source name and the dates. Both tables get identical date column names,
                // so one day string indexes either of them.
                DataTable dth = new DataTable();
                dth.Columns.Add("综合来源", typeof(string));
                for (int i = 0; i <= time; i++)
                {
                    string d = sttm.AddDays(i).ToString("yyyy-MM-dd");
                    dth.Columns.Add(d, typeof(string));
                }
                DataTable dt = new DataTable();
                dt.Columns.Add("综合来源", typeof(string));
                dt.Columns.Add("细分来源", typeof(string));
                for (int i = 0; i <= time; i++)
                {
                    string d = sttm.AddDays(i).ToString("yyyy-MM-dd");
                    dt.Columns.Add(d, typeof(string));
                }
                // As on the whole-shop tab, Analyze.dt_ShopXfly is filled only when a 7-day query
                // finds it null. Its rows are added in the same order as dt's rows, so a row index
                // taken from mydic is valid for both tables.
                int flag = 1;//0为插入，1为不插入
                if (ShopXfLltype == 2 && Analyze.dt_ShopXfly == null)
                {
                    flag = 0;
                    Analyze.dt_ShopXfly = new DataTable();
                    Analyze.dt_ShopXfly.Columns.Add("细分来源", typeof(string));
                    for (int i = 0; i <= time; i++)
                    {
                        string d = sttm.AddDays(i).ToString("yyyy-MM-dd");
                        Analyze.dt_ShopXfly.Columns.Add(d, typeof(string));
                    }
                }
                // mydicOne and mydic map a source name to its row index in dth and dt. A source
                // seen on several days therefore fills one row instead of adding duplicate rows.
                Dictionary<string, int> mydicOne = new Dictionary<string, int>();
                // These are the allowed names. Membership is tested with the name wrapped in
                // brackets, so only whole names match; for example, a sub-source named 淘宝站外 does
                // not match inside [淘宝站外其他].
                string ComArray = "[淘宝付费流量],[淘宝免费流量],[自主访问],[淘宝站外]";
                Dictionary<string, int> mydic = new Dictionary<string, int>();
                string ComXFArray = "[钻石展位],[直通车],[淘宝客],[天猫搜索],[淘宝搜索],[淘宝类目],[天猫类目],[淘宝店铺搜索],[淘宝客搜索],[直接访问],[购物车],[宝贝收藏],[店铺收藏],[淘宝站外其他],[搜索引擎],[一淘],[SNS]";

                // The progress maximum is time * 100 and each finished day sets i * 100, so the
                // bar reaches its end on the last day. When time is 0, both values are 0.
                DelegetXfShezhiRpb dx = new DelegetXfShezhiRpb(XfShezhiRpb);
                this.Invoke(dx, time * 100);
                DelegetXfSetRpb dy = new DelegetXfSetRpb(XfSetRpb);
                for (int i = 0; i <= time; i++)
                {
                    string day = sttm.AddDays(i).ToString("yyyy-MM-dd");
                    // Each request covers a single day, written as day..day, which is why a range
                    // costs one call per day.
                    string url = "http://api.linezing.com/=/view/shopsrc/type/percent?days=" + day + ".." + day + "&_s=" + UserSession.SearchSessionKey + "&_c=OR.C%5B32%5D";
                    string strHtml = "";
                    strHtml = LlShop_GetHtmlString(url);
                    if (strHtml != "" && strHtml.IndexOf("\"children\"") > -1 && strHtml.IndexOf("\"src_name\"") > -1)
                    {
                        // Splitting on {"children" leaves a prefix at index 0, which is skipped by
                        // starting at 1. Each later piece is one parent source: its children array
                        // runs up to the first }], and the parent's own fields follow it.
                        string[] strArry = strHtml.Split(new string[] { "{\"children\"" }, StringSplitOptions.None);
                        for (int j = 1; j < strArry.Length; j++)
                        {
                            string xfly = strArry[j].Substring(0, strArry[j].IndexOf("}]"));
                            string comly = strArry[j].Substring(strArry[j].IndexOf("}]") + 2);

                            string comsrc_name = comly.Split(new string[] { "\"src_name\"" }, StringSplitOptions.None)[1];
                            // The name is the text between the first quote after the src_name key
                            // and the next ",. landing_pv_times is cut between its colon and
                            // comma, the same way pv is cut in GetShopLl.
                            string comsrcname = comsrc_name.Substring(comsrc_name.IndexOf("\"") + 1, (comsrc_name.IndexOf("\",") - (comsrc_name.IndexOf("\"") + 1)));
                            string comopv = comly.Split(new string[] { "\"landing_pv_times\"" }, StringSplitOptions.None)[1];
                            string comlopv = comopv.Substring(comopv.IndexOf(":") + 1, (comopv.IndexOf(",") - (comopv.IndexOf(":") + 1)));

                            // Parent sources outside ComArray get no row in dth, but their name is
                            // still used below as the group label for their children.
                            if (ComArray.IndexOf("[" + comsrcname + "]") > -1)
                            {
                                if (mydicOne.ContainsKey(comsrcname))
                                {
                                    int RowIndex = mydicOne[comsrcname];
                                    dth.Rows[RowIndex][day] = comlopv;
                                }
                                else
                                {
                                    DataRow dr = dth.NewRow();
                                    dr[0] = comsrcname;
                                    dr[day] = comlopv;                     
                                    dth.Rows.Add(dr);
                                    mydicOne.Add(comsrcname, dth.Rows.Count - 1);
                                }
                            }

                            // Several children are separated by },{. A single child is parsed as
                            // one piece in the else branch, using the same rules.
                            if (xfly.IndexOf("},{") > -1)
                            {
                                string[] xflyarr = xfly.Split(new string[] { "},{" }, StringSplitOptions.None);
                                for (int k = 0; k < xflyarr.Length; k++)
                                {
                                    string xfsrc_name = xflyarr[k].Split(new string[] { "\"src_name\"" }, StringSplitOptions.None)[1];
                                    string xfsrcname = xfsrc_name.Substring(xfsrc_name.IndexOf("\"") + 1, (xfsrc_name.IndexOf("\",") - (xfsrc_name.IndexOf("\"") + 1)));
                                    string xfopv = xflyarr[k].Split(new string[] { "\"landing_pv_times\"" }, StringSplitOptions.None)[1];
                                    string xflopv = xfopv.Substring(xfopv.IndexOf(":") + 1, (xfopv.IndexOf(",") - (xfopv.IndexOf(":") + 1)));

                                    if (ComXFArray.IndexOf("[" + xfsrcname + "]") > -1)
                                    {
                                        if (mydic.ContainsKey(xfsrcname))
                                        {
                                            int RowIndex = mydic[xfsrcname];
                                            dt.Rows[RowIndex][day] = xflopv;
                                            if (flag == 0)
                                                Analyze.dt_ShopXfly.Rows[RowIndex][day] = xflopv;
                                        }
                                        else
                                        {
                                            // A new sub-source row stores its parent name in
                                            // column 0 and its own name in column 1. Days on which
                                            // it is absent stay empty, and the grid and chart show
                                            // them as 0.
                                            DataRow dr = dt.NewRow();
                                            dr[0] = comsrcname;
                                            dr[1] = xfsrcname;
                                            dr[day] = xflopv;
                                            dt.Rows.Add(dr);
                                            if (flag == 0)
                                            {
                                                DataRow drs = Analyze.dt_ShopXfly.NewRow();
                                                drs[0] = xfsrcname;
                                                drs[day] = xflopv;
                                                Analyze.dt_ShopXfly.Rows.Add(drs);
                                            }
                                            mydic.Add(xfsrcname, dt.Rows.Count - 1);
                                        }

                                    }
                                }
                            }
                            else
                            {
                                string xfsrc_name = xfly.Split(new string[] { "\"src_name\"" }, StringSplitOptions.None)[1];
                                string xfsrcname = xfsrc_name.Substring(xfsrc_name.IndexOf("\"") + 1, (xfsrc_name.IndexOf("\",") - (xfsrc_name.IndexOf("\"") + 1)));
                                string xfopv = xfly.Split(new string[] { "\"landing_pv_times\"" }, StringSplitOptions.None)[1];
                                string xflopv = xfopv.Substring(xfopv.IndexOf(":") + 1, (xfopv.IndexOf(",") - (xfopv.IndexOf(":") + 1)));

                                if (ComXFArray.IndexOf("[" + xfsrcname + "]") > -1)
                                {
                                    if (mydic.ContainsKey(xfsrcname))
                                    {
                                        int RowIndex = mydic[xfsrcname];
                                        dt.Rows[RowIndex][day] = xflopv;
                                        if (flag == 0)
                                            Analyze.dt_ShopXfly.Rows[RowIndex][day] = xflopv;
                                    }
                                    else
                                    {
                                        DataRow dr = dt.NewRow();
                                        dr[0] = comsrcname;
                                        dr[1] = xfsrcname;
                                        dr[day] = xflopv;
                                        dt.Rows.Add(dr);
                                        if (flag == 0)
                                        {
                                            DataRow drs = Analyze.dt_ShopXfly.NewRow();
                                            drs[0] = xfsrcname;
                                            drs[day] = xflopv;
                                            Analyze.dt_ShopXfly.Rows.Add(drs);
                                        }
                                        mydic.Add(xfsrcname, dt.Rows.Count - 1);
                                    }

                                }
                            }

                        }
                    }
                    // Progress advances even when a day returned no usable data, so the bar still
                    // finishes.
                    this.Invoke(dy, i * 100);
                }
                if (dth != null && dth.Rows.Count > 0)
                {
                    // Builds the parent chart argument as
                    // [[{"name":"...","strpv":"v1,v2,..."},...],[year,month-1,day]], with one
                    // object per dth row and empty days written as 0. For example, values 10 and
                    // empty on two days give strpv 10,0.
                    string IsAjax = "";
                    string IsAjaxs = "";
                    for (int j = 0; j < dth.Rows.Count; j++)
                    {
                        IsAjaxs += "{\"name\":\"" + dth.Rows[j][0].ToString() + "\",\"strpv\":\"";
                        string s = "";
                        for (int i = 1; i < dth.Columns.Count; i++)
                        {
                            string sh = dth.Rows[j][i].ToString();
                            if (sh == "") s += "0,";
                            else
                                s += dth.Rows[j][i].ToString() + ",";
                        }
                        s = s.TrimEnd(',');
                        IsAjaxs = IsAjaxs + s + "\"},";
                    }
                    IsAjaxs = IsAjaxs.TrimEnd(',');
                    IsAjax = "[[" + IsAjaxs + "],[" + sttm.Year + "," + (sttm.Month - 1) + "," + sttm.Day + "]]";
                    SetParentChartDelegate dele1 = new SetParentChartDelegate(SetParentChart);
                    this.Invoke(dele1, IsAjax);
                }
                // The grid and the sub-source chart are filled only when dt has rows. Otherwise
                // the no-data message appears, even if the parent chart has already been drawn.
                if (dt != null && dt.Rows.Count > 0)
                {
                    if (this.InvokeRequired)
                    {
                        DelegetGrvXfList D = new DelegetGrvXfList(GrvXfList);
                        this.Invoke(D, dt);
                    }
                    string xfIsAjax = "";
                    string xfIsAjaxs = "";
                    for (int j = 0; j < dt.Rows.Count; j++)
                    {
                        // Uses the same layout as the parent chart, named by the sub-source in
                        // column 1, with values taken from column 2 on.
                        xfIsAjaxs += "{\"name\":\"" + dt.Rows[j][1].ToString() + "\",\"strpv\":\"";
                        string s = "";
                        for (int i = 2; i < dt.Columns.Count; i++)
                        {
                            string sh = dt.Rows[j][i].ToString();
                            if (sh == "") s += "0,";
                            else
                                s += dt.Rows[j][i].ToString() + ",";
                        }
                        s = s.TrimEnd(',');
                        xfIsAjaxs = xfIsAjaxs + s + "\"},";
                    }
                    xfIsAjaxs = xfIsAjaxs.TrimEnd(',');
                    xfIsAjax = "[[" + xfIsAjaxs + "],[" + sttm.Year + "," + (sttm.Month - 1) + "," + sttm.Day + "]]";
                    SetChannelChartDelegate del = new SetChannelChartDelegate(SetChannelChart);
                    this.Invoke(del, xfIsAjax);
                }
                else
                    System.Windows.Forms.MessageBox.Show("该时间段下暂未获取到数据！", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch
            {
            }
            // This runs after success, after no data and after a swallowed exception, so the
            // source-tab controls are restored in each case.
            if (this.InvokeRequired)
            {
                DelegetGrvShopXfCom d = new DelegetGrvShopXfCom(GrvShopXfCom);
                this.Invoke(d);
            }
        }

        /// <summary>
        /// The two chart buttons share one panel and show one browser at a time. The close button
        /// hides the panel without changing which browser is set visible.
        /// </summary>
        private void rbtn_CxShopXfParTu_Click(object sender, EventArgs e)
        {
            this.panel_ShopXfTu.Visible = true;
            this.web_ShopXfParLl.Visible = true;
            this.web_ShopXfChLl.Visible = false;
        }

        private void rbtn_CxShopXfChTu_Click(object sender, EventArgs e)
        {
            this.panel_ShopXfTu.Visible = true;
            this.web_ShopXfParLl.Visible = false;
            this.web_ShopXfChLl.Visible = true;
        }
        private void rbtn_CxShopXfTuClose_Click(object sender, EventArgs e)
        {
            this.panel_ShopXfTu.Visible = false;
        }

        /// <summary>
        /// Draws column 0 of the source grid by hand, so that consecutive rows with the same parent
        /// source look like one merged cell. Other columns and the header row keep the default
        /// painting.
        /// </summary>
        private void grv_ShopXfLl_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // Each cell is erased first. Its right border is always drawn, but the bottom border
            // only where the next row's value differs. The text is drawn only on the first row of
            // a run, and the e.RowIndex <= 0 test comes first, so row -1 is never read.
            if (e.ColumnIndex == 0 && e.RowIndex != -1)
            {
                using (Brush gridBrush = new SolidBrush(this.grv_ShopXfLl.GridColor),
                   backColorBrush = new SolidBrush(e.CellStyle.BackColor))
                {
                    using (Pen gridLinePen = new Pen(gridBrush))
                    {
                        // Erase the cell.
                        e.Graphics.FillRectangle(backColorBrush, e.CellBounds);


                        // Draw the bottom border of current cell
                        if (e.RowIndex < this.grv_ShopXfLl.Rows.Count - 1 && (Convert.ToString(this.grv_ShopXfLl.Rows[e.RowIndex + 1].Cells[e.ColumnIndex].Value) != Convert.ToString(e.Value)))
                            e.Graphics.DrawLine(gridLinePen, e.CellBounds.Left, e.CellBounds.Bottom - 1,
                                                e.CellBounds.Right - 1, e.CellBounds.Bottom - 1);

                        // Draw the right border of current cell
                        e.Graphics.DrawLine(gridLinePen, e.CellBounds.Right - 1, e.CellBounds.Top,
                                            e.CellBounds.Right - 1, e.CellBounds.Bottom);

                        // if top cell is empty, draw string to the current cell
                        if (e.Value != null)
                            if (e.RowIndex <= 0 || !(this.grv_ShopXfLl.Rows[e.RowIndex - 1].Cells[e.ColumnIndex].Value.ToString() == e.Value.ToString()))
                                e.Graphics.DrawString((String)e.Value, e.CellStyle.Font,
                                                    Brushes.Black, e.CellBounds.X + 2,
                                                    e.CellBounds.Y + 5, StringFormat.GenericDefault);

                        // Marks the paint as done, so the grid skips its default rendering, which
                        // would bring back the text and border on every row.
                        e.Handled = true;
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Releases the designer components when disposing, then lets the base class release the
        /// control itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

    }

}
