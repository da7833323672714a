using System;
using System.Windows.Forms;

namespace TaobaoSEO.winforms
{
    /// <summary>
    /// 生意参谋登录：浏览器登录后取得的 cookie 与 sycmToken 写入 GlobalSettings，
    /// 并置 RadForm1.logintype = 1。浏览器（webBrowser1）在 Mono 下无引擎，
    /// 因此也可直接填入 cookie 与 token。
    /// </summary>
    public partial class ShengYJLoad : Form
    {
        public ShengYJLoad()
        {
            InitializeComponent();
        }

        private void ShengYJLoad_Load(object sender, EventArgs e)
        {
            try
            {
                // Navigation failures are swallowed so the window still opens and the cookie and
                // token can be typed in by hand.
                this.webBrowser1.Navigate("http://sycm.taobao.com/");
            }
            catch
            {
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Both the cookie and the token are required before anything is stored.
            if (this.txtCookie.Text.Trim() == "" || this.txtToken.Text.Trim() == "")
            {
                MessageBox.Show("请先登录生意参谋！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            GlobalSettings.DefaultText = this.txtCookie.Text.Trim();
            GlobalSettings.Token = this.txtToken.Text.Trim();
            // Offset is 1 for a Tmall shop and 0 otherwise. PageLimit is taken from numPages,
            // which is kept within 1–50.
            GlobalSettings.Offset = this.chkTmall.Checked ? 1 : 0;
            GlobalSettings.PageLimit = (int)this.numPages.Value;
            RadForm1.logintype = 1;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
