using System;
using System.ComponentModel;
using System.Data;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using YingLuo.Common;

namespace TaobaoSEO.AnalyzeFx
{
    /// <summary>
    /// 关键词TOP流量：每天来访关键词的浏览量（量子 keyflow/type/percent），按天一列。
    /// 最近7天的第一次查询结果存入 Analyze.KeywordTrafficTable，供分析总表使用。
    /// 地区流量（diquLlfx）是同一界面，只换了查询的视图与存入的表。
    /// </summary>
    public partial class gjcTopLlfx : UserControl
    {
        /// <summary>
        /// Set on the UI thread before the worker starts, and read by GetGjcLl to decide whether
        /// the result feeds the summary table.
        /// </summary>
        public int GjcLltype = 0;//1自选时间段，2最近7天，3最近30天
        private IContainer components = null;
        private string queryCaption = "查询关键词流量变化";

        public gjcTopLlfx()
        {
            InitializeComponent();
            this.radTabStrip10.SelectedTab = this.radTabStrip10.Items[0];
        }

        /// <summary>同一界面的另一视图：页签、查询按钮与表格第0列的标题。</summary>
        protected gjcTopLlfx(string tabText, string queryCaption, string firstColumn) : this()
        {
            this.tabItem1.Text = tabText;
            // These must stay equal: the click handler compares the button text with queryCaption,
            // and GrvCom restores it from there.
            this.rbtn_CxGjcLl.Text = this.queryCaption = queryCaption;
            this.grv_GjcLl.Columns[0].HeaderText = firstColumn + "\\时间";
        }

        private void rbtn_CxGjcLl_Click(object sender, EventArgs e)
        {
            // The caption doubles as a busy flag, so clicks are ignored while it reads "查询中...".
            if (this.rbtn_CxGjcLl.Text == queryCaption)
                zhixingGjcLl(1);
        }
        private void lkbtn_CxGjcLl7_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (lkbtn_CxGjcLl7.Text == "最近7天")
                zhixingGjcLl(2);
        }
        private void lkbtn_CxGjcLl30_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (lkbtn_CxGjcLl30.Text == "最近30天")
                zhixingGjcLl(3);
        }

        public void zhixingGjcLl(int type)
        {
            // Column 0 is the fixed name column, so any extra column or any row means an earlier
            // result. Columns are removed from the end down to index 1.
            if (this.grv_GjcLl.Columns.Count > 1 || this.grv_GjcLl.Rows.Count > 0)
            {
                if (MessageBox.Show("是否清除当前的数据？", " 提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) != DialogResult.OK)
                    return;
                this.grv_GjcLl.Rows.Clear();
                for (int i = this.grv_GjcLl.Columns.Count - 1; i > 0; i--)
                    this.grv_GjcLl.Columns.RemoveAt(i);
            }
            // These defaults cover type 2. Run on day 10, they span days 3 to 9, which gives seven
            // columns.
            DateTime stime = DateTime.Now.AddDays(-7);
            DateTime etime = DateTime.Now.AddDays(-1);
            if (type == 1)
            {
                stime = ConvertHelper.GetDateTime(gjc_StartTime.Text);
                etime = ConvertHelper.GetDateTime(gjc_EndTime.Text);
                if (stime > etime)
                {
                    MessageBox.Show("开始时间不能大于结束时间！", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                this.rbtn_CxGjcLl.Text = "查询中...";
            }
            if (type == 2) this.lkbtn_CxGjcLl7.Text = "查询中...";
            if (type == 3)
            {
                // The end stays at yesterday, so type 3 yields 30 day columns.
                stime = DateTime.Now.AddDays(-30);
                this.lkbtn_CxGjcLl30.Text = "查询中...";
            }
            GjcLltype = type;
            // Only the triggering control stays enabled, and its text now fails its handler's
            // check. GrvCom re-enables all three.
            this.rbtn_CxGjcLl.Enabled = type == 1;
            this.lkbtn_CxGjcLl7.Enabled = type == 2;
            this.lkbtn_CxGjcLl30.Enabled = type == 3;
            Thread th = new Thread(new ParameterizedThreadStart(GetGjcLl));
            th.IsBackground = true;
            // The range travels as one "yyyy-MM-dd&&yyyy-MM-dd" string because the thread start
            // takes a single object. GetGjcLl splits it on "&&".
            th.Start(stime.ToString("yyyy-MM-dd") + "&&" + etime.ToString("yyyy-MM-dd"));
        }

        /// <summary>
        /// 按天请求关键词来源，得到“关键词 + 每天浏览量”的表（第0列关键词，其余列名为 yyyy-MM-dd）。
        /// </summary>
        public static DataTable GetGjcTable(DateTime stime, DateTime etime)
        {
            return GetFlowTable(stime, etime, "关键词", "keyflow/type/percent?days={0}..{0}&app=1&offset=0&limit=100&_s={1}&_c=OR.C%5B16%5D", "keyword", "pv_times");
        }

        /// <summary>
        /// 按天请求量子视图 view（{0} 为日期，{1} 为会话），每条记录 {"name":"…","pv":N} 以 name 与 pv 为键，
        /// 得到“名称 + 每天浏览量”的表（第0列 firstColumn，其余列名为 yyyy-MM-dd，缺的天为 "0"）。
        /// </summary>
        protected static DataTable GetFlowTable(DateTime stime, DateTime etime, string firstColumn, string view, string name, string pv)
        {
            DataTable dt = new DataTable();
            dt.Columns.Add(firstColumn, typeof(string));
            // Both ends are inclusive and compared by date only. One request is made per day, in
            // sequence.
            for (DateTime day = stime.Date; day <= etime.Date; day = day.AddDays(1))
            {
                string d = day.ToString("yyyy-MM-dd");
                dt.Columns.Add(d, typeof(string));
                string html = ShopLlfx.LlShop_GetHtmlString("http://api.linezing.com/=/view/" + string.Format(view, d, UserSession.SearchSessionKey));
                // Only brace pairs with no nested braces match, so each flat record is read on its
                // own.
                foreach (Match record in Regex.Matches(html, "\\{[^{}]*\\}"))
                {
                    string key = Regex.Match(record.Value, "\"" + name + "\":\"([^\"]*)\"").Groups[1].Value;
                    Match views = Regex.Match(record.Value, "\"" + pv + "\":\\s*(\\d+)");
                    // Records without a quoted name or a numeric pv are skipped.
                    if (key == "" || !views.Success) continue;
                    // Single quotes are doubled for the Select filter. A name already seen on an
                    // earlier day reuses its row, and a repeat on the same day overwrites that
                    // day's value.
                    DataRow[] found = dt.Select(firstColumn + "='" + key.Replace("'", "''") + "'");
                    DataRow row = found.Length > 0 ? found[0] : dt.NewRow();
                    row[0] = key;
                    row[d] = views.Groups[1].Value;
                    if (found.Length == 0) dt.Rows.Add(row);
                }
            }
            // Days on which a name did not appear read "0". All counts stay strings.
            for (int i = 0; i < dt.Rows.Count; i++)
                for (int j = 1; j < dt.Columns.Count; j++)
                    if (dt.Rows[i][j] == DBNull.Value) dt.Rows[i][j] = "0";
            return dt;
        }

        public void GetGjcLl(object value)
        {
            try
            {
                string[] days = value.ToString().Split(new string[] { "&&" }, StringSplitOptions.None);
                DataTable dt = GetTable(ConvertHelper.GetDateTime(days[0]), ConvertHelper.GetDateTime(days[1]));
                // 与店铺流量相同：只在最近7天查询、且表尚未填充时写入共享表。
                if (GjcLltype == 2)
                    KeepForSummary(dt);
                if (dt.Rows.Count > 0)
                    this.Invoke(new Action<DataTable>(GrvGjcList), dt);
                else
                    MessageBox.Show("该时间段下暂未获取到数据！", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch { }
            // Errors are dropped, but this still runs, so the buttons always return to idle.
            this.Invoke(new MethodInvoker(GrvCom));
        }

        protected virtual DataTable GetTable(DateTime stime, DateTime etime)
        {
            return GetGjcTable(stime, etime);
        }

        protected virtual void KeepForSummary(DataTable dt)
        {
            if (Analyze.KeywordTrafficTable == null)
                Analyze.KeywordTrafficTable = dt;
        }

        public void GrvGjcList(DataTable dt)
        {
            // Column 0 already exists from the designer, so data column j maps to grid cell j.
            for (int i = 1; i < dt.Columns.Count; i++)
                this.grv_GjcLl.Columns.Add(dt.Columns[i].ColumnName, dt.Columns[i].ColumnName);
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                int index = this.grv_GjcLl.Rows.Add();
                for (int j = 0; j < dt.Columns.Count; j++)
                    this.grv_GjcLl.Rows[index].Cells[j].Value = dt.Rows[i][j].ToString();
            }
        }

        public void GrvCom()
        {
            this.rbtn_CxGjcLl.Text = queryCaption;
            this.lkbtn_CxGjcLl7.Text = "最近7天";
            this.lkbtn_CxGjcLl30.Text = "最近30天";
            this.rbtn_CxGjcLl.Enabled = true;
            this.lkbtn_CxGjcLl7.Enabled = true;
            this.lkbtn_CxGjcLl30.Enabled = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }
    }
}
