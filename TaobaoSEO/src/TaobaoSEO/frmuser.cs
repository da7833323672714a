using System;
using System.Windows.Forms;

namespace TaobaoSEO
{
    /// <summary>
    /// 用户认证信息：显示当前用户与到期时间（strRF[0]）。同一时间只开一个窗口。
    /// </summary>
    public partial class frmuser : Form
    {
        private static frmuser instance = null;

        private frmuser(string[] strRF)
        {
            InitializeComponent();
            // The user name shown is UserSession.DataFolder.
            this.lblUser.Text = "用户名：" + UserSession.DataFolder;
            this.lblExpire.Text = "到期时间：" + ((strRF != null && strRF.Length > 0) ? strRF[0] : "未认证");
        }

        /// <summary>
        /// While a window is open it is reused, so the strRF passed then is ignored. Either way the
        /// window is shown and brought to the front.
        /// </summary>
        public static frmuser CreateInstance(string[] strRF)
        {
            if (instance == null || instance.IsDisposed)
            {
                instance = new frmuser(strRF);
            }
            instance.Show();
            instance.Activate();
            return instance;
        }

        private void frmuser_FormClosed(object sender, FormClosedEventArgs e)
        {
            instance = null;
        }
    }
}
