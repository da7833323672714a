using System;
using System.ComponentModel;
using System.Windows.Forms;
using TaobaoSEO.FilterWord;

namespace TaobaoSEO.UpdateTitle
{
    /// <summary>
    /// 可更换小标题的宝贝一行：序号、图片、当前标题、可编辑的新小标题；“备用标题”列出该宝贝的备用小标题，
    /// “同步”把新小标题推送到店铺。控件名即宝贝ID。
    /// </summary>
    public partial class UBBListControl : UserControl
    {
        public delegate void BtnClickHandle(object sender, MeEventArgs e);
        public event BtnClickHandle SelectBBTitleAction;
        public event BtnClickHandle UpdateBBXiaoTitleAction;
        private IContainer components = null;
        private string bbkuid;
        private string oldName;

        public UBBListControl(int index, string bbkuid, string name, string picUrl, string bbid)
        {
            InitializeComponent();
            this.bbkuid = bbkuid;
            this.oldName = name;
            // The control name carries the item id, and both events send it as this.Name.
            this.Name = bbid;
            this.label1.Text = index.ToString();
            this.lblName.Text = name;
            this.txtXiaoTitle.Text = name;
            // Rows stack by their number in the list.
            this.Top = (index - 1) * this.Height;
            if (!string.IsNullOrEmpty(picUrl))
            {
                // Any failure while setting the image location is swallowed, so the row still
                // shows without a picture.
                try { this.pictureBox1.ImageLocation = picUrl; } catch { }
            }
        }

        /// <summary>新小标题（可编辑）。</summary>
        public string SetXiaoTitle
        {
            // The value is trimmed, so a whitespace-only title counts as empty and sync is
            // refused.
            get { return this.txtXiaoTitle.Text.Trim(); }
            set { this.txtXiaoTitle.Text = value; }
        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (this.SelectBBTitleAction != null)
                this.SelectBBTitleAction(this, new MeEventArgs(new string[] { this.bbkuid, this.Name }));
        }

        private void linkLabel2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (this.SetXiaoTitle == "")
            {
                MessageBox.Show("小标题不能为空", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (this.UpdateBBXiaoTitleAction != null)
                this.UpdateBBXiaoTitleAction(this, new MeEventArgs(new string[] { this.oldName, this.Name }));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }
    }
}
