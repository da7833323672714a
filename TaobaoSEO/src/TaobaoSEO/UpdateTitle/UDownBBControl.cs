/*
 * Lets a shop owner load one listed item, study its keywords and replace its title.
 * radButton1_Click or getcontrol takes the item id from a pasted link and starts two threads.
 * FetchItemKeywordStats sums seven days of search keyword clicks into UserSession, and
 * FetchItemEditPage downloads the back-office edit page, reads the category, title, picture and
 * property values, and records the item in the local SQLite table bbCK. Worker threads change
 * controls only through Invoke. lblID.Text holds the shop item id and lblID.Tag the local bbCK id,
 * and most later actions check one or both first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Web;
using System.Windows.Forms;
using HtmlAgilityPack;
using YingLuo.Common;
using Telerik.WinControls.UI;
using userLib;
namespace TaobaoSEO.UpdateTitle
{
    public partial class UDownBBControl : UserControl
    {

        /// <summary>
        /// Raised when the user agrees to build a keyword library for the loaded item. Arg[0] is
        /// the local bbCK id. Arg[1] is null from ToggleKeywordGrid and from the "点击这里" path, or
        /// the shop item id from the last branch of linkLabel1_LinkClicked. That branch calls it
        /// directly, so a listener must be attached before that link can be used.
        /// </summary>
        public event BtnClickHandle CreateAction;

        /// <summary>
        /// Raised with Arg[0] as the shop item id and Arg[1] as a title, and only for items whose
        /// bbtag is "0". ParseItemEditPage raises it with the page title, a null sender and on the
        /// page-load thread, so a listener that touches controls must marshal to the UI thread
        /// itself. radButton3_Click raises it with the new title after the shop has accepted it.
        /// </summary>
        public event BtnClickHandle UpdateBBTitleAction;
        /// <summary>
        /// Every query in this control goes through this one helper, so item, title and keyword
        /// rows all live in a single database file in the DB folder next to the executable. The UI
        /// thread and the worker threads both use it.
        /// </summary>
        userLib.SQLiteDBHelper sqlh = new userLib.SQLiteDBHelper(Application.StartupPath + @"\DB\pagedata130722.db;Pooling=true;FailIfMissing=false");
        /// <summary>
        /// Property entries of the form "label：chosen values", with each value ending in "@+@".
        /// ParseItemEditPage fills it, AddSpecRows shows it, and the first load of an item saves it
        /// to NoSXC with tag 1. It is replaced by a new list on every fetch, before the threads
        /// start.
        /// </summary>
        private List<string> keyListl;
        /// <summary>
        /// Holds the same labels as keyListl, but with the values that were not chosen. It is only
        /// written to NoSXC with tag 0 and is never displayed. The step-two mall layout adds
        /// nothing to it.
        /// </summary>
        private List<string> keyListc;
        /// <summary>
        /// Working list for one phrase during word splitting. radBtnSplitWords_Click seeds it with
        /// short words on the UI thread, and SplitPhrases and Sequencelength then use it on a
        /// worker thread. It is emptied after each phrase.
        /// </summary>
        private List<string> listst = new List<string>();
        /// <summary>
        /// Collects the split results for the whole run in the order found, duplicates included.
        /// ShowSplitResult removes the duplicates when it prints them.
        /// </summary>
        private List<string> listgjc = new List<string>();
        private IContainer components;
        /// <summary>
        /// Holds only the page-load thread started by radButton1_Click or getcontrol, so that
        /// radBtnStop can abort it. The keyword-statistics thread is never stored here.
        /// </summary>
        private Thread itemLoadThread;
        private ToolTip toolTip;
        private Panel plTitle;
        private LinkLabel linkLabel2;
        private Label label2;
        private GroupBox groupBox2;
        private Panel panel1;
        private GroupBox groupBox1;
        private TextBox lblName1;
        private TextBox txtCategory;
        private Label label3;
        private Label lblUpdate;
        private Label label4;
        private Label lblID;
        private Label label86;
        private RadButton radButton1;
        private RadTextBox radTextBox1;
        private TextBox textBox2;
        private Panel panel2;
        private Panel panel3;
        private Panel lplUpdate;
        private Label lblTitleLength;
        private RadButton radButton3;
        private Label lbloldLength;
        private RadButton radButton2;
        private RadTabStrip radTabStrip1;
        private TabItem tabItem1;
        private TabItem tabItem2;
        private GroupBox groupBox3;
        private RadButton radButton5;
        private RadTextBox radTextBox2;
        private TabItem tabItem3;
        private RadTextBox radTextBox3;
        private RadButton radButton6;
        private GroupBox groupBox4;
        private GroupBox groupBox5;
        private RadButton radButton7;
        private RadTextBox radTextBox4;
        private RadButton radButton8;
        private PictureBox pictureBox1;
        private GroupBox groupBox6;
        private Label label5;
        private TextBox textBox1;
        private RadButton radButton9;
        private Label label6;
        private Label label7;
        private Panel panel4;
        private Panel panel5;
        private Label label8;
        private Label label1;
        private LinkLabel linkLabel1;
        private GroupBox groupBox7;
        private RadTextBox radTextBox5;
        private RadButton radBtnSplitWords;
        private Panel panel6;
        private Label label9;
        private LinkLabel linkLabel3;
        private Panel panel7;
        private Label label10;
        private Button button1;
        private Button button5;
        private Button button4;
        private Button button3;
        private Button button2;
        private RadButton radBtnMark3DayWords;
        private RadButton radButton4;
        private RichTextBox lblName;
        private RadButton radBtnUnmarkRed;
        private RadButton radBtnMarkRed;
        private RadButton radBtnStop;
        private CheckBox checkBox2;
        private CheckBox checkBox1;

        public UDownBBControl()
        {
            // InitializeComponent creates every designer field, so it has to run before the panels
            // are positioned below.
            this.InitializeComponent();
            // Places the alternative-title panel just above lplUpdate, with its right edge 50 px
            // short of lplUpdate's right edge. Example: lplUpdate at Top 400 and Right 700 with a
            // 300 × 250 panel gives Top 150 and Left 350. setData and UDownBBControl_SizeChanged
            // repeat this so the panel follows layout changes.
            this.plTitle.Top = this.lplUpdate.Top - this.plTitle.Height;
            this.plTitle.Left = this.lplUpdate.Right - this.plTitle.Width - 50;
        }
        /// <summary>
        /// Exposes panel4, which BuildWordTags fills with blue word tags. The setter only swaps the
        /// field. RebuildWordTags, BuildWordTags and the resize handler then work on whatever panel
        /// it holds.
        /// </summary>
        public Panel ContentPanel
        {
            get
            {
                return this.panel4;
            }
            set
            {
                this.panel4 = value;
            }
        }
        /// <summary>
        /// Turns a grid into a fixed list: no row header, no new-row line, no context menus, and no
        /// sorting, grouping or column reordering. Column and row resizing stay allowed, and
        /// columns fit their displayed cells. An exception from any setting is swallowed, and the
        /// settings applied before it stay in place.
        /// </summary>
        private void ConfigureGridView(RadGridView gridView)
        {
            try
            {
                gridView.MasterGridViewTemplate.ShowRowHeaderColumn = false;
                gridView.MasterGridViewTemplate.AllowAddNewRow = false;
                gridView.MasterGridViewTemplate.AllowCellContextMenu = false;
                gridView.MasterGridViewTemplate.AllowColumnHeaderContextMenu = false;
                gridView.MasterGridViewTemplate.AllowColumnResize = true;
                gridView.MasterGridViewTemplate.AllowRowResize = true;
                gridView.EnableSorting = false;
                gridView.ShowGroupPanel = false;
                gridView.MasterGridViewTemplate.AllowColumnReorder = false;
                gridView.MasterGridViewTemplate.AutoSizeColumnsMode = GridViewAutoSizeColumnsMode.DisplayedCells;
            }
            catch
            {
            }

        }
        /// <summary>
        /// Prepares the control for a different item without fetching it. A url equal to the
        /// current link text changes nothing. Otherwise the property rows, draft title, ids, title,
        /// category, title panel and keyword grid are cleared. bbkuid goes into lblID.Tag while
        /// lblID.Text becomes empty, so actions that test lblID.Text stay blocked until the next
        /// fetch. Setting radTextBox1.Text also fires radTextBox1_TextChanged, which resets the
        /// library prompt and clears the candidate words.
        /// </summary>
        public void setData(string url, string bbkuid)
        {
            if (url != this.radTextBox1.Text)
            {
                this.panel1.Controls.Clear();
                this.plTitle.Top = this.lplUpdate.Top - this.plTitle.Height;
                this.plTitle.Left = this.lplUpdate.Right - this.plTitle.Width - 50;
                this.textBox2.Text = "";
                this.lblID.Text = "";
                this.lblID.Tag = bbkuid;
                this.lblName.Text = "";
                this.txtCategory.Text = "";
                this.plTitle.Visible = false;
                this.radTextBox1.Text = url;
                // The grid is found by the name "DGV", the same name that AddKeywordGrid and
                // ToggleKeywordGrid give it.
                if (this.panel3.Controls["DGV"] != null) this.panel3.Controls.Remove(this.panel3.Controls["DGV"]);
            }
        }

        /// <summary>
        /// Toggles the alternative-title panel. Each time it opens, panel2 is cleared and rebuilt
        /// from the database, so titles saved since the last opening appear. Closing only hides the
        /// panel and restores the link text.
        /// </summary>
        private void linkLabel2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (this.lblID.Text == "") MessageBox.Show("请先确定您要修改的宝贝并获取宝贝信息后再进行此操作", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            else
            {
                this.plTitle.Visible = !this.plTitle.Visible;
                if (this.plTitle.Visible)
                {
                    this.linkLabel2.Text = "关闭备用标题";
                    this.linkLabel2.LinkColor = Color.Red;
                    this.plTitle.BringToFront();
                    this.panel2.Controls.Clear();

                    UBYItemControl ll = null;
                    // Lists only rows for the local id in lblID.Tag that have tag '0'.
                    // radButton2_Click and radButton3_Click both insert their titles with that
                    // tag.
                    DataTable d = this.sqlh.ExecuteDataTable("select id,Name from bbbyNames where bbkuid=@bbkuid and tag='0'", new SQLiteParameter[] { new SQLiteParameter("@bbkuid", this.lblID.Tag.ToString()) });
                    if (d != null && d.Rows.Count != 0)
                    {
                        for (int ii = 0; ii < d.Rows.Count; ii++)
                        {
                            // Each row control gets its 1-based position, the stored title, the
                            // row id and an empty string. The use handler reads the title from
                            // Arg[1]. The delete handler reads the row id from Arg[0] and the
                            // title from Arg[1].
                            ll = new UBYItemControl((ii + 1).ToString(), d.Rows[ii]["Name"].ToString(), d.Rows[ii]["id"].ToString(), "");
                            ll.UseAction += new UBYItemControl.BtnClickHandle(this.UseAlternativeTitle);
                            ll.DeleTitleAction += new UBYItemControl.BtnClickHandle(this.DeleteAlternativeTitle);
                            int left = 0;
                            // Alternative titles stack vertically: each new item goes below the
                            // bottom of the last control.
                            if (this.panel2.Controls.Count != 0) left = this.panel2.Controls[this.panel2.Controls.Count - 1].Bottom;
                            this.panel2.Controls.Add(ll);
                            // Anchoring to left and right lets each row stretch with panel2's
                            // width, while the top anchor keeps the stacking position.
                            ll.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                            ll.Location = new Point(0, left);
                        }
                    }
                    else
                    {
                        // With no stored titles, a single fixed-size hint label is shown instead.
                        // panel2 was cleared just before, so the label is its only child.
                        Label lb = new Label();
                        lb.Text = "您没有为此宝贝设置过备用标题";
                        lb.ForeColor = Color.BurlyWood;
                        lb.Font = new Font("微软雅黑", 12);
                        this.panel2.Controls.Add(lb);
                        lb.Size = new Size(300, 40);
                        lb.Location = new Point(195, 68);
                    }
                }
                else
                {
                    // Closing restores the "view" text and the standard link blue. panel2 keeps
                    // its rows until the next opening rebuilds them.
                    this.linkLabel2.Text = "查看此宝贝备用标题";
                    this.linkLabel2.LinkColor = Color.FromArgb(0, 0, 255);
                }
            }

        }

        /// <summary>
        /// The row to remove is found by the control name "dele", so the item control raising the
        /// delete must set that name beforehand. If no control has it, the first control is
        /// removed. The controls below it then move up to close the gap.
        /// </summary>
        private void DeleteAlternativeTitle(object sender, FilterWord.MeEventArgs e)
        {
            // The prompt quotes the title from Arg[1]. Only OK goes on to delete. Cancel leaves
            // both the panel and the table untouched.
            if (MessageBox.Show("您确认要删除\r\n" + "\t“" + e.Arg[1] + "\r\n" + " 这个备用标题？", "提醒", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                int num = 0;
                for (int i = 0; i < this.panel2.Controls.Count; i++)
                {
                    Control control = this.panel2.Controls[i];
                    if (control.Name == "dele")
                    {
                        num = i;
                        break;
                    }
                }
                // Example: rows at Top 0, 30 and 60, each 30 high. Deleting index 1 sets top to
                // 30, so the last row moves from 60 to 30, and top becomes its Bottom, 60, for any
                // row after it.
                int top = this.panel2.Controls[num].Top;
                this.panel2.Controls.Remove(this.panel2.Controls[num]);
                for (int i = num; i < this.panel2.Controls.Count; i++)
                {
                    this.panel2.Controls[i].Top = top;
                    top = this.panel2.Controls[i].Bottom;
                }
                // The database row is removed by the id carried in Arg[0], after the panel has
                // been updated.
                this.sqlh.ExecuteNonQuery("delete from bbbyNames where id=@id", new SQLiteParameter[] { new SQLiteParameter("@id", e.Arg[0]) });
            }
        }

        /// <summary>
        /// Copies the chosen title into the editable title box, whose TextChanged handler then
        /// refreshes the byte counter. Only the panel is hidden here.
        /// </summary>
        private void UseAlternativeTitle(object sender, FilterWord.MeEventArgs e)
        {
            this.textBox2.Text = e.Arg[1];
            this.plTitle.Visible = false;
        }

        private void UDownBBControl_Load(object sender, EventArgs e)
        {
            // Starts on the first tab. The shared busy image goes behind the other controls and
            // stays there until a long task brings it forward.
            this.radTabStrip1.SelectedTab = this.radTabStrip1.Items[0];
            this.pictureBox1.SendToBack();
        }
        private void Grid_CellFormatting(object sender, CellFormattingEventArgs e)
        {
            // Runs for each cell as it is drawn, so every grid cell uses a size-10 font of the
            // family used elsewhere in the control. A new Font object is created on each call.
            e.CellElement.Font = new Font("微软雅黑", 10f);
        }
        /// <summary>
        /// Runs on a worker thread and reaches the controls only through Invoke. It shows the grid
        /// only when the item has a library (bbtag "0") and at least one LZCK or words row.
        /// Otherwise it shows the prompt to add keywords.
        /// </summary>
        private void LoadKeywordGrid()
        {
            AddKeywordGridHandler method = new AddKeywordGridHandler(this.AddKeywordGrid);
            SetLabelStateHandler delegate3 = new SetLabelStateHandler(this.SetControlState);
            // The bbtag lookup uses the local id that ParseItemEditPage stored in lblID.Tag. That
            // is why this method is started only after that id has been set.
            string re = this.sqlh.ExecuteScalar("select bbtag from bbCK where id=@id", new SQLiteParameter[] { new SQLiteParameter("@id", this.lblID.Tag.ToString()) }).ToString();
            if (re == "0")
            {
                DataTable dt = this.sqlh.ExecuteDataTable("select * from LZCK where bbkuid=@bbkuid", new SQLiteParameter[] { new SQLiteParameter("@bbkuid", this.lblID.Tag.ToString()) });
                DataTable dt2 = this.sqlh.ExecuteDataTable("select * from words where bbkuid=@bbkuid", new SQLiteParameter[] { new SQLiteParameter("@bbkuid", this.lblID.Tag.ToString()) });

                // Both tables are read only to test for rows. The grid control is handed the local
                // id and does not receive these tables.
                if (dt.Rows.Count == 0 && dt2.Rows.Count == 0)
                {
                    // Empty library: the prompt label and the "添加关键词" link are shown. A click on
                    // that link later goes to the last branch of linkLabel1_LinkClicked.
                    this.Invoke(delegate3, new object[] { this.label1, true, "该宝贝词库中没有关键词哦，立即" });
                    this.Invoke(delegate3, new object[] { this.linkLabel1, true, "添加关键词" });
                }
                else
                {
                    this.Invoke(delegate3, new object[] { this.label1, false, "" });
                    this.Invoke(delegate3, new object[] { this.linkLabel1, false, "" });
                    // The grid is built with the local id from lblID.Tag and handed to the UI
                    // thread through Invoke, which adds it to panel3.
                    UDGVControl udgvcontrol = new UDGVControl(this.lblID.Tag.ToString());
                    this.Invoke(method, new object[] { udgvcontrol });
                }
            }
            else
            {
                // No library yet: both controls are made visible and keep their text. After a new
                // link, radTextBox1_TextChanged has already set that text to the create-library
                // prompt.
                this.Invoke(delegate3, new object[] { this.label1, true, "" });
                this.Invoke(delegate3, new object[] { this.linkLabel1, true, "" });
            }
        }
        private void SetControlState(Control control, bool visible, string text)
        {
            // Visibility always changes. The text changes only when some is given, so callers pass
            // "" to show or hide a control without retitling it.
            control.Visible = visible;
            if (text != "")
            {
                control.Text = text;
            }
        }
        private void LoadTable(DataTable table)
        {
        }
        private void AddKeywordGrid(UDGVControl keywordGrid)
        {
            // The name "DGV" is how every other method finds, tests and removes the grid in
            // panel3. The grid's add event appends chosen words to radTextBox2 through
            // AddCandidateWords. Its clear event removes the grid through ClearKeywordGrid.
            keywordGrid.Name = "DGV";
            keywordGrid.AddAction += new UDGVControl.BtnClickHandle(this.AddCandidateWords);
            keywordGrid.ClearDGVAction += new UDGVControl.BtnClickHandle(this.ClearKeywordGrid);
            panel3.Controls.Add(keywordGrid);
            keywordGrid.BringToFront();
            // Docking after BringToFront makes the grid fill panel3 above the prompt label and the
            // link.
            keywordGrid.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// The item id is taken from the first "&amp;id=", "?id=" or "&amp;default_item_id=" in the
        /// link, up to the next '&amp;'. A link with none of these throws on shuzu1[1] and gets the
        /// "enter a correct link" message.
        /// </summary>
        private void radButton1_Click(object sender, EventArgs e)
        {
            if (this.radTextBox1.Text.Trim() == "") MessageBox.Show("请先输入宝贝详细页地址！", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            else if (this.radButton1.Text == "获取宝贝信息")
            {
                // The button text also serves as a busy flag. While it reads "获取中...", another
                // click does nothing. ParseItemEditPage sets it back on each exit path.
                try
                {
                    this.panel1.Controls.Clear();
                    if (this.panel3.Controls["DGV"] != null) panel3.Controls.Remove(this.panel3.Controls["DGV"]);
                    this.plTitle.Visible = false;
                    string temptxt = this.radTextBox1.Text.Trim();
                    // Example: a link ending in "?spm=a1&id=5566&ns=1" splits at "&id=" into two
                    // parts. The second part, "5566&ns=1", is cut at '&' to give 5566.
                    string[] shuzu1 = temptxt.Split(new string[3] { "&id=", "?id=", "&default_item_id=" }, StringSplitOptions.None);
                    string getids = shuzu1[1];

                    string idsttid = "";
                    // With no '&' after the id, the id is the rest of the link.
                    if (getids.IndexOf('&') > -1) idsttid = getids.Substring(0, getids.IndexOf('&'));
                    else idsttid = getids;
                    lblID.Text = idsttid;
                    // Both lists are replaced before the threads start. ParseItemEditPage
                    // therefore appends to fresh lists, and nothing from the previous item is
                    // saved again.
                    this.keyListl = new List<string>();
                    this.keyListc = new List<string>();
                    this.radButton1.Text = "获取中...";
                    // The keyword totals from FetchItemKeywordStats are fetched on a separate thread that is
                    // not tracked, so radBtnStop cannot stop it.
                    Thread thread = new Thread(new ParameterizedThreadStart(FetchItemKeywordStats));
                    // Unlike the page-load thread, this thread is not marked as a background
                    // thread, so it keeps running when the control goes away.
                    thread.Start(idsttid);
                }
                catch
                {
                    MessageBox.Show("请输入正确的宝贝地址", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                // Started outside the try, so a link that fails to parse returns before any page
                // load begins. Start is called without an argument, so FetchItemEditPage gets null
                // and reads the id from lblID.Text instead.
                this.itemLoadThread = new Thread(new ParameterizedThreadStart(FetchItemEditPage));
                this.itemLoadThread.IsBackground = true;
                this.itemLoadThread.Start();
            }

        }
        private void FetchItemEditPage(object state)
        {
            string txt = "";
            // Shop type "商城" selects the mall back-office host, and any other value selects the
            // regular one. Both ask for the edit page of the id in lblID.Text, with auto=false.
            if (UserSession.ShopInfo.DPLX == "商城")
                txt = "http://upload.tmall.com/auction/publish/edit.htm?item_num_id=" + this.lblID.Text + "&auto=false";
            else
                txt = "http://upload.taobao.com/auction/publish/edit.htm?item_num_id=" + this.lblID.Text + "&auto=false";
            ParseItemEditPage(txt);
        }

        /// <summary>
        /// Runs on a worker thread. Message boxes are shown directly, but every change to a control
        /// goes through Invoke.
        /// </summary>
        private void ParseItemEditPage(string editUrl)
        {
            // One delegate handles every text change made from this thread. Each Invoke call
            // blocks until the UI thread has applied the change.
            SetTextHandler method = new SetTextHandler(this.SetControlText);
            try
            {
                string html = "";
                try
                {
                    html = this.GetString(editUrl, UserSession.BackOfficeCookie);
                    // The page counts as an item edit page only if one of these three markers is
                    // present. Otherwise the link or the login cookie is assumed bad, and the
                    // input is reset.
                    if (html.IndexOf("宝贝基本信息") == -1 && html.IndexOf("商品基本信息") == -1 && !(html.IndexOf("下一步，请填写商品信息") > -1))
                    {
                        MessageBox.Show("无法获取宝贝信息，可能原因：宝贝链接有误或者登录cookie失效，请检查链接或尝试窗体右下角重新登录！", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        // Clearing the link box through Invoke also fires radTextBox1_TextChanged
                        // on the UI thread, which hides the library prompt and empties the
                        // candidate words.
                        this.Invoke(method, new object[] { this.radTextBox1, "" });
                        this.Invoke(method, new object[] { this.radButton1, "获取宝贝信息" });
                        this.Invoke(method, new object[] { this.lblID, "" });
                        return;
                    }
                    else if (html.IndexOf("本次操作错误码为") > -1 || html.IndexOf("您不能编辑不是自己的宝贝") > -1)
                    {
                        MessageBox.Show("您输入的宝贝链接不是本店宝贝，请重新填写", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        this.Invoke(method, new object[] { this.radTextBox1, "" });
                        this.Invoke(method, new object[] { this.radButton1, "获取宝贝信息" });
                        this.Invoke(method, new object[] { this.lblID, "" });
                        return;
                    }
                    // This only retries an empty page. GetString returns "" rather than throwing,
                    // so the catch below is reached only by exceptions raised elsewhere in this
                    // block.
                    if (string.IsNullOrEmpty(html))
                    {
                        Thread.Sleep(20);
                        html = this.GetString(editUrl, UserSession.BackOfficeCookie);
                    }
                }
                catch
                {
                    // Any exception from the checks above leads to one more fetch after 20 ms. The
                    // page fetched then is parsed without the marker checks.
                    Thread.Sleep(20);
                    try
                    {
                        html = this.GetString(editUrl, UserSession.BackOfficeCookie);
                    }
                    catch
                    {
                        MessageBox.Show("由于网络阻塞，无法获取宝贝信息，请稍后再获取", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        this.Invoke(method, new object[] { this.radButton1, "获取宝贝信息" }); return;
                    }

                }

                HtmlAgilityPack.HtmlDocument document = new HtmlAgilityPack.HtmlDocument();
                // The page is parsed once. Later steps run XPath queries on this tree and also
                // split the raw html string directly.
                document.LoadHtml(html);
                HtmlAgilityPack.HtmlNode documentNode = document.DocumentNode;
                string t = "";
                string tu = "";
                string ttts = "";
                // Tag changes have their own delegate because the picture address and the local id
                // are kept in Tag properties, not in shown text.
                SetTagHandler delegate4 = new SetTagHandler(this.SetControlTag);
                // Pages without the "下一步，请填写商品信息" marker use the full edit form layout. Pages with
                // it use the step-two layout handled in the else branch.
                if (html.IndexOf("下一步，请填写商品信息") == -1)
                {
                    try
                    {
                        // The category is first read as the raw text after "<li>类目：" up to the
                        // next tag. If that markup is absent, it falls back to the cate-title
                        // span.
                        t = html.Split(new string[] { "<li>类目：" }, StringSplitOptions.None)[1];
                        // Example: the raw text "<li>类目：女装&gt;连衣裙</li>" leaves "女装&gt;连衣裙</li>…".
                        // start points at the first '<', and decoding gives "女装>连衣裙". If no '<'
                        // follows, Substring(0, -1) throws and the span fallback runs.
                        int start = t.IndexOf('<');
                        string TypeCT = HttpUtility.HtmlDecode(t.Substring(0, start).Trim());
                        this.Invoke(method, new object[] { this.txtCategory, HttpUtility.HtmlDecode(TypeCT) });

                    }
                    catch
                    {
                        try
                        {
                            HtmlNode node34 = documentNode.SelectSingleNode("//span[@class='cate-title']"); //找到类目
                            string str1 = HttpUtility.HtmlDecode(node34.InnerText);
                            string temp1 = "类目：";
                            int i1 = str1.IndexOf(temp1);
                            str1 = str1.Substring(i1 + temp1.Length);
                            // The last character is cut off, so the closing character after the
                            // category name is not shown.
                            str1 = str1.Substring(0, str1.Length - 1);
                            this.Invoke(method, new object[] { this.txtCategory, HttpUtility.HtmlDecode(str1) });
                        }
                        catch
                        {
                            // If the category cannot be found either way, it is left empty and
                            // the load goes on.
                            this.Invoke(method, new object[] { this.txtCategory, "" });
                        }
                    }
                    try
                    {
                        // The title is read from the TitleID input, or from field-title when that
                        // input is absent. ttts is the title written to bbCK later.
                        HtmlAgilityPack.HtmlNode hNodeTitle = documentNode.SelectSingleNode("//input[@id='TitleID']");
                        if (hNodeTitle == null)
                            hNodeTitle = documentNode.SelectSingleNode("//input[@id='field-title']");
                        // An empty value leaves both ttts and the title box as they were, so ttts
                        // stays "".
                        if (hNodeTitle != null && hNodeTitle.Attributes["value"].Value != "")
                        {
                            ttts = hNodeTitle.Attributes["value"].Value;
                            this.Invoke(method, new object[] { this.lblName, hNodeTitle.Attributes["value"].Value });

                        }
                    }
                    catch
                    { }
                    try
                    {
                        // The main picture address comes from the hidden picUrl1 input. tu stays
                        // "" when that input is absent, and tu is stored as bbTuUrl on a first
                        // load.
                        HtmlAgilityPack.HtmlNode nodeme = documentNode.SelectSingleNode("//input[@type='hidden' and @name='picUrl1']");
                        if (nodeme != null)
                        {
                            tu = nodeme.Attributes["value"].Value;
                            // The picture URL is stored in lblName.Tag, not its Text.
                            this.Invoke(delegate4, new object[] { this.lblName, tu });
                        }
                    }
                    catch { }
                }
                else
                {
                    try
                    {
                        // In the step-two layout the title is the text of the first <h4>. Index 0
                        // is the text before it.
                        string[] zjjj = html.Split(new string[] { "<h4>", "</h4>" }, StringSplitOptions.RemoveEmptyEntries);
                        HtmlAgilityPack.HtmlNode nodes = documentNode.SelectSingleNode("//div[@class='ks-switchable-content']");
                        // Example: content "  <a href=\"#\"><img src=\"p.jpg\"></a>" splits into "
                        // " and "<img src=\"p.jpg\">". The second piece splits again at src=" and
                        // "> into "<img " and "p.jpg". A missing piece throws and is swallowed, so
                        // the title and picture stay unset.
                        string[] imgsz = nodes.InnerHtml.Split(new string[] { "<a href=\"#\">", "</a>" }, StringSplitOptions.RemoveEmptyEntries);
                        // Example: "<h1>店</h1><h4>标题</h4>" splits into "<h1>店</h1>" and "标题", and
                        // the second is shown as the title.
                        this.Invoke(method, new object[] { this.lblName, zjjj[1] });
                        tu = imgsz[1].Split(new string[] { "src=\"", "\">" }, StringSplitOptions.RemoveEmptyEntries)[1];
                        this.Invoke(delegate4, new object[] { this.lblName, tu });
                    }
                    catch { }
                }
                // Properties are read according to shop type. The mall branch handles both page
                // layouts, and the else branch below handles the regular shop layout.
                if (UserSession.ShopInfo.DPLX == "商城")
                {
                    if (html.IndexOf("下一步，请填写商品信息") == -1)
                    {

                        try
                        {
                            HtmlNode node143 = documentNode.SelectSingleNode("//input[@name='_fma.pu._0.du' and @checked='checked']");
                            {
                                //属性集合
                                HtmlNodeCollection node144 = documentNode.SelectNodes("//div[@id='J_module-property']/div/ul/li");
                                if (node144 != null)
                                {
                                    // Each property item becomes one entry in keyListl and one in
                                    // keyListc. The entry in keyListl is "label：" plus the chosen
                                    // values; the entry in keyListc is the same label plus the
                                    // values not chosen. Values are separated by "@+@". Example:
                                    // "颜色：红@+@".
                                    for (int i = 0; i < node144.Count; i++)
                                    {
                                        StringBuilder sb = new StringBuilder();
                                        StringBuilder sbwx = new StringBuilder();
                                        HtmlNode node145 = node144[i].SelectSingleNode("./label");

                                        if (node145 == null)
                                            continue;
                                        // The label text keeps its trailing full-width colon. The
                                        // skip list and AddSpecRows both rely on it.
                                        string canshu = node145.InnerText.Trim();
                                        // Brand, main-picture source, item number and any price
                                        // field are never collected as keywords.
                                        if (canshu == "品牌：" || canshu == "主图来源：" || canshu == "货号：" || canshu.IndexOf("价格") > -1)
                                            continue;
                                        sb.Append(canshu);
                                        sbwx.Append(canshu);
                                        // Lookups for one property item: node146 is a text input,
                                        // node147 a select, node148 any input, node148a a checkbox
                                        // input and node151 the value list. Any input is tested
                                        // first, so inputs take the first branch before a select
                                        // is considered.
                                        HtmlNode node146 = node144[i].SelectSingleNode("./span/ul/li/input[@type='text']");
                                        HtmlNode node147 = node144[i].SelectSingleNode("./span/ul/li/select");
                                        HtmlNode node148 = node144[i].SelectSingleNode("./span/ul/li/input");
                                        HtmlNode node148a = node144[i].SelectSingleNode("./span/ul/li/input[@type='checkbox']");
                                        HtmlNode node151 = node144[i].SelectSingleNode("./span/ul");
                                        if (node148 != null)
                                        {
                                            HtmlNode node149;
                                            if (node148a != null)
                                            {
                                                // Example: label "颜色：" with list items 红 (checked)
                                                // and 蓝 gives keyListl "颜色：红@+@" and keyListc
                                                // "颜色：蓝@+@". An input without a checked attribute
                                                // counts as unchosen.
                                                HtmlNodeCollection node150 = node151.SelectNodes("./li");
                                                for (int j = 0; j < node150.Count; j++)
                                                {
                                                    node149 = node150[j].SelectSingleNode("./input");
                                                    if (node149.Attributes["checked"] != null)
                                                        sb.Append(node150[j].InnerText.Trim() + "@+@");
                                                    else
                                                        sbwx.Append(node150[j].InnerText.Trim() + "@+@");
                                                }
                                                keyListl.Add(sb.ToString());
                                                keyListc.Add(sbwx.ToString());
                                            }
                                            else
                                            {
                                                // A free-text value is appended without an "@+@"
                                                // ending, for example "材质：棉". keyListc gets the bare
                                                // label.
                                                if (node146.Attributes["value"].Value != "")
                                                    sb.Append(node146.Attributes["value"].Value);
                                                keyListl.Add(sb.ToString());
                                                keyListc.Add(sbwx.ToString());
                                            }
                                        }
                                        else if (node147 != null)
                                        {
                                            string str12 = node147.InnerHtml.Trim();
                                            string[] str13 = str12.Split(new string[] { "<option" }, StringSplitOptions.RemoveEmptyEntries);
                                            // str13[0] is the text before the first <option>, so
                                            // the loop starts at 1. An option counts as chosen
                                            // when its markup contains "selected".
                                            for (int j = 1; j < str13.Length; j++)
                                            {
                                                string strx1 = str13[j].Substring(str13[j].IndexOf('>') + 1).Trim();
                                                if (str13[j].IndexOf("selected") > -1)
                                                    sb.Append(strx1 + "@+@");
                                                else
                                                    sbwx.Append(strx1 + "@+@");
                                            }
                                            keyListl.Add(sb.ToString());
                                            keyListc.Add(sbwx.ToString());
                                        }
                                    }
                                }
                            }
                        }
                        catch
                        {
                        }
                    }
                    else
                    {
                        // Step-two mall layout: properties come from the propTable cells, and only
                        // keyListl is filled, so keyListc stays empty for this item.
                        HtmlNode node144 = documentNode.SelectSingleNode("//table[@class='propTable']");   //属性table节点
                        HtmlNodeCollection node145 = node144 == null ? null : node144.SelectNodes(".//td");
                        // The cells alternate between a name and a value, so i also steps over the
                        // value cell. An empty name cell ends the table, and the brand row is
                        // skipped whole.
                        for (int i = 0; node145 != null && i < node145.Count; i++)
                        {
                            if (node145[i].InnerText.Trim().Equals(""))
                                break;
                            if (node145[i].InnerText.Trim().Equals("品牌"))
                            { i++; }
                            else
                            {
                                // A value with commas is a combined property. Each part gets its
                                // own "@+@" ending so that later splits treat the parts
                                // separately.
                                if (node145[i + 1].InnerText.Replace("举报", "").Replace("修改", "").Trim().Split(',').Length > 1)
                                {
                                    //联合属性拆分
                                    string strx1 = "";
                                    for (int j = 0; j < node145[i + 1].InnerText.Replace("举报", "").Replace("修改", "").Trim().Split(',').Length; j++)
                                    {
                                        strx1 += node145[i + 1].InnerText.Replace("举报", "").Replace("修改", "").Trim().Split(',')[j] + "@+@";
                                    }
                                    // Example: name cell "颜色" and value cell "红,蓝举报修改" give
                                    // "颜色：红@+@蓝@+@". The report and edit link texts are removed
                                    // before splitting.
                                    keyListl.Add(node145[i].InnerText.Trim() + "：" + strx1);
                                }
                                else
                                    keyListl.Add(node145[i].InnerText.Trim() + "：" + node145[i + 1].InnerText.Replace("举报", "").Replace("修改", "").Trim() + "@+@");
                                // Steps over the value cell just used, so the loop's own i++ lands
                                // on the next name cell.
                                i++;
                            }
                        }

                    }
                }
                else
                {

                    // Regular-shop layout: properties sit in the itemproperties list item, one li
                    // per property.
                    HtmlNode nodeSx = documentNode.SelectSingleNode("//li[@id='itemproperties']");
                    if (nodeSx != null)
                    {
                        HtmlNodeCollection nodeSxs = nodeSx.SelectNodes("./span/div/div/ul/li");
                        if (nodeSxs != null)
                        {
                            for (int i = 0; i < nodeSxs.Count; i++)
                            {
                                StringBuilder sb = new StringBuilder();
                                StringBuilder sbwx = new StringBuilder();
                                HtmlNode node145 = nodeSxs[i].SelectSingleNode("./label");
                                if (node145 == null)
                                    continue;
                                string canshu = node145.InnerText.Trim();
                                if (canshu == "品牌：" || canshu == "主图来源：" || canshu == "货号：" || canshu.IndexOf("价格") > -1)
                                    continue;
                                sb.Append(canshu);
                                sbwx.Append(canshu);
                                // Unlike the mall layout, the text input is looked for directly
                                // under the span, and its value gets an "@+@" ending, for example
                                // "材质：棉@+@".
                                HtmlNode node146 = nodeSxs[i].SelectSingleNode("./span/input[@type='text']");
                                HtmlNode node147 = nodeSxs[i].SelectSingleNode("./span/ul/li/select");
                                HtmlNode node148 = nodeSxs[i].SelectSingleNode("./span/ul/li/input");
                                if (node146 != null)
                                {
                                    if (node146.Attributes["value"].Value != "")
                                        sb.Append(node146.Attributes["value"].Value + "@+@");
                                    keyListc.Add(sbwx.ToString());
                                    keyListl.Add(sb.ToString());
                                }
                                else if (node147 != null)
                                {
                                    string str12 = node147.InnerHtml.Trim();
                                    string[] str13 = str12.Split(new string[] { "<option" }, StringSplitOptions.RemoveEmptyEntries);
                                    for (int j = 1; j < str13.Length; j++)
                                    {
                                        string strx1 = str13[j].Substring(str13[j].IndexOf('>') + 1).Trim();
                                        if (str13[j].IndexOf("selected") > -1)
                                            sb.Append(strx1 + "@+@");
                                        else
                                            sbwx.Append(strx1 + "@+@");
                                    }
                                    keyListl.Add(sb.ToString());
                                    keyListc.Add(sbwx.ToString());
                                }
                                else if (node148 != null)
                                {
                                    // "../../li" climbs from the first input to its list and takes
                                    // every li in it. All options of the group are visited:
                                    // checked ones go to keyListl and the rest to keyListc.
                                    HtmlNodeCollection node149 = node148.SelectNodes("../../li");
                                    for (int j = 0; j < node149.Count; j++)
                                    {
                                        HtmlNode node150 = node149[j].SelectSingleNode("./input");
                                        if (node150.Attributes["checked"] != null)
                                            sb.Append(node149[j].InnerText.Trim() + "@+@");
                                        else
                                            sbwx.Append(node149[j].InnerText.Trim() + "@+@");
                                    }
                                    keyListl.Add(sb.ToString());
                                    keyListc.Add(sbwx.ToString());
                                }
                            }
                        }
                    }
                }
                #region 提交到数据库

                // bbCK is keyed by the shop item id. An existing row keeps its local id, and only
                // its title is updated. A new row is inserted and its new id is read back.
                DataTable dt = this.sqlh.ExecuteDataTable("select * from bbCK where bbid=@bbid", new SQLiteParameter[] { new SQLiteParameter("@bbid", this.lblID.Text) });
                if (dt != null && dt.Rows.Count != 0)
                {
                    // The stored title is refreshed only when the page title differs. Example:
                    // stored "旧标题" and page "新标题" lead to an update, while equal titles leave the
                    // row untouched.
                    if (ttts != dt.Rows[0]["bbName"].ToString())
                        this.sqlh.ExecuteNonQuery("update bbCK set bbName=@bbName where bbid=@bbid", new SQLiteParameter[] { new SQLiteParameter("@bbName", ttts), new SQLiteParameter("@bbid", this.lblID.Text) });
                    // From here on lblID.Tag holds the local bbCK id, which bbkuid columns in
                    // other tables refer to. lblID.Text keeps the shop item id.
                    this.Invoke(delegate4, new object[] { this.lblID, dt.Rows[0]["id"].ToString() });
                    // bbtag "0" marks an item that has a keyword library. Only such items tell the
                    // listener that the title changed.
                    if (dt.Rows[0]["bbtag"].ToString() == "0")
                        if (this.UpdateBBTitleAction != null)
                            this.UpdateBBTitleAction(null, new FilterWord.MeEventArgs(new string[2] { this.lblID.Text, ttts }));
                }
                else
                {
                    // New rows are inserted with bbtag 1. The property words are written to NoSXC
                    // only on the first load of an item: tag 1 for chosen values and tag 0 for
                    // unchosen ones.
                    string str61 = "insert into bbCK (bbId,bbName,bbUrl,bbTuUrl,bbLm,createDate,bbtag,userName) values(@bbId,@bbName,@bbUrl,@bbTuUrl,@bbLm,@createDate,@bbtag,@userName);select max(id) from bbCK";
                    // Fields of the new row: the shop id, the page title, the trimmed link, the
                    // picture address, the category read back from txtCategory (already set
                    // through Invoke), the current time, bbtag 1 and UserSession.DataFolder as the
                    // user name.
                    SQLiteParameter[] parameters = new SQLiteParameter[] {
                new SQLiteParameter("@bbId", this.lblID.Text), new SQLiteParameter("@bbName", ttts), new SQLiteParameter("@bbUrl", this.radTextBox1.Text.Trim()), new SQLiteParameter("@bbTuUrl", tu), new SQLiteParameter("@bbLm", this.txtCategory.Text), new SQLiteParameter("@createDate", DateTime.Now), new SQLiteParameter("@bbtag", 1), new SQLiteParameter("@userName", UserSession.DataFolder)
            };
                    // The insert and "select max(id)" run as one command. ExecuteScalar returns
                    // the value of that select, which is taken as the new row's id.
                    string bbkuid = this.sqlh.ExecuteScalar(str61, parameters).ToString();
                    this.Invoke(delegate4, new object[] { this.lblID, bbkuid });
                    // One NoSXC row per entry. The tag is sent as the text "1" or "0", and bbkuid
                    // is the new local id, read back from lblID.Tag after the Invoke above.
                    for (int i = 0; i < keyListl.Count; i++)
                    {
                        str61 = "insert into NoSXC (keyWord,tag,bbkuid) values(@keyWord,@tag,@bbkuid)";
                        parameters = new SQLiteParameter[] { new SQLiteParameter("@keyWord", this.keyListl[i]), new SQLiteParameter("@tag", "1"), new SQLiteParameter("@bbkuid", this.lblID.Tag.ToString()) };
                        this.sqlh.ExecuteNonQuery(str61, parameters);
                    }
                    for (int i = 0; i < keyListc.Count; i++)
                    {
                        str61 = "insert into NoSXC (keyWord,tag,bbkuid) values(@keyWord,@tag,@bbkuid)";
                        parameters = new SQLiteParameter[] { new SQLiteParameter("@keyWord", this.keyListc[i]), new SQLiteParameter("@tag", "0"), new SQLiteParameter("@bbkuid", this.lblID.Tag.ToString()) };
                        this.sqlh.ExecuteNonQuery(str61, parameters);
                    }
                }
                #endregion
                // The keyword grid is loaded on another thread, after the bbCK row exists, because
                // LoadKeywordGrid reads bbtag by the id just stored in lblID.Tag.
                Thread thread1 = new Thread(new ThreadStart(this.LoadKeywordGrid));
                thread1.IsBackground = true;
                thread1.Start();
                // Only keyListl, the chosen values, is shown as property rows.
                ShowSpecsHandler delegate1 = new ShowSpecsHandler(this.ShowSpecs);
                this.Invoke(delegate1, new object[] { keyListl });
                // Reached only after a full load. The early-return paths above reset the button
                // themselves.
                this.Invoke(method, new object[] { this.radButton1, "获取宝贝信息" });
            }
            catch
            {
                this.Invoke(method, new object[] { this.radButton1, "获取宝贝信息" });
                // The button text is restored, and the thread ends here.
                return;
            }

        }
        /// <summary>
        /// Invoke target for the property rows. It forwards to AddSpecRows on the UI thread.
        /// </summary>
        private void ShowSpecs(List<string> str)
        {
            this.AddSpecRows(str);
        }
        private void AddSpecRows(List<string> str)
        {
            USXControl uuc = null;
            for (int i = 0; i < str.Count; i++)
            {
                string ss = str[i];
                // Entries are split on the full-width colon. The part after it has its "@+@"
                // markers removed, so several chosen values run together in the display.
                string[] c = ss.Split('：');
                // Example: "颜色：红@+@蓝@+@" splits into "颜色" and "红@+@蓝@+@", shown as "颜色 ：" and
                // "红蓝". A value that contains another '：' keeps only the part before it.
                uuc = new USXControl(c[0] + " ：", c[1].Replace("@+@", ""));
                int left = 0;
                // Each new row is placed under the last control added, which gives a vertical
                // stack.
                if (this.panel1.Controls.Count != 0)
                    left = this.panel1.Controls[this.panel1.Controls.Count - 1].Bottom;
                this.panel1.Controls.Add(uuc);
                uuc.Location = new Point(0, left);
                uuc.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            }
        }
        /// <summary>
        /// Invoke target that sets a control's Text on behalf of a worker thread.
        /// </summary>
        private void SetControlText(Control control, string text)
        {
            control.Text = text;
        }
        /// <summary>
        /// Invoke target for Tag. It is used for the picture address on lblName and the local id on
        /// lblID.
        /// </summary>
        private void SetControlTag(Control control, string tag)
        {
            control.Tag = tag;
        }
        /// <summary>
        /// Fetches a back-office page with the session cookie and reads the body in the system
        /// default code page. Any failure returns "", which callers treat as "no page".
        /// </summary>
        public string GetString(string url, string cookie)
        {
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                // The content type only labels the request. The reply body is decoded with
                // Encoding.Default, the system's ANSI code page, whatever the server declares.
                request.ContentType = "text/html;charset=GBK";
                request.Method = "GET";
                // 0x7530 is 30000 ms.
                request.Timeout = 0x7530;
                // Headers.Add with a single "name:value" string sends the whole back-office cookie
                // string as one cookie header.
                request.Headers.Add("cookie:" + cookie);
                request.UserAgent = "Mozilla/5.0 (Windows NT 6.1) AppleWebKit/537.1 (KHTML, like Gecko) Chrome/21.0.1180.89 Safari/537.1";
                request.Referer = "http://lz.taobao.com/";
                HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.Default);
                string str = reader.ReadToEnd();
                reader.Close();
                response.Close();
                return str;
            }
            catch
            {
                return "";
            }
        }

        private void NoOp(object state)
        {

        }

        /// <summary>
        /// The counter expects lblTitleLength to hold three space-separated parts. Only the middle part is
        /// rewritten, with the title's GB2312 byte length against 60.
        /// </summary>
        private void textBox2_TextChanged(object sender, EventArgs e)
        {

            // Example: a label "A 12/60 B" and the title 新款T恤, which GB2312 encodes in 2+2+1+2 = 7
            // bytes, give "A 7/60 B". A label with fewer than three space-separated parts makes
            // Split(' ')[2] throw.
            this.lblTitleLength.Text = this.lblTitleLength.Text.Split(' ')[0] + " " + Encoding.GetEncoding("gb2312").GetBytes(this.textBox2.Text).Length + "/60 " + this.lblTitleLength.Text.Split(' ')[2];
        }

        private void textBox2_KeyPress(object sender, KeyPressEventArgs e)
        {
            // At 59 bytes a character above 255 would take two bytes and go past 60, so it is
            // refused. From 60 bytes on, only backspace (8) is let through.
            if (Encoding.GetEncoding("gb2312").GetBytes(this.textBox2.Text).Length == 59 && e.KeyChar > 255) e.Handled = true;
            // The check measures the text before the key takes effect. Example: at 58 bytes,
            // typing 衣 (2 bytes) is allowed and reaches 60. At 59 bytes it is refused, while "a"
            // still fits.
            if (Encoding.GetEncoding("gb2312").GetBytes(this.textBox2.Text).Length >= 60 && e.KeyChar != 8) e.Handled = true;
        }

        /// <summary>
        /// Gives a text box a flat, borderless, read-only look: light blue background, firebrick
        /// text, a 9-point font and a size of 210 × 23 px.
        /// </summary>
        private void StyleReadOnlyTextBox(TextBox textBox)
        {

            textBox.BackColor = Color.FromArgb(0xe7, 0xef, 0xf9);
            textBox.BorderStyle = BorderStyle.None;
            textBox.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            textBox.ForeColor = Color.Firebrick;
            textBox.ReadOnly = true;
            textBox.Size = new Size(210, 0x17);
        }

        /// <summary>
        /// Opens or closes the keyword grid. With the grid absent and bbtag "0" for the local id,
        /// the grid is built directly. Any other bbtag offers to create a library, and a Yes raises
        /// CreateAction with the local id and null. With the grid present, it is removed.
        /// </summary>
        private void ToggleKeywordGrid(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (panel3.Controls["DGV"] == null)
            {
                string bbtag = this.sqlh.ExecuteScalar("select bbtag from bbCK where id=@id", new SQLiteParameter[] { new SQLiteParameter("@id", this.lblID.Tag.ToString()) }).ToString();
                if (bbtag == "0")
                {
                    UDGVControl udgvcontrol = new UDGVControl(this.lblID.Tag.ToString());
                    udgvcontrol.Name = "DGV";
                    udgvcontrol.AddAction += new UDGVControl.BtnClickHandle(this.AddCandidateWords);
                    udgvcontrol.ClearDGVAction += new UDGVControl.BtnClickHandle(this.ClearKeywordGrid);
                    panel3.Controls.Add(udgvcontrol);
                    udgvcontrol.BringToFront();
                    udgvcontrol.Dock = DockStyle.Fill;
                }
                else
                {
                    if (MessageBox.Show("获取更多适合宝贝的关键词需要您为宝贝建立词库，\r\n" + "建立词库后，需要您先取关键词才能使用此功能！现在是否为此宝贝建立词库？", "提醒", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
                    {
                        if (this.CreateAction != null)
                        {
                            string[] str = new string[2] { this.lblID.Tag.ToString(), null };
                            this.CreateAction(sender, new FilterWord.MeEventArgs(str));
                        }
                    }

                }

            }
            else
                panel3.Controls.Remove(panel3.Controls["DGV"]);

        }
        private void AddCandidateWords(object sender, FilterWord.MeEventArgs e)
        {
            // Example: the box "连衣裙\r\n夏季" and Arg[0] "夏季@+@雪纺@+@" give "连衣裙\r\n夏季\r\n雪纺". Only
            // incoming words are checked against the list, so repeats already typed in the box
            // stay.
            List<string> str = new List<string>();
            if (this.radTextBox2.Text != "")
            {
                string[] temp = this.radTextBox2.Text.Split(new string[2] { "\r", "\n" }, StringSplitOptions.RemoveEmptyEntries);
                for (int i = 0; i < temp.Length; i++)
                    str.Add(temp[i]);
            }
            string a1 = e.Arg[0];
            string[] strs = a1.Split(new string[] { "@+@" }, StringSplitOptions.RemoveEmptyEntries);
            for (int j = 0; j < strs.Length; j++)
            {
                if (!str.Contains(strs[j]))
                {
                    str.Add(strs[j]);
                }
            }
            this.radTextBox2.Text = ExtensionClass.listToJoin(str, "\r\n");
        }
        private void radButton2_Click(object sender, EventArgs e)
        {
            // lblTitleLength containing '-' is taken to mean the length is out of range.
            if (lblID.Text == "") MessageBox.Show("请先确定您要修改的宝贝并获取宝贝信息后再进行此操作", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            else if (this.textBox2.Text.Trim() == "") MessageBox.Show("请填写宝贝新标题后，再进行同步", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            else if (this.lblTitleLength.Text.IndexOf('-') > -1) MessageBox.Show("标题长度不符合要求，请认真填写", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            else
            {
                // The trimmed draft is used both for the duplicate check and for the insert.
                string st = this.textBox2.Text.Trim();
                // The duplicate check matches the name across all items, not just this one.
                DataTable tem = this.sqlh.ExecuteDataTable("select Name from bbbyNames where Name=@Name", new SQLiteParameter[] { new SQLiteParameter("@Name", st) });
                if (tem != null && tem.Rows.Count != 0) MessageBox.Show("此宝贝的备用标题中已经存在此标题，请勿重复添加", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                else
                {
                    string txt = "insert into bbbyNames (Name,tag,bbkuid) values(@Name,@tag,@bbkuid)";
                    // New alternative titles are stored with tag "0", the value that
                    // linkLabel2_LinkClicked filters on, under the local id.
                    SQLiteParameter[] parameters = new SQLiteParameter[] { new SQLiteParameter("@Name", st),new SQLiteParameter("@tag","0"), new SQLiteParameter("@bbkuid", this.lblID.Tag.ToString()) };
                    if (sqlh.ExecuteNonQuery(txt, parameters) > 0) MessageBox.Show("备用标题保存成功", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }

        private void radButton3_Click(object sender, EventArgs e)
        {
            // The checks run in order: an item is loaded, the draft is not empty, the length label
            // has no '-', and the draft differs from the shown title. Each failure shows its own
            // message and stops.
            if (lblID.Text == "") MessageBox.Show("请先确定您要修改的宝贝并获取宝贝信息后再进行此操作", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            else if (this.textBox2.Text.Trim() == "") MessageBox.Show("请填写宝贝新标题后，再进行同步", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            else if (lblTitleLength.Text.IndexOf('-') > -1) MessageBox.Show("标题长度不符合要求，请认真填写", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            else if (this.lblName.Text == this.textBox2.Text.Trim()) MessageBox.Show("您没有对标题做修改，请修改后再同步", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            else
            {
                // The old title comes from lblName and the new one from the trimmed draft. The id
                // passed is the shop item id, not the local one.
                string zz = this.Post_UpdateTitle(this.lblName.Text, this.textBox2.Text.Trim(), this.lblID.Text);
                // A reply counts as success only when it contains "title" and is shorter than 150
                // characters. An empty reply from a failed post, or a full HTML page, counts as
                // failure.
                if (zz.IndexOf("title") > -1 && zz.Length < 150)
                {
                    // The listener is told only for items with a library (bbtag "0"), the same
                    // rule that ParseItemEditPage applies.
                    string bbtag = this.sqlh.ExecuteScalar("select bbtag from bbCK where id=@id", new SQLiteParameter[] { new SQLiteParameter("@id", this.lblID.Tag.ToString()) }).ToString();
                    if (bbtag == "0")
                        if (this.UpdateBBTitleAction != null)
                            this.UpdateBBTitleAction(sender, new FilterWord.MeEventArgs(new string[2] { this.lblID.Text, this.textBox2.Text.Trim() }));
                    // The stored title and its change time are updated by local id.
                    string b = "update bbCK set bbName=@bbName,updateTitleDate=@updateTitleDate where id=@id";
                    SQLiteParameter[] parameters = new SQLiteParameter[] { new SQLiteParameter("@bbName", this.textBox2.Text.Trim()), new SQLiteParameter("@updateTitleDate", DateTime.Now), new SQLiteParameter("@id", this.lblID.Tag.ToString()) };
                    this.sqlh.ExecuteNonQuery(b, parameters);
                    // After the shop accepts the new title, the old title is kept as an
                    // alternative title unless it is already stored for this item.
                    DataTable dtnames = this.sqlh.ExecuteDataTable("select Name from bbbyNames where bbkuid=@bbkuid and Name=@Name", new SQLiteParameter[] { new SQLiteParameter("@bbkuid", this.lblID.Tag.ToString()), new SQLiteParameter("@Name", this.lblName.Text.Trim()) });
                    if (dtnames == null || dtnames.Rows.Count == 0)
                    {
                        string zh = "insert into bbbyNames (Name,tag,bbkuid) values(@Name,@tag,@bbkuid)";
                        SQLiteParameter[] parszh = new SQLiteParameter[] { new SQLiteParameter("@Name", this.lblName.Text), new SQLiteParameter("@tag", "0"), new SQLiteParameter("@bbkuid", this.lblID.Tag.ToString()) };
                        this.sqlh.ExecuteNonQuery(zh, parszh);
                    }
                    MessageBox.Show("宝贝标题修改成功", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    // Only "No" opens the re-login window. "Yes" and "Cancel" just close the
                    // message, so the user can press sync again.
                    if (MessageBox.Show("由于网络拥堵,无法为您完成标题修改。您需要进行一下操作(任选一种)：\r\n" + "1、请点击”是“后，重新点击 ”同步到后台“ 按钮，重新优化宝贝标题！\r\n2、如果第一种方案不能解决问题，可能是由于登录失效造成的，请点击”否“，重新登录后，再优化标题", "提醒", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Asterisk) == DialogResult.No)
                        reLogin.CreateInstance();
                }
            }
        }



        //修改标题
        public string Post_UpdateTitle(string oldstr, string newstr, string bbid)
        {
            // Posts a title change to the back office and returns the raw reply, or "" if anything
            // throws. Mall shops send only the new title with fixed bucket and type fields. Other
            // shops also send the old title, with type c. Both carry the session token and cookie,
            // and the reply is read in the system code page.
            try
            {
                #region
                string url1 = "";
                if (UserSession.ShopInfo.DPLX == "商城")
                {
                    url1 = "http://sell.tmall.com/auction/goods/goods_title.htm?_input_charset=utf-8";
                    HttpWebRequest Request1 = (HttpWebRequest)WebRequest.Create(url1);
                    string datatemp1 = "newItemTitleStr=" + UserSession.UrlEncode(newstr) + "&id=" + bbid + "&_tb_token_=" + UserSession.BackOfficeToken +
       "&bucket_id=19&type=b";
                    // ASCII encoding is enough only if UrlEncode has already made the title text
                    // ASCII-safe.
                    byte[] bs = Encoding.ASCII.GetBytes(datatemp1);
                    Request1.Method = "POST";
                    Request1.ContentType = "application/x-www-form-urlencoded";
                    Request1.Headers.Add("cookie:" + UserSession.BackOfficeCookie);
                    Request1.Referer = "http://sell.tmall.com/auction/goods/goods_on_sale.htm";
                    Request1.UserAgent = "Mozilla/5.0 (Windows NT 5.1) AppleWebKit/537.1 (KHTML, like Gecko) Chrome/21.0.1180.89 Safari/537.1";
                    Request1.ContentLength = bs.Length;
                    Stream reqStream1 = Request1.GetRequestStream();
                    reqStream1.Write(bs, 0, bs.Length);
                    reqStream1.Close();

                    HttpWebResponse wr1 = (HttpWebResponse)Request1.GetResponse();
                    StreamReader reader1 = new StreamReader(wr1.GetResponseStream(), Encoding.Default);
                    string relast1 = reader1.ReadToEnd();
                    reader1.Close();
                    wr1.Close();
                    return relast1;
                }
                #endregion
                // Any shop type other than "商城" ends up here.
                url1 = "http://sell.taobao.com/auction/goods/goods_title.htm?_input_charset=utf-8";
                HttpWebRequest Request = (HttpWebRequest)WebRequest.Create(url1);
                {
                    // The regular form sends the URL-encoded old title as well as the new one.
                    string datatemp1 = "oldtext=" + UserSession.UrlEncode(oldstr) + "&newItemTitleStr=" + UserSession.UrlEncode(newstr) + "&id=" + bbid + "&_tb_token_=" + UserSession.BackOfficeToken +
               "&type=c";
                    byte[] bs = Encoding.ASCII.GetBytes(datatemp1);
                    Request.Method = "POST";
                    Request.ContentType = "application/x-www-form-urlencoded";
                    Request.Headers.Add("cookie:" + UserSession.BackOfficeCookie);
                    Request.Referer = "http://sell.taobao.com/auction/goods/goods_on_sale.htm";
                    Request.UserAgent = "Mozilla/5.0 (Windows NT 5.1) AppleWebKit/537.1 (KHTML, like Gecko) Chrome/21.0.1180.89 Safari/537.1";
                    Request.ContentLength = bs.Length;
                    Stream reqStream1 = Request.GetRequestStream();
                    reqStream1.Write(bs, 0, bs.Length);
                    reqStream1.Close();

                    HttpWebResponse wr = (HttpWebResponse)Request.GetResponse();
                    StreamReader reader = new StreamReader(wr.GetResponseStream(), Encoding.Default);
                    string relast = reader.ReadToEnd();
                    reader.Close();
                    wr.Close();
                    return relast;
                }
            }
            catch { return ""; }
        }
        /// <summary>
        /// The link text is used as a state: "点击这里" creates a library, "刷新" reloads the grid, and
        /// any other text creates a library passing both ids. The "刷新" state is set before
        /// CreateAction runs, so the next click reloads.
        /// </summary>
        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Both ids are required: the shop id from the page load and the local id stored after
            // the bbCK row was found or inserted.
            if (this.lblID.Text == "" || this.lblID.Tag.ToString() == "") MessageBox.Show("请先获取要修改的宝贝信息", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            else
            {
                if (this.linkLabel1.Text == "点击这里")
                {
                    if (this.CreateAction != null)
                    {
                        this.label1.Text = "如果您已经为宝贝建立过词库，请点击";
                        this.linkLabel1.Text = "刷新";
                        string[] str = new string[2] { this.lblID.Tag.ToString(), null };
                        this.CreateAction(sender, new FilterWord.MeEventArgs(str));
                    }
                }
                else if (this.linkLabel1.Text == "刷新")
                {
                    // The refresh re-reads LZCK and words. If neither table has rows, the grid is
                    // removed and the add-keyword prompt replaces the refresh link.
                    DataTable re = this.sqlh.ExecuteDataTable("select * from LZCK where bbkuid=@bbkuid", new SQLiteParameter[] { new SQLiteParameter("@bbkuid", this.lblID.Tag.ToString()) });
                    DataTable re2 = this.sqlh.ExecuteDataTable("select * from words where bbkuid=@bbkuid", new SQLiteParameter[] { new SQLiteParameter("@bbkuid", this.lblID.Tag.ToString()) });
                    if (re.Rows.Count == 0 && re2.Rows.Count == 0)
                    {
                        if (this.panel3.Controls["DGV"] != null) panel3.Controls.Remove(this.panel3.Controls["DGV"]);
                        this.linkLabel1.Text = "添加关键词";
                        this.label1.Text = "该宝贝词库中没有关键词哦，立即";
                    }
                    else
                    {
                        // With keywords present, a grid is built for the local id, and the prompt
                        // is set back to its hidden create state for the next item.
                        UDGVControl udgvcontrol = new UDGVControl(this.lblID.Tag.ToString());
                        udgvcontrol.Name = "DGV";
                        udgvcontrol.AddAction += new UDGVControl.BtnClickHandle(this.AddCandidateWords);
                        udgvcontrol.ClearDGVAction += new UDGVControl.BtnClickHandle(this.ClearKeywordGrid);
                        panel3.Controls.Add(udgvcontrol);
                        udgvcontrol.BringToFront();
                        udgvcontrol.Dock = DockStyle.Fill;
                        this.linkLabel1.Text = "点击这里";
                        this.label1.Text = "您没有为此宝贝建立过词库，立即建立词库";
                        this.label1.Visible = false;
                        this.linkLabel1.Visible = false;
                    }
                }
                else
                {
                    // Any other link text, such as "添加关键词", also switches to the refresh state and
                    // raises CreateAction, this time with both the local id and the shop id.
                    this.label1.Text = "如果您已经为宝贝建立过词库，请点击";
                    this.linkLabel1.Text = "刷新";
                    string[] str = new string[] { this.lblID.Tag.ToString(), this.lblID.Text };
                    this.CreateAction(sender, new FilterWord.MeEventArgs(str));
                }
            }
        }
        /// <summary>
        /// Raised by the grid itself. It removes the grid and shows the add-keyword prompt, so the
        /// next link click takes the last branch of linkLabel1_LinkClicked.
        /// </summary>
        private void ClearKeywordGrid(object sender, FilterWord.MeEventArgs e)
        {
            if (this.panel3.Controls["DGV"] != null) panel3.Controls.Remove(this.panel3.Controls["DGV"]);
            this.linkLabel1.Text = "添加关键词";
            this.label1.Text = "该宝贝词库中没有关键词哦，立即";
            this.label1.Visible = true;
            this.linkLabel1.Visible = true;
        }

        private void radTextBox1_TextChanged(object sender, EventArgs e)
        {
            // Any change to the link, typed or set by code, resets the library prompt to its
            // hidden create state and empties the candidate words, so nothing from the previous
            // item carries over.
            this.linkLabel1.Text = "点击这里";
            this.label1.Text = "您没有为此宝贝建立过词库，立即建立词库";
            this.label1.Visible = false;
            this.linkLabel1.Visible = false;
            this.radTextBox2.Text = "";
        }
        private void RemoveBlankCandidateLines(object sender, EventArgs e)
        {
            // Example: "a\r\n\r\nb\r\n" becomes "a\r\nb". Splitting on "\r" and "\n" separately
            // also breaks a line at a lone carriage return.
            List<string> str = new List<string>();
            if (this.radTextBox2.Text != "")
            {
                string[] temp = this.radTextBox2.Text.Split(new string[2] { "\r", "\n" }, StringSplitOptions.RemoveEmptyEntries);
                for (int i = 0; i < temp.Length; i++)
                    str.Add(temp[i]);
            }
            this.radTextBox2.Text = ExtensionClass.listToJoin(str, "\r\n");
        }

        private int CheckAnyRowChecked(RadGridView gridView, int columnIndex, string message)
        {
            // Counts visible rows whose cell in columnIndex reads "True" after conversion. Hidden
            // rows never count. Returns 1 if any row qualifies; otherwise it shows the message and
            // returns 0.
            int num = 0;
            for (int i = 0; i < gridView.Rows.Count; i++)
            {
                if (ConvertHelper.GetString(gridView.Rows[i].Cells[columnIndex].Value) == "True" && gridView.Rows[i].IsVisible == true)
                {
                    num++;
                }
            }
            if (num == 0)
            {
                MessageBox.Show(message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return 0;
            }
            else return 1;
        }

        private void radButton5_Click(object sender, EventArgs e)
        {
            if (lblID.Text == "" || lblID.Tag.ToString() == "") MessageBox.Show("请先获取要修改的宝贝信息", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            else if (this.radTextBox2.Text == "") MessageBox.Show("宝贝标题备选词不能为空", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            else
            {
                // Moves the candidate words to the second tab. radTextBox3 and radTextBox5 each
                // get a copy, radTextBox2 is emptied, and both group titles show the number of
                // non-empty lines, for example 2 for "a\r\nb\r\n".
                radTabStrip1.SelectedTab = this.radTabStrip1.Items[1];
                radTextBox3.Text = this.radTextBox2.Text;
                radTextBox5.Text = this.radTextBox2.Text;
                this.radTextBox2.Text = "";
                string[] temp = this.radTextBox3.Text.Split(new string[2] { "\r", "\n" }, StringSplitOptions.RemoveEmptyEntries);
                groupBox4.Text = "标题备选词，一共 " + temp.Length + " 个";
                this.groupBox7.Text = "标题备选词，一共 " + temp.Length + " 个";
            }
        }

        private void UDownBBControl_SizeChanged(object sender, EventArgs e)
        {
            // The title panel is moved only while the main form is not minimised, since a
            // minimised form reports a collapsed size.
            if (UserSession.MainWindow != null && UserSession.MainWindow.WindowState != FormWindowState.Minimized)
                this.plTitle.Top = this.lplUpdate.Top - this.plTitle.Height;
        }

        private void radButton7_Click(object sender, EventArgs e)
        {
            // The button text serves as the busy flag, and ShowTopKeywords restores it. The busy
            // image is moved into groupBox5 and raised while the thread runs.
            if (this.radButton7.Text == "获取TOP10关键词")
            {
                this.pictureBox1.Parent = this.groupBox5;
                this.pictureBox1.Location = new Point(0, 50);
                this.pictureBox1.BringToFront();
                radButton7.Text = "获取中...";
                Thread thread = new Thread(new ThreadStart(this.FetchTopKeywords));
                thread.IsBackground = true;
                thread.Start();
            }
        }
        /// <summary>
        /// The five-keyword cap (&lt;= 5) and the summed columns from 1 onward come from the
        /// table's layout: column 0 is the keyword and the others are per-day counts. The range
        /// runs from seven days ago to yesterday.
        /// </summary>
        private void FetchTopKeywords()
        {
            string itemid = lblID.Text;
            DateTime dt = System.DateTime.Now;
            dt = dt.AddDays(-7);
            // Example: run on a given day, start is the date seven days earlier and end is
            // yesterday, both in yyyy-MM-dd form.
            string start = dt.ToString("yyyy-MM-dd");
            dt = System.DateTime.Now;
            dt = dt.AddDays(-1);
            string end = dt.ToString("yyyy-MM-dd");
            // Example: a row with keyword 连衣裙 and day columns 3, 0 and 5 becomes "连衣裙(8次)". A null
            // or empty table leaves the list empty.
            DataTable dthb = userLib.KeywordRankFetcher.table_LzGjc(itemid, start, end, UserSession.SearchSessionKey);
            List<string> liststr = new List<string>();
            if (dthb != null && dthb.Rows.Count > 0)
            {
                for (int ki = 0; ki < (dthb.Rows.Count <= 5 ? dthb.Rows.Count : 5); ki++)
                {
                    string gjcz = dthb.Rows[ki]["关键词"].ToString() + "(";
                    int lksum = 0;
                    for (int a1 = 1; a1 < dthb.Columns.Count; a1++)
                        lksum += ConvertHelper.GetInteger(dthb.Rows[ki][a1].ToString());
                    gjcz = gjcz + lksum + "次)";
                    liststr.Add(gjcz);
                }
            }
            ShowTopKeywordsHandler dd = new ShowTopKeywordsHandler(ShowTopKeywords);
            // The list is passed as the single argument of ShowTopKeywords.
            this.Invoke(dd, liststr);
        }

        private void ShowTopKeywords(List<string> lstr)
        {
            // An empty list shows "无数据". In either case the busy image goes back and the button
            // text returns to its idle form, so radButton7_Click works again.
            if (lstr.Count != 0)
                this.radTextBox4.Text = ExtensionClass.listToJoin(lstr, "\r\n");
            else
                this.radTextBox4.Text = "无数据";
            this.pictureBox1.SendToBack();
            this.radButton7.Text = "获取TOP10关键词";
        }

        private void radButton6_Click(object sender, EventArgs e)
        {
            // Removes duplicate candidate words, splitting on spaces as well as line breaks.
            // Example: "夏季 新款\r\n夏季" becomes "夏季\r\n新款" with a count of 2.
            string[] strr = this.radTextBox3.Text.Trim().Split(new string[3] { " ", "\r", "\n" }, StringSplitOptions.RemoveEmptyEntries);
            List<string> tempstr = new List<string>();
            for (int i = 0; i < strr.Length; i++)
            {
                if (!tempstr.Contains(strr[i]))
                    tempstr.Add(strr[i]);
            }
            this.groupBox4.Text = "标题备选词，一共 " + tempstr.Count + " 个";
            this.radTextBox3.Text = ExtensionClass.listToJoin(tempstr, "\r\n");
        }

        private void radButton8_Click(object sender, EventArgs e)
        {
            // Needs text in both radTextBox3 and radTextBox5. The word arrays are kept in
            // panel4.Tag and panel6.Tag, where BuildWordTags reads them, and the boxes are emptied
            // before the view moves to the third tab.
            if (this.radTextBox3.Text.Trim() != "" && this.radTextBox5.Text.Trim() != "")
            {
                this.panel4.Tag = this.radTextBox3.Text.Trim().Split(new string[2] { "\r", "\n" }, StringSplitOptions.RemoveEmptyEntries);
                this.panel6.Tag = this.radTextBox5.Text.Trim().Split(new string[2] { "\r", "\n" }, StringSplitOptions.RemoveEmptyEntries);
                this.radTextBox3.Text = "";
                this.radTextBox4.Text = "";
                this.radTextBox5.Text = "";
                this.RebuildWordTags();
                this.radTabStrip1.SelectedTab = this.radTabStrip1.Items[2];
            }

        }

        private void RebuildWordTags()
        {
            // Clears and hides the tag panels, then rebuilds them on a background thread after a
            // delay. Each call starts a new thread, so quick successive resizes queue several
            // rebuilds.
            this.panel4.Controls.Clear();
            this.panel6.Controls.Clear();
            this.panel4.Visible = false;
            this.panel5.Visible = false;
            this.panel6.Visible = false;
            Thread thread = new Thread(new ThreadStart(this.RebuildWordTagsDelayed));
            thread.IsBackground = true;
            thread.Start();
        }
        /// <summary>
        /// Waits 500 ms so the panels hidden by RebuildWordTags finish their layout, then builds the tags
        /// on the UI thread.
        /// </summary>
        private void RebuildWordTagsDelayed()
        {
            Thread.Sleep(500);
            RefreshTagsHandler method = new RefreshTagsHandler(this.BuildWordTags);
            this.Invoke(method);
        }
        private void BuildWordTags()
        {
            UWord uw = null;
            // panel4.Tag must already hold a string array. radButton8_Click sets it, and the
            // resize handler rebuilds only once panel4 has tags.
            foreach (string data in (string[])this.panel4.Tag)
            {
                // Each word becomes a blue tag whose click appends the word to the draft title.
                uw = new UWord(data, Color.Blue);
                uw.userClickAction += new UWord.BtnClickEvent(this.AppendWordToDraft);
                this.panel4.Controls.Add(uw);
                int left = 0;
                int top = 0;
                // A tag is laid out by wrapping: it goes right of the previous tag, or starts a
                // new row when it would come within 30 px of the panel edge. Controls.Count - 2 is
                // the previous tag, because the new one is already added.
                if (this.panel4.Controls.Count == 1) uw.Location = new Point(left, top);
                else
                {
                    Control c = this.panel4.Controls[this.panel4.Controls.Count - 2];
                    // Example: panel4 is 300 wide, the previous tag ends at Right 250 and the new
                    // tag is 40 wide. 250 + 40 + 30 = 320 > 300, so the new tag starts a row at
                    // Left 0, one tag height plus 8 px below the previous tag's Top.
                    if (c.Right + uw.Width + 30 > this.panel4.Width)
                    {
                        left = 0;
                        top = c.Top + uw.Height + 8;
                    }
                    else
                    {
                        left = c.Left + c.Width + 8;
                        top = c.Top;
                    }
                    uw.Location = new Point(left, top);
                }
            }
            // panel6 follows the same wrapping rule, with a 2 px gap instead of 8.
            foreach (string data1 in (string[])this.panel6.Tag)
            {
                uw = new UWord(data1, Color.Blue);
                uw.userClickAction += new UWord.BtnClickEvent(this.AppendWordToDraft);
                this.panel6.Controls.Add(uw);
                int left = 0;
                int top = 0;
                if (this.panel6.Controls.Count == 1) uw.Location = new Point(left, top);
                else
                {
                    Control c = this.panel6.Controls[this.panel6.Controls.Count - 2];
                    if (c.Right + uw.Width + 30 > this.panel6.Width)
                    {
                        left = 0;
                        top = c.Top + uw.Height + 2;
                    }
                    else
                    {
                        left = c.Left + c.Width + 2;
                        top = c.Top;
                    }
                    uw.Location = new Point(left, top);
                }
            }
            // The panels reappear only after every tag has been placed.
            this.panel4.Visible = true;
            this.panel5.Visible = true;
            this.panel6.Visible = true;
        }

        /// <summary>
        /// Clicked words are added to the title draft without any "(N次)" suffix.
        /// </summary>
        private void AppendWordToDraft(object sender, string word)
        {
            // Example: "连衣裙(120次)" adds "连衣裙". Words are appended with no separator, and the
            // draft's TextChanged handler then updates label8.
            if (word.IndexOf("(") > -1) word = word.Substring(0, word.IndexOf("("));
            this.textBox1.Text += word;
        }

        /// <summary>
        /// Tags are rebuilt on resize only if some have been built, so the wrapping follows the new
        /// width.
        /// </summary>
        private void UDownBBControl_Resize(object sender, EventArgs e)
        {
            if (this.panel4.Controls.Count != 0) this.RebuildWordTags();
        }

        private void panel6_Click(object sender, EventArgs e)
        {
            // A click on empty space in panel6 moves the focus to panel4.
            this.panel4.Focus();
        }

        /// <summary>
        /// label8 holds "bytes/60". A draft that is empty or longer than 60 bytes is not copied
        /// into the title box.
        /// </summary>
        private void radButton9_Click(object sender, EventArgs e)
        {
            // Example: label8 "45/60" passes and copies the trimmed draft into textBox2. "0/60" or
            // "61/60" shows the length message.
            int num = ConvertHelper.GetInteger(this.label8.Text.Split('/')[0]);
            if (num == 0 || num > 60) MessageBox.Show("标题长度不符合要求，请认真填写", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            else
                this.textBox2.Text = this.textBox1.Text.Trim();
        }

        private void NoOpHandler(object sender, EventArgs e)
        {

        }

        private void textBox1_TextChanged(object sender, EventArgs e)
        {
            // Example: 新款T恤 is 2+2+1+2 = 7 bytes in GB2312, which gives "7/60".
            this.label8.Text = System.Text.Encoding.GetEncoding("gb2312").GetBytes(this.textBox1.Text).Length + "/60";
        }

        /// <summary>
        /// Words up to 3 characters long, or made only of ASCII letters, digits and underscore, are
        /// kept whole. Longer words are sent to the search-based splitting on a worker thread.
        /// </summary>
        private void radBtnSplitWords_Click(object sender, EventArgs e)
        {
            // Runs only while the button shows "分词处理" and radTextBox5 has text. The button reads
            // "分析中..." until ShowSplitResult resets it.
            if (this.radBtnSplitWords.Text == "分词处理" && this.radTextBox5.Text.Trim() != "")
            {
                this.pictureBox1.Parent = this.groupBox7;
                this.pictureBox1.Location = new Point(0, 50);
                this.pictureBox1.BringToFront();
                this.radBtnSplitWords.Text = "分析中...";
                string text = this.radTextBox5.Text.Trim();
                this.listst.Clear();
                this.listgjc.Clear();
                // Spaces and line breaks are both turned into '@' and then collapsed into single
                // spaces, so runs of separators leave no empty words. A lone '\r' or '\n' is not
                // converted.
                text = text.Replace(" ", "@");
                text = text.Replace("\r\n", "@");
                text = Regex.Replace(text, "@+", " ");
                string[] temp = text.Split(' ');
                List<string> list = new List<string>();
                for (int i = 0; i < temp.Length; i++)
                {
                    // Example: "T恤" (2 characters) and "abc123" stay whole, while "夏季新款连衣裙" goes
                    // to the list for splitting. Short words are added to listst once each.
                    if (temp[i].Length <= 3 || System.Text.RegularExpressions.Regex.IsMatch(temp[i], "^[a-z0-9A-Z_]+$"))
                    {
                        if (!this.listst.Contains(temp[i]))
                            this.listst.Add(temp[i]);
                    }
                    else
                        list.Add(temp[i]);
                }
                try
                {
                    // The long phrases are passed as a string array. SplitPhrases first moves the
                    // short words already in listst into listgjc.
                    Thread thread = new Thread(new ParameterizedThreadStart(SplitPhrases));
                    thread.IsBackground = true;
                    thread.Start(list.ToArray());
                }
                catch { }

            }

        }
        /// <summary>
        /// Shares listst and listgjc with Sequencelength. The splitting results for each phrase are
        /// moved from listst into listgjc before the next phrase starts.
        /// </summary>
        private void SplitPhrases(object phrases)
        {
            string[] strNs;
            try
            {
                strNs = (string[])phrases;
                if (listst.Count != 0)
                {
                    this.listgjc.AddRange(listst);
                    this.listst.Clear();
                }
                for (int i = 0; i < strNs.Length; i++)
                {
                    string st = strNs[i];
                    // Length is measured in GB2312 bytes, so 31 Chinese characters (62 bytes)
                    // count as over 60, while 60 ASCII characters do not.
                    int b = System.Text.Encoding.GetEncoding("gb2312").GetBytes(st).Length;
                    // A phrase over 60 bytes is searched in pieces of 30 characters. Example: 75
                    // characters gives pieces 0–29 and 30–59, then the last 15.
                    if (b > 60)
                    {
                        for (int ii = 0; ii < (st.Length / 30); ii++)
                        {
                            string s1 = st.Substring(ii * 30, 30);
                            this.Sequencelength(s1);
                        }
                        if ((st.Length % 30) != 0)
                        {
                            string s1 = st.Substring(st.Length / 30 * 30);
                            this.Sequencelength(s1);
                        }
                    }
                    else
                        Sequencelength(st);
                    // Moves this phrase's words into listgjc and empties listst, so the
                    // containment checks in Sequencelength compare only against words from the
                    // same phrase.
                    this.listgjc.AddRange(this.listst);
                    this.listst.Clear();
                }

            }
            catch
            {
                // The message box is shown from this worker thread. The remaining phrases are
                // skipped, and what was collected so far is still shown.
                MessageBox.Show("获取魔方分词时，遇到错误！！\n您可以将您的问题（长尾词容器填写的内容）提交给我们的客服，我们会尽快解决");
            }
            SegmentDoneHandler method = new SegmentDoneHandler(this.ShowSplitResult);
            // Reached after both success and error, so the button and busy image are reset in
            // every case.
            this.Invoke(method);

        }
        /// <summary>
        /// Splits a phrase into the keywords that the search results highlight (span class "H").
        /// Words the phrase contains but that are not already inside a collected word go into
        /// listst. Leftover text between highlights is added as words too. Collected words longer
        /// than 5 characters are searched again and split further.
        /// </summary>
        private void Sequencelength(string phrase)
        {
            try
            {
                // The phrase is URL-encoded as GB2312 and searched with the grid style.
                string str1 = "http://s.taobao.com/search?q=" + System.Web.HttpUtility.UrlEncode(phrase, Encoding.GetEncoding("gb2312")) + "&style=grid";
                string s = HtmlFetcher.GetHtmlString(str1);
                string uthmlttt = HtmlFetcher.GetHtmlString(str1);
                int ttr = 0;
                // A page under 700 characters is treated as not fully loaded, and the request is
                // retried up to 5 more times.
                while (uthmlttt.Length < 700)
                {
                    if (ttr >= 5) break;
                    uthmlttt = HtmlFetcher.GetHtmlString(str1);
                    ttr++;
                }


                HtmlAgilityPack.HtmlDocument doc1 = new HtmlAgilityPack.HtmlDocument();
                doc1.LoadHtml(uthmlttt);

                HtmlNode docNT = doc1.DocumentNode;
                HtmlNode firstnext = docNT.SelectSingleNode("//div[@class='combobar-copy row']");
                // When the results page shows the "所有宝贝" bar, its link is followed, and the page
                // it leads to is used for the highlights.
                if (firstnext != null && firstnext.InnerText.IndexOf("所有宝贝") > -1)
                {
                    // The bar's link is a path on the same search host, and the page it leads to
                    // replaces the first one.
                    str1 = "http://s.taobao.com" + firstnext.SelectSingleNode("./div/a").Attributes["href"].Value;
                    s = HtmlFetcher.GetHtmlString(str1);
                    doc1.LoadHtml(s);
                    docNT = doc1.DocumentNode;
                }
                HtmlNodeCollection heights = docNT.SelectNodes("//span[@class='H']");
                if (heights != null)
                {
                    int count = heights.Count;
                    // Only the first 30 highlights count in the first pass. In the second pass,
                    // for long words, only 12 count.
                    if (count > 30) count = 30;
                    // rr starts as the whole phrase and loses each highlighted piece in turn.
                    string rr = phrase;
                    bool flag;
                    for (int i = 0; i < count; i++)
                    {
                        string jj = heights[i].InnerText;
                        flag = false;
                        for (int d = 0; d < listst.Count; d++)
                        {
                            // A highlight already inside a collected word is not added again, and
                            // one that does not occur in the phrase is never added. Example:
                            // phrase "夏季新款连衣裙" with highlights 夏季, 新款 and 连衣裙 adds all three and
                            // leaves rr blank.
                            if (listst[d].Contains(jj))
                            {
                                flag = true;
                                break;
                            }
                        }
                        if (flag == false)
                            if (phrase.Contains(jj)) listst.Add(jj);
                        // Each highlight is blanked out of the copy, so what is left is the text
                        // that no highlight covered.
                        rr = rr.Replace(jj, " ");
                    }
                    if (rr.Trim() != "")
                    {
                        flag = false;
                        // Example: phrase "夏季韩版新款" with highlights 夏季 and 新款 leaves " 韩版 ", so
                        // "韩版" is added as a word of its own.
                        string[] garr = rr.Split(' ');
                        for (int i = 0; i < garr.Length; i++)
                        {
                            // A leftover piece is skipped when an existing word already contains
                            // it. Each piece is checked on its own.
                            if (garr[i] == "") continue;
                            flag = false;
                            for (int d = 0; d < listst.Count; d++)
                            {
                                if (listst[d].Contains(garr[i]))
                                {
                                    flag = true;
                                    break;
                                }
                            }
                            if (flag == false) listst.Add(garr[i]);
                        }
                    }

                    for (int i = 0; i < listst.Count; i++)
                    {
                        // Words longer than 5 characters get a second search, and only their
                        // highlighted or leftover pieces remain in the list.
                        if (listst[i].Length > 5)
                        {
                            string hj = listst[i];
                            try
                            {
                                // The long word is removed before it is searched again. Its pieces
                                // are then added to the end of listst, where the same loop will
                                // reach them later.
                                listst.Remove(listst[i]);
                            }
                            catch
                            {
                            }

                            // The second search leaves out the grid style parameter and retries
                            // once after 50 ms if the page is empty. Its highlights are added only
                            // when they are not already in listst and occur in the long word.
                            str1 = "http://s.taobao.com/search?q=" + System.Web.HttpUtility.UrlEncode(hj, Encoding.GetEncoding("gb2312"));
                            s = HtmlFetcher.GetHtmlString(str1);
                            if (string.IsNullOrEmpty(s))
                            {
                                Thread.Sleep(50);
                                s = HtmlFetcher.GetHtmlString(str1);
                            }
                            HtmlAgilityPack.HtmlDocument doc2 = new HtmlAgilityPack.HtmlDocument();
                            doc2.LoadHtml(s);
                            HtmlNode docNT2 = doc2.DocumentNode;
                            HtmlNodeCollection heights1 = docNT2.SelectNodes("//span[@class='H']");
                            if (heights1 != null)
                            {
                                int count1 = heights1.Count;
                                if (count1 > 12) count1 = 12;
                                for (int d = 0; d < count1; d++)
                                {
                                    string jj = heights1[d].InnerText;
                                    if (!listst.Contains(jj) && hj.Contains(jj))
                                    {
                                        listst.Add(jj);
                                    }
                                    hj = hj.Replace(jj, " ");
                                }
                                if (hj.Trim() != "")
                                {
                                    flag = false;
                                    string[] garr = hj.Split(' ');
                                    for (int j = 0; j < garr.Length; j++)
                                    {
                                        if (garr[j] == "") continue;
                                        flag = false;
                                        for (int d = 0; d < listst.Count; d++)
                                        {
                                            if (listst[d].Contains(garr[j]))
                                            {
                                                flag = true;
                                                break;
                                            }
                                        }
                                        if (flag == false) listst.Add(garr[j]);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
                // Rethrown, so the catch in SplitPhrases shows the error and stops.
                throw;
            }
        }
        /// <summary>
        /// Removes duplicates while keeping first-seen order, then resets the button and hides the
        /// busy image.
        /// </summary>
        private void ShowSplitResult()
        {
            // Example: listgjc [a, b, a, c] is printed as "a\r\nb\r\nc".
            List<string> gjListLast = new List<string>();
            for (int i = 0; i < listgjc.Count; i++)
                if (!gjListLast.Contains(listgjc[i]))
                    gjListLast.Add(listgjc[i]);
            this.radTextBox5.Text = ExtensionClass.listToJoin(gjListLast, "\r\n");
            this.radBtnSplitWords.Text = "分词处理";
            this.pictureBox1.SendToBack();
        }

        private void linkLabel3_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opens the common-words form as a child of groupBox6, named "TYCK" so a second click
            // finds and closes it. The form's right edge sits at the link's left, and its bottom
            // is 10 px below the link's top.
            if (groupBox6.Controls["TYCK"] == null)
            {
                TitleUpdateForm tys = new TitleUpdateForm();
                tys.ColseUFC += new TitleUpdateForm.BtnClickHandle(this.CloseCommonWords);
                tys.Name = "TYCK";
                groupBox6.Controls.Add(tys);
                tys.BringToFront();
                tys.Location = new Point(this.linkLabel3.Left - tys.Width, this.linkLabel3.Top - tys.Height + 10);
            }
            else
                groupBox6.Controls.Remove(groupBox6.Controls["TYCK"]);
        }
        private void CloseCommonWords(object sender, FilterWord.MeEventArgs e)
        {
            // A null argument closes the form without a choice. Otherwise Arg[0] is appended to
            // the draft before the form closes.
            if (e == null)
            {
                groupBox6.Controls.Remove(groupBox6.Controls["TYCK"]);
            }
            else
            {
                this.textBox1.Text += e.Arg[0];
                this.groupBox6.Controls.Remove(groupBox6.Controls["TYCK"]);
            }
        }

        private void tabItem3_Click(object sender, EventArgs e)
        {
            // Each time the third tab is opened, the red seven-day tags and the three-day buttons
            // are refreshed.
            this.chushihua();
        }
        /// <summary>
        /// Shows the top five seven-day keywords from ItemKeywordLines as red tags. The three-day buttons
        /// are shown only when ItemHotKeywords holds this item's id and at least one keyword, and each extra
        /// keyword shows one more button, up to five.
        /// </summary>
        public void chushihua()
        {
            panel5.Visible = true;
            this.panel5.Controls.Clear();
            // Split on "\r" and "\n", so the trailing "\r" that FetchItemKeywordStats puts after
            // each entry leaves no empty tag. The array is kept in panel5.Tag for
            // radButton4_Click.
            this.panel5.Tag = UserSession.ItemKeywordLines.Split(new string[2] { "\r", "\n" }, StringSplitOptions.RemoveEmptyEntries);
            foreach (string temp in (string[])this.panel5.Tag)
            {
                // Red tags wrap by the same rule as panel6, with 2 px gaps.
                UWord uw = new UWord(temp, Color.Red);
                uw.userClickAction += new UWord.BtnClickEvent(this.AppendWordToDraft);
                this.panel5.Controls.Add(uw);
                int left = 0;
                int top = 0;
                if (this.panel5.Controls.Count == 1) uw.Location = new Point(left, top);
                else
                {
                    Control c = this.panel5.Controls[this.panel5.Controls.Count - 2];
                    if (c.Right + uw.Width + 30 > this.panel5.Width)
                    {
                        left = 0;
                        top = c.Top + uw.Height + 2;
                    }
                    else
                    {
                        left = c.Left + c.Width + 2;
                        top = c.Top;
                    }
                    uw.Location = new Point(left, top);
                }
            }
            // A count of 1 means only the item id was stored, with no keyword. A different first
            // entry means the data belongs to another item.
            if (UserSession.ItemHotKeywords == null || UserSession.ItemHotKeywords.Count == 0 || UserSession.ItemHotKeywords.Count == 1 || lblID.Text.ToString() != UserSession.ItemHotKeywords[0])
            {
                this.button1.Visible = false;
                this.button2.Visible = false;
                this.button3.Visible = false;
                this.button4.Visible = false;
                this.button5.Visible = false;
            }
            else
            {
                this.button1.Visible = false;
                this.button2.Visible = false;
                this.button3.Visible = false;
                this.button4.Visible = false;
                this.button5.Visible = false;
                // in1 is the number of keywords after the id. Example: ["5566", "夏季(12次)",
                // "新款(9次)"] gives in1 = 2, so button1 shows "夏季(12次)", button2 shows "新款(9次)", and
                // buttons 3 to 5 stay hidden.
                int in1 = UserSession.ItemHotKeywords.Count - 1;
                this.button1.Visible = true;
                this.button1.Text = UserSession.ItemHotKeywords[1];
                if (in1 != 1)
                {
                    this.button2.Visible = true;
                    this.button2.Text = UserSession.ItemHotKeywords[2];
                    if (in1 != 2)
                    {
                        this.button3.Visible = true;
                        this.button3.Text = UserSession.ItemHotKeywords[3];
                        if (in1 != 3)
                        {
                            this.button4.Visible = true;
                            this.button4.Text = UserSession.ItemHotKeywords[4];
                            if (in1 != 4)
                            {
                                this.button5.Visible = true;
                                this.button5.Text = UserSession.ItemHotKeywords[5];
                            }
                        }
                    }
                }
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                // Button text has the form "word(N次)", so the part before '(' is copied. Text
                // without '(' throws and is ignored.
                string tt = (sender as Button).Text.ToString();
                tt = tt.Substring(0, tt.IndexOf("("));
                Clipboard.SetText(tt);
            }
            catch { }
        }
        private void radBtnMark3DayWords_Click(object sender, EventArgs e)
        {
            List<string> tt = new List<string>();
            // This assumes panel7 holds only Buttons. Hidden buttons are skipped, and only the
            // first match of each word in the title is marked red.
            foreach (Button c in panel7.Controls)
            {
                if (c.Visible)
                {
                    string tt1 = c.Text.ToString();
                    tt1 = tt1.Substring(0, tt1.IndexOf("("));
                    tt.Add(tt1);
                }
            }
            // Marks those words in the current title.
            MarkWordsRed(tt);
        }
        private void MarkWordsRed(List<string> list)
        {
            // Starts from an all-black title and then colours the first match of each word red.
            // Example: title "夏季连衣裙夏季" with the word 夏季 marks only the first two characters. The
            // selection is collapsed at the end.
            lblName.SelectAll();
            lblName.SelectionColor = Color.Black;
            string bj = "";
            for (int i = 0; i < list.Count; i++)
            {
                bj = list[i];
                if (lblName.Text.IndexOf(bj) > -1)
                {
                    lblName.Select(lblName.Text.IndexOf(bj), bj.Length);
                    lblName.SelectionColor = Color.Red;
                }
            }
            lblName.Select(0, 0);
        }
        private void radButton4_Click(object sender, EventArgs e)
        {
            // panel5.Tag is the array stored by chushihua. Before the third tab has been opened it
            // is null, and nothing happens.
            string[] strings = (string[])panel5.Tag;
            if (strings != null && strings.Length > 0)
            {
                List<string> list = new List<string>();
                for (int i = 0; i < strings.Length; i++)
                {
                    string temp = strings[i];
                    // The "(N次)" suffix is removed so that only the word itself is matched in the
                    // title.
                    if (temp.IndexOf("(") > -1)
                        temp = temp.Substring(0, temp.IndexOf("("));
                    list.Add(temp);
                }

                MarkWordsBlue(list);
            }
        }
        private void MarkWordsBlue(List<string> list)
        {
            // Marks words the same way as MarkWordsRed, but in blue. The selection is left on the
            // last matched word instead of being collapsed.
            lblName.SelectAll();
            lblName.SelectionColor = Color.Black;
            string bj = "";
            for (int i = 0; i < list.Count; i++)
            {
                bj = list[i];
                if (lblName.Text.IndexOf(bj) > -1)
                {
                    lblName.Select(lblName.Text.IndexOf(bj), bj.Length);
                    lblName.SelectionColor = Color.Blue;
                }
            }
        }

        public void getcontrol(string url)
        {
            // Sets the link and loads it the same way as radButton1_Click, while an empty url is
            // ignored. Setting the link fires radTextBox1_TextChanged first, so the library prompt
            // and the candidate words are reset before the load starts.
            if (url == "")
                return;
            else
            {
                this.radTextBox1.Text = url;
                if (this.radTextBox1.Text.Trim() == "") MessageBox.Show("请先输入宝贝详细页地址！", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                else if (this.radButton1.Text == "获取宝贝信息")
                {
                    try
                    {
                        this.panel1.Controls.Clear();
                        if (this.panel3.Controls["DGV"] != null) panel3.Controls.Remove(this.panel3.Controls["DGV"]);
                        this.plTitle.Visible = false;
                        string temptxt = this.radTextBox1.Text.Trim();

                        string[] shuzu1 = temptxt.Split(new string[3] { "&id=", "?id=", "&default_item_id=" }, StringSplitOptions.None);
                        string getids = shuzu1[1];
                        string idsttid = "";
                        if (getids.IndexOf('&') > -1) idsttid = getids.Substring(0, getids.IndexOf('&'));
                        else idsttid = getids;
                        lblID.Text = idsttid;
                        this.keyListl = new List<string>();
                        this.keyListc = new List<string>();
                        this.radButton1.Text = "获取中...";
                        Thread thread = new Thread(new ParameterizedThreadStart(FetchItemKeywordStats));
                        thread.Start(idsttid);
                    }
                    catch
                    {
                        MessageBox.Show("请输入正确的宝贝地址", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                    // As in radButton1_Click, the page load starts only after the id has been
                    // parsed, and the keyword thread has already been started.
                    this.itemLoadThread = new Thread(new ParameterizedThreadStart(FetchItemEditPage));
                    this.itemLoadThread.IsBackground = true;
                    this.itemLoadThread.Start();
                }
            }
        }

        private void radBtnMarkRed_Click(object sender, EventArgs e)
        {
            // Colours the current selection red and then collapses it. With nothing selected, it
            // only sets the colour for text typed next at the caret.
            lblName.SelectionColor = Color.Red;
            lblName.Select(0, 0);
        }

        private void radBtnUnmarkRed_Click(object sender, EventArgs e)
        {
            // A selection is required. The selected text is turned back to black.
            if (lblName.SelectedText == "") MessageBox.Show("请先选定取消标红的字符");
            else lblName.SelectionColor = Color.Black;
            lblName.Select(0, 0);
        }
        /// <summary>
        /// Runs on its own thread, started when item info is fetched. It sums the item's search
        /// keywords over the previous seven days. The results go into UserSession.ItemHotKeywords and
        /// UserSession.ItemKeywordLines, which chushihua later reads.
        /// </summary>
        private void FetchItemKeywordStats(object itemIdArg)
        {
            string itemid = itemIdArg.ToString();
            string[] listkey;
            string date = "";
            DataTable dt = new DataTable();
            // Working table: xuhao is a 1-based row number and Name the keyword. count is the
            // running click total, TrueOrFalse is set to "是" for three-day keywords, santian is
            // the number of days seen, and santianClick is the count captured after the third day.
            dt.Columns.Add("xuhao", typeof(int));
            dt.Columns.Add("Name");
            dt.Columns.Add("count", typeof(int));
            dt.Columns.Add("TrueOrFalse");
            dt.Columns.Add("santian");
            dt.Columns.Add("santianClick");
            string postUrl = "http://api.linezing.com/=/view/standard/search/itemkey?date=" + date + "&limit=200&order=click&sort=desc&offset=0&item=" + itemid + "&_s=" + UserSession.SearchSessionKey + "&_c=OR.C%5B61%5D";
            string url = "\"query\":\"";
            string click = "\"click\":";


            // i runs from 1 to 7, so the dates queried run from yesterday back to seven days ago.
            // Today is never queried.
            for (int i = 1; i < 8; i++)
            {
                try
                {
                    DateTime dtjy = System.DateTime.Now;
                    // i days back from today, so the first day queried is yesterday.
                    dtjy = dtjy.AddDays(-i);
                    date = dtjy.ToString("yyyy-MM-dd");
                    postUrl = "http://api.linezing.com/=/view/standard/search/itemkey?date=" + date + "&limit=200&order=click&sort=desc&offset=0&item=" + itemid + "&_s=" + UserSession.SearchSessionKey + "&_c=OR.C%5B61%5D";
                    // A failed request returns exception text without the "query" marker, so that
                    // day adds nothing.
                    string beginHtml = post_UHtml(postUrl);
                    listkey = beginHtml.Split(new string[] { url }, StringSplitOptions.None);
                    // Splitting on "query":" leaves text before the first match at index 0. The
                    // loop therefore starts at 1.
                    for (int k = 1; k < listkey.Length; k++)
                    {
                        try
                        {
                            // The keyword is the text up to the next double quote. Its click count
                            // is the number after "click": and before the next comma.
                            string h = listkey[k].Substring(0, listkey[k].IndexOf('"'));
                            // Example: the piece `夏季连衣裙","click":12,"uv":3` gives the keyword
                            // 夏季连衣裙 with 12 clicks. flag then records whether an existing row
                            // matched.
                            bool flag = false;
                            for (int iii = 0; iii < dt.Rows.Count; iii++)
                            {
                                if (h == dt.Rows[iii]["Name"].ToString())
                                {
                                    flag = true;
                                    listkey[k] = listkey[k].Substring(listkey[k].IndexOf(click) + click.Length);
                                    // A keyword seen on an earlier day adds its clicks to its
                                    // running count. santian counts how many of the days queried
                                    // so far contained that keyword.
                                    dt.Rows[iii]["count"] = ConvertHelper.GetInteger(dt.Rows[iii]["count"]) + ConvertHelper.GetInteger(listkey[k].Substring(0, listkey[k].IndexOf(",")));
                                    dt.Rows[iii]["santian"] = ConvertHelper.GetInteger(dt.Rows[iii]["santian"]) + 1;
                                }
                                if (flag) break;
                            }
                            if (flag == false)
                            {
                                DataRow dr = dt.NewRow();
                                // xuhao is the row count before adding plus 1, so rows are
                                // numbered 1, 2, 3 in the order first seen.
                                dr["xuhao"] = dt.Rows.Count + 1;
                                dr["Name"] = h;
                                listkey[k] = listkey[k].Substring(listkey[k].IndexOf(click) + click.Length);
                                // On a new row the count is stored as text, and the typed int
                                // column converts it. A piece that cannot be parsed throws, and
                                // the inner catch drops only that keyword.
                                dr["count"] = listkey[k].Substring(0, listkey[k].IndexOf(","));
                                dr["santian"] = ConvertHelper.GetInteger(dr["santian"]) + 1;
                                dt.Rows.Add(dr);
                            }
                        }
                        catch { }
                    }
                    // This runs after the third day, so santian == "3" means the keyword appeared
                    // on each of the last three days. Its count at that point is its three-day
                    // click total.
                    if (i == 3)
                    {
                        int falut = 0;
                        // The list is rebuilt from scratch, so a new fetch replaces the previous
                        // item's keywords.
                        UserSession.ItemHotKeywords = new List<string>();
                        // ItemHotKeywords[0] holds the item id. chushihua compares it with lblID before it
                        // shows the buttons, so entries from another item are never shown.
                        UserSession.ItemHotKeywords.Add(itemid);
                        for (int k = 0; k < dt.Rows.Count; k++)
                        {
                            if (dt.Rows[k]["santian"].ToString() == "3")
                            {
                                dt.Rows[k]["TrueOrFalse"] = "是";
                                dt.Rows[k]["santianClick"] = dt.Rows[k]["count"];
                                // falut starts at 0 and is incremented while it is <= 4, so at
                                // most five keywords follow the id. chushihua's five buttons match
                                // that limit.
                                if (falut <= 4)
                                {
                                    ++falut;
                                    UserSession.ItemHotKeywords.Add(dt.Rows[k]["Name"].ToString() + "(" + dt.Rows[k]["santianClick"] + "次)");
                                }
                            }
                        }
                    }
                }
                catch { }
            }
            // The rows are re-sorted by the seven-day click total, highest first. ToTable makes
            // the sorted order the row order.
            dt.DefaultView.Sort = "count DESC";
            // Example: counts 8, 35 and 12 come out as 35, 12, 8.
            dt = dt.DefaultView.ToTable();
            // Reset before the loop, so an item with no keywords leaves it empty and chushihua
            // shows no red tags.
            UserSession.ItemKeywordLines = "";
            for (int j = 0; j < dt.Rows.Count; j++)
            {
                UserSession.ItemKeywordLines = UserSession.ItemKeywordLines + dt.Rows[j]["Name"].ToString() + "(" + dt.Rows[j]["count"] + "次)" + "\r";
                // Stops after j == 4, so ItemKeywordLines keeps at most the top five keywords. Each is
                // written as "name(N次)" and ends with "\r".
                if (j == 4) break;
            }
        }
        /// <summary>
        /// Returns the response body read as UTF-8. When a request fails it returns the exception
        /// text instead of an empty string, so callers must cope with text that is not JSON.
        /// </summary>
        private string post_UHtml(string url)
        {
            string returnstring = "";
            // This sets the connection limit for the whole process, not just this request.
            ServicePointManager.DefaultConnectionLimit = 512;
            if (!string.IsNullOrEmpty(url))
            {
                try
                {
                    HttpWebRequest http = (HttpWebRequest)WebRequest.Create(url);
                    // Each request opens a new connection, waits up to 50 s and asks caches not to
                    // serve a stored copy.
                    http.KeepAlive = false;
                    http.Timeout = 50000;
                    http.UserAgent = "Mozilla/4.0 (compatible; MSIE 8.0; Windows NT 5.1; Trident/4.0; .NET CLR 2.0.50727; .NET CLR 3.0.04506.648; .NET CLR 3.5.21022; .NET4.0C; .NET4.0E)";
                    http.Method = "GET";
                    http.Headers.Set("Pragma", "no-cache");
                    HttpWebResponse wr = (HttpWebResponse)http.GetResponse();
                    Stream str = wr.GetResponseStream();
                    // Unlike GetString, this reader decodes the reply as UTF-8.
                    StreamReader sr = new StreamReader(str, Encoding.UTF8);
                    returnstring = sr.ReadToEnd();
                    sr.Close();
                    str.Close();
                    wr.Close();
                }
                catch (Exception e)
                {
                    return e.ToString();
                }
            }
            return returnstring;
        }

        /// <summary>
        /// Only itemLoadThread, the page load, is aborted. If the abort throws, the catch leaves the
        /// button text unchanged.
        /// </summary>
        private void radBtnStop_Click(object sender, EventArgs e)
        {
            try
            {
                this.itemLoadThread.Abort();
                this.radButton1.Text = "获取宝贝信息";
            }
            catch { }
        }

        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            // Sets column 1 of every grid row to checkBox1's state. The grid is found by the name
            // "dgv" inside the control named "DGV". With no grid present, nothing happens.
            if (panel3.Controls["DGV"] != null)
            {
                UDGVControl udgvcontrol = (UDGVControl)panel3.Controls["DGV"];
                RadGridView dgv = (RadGridView)udgvcontrol.Controls["dgv"];
                for (int i = 0; i < dgv.Rows.Count; i++)
                {
                    if (this.checkBox1.Checked)
                        ((dgv.Rows[i]).Cells[1]).Value = true;
                    else
                        ((dgv.Rows[i]).Cells[1]).Value = false;

                }
            }
        }

        /// <summary>
        /// Each time checkBox2 becomes checked, column 1 of every row is flipped: true becomes
        /// false and false becomes true. Unchecking it changes no rows.
        /// </summary>
        private void checkBox2_CheckedChanged(object sender, EventArgs e)
        {
            if (panel3.Controls["DGV"] != null)
            {
                UDGVControl udgvcontrol = (UDGVControl)panel3.Controls["DGV"];
                // Here the grid is reached by child index 4, while checkBox1 finds it by the name
                // "dgv". Both rely on the layout inside UDGVControl.
                RadGridView dgv = (RadGridView)udgvcontrol.Controls[4];
                for (int i = 0; i < dgv.Rows.Count; i++)
                {
                    if (this.checkBox2.Checked)
                    {
                        if ((bool)((dgv.Rows[i]).Cells[1]).Value != this.checkBox2.Checked)
                            ((dgv.Rows[i]).Cells[1]).Value = this.checkBox2.Checked;
                        else
                            ((dgv.Rows[i]).Cells[1]).Value = !this.checkBox2.Checked;
                    }
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Releases the designer components before the base class disposes the control itself.
            if (disposing && this.components != null) this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Event signature shared by CreateAction and UpdateBBTitleAction. The private delegates
        /// below give Invoke typed targets for updates made from worker threads.
        /// </summary>
        public delegate void BtnClickHandle(object sender, FilterWord.MeEventArgs e);
        private delegate void SetLabelStateHandler(Control c, bool b, string bTitle);
        private delegate void LoadTableHandler(DataTable dt);
        private delegate void AddKeywordGridHandler(UDGVControl uu);
        private delegate void ShowSpecsHandler(List<string> str);
        private delegate void SetTextHandler(Control c, string str);
        private delegate void SetTagHandler(Control c, string str);
        private delegate void ShowTopKeywordsHandler(List<string> lstr);
        private delegate void RefreshTagsHandler();
        private delegate void SegmentDoneHandler();
    }
}
