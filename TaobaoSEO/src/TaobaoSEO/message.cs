using System;
using System.Windows.Forms;

namespace TaobaoSEO
{
    /// <summary>
    /// 公告窗口：显示服务器下发的通知文字。
    /// </summary>
    public partial class message : Form
    {
        /// <summary>
        /// Nothing limits this form to one window, so each notice gets its own.
        /// </summary>
        public message(string notice)
        {
            InitializeComponent();
            this.txtNotice.Text = notice;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
