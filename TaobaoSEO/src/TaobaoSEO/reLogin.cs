using System;
using System.Windows.Forms;

namespace TaobaoSEO
{
    /// <summary>
    /// 重新登录：登录失效时填入卖家后台的 cookie 与 _tb_token_，写回 UserSession。
    /// 同一时间只开一个窗口。
    /// </summary>
    public partial class reLogin : Form
    {
        private static reLogin instance = null;

        private reLogin()
        {
            InitializeComponent();
            this.txtCookie.Text = UserSession.BackOfficeCookie;
            this.txtToken.Text = UserSession.BackOfficeToken;
        }

        /// <summary>
        /// A reused window keeps whatever was typed into it, since the boxes are filled from
        /// UserSession only when the window is built.
        /// </summary>
        public static reLogin CreateInstance()
        {
            if (instance == null || instance.IsDisposed)
            {
                instance = new reLogin();
            }
            instance.Show();
            instance.Activate();
            return instance;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Only an empty cookie is refused. An empty token is accepted and stored.
            if (this.txtCookie.Text.Trim() == "")
            {
                MessageBox.Show("请填写登录后的cookie！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            UserSession.BackOfficeCookie = this.txtCookie.Text.Trim();
            // CookieText is set to the same cookie so that both session values match after a
            // relogin.
            UserSession.CookieText = UserSession.BackOfficeCookie;
            UserSession.BackOfficeToken = this.txtToken.Text.Trim();
            this.Close();
        }

        private void reLogin_FormClosed(object sender, FormClosedEventArgs e)
        {
            instance = null;
        }
    }
}
