/*
 * Compares traffic between two consecutive days from the past week and lists what changed most for
 * the shop, its sources, items, keywords and regions. The load handler labels six day-pair radio
 * buttons, each with a matching yyyy-MM-dd label. The query button checks that the five shared
 * Analyze tables are loaded, then starts GetLlbianhua on a background thread with a "date1VSdate2"
 * string. That thread picks the direction of change from the shop total, ranks each table's rows
 * by their change, fetches per-source data for each top item over HTTP, and sends every line to
 * the grids through Invoke. Clicking a drill-down cell in grv2 starts LoadItemKeywordChanges for
 * one item, which fills grv5 on the floating panel and reuses the ChangeDirection left by the last
 * shop analysis.
 */
namespace TaobaoSEO.AnalyzeFx
{
    using global::UserClassLibrary;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.IO;
    using System.Net;
    using System.Runtime.InteropServices;
    using System.Text;
    using System.Threading;
    using System.Windows.Forms;
    using Telerik.WinControls.UI;
    using userLib;
    using YingLuo.Common;

    public partial class AnalyAll : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Win32 values that panel_XfTu_MouseDown passes to SendMessage. SC_MOVE and HTCAPTION are
        /// added together to form the wParam.
        /// </summary>
        public const int WM_SYSCOMMAND = 274;
        public const int SC_MOVE = 61456;
        public const int HTCAPTION = 2;
        private Telerik.WinControls.UI.RadTabStrip radTabStrip10;
        private Telerik.WinControls.UI.TabItem tabItem1;
        /// <summary>
        /// lb_1 to lb_6 hold the "yyyy-MM-ddVSyyyy-MM-dd" text that the click handler splits. Each
        /// belongs to the rdb_ button with the same number.
        /// </summary>
        private System.Windows.Forms.Label lb_6;
        private System.Windows.Forms.Label lb_5;
        private System.Windows.Forms.Label lb_4;
        private System.Windows.Forms.Label lb_3;
        private System.Windows.Forms.Label lb_2;
        private System.Windows.Forms.Label lb_1;
        /// <summary>
        /// Holds the shop summary written by ShopLlxs. The click handler reads an empty text as "no
        /// earlier result shown".
        /// </summary>
        private Telerik.WinControls.UI.RadLabel txt_ShopLljx;
        private System.Windows.Forms.GroupBox groupBox4;
        /// <summary>
        /// grv4 receives the numbered region lines from Diquly.
        /// </summary>
        private Telerik.WinControls.UI.RadGridView grv4;
        private System.Windows.Forms.GroupBox groupBox3;
        /// <summary>
        /// grv3 receives the numbered keyword lines from AddKeywordRow.
        /// </summary>
        private Telerik.WinControls.UI.RadGridView grv3;
        private System.Windows.Forms.GroupBox groupBox2;
        /// <summary>
        /// grv2 receives item source lines from Itemly, four cells per row, and is grouped by
        /// ItemTable after each run.
        /// </summary>
        private Telerik.WinControls.UI.RadGridView grv2;
        private System.Windows.Forms.GroupBox groupBox1;
        /// <summary>
        /// grv1 receives the shop-source lines from ShopXfly.
        /// </summary>
        private Telerik.WinControls.UI.RadGridView grv1;
        private System.Windows.Forms.GroupBox groupBox6;
        /// <summary>
        /// The text of this button is also its busy flag. The click handler compares it with the
        /// exact idle text that SetQueryButtonIdle writes back.
        /// </summary>
        private Telerik.WinControls.UI.RadButton rbtn_CxLlbh;
        private System.Windows.Forms.RadioButton rdb_6;
        private System.Windows.Forms.RadioButton rdb_5;
        private System.Windows.Forms.RadioButton rdb_2;
        private System.Windows.Forms.RadioButton rdb_3;
        private System.Windows.Forms.RadioButton rdb_4;
        private System.Windows.Forms.RadioButton rdb_1;
        private Telerik.WinControls.UI.RadLabel radLabel2;
        /// <summary>
        /// Floating panel holding grv5 and rbtn_ItemGjcClose. grv2_CellClick shows it, the close
        /// button hides it, and its MouseDown handler lets the user drag it.
        /// </summary>
        private System.Windows.Forms.Panel panel_XfTu;
        private Telerik.WinControls.UI.RadButton rbtn_ItemGjcClose;
        private System.Windows.Forms.GroupBox groupBox5;
        /// <summary>
        /// grv5 receives the drill-down keyword lines from ItemGjcly.
        /// </summary>
        private Telerik.WinControls.UI.RadGridView grv5;
        /// <summary>
        /// Keeps the date pair of the last analysis that was started, so a later drill-down uses
        /// the same two days.
        /// </summary>
        private System.Windows.Forms.Label lb_time;
        private IContainer components = null;
        /// <summary>
        /// Shared between the two worker methods: 0 means the later day was not lower than the
        /// earlier one, and 1 means it was lower. GetLlbianhua writes it, and
        /// LoadItemKeywordChanges only reads it.
        /// </summary>
        public int ChangeDirection = 0;

        /// <summary>
        /// InitializeComponent must run first, because ConfigureGrid works on the five grids that
        /// it creates. Every grid then gets the same display-only, fill-width setup.
        /// </summary>
        public AnalyAll()
        {
            this.InitializeComponent();
            this.ConfigureGrid(this.grv1);
            this.ConfigureGrid(this.grv2);
            this.ConfigureGrid(this.grv3);
            this.ConfigureGrid(this.grv4);
            this.ConfigureGrid(this.grv5);
        }

        /// <summary>
        /// The settings are wrapped in try so that a grid that rejects one does not stop the
        /// control from being built. Any later settings are then skipped.
        /// </summary>
        private void ConfigureGrid(Telerik.WinControls.UI.RadGridView grid)
        {
            try
            {
                // Hiding the row header and turning off new rows and context menus keep the grids
                // display-only. Rows are added only in code, by raising RowCount.
                grid.MasterGridViewTemplate.ShowRowHeaderColumn = false;
                grid.MasterGridViewTemplate.AllowAddNewRow = false;
                grid.MasterGridViewTemplate.AllowCellContextMenu = false;
                grid.MasterGridViewTemplate.AllowColumnHeaderContextMenu = false;
                grid.MasterGridViewTemplate.AllowColumnResize = true;
                grid.MasterGridViewTemplate.AllowRowResize = true;
                // Sorting stays off so that the numbers, which come from the order rows were added
                // in, match the order shown, which is the ranking order.
                grid.EnableSorting = false;
                grid.ShowGroupPanel = false;
                grid.MasterGridViewTemplate.AllowColumnReorder = false;
                // Fill mode shares the grid width among the columns, so the single-cell text lines
                // take the full width.
                grid.MasterGridViewTemplate.AutoSizeColumnsMode = Telerik.WinControls.UI.GridViewAutoSizeColumnsMode.Fill;
            }
            catch
            {
            }
        }

        /// <summary>
        /// ReleaseCapture and SendMessage are the two user32 calls that panel_XfTu_MouseDown uses
        /// together to start a system move.
        /// </summary>
        [DllImport("user32.dll", EntryPoint="ReleaseCapture")]
        public static extern bool ReleaseCapture();

        [DllImport("user32.dll", EntryPoint="SendMessage")]
        public static extern bool SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);

        /// <summary>
        /// Disposes the designer components only when called from Dispose rather than from a
        /// finalizer, then passes on to the base class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Releasing the capture and sending SC_MOVE + HTCAPTION lets the panel be dragged like a
        /// window title bar.
        /// </summary>
        private void panel_XfTu_MouseDown(object sender, MouseEventArgs e)
        {
            // The capture taken by the mouse press is released first so that the move begun by
            // SendMessage can track the mouse.
            ReleaseCapture();
            SendMessage(this.panel_XfTu.Handle, WM_SYSCOMMAND, SC_MOVE + HTCAPTION, 0);
        }

        /// <summary>
        /// Fetches a URL as UTF-8 text. It returns "" for a null or empty URL, and the exception
        /// text, not an exception, on failure, so callers must check the content. Setting
        /// DefaultConnectionLimit affects every later request in the process. The timeout 0xc350 is
        /// 50000 ms.
        /// </summary>
        public static string LlItem_GetHtmlString(string Url)
        {
            string str = "";
            System.Net.ServicePointManager.DefaultConnectionLimit = 0x200;
            if (!string.IsNullOrEmpty(Url))
            {
                try
                {
                    // The direct cast throws if Create returns a request that is not HTTP, for
                    // example for another URL scheme. The catch then turns that into returned
                    // text.
                    HttpWebRequest request = (HttpWebRequest)WebRequest.Create(Url) as HttpWebRequest;
                    // With KeepAlive off, each request closes its connection when done and does
                    // not reuse it across calls.
                    request.KeepAlive = false;
                    request.Timeout = 0xc350;
                    request.UserAgent = "Mozilla/4.0 (compatible; MSIE 8.0; Windows NT 5.1; Trident/4.0; .NET CLR 2.0.50727; .NET CLR 3.0.04506.648; .NET CLR 3.5.21022; .NET4.0C; .NET4.0E)";
                    request.Method = "GET";
                    request.Headers.Set("Pragma", "no-cache");
                    // GetResponse throws a WebException for error status codes, so an HTTP error
                    // also comes back as exception text rather than as a page body.
                    HttpWebResponse response = (HttpWebResponse) request.GetResponse();
                    Stream stream = response.GetResponseStream();
                    StreamReader reader = new StreamReader(stream, Encoding.UTF8);
                    // The body is decoded as UTF-8 whatever charset the response declares.
                    str = reader.ReadToEnd();
                    reader.Close();
                    stream.Close();
                    response.Close();
                }
                catch (Exception exception)
                {
                    return exception.ToString();
                }
            }
            return str;
        }

        /// <summary>
        /// Builds six pairs of consecutive days, from 7 days ago to yesterday, relative to when the
        /// control loads. If the control stays open past midnight, the labels go stale.
        /// </summary>
        private void AnalyAll_Load(object sender, EventArgs e)
        {
            // Clearing the summary marks the control as showing no result, so the first query does
            // not ask for confirmation.
            this.txt_ShopLljx.Text = "";
            DateTime time0 = DateTime.Now.AddDays(-7.0);
            DateTime time = DateTime.Now.AddDays(-6.0);
            DateTime time2 = DateTime.Now.AddDays(-5.0);
            DateTime time3 = DateTime.Now.AddDays(-4.0);
            DateTime time4 = DateTime.Now.AddDays(-3.0);
            DateTime time5 = DateTime.Now.AddDays(-2.0);
            DateTime time6 = DateTime.Now.AddDays(-1.0);
            // Each button and its label share a number, and each pair is a day and the day after
            // it. rdb_1 compares seven days ago with six days ago, and rdb_6 compares the day
            // before yesterday with yesterday.
            this.rdb_1.Text = time0.ToString("MM月dd日") + "VS" + time.ToString("MM月dd日");
            this.lb_1.Text = time0.ToString("yyyy-MM-dd") + "VS" + time.ToString("yyyy-MM-dd");
            this.rdb_2.Text = time.ToString("MM月dd日") + "VS" + time2.ToString("MM月dd日");
            this.lb_2.Text = time.ToString("yyyy-MM-dd") + "VS" + time2.ToString("yyyy-MM-dd");
            this.rdb_3.Text = time2.ToString("MM月dd日") + "VS" + time3.ToString("MM月dd日");
            this.lb_3.Text = time2.ToString("yyyy-MM-dd") + "VS" + time3.ToString("yyyy-MM-dd");
            this.rdb_4.Text = time3.ToString("MM月dd日") + "VS" + time4.ToString("MM月dd日");
            this.lb_4.Text = time3.ToString("yyyy-MM-dd") + "VS" + time4.ToString("yyyy-MM-dd");
            this.rdb_5.Text = time4.ToString("MM月dd日") + "VS" + time5.ToString("MM月dd日");
            this.lb_5.Text = time4.ToString("yyyy-MM-dd") + "VS" + time5.ToString("yyyy-MM-dd");
            this.rdb_6.Text = time5.ToString("MM月dd日") + "VS" + time6.ToString("MM月dd日");
            this.lb_6.Text = time5.ToString("yyyy-MM-dd") + "VS" + time6.ToString("yyyy-MM-dd");
        }

        /// <summary>
        /// The button text doubles as a busy flag. While it reads "分析中..." further clicks are
        /// ignored, until SetQueryButtonIdle restores it.
        /// </summary>
        private void rbtn_CxLlbh_Click(object sender, EventArgs e)
        {
            if (this.rbtn_CxLlbh.Text != "分析流量变化")
            {
                return;
            }
            // At least one of the six buttons must be checked. Otherwise the user is told to
            // choose a date pair and nothing starts.
            if (((!this.rdb_1.Checked && !this.rdb_2.Checked) && (!this.rdb_3.Checked && !this.rdb_4.Checked)) && !this.rdb_5.Checked && !this.rdb_6.Checked)
            {
                MessageBox.Show("请选择需要比较的日期！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // All five Analyze tables must already be loaded. GetLlbianhua reads them without
            // checking for null.
            if (((Analyze.dt_ShopLl == null || Analyze.dt_ItemLl == null) || (Analyze.dt_ShopXfly == null || Analyze.KeywordTrafficTable == null)) || Analyze.dt_DiquLl == null)
            {
                MessageBox.Show("使用本功能，必须要获取以上功能下最近7天的数据，请先获取！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // Splitting "yyyy-MM-ddVSyyyy-MM-dd" on "VS" gives two strings. Index 0 is the earlier
            // day and index 1 the later.
            string[] separator = new string[] { "VS" };
            string[] strArray = null;
            string str = "";
            string str2 = "";
            // The radio buttons are exclusive, so at most one branch sets the dates. The lb_
            // labels hold the yyyy-MM-dd form used as column names, while the rdb_ text is only
            // for display.
            if (this.rdb_1.Checked)
            {
                strArray = this.lb_1.Text.Split(separator, StringSplitOptions.None);
                str = strArray[0];
                strArray = this.lb_1.Text.Split(separator, StringSplitOptions.None);
                str2 = strArray[1];
            }
            if (this.rdb_2.Checked)
            {
                strArray = this.lb_2.Text.Split(separator, StringSplitOptions.None);
                str = strArray[0];
                strArray = this.lb_2.Text.Split(separator, StringSplitOptions.None);
                str2 = strArray[1];
            }
            if (this.rdb_3.Checked)
            {
                strArray = this.lb_3.Text.Split(separator, StringSplitOptions.None);
                str = strArray[0];
                strArray = this.lb_3.Text.Split(separator, StringSplitOptions.None);
                str2 = strArray[1];
            }
            if (this.rdb_4.Checked)
            {
                strArray = this.lb_4.Text.Split(separator, StringSplitOptions.None);
                str = strArray[0];
                strArray = this.lb_4.Text.Split(separator, StringSplitOptions.None);
                str2 = strArray[1];
            }
            if (this.rdb_5.Checked)
            {
                strArray = this.lb_5.Text.Split(separator, StringSplitOptions.None);
                str = strArray[0];
                strArray = this.lb_5.Text.Split(separator, StringSplitOptions.None);
                str2 = strArray[1];
            }
            if (this.rdb_6.Checked)
            {
                strArray = this.lb_6.Text.Split(separator, StringSplitOptions.None);
                str = strArray[0];
                strArray = this.lb_6.Text.Split(separator, StringSplitOptions.None);
                str2 = strArray[1];
            }
            // Both strings stay empty only if no button was checked, and the earlier check already
            // returns in that case.
            if (str == "" || str2 == "")
            {
                MessageBox.Show("未获取到查询对比时间！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // A previous result is present only if the summary text is set. Clearing the data
            // requires confirmation, and grv2's grouping is removed inside Begin/EndUpdate before
            // its rows are cleared.
            if (this.txt_ShopLljx.Text != "")
            {
                if (MessageBox.Show("是否清除当前数据？", "请选择是否清除数据", MessageBoxButtons.OKCancel) != DialogResult.OK)
                {
                    return;
                }
                this.txt_ShopLljx.Text = "";
                this.grv1.Rows.Clear();
                this.grv2.GridElement.BeginUpdate();
                this.grv2.MasterGridViewTemplate.GroupByExpressions.Clear();
                this.grv2.Rows.Clear();
                this.grv2.GridElement.EndUpdate();
                this.grv3.Rows.Clear();
                this.grv4.Rows.Clear();
                this.grv5.Rows.Clear();
            }
            // lb_time keeps this exact string, so grv2_CellClick can split it again on "VS" for a
            // drill-down after the run.
            string pvalue = str + "VS" + str2;
            this.lb_time.Text = pvalue;
            // The busy text is set before the thread starts, so any click in between is already
            // ignored. Only SetQueryButtonIdle, invoked at the end of GetLlbianhua, restores it.
            this.rbtn_CxLlbh.Text = "分析中...";
            // IsBackground lets the process exit without waiting for the analysis thread.
            Thread thread = new Thread(new ParameterizedThreadStart(this.GetLlbianhua)) {
                IsBackground = true
            };
            thread.Start(pvalue);
        }

        /// <summary>
        /// Appends a numbered row. These row methods must run on the UI thread, through Invoke.
        /// </summary>
        public void Diquly(string strvalue)
        {
            // RowCount before the increment is the index of the new row, and the number shown is
            // one more. On an empty grid the first line reads "1、" followed by the text.
            int rowIndex = this.grv4.RowCount;
            this.grv4.RowCount++;
            this.grv4.Rows[rowIndex].Cells[0].Value = (rowIndex + 1) + "、" + strvalue;
        }

        /// <summary>
        /// Adds a numbered keyword line to grv3 in the same way as Diquly. GetLlbianhua calls it
        /// through DeleGjcly, so it runs on the UI thread.
        /// </summary>
        public void AddKeywordRow(string strvalue)
        {
            int rowIndex = this.grv3.RowCount;
            this.grv3.RowCount++;
            this.grv3.Rows[rowIndex].Cells[0].Value = (rowIndex + 1) + "、" + strvalue;
        }

        /// <summary>
        /// Only column 3 cells holding the drill-down text respond. Itemly sets that text only for
        /// rows whose source contains "淘宝搜索". Column 1 holds the item id.
        /// </summary>
        private void grv2_CellClick(object sender, Telerik.WinControls.UI.GridViewCellEventArgs e)
        {
            int rowIndex = e.RowIndex;
            // A row index of -1 is a header row. The check calls ToString on column 3 and relies
            // on Itemly having put a string there, empty or not, in every row.
            if ((rowIndex != -1) && (e.ColumnIndex == 3) && this.grv2.Rows[e.RowIndex].Cells[3].Value.ToString().Contains("流量关键词深度分析"))
            {
                // Column 1 holds the item id that Itemly stored. GetString turns the cell value
                // into text for the emptiness check below.
                string bbid = ConvertHelper.GetString(this.grv2.Rows[e.RowIndex].Cells[1].Value);
                string text = this.lb_time.Text;
                if ((text != "") && (bbid != ""))
                {
                    string[] separator = new string[] { "VS" };
                    // Index 0 is the earlier day and index 1 the later one, the same split used by
                    // rbtn_CxLlbh_Click.
                    string str = text.Split(separator, StringSplitOptions.None)[0];
                    string str2 = text.Split(separator, StringSplitOptions.None)[1];
                    // Packs the item id and both dates with "&&", because ParameterizedThreadStart
                    // passes one object. LoadItemKeywordChanges splits it back apart.
                    string pvalue = bbid + "&&" + str + "&&" + str2;
                    // The panel is shown before the thread starts and stays visible after the
                    // thread ends. Only the close button hides it.
                    this.panel_XfTu.Visible = true;
                    // This text only shows progress. It is not read as a busy flag, and ItemGjcCom
                    // sets it back when the thread finishes.
                    this.rbtn_ItemGjcClose.Text = "分析中...";
                    // grv5 is cleared on the UI thread before the worker adds rows, so its
                    // numbering starts again at 1.
                    this.grv5.Rows.Clear();
                    Thread thread = new Thread(new ParameterizedThreadStart(this.LoadItemKeywordChanges)) {
                        IsBackground = true
                    };
                    thread.Start(pvalue);
                }
            }
        }

        /// <summary>
        /// Uses the ChangeDirection left by the last shop analysis, not recomputed for this item.
        /// The result table must have the two date strings as column names. Failures are swallowed,
        /// but the close button is always reset.
        /// </summary>
        public void LoadItemKeywordChanges(object value)
        {
            try
            {
                string[] separator = new string[] { "&&" };
                // Splitting on "&&" gives the item id, the earlier date and the later date, in the
                // order that grv2_CellClick joined them.
                string[] strArray = value.ToString().Split(separator, StringSplitOptions.None);
                string str = strArray[0];
                string str2 = strArray[1];
                string str3 = strArray[2];
                // The parsed value is discarded.
                ConvertHelper.GetDateTime(str2);
                // Passes the item id, both dates and the search session key. Below, column 0 of
                // each row is read as the keyword and the two date strings as column names.
                System.Data.DataTable gcjdt = KeywordRankFetcher.table_LzGjc(str, str2, str3, UserSession.SearchSessionKey);
                if ((gcjdt != null) && (gcjdt.Rows.Count > 0))
                {
                    System.Data.DataTable table2 = new System.Data.DataTable();
                    table2.Columns.Add("guanjianci", typeof(string));
                    table2.Columns.Add("intdt1", typeof(int));
                    table2.Columns.Add("intdt2", typeof(int));
                    table2.Columns.Add("shuzhi", typeof(int));
                    // shuzhi holds the change, with its sign set by ChangeDirection. With
                    // direction 0 and counts 10 then 14 it is 4. With direction 1 the same counts
                    // give -4.
                    for (int i = 0; i < gcjdt.Rows.Count; i++)
                    {
                        DataRow row;
                        row = table2.NewRow();
                        row[0] = ConvertHelper.GetString(gcjdt.Rows[i][0]);
                        int integer = ConvertHelper.GetInteger(gcjdt.Rows[i][str2]);
                        row[1] = integer;
                        int num3 = ConvertHelper.GetInteger(gcjdt.Rows[i][str3]);
                        row[2] = num3;
                        if (this.ChangeDirection == 0)
                        {
                            row[3] = num3 - integer;
                        }
                        else
                        {
                            row[3] = integer - num3;
                        }
                        table2.Rows.Add(row);
                    }
                    if ((table2 != null) && (table2.Rows.Count > 0))
                    {
                        DataRow[] rowArray;
                        // Every row is kept and the largest shuzhi comes first. The i > 4 test
                        // below stops after five lines.
                        rowArray = table2.Select(" 1 = 1 ", " shuzhi DESC ");
                        for (int i = 0; i < rowArray.Length; i++)
                        {
                            if (i > 4)
                            {
                                break;
                            }
                            string str4 = ConvertHelper.GetString(rowArray[i][0]);
                            string str5 = ConvertHelper.GetString(rowArray[i][1]);
                            string str6 = ConvertHelper.GetString(rowArray[i][2]);
                            string str7 = ConvertHelper.GetString(rowArray[i][3]);
                            string str8 = "";
                            if (this.ChangeDirection == 0)
                            {
                                str8 = str4 + "由（" + str5 + "）到（" + str6 + "）增加了" + str7;
                            }
                            else
                            {
                                str8 = str4 + "由（" + str5 + "）到（" + str6 + "）减少了" + str7;
                            }
                            // InvokeRequired is true only off the UI thread. This method runs on
                            // the worker started by grv2_CellClick, so each line is posted to grv5
                            // through ItemGjcly.
                            if (this.InvokeRequired)
                            {
                                object[] args = new object[] { str8 };
                                base.Invoke(new DeleItemGjcly(this.ItemGjcly), args);
                            }
                        }
                    }
                }
            }
            catch
            {
            }
            if (this.InvokeRequired)
            {
                base.Invoke(new DeleItemGjcCom(this.ItemGjcCom));
            }
        }

        /// <summary>
        /// Runs on a background thread with a "date1VSdate2" string, where each date is
        /// "yyyy-MM-dd" and must also be a column name in every Analyze table. Every UI update goes
        /// through Invoke. Any exception ends the whole analysis silently, and only the final
        /// button reset still runs.
        /// </summary>
        public void GetLlbianhua(object value)
        {
            try
            {
                string[] separator = new string[] { "VS" };
                // str is the earlier day and str2 the later one. These exact strings are used
                // below as column names in every Analyze table and in the per-item source table.
                string[] strArray = value.ToString().Split(separator, StringSplitOptions.None);
                string str = strArray[0];
                string str2 = strArray[1];
                // These parsed dates are used only to write the month-day text in the shop
                // summary.
                DateTime time = ConvertHelper.GetDateTime(str);
                DateTime time2 = ConvertHelper.GetDateTime(str2);
                // If dt_ShopLl has no rows, ChangeDirection keeps its value from the previous run,
                // so all following sections rank by that older direction.
                if (Analyze.dt_ShopLl.Rows.Count > 0)
                {
                    // Only the first row of dt_ShopLl is read, taken as the shop's total for each
                    // of the two days.
                    int integer = ConvertHelper.GetInteger(Analyze.dt_ShopLl.Rows[0][str]);
                    int num2 = ConvertHelper.GetInteger(Analyze.dt_ShopLl.Rows[0][str2]);
                    string text = "";
                    // ChangeDirection is set once here from shop totals and then drives every
                    // later difference and wording. 0 means the second day was not lower, and 1
                    // means it dropped. With shop totals 120 and 90, it becomes 1, and each row's
                    // value is day1 minus day2.
                    int num3 = 0;
                    // Equal totals take the else branch. ChangeDirection becomes 0, the difference
                    // is 0, and the summary uses the "increase" wording.
                    if (integer > num2)
                    {
                        this.ChangeDirection = 1;
                        num3 = integer - num2;
                        text = time2.ToString("MM月dd日") + "（" + num2.ToString() + "）针对" + time.ToString("MM月dd日") + "（" + integer.ToString() + "）流量减少" + num3.ToString() + "原因解析：";
                    }
                    else
                    {
                        // Here num3 is the later total minus the earlier one, never negative. For
                        // example, totals of 80 then 95 give 15.
                        this.ChangeDirection = 0;
                        num3 = num2 - integer;
                        text = time2.ToString("MM月dd日") + "（" + num2.ToString() + "）针对" + time.ToString("MM月dd日") + "（" + integer.ToString() + "）流量增加" + num3.ToString() + "原因解析：";
                    }
                    if (this.InvokeRequired)
                    {
                        object[] args = new object[] { text };
                        // ShopLlxs writes the summary text. From then on, the next click treats
                        // the grids as holding a result and asks before clearing them.
                        base.Invoke(new DeleShopLlxs(this.ShopLlxs), args);
                    }
                }
                // Shop source section. Column 0 is the source name, and the two date columns give
                // its counts. The top five lines go to grv1 through ShopXfly.
                if (Analyze.dt_ShopXfly.Rows.Count > 0)
                {
                    System.Data.DataTable table = new System.Data.DataTable();
                    table.Columns.Add("laiyuan", typeof(string));
                    table.Columns.Add("intdt1", typeof(int));
                    table.Columns.Add("intdt2", typeof(int));
                    table.Columns.Add("shuzhi", typeof(int));
                    for (int i = 0; i < Analyze.dt_ShopXfly.Rows.Count; i++)
                    {
                        DataRow row;
                        row = table.NewRow();
                        row[0] = ConvertHelper.GetString(Analyze.dt_ShopXfly.Rows[i][0]);
                        int integer = ConvertHelper.GetInteger(Analyze.dt_ShopXfly.Rows[i][str]);
                        row[1] = integer;
                        int num5 = ConvertHelper.GetInteger(Analyze.dt_ShopXfly.Rows[i][str2]);
                        row[2] = num5;
                        if (this.ChangeDirection == 0)
                        {
                            row[3] = num5 - integer;
                        }
                        else
                        {
                            row[3] = integer - num5;
                        }
                        table.Rows.Add(row);
                    }
                    if ((table != null) && (table.Rows.Count > 0))
                    {
                        // With "1 = 1" as the filter, every row is kept, and sorting by shuzhi
                        // DESC puts the largest move in the chosen direction first. Rows that
                        // moved the other way come out negative and sort last.
                        DataRow[] rowArray = table.Select(" 1 = 1 ", " shuzhi DESC ");
                        for (int i = 0; i < rowArray.Length; i++)
                        {
                            // "i > 4" keeps the top five rows. Other sections use 2 (three items,
                            // three sources) and 9 (ten keywords).
                            if (i > 4)
                            {
                                break;
                            }
                            string str6 = ConvertHelper.GetString(rowArray[i][0]);
                            string str7 = ConvertHelper.GetString(rowArray[i][1]);
                            string str8 = ConvertHelper.GetString(rowArray[i][2]);
                            string str9 = ConvertHelper.GetString(rowArray[i][3]);
                            string str10 = "";
                            if (this.ChangeDirection == 0)
                            {
                                str10 = str6 + "由（" + str7 + "）到（" + str8 + "）增加了" + str9;
                            }
                            else
                            {
                                str10 = str6 + "由（" + str7 + "）到（" + str8 + "）减少了" + str9;
                            }
                            if (this.InvokeRequired)
                            {
                                object[] args = new object[] { str10 };
                                base.Invoke(new DeleShopXfly(this.ShopXfly), args);
                            }
                        }
                    }
                }
                // Item section. Column 0 is the item title and column 1 its id. The id goes into
                // each source-flow request and is passed to grv2 for the drill-down.
                if (Analyze.dt_ItemLl.Rows.Count > 0)
                {
                    System.Data.DataTable table2 = new System.Data.DataTable();
                    table2.Columns.Add("bbtitle", typeof(string));
                    table2.Columns.Add("bbid", typeof(string));
                    table2.Columns.Add("intdt1", typeof(int));
                    table2.Columns.Add("intdt2", typeof(int));
                    table2.Columns.Add("shuzhi", typeof(int));
                    for (int i = 0; i < Analyze.dt_ItemLl.Rows.Count; i++)
                    {
                        DataRow row;
                        row = table2.NewRow();
                        row[0] = ConvertHelper.GetString(Analyze.dt_ItemLl.Rows[i][0]);
                        row[1] = ConvertHelper.GetString(Analyze.dt_ItemLl.Rows[i][1]);
                        int num8 = ConvertHelper.GetInteger(Analyze.dt_ItemLl.Rows[i][str]);
                        row[2] = num8;
                        int num9 = ConvertHelper.GetInteger(Analyze.dt_ItemLl.Rows[i][str2]);
                        row[3] = num9;
                        if (this.ChangeDirection == 0)
                        {
                            row[4] = num9 - num8;
                        }
                        else
                        {
                            row[4] = num8 - num9;
                        }
                        table2.Rows.Add(row);
                    }
                    if ((table2 != null) && (table2.Rows.Count > 0))
                    {
                        // Items are ranked by their own change, and the i > 2 test below keeps the
                        // top three. Each of those then gets its own source breakdown.
                        DataRow[] rowArray2 = table2.Select(" 1 = 1 ", " shuzhi DESC ");
                        for (int i = 0; i < rowArray2.Length; i++)
                        {
                            if (i > 2)
                            {
                                break;
                            }
                            string str11 = ConvertHelper.GetString(rowArray2[i][0]);
                            string str12 = ConvertHelper.GetString(rowArray2[i][1]);
                            string str13 = ConvertHelper.GetString(rowArray2[i][2]);
                            string str14 = ConvertHelper.GetString(rowArray2[i][3]);
                            string str15 = ConvertHelper.GetString(rowArray2[i][4]);
                            string str16 = "";
                            if (this.ChangeDirection == 0)
                            {
                                // str16 is the item's summary line. Itemly puts it in column 0 of
                                // every source row for this item.
                                str16 = str11 + "由（" + str13 + "）到（" + str14 + "）增加了" + str15;
                            }
                            else
                            {
                                str16 = str11 + "由（" + str13 + "）到（" + str14 + "）减少了" + str15;
                            }
                            // table3 gathers per-source views for this one item, with one row per
                            // source name and one text column for each of the two days.
                            System.Data.DataTable table3 = new System.Data.DataTable();
                            table3.Columns.Add("详细来源", typeof(string));
                            // The two date columns are always the first date and the next day, as
                            // yyyy-MM-dd. This matches the second date only because the pairs
                            // offered are consecutive days.
                            for (int j = 0; j <= 1; j++)
                            {
                                DateTime time3 = ConvertHelper.GetDateTime(str);
                                time3 = time3.AddDays((double) j);
                                string columnName = time3.ToString("yyyy-MM-dd");
                                table3.Columns.Add(columnName, typeof(string));
                            }
                            // The dictionary is created again for each item, so source rows from
                            // one item never mix with another's.
                            Dictionary<string, int> dictionary = new Dictionary<string, int>();
                            for (int k = 0; k <= 1; k++)
                            {
                                DateTime time4 = ConvertHelper.GetDateTime(str);
                                time4 = time4.AddDays((double) k);
                                string str18 = time4.ToString("yyyy-MM-dd");
                                // Builds one request per day, for the item with days=D..D, to get
                                // per-source landing views for that single day.
                                string url = "http://api.linezing.com/=/view/itemsrcflow/type/percent?days=" + str18 + ".." + str18 + "&item=" + str12 + "&_s=" + UserSession.SearchSessionKey + "&_c=OR.C%5B167%5D";
                                string html = "";
                                // Each top item needs two requests, so up to six HTTP calls run
                                // one after another. Each can wait up to the 50-second timeout
                                // before the section finishes.
                                html = LlItem_GetHtmlString(url);
                                // LlItem_GetHtmlString returns the exception text on failure. That
                                // text usually lacks "\"name\"", so the check skips it.
                                if ((html != "") && (html.IndexOf("\"name\"") > -1))
                                {
                                    // Parses the response by splitting on "},{" rather than with a
                                    // JSON parser. Each piece must contain both a "name" and a
                                    // "landing_pv_times" field, or the index [1] throws and the
                                    // catch ends the whole analysis.
                                    separator = new string[] { "},{" };
                                    foreach (string str20 in html.Split(separator, StringSplitOptions.None))
                                    {
                                        separator = new string[] { "\"name\"" };
                                        string str21 = str20.Split(separator, StringSplitOptions.None)[1];
                                        // Takes the text between the first quote after "name" and
                                        // the next quote-comma pair. For a piece continuing
                                        // :"abc","x" this gives abc.
                                        string str22 = str21.Substring(str21.IndexOf("\"") + 1, (str21.IndexOf("\",") - str21.IndexOf("\"")) - 1);
                                        separator = new string[] { "\"landing_pv_times\"" };
                                        // The same split on "landing_pv_times" gives the text that
                                        // follows that field, from which the value is cut below.
                                        string str23 = str20.Split(separator, StringSplitOptions.None)[1];
                                        string str24 = "";
                                        // The last field in an object ends at "}" rather than ",";
                                        // the views value is cut between ":" and whichever
                                        // terminator applies. Example: ":37}" gives "37".
                                        if ((str23.IndexOf("}") > -1) && (str23.IndexOf(",") == -1))
                                        {
                                            str24 = str23.Substring(str23.IndexOf(":") + 1, (str23.IndexOf("}") - str23.IndexOf(":")) - 1);
                                        }
                                        else if (str23.IndexOf(",") == -1)
                                        {
                                            // With no "}" and no ",", the value runs to the end of
                                            // the piece. This happens when it is the last field of
                                            // an object whose "}" was taken away by the "},{"
                                            // split.
                                            str24 = str23.Substring(str23.IndexOf(":") + 1);
                                        }
                                        else
                                        {
                                            // Otherwise the value ends at the first comma. For
                                            // example, :12,"name" gives 12.
                                            str24 = str23.Substring(str23.IndexOf(":") + 1, (str23.IndexOf(",") - str23.IndexOf(":")) - 1);
                                        }
                                        // The dictionary maps a source name to its row in table3,
                                        // so the second day fills the same row as the first. A
                                        // source seen on only one day leaves the other cell empty.
                                        if (dictionary.ContainsKey(str22))
                                        {
                                            int index = dictionary[str22];
                                            table3.Rows[index][str18] = str24;
                                        }
                                        else
                                        {
                                            DataRow row3 = table3.NewRow();
                                            row3[0] = str22;
                                            row3[str18] = str24;
                                            table3.Rows.Add(row3);
                                            // Rows.Count - 1 is the index of the row just added,
                                            // so a later match for this source updates that same
                                            // row.
                                            dictionary.Add(str22, table3.Rows.Count - 1);
                                        }
                                    }
                                }
                            }
                            // str25 holds only the line just built. Each line is passed to Itemly
                            // on its own, not added to the one before it.
                            string str25 = "";
                            // Source lines reach grv2 only when this item got some parsed source
                            // data. An item whose two responses both lack "name" adds no rows.
                            if ((table3 != null) && (table3.Rows.Count > 0))
                            {
                                System.Data.DataTable table4 = new System.Data.DataTable();
                                table4.Columns.Add("guanjianci", typeof(string));
                                table4.Columns.Add("intdt1", typeof(int));
                                table4.Columns.Add("intdt2", typeof(int));
                                table4.Columns.Add("shuzhi", typeof(int));
                                for (int r = 0; r < table3.Rows.Count; r++)
                                {
                                    DataRow row4;
                                    row4 = table4.NewRow();
                                    row4[0] = ConvertHelper.GetString(table3.Rows[r][0]);
                                    // table3 columns use the yyyy-MM-dd format, so looking them up
                                    // by str and str2 depends on those strings being in the same
                                    // format.
                                    int num16 = ConvertHelper.GetInteger(table3.Rows[r][str]);
                                    row4[1] = num16;
                                    int num17 = ConvertHelper.GetInteger(table3.Rows[r][str2]);
                                    row4[2] = num17;
                                    if (this.ChangeDirection == 0)
                                    {
                                        row4[3] = num17 - num16;
                                    }
                                    else
                                    {
                                        row4[3] = num16 - num17;
                                    }
                                    table4.Rows.Add(row4);
                                }
                                if ((table4 != null) && (table4.Rows.Count > 0))
                                {
                                    // Sources are ranked by change within the item, and the r > 2
                                    // test below keeps the top three per item.
                                    DataRow[] rowArray3 = table4.Select(" 1 = 1 ", " shuzhi DESC ");
                                    for (int r = 0; r < rowArray3.Length; r++)
                                    {
                                        if (r > 2)
                                        {
                                            break;
                                        }
                                        string str27 = ConvertHelper.GetString(rowArray3[r][0]);
                                        string str26 = ConvertHelper.GetString(rowArray3[r][1]);
                                        string str28 = ConvertHelper.GetString(rowArray3[r][2]);
                                        string str29 = ConvertHelper.GetString(rowArray3[r][3]);
                                        if (this.ChangeDirection == 0)
                                        {
                                            str25 = str27 + "由（" + str26 + "）到（" + str28 + "）增加了" + str29;
                                        }
                                        else
                                        {
                                            str25 = str27 + "由（" + str26 + "）到（" + str28 + "）减少了" + str29;
                                        }
                                        // Each source line is added to grv2 with its item text and
                                        // item id. Grouping by column3 later gathers them under
                                        // the item.
                                        if (this.InvokeRequired)
                                        {
                                            // The three arguments match Itemly's parameters in
                                            // order: item line, item id, source line.
                                            object[] objArray3 = new object[] { str16, str12, str25 };
                                            base.Invoke(new DeleItemly(this.Itemly), objArray3);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // The grouping is added only after all item rows are in. The click handler
                    // clears it before the next run so it is not duplicated.
                    if (this.InvokeRequired)
                    {
                        base.Invoke(new DeleItemTable(this.ItemTable));
                    }
                }
                // Keyword section. Column 0 is the keyword and the two date columns give its
                // counts. The top ten lines go to grv3 through AddKeywordRow.
                if (Analyze.KeywordTrafficTable.Rows.Count > 0)
                {
                    System.Data.DataTable table5 = new System.Data.DataTable();
                    table5.Columns.Add("guanjianci", typeof(string));
                    table5.Columns.Add("intdt1", typeof(int));
                    table5.Columns.Add("intdt2", typeof(int));
                    table5.Columns.Add("shuzhi", typeof(int));
                    for (int i = 0; i < Analyze.KeywordTrafficTable.Rows.Count; i++)
                    {
                        DataRow row5;
                        row5 = table5.NewRow();
                        row5[0] = ConvertHelper.GetString(Analyze.KeywordTrafficTable.Rows[i][0]);
                        int num19 = ConvertHelper.GetInteger(Analyze.KeywordTrafficTable.Rows[i][str]);
                        row5[1] = num19;
                        int num20 = ConvertHelper.GetInteger(Analyze.KeywordTrafficTable.Rows[i][str2]);
                        row5[2] = num20;
                        if (this.ChangeDirection == 0)
                        {
                            row5[3] = num20 - num19;
                        }
                        else
                        {
                            row5[3] = num19 - num20;
                        }
                        table5.Rows.Add(row5);
                    }
                    if ((table5 != null) && (table5.Rows.Count > 0))
                    {
                        DataRow[] rowArray4 = table5.Select(" 1 = 1 ", " shuzhi DESC ");
                        for (int i = 0; i < rowArray4.Length; i++)
                        {
                            if (i > 9)
                            {
                                break;
                            }
                            string str30 = ConvertHelper.GetString(rowArray4[i][0]);
                            string str31 = ConvertHelper.GetString(rowArray4[i][1]);
                            string str32 = ConvertHelper.GetString(rowArray4[i][2]);
                            string str33 = ConvertHelper.GetString(rowArray4[i][3]);
                            string str34 = "";
                            if (this.ChangeDirection == 0)
                            {
                                str34 = str30 + "由（" + str31 + "）到（" + str32 + "）增加了" + str33;
                            }
                            else
                            {
                                str34 = str30 + "由（" + str31 + "）到（" + str32 + "）减少了" + str33;
                            }
                            if (this.InvokeRequired)
                            {
                                object[] args = new object[] { str34 };
                                base.Invoke(new DeleGjcly(this.AddKeywordRow), args);
                            }
                        }
                    }
                }
                // Region section. Column 0 is the region name and the two date columns give its
                // counts. The top five lines go to grv4 through Diquly.
                if (Analyze.dt_DiquLl.Rows.Count > 0)
                {
                    System.Data.DataTable table6 = new System.Data.DataTable();
                    table6.Columns.Add("diqu", typeof(string));
                    table6.Columns.Add("intdt1", typeof(int));
                    table6.Columns.Add("intdt2", typeof(int));
                    table6.Columns.Add("shuzhi", typeof(int));
                    for (int i = 0; i < Analyze.dt_DiquLl.Rows.Count; i++)
                    {
                        DataRow row6;
                        row6 = table6.NewRow();
                        row6[0] = ConvertHelper.GetString(Analyze.dt_DiquLl.Rows[i][0]);
                        int num22 = ConvertHelper.GetInteger(Analyze.dt_DiquLl.Rows[i][str]);
                        row6[1] = num22;
                        int num23 = ConvertHelper.GetInteger(Analyze.dt_DiquLl.Rows[i][str2]);
                        row6[2] = num23;
                        if (this.ChangeDirection == 0)
                        {
                            row6[3] = num23 - num22;
                        }
                        else
                        {
                            row6[3] = num22 - num23;
                        }
                        table6.Rows.Add(row6);
                    }
                    if ((table6 != null) && (table6.Rows.Count > 0))
                    {
                        DataRow[] rowArray5 = table6.Select(" 1 = 1 ", " shuzhi DESC ");
                        for (int i = 0; i < rowArray5.Length; i++)
                        {
                            if (i > 4)
                            {
                                break;
                            }
                            string str35 = ConvertHelper.GetString(rowArray5[i][0]);
                            string str36 = ConvertHelper.GetString(rowArray5[i][1]);
                            string str37 = ConvertHelper.GetString(rowArray5[i][2]);
                            string str38 = ConvertHelper.GetString(rowArray5[i][3]);
                            string str39 = "";
                            if (this.ChangeDirection == 0)
                            {
                                str39 = str35 + "由（" + str36 + "）到（" + str37 + "）增加了" + str38;
                            }
                            else
                            {
                                str39 = str35 + "由（" + str36 + "）到（" + str37 + "）减少了" + str38;
                            }
                            if (this.InvokeRequired)
                            {
                                object[] args = new object[] { str39 };
                                base.Invoke(new DeleDiquly(this.Diquly), args);
                            }
                        }
                    }
                }
            }
            catch
            {
            }
            if (this.InvokeRequired)
            {
                base.Invoke(new DeleLlbhCom(this.SetQueryButtonIdle));
            }
        }

        /// <summary>
        /// Sets back the close button text that grv2_CellClick changed to the busy text.
        /// LoadItemKeywordChanges invokes it at its end, even after a failure.
        /// </summary>
        public void ItemGjcCom()
        {
            this.rbtn_ItemGjcClose.Text = "关 闭";
        }

        /// <summary>
        /// Adds a numbered drill-down line to grv5. The numbers start at 1 for each drill-down
        /// because grv2_CellClick clears grv5 first.
        /// </summary>
        public void ItemGjcly(string strvalue)
        {
            int rowIndex = this.grv5.RowCount;
            this.grv5.RowCount++;
            this.grv5.Rows[rowIndex].Cells[0].Value = (rowIndex + 1) + "、" + strvalue;
        }

        /// <summary>
        /// Column 0 holds the item line, the same on every source row of that item. Column 1 holds
        /// the item id, column 2 the numbered source line, and column 3 either the drill-down text
        /// or an empty string. The number counts across every row in grv2, not per item, so the
        /// second item's first source may read "4、".
        /// </summary>
        public void Itemly(string sss1, string bbid, string sss2)
        {
            int rowIndex = this.grv2.RowCount;
            this.grv2.RowCount++;
            this.grv2.Rows[rowIndex].Cells[0].Value = sss1;
            this.grv2.Rows[rowIndex].Cells[1].Value = bbid;
            this.grv2.Rows[rowIndex].Cells[2].Value = (rowIndex + 1) + "、" + sss2;
            if (sss2.IndexOf("淘宝搜索") > -1)
            {
                this.grv2.Rows[rowIndex].Cells[3].Value = "流量关键词深度分析";
            }
            else
            {
                this.grv2.Rows[rowIndex].Cells[3].Value = "";
            }
        }

        /// <summary>
        /// BeginUpdate and EndUpdate wrap the change so that grv2 regroups its rows once rather
        /// than redrawing partway through.
        /// </summary>
        public void ItemTable()
        {
            this.grv2.GridElement.BeginUpdate();
            Telerik.WinControls.UI.GridGroupByExpression item = new Telerik.WinControls.UI.GridGroupByExpression();
            item.Expression = "column3 as 宝贝信息 format \"{0}: {1}\" Group By column3";
            this.grv2.MasterGridViewTemplate.GroupByExpressions.Add(item);
            this.grv2.GridElement.EndUpdate();
        }

        /// <summary>
        /// Writes back the exact idle text that rbtn_CxLlbh_Click compares against. A change to
        /// either string must be matched in the other, or the button stays locked.
        /// </summary>
        public void SetQueryButtonIdle()
        {
            this.rbtn_CxLlbh.Text = "分析流量变化";
        }

        /// <summary>
        /// Only hides the panel. A drill-down thread that is still running keeps adding lines to
        /// grv5.
        /// </summary>
        private void rbtn_ItemGjcClose_Click(object sender, EventArgs e)
        {
            this.panel_XfTu.Visible = false;
        }

        /// <summary>
        /// Sets the shop summary. rbtn_CxLlbh_Click later reads any text here as a sign that old
        /// results are on screen.
        /// </summary>
        public void ShopLlxs(string strvalue)
        {
            this.txt_ShopLljx.Text = strvalue;
        }

        /// <summary>
        /// Adds a shop-source line to grv1, numbered by the order it was added in.
        /// </summary>
        public void ShopXfly(string strvalue)
        {
            int rowIndex = this.grv1.RowCount;
            this.grv1.RowCount++;
            // Unlike the other lists, no "、" goes between the number and the text.
            this.grv1.Rows[rowIndex].Cells[0].Value = (rowIndex + 1) + strvalue;
        }

        /// <summary>
        /// Each delegate matches one UI-thread method, so the worker threads can pass it to Invoke.
        /// DeleDiquly wraps Diquly.
        /// </summary>
        public delegate void DeleDiquly(string strvalue);

        /// <summary>
        /// Used by GetLlbianhua to call AddKeywordRow.
        /// </summary>
        public delegate void DeleGjcly(string strvalue);

        /// <summary>
        /// Used by LoadItemKeywordChanges to call ItemGjcCom.
        /// </summary>
        public delegate void DeleItemGjcCom();

        /// <summary>
        /// Used by LoadItemKeywordChanges to call ItemGjcly for each drill-down line.
        /// </summary>
        public delegate void DeleItemGjcly(string strvalue);

        /// <summary>
        /// Used by GetLlbianhua to call ItemTable once, after the item rows are added.
        /// </summary>
        public delegate void DeleItemTable();

        /// <summary>
        /// Its three strings are passed in the order Itemly declares them: item line, item id,
        /// source line.
        /// </summary>
        public delegate void DeleItemly(string sss1, string bbid, string sss2);

        /// <summary>
        /// Used by GetLlbianhua to call SetQueryButtonIdle when the analysis ends.
        /// </summary>
        public delegate void DeleLlbhCom();

        /// <summary>
        /// Used by GetLlbianhua to call ShopLlxs with the summary text.
        /// </summary>
        public delegate void DeleShopLlxs(string strvalue);

        /// <summary>
        /// Used by GetLlbianhua to call ShopXfly for each shop-source line.
        /// </summary>
        public delegate void DeleShopXfly(string strvalue);
    }
}
