using System;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;

namespace TaobaoSEO.AnalyzeFx
{
    /// <summary>
    /// 店铺经营：所选时间段内成交件数最多的宝贝（量子 itemsell/type/top，与宝贝转化率同一接口）。
    /// </summary>
    public partial class ShopBusiness : UserControl
    {
        private IContainer components = null;

        public ShopBusiness()
        {
            InitializeComponent();
            this.radTabStrip10.SelectedTab = this.radTabStrip10.Items[0];
        }

        private void rbtn_CxJy_Click(object sender, EventArgs e)
        {
            // The button text doubles as a busy flag, so clicks are ignored while it reads
            // "查询中...".
            if (this.rbtn_CxJy.Text == "查询店铺经营")
                zhixingJy(jy_StartTime.Value, jy_EndTime.Value);
        }
        private void lkbtn_CxJy7_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Covers the seven whole days before today, from today-7 through today-1.
            zhixingJy(DateTime.Now.AddDays(-7), DateTime.Now.AddDays(-1));
        }
        private void lkbtn_CxJy30_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            zhixingJy(DateTime.Now.AddDays(-30), DateTime.Now.AddDays(-1));
        }

        public void zhixingJy(DateTime stime, DateTime etime)
        {
            // Only the date parts are compared, so equal days with any times pass.
            if (stime.Date > etime.Date)
            {
                MessageBox.Show("开始时间不能大于结束时间！", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            this.grv_Jy.Rows.Clear();
            this.rbtn_CxJy.Text = "查询中...";
            Thread th = new Thread(new ParameterizedThreadStart(GetJy));
            th.IsBackground = true;
            // The worker gets the range as start and end day in yyyy-MM-dd joined by "..".
            th.Start(stime.ToString("yyyy-MM-dd") + ".." + etime.ToString("yyyy-MM-dd"));
        }

        public void GetJy(object value)
        {
            try
            {
                string url = "http://api.linezing.com/=/view/itemsell/type/top?days=" + value + "&dtype=d&toptype=alipay_auction_num&_s=" + UserSession.SearchSessionKey + "&_c=OR.C%5B157%5D";
                string html = ShopLlfx.LlShop_GetHtmlString(url);
                // Segment 0 precedes the first "aucid" key, so records start at index 1.
                string[] items = html.Split(new string[] { "\"aucid\"" }, StringSplitOptions.None);
                for (int i = 1; i < items.Length; i++)
                {
                    string id = items[i].Substring(items[i].IndexOf(":") + 1).Split(',', '}')[0].Trim().Trim('"');
                    string name = Field(items[i], "aucname").Trim('"');
                    string num = Field(items[i], "alipay_auction_num").Trim('"');
                    // Grid rows must be added on the UI thread.
                    this.Invoke(new MethodInvoker(delegate
                    {
                        int index = this.grv_Jy.Rows.Add();
                        this.grv_Jy.Rows[index].Cells[0].Value = id;
                        this.grv_Jy.Rows[index].Cells[1].Value = name;
                        this.grv_Jy.Rows[index].Cells[2].Value = num;
                    }));
                }
                // Fewer than two segments means no "aucid" key was found.
                if (items.Length < 2)
                    MessageBox.Show("该时间段下暂未获取到数据！", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch { }
            // Runs even after a swallowed failure, which re-enables the button.
            this.Invoke(new MethodInvoker(delegate { this.rbtn_CxJy.Text = "查询店铺经营"; }));
        }

        private static string Field(string record, string key)
        {
            int at = record.IndexOf("\"" + key + "\"");
            if (at < 0) return "";
            // Skips the key plus its two quotes, e.g. 7 + 2 = 9 characters for "aucname".
            string rest = record.Substring(at + key.Length + 2);
            rest = rest.Substring(rest.IndexOf(":") + 1).TrimStart();
            if (rest.StartsWith("\"")) return rest.Substring(1, rest.IndexOf('"', 1) - 1);
            return rest.Split(',', '}', ']')[0].Trim();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }
    }
}
