using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using System.Web;
using System.Windows.Forms;
using userLib;
using System.Threading;
using YingLuo.Common;
using updateData.Properties;
namespace updateData
{
    public partial class Form1 : Form
    {
        private delegate void SetTSText(int i,int zong,int zx);//更新后台文本信息的方法委托
        internal SQLiteDBHelper sqllite = new SQLiteDBHelper(Application.StartupPath + "\\DB\\pagedata130722.db;Pooling=true;FailIfMissing=false");//软件所需的数据库连接
        public String[] Args = new string[5];//从界面传过来的参数
        /// <summary>
        /// Created signalled, so anything waiting on it proceeds at once until it is reset. The
        /// FileDownload handler sets it again after a login cookie is captured.
        /// </summary>
        ManualResetEvent manualReset = new ManualResetEvent(true);//进程同步对象
        public Form1(String[] arg)
        {
            InitializeComponent();
            Args = arg;
            // The argument array must have at least six entries. Index 0 is the cookie, 3 the
            // token, 4 the group id and 5 the group name.
            this.Text = arg[5];//更改程序的标题
        }
        /// <summary>
        /// 启动后台词组更新线程
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            notifyIcon1.ShowBalloonTip(1000, "提示", "更新程序已启动\r\n鼠标放在图标上可以看到更新进度信息", ToolTipIcon.Info);
            // NotifyIcon.Text throws when longer than 63 characters, so a long group name limits
            // this text. Any '@' in the name is shown as a space.
            notifyIcon1.Text = string.Format("-----当前更新词组信息-----\n词组名称：{0}\n更新组数：{1}\n更新关键词数：{2}/{3}", Args[5].Replace("@", " "), "1/" + Args[4], 0, 0);
            getMoreArg.cookie = Args[0];
            getMoreArg.threadTagOne1 = 1;
            getMoreArg.manualReset = manualReset;
            getMoreArg.f = this;
            getMoreArg.wb = webBrowser1;
            getMoreArg.ni = notifyIcon1;
            Thread thread=new Thread(new ThreadStart(ceshi));
            // A background thread does not keep the process alive after Application.Exit.
            thread.IsBackground = true;
            thread.Start();
        }
        /// <summary>
        /// 后台线程实现更新词组的逻辑
        /// </summary>
        private void ceshi()
        {
            SetTSText ts=new SetTSText(settstext);//更新后台文本信息的实现
            DataTable dtp = sqllite.ExecuteDataTable("select id,word,ssrs from words where bbkuid=@bbkuid", new SQLiteParameter[] { new SQLiteParameter("@bbkuid", Args[4]) });//查询该词组中的关键词
            // Search terms for the same group. Each one is sent to getData, and its results are
            // matched against every keyword in dtp.
            DataTable dtp1 = sqllite.ExecuteDataTable("select id,word from updateinfo where bbkuid=@bbkuid", new SQLiteParameter[] { new SQLiteParameter("@bbkuid", Args[4]) });//查询我们数据库中存在的关键词
            DataTable data = null;
            if (dtp!=null&&dtp.Rows.Count!=0)
            {
                try
                {
                    int vv=dtp.Rows.Count;//关键词总数
                    int ii = dtp.Rows.Count;//剩余更新的词组关键词数
                    for (int i = 0; i < dtp1.Rows.Count; i++)
                    {
                        data = getTCData.getData(dtp1.Rows[i]["word"].ToString(), Args[0], Args[2]);//获取更新的关键词数据
                        // A search term is dropped from the queue only when its data matched none of the
                        // keywords still to update.
                        bool matched = false;
                        for (int x = 0; x < dtp.Rows.Count; x++)
                        {
                            // Single quotes are doubled so the keyword stays a valid filter
                            // literal, e.g. O'Neil becomes 'O''Neil'.
                            DataRow[] temp = data.Select("Goods_GJC='" + dtp.Rows[x][1].ToString().Replace("'", "''") + "'");//当前搜索的关键词，指定的关键词经过搜索是否有数据存在
                            if (temp.Length>0)
                            {
                            matched = true;
                            string rs = temp[0]["Goods_SSPeoples"].ToString();//当前搜索的关键词的数据
                            getMoreArg gma = new getMoreArg();//获取当前关键词所有子词（已经所属人数的）
                            gma.TaobaoToken = Args[3];
                            gma.resultYY1(dtp.Rows[x][1].ToString(), rs, dtp.Rows[x]["id"].ToString());
                            // Invoke is needed because the tray icon belongs to the UI thread. zx
                            // is counted before RemoveAt, e.g. with vv=10 and 3 rows already
                            // removed it shows 3/10.
                            this.Invoke(ts, i, vv, vv - dtp.Rows.Count);//更新后台文本界面
                            dtp.Rows.RemoveAt(x);//移除已经更新的关键词,防止重复更新
                            // RemoveAt shifts later rows down by one. Stepping x back keeps the
                            // next row from being skipped.
                            x--;
                            }

                        }
                        if (!matched && dtp.Rows.Count > 0)
                        {
                            sqllite.ExecuteNonQuery("delete from updateinfo where id=@id", new SQLiteParameter[] { new SQLiteParameter("@id", dtp1.Rows[i]["id"].ToString()) });
                        }
                    }
                    // Rows still here matched no search result, so they are written with their
                    // stored ssrs value.
                    for (int i = 0; i < dtp.Rows.Count; i++)
                    {
                        string rs = dtp.Rows[i]["ssrs"].ToString();//强行更新剩余未更新的关键词
                        getMoreArg gma = new getMoreArg();
                        gma.TaobaoToken = Args[3];
                        gma.resultYY1(dtp.Rows[i][1].ToString(), rs, dtp.Rows[i]["id"].ToString());
                    }
                }
                catch(Exception)
                {
                }
            }
           
            // Runs even when the group has no keywords or the update stopped early, so the time is
            // always stamped.
            sqllite.ExecuteNonQuery("update bbck set updateDate=datetime('now','localtime') where id=@id", new SQLiteParameter[] { new SQLiteParameter("@id", Args[4]) });//更新词组更新时间;
            notifyIcon1.ShowBalloonTip(5000, "提示", "词库信息更新完成，5秒后更新程序将退出", ToolTipIcon.Info);
            // Matches the five seconds promised in the balloon text.
            Thread.Sleep(5000);
            Application.Exit();
        }
        /// <summary>
        /// 统计当前词组中词频最高的关键词
        /// </summary>
        /// <param name="str">词组那</param>
        /// <returns>统计后的关键词</returns>
        private string TJGJC(string str) {
            // str must yield at least one token, because li[0] is read at the end.
            String s = str;
            String[] ss = s.Split(new string[]{"\r\n"," "}, StringSplitOptions.RemoveEmptyEntries);
            List<getCommWord> li = new List<getCommWord>();
            getCommWord gm = null;
            for (int i = 0; i < ss.Length; i++)
            {
                if (i == 0)
                {
                    gm = new getCommWord();
                    gm.name = ss[i];
                    gm.num += 1;
                    li.Add(gm);
                }
                else
                {
                    bool isHave = false;
                    for (int x = 0; x < li.Count; x++)
                    {
                        // Matching uses containment, not equality. A later "dresses" counts toward
                        // an earlier "dress", and only the first matching entry is counted.
                        if (ss[i].Contains(li[x].name))
                        {
                            li[x].num += 1;
                            isHave = true;
                            break;
                        }
                    }
                    if (!isHave)
                    {
                        gm = new getCommWord();
                        gm.name = ss[i];
                        gm.num += 1;
                        li.Add(gm);
                    }
                }
            }
            li.Sort(new Comparers.KeywordComparer());
            return li[0].name;
        }
        /// <summary>
        /// 后台文本的具体实现
        /// </summary>
        /// <param name="i"></param>
        /// <param name="zong"></param>
        /// <param name="zx"></param>
        private void settstext(int i, int zong,int zx) {
            notifyIcon1.Text = string.Format("-----当前更新词组信息-----\n词组名称：{0}\n更新组数：{1}\n更新关键词数：{2}/{3}", Args[5].Replace("@", " "), (i + 1) + "/" + Args[4], zx, zong);
        }

        private void 退出更新程序ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if(MessageBox.Show("更新程序正在更新词库，您确定要退出更新程序？","提醒",MessageBoxButtons.OKCancel,MessageBoxIcon.Asterisk,MessageBoxDefaultButton.Button2,MessageBoxOptions.DefaultDesktopOnly)==DialogResult.OK)
            {
                getMoreArg.threadTagOne1 = 0;
                Application.Exit();
            }
        }

        private void webBrowser1_FileDownload(object sender, EventArgs e)
        {
            HtmlDocument doc = this.webBrowser1.Document;
            if (doc != null)
            {
                if (doc.Body != null)
                {
                    String s = doc.Body.InnerText;
                    if (s == null)
                    {
                        return;
                    }
                    // When the page text shows a logged-in page, the browser cookie replaces the
                    // one from the arguments, the window is hidden and waiting work is released.
                    if (s.IndexOf("天猫 | 关于直通车") > -1 || s.IndexOf("欢迎登录淘宝直通车") > -1)
                    {
                        try
                        {
                            string getHistoryCookie = FullWebBrowserCookie.GetCookieInternal(this.webBrowser1.Url, true);
                            getMoreArg.cookie=getHistoryCookie;
                            this.Hide();
                            getMoreArg.manualReset.Set();
                            webBrowser1.Stop();
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.StackTrace + ex.Message);
                        }
                    }
                }
            }
        }

        private void Form1_Shown(object sender, EventArgs e)
        {
            // Hides the window on first show so only the tray icon is visible while the browser
            // keeps loading.
            this.Visible = false;
        }
        private void webBrowser1_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            HtmlDocument doc = webBrowser1.Document;
            if (doc.Body.InnerHtml.IndexOf("请选择要登录的直通车账户") > -1)//登录界面选择账户的操作
            {
                HtmlElement elem = webBrowser1.Document.GetElementById("m_m_h_grey");
                HtmlElementCollection elemColl = elem.GetElementsByTagName("input");
                foreach (HtmlElement vt in elem.Document.GetElementsByTagName("option"))
                {
                   if (vt.InnerText.IndexOf("我的直通车") > -1)
                    {
                        vt.SetAttribute("selected", "selected");
                        // The last input inside m_m_h_grey is clicked to submit the chosen
                        // account.
                        elemColl[elemColl.Count - 1].InvokeMember("click");
                        break;
                    }

                }
            }
        }
    }
}
