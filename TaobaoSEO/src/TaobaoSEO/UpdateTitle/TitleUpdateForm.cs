using System;
using System.ComponentModel;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.Windows.Forms;
using TaobaoSEO.FilterWord;
using userLib;

namespace TaobaoSEO.UpdateTitle
{
    /// <summary>
    /// 通用词库（TYCK）弹出框：列出 commonCK 中本用户与公共的通用词，点击一个词把它交给标题草稿；“关闭”不带内容关闭。
    /// </summary>
    public partial class TitleUpdateForm : UserControl
    {
        public delegate void BtnClickHandle(object sender, MeEventArgs e);
        public event BtnClickHandle ColseUFC;
        private IContainer components = null;
        private SQLiteDBHelper sqlh = new SQLiteDBHelper(Application.StartupPath + @"\DB\pagedata130722.db;Pooling=true;FailIfMissing=false");

        public TitleUpdateForm()
        {
            InitializeComponent();
            // Lists the current user's words (userName equal to UserSession.DataFolder) plus
            // shared rows whose userName is null, newest id first. A null table leaves the panel
            // empty.
            DataTable dt = this.sqlh.ExecuteDataTable("select id,keyWord from commonCK where userName=@userName or userName is null order by id desc", new SQLiteParameter[] { new SQLiteParameter("@userName", UserSession.DataFolder) });
            for (int i = 0; dt != null && i < dt.Rows.Count; i++)
            {
                UWord uw = new UWord(dt.Rows[i]["keyWord"].ToString(), Color.Blue);
                uw.userClickAction += new UWord.BtnClickEvent(this.OnWordClick);
                this.flowLayoutPanel1.Controls.Add(uw);
            }
        }

        private void OnWordClick(object sender, string word)
        {
            // A picked word goes out as {word, null}. The close button below sends null args
            // instead, so handlers must treat a null e as closing with nothing chosen.
            if (this.ColseUFC != null)
                this.ColseUFC(this, new MeEventArgs(new string[] { word, null }));
        }

        private void radButton1_Click(object sender, EventArgs e)
        {
            if (this.ColseUFC != null)
                this.ColseUFC(this, null);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }
    }
}
