using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace TaobaoSEO
{
    /// <summary>
    /// 排名走势：setData 收到 [[年,月,日,时,分,…,间隔毫秒],[{"关键词":[排名,…]},…]]，
    /// 第 i 个排名对应 起始时间 + i×间隔，按时间逐行列出各关键词的排名。同一时间只开一个窗口。
    /// </summary>
    public partial class frmReport : Form
    {
        private static frmReport instance = null;

        private frmReport()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns the open window, or a new one if none is open or it was disposed. Unlike the
        /// other forms here, it does not show the window, so the caller must call Show.
        /// </summary>
        public static frmReport CreateIntance()
        {
            if (instance == null || instance.IsDisposed)
            {
                instance = new frmReport();
            }
            return instance;
        }

        public void setData(string data)
        {
            this.lvRank.Items.Clear();
            this.lvRank.Columns.Clear();
            this.lvRank.Columns.Add("时间", 130);
            // The columns are cleared first, so input that fails here leaves only the 时间 column.
            // Non-numeric fields make int.Parse or double.Parse throw.
            Match head = Regex.Match(data, @"^\[\[([^\]]*)\]");
            if (!head.Success) return;
            string[] nums = head.Groups[1].Value.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            if (nums.Length < 6) return;
            // Seconds are always 0, and any field between the minute and the last field is
            // ignored. The last field is the step in milliseconds: with a start of 08:00 and a
            // step of 3600000, row 2 reads 10:00.
            DateTime start = new DateTime(int.Parse(nums[0]), int.Parse(nums[1]), int.Parse(nums[2]), int.Parse(nums[3]), int.Parse(nums[4]), 0);
            double interval = double.Parse(nums[nums.Length - 1]);
            List<string[]> ranks = new List<string[]>();
            int rows = 0;
            // Each {"keyword":[ranks]} object becomes one column. The row count is the longest
            // rank list, and shorter lists are padded with blanks.
            foreach (Match m in Regex.Matches(data, @"\{""([^""]*)"":\[([^\]]*)\]\}"))
            {
                this.lvRank.Columns.Add(m.Groups[1].Value, 100);
                string[] r = m.Groups[2].Value.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                ranks.Add(r);
                rows = Math.Max(rows, r.Length);
            }
            for (int i = 0; i < rows; i++)
            {
                ListViewItem item = new ListViewItem(start.AddMilliseconds(interval * i).ToString("yyyy-MM-dd HH:mm"));
                foreach (string[] r in ranks)
                {
                    item.SubItems.Add(i < r.Length ? r[i] : "");
                }
                this.lvRank.Items.Add(item);
            }
        }

        private void frmReport_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Clearing the field makes the next CreateIntance call build a fresh window.
            instance = null;
        }
    }
}
