/*
 * A WinForms user control with two tabs that fetch per-item page-view figures from a remote stats
 * service and show them in a grid and as a line chart in an embedded browser page. On the first
 * tab, a button or one of two links builds a date range, disables the other triggers and starts a
 * background thread. That thread takes up to ten top items, looks up each item's picture through a
 * title search, then fetches one page-view figure per item per day. The second tab does the same
 * for one item ID, with one row per traffic source. The worker threads get back to the UI thread
 * through Control.Invoke with the nested delegates, to move the progress bar, fill the grid, call
 * the chart script and finally restore the trigger captions; ItemLltype and XfLltype carry which
 * trigger started the run to that reset step.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Net;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Web;
using System.Windows.Forms;
using YingLuo.Common;

namespace TaobaoSEO.AnalyzeFx
{
    public partial class ItemLlfx : UserControl
    {
        // Fields
        public int ItemLltype = 0;
        /// <summary>
        /// Records which trigger started the current source-breakdown query: 1 for the date
        /// pickers, 2 for the 7-day link, 3 for the 30-day link. GrvXfCom reads it to restore only
        /// that trigger's caption and re-enable the other two. ItemLltype above plays the same role
        /// for the first tab, and itemShopLl also reads it to decide whether to fill
        /// Analyze.dt_ItemLl.
        /// </summary>
        public int XfLltype = 0;
        /// <summary>
        /// These three values are meant for the SendMessage import below.
        /// </summary>
        public const int WM_SYSCOMMAND = 274;
        public const int SC_MOVE = 61456;
        public const int HTCAPTION = 2;

        /// <summary>
        /// Designer container; Dispose releases it together with the components it owns.
        /// </summary>
        private IContainer components = null;

        private Telerik.WinControls.UI.RadTabStrip radTabStrip10;
        private Telerik.WinControls.UI.TabItem tabItemItemLl;
        /// <summary>
        /// The first four columns come from the designer and stay across queries, holding the
        /// picture, title, ID and delist time by position. GrvItemList writes DataTable column n
        /// into grid column n, so this order has to match the table built in itemShopLl. Per-day
        /// columns are appended after them.
        /// </summary>
        private DataGridView grv_ItemLl;
        private LinkLabel lkbtn_CxItemLl30;
        private LinkLabel lkbtn_CxItemLl7;
        private Label label3;
        private Label label2;
        private DateTimePicker itemlx_StartTime;
        private Label label1;
        private DateTimePicker itemlx_EndTime;
        private Telerik.WinControls.UI.RadButton rbtn_CxItemLl;
        private Telerik.WinControls.UI.TabItem tabItemXfLl;
        private Telerik.WinControls.UI.RadProgressBar rpb_ItemLl;
        private Telerik.WinControls.UI.RadButton rbtn_CxItemTu;
        private Panel panel_ItemTu;
        /// <summary>
        /// Hosts the item chart page loaded in ItemLlfx_Load; SetItemChart calls a script function
        /// on its document.
        /// </summary>
        private WebBrowser web_ItemLl;
        private Telerik.WinControls.UI.RadButton rbtn_CxItemTuClose;
        private Telerik.WinControls.UI.RadButton rbtn_CxXfTu;
        private Telerik.WinControls.UI.RadProgressBar rpb_XfLl;
        /// <summary>
        /// Has a single designer column for the source name; per-day columns are appended for each
        /// query and removed again before the next one.
        /// </summary>
        private DataGridView grv_XfLl;
        private LinkLabel lkbtn_CxXfLl30;
        private LinkLabel lkbtn_CxXfLl7;
        private Label label4;
        private Label label5;
        private DateTimePicker bbxf_StartTime;
        private Label label6;
        private DateTimePicker bbxf_EndTime;
        private Telerik.WinControls.UI.RadButton rbtn_CxXfLl;
        private Label label7;
        /// <summary>
        /// Item ID for the source-breakdown query; the user types it in, or a double-click on the
        /// item grid fills it.
        /// </summary>
        private Telerik.WinControls.UI.RadTextBox radtxt_BbID;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private Panel panel_XfTu;
        private Telerik.WinControls.UI.RadButton rbtn_CxXfTuClose;
        private WebBrowser web_XfLl;
        private Label label8;
        private DataGridViewImageColumn llitem_pic;
        private DataGridViewTextBoxColumn llitem_Xl;
        private DataGridViewTextBoxColumn llitem_Id;
        private DataGridViewTextBoxColumn llitem_dltime;

        [DllImport("user32.dll", EntryPoint = "ReleaseCapture")]
        public static extern bool ReleaseCapture();

        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        public static extern bool SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);

        /// <summary>
        /// Selects the first tab so the item list opens on it, then applies the header font to both
        /// grids.
        /// </summary>
        public ItemLlfx()
        {
            InitializeComponent();
            radTabStrip10.SelectedTab = radTabStrip10.Items[0];
            SetHeaderFont(grv_ItemLl);
            SetHeaderFont(grv_XfLl);
        }

        /// <summary>
        /// Disposes the designer components first, then lets the base control release its handle
        /// and children.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Any exception from creating or assigning the font is swallowed, which leaves the grid
        /// with its default header font.
        /// </summary>
        private void SetHeaderFont(DataGridView grid)
        {
            try
            {
                grid.ColumnHeadersDefaultCellStyle.Font = new Font("微软雅黑", 9f);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Loads the two chart pages from the application's base directory. SetItemChart and
        /// SetXfChart call scripts on these documents, so the pages must have finished loading
        /// before a query completes.
        /// </summary>
        private void ItemLlfx_Load(object sender, EventArgs e)
        {
            web_ItemLl.Navigate(AppDomain.CurrentDomain.BaseDirectory + "AnalyzeFx\\itemToptu.htm");
            web_XfLl.Navigate(AppDomain.CurrentDomain.BaseDirectory + "AnalyzeFx\\itemXftu.htm");
        }

        /// <summary>
        /// Makes a GET request and decodes the body as UTF-8; the stats-service calls use this
        /// version. An empty or null URL returns an empty string without making a request. On any
        /// failure it returns the exception text in place of a body, so callers rely on their
        /// marker checks (such as looking for a quoted field name) to reject it.
        /// </summary>
        public static string LlItem_GetHtmlString(string Url)
        {
            string html = "";
            // This is a process-wide setting, and it is set again on every call before the
            // request.
            ServicePointManager.DefaultConnectionLimit = 512;
            if (!string.IsNullOrEmpty(Url))
            {
                try
                {
                    HttpWebRequest request = (HttpWebRequest)WebRequest.Create(Url);
                    request.KeepAlive = false;
                    // The timeout is in milliseconds, so this is 50 seconds for the response to
                    // start.
                    request.Timeout = 50000;
                    request.UserAgent = "Mozilla/4.0 (compatible; MSIE 8.0; Windows NT 5.1; Trident/4.0; .NET CLR 2.0.50727; .NET CLR 3.0.04506.648; .NET CLR 3.5.21022; .NET4.0C; .NET4.0E)";
                    request.Method = "GET";
                    request.Headers.Set("Pragma", "no-cache");
                    HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                    Stream stream = response.GetResponseStream();
                    StreamReader reader = new StreamReader(stream, Encoding.UTF8);
                    html = reader.ReadToEnd();
                    reader.Close();
                    stream.Close();
                    response.Close();
                }
                catch (Exception ex)
                {
                    // Callers can't tell the exception text apart from a body except by looking
                    // for expected content.
                    return ex.ToString();
                }
            }
            return html;
        }

        /// <summary>
        /// Same as LlItem_GetHtmlString except that the body is decoded with Encoding.Default, the
        /// system's ANSI code page; the title search in itemShopLl uses this version.
        /// </summary>
        public static string GetHtmlString(string Url)
        {
            string html = "";
            ServicePointManager.DefaultConnectionLimit = 512;
            if (!string.IsNullOrEmpty(Url))
            {
                try
                {
                    HttpWebRequest request = (HttpWebRequest)WebRequest.Create(Url);
                    request.KeepAlive = false;
                    request.Timeout = 50000;
                    request.UserAgent = "Mozilla/4.0 (compatible; MSIE 8.0; Windows NT 5.1; Trident/4.0; .NET CLR 2.0.50727; .NET CLR 3.0.04506.648; .NET CLR 3.5.21022; .NET4.0C; .NET4.0E)";
                    request.Method = "GET";
                    request.Headers.Set("Pragma", "no-cache");
                    HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                    Stream stream = response.GetResponseStream();
                    StreamReader reader = new StreamReader(stream, Encoding.Default);
                    html = reader.ReadToEnd();
                    reader.Close();
                    stream.Close();
                    response.Close();
                }
                catch (Exception ex)
                {
                    return ex.ToString();
                }
            }
            return html;
        }

        /// <summary>
        /// Turns a seconds-since-epoch string into a local DateTime. Appending seven zeros
        /// multiplies the seconds by 10^7, which is the number of ticks in one second: for example,
        /// "90" becomes 900000000 ticks, which is 90 seconds after the local epoch. A non-numeric
        /// string makes long.Parse throw.
        /// </summary>
        public DateTime ConvertUnixTime(string strTime)
        {
            // Shifts the 1970-01-01 base into local time, so the result comes out already in local
            // time.
            DateTime start = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));
            long ticks = long.Parse(strTime + "0000000");
            return start.Add(new TimeSpan(ticks));
        }

        /// <summary>
        /// Returns the downloaded image, or null when the request or decoding fails inside the try.
        /// </summary>
        private Bitmap DownloadBitmap(string url)
        {
            Bitmap bitmap = null;
            // WebRequest.Create runs outside the try, so a URL that can't be parsed throws to the
            // caller. GrvItemList catches that.
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.KeepAlive = false;
            request.Timeout = 30000;
            request.Headers.Set("Pragma", "no-cache");
            try
            {
                HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                Stream stream = response.GetResponseStream();
                using (Bitmap source = new Bitmap(stream))
                {
                    // The bitmap is copied because a Bitmap built from a stream depends on that
                    // stream; the copy stays usable once the source is disposed.
                    bitmap = new Bitmap(source);
                }
                response.Close();
            }
            catch
            {
            }
            return bitmap;
        }

        /// <summary>
        /// The caption doubles as a busy flag. While a query runs, zhixingItemLl changes it to the
        /// busy text, so further clicks do nothing until GrvCom restores it. The two link handlers
        /// below use the same guard.
        /// </summary>
        private void rbtn_CxItemLl_Click(object sender, EventArgs e)
        {
            if (rbtn_CxItemLl.Text == "查询宝贝流量变化")
            {
                zhixingItemLl(1);
            }
        }

        private void lkbtn_CxItemLl7_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (lkbtn_CxItemLl7.Text == "最近7天")
            {
                zhixingItemLl(2);
            }
        }

        private void lkbtn_CxItemLl30_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (lkbtn_CxItemLl30.Text == "最近30天")
            {
                zhixingItemLl(3);
            }
        }

        /// <summary>
        /// Starts a top-items traffic query on a background thread. type 1 uses the two date
        /// pickers, type 2 the last 7 days and type 3 the last 30 days. Any data already in the
        /// grid is cleared only if the user confirms; cancelling leaves the grid as it is and
        /// starts nothing. Any other type value clears the grid but starts no thread and changes no
        /// captions.
        /// </summary>
        public void zhixingItemLl(int type)
        {
            // More than four columns means date columns are left over from an earlier run, since
            // the first four are the fixed designer columns.
            if (grv_ItemLl.Columns.Count > 4 || grv_ItemLl.Rows.Count > 0)
            {
                if (MessageBox.Show("是否清除当前的数据？", " 提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) != DialogResult.OK)
                {
                    return;
                }
                grv_ItemLl.Rows.Clear();
                if (grv_ItemLl.Columns.Count > 4)
                {
                    int count = grv_ItemLl.Columns.Count;
                    // Columns are removed from the last one back down to index 4, so the indexes
                    // still to be visited stay valid and the fixed columns 0–3 survive.
                    for (int i = count - 1; i > 3; i--)
                    {
                        grv_ItemLl.Columns.Remove(grv_ItemLl.Columns[i].Name);
                    }
                }
            }

            DateTime startTime;
            DateTime endTime;
            string range;
            Thread thread;
            if (type == 1)
            {
                startTime = ConvertHelper.GetDateTime(itemlx_StartTime.Text);
                endTime = ConvertHelper.GetDateTime(itemlx_EndTime.Text);
                // If the start is after the end, the method only warns the user; no state has
                // changed yet, so the triggers stay enabled.
                if (startTime > endTime)
                {
                    MessageBox.Show("开始时间不能大于结束时间！", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                // The worker receives one string in the form "start&&end", both dates as
                // yyyy-MM-dd; itemShopLl splits it on "&&".
                range = startTime.ToString("yyyy-MM-dd") + "&&" + endTime.ToString("yyyy-MM-dd");
                rbtn_CxItemLl.Text = "查询中...";
                ItemLltype = 1;
                lkbtn_CxItemLl7.Enabled = false;
                lkbtn_CxItemLl30.Enabled = false;
                thread = new Thread(new ParameterizedThreadStart(itemShopLl));
                // Background threads don't keep the process alive, so closing the application ends
                // a query that is still running.
                thread.IsBackground = true;
                thread.Start(range);
            }
            if (type == 2)
            {
                // Both ends keep the current time of day, but only the date part goes into the
                // range. itemShopLl's day count then gives 7, so the query covers 8 calendar days,
                // today included. The 30-day link covers 31 days in the same way.
                startTime = DateTime.Now.AddDays(-7d);
                endTime = DateTime.Now;
                range = startTime.ToString("yyyy-MM-dd") + "&&" + endTime.ToString("yyyy-MM-dd");
                lkbtn_CxItemLl7.Text = "查询中...";
                ItemLltype = 2;
                rbtn_CxItemLl.Enabled = false;
                lkbtn_CxItemLl30.Enabled = false;
                thread = new Thread(new ParameterizedThreadStart(itemShopLl));
                thread.IsBackground = true;
                thread.Start(range);
            }
            if (type == 3)
            {
                startTime = DateTime.Now.AddDays(-30d);
                endTime = DateTime.Now;
                range = startTime.ToString("yyyy-MM-dd") + "&&" + endTime.ToString("yyyy-MM-dd");
                lkbtn_CxItemLl30.Text = "查询中...";
                ItemLltype = 3;
                rbtn_CxItemLl.Enabled = false;
                lkbtn_CxItemLl7.Enabled = false;
                thread = new Thread(new ParameterizedThreadStart(itemShopLl));
                thread.IsBackground = true;
                thread.Start(range);
            }
        }

        /// <summary>
        /// Runs on the UI thread when a query ends, whether it succeeded or failed. It restores the
        /// caption of the trigger recorded in ItemLltype, re-enables the two triggers that
        /// zhixingItemLl disabled, and resets the progress bar.
        /// </summary>
        public void GrvCom()
        {
            if (ItemLltype == 1)
            {
                rbtn_CxItemLl.Text = "查询宝贝流量变化";
                lkbtn_CxItemLl7.Enabled = true;
                lkbtn_CxItemLl30.Enabled = true;
            }
            if (ItemLltype == 2)
            {
                lkbtn_CxItemLl7.Text = "最近7天";
                rbtn_CxItemLl.Enabled = true;
                lkbtn_CxItemLl30.Enabled = true;
            }
            if (ItemLltype == 3)
            {
                lkbtn_CxItemLl30.Text = "最近30天";
                rbtn_CxItemLl.Enabled = true;
                lkbtn_CxItemLl7.Enabled = true;
            }
            rpb_ItemLl.Value1 = 0;
        }

        /// <summary>
        /// Passes the chart JSON built by itemShopLl to the page's setLine script function.
        /// </summary>
        private void SetItemChart(string data)
        {
            HtmlDocument document = web_ItemLl.Document;
            document.InvokeScript("setLine", new object[] { data });
        }

        /// <summary>
        /// Called through Invoke before the per-item loop, with 100 progress steps per item.
        /// </summary>
        public void ShezhiRpb(int max)
        {
            rpb_ItemLl.Maximum = max;
        }

        public void SetRpb(int i)
        {
            rpb_ItemLl.Value1 = i;
        }

        /// <summary>
        /// Copies the worker's table into the grid on the UI thread. Columns 0–3 of the table go
        /// into the fixed grid columns; every later column becomes a new non-sortable column named
        /// after its date.
        /// </summary>
        public void GrvItemList(DataTable dt)
        {
            if (dt != null && dt.Rows.Count > 0)
            {
                // The loop runs col from 3 to Count-2 and adds dt column col+1, so it adds exactly
                // table columns 4 through the last one. For example, a table with 12 columns adds
                // 8 date columns, which end up at grid indexes 4–11, matching the table.
                for (int col = 3; col < dt.Columns.Count - 1; col++)
                {
                    string columnName = dt.Columns[col + 1].ColumnName;
                    grv_ItemLl.Columns.Add(columnName, columnName);
                    grv_ItemLl.Columns[columnName].SortMode = DataGridViewColumnSortMode.NotSortable;
                }
                for (int row = 0; row < dt.Rows.Count; row++)
                {
                    int index = grv_ItemLl.Rows.Add();
                    for (int col = 0; col < dt.Columns.Count; col++)
                    {
                        if (col == 0)
                        {
                            string picUrl = ConvertHelper.GetString(dt.Rows[row][col]);
                            // The 60x60 suffix goes in after the extension, for example "a.jpg"
                            // becomes "a.jpg_60x60.jpg" and "a.gif" becomes "a.jpg_60x60.jpg".
                            // Replace changes every occurrence in the URL, not only the one at the
                            // end.
                            if (picUrl.IndexOf("jpg") > -1)
                            {
                                picUrl = picUrl.Replace("jpg", "jpg_60x60.jpg");
                            }
                            if (picUrl.IndexOf("gif") > -1)
                            {
                                picUrl = picUrl.Replace("gif", "jpg_60x60.jpg");
                            }
                            // The picture is fetched synchronously on the UI thread, once per row.
                            // If the value is placeholder text rather than a URL, or the download
                            // fails, the cell is left empty.
                            try
                            {
                                Bitmap picture = DownloadBitmap(picUrl);
                                grv_ItemLl.Rows[index].Cells[col].Value = picture;
                            }
                            catch
                            {
                            }
                        }
                        else
                        {
                            grv_ItemLl.Rows[index].Cells[col].Value = dt.Rows[row][col].ToString();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs on a worker thread started by zhixingItemLl with the "start&amp;&amp;end" string.
        /// It fetches the ranked item list for the range and keeps at most ten items. For each item
        /// it searches by title for a picture URL, then makes one request per day for that item's
        /// page views, and builds a DataTable with four fixed columns plus one column per day.
        /// Finally it fills the grid and the chart through Invoke and always ends by invoking
        /// GrvCom.
        /// </summary>
        public void itemShopLl(object value)
        {
            // Set once the grid is filled: a failure after that (the chart) is no failed query.
            bool shown = false;
            try
            {
                string range = value.ToString();
                string startDate = range.Split(new string[] { "&&" }, StringSplitOptions.None)[0];
                string endDate = range.Split(new string[] { "&&" }, StringSplitOptions.None)[1];
                // The ranked list is requested sorted by page views in descending order, limit 25,
                // with the session key from UserSession.SearchSessionKey.
                string listUrl = "http://api.linezing.com/=/view/itemflow/type/percent?days=" + startDate + ".." + endDate
                    + "&offset=0&limit=25&item=&sort=pv&dir=desc&_s=" + UserSession.SearchSessionKey + "&_c=OR.C%5B10%5D";
                string listJson = LlItem_GetHtmlString(listUrl);
                DelegetSetRpb setProgress = new DelegetSetRpb(SetRpb);
                DelegetShezhiRpb setMaximum = new DelegetShezhiRpb(ShezhiRpb);
                // The body must contain both a "pv" and a "title" field. This also rejects an
                // empty body and the exception text that LlItem_GetHtmlString returns on failure.
                if (listJson != "" && listJson.IndexOf("\"pv\"") > -1 && listJson.IndexOf("\"title\"") > -1)
                {
                    // The JSON is cut into pieces at each "},{" without being parsed. Piece 0,
                    // which holds everything before the first separator, is skipped, and pieces 1
                    // onward are treated as item records.
                    string[] records = listJson.Split(new string[] { "},{" }, StringSplitOptions.None);
                    // Keeps at most ten items: 25 pieces give 24 candidates and 10 items, while 5
                    // pieces give 4 items.
                    int itemCount = 10;
                    if (records.Length - 1 < 10)
                    {
                        itemCount = records.Length - 1;
                    }
                    string[] items = new string[itemCount];
                    for (int w = 0; w < itemCount; w++)
                    {
                        string record = records[w + 1];
                        string idPart = record.Split(new string[] { "\"url_index\"" }, StringSplitOptions.None)[1];
                        // Takes the text between the first quote and the first quote-comma after
                        // the field name. For example, ':"123",' gives IndexOf quote = 1 and
                        // IndexOf quote-comma = 5, so Substring(2, 3) is "123". If either marker
                        // is missing, this throws and the outer catch ends the whole query.
                        string itemId = idPart.Substring(idPart.IndexOf("\"") + 1, idPart.IndexOf("\",") - (idPart.IndexOf("\"") + 1));
                        string titlePart = record.Split(new string[] { "\"title\"" }, StringSplitOptions.None)[1];
                        string title = titlePart.Substring(titlePart.IndexOf("\"") + 1, titlePart.IndexOf("\",") - (titlePart.IndexOf("\"") + 1));
                        // Cuts off a trailing marketplace suffix so that the search below uses the
                        // bare title.
                        if (title.IndexOf("-tmall.com天猫") > -1)
                        {
                            title = title.Substring(0, title.IndexOf("-tmall.com天猫"));
                        }
                        if (title.IndexOf("-淘宝网") > -1)
                        {
                            title = title.Substring(0, title.IndexOf("-淘宝网"));
                        }
                        // These placeholders stay in the row when the lookup below fails or finds
                        // nothing. No code here ever replaces the delist-time placeholder.
                        string delistTime = "下架时间";
                        string picture = "宝贝图片";
                        try
                        {
                            // Searches by the item's title, with UserSession.DataFolder
                            // URL-encoded as the nick parameter, and asks for a JSON response.
                            string searchUrl = "http://list.taobao.com/itemlist/default.htm?ratesumto=20&cat=0&nick="
                                + HttpUtility.UrlEncode(UserSession.DataFolder, Encoding.GetEncoding("utf-8"))
                                + "&fromPage=adSearch&q="
                                + HttpUtility.UrlEncode(title, Encoding.GetEncoding("utf-8"))
                                + "&ratesumfrom=0&viewIndex=1&_input_charset=utf-8&json=on&pSize=95";
                            string searchJson = GetHtmlString(searchUrl);
                            if (searchJson.IndexOf("\"mallItemList\"") > -1)
                            {
                                string itemList = "";
                                // When the mall list is null, the first image is taken from the
                                // ordinary item list; otherwise it comes from the mall list.
                                if (searchJson.IndexOf("\"mallItemList\":null") > -1)
                                {
                                    itemList = searchJson.Split(new string[] { "\"itemList\"" }, StringSplitOptions.None)[1];
                                }
                                else
                                {
                                    itemList = searchJson.Split(new string[] { "\"mallItemList\"" }, StringSplitOptions.None)[1];
                                }
                                // Only the first "image" value after the chosen list is used,
                                // which means the top search hit. Any failure in this block is
                                // swallowed and the picture placeholder is kept.
                                picture = itemList.Split(new string[] { "\"image\"" }, StringSplitOptions.None)[1];
                                picture = picture.Substring(picture.IndexOf("\"") + 1, picture.IndexOf("\",") - (picture.IndexOf("\"") + 1));
                            }
                        }
                        catch
                        {
                        }
                        // The four values are joined with "&*&" and split again in the loop below,
                        // so the title's position depends on that separator not appearing inside
                        // the title.
                        items[w] = itemId + "&*&" + title + "&*&" + delistTime + "&*&" + picture;
                    }

                    DateTime firstDay = ConvertHelper.GetDateTime(startDate);
                    DateTime lastDay = ConvertHelper.GetDateTime(endDate);
                    // This is the absolute whole-day difference between the two dates, whichever
                    // way round they are. For example, if the start is three days before the end,
                    // days is 3 and the loops below make 4 date columns, d = 0..3.
                    int days = new TimeSpan(firstDay.Ticks).Subtract(new TimeSpan(lastDay.Ticks)).Duration().Days;

                    // The column order is relied on later: index 1 is read as the title for the
                    // chart, and index 4 onward are the days for both the grid and the chart.
                    DataTable table = new DataTable();
                    table.Columns.Add("宝贝图片", typeof(string));
                    table.Columns.Add("宝贝标题", typeof(string));
                    table.Columns.Add("宝贝ID", typeof(string));
                    table.Columns.Add("宝贝下架时间", typeof(string));
                    string day;
                    for (int d = 0; d <= days; d++)
                    {
                        day = firstDay.AddDays(d).ToString("yyyy-MM-dd");
                        table.Columns.Add(day, typeof(string));
                    }

                    bool fillShared = false;
                    // The static Analyze.dt_ItemLl is built only by a 7-day run, and only while it
                    // is still null. Once it is set, later runs leave it alone. It uses "0" for
                    // missing days, where the grid table uses an empty string.
                    if (ItemLltype == 2 && Analyze.dt_ItemLl == null)
                    {
                        fillShared = true;
                        Analyze.dt_ItemLl = new DataTable();
                        Analyze.dt_ItemLl.Columns.Add("宝贝标题", typeof(string));
                        Analyze.dt_ItemLl.Columns.Add("宝贝ID", typeof(string));
                        for (int d = 0; d <= days; d++)
                        {
                            day = firstDay.AddDays(d).ToString("yyyy-MM-dd");
                            Analyze.dt_ItemLl.Columns.Add(day, typeof(string));
                        }
                    }

                    // The progress maximum is 100 per item, for example 1000 for ten items.
                    this.Invoke(setMaximum, items.Length * 100);

                    for (int w = 0; w < items.Length; w++)
                    {
                        string[] parts = items[w].Split(new string[] { "&*&" }, StringSplitOptions.None);
                        string itemId = parts[0];
                        string title = parts[1];
                        string delistTime = parts[2];
                        string picture = parts[3];
                        DataRow row = table.NewRow();
                        row["宝贝图片"] = picture;
                        row["宝贝标题"] = title;
                        row["宝贝ID"] = itemId;
                        row["宝贝下架时间"] = delistTime;
                        DataRow sharedRow = null;
                        if (fillShared)
                        {
                            sharedRow = Analyze.dt_ItemLl.NewRow();
                            sharedRow["宝贝标题"] = title;
                            sharedRow["宝贝ID"] = itemId;
                        }
                        for (int d = 0; d <= days; d++)
                        {
                            day = firstDay.AddDays(d).ToString("yyyy-MM-dd");
                            // One request per item per day, with the range set to that single day:
                            // ten items over 8 days make 80 requests, all made one after another
                            // on this thread.
                            string detailUrl = "http://api.linezing.com/=/view/itemdetail/~/~?days=" + day + ".." + day
                                + "&item=" + itemId + "&_s=" + UserSession.SearchSessionKey + "&_c=OR.C%5B761%5D";
                            string detailJson = LlItem_GetHtmlString(detailUrl);
                            if (detailJson != "" && detailJson.IndexOf("\"pv\"") > -1)
                            {
                                string pvPart = detailJson.Split(new string[] { "\"pv\"" }, StringSplitOptions.None)[1];
                                // Takes the text between the first ":" and the first "," after
                                // "pv". For example, ':37,"uv"...' gives "37". A pv field that is
                                // the last one in its object has no comma before the next field,
                                // so the cut can run on past the number.
                                string pv = pvPart.Substring(pvPart.IndexOf(":") + 1, pvPart.IndexOf(",") - (pvPart.IndexOf(":") + 1));
                                row[day] = pv;
                                if (fillShared)
                                {
                                    sharedRow[day] = pv;
                                }
                            }
                            else
                            {
                                // A missing or failed day shows as an empty cell here, while the
                                // shared table records "0".
                                row[day] = "";
                                if (fillShared)
                                {
                                    sharedRow[day] = "0";
                                }
                            }
                            // Within item w, progress moves from w*100 up by one per day. For
                            // example, the third item (w = 2) on day 5 sets 205, and the step
                            // after the day loop jumps to 300.
                            this.Invoke(setProgress, d + w * 100);
                        }
                        table.Rows.Add(row);
                        if (fillShared)
                        {
                            Analyze.dt_ItemLl.Rows.Add(sharedRow);
                        }
                        this.Invoke(setProgress, (w + 1) * 100);
                    }

                    if (table != null && table.Rows.Count > 0)
                    {
                        if (this.InvokeRequired)
                        {
                            // The grid is filled before the chart is drawn; setting shown
                            // afterwards keeps a chart failure from reporting the whole query as
                            // failed.
                            this.Invoke(new DelegetGrvItemList(GrvItemList), table);
                        }
                        shown = true;
                        string series = "";
                        for (int w = 0; w < table.Rows.Count; w++)
                        {
                            // Builds one object per item, with the title from column 1 and the day
                            // values from column 4 onward joined by commas into a single string.
                            // Empty days give empty entries, for example "12,,5".
                            series = series + "{\"title\":\"" + table.Rows[w][1].ToString() + "\",\"strpv\":\"";
                            string values = "";
                            for (int col = 4; col < table.Columns.Count; col++)
                            {
                                values = values + table.Rows[w][col].ToString() + ",";
                            }
                            values = values.TrimEnd(',');
                            series = series + values + "\"},";
                        }
                        series = series.TrimEnd(',');
                        // The start date is sent as year, month minus one and day, for example
                        // March as 2, matching the zero-based months of JavaScript's Date.
                        string chartData = "[[" + series + "],[" + firstDay.Year + "," + (firstDay.Month - 1) + "," + firstDay.Day + "]]";
                        this.Invoke(new ItemChartCallback(SetItemChart), chartData);
                    }
                    else
                    {
                        MessageBox.Show("该时间段下暂未获取到数据！", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
                else
                {
                    // This branch is reached when the list response lacks the expected fields,
                    // including after a failed request.
                    MessageBox.Show("该时间段下暂未获取到数据！", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch
            {
                // Any parsing or network failure before the grid is filled ends the query here
                // with a generic error.
                if (!shown)
                    MessageBox.Show("获取数据时出错，请稍后重试！", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            // Runs after both success and failure, so the triggers are always restored.
            if (this.InvokeRequired)
            {
                this.Invoke(new DelegetGrvCom(GrvCom));
            }
        }

        /// <summary>
        /// Shows the panel that holds the chart browser; the close button hides it again.
        /// </summary>
        private void rbtn_CxItemTu_Click(object sender, EventArgs e)
        {
            panel_ItemTu.Visible = true;
        }

        private void panel_ItemTu_MouseDown(object sender, MouseEventArgs e)
        {
        }

        private void rbtn_CxItemTuClose_Click(object sender, EventArgs e)
        {
            panel_ItemTu.Visible = false;
        }

        /// <summary>
        /// Double-clicking a non-header cell with a value takes the item ID from column 2 of that
        /// row. After confirmation it clears the source grid, puts the ID in the ID box, starts a
        /// 7-day source query and switches to the second tab. A blank ID does nothing, and so does
        /// cancelling the prompt.
        /// </summary>
        private void grv_ItemLl_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                return;
            }
            if (grv_ItemLl.Rows[e.RowIndex].Cells[e.ColumnIndex].Value != null)
            {
                string itemId = ConvertHelper.GetString(grv_ItemLl.Rows[e.RowIndex].Cells[2].Value);
                if (itemId != "")
                {
                    if (grv_XfLl.Columns.Count > 1 || grv_XfLl.Rows.Count > 1)
                    {
                        if (MessageBox.Show("宝贝细分流量来源有数据，是否清除？", " 提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) != DialogResult.OK)
                        {
                            return;
                        }
                        grv_XfLl.Rows.Clear();
                        if (grv_XfLl.Columns.Count > 1)
                        {
                            int count = grv_XfLl.Columns.Count;
                            // Removes columns from the last one down to index 1, keeping the fixed
                            // source-name column at index 0.
                            for (int i = count - 1; i > 0; i--)
                            {
                                grv_XfLl.Columns.Remove(grv_XfLl.Columns[i].Name);
                            }
                        }
                    }
                    radtxt_BbID.Text = itemId;
                    // Because the grid was just cleared, zhixingXfLl's own clear prompt finds no
                    // date columns to ask about.
                    zhixingXfLl(2);
                    radTabStrip10.SelectedTab = radTabStrip10.Items[1];
                }
            }
        }

        /// <summary>
        /// Uses the same caption-as-busy-flag guard as the item tab; GrvXfCom restores the caption
        /// when the query ends.
        /// </summary>
        private void rbtn_CxXfLl_Click(object sender, EventArgs e)
        {
            if (rbtn_CxXfLl.Text == "查询单个宝贝细分流量变化")
            {
                zhixingXfLl(1);
            }
        }

        private void lkbtn_CxXfLl7_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (lkbtn_CxXfLl7.Text == "最近7天")
            {
                zhixingXfLl(2);
            }
        }

        private void lkbtn_CxXfLl30_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (lkbtn_CxXfLl30.Text == "最近30天")
            {
                zhixingXfLl(3);
            }
        }

        /// <summary>
        /// Starts a per-source traffic query for the item ID in the text box, using the same type
        /// values and clear-with-confirmation logic as zhixingItemLl. The ID check comes after the
        /// grid clear, so a confirmed clear happens even when the ID then turns out to be invalid.
        /// </summary>
        public void zhixingXfLl(int type)
        {
            if (grv_XfLl.Columns.Count > 1 || grv_XfLl.Rows.Count > 1)
            {
                if (MessageBox.Show("是否清除当前的数据？", " 提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) != DialogResult.OK)
                {
                    return;
                }
                grv_XfLl.Rows.Clear();
                if (grv_XfLl.Columns.Count > 1)
                {
                    int count = grv_XfLl.Columns.Count;
                    for (int i = count - 1; i > 0; i--)
                    {
                        grv_XfLl.Columns.Remove(grv_XfLl.Columns[i].Name);
                    }
                }
            }

            // A value that is not a positive number is rejected, for example an empty box or
            // letters (assuming the helper returns zero or less for those).
            long itemId = ConvertHelper.GetLong(radtxt_BbID.Text.Trim());
            if (itemId <= 0L)
            {
                MessageBox.Show("请输入查询宝贝ID！", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            DateTime startTime;
            DateTime endTime;
            string query;
            Thread thread;
            if (type == 1)
            {
                startTime = ConvertHelper.GetDateTime(bbxf_StartTime.Text);
                endTime = ConvertHelper.GetDateTime(bbxf_EndTime.Text);
                if (startTime > endTime)
                {
                    MessageBox.Show("开始时间不能大于结束时间！", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                rbtn_CxXfLl.Text = "查询中...";
                XfLltype = 1;
                lkbtn_CxXfLl7.Enabled = false;
                lkbtn_CxXfLl30.Enabled = false;
                // The worker receives "id&&start&&end", and itemXfLl splits it on "&&" into three
                // parts in that order.
                query = itemId.ToString() + "&&" + startTime.ToString("yyyy-MM-dd") + "&&" + endTime.ToString("yyyy-MM-dd");
                thread = new Thread(new ParameterizedThreadStart(itemXfLl));
                thread.IsBackground = true;
                thread.Start(query);
            }
            if (type == 2)
            {
                startTime = DateTime.Now.AddDays(-7d);
                endTime = DateTime.Now;
                lkbtn_CxXfLl7.Text = "查询中...";
                XfLltype = 2;
                rbtn_CxXfLl.Enabled = false;
                lkbtn_CxXfLl30.Enabled = false;
                query = itemId.ToString() + "&&" + startTime.ToString("yyyy-MM-dd") + "&&" + endTime.ToString("yyyy-MM-dd");
                thread = new Thread(new ParameterizedThreadStart(itemXfLl));
                thread.IsBackground = true;
                thread.Start(query);
            }
            if (type == 3)
            {
                startTime = DateTime.Now.AddDays(-30d);
                endTime = DateTime.Now;
                lkbtn_CxXfLl30.Text = "查询中...";
                XfLltype = 3;
                rbtn_CxXfLl.Enabled = false;
                lkbtn_CxXfLl7.Enabled = false;
                query = itemId.ToString() + "&&" + startTime.ToString("yyyy-MM-dd") + "&&" + endTime.ToString("yyyy-MM-dd");
                thread = new Thread(new ParameterizedThreadStart(itemXfLl));
                thread.IsBackground = true;
                thread.Start(query);
            }
        }

        /// <summary>
        /// The UI-thread counterpart of GrvCom for the source tab: it restores the caption recorded
        /// in XfLltype, re-enables the other two triggers and resets the source progress bar.
        /// </summary>
        public void GrvXfCom()
        {
            if (XfLltype == 1)
            {
                rbtn_CxXfLl.Text = "查询单个宝贝细分流量变化";
                lkbtn_CxXfLl7.Enabled = true;
                lkbtn_CxXfLl30.Enabled = true;
            }
            if (XfLltype == 2)
            {
                lkbtn_CxXfLl7.Text = "最近7天";
                rbtn_CxXfLl.Enabled = true;
                lkbtn_CxXfLl30.Enabled = true;
            }
            if (XfLltype == 3)
            {
                lkbtn_CxXfLl30.Text = "最近30天";
                rbtn_CxXfLl.Enabled = true;
                lkbtn_CxXfLl7.Enabled = true;
            }
            rpb_XfLl.Value1 = 0;
        }

        public void XfShezhiRpb(int max)
        {
            rpb_XfLl.Maximum = max;
        }

        public void XfSetRpb(int i)
        {
            rpb_XfLl.Value1 = i;
        }

        /// <summary>
        /// Passes the source chart JSON to the setLine function of the second chart page.
        /// </summary>
        private void SetXfChart(string data)
        {
            HtmlDocument document = web_XfLl.Document;
            document.InvokeScript("setLine", new object[] { data });
        }

        /// <summary>
        /// The table's column 0 maps to the fixed source-name column, and table columns 1 through
        /// the last are added as date columns. An empty cell is shown as 0, so sources missing on
        /// some days show zeros.
        /// </summary>
        public void GrvXfList(DataTable dt)
        {
            if (dt != null && dt.Rows.Count > 0)
            {
                for (int col = 0; col < dt.Columns.Count - 1; col++)
                {
                    string columnName = dt.Columns[col + 1].ColumnName;
                    grv_XfLl.Columns.Add(columnName, columnName);
                    grv_XfLl.Columns[columnName].SortMode = DataGridViewColumnSortMode.NotSortable;
                }
                for (int row = 0; row < dt.Rows.Count; row++)
                {
                    int index = grv_XfLl.Rows.Add();
                    for (int col = 0; col < dt.Columns.Count; col++)
                    {
                        string text = dt.Rows[row][col].ToString();
                        if (text != "")
                        {
                            grv_XfLl.Rows[index].Cells[col].Value = text;
                        }
                        else
                        {
                            grv_XfLl.Rows[index].Cells[col].Value = 0;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs on a worker thread started by zhixingXfLl. It makes one request per day for the
        /// item's traffic sources. Each source name becomes one row, found again on later days
        /// through a dictionary, and each day fills its own column. Then it fills the grid and
        /// chart through Invoke and always ends by invoking GrvXfCom.
        /// </summary>
        public void itemXfLl(object value)
        {
            // Set once the grid is filled: a failure after that (the chart) is no failed query.
            bool shown = false;
            try
            {
                string query = value.ToString();
                string itemId = query.Split(new string[] { "&&" }, StringSplitOptions.None)[0];
                string startDate = query.Split(new string[] { "&&" }, StringSplitOptions.None)[1];
                string endDate = query.Split(new string[] { "&&" }, StringSplitOptions.None)[2];

                DateTime firstDay = ConvertHelper.GetDateTime(startDate);
                DateTime lastDay = ConvertHelper.GetDateTime(endDate);
                // The same absolute whole-day difference as in itemShopLl, giving days + 1 date
                // columns.
                int days = new TimeSpan(firstDay.Ticks).Subtract(new TimeSpan(lastDay.Ticks)).Duration().Days;

                DataTable table = new DataTable();
                table.Columns.Add("详细来源", typeof(string));
                string day;
                for (int d = 0; d <= days; d++)
                {
                    day = firstDay.AddDays(d).ToString("yyyy-MM-dd");
                    table.Columns.Add(day, typeof(string));
                }

                // The maximum is days*100 and each day sets d*100, so the last day (d = days)
                // lands exactly on the maximum. For example, 7 gives 700, reached at d = 7.
                this.Invoke(new DelegetXfShezhiRpb(XfShezhiRpb), days * 100);
                DelegetXfSetRpb setProgress = new DelegetXfSetRpb(XfSetRpb);
                // Maps each source name to its row index, so a source that first appears on a
                // later day gets a new row whose earlier days stay empty.
                Dictionary<string, int> rowIndexBySource = new Dictionary<string, int>();
                for (int d = 0; d <= days; d++)
                {
                    day = firstDay.AddDays(d).ToString("yyyy-MM-dd");
                    string sourceUrl = "http://api.linezing.com/=/view/itemsrcflow/type/percent?days=" + day + ".." + day
                        + "&item=" + itemId + "&_s=" + UserSession.SearchSessionKey + "&_c=OR.C%5B167%5D";
                    string sourceJson = LlItem_GetHtmlString(sourceUrl);
                    // A day with no "name" field, including a failed request, adds nothing, and
                    // its column stays empty.
                    if (sourceJson != "" && sourceJson.IndexOf("\"name\"") > -1)
                    {
                        // Unlike the item list, every piece is treated as a record here, including
                        // the first one.
                        foreach (string record in sourceJson.Split(new string[] { "},{" }, StringSplitOptions.None))
                        {
                            string namePart = record.Split(new string[] { "\"name\"" }, StringSplitOptions.None)[1];
                            string sourceName = namePart.Substring(namePart.IndexOf("\"") + 1, namePart.IndexOf("\",") - (namePart.IndexOf("\"") + 1));
                            string pvPart = record.Split(new string[] { "\"landing_pv_times\"" }, StringSplitOptions.None)[1];
                            string pv = "";
                            // The value ends at "}" when the rest of the piece has a brace but no
                            // comma, runs to the end of the piece when it has neither, and
                            // otherwise ends at the first comma. For example, ':15}' and ':15,"x"'
                            // both give "15".
                            if (pvPart.IndexOf("}") > -1 && pvPart.IndexOf(",") == -1)
                            {
                                pv = pvPart.Substring(pvPart.IndexOf(":") + 1, pvPart.IndexOf("}") - (pvPart.IndexOf(":") + 1));
                            }
                            else if (pvPart.IndexOf(",") == -1)
                            {
                                pv = pvPart.Substring(pvPart.IndexOf(":") + 1);
                            }
                            else
                            {
                                pv = pvPart.Substring(pvPart.IndexOf(":") + 1, pvPart.IndexOf(",") - (pvPart.IndexOf(":") + 1));
                            }
                            // When a source name shows up twice on the same day, the later value
                            // overwrites the earlier one.
                            if (rowIndexBySource.ContainsKey(sourceName))
                            {
                                int rowIndex = rowIndexBySource[sourceName];
                                table.Rows[rowIndex][day] = pv;
                            }
                            else
                            {
                                DataRow row = table.NewRow();
                                row[0] = sourceName;
                                row[day] = pv;
                                table.Rows.Add(row);
                                rowIndexBySource.Add(sourceName, table.Rows.Count - 1);
                            }
                        }
                    }
                    this.Invoke(setProgress, d * 100);
                }

                if (table != null && table.Rows.Count > 0)
                {
                    if (this.InvokeRequired)
                    {
                        this.Invoke(new DelegetGrvXfList(GrvXfList), table);
                    }
                    shown = true;
                    string series = "";
                    for (int r = 0; r < table.Rows.Count; r++)
                    {
                        // Builds one object per source, with its day values joined into a single
                        // string; empty days are written as "0" so every series has one value per
                        // day.
                        series = series + "{\"name\":\"" + table.Rows[r][0].ToString() + "\",\"strpv\":\"";
                        string values = "";
                        for (int col = 1; col < table.Columns.Count; col++)
                        {
                            string cell = table.Rows[r][col].ToString();
                            if (cell == "")
                            {
                                values += "0,";
                            }
                            else
                            {
                                values = values + cell + ",";
                            }
                        }
                        values = values.TrimEnd(',');
                        series = series + values + "\"},";
                    }
                    series = series.TrimEnd(',');
                    // The start date is encoded as in itemShopLl: year, zero-based month, day.
                    string chartData = "[[" + series + "],[" + firstDay.Year + "," + (firstDay.Month - 1) + "," + firstDay.Day + "]]";
                    this.Invoke(new XfChartCallback(SetXfChart), chartData);
                }
                else
                {
                    MessageBox.Show("该时间段下暂未获取到数据！", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch
            {
                if (!shown)
                    MessageBox.Show("获取数据时出错，请稍后重试！", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            // Always runs, so the source-tab triggers are restored after both success and failure.
            if (this.InvokeRequired)
            {
                this.Invoke(new DelegetGrvXfCom(GrvXfCom));
            }
        }

        /// <summary>
        /// Shows the panel with the source chart; the close button below hides it.
        /// </summary>
        private void rbtn_CxXfTu_Click(object sender, EventArgs e)
        {
            panel_XfTu.Visible = true;
        }

        private void rbtn_CxXfTuClose_Click(object sender, EventArgs e)
        {
            panel_XfTu.Visible = false;
        }

        // Nested Types
        private delegate void ItemChartCallback(string str);

        /// <summary>
        /// Each delegate below matches the signature of one UI-thread method, so that the worker
        /// threads can call that method through Control.Invoke.
        /// </summary>
        private delegate void XfChartCallback(string str);

        public delegate void DelegetGrvCom();

        public delegate void DelegetGrvItemList(DataTable dt);

        public delegate void DelegetGrvXfCom();

        public delegate void DelegetGrvXfList(DataTable dt);

        /// <summary>
        /// Used with SetRpb and XfSetRpb to move a progress bar from a worker thread; the Shezhi
        /// variants set the maximum.
        /// </summary>
        public delegate void DelegetSetRpb(int i);

        public delegate void DelegetShezhiRpb(int max);

        public delegate void DelegetXfSetRpb(int i);

        public delegate void DelegetXfShezhiRpb(int max);
    }
}
