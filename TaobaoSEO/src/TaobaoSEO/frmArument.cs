/*
 * Feedback window that takes a QQ number typed twice plus a comment of up to 300 characters and
 * submits them through Service.setArgument. The is_cj flag blocks a second submission of the same
 * text until the comment box is edited again. Closing the form clears the static instance, so the
 * next CreateInstance builds a fresh window.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Security.Cryptography;
using TaobaoSEO.checkUser;

namespace TaobaoSEO
{
    public partial class frmArument : Form
    {
        /// <summary>
        /// Set to true by any edit of the comment box and back to false after a successful
        /// submission. A click while it is false is reported as a duplicate.
        /// </summary>
        private bool is_cj = false;

        /// <summary>
        /// 构造函数
        /// </summary>
        private frmArument()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Checks run in order, and only the first failing one shows a message: QQ number given,
        /// confirmation given, both equal after trimming, comment not blank, comment edited since
        /// the last send.
        /// </summary>
        private void radButton1_Click(object sender, EventArgs e)
        {
            if (this.radTextBox1.Text.Trim() == "")
            {
                MessageBox.Show("请输入您的QQ号码", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else if (this.radTextBox2.Text.Trim() == "")
            {
                MessageBox.Show("确认QQ号码不能为空", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else if (this.radTextBox1.Text.Trim() != this.radTextBox2.Text.Trim())
            {
                MessageBox.Show("两次输入QQ号码簿相同！", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else if (this.radTextBox3.Text.Trim() == "")
            {
                MessageBox.Show("请输入您的意见，再提交", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else if (this.is_cj == false)
            {
                MessageBox.Show("您已经提交过该条意见，请勿重复提交！", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                Service sv = new Service();
                int count = sv.setArgument(this.radTextBox3.Text, this.radTextBox1.Text);
                // Only a positive count counts as success. Otherwise nothing is shown and is_cj
                // stays true, so the user can try again.
                if (count > 0)
                {
                    this.is_cj = false;
                    MessageBox.Show("您的意见已经提交成功，感谢您对我们软件的支持！", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }

        private void radTextBox3_TextChanged(object sender, EventArgs e)
        {
            this.is_cj = true;
        }

        private void frmArument_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Drops the singleton reference so CreateInstance does not call Show on a closed,
            // disposed form.
            instance = null;
        }
    }
}
