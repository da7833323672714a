using System;
using System.ComponentModel;
using System.Data;
using System.Threading;
using System.Windows.Forms;
using YingLuo.Common;

namespace TaobaoSEO.AnalyzeFx
{
    /// <summary>
    /// 地区流量：每天各地区访客的浏览量（量子 areaflow/type/percent，记录为 "area":"…","pv":N），按天一列。
    /// 最近7天的第一次查询结果存入 Analyze.dt_DiquLl，供分析总表使用。
    /// </summary>
    public partial class diquLlfx : UserControl
    {
        public int DiquLltype = 0;//1自选时间段，2最近7天，3最近30天
        private IContainer components = null;

        public diquLlfx()
        {
            InitializeComponent();
            this.radTabStrip10.SelectedTab = this.radTabStrip10.Items[0];
        }

        private void rbtn_CxDiquLl_Click(object sender, EventArgs e)
        {
            if (this.rbtn_CxDiquLl.Text == "查询地区流量变化")
                zhixingGjcLl(1);
        }
        private void lkbtn_CxDiquLl7_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (lkbtn_CxDiquLl7.Text == "最近7天")
                zhixingGjcLl(2);
        }
        private void lkbtn_CxDiquLl30_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (lkbtn_CxDiquLl30.Text == "最近30天")
                zhixingGjcLl(3);
        }

        public void zhixingGjcLl(int type)
        {
            if (this.grv_DiquLl.Columns.Count > 1 || this.grv_DiquLl.Rows.Count > 0)
            {
                if (MessageBox.Show("是否清除当前的数据？", " 提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) != DialogResult.OK)
                    return;
                this.grv_DiquLl.Rows.Clear();
                for (int i = this.grv_DiquLl.Columns.Count - 1; i > 0; i--)
                    this.grv_DiquLl.Columns.RemoveAt(i);
            }
            DateTime stime = DateTime.Now.AddDays(-7);
            DateTime etime = DateTime.Now.AddDays(-1);
            if (type == 1)
            {
                stime = ConvertHelper.GetDateTime(diqu_StartTime.Text);
                etime = ConvertHelper.GetDateTime(diqu_EndTime.Text);
                if (stime > etime)
                {
                    MessageBox.Show("开始时间不能大于结束时间！", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                this.rbtn_CxDiquLl.Text = "查询中...";
            }
            if (type == 2) this.lkbtn_CxDiquLl7.Text = "查询中...";
            if (type == 3)
            {
                stime = DateTime.Now.AddDays(-30);
                this.lkbtn_CxDiquLl30.Text = "查询中...";
            }
            DiquLltype = type;
            this.rbtn_CxDiquLl.Enabled = type == 1;
            this.lkbtn_CxDiquLl7.Enabled = type == 2;
            this.lkbtn_CxDiquLl30.Enabled = type == 3;
            Thread th = new Thread(new ParameterizedThreadStart(GetDiquLl));
            th.IsBackground = true;
            th.Start(stime.ToString("yyyy-MM-dd") + "&&" + etime.ToString("yyyy-MM-dd"));
        }

        /// <summary>
        /// 按天请求地区流量，得到“地区 + 每天浏览量”的表（第0列地区，其余列名为 yyyy-MM-dd）。
        /// </summary>
        public static DataTable GetDiquTable(DateTime stime, DateTime etime)
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("地区", typeof(string));
            for (DateTime day = stime.Date; day <= etime.Date; day = day.AddDays(1))
            {
                string d = day.ToString("yyyy-MM-dd");
                dt.Columns.Add(d, typeof(string));
                string url = "http://api.linezing.com/=/view/areaflow/type/percent?days=" + d + ".." + d + "&offset=0&limit=100&_s=" + UserSession.SearchSessionKey + "&_c=OR.C%5B18%5D";
                string html = ShopLlfx.LlShop_GetHtmlString(url);
                string[] parts = html.Split(new string[] { "\"area\":\"", "\"pv\":" }, StringSplitOptions.None);
                for (int j = 1; j + 1 < parts.Length; j += 2)
                {
                    string area = parts[j].Split('"')[0];
                    string pv = parts[j + 1].Split(',', '}')[0].Trim();
                    DataRow[] found = dt.Select("地区='" + area.Replace("'", "''") + "'");
                    DataRow row = found.Length > 0 ? found[0] : dt.NewRow();
                    row[0] = area;
                    row[d] = pv;
                    if (found.Length == 0) dt.Rows.Add(row);
                }
            }
            for (int i = 0; i < dt.Rows.Count; i++)
                for (int j = 1; j < dt.Columns.Count; j++)
                    if (dt.Rows[i][j] == DBNull.Value) dt.Rows[i][j] = "0";
            return dt;
        }

        public void GetDiquLl(object value)
        {
            try
            {
                string[] days = value.ToString().Split(new string[] { "&&" }, StringSplitOptions.None);
                DataTable dt = GetDiquTable(ConvertHelper.GetDateTime(days[0]), ConvertHelper.GetDateTime(days[1]));
                // 与店铺流量相同：只在最近7天查询、且表尚未填充时写入共享表。
                if (DiquLltype == 2 && Analyze.dt_DiquLl == null)
                    Analyze.dt_DiquLl = dt;
                if (dt.Rows.Count > 0)
                    this.Invoke(new Action<DataTable>(GrvDiquList), dt);
                else
                    MessageBox.Show("该时间段下暂未获取到数据！", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch { }
            this.Invoke(new MethodInvoker(GrvCom));
        }

        public void GrvDiquList(DataTable dt)
        {
            for (int i = 1; i < dt.Columns.Count; i++)
                this.grv_DiquLl.Columns.Add(dt.Columns[i].ColumnName, dt.Columns[i].ColumnName);
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                int index = this.grv_DiquLl.Rows.Add();
                for (int j = 0; j < dt.Columns.Count; j++)
                    this.grv_DiquLl.Rows[index].Cells[j].Value = dt.Rows[i][j].ToString();
            }
        }

        public void GrvCom()
        {
            this.rbtn_CxDiquLl.Text = "查询地区流量变化";
            this.lkbtn_CxDiquLl7.Text = "最近7天";
            this.lkbtn_CxDiquLl30.Text = "最近30天";
            this.rbtn_CxDiquLl.Enabled = true;
            this.lkbtn_CxDiquLl7.Enabled = true;
            this.lkbtn_CxDiquLl30.Enabled = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }
    }
}
