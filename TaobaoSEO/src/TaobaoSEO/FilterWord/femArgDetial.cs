using System;
using System.Text;
using System.Windows.Forms;
using userLib;

namespace TaobaoSEO.FilterWord
{
    /// <summary>
    /// "参数详情": the statistics of one filtered-out keyword (frmReback's detail column). isCS
    /// marks rows that came from the dgvCS grid, whose third figure is the share (占比) rather
    /// than the click count.
    /// </summary>
    public partial class femArgDetial : Form
    {
        public femArgDetial(RowArg rowArg, bool isCS, string keyword)
        {
            InitializeComponent();
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("关键词：" + keyword);
            sb.AppendLine("搜索人数：" + rowArg.ssrs);
            sb.AppendLine("搜索次数：" + rowArg.sscs);
            if (isCS)
                sb.AppendLine("占比：" + rowArg.zb);
            sb.AppendLine("点击次数：" + rowArg.djcs);
            sb.AppendLine("商城点击比：" + rowArg.scdjb);
            sb.AppendLine("点击率：" + rowArg.djl);
            sb.AppendLine("宝贝数：" + rowArg.bbsl);
            sb.AppendLine("转化率：" + rowArg.zhl);
            sb.AppendLine("直通车：" + rowArg.ztc);
            this.label1.Text = sb.ToString();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
