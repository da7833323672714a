/*
 * Lets a seller fetch one of their own items from its page address, check its sales and end time,
 * read its category, picture and properties from the seller back-office edit page, and keep all of
 * it in a local SQLite database. A new title can then be typed, limited to 60 GB2312 bytes, and
 * posted to the back office; on success the old title is kept as an alternate (tag 0) and the new
 * one as a big title (tag 1) in bbbyNames. A second tab lists stored items whose live title is
 * still a stored big title, so an alternate title can be chosen and posted in its place. Network
 * work runs on background threads, which write to controls through Invoke with the small delegates
 * at the end of the class. Across steps, lblID.Text holds the item number and lblID.Tag the bbCK
 * row id, and every later database step is keyed on these.
 */
using HtmlAgilityPack;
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
using TaobaoSEO;
using TaobaoSEO.FilterWord;
using userLib;
using YingLuo.Common;

namespace TaobaoSEO.UpdateTitle
{
    public partial class BBTitleControl : UserControl
    {
        /// <summary>
        /// Every query in this control goes through this one helper; the database file sits in the
        /// DB folder under the startup path, and FailIfMissing=false lets the provider create the
        /// file if it is absent.
        /// </summary>
        private SQLiteDBHelper dbHelper = new SQLiteDBHelper(Application.StartupPath + @"\DB\pagedata130722.db;Pooling=true;FailIfMissing=false");
        /// <summary>
        /// One entry per kept property: the label (ending in '：') followed by each chosen value and
        /// "@+@". radButton1_Click recreates the list before each fetch, LoadItemProperties fills
        /// it on the fetch thread, and then it is shown and stored.
        /// </summary>
        private List<string> selectedProperties = null;
        /// <summary>
        /// Same layout as selectedProperties but holds the values that were not chosen; both lists
        /// gain one entry per kept property, so index i in each refers to the same property.
        /// </summary>
        private List<string> otherProperties = null;
        private IContainer components = null;

        private Telerik.WinControls.UI.RadTabStrip radTabStrip1;
        private Telerik.WinControls.UI.TabItem tabItem1;
        private Telerik.WinControls.UI.TabItem tabItem2;
        private System.Windows.Forms.Label label53;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.Label label55;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.Label label56;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.Label label46;
        private Telerik.WinControls.UI.TabItem tabItem3;
        /// <summary>
        /// Holds the sales ceiling read by CheckSales; empty or non-numeric text falls back to 30.
        /// </summary>
        private Telerik.WinControls.UI.RadTextBox radTextBox2;
        private Telerik.WinControls.UI.RadButton radButton1;
        /// <summary>
        /// Holds the item page address entered by the user; CheckItem fetches it and it is stored
        /// as bbUrl.
        /// </summary>
        private Telerik.WinControls.UI.RadTextBox radTextBox1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        /// <summary>
        /// Receives one USXControl per chosen property, stacked vertically by AddPropertyControls.
        /// </summary>
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Filled with the category text scraped from the edit page and stored as bbLm.
        /// </summary>
        private System.Windows.Forms.TextBox txtLm;
        /// <summary>
        /// Text holds the title as fetched, which radButton3_Click uses to refuse an unchanged
        /// title; Tag holds the main picture address.
        /// </summary>
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label lblXL;
        private System.Windows.Forms.Label lblEndTime;
        /// <summary>
        /// Text holds the item number taken from the address and Tag the bbCK row id; an empty Text
        /// means no item is loaded, and several handlers refuse to act in that case.
        /// </summary>
        private System.Windows.Forms.Label lblID;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel plUpdate;
        private System.Windows.Forms.Label label6;
        private Telerik.WinControls.UI.RadButton radButton3;
        /// <summary>
        /// Its text must contain at least three space-separated parts, because textBox2_TextChanged
        /// rebuilds the middle part as "count/60".
        /// </summary>
        private System.Windows.Forms.Label lblTitleLength;
        /// <summary>
        /// The new title being edited; KeyPress and TextChanged keep its GB2312 byte length in
        /// view.
        /// </summary>
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.LinkLabel linkLabel2;
        /// <summary>
        /// Receives the fetched title as well; panel3 sits directly below it whenever the word
        /// panel is hidden.
        /// </summary>
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private System.Windows.Forms.Panel plBWord;
        private System.Windows.Forms.GroupBox groupBox3;
        /// <summary>
        /// Holds alternate words as read-only boxes in two columns, each box named after its word.
        /// </summary>
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label label9;
        private Telerik.WinControls.UI.RadButton radButton2;
        private System.Windows.Forms.GroupBox groupBox4;
        /// <summary>
        /// Lists the UBBListControl entries found by FindReplaceableItems.
        /// </summary>
        private System.Windows.Forms.Panel pbAlertList;
        private System.Windows.Forms.Panel pbBList1;
        /// <summary>
        /// Lists the alternate titles of one item, opened by OnSelectBBTitle and cleared by
        /// radButton4.
        /// </summary>
        private System.Windows.Forms.Panel pbBList;
        private Telerik.WinControls.UI.RadButton radButton4;

        /// <summary>
        /// Raised with the item number and its new title. In LoadItemProperties and
        /// FindReplaceableItems it is raised on the worker thread rather than the UI thread.
        /// </summary>
        public event BBTitleControl.BtnClickHandle UpdateBBTitleAction;

        public BBTitleControl()
        {
            this.InitializeComponent();
            // Starts with panel3 right under textBox1; linkLabel1 moves it between here and below
            // plBWord.
            this.panel3.Top = this.textBox1.Bottom;
        }

        private void BBTitleControl_Load(object sender, EventArgs e)
        {
        }
        #region  添加与编辑备用词
        //编辑备用词
        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // An empty lblID means no item has been fetched, so there is no row id in lblID.Tag to
            // work with.
            if (this.lblID.Text == "")
            {
                MessageBox.Show("请先确定您要修改的宝贝并获取宝贝信息后再进行此操作", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                // Each click flips plBWord. When it is shown, a new UDGVControl named "DGV" fills
                // panel3, which moves below plBWord; when it is hidden, the grid is removed by
                // that name and panel3 returns below textBox1.
                this.plBWord.Visible = !this.plBWord.Visible;
                if (this.plBWord.Visible)
                {
                    this.panel3.Top = this.plBWord.Bottom;
                    UDGVControl uDGVControl = new UDGVControl("");
                    uDGVControl.Name = "DGV";
                    // The grid reports entered words through AddAction, which
                    // OnAlternateWordsAdded turns into boxes in panel4.
                    uDGVControl.AddAction += new UDGVControl.BtnClickHandle(this.OnAlternateWordsAdded);
                    this.panel3.Controls.Add(uDGVControl);
                    uDGVControl.BringToFront();
                    uDGVControl.Dock = DockStyle.Fill;
                }
                else
                {
                    // The grid may already be gone, because OnAlternateWordsAdded removes it as
                    // soon as it reports words.
                    if (this.panel3.Controls["DGV"] != null)
                    {
                        this.panel3.Controls.Remove(this.panel3.Controls["DGV"]);
                    }
                    this.panel3.Top = this.textBox1.Bottom;
                }
            }
        }

        private void OnAlternateWordsAdded(object sender, MeEventArgs e)
        {
            // The grid is dropped once its words arrive, but plBWord keeps its state, so the next
            // link click simply hides it.
            if (this.panel3.Controls["DGV"] != null)
            {
                this.panel3.Controls.Remove(this.panel3.Controls["DGV"]);
            }
            // e.Arg[0] carries all words joined by "@+@", and empty pieces are dropped; for
            // example "a@+@@+@b" yields the two words "a" and "b".
            string text = e.Arg[0];
            string[] array = text.Split(new string[]
            {
                "@+@"
            }, StringSplitOptions.RemoveEmptyEntries);
            for (int i = 0; i < array.Length; i++)
            {
                this.AddAlternateWord(array[i]);
            }
        }
        //动态添加备选词
        private void AddAlternateWord(string word)
        {
            // The word doubles as the control name, so a word already present in panel4 is found
            // by the name lookup and not added again.
            if (this.panel4.Controls[word] == null)
            {
                TextBox textBox = new TextBox();
                this.ApplyAlternateWordStyle(textBox);
                textBox.Text = word;
                textBox.Name = word;
                int l = 0;
                int num = 0;
                // Boxes fill two columns. An even count starts a new row at x 0 under the last
                // box, and an odd count goes to x 212 on the last box's row. For example, the
                // first box lands at (0,0), the second at (212,0) and the third at (0,23), since
                // the boxes are 23 high.
                int count = this.panel4.Controls.Count;
                if (count != 0)
                {
                    if (count % 2 == 0)
                    {
                        l = 0;
                        num = this.panel4.Controls[count - 1].Bottom;
                    }
                    else
                    {
                        l = 212;
                        num = this.panel4.Controls[count - 1].Top;
                        // Right-column boxes stretch with the panel's width.
                        textBox.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
                    }
                }
                // The box is added before it is placed, so the next call sees it as the last
                // control when computing its position.
                this.panel4.Controls.Add(textBox);
                textBox.Location = new Point(l, num);
            }
        }
        //备选词文本框样式-
        private void ApplyAlternateWordStyle(TextBox textBox)
        {
            // The 210-pixel width fits the 212-pixel column step used by AddAlternateWord, leaving
            // a 2-pixel gap.
            textBox.BackColor = Color.FromArgb(231, 239, 249);
            textBox.BorderStyle = BorderStyle.None;
            textBox.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            textBox.ForeColor = Color.Firebrick;
            textBox.ReadOnly = true;
            textBox.Size = new Size(210, 23);
        }
        #endregion
        #region 编辑小标题（第二左侧）
        //编辑小标题
        private void linkLabel2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (this.lblID.Text == "")
            {
                MessageBox.Show("请先确定您要修改的宝贝并获取宝贝信息后再进行此操作", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                // Loads the stored big title (tag 1) for this item's bbCK row into textBox2; when
                // there are several, only the first row is used.
                DataTable dataTable = this.dbHelper.ExecuteDataTable("select Name from bbbyNames where bbkuid=@bbkuid and tag=1", new SQLiteParameter[]
                {
                    new SQLiteParameter("@bbkuid", this.lblID.Tag.ToString())
                });
                if (dataTable != null && dataTable.Rows.Count != 0)
                {
                    this.textBox2.Text = dataTable.Rows[0]["Name"].ToString();
                }
                else
                {
                    MessageBox.Show("您没有为此宝贝设置过大标题", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }
        //小标题长度校验（textbox的keypress事件）
        private void textBox2_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Title length is counted in GB2312 bytes. At 59 bytes, one
            // more character above U+00FF is blocked because it would need two bytes and exceed
            // 60.
            if (Encoding.GetEncoding("gb2312").GetBytes(this.textBox2.Text).Length == 59)
            {
                if (e.KeyChar > 'ÿ')
                {
                    e.Handled = true;
                }
            }
            else
            {
                // At 60 bytes or more only backspace gets through. KeyPress sees only typed keys,
                // so radButton3_Click checks the length again before posting; a two-byte character
                // typed at 58 bytes is still accepted and reaches exactly 60.
                if (Encoding.GetEncoding("gb2312").GetBytes(this.textBox2.Text).Length >= 60 && e.KeyChar != '\b')
                {
                    e.Handled = true;
                }
            }
        }
        private void textBox2_TextChanged(object sender, EventArgs e)
        {
            // Replaces the middle word of the label with the current byte count; for example "A
            // 5/60 B" becomes "A 20/60 B" after typing ten Chinese characters. A label with fewer
            // than three parts would throw here.
            this.lblTitleLength.Text = this.lblTitleLength.Text.Split(new char[]
            {
                ' '
            })[0] + " " + Encoding.GetEncoding("gb2312").GetBytes(this.textBox2.Text).Length + "/60 " + this.lblTitleLength.Text.Split(new char[]
            {
                ' '
            })[2];
        }
        //将小标题同步到后台
        private void radButton3_Click(object sender, EventArgs e)
        {
            // Without a fetched item there is no item number to post or row id to update.
            if (this.lblID.Text == "")
            {
                MessageBox.Show("请先确定您要修改的宝贝并获取宝贝信息后再进行此操作", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                if (this.textBox2.Text.Trim() == "")
                {
                    MessageBox.Show("请填写宝贝新标题后，再进行同步", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    // txtName holds the title as fetched, so an identical new title is refused
                    // before any request is sent.
                    if (this.txtName.Text == this.textBox2.Text.Trim())
                    {
                        MessageBox.Show("您没有对标题做修改，请修改后再同步", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }                    
                    else
                    {
                        // Counts GB2312 bytes: one per ASCII character and two per Chinese
                        // character, so 30 Chinese characters reach the 60 limit.
                        if (Encoding.GetEncoding("gb2312").GetBytes(this.textBox2.Text).Length > 60)
                        {
                            MessageBox.Show("标题长度不符合规定，请重新填写！！", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        else
                        {
                            // Sends the fetched title, the trimmed new title and the item number;
                            // on any exception Post_UpdateTitle returns "".
                            string text = this.Post_UpdateTitle(this.txtName.Text, this.textBox2.Text.Trim(), this.lblID.Text);
                            // A reply counts as success only if it contains "title" and is under
                            // 150 characters long; the "" returned on failure fails this test.
                            if (text.IndexOf("title") > -1 && text.Length < 150)
                            {
                                // Rows created by LoadItemProperties carry bbtag "1"; only rows
                                // with "0" raise UpdateBBTitleAction here.
                                string text2 = this.dbHelper.ExecuteScalar("select bbtag from bbCK where id=@id", new SQLiteParameter[]
                                {
                                    new SQLiteParameter("@id", this.lblID.Tag.ToString())
                                }).ToString();
                                if (text2 == "0" && this.UpdateBBTitleAction != null)
                                {
                                    this.UpdateBBTitleAction(sender, new MeEventArgs(new string[]
                                    {
                                        this.lblID.Text,
                                        this.textBox2.Text.Trim()
                                    }));
                                }
                                // Records the new title and the time of the change on the item's
                                // bbCK row.
                                dbHelper.ExecuteNonQuery("update bbCK set bbName=@bbName,updateTitleDate=@updateTitleDate where id=@id", new SQLiteParameter[]
                                {
                                    new SQLiteParameter("@bbName", textBox2.Text.Trim()),
                                    new SQLiteParameter("@updateTitleDate", DateTime.Now),
                                    new SQLiteParameter("@id", lblID.Tag.ToString())
                                });
                                // textBox1 and txtName both receive the fetched title in LoadItem.
                                // If no bbbyNames row for this item already holds that name, the
                                // fetched title is kept as an alternate with tag 0.
                                DataTable dataTable2 = this.dbHelper.ExecuteDataTable("select Name from bbbyNames where bbkuid=@bbkuid and Name=@Name", new SQLiteParameter[]
                                {
                                    new SQLiteParameter("@bbkuid", this.lblID.Tag.ToString()),
                                    new SQLiteParameter("@Name", this.textBox1.Text.Trim())
                                });
                                if (dataTable2 == null || dataTable2.Rows.Count == 0)
                                {
                                    this.dbHelper.ExecuteNonQuery("insert into bbbyNames (Name,tag,bbkuid) values(@Name,@tag,@bbkuid)", new SQLiteParameter[]
                                    {
                                        new SQLiteParameter("@Name", txtName.Text),
                                        new SQLiteParameter("@tag", (object)0),
                                        new SQLiteParameter("@bbkuid", this.lblID.Tag.ToString())
                                    });
                                }
                                // The new title is stored once as a big title (tag 1);
                                // FindReplaceableItems later looks for it on the live page and
                                // OnSelectBBTitle offers the tag 0 rows as replacements.
                                DataTable dataTable3 = this.dbHelper.ExecuteDataTable("select Name from bbbyNames where bbkuid=@bbkuid and tag=1 and Name=@Name", new SQLiteParameter[]
                                {
                                    new SQLiteParameter("@bbkuid", this.lblID.Tag.ToString()),
                                    new SQLiteParameter("@Name", this.textBox2.Text.Trim())
                                });
                                if (dataTable3 == null || dataTable3.Rows.Count == 0)
                                {
                                    this.dbHelper.ExecuteNonQuery("insert into bbbyNames (Name,tag,bbkuid) values(@Name,@tag,@bbkuid)", new SQLiteParameter[]
                                    {
                                        new SQLiteParameter("@Name", textBox2.Text.Trim()),
                                        new SQLiteParameter("@tag", 1),
                                        new SQLiteParameter("@bbkuid", this.lblID.Tag.ToString())
                                    });
                                }
                                MessageBox.Show("宝贝标题修改成功", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                            else
                            {
                                // Only "No" opens the login again through reLogin.CreateInstance;
                                // "Yes" and "Cancel" just close the dialog so the user can press
                                // sync again.
                                DialogResult dialogResult = MessageBox.Show("由于网络拥堵,无法为您完成标题修改。您需要进行一下操作(任选一种)：\r\n1、请点击”是“后，重新点击 ”同步到后台“ 按钮，重新优化宝贝标题！\r\n2、如果第一种方案不能解决问题，可能是由于登录失效造成的，请点击”否“，重新登录后，再优化标题", "提醒", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Asterisk);
                                if (dialogResult == DialogResult.No)
                                {
                                    reLogin.CreateInstance();
                                }                                
                            }
                        }
                    }
                }
            }
        }
        #endregion
        //抓取宝贝信息并存到数据库中（上面“当前宝贝”信息部分）
        private void radButton1_Click(object sender, EventArgs e)
        {
            if (this.radTextBox1.Text.Trim() == "")
            {
                MessageBox.Show("请先输入宝贝详细页地址！", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                // The button text doubles as a busy flag: during a fetch it reads "获取中...", so
                // clicks fall through, and LoadItem and LoadItemProperties set it back on their
                // exit paths.
                if (this.radButton1.Text == "获取宝贝信息")
                {
                    try
                    {
                        // Properties and alternate words from a previous item are cleared before
                        // the new fetch starts.
                        this.panel1.Controls.Clear();
                        this.panel4.Controls.Clear();
                        string text = this.radTextBox1.Text.Trim();
                        // The item number is the text after the first "&id=", "?id=" or
                        // "&default_item_id=" marker, up to the next '&'. For example
                        // "...?spm=x&id=123&k=1" yields "123". With none of the markers present,
                        // index 1 throws and the catch below reports a bad address.
                        string text2 = text.Split(new string[]
                        {
                            "&id=",
                            "?id=",
                            "&default_item_id="
                        }, StringSplitOptions.None)[1];
                        string text3 = "";
                        if (text2.IndexOf('&') > -1)
                        {
                            text3 = text2.Substring(0, text2.IndexOf('&'));
                        }
                        else
                        {
                            text3 = text2;
                        }
                        this.lblID.Text = text3;
                        // Fresh lists for LoadItemProperties to fill on the worker thread.
                        this.selectedProperties = new List<string>();
                        this.otherProperties = new List<string>();
                        this.radButton1.Text = "获取中...";
                    }
                    catch
                    {
                        MessageBox.Show("请输入正确的宝贝地址", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                    // Network calls run on a background thread so the form stays responsive; as a
                    // background thread it does not keep the process alive on exit.
                    Thread thread = new Thread(new ThreadStart(this.FetchItemInfo));
                    thread.IsBackground = true;
                    thread.Start();
                }
            }
        }
        #region 抓取宝贝信息并存到数据库中
        //协助抓取宝贝信息
        private void FetchItemInfo()
        {
            string text = "";
            // A DPLX of "商城" selects the tmall back office, and anything else the taobao one;
            // LoadItemProperties and Post_UpdateTitle make the same choice.
            if (UserSession.ShopInfo.DPLX == "商城")
            {
                text = "http://upload.tmall.com/auction/publish/edit.htm?item_num_id=" + this.lblID.Text + "&auto=false";
            }
            else
            {
                text = "http://upload.taobao.com/auction/publish/edit.htm?item_num_id=" + this.lblID.Text + "&auto=false";
            }
            this.LoadItem(text);
        }
        //抓取宝贝信息
        private void LoadItem(string editUrl)
        {
            // Control writes from this worker thread go through Invoke with this delegate, so they
            // run on the UI thread.
            BBTitleControl.SetTextHandler setText = new BBTitleControl.SetTextHandler(this.SetControlText);
            string s = this.radTextBox1.Text.Trim();
            int num;
            string text;
            // With checkTime true, CheckItem also enforces the end-time rule and, on success,
            // returns the page title through text.
            if (this.CheckItem(s, out num, out text, true))
            {
                // If the item is already stored, its tag 1 names are compared with the live title,
                // and an item whose live title is already a big title is refused.
                DataTable dataTable = this.dbHelper.ExecuteDataTable("select * from bbCK where bbId=@bbId", new SQLiteParameter[]
                {
                    new SQLiteParameter("@bbId", this.lblID.Text)
                });
                if (dataTable != null && dataTable.Rows.Count != 0)
                {
                    string s2 = dataTable.Rows[0]["id"].ToString();
                    DataTable dataTable2 = this.dbHelper.ExecuteDataTable("select * from bbbyNames where tag=1 and bbkuid=@bbkuid", new SQLiteParameter[]
                    {
                        new SQLiteParameter("@bbkuid", s2)
                    });
                    // Single quotes are doubled for the DataTable filter syntax, so a title such
                    // as O'Neil becomes 'O''Neil' instead of breaking the expression.
                    if (dataTable2 != null && dataTable2.Rows.Count != 0 && dataTable2.Select("Name='" + text.Replace("'", "''") + "'").Length > 0)
                    {
                        MessageBox.Show("该宝贝已经是大标题，请勿重复设置", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        this.Invoke(setText, new object[]
                        {
                            this.radTextBox1,
                            ""
                        });
                        this.Invoke(setText, new object[]
                        {
                            this.lblID,
                            ""
                        });
                        this.Invoke(setText, new object[]
                        {
                            this.lblEndTime,
                            ""
                        });
                        this.Invoke(setText, new object[]
                        {
                            this.radButton1,
                            "获取宝贝信息"
                        });
                        return;
                    }
                }
                // UserSession.DataFolder serves as the shop nick in the list search; the item
                // passes if its sales are at or below the threshold.
                if (this.CheckSales(UserSession.DataFolder, text))
                {
                    // Both title boxes get the live title before the edit page is read.
                    this.Invoke(setText, new object[]
                    {
                        this.txtName,
                        text
                    });
                    this.Invoke(setText, new object[]
                    {
                        this.textBox1,
                        text
                    });
                    // Continues on the same worker thread; LoadItemProperties resets the button on
                    // each of its exits.
                    this.LoadItemProperties(editUrl);
                }
                else
                {
                    MessageBox.Show("该宝贝的销量不满足修改大标题的条件！", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.Invoke(setText, new object[]
                    {
                        this.radTextBox1,
                        ""
                    });
                    this.Invoke(setText, new object[]
                    {
                        this.lblID,
                        ""
                    });
                    this.Invoke(setText, new object[]
                    {
                        this.lblEndTime,
                        ""
                    });
                    this.Invoke(setText, new object[]
                    {
                        this.radButton1,
                        "获取宝贝信息"
                    });
                }
            }
            else
            {
                // CheckItem also sets reason 0 when the seller nick differs or no end time is
                // found, so those cases show the sales message as well.
                if (num == 0)
                {
                    MessageBox.Show("该宝贝的销量不满足修改大标题的条件！", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    MessageBox.Show("该宝贝的下架时间不满足修改大标题的条件(离下架1个小时之内)！", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                this.Invoke(setText, new object[]
                {
                    this.radTextBox1,
                    ""
                });
                this.Invoke(setText, new object[]
                {
                    this.lblID,
                    ""
                });
                this.Invoke(setText, new object[]
                {
                    this.radButton1,
                    "获取宝贝信息"
                });
            }
        }
        //抓取宝贝属性
        private void LoadItemProperties(string editUrl)
        {
            // The Text and Tag setters are marshalled to the UI thread through Invoke, because
            // this method runs on the fetch thread.
            BBTitleControl.SetTextHandler setText = new BBTitleControl.SetTextHandler(this.SetControlText);
            try
            {
                string source = "";
                try
                {
                    // The edit page needs the back-office cookie; an empty reply is retried once
                    // after 20 ms.
                    source = this.GetString(editUrl, UserSession.BackOfficeCookie, true);
                    if(string.IsNullOrEmpty(source))
                    {
                        Thread.Sleep(20);
                        source = this.GetString(editUrl, UserSession.BackOfficeCookie, true);
                    }
                }
                catch
                {
                    Thread.Sleep(20);
                    try
                    {
                        source = this.GetString(editUrl, UserSession.BackOfficeCookie, true);
                    }
                    catch
                    {
                        MessageBox.Show("由于网络阻塞，无法获取宝贝信息，请稍后再获取", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        this.Invoke(setText, new object[]
                        {
                            this.radButton1,
                            "获取宝贝信息"
                        });
                        return;
                    }
                }
                // The parsed tree serves the XPath lookups below, while the category is cut from
                // the raw text.
                HtmlAgilityPack.HtmlDocument doc = new HtmlAgilityPack.HtmlDocument();
                doc.LoadHtml(source);
                HtmlNode root = doc.DocumentNode;
                string category = "";
                try
                {
                    // The category is the text after "<li>类目：" up to the next tag. If the marker
                    // is missing (an empty reply or an expired session), the fetch failure is shown,
                    // nothing is stored, the item is unset and the button is freed.
                    category = source.Split(new string[] { "<li>类目：" }, StringSplitOptions.None)[1];
                    // Keeps the text before the next '<', trimmed and HTML-decoded; for example
                    // "女装&gt;T恤<" gives "女装>T恤".
                    string Tit = HttpUtility.HtmlDecode(category.Substring(0, category.IndexOf('<')).Trim());
                    this.Invoke(setText, new object[]
                    {
                        this.txtLm,
                        HttpUtility.HtmlDecode(Tit)
                    });
                }
                catch
                {
                    MessageBox.Show("由于网络阻塞，无法获取宝贝信息，请稍后再获取", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.Invoke(setText, new object[]
                    {
                        this.lblID,
                        ""
                    });
                    this.Invoke(setText, new object[]
                    {
                        this.radButton1,
                        "获取宝贝信息"
                    });
                    return;
                }

                //图片
                string RTupianUrl = "";
                // Tag writes are also made through Invoke from this thread.
                BBTitleControl.SetTagHandler setTag = new BBTitleControl.SetTagHandler(this.SetControlTag);
                try
                {
                    // The main picture address comes from the hidden picUrl1 input and ends up in
                    // txtName.Tag and in bbTuUrl; if the input is missing, the address stays "".
                    HtmlNode picNode = root.SelectSingleNode("//input[@type='hidden' and @name='picUrl1']");
                    if (picNode != null)
                    {
                        RTupianUrl = picNode.Attributes["value"].Value;
                        this.Invoke(setTag, new object[]
                        {
                            this.txtName,
                            RTupianUrl
                        });
                    }
                }
                catch
                {
                }
                // The two shop types use different edit-page layouts: mall properties sit under
                // div#J_module-property, and the others under li#itemproperties.
                if (UserSession.ShopInfo.DPLX == "商城")
                {
                    try
                    {
                        // Any error while reading mall properties is swallowed by the empty catch
                        // below, so the lists keep whatever was added before it.
                        HtmlNodeCollection nodeCollection = root.SelectNodes("//div[@id='J_module-property']/div/ul/li");
                        if (nodeCollection != null)
                        {
                            for (int i = 0; i < nodeCollection.Count; i++)
                            {
                                StringBuilder stringBuilder = new StringBuilder();
                                StringBuilder stringBuilder2 = new StringBuilder();
                                HtmlNode htmlNode = nodeCollection[i].SelectSingleNode("./label");
                                if (htmlNode != null)
                                {
                                    string titlekey = htmlNode.InnerText.Trim();
                                    // Brand, main-picture source, article number and any label
                                    // containing "价格" are skipped; every other property is
                                    // prefixed with its label, which ends in '：' for
                                    // AddPropertyControls to split on.
                                    if (!(titlekey == "品牌：") && !(titlekey == "主图来源：") && !(titlekey == "货号：") && titlekey.IndexOf("价格") <= -1)
                                    {
                                        stringBuilder.Append(titlekey);
                                        stringBuilder2.Append(titlekey);
                                        // Looks up the possible value controls: a text input, a
                                        // select, any input, a checkbox, and the list that holds
                                        // them.
                                        HtmlNode htmlNode2 = nodeCollection[i].SelectSingleNode("./span/ul/li/input[@type='text']");
                                        HtmlNode htmlNode3 = nodeCollection[i].SelectSingleNode("./span/ul/li/select");
                                        HtmlNode htmlNode4 = nodeCollection[i].SelectSingleNode("./span/ul/li/input");
                                        HtmlNode htmlNode5 = nodeCollection[i].SelectSingleNode("./span/ul/li/input[@type='checkbox']");
                                        HtmlNode htmlNode6 = nodeCollection[i].SelectSingleNode("./span/ul");
                                        // For checkboxes, each option's text goes to the selected
                                        // list if its input has a checked attribute, or to the
                                        // other list otherwise. For example, checked 红 and
                                        // unchecked 蓝 under "颜色：" give "颜色：红@+@" and "颜色：蓝@+@".
                                        if (htmlNode4 != null)
                                        {
                                            if(htmlNode5 != null)
                                            {                                                
                                                HtmlNodeCollection nodeCollection2 = htmlNode6.SelectNodes("./li");                                                
                                                for (int j = 0; j < nodeCollection2.Count; j++)
                                                {
                                                    if (nodeCollection2[j].SelectSingleNode("./input").Attributes["checked"] != null)
                                                    {
                                                        stringBuilder.Append(nodeCollection2[j].InnerText.Trim() + "@+@");
                                                    }
                                                    else
                                                    {
                                                        stringBuilder2.Append(nodeCollection2[j].InnerText.Trim() + "@+@");
                                                    }
                                                }                                                
                                                this.selectedProperties.Add(stringBuilder.ToString());
                                                this.otherProperties.Add(stringBuilder2.ToString());
                                            }
                                            else
                                            {
                                                // Here the first input is read as a text field; its
                                                // value is appended without "@+@", unlike the other
                                                // layout, and AddPropertyControls strips the
                                                // separator either way.
                                                if (htmlNode2.Attributes["value"].Value != "")
                                                {
                                                    stringBuilder.Append(htmlNode2.Attributes["value"].Value);
                                                }
                                                this.selectedProperties.Add(stringBuilder.ToString());
                                                this.otherProperties.Add(stringBuilder2.ToString());
                                            }
                                        }
                                        else
                                        {
                                            if (htmlNode3 != null)
                                            {
                                                // Options are found by splitting the select's inner
                                                // HTML on "<option". Pieces from index 1 on are
                                                // read, the text after each piece's first '>' is the
                                                // option text, and a piece containing "selected"
                                                // counts as chosen.
                                                string[] array = htmlNode3.InnerHtml.Trim().Split(new string[]
                                                {
                                                    "<option"
                                                }, StringSplitOptions.RemoveEmptyEntries);
                                                for (int j = 1; j < array.Length; j++)
                                                {
                                                    string text = array[j].Substring(array[j].IndexOf('>') + 1).Trim();
                                                    if (array[j].IndexOf("selected") > -1)
                                                    {
                                                        stringBuilder.Append(text + "@+@");
                                                    }
                                                    else
                                                    {
                                                        stringBuilder2.Append(text + "@+@");
                                                    }
                                                }
                                                this.selectedProperties.Add(stringBuilder.ToString());
                                                this.otherProperties.Add(stringBuilder2.ToString());
                                            }
                                        }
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
                    // Properties in the non-mall layout; if the section or its rows are missing,
                    // the lists stay empty.
                    HtmlNode htmlNode7 = root.SelectSingleNode("//li[@id='itemproperties']");
                    if (htmlNode7 != null)
                    {
                        HtmlNodeCollection nodeCollection3 = htmlNode7.SelectNodes("./span/div/div/ul/li");
                        if (nodeCollection3 != null)
                        {
                            for (int i = 0; i < nodeCollection3.Count; i++)
                            {
                                StringBuilder stringBuilder = new StringBuilder();
                                StringBuilder stringBuilder2 = new StringBuilder();
                                HtmlNode htmlNode8 = nodeCollection3[i].SelectSingleNode("./label");
                                if (htmlNode8 != null)
                                {
                                    string text2 = htmlNode8.InnerText.Trim();
                                    if (!(text2 == "品牌：") && !(text2 == "主图来源：") && !(text2 == "货号：") && text2.IndexOf("价格") <= -1)
                                    {
                                        stringBuilder.Append(text2);
                                        stringBuilder2.Append(text2);
                                        // In this layout the text input sits directly under span,
                                        // and the select and choice inputs under span/ul/li.
                                        HtmlNode htmlNode9 = nodeCollection3[i].SelectSingleNode("./span/input[@type='text']");
                                        HtmlNode htmlNode10 = nodeCollection3[i].SelectSingleNode("./span/ul/li/select");
                                        HtmlNode htmlNode11 = nodeCollection3[i].SelectSingleNode("./span/ul/li/input");
                                        if (htmlNode9 != null)
                                        {
                                            // A non-empty text value is appended with the "@+@"
                                            // separator; an empty one leaves only the label.
                                            if (htmlNode9.Attributes["value"].Value != "")
                                            {
                                                stringBuilder.Append(htmlNode9.Attributes["value"].Value + "@+@");
                                            }
                                            this.otherProperties.Add(stringBuilder2.ToString());
                                            this.selectedProperties.Add(stringBuilder.ToString());
                                        }
                                        else
                                        {
                                            if (htmlNode10 != null)
                                            {
                                                string[] array2 = htmlNode10.InnerHtml.Trim().Split(new string[]
                                                {
                                                    "<option"
                                                }, StringSplitOptions.RemoveEmptyEntries);
                                                for (int j = 1; j < array2.Length; j++)
                                                {
                                                    string text3 = array2[j].Substring(array2[j].IndexOf('>') + 1).Trim();
                                                    if (array2[j].IndexOf("selected") > -1)
                                                    {
                                                        stringBuilder.Append(text3 + "@+@");
                                                    }
                                                    else
                                                    {
                                                        stringBuilder2.Append(text3 + "@+@");
                                                    }
                                                }
                                                this.selectedProperties.Add(stringBuilder.ToString());
                                                this.otherProperties.Add(stringBuilder2.ToString());
                                            }
                                            else
                                            {
                                                if (htmlNode11 != null)
                                                {
                                                    // Going up two levels from the first input reaches
                                                    // its ul, whose li children are all the options of
                                                    // this property.
                                                    HtmlNodeCollection nodeCollection5 = htmlNode11.SelectNodes("../../li");													
                                                    for (int j = 0; j < nodeCollection5.Count; j++)
                                                    {
                                                        if (nodeCollection5[j].SelectSingleNode("./input").Attributes["checked"] != null)
                                                        {
                                                            stringBuilder.Append(nodeCollection5[j].InnerText.Trim() + "@+@");
                                                        }
                                                        else
                                                        {
                                                            stringBuilder2.Append(nodeCollection5[j].InnerText.Trim() + "@+@");
                                                        }
                                                    }
                                                    this.selectedProperties.Add(stringBuilder.ToString());
                                                    this.otherProperties.Add(stringBuilder2.ToString());
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // The item row is looked up by item number after parsing, whether or not
                // properties were found.
                DataTable dataTable = this.dbHelper.ExecuteDataTable("select * from bbCK where bbid=@bbid", new SQLiteParameter[]
                {
                    new SQLiteParameter("@bbid", this.lblID.Text)
                });
                if (dataTable != null && dataTable.Rows.Count != 0)
                {
                    // The stored name is refreshed when the live title differs from it.
                    string text4 = this.txtName.Text;
                    if (text4 != dataTable.Rows[0]["bbName"].ToString())
                    {
                        this.dbHelper.ExecuteNonQuery("update bbCK set bbName=@bbName where bbid=@bbid", new SQLiteParameter[]
                        {
                            new SQLiteParameter("@bbName", text4),
                            new SQLiteParameter("@bbid", this.lblID.Text)
                        });
                    }
                    // lblID.Tag receives the bbCK row id, the key that bbbyNames and NoSXC rows
                    // refer to as bbkuid.
                    this.Invoke(setTag, new object[]
                    {
                        this.lblID,
                        dataTable.Rows[0]["id"].ToString()
                    });
                    // Only rows with bbtag "0" raise UpdateBBTitleAction here; the sender is null.
                    if (dataTable.Rows[0]["bbtag"].ToString() == "0" && this.UpdateBBTitleAction != null)
                    {
                        this.UpdateBBTitleAction(null, new MeEventArgs(new string[]
                        {
                            this.lblID.Text,
                            text4
                        }));
                    }
                }
                else
                {
                    // New items are stored with bbtag "1", and their end time is parsed from
                    // lblEndTime as CheckItem filled it. The trailing "select max(id)" in the same
                    // command returns the new row id.
                    string sql4 = "insert into bbCK (bbId,bbName,bbUrl,bbTuUrl,bbLm,createDate,XJSJ,bbtag,userName) values(@bbId,@bbName,@bbUrl,@bbTuUrl,@bbLm,@createDate,@XJSJ,@bbtag,@userName);select max(id) from bbCK";
                    SQLiteParameter[] ap = new SQLiteParameter[]
                    {
                        new SQLiteParameter("@bbId", this.lblID.Text),
                        new SQLiteParameter("@bbName", this.txtName.Text),
                        new SQLiteParameter("@bbUrl", this.radTextBox1.Text.Trim()),
                        new SQLiteParameter("@bbTuUrl", RTupianUrl),
                        new SQLiteParameter("@bbLm", this.txtLm.Text),
                        new SQLiteParameter("@createDate", DateTime.Now),
                        new SQLiteParameter("@XJSJ", ConvertHelper.GetDateTime(this.lblEndTime.Text)),
                        new SQLiteParameter("@bbtag", "1"),
                        new SQLiteParameter("@userName", UserSession.DataFolder)
                    };
                    // The returned id becomes lblID.Tag before the property rows below read it.
                    string obj = this.dbHelper.ExecuteScalar(sql4, ap).ToString();
                    this.Invoke(setTag, new object[]
                    {
                        this.lblID,
                        obj
                    });
                    // Properties are written to NoSXC only when the item is first stored: chosen
                    // values with tag 1, the rest with tag 0, each keyed by the new row id.
                    for (int j = 0; j < this.selectedProperties.Count; j++)
                    {
                        string sql = "insert into NoSXC (keyWord,tag,bbkuid) values(@keyWord,@tag,@bbkuid)";
                        SQLiteParameter[] parameters = new SQLiteParameter[]
                        {
                            new SQLiteParameter("@keyWord", this.selectedProperties[j]),
                            new SQLiteParameter("@tag", "1"),
                            new SQLiteParameter("@bbkuid", this.lblID.Tag.ToString())
                        };
                        this.dbHelper.ExecuteNonQuery(sql, parameters);
                    }
                    for (int j = 0; j < this.otherProperties.Count; j++)
                    {
                        string sql2 = "insert into NoSXC (keyWord,tag,bbkuid) values(@keyWord,@tag,@bbkuid)";
                        SQLiteParameter[] parameters2 = new SQLiteParameter[]
                        {
                            new SQLiteParameter("@keyWord", this.otherProperties[j]),
                            new SQLiteParameter("@tag", "0"),
                            new SQLiteParameter("@bbkuid", this.lblID.Tag.ToString())
                        };
                        this.dbHelper.ExecuteNonQuery(sql2, parameters2);
                    }
                }
                // Shows the chosen properties in panel1 on the UI thread.
                BBTitleControl.PropertyListHandler showProperties = new BBTitleControl.PropertyListHandler(this.ShowPropertyList);
                this.Invoke(showProperties, new object[]
                {
                    this.selectedProperties
                });
                // Frees the fetch button now that the load has finished.
                this.Invoke(setText, new object[]
                {
                    this.radButton1,
                    "获取宝贝信息"
                });
            }
            catch
            {
                this.Invoke(setText, new object[]
                {
                    this.lblID,
                    ""
                });
                this.Invoke(setText, new object[]
                {
                    this.radButton1,
                    "获取宝贝信息"
                });
                // This runs on the fetch thread, which nothing above catches, so the load ends
                // here with the item unset and the fetch button usable again.
                return;
            }
        }
        //检查宝贝销量是否满足修改大标题的条件
        private bool CheckSales(string nick, string title)
        {
            // Queries the public item-list search for this seller nick and title, with both
            // URL-encoded; the reply is a JSONP string.
            string text = "http://list.taobao.com/itemlist/default.htm?_input_charset=utf-8&json=on&cat=0&nick=" + HttpUtility.UrlEncode(nick) + "&fromPage=adSearch&q=" + HttpUtility.UrlEncode(title) + "&viewIndex=1&spm=a2106.ad1.1000572.d2&pSize=96&_ksTS=1379384430550_154&callback=jsonp155";
            // No cookie is sent; an empty reply is retried once after 20 ms, and a second empty
            // reply fails the check.
            string json = this.GetString(text, null, false);
            if (json == "")
            {
                Thread.Sleep(20);
                json = this.GetString(text, null, false);
            }
            if (json == "")
            {
                return false;
            }
            // The first "tradeNum" value in the reply is taken as the item's sales count.
            Match match = Regex.Match(json, "\"tradeNum\":\"(.*?)\",", RegexOptions.IgnoreCase | RegexOptions.Multiline);
            if (match.Groups.Count == 2)
            {
                // ConvertHelper.GetInteger turns the captured text into the sales number compared
                // below.
                int integer = ConvertHelper.GetInteger(match.Groups[1].Value);
                int num;
                try
                {
                    // The ceiling comes from radTextBox2. For example, with the box empty the
                    // ceiling is 30, so a tradeNum of "25" passes and "31" fails.
                    num = Convert.ToInt32(this.radTextBox2.Text.Trim());
                }
                catch
                {
                    num = 30;
                }
                if (integer <= num)
                {
                    // A passing count is shown in lblXL on the UI thread.
                    BBTitleControl.SetTextHandler setText = new BBTitleControl.SetTextHandler(this.SetControlText);
                    BBTitleControl.SetTextHandler handler = setText;
                    object[] array = new object[2];
                    array[0] = this.lblXL;
                    array[1] = integer.ToString();
                    this.Invoke(handler, array);
                    return true;
                }
            }
            return false;
        }

        private bool IsOverOneHour(DateTime first, DateTime second)
        {
            // Works on the absolute difference, so the order of the two arguments does not matter.
            // The result is false only when the difference has no whole days and no whole hours:
            // 59 minutes gives false, while 1 hour 5 minutes or 2 days give true.
            bool result = false;
            TimeSpan timeSpan = new TimeSpan(first.Ticks);
            TimeSpan timeSpan2 = new TimeSpan(second.Ticks);
            TimeSpan timeSpan3 = timeSpan.Subtract(timeSpan2);
            TimeSpan timeSpan4 = timeSpan3.Duration();
            if (ConvertHelper.GetInteger(timeSpan4.Days) <= 0 && ConvertHelper.GetInteger(timeSpan4.Hours) <= 0)
            {
                result = false;
                return result;
            }
            result = true;
            return result;
        }
        //协助抓取宝贝信息中的部分（判断销量及下架时间是否满足修改大标题要求）
        private bool CheckItem(string url, out int reason, out string title, bool checkTime)
        {
            // Fetches the public item page without a cookie and retries once after 20 ms if the
            // reply is empty.
            string content = this.GetString(url, null, false);
            if(string.IsNullOrEmpty(content))
            {
                Thread.Sleep(20);
                content = this.GetString(url, null, false);
            }
            // An unreachable page reports reason 1 with an empty title.
            if (content == "")
            {
                reason = 1;
                title = "";
                return false;
            }
            // The seller nick sits between "data-nick=" and " data-tnick="; quotes are removed and
            // it is URL-decoded. A nick other than UserSession.DataFolder is refused with reason
            // 0, and a page without this attribute skips the check.
            Match match = Regex.Match(content, "data-nick=(.*?) data-tnick=", RegexOptions.IgnoreCase | RegexOptions.Multiline);
            if (match.Groups.Count == 2)
            {
                string text = HttpUtility.UrlDecode(match.Groups[1].Value.Replace("\"", ""));
                if (text != UserSession.DataFolder)
                {
                    reason = 0;
                    title = "";
                    return false;
                }
            }
            // The title is the page title text up to the first '-'; for example "<title>新款T恤-店名"
            // gives "新款T恤".
            Match match2 = Regex.Match(content, "<title>(.*?)-", RegexOptions.IgnoreCase | RegexOptions.Multiline);
            string value = "";
            if (match2.Groups.Count == 2)
            {
                value = match2.Groups[1].Value;
            }
            title = value;
            // The end time follows "&ends=" and the "000" before the next '&' is cut off, turning
            // milliseconds into the seconds that getTime expects.
            Match match3 = Regex.Match(content, "&ends=(.*?)000&", RegexOptions.IgnoreCase | RegexOptions.Multiline);
            string text2 = "";
            if (match3.Groups.Count == 2)
            {
                // The time goes through a string and back with Convert.ToDateTime, so it
                // round-trips through the current culture's date format.
                text2 = this.getTime(match3.Groups[1].Value).ToString();
                try
                {
                    // With the time check on, the end time plus seven days must be at least an
                    // hour away from now. For example, if it falls 30 minutes from now the item
                    // fails with reason 1, which LoadItem reports with the end-time message.
                    DateTime date = Convert.ToDateTime(text2).AddDays(7.0);
                    DateTime now = DateTime.Now;
                    if (checkTime)
                    {
                        if (this.IsOverOneHour(now, date))
                        {
                            reason = 1;
                            BBTitleControl.SetTextHandler setText = new BBTitleControl.SetTextHandler(this.SetControlText);
                            this.Invoke(setText, new object[]
                            {
                                this.lblEndTime,
                                text2
                            });
                            // On success lblEndTime shows the end time itself, without the seven
                            // days added, and the title is kept.
                            return true;
                        }
                        reason = 1;
                        title = "";
                        return false;
                    }
                    else
                    {
                        date = Convert.ToDateTime(text2);
                        // Without the time check, the delisting day must be more than one calendar
                        // day after today.
                        if ((date.Date - now.Date).TotalDays > 1)
                        {
                            reason = 1;
                            return true;
                        }
                    }
                }
                catch
                {
                    // Any conversion failure, such as a non-numeric end value making getTime
                    // throw, rejects the item with reason 1.
                    reason = 1;
                    title = "";
                    return false;
                }
            }
            // Reached when no end time is found, or when the end-date test above fails without the
            // time check.
            reason = 0;
            title = "";
            return false;
        }
        #endregion
        //在第一行左侧显示抓取的宝贝属性
        private void ShowPropertyList(List<string> str)
        {
            this.AddPropertyControls(str);
        }
        //协助显示宝贝属性
        private void AddPropertyControls(List<string> str)
        {
            // Each entry is split on the full-width colon. The label gets " ：" back and the values
            // lose their "@+@", so "颜色：红@+@蓝@+@" shows "颜色 ：" with "红蓝". An entry without a colon
            // would throw at array[1].
            USXControl uSXControl = null;
            for (int i = 0; i < str.Count; i++)
            {
                string s = str[i];
                string[] array = s.Split(new char[]
                {
                    '：'
                });
                uSXControl = new USXControl(array[0] + " ：", array[1].Replace("@+@", ""));
                int num = 0;
                // Controls stack down panel1, each placed at the Bottom of the last one added.
                if (this.panel1.Controls.Count != 0)
                {
                    num = this.panel1.Controls[this.panel1.Controls.Count - 1].Bottom;
                }
                this.panel1.Controls.Add(uSXControl);
                uSXControl.Location = new Point(0, num);
            }
        }

        // 为Control 赋Text属性值
        private void SetControlText(Control control, string text)
        {
            // Its signature matches SetTextHandler, so the worker threads can pass it to Invoke.
            control.Text = text;
        }

        // 为Control 赋Tag属性值
        private void SetControlTag(Control control, string text)
        {
            // Its signature matches SetTagHandler, so the worker threads can pass it to Invoke.
            control.Tag = text;
        }
        //HTTP GET方式请求数据
        public string GetString(string url, string cookie, bool b)
        {
            try
            {
                // Any exception, including a timeout after 30 seconds or an HTTP error status,
                // makes this method return "" instead of throwing.
                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(url);
                httpWebRequest.ContentType = "text/html;charset=GBK";
                httpWebRequest.Method = "GET";
                httpWebRequest.Timeout = 30000;
                if (b)
                {
                    // The cookie header is added only when b is true; the "name:value" form is
                    // split into header name and value by Headers.Add.
                    httpWebRequest.Headers.Add("cookie:" + cookie);
                }
                httpWebRequest.UserAgent = "Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.2; Maxthon; .NET CLR 1.1.4322)";
                httpWebRequest.Referer = "http://lz.taobao.com/";
                HttpWebResponse httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse();
                // The body is decoded with the system ANSI code page; on a Simplified Chinese
                // Windows that is code page 936, a GBK superset.
                StreamReader streamReader = new StreamReader(httpWebResponse.GetResponseStream(), Encoding.Default);
                string result = streamReader.ReadToEnd();
                streamReader.Close();
                httpWebResponse.Close();
                return result;
            }
            catch
            {
                return "";
            }
        }
        //时间戳转化
        public DateTime getTime(string strTime)
        {
            // The Unix epoch is converted to local time, so the result is a local clock time.
            DateTime time = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));
            // Appending seven zeros turns seconds into ticks, since one second is 10,000,000
            // ticks; for example "60" becomes 600000000 ticks, one minute after the epoch.
            // Non-numeric input throws FormatException.
            long ticks = long.Parse(strTime + "0000000");
            TimeSpan toNow = new TimeSpan(ticks);
            DateTime result = time.Add(toNow);
            return result;
        }
        //HTTP POST方式发送请求，更新淘宝服务器标题
        public string Post_UpdateTitle(string oldstr, string newstr, string bbid)
        {
            try
            {
                string postUrl;
                HttpWebRequest webRequest;
                string postData;
                string referer;
                // The mall or taobao back-office endpoint and referer are chosen the same way as
                // in FetchItemInfo.
                if (UserSession.ShopInfo.DPLX == "商城")
                {
                    postUrl = "http://sell.tmall.com/auction/goods/goods_title.htm?_input_charset=utf-8";
                    webRequest = (HttpWebRequest)WebRequest.Create(postUrl);
                    // The mall form sends no old title and uses type=b. The other form sends
                    // oldtext and type=c. Both need the form token from UserSession.BackOfficeToken.
                    postData = "newItemTitleStr=" + UserSession.UrlEncode(newstr) + "&id=" + bbid + "&_tb_token_=" + UserSession.BackOfficeToken + "&bucket_id=19&type=b";
                    referer = "http://sell.tmall.com/auction/goods/goods_on_sale.htm";
                }
                else
                {
                    postUrl = "http://sell.taobao.com/auction/goods/goods_title.htm?_input_charset=utf-8";
                    webRequest = (HttpWebRequest)WebRequest.Create(postUrl);
                    postData = "oldtext=" + UserSession.UrlEncode(oldstr) + "&newItemTitleStr=" + UserSession.UrlEncode(newstr) + "&id=" + bbid + "&_tb_token_=" + UserSession.BackOfficeToken + "&type=c";
                    referer = "http://sell.taobao.com/auction/goods/goods_on_sale.htm";
                }
                // ASCII encoding is used on the assumption that UrlEncode has already escaped the
                // titles. Any character outside ASCII would be sent as '?'.
                byte[] bytes = Encoding.ASCII.GetBytes(postData);
                webRequest.Method = "POST";
                webRequest.ContentType = "application/x-www-form-urlencoded";
                // The back-office cookie and the on-sale list referer go with the POST;
                // ContentLength is set before the body is written.
                webRequest.Headers.Add("cookie:" + UserSession.BackOfficeCookie);
                webRequest.Referer = referer;
                webRequest.UserAgent = "Mozilla/5.0 (Windows NT 5.1) AppleWebKit/537.1 (KHTML, like Gecko) Chrome/21.0.1180.89 Safari/537.1";
                webRequest.ContentLength = (long)bytes.Length;
                Stream requestStream = webRequest.GetRequestStream();
                requestStream.Write(bytes, 0, bytes.Length);
                requestStream.Close();
                // The reply body is returned as is; callers look for "title" in a short reply to
                // decide success.
                HttpWebResponse httpWebResponse = (HttpWebResponse)webRequest.GetResponse();
                StreamReader streamReader = new StreamReader(httpWebResponse.GetResponseStream(), Encoding.Default);
                string result = streamReader.ReadToEnd();
                streamReader.Close();
                httpWebResponse.Close();
                return result;
            }
            catch
            {
                return "";
            }
        }
        #region 更换小标题
        //获取可更换小标题的宝贝
        private void radButton2_Click(object sender, EventArgs e)
        {
            // Clears earlier results, then loads this user's stored items that have an end time.
            this.pbAlertList.Controls.Clear();
            DataTable obj = this.dbHelper.ExecuteDataTable("select id,bbName,bbUrl,bbTuUrl,bbId from bbCK where userName=@userName and XJSJ is not null", new SQLiteParameter[]
            {
                new SQLiteParameter("@userName", UserSession.DataFolder)
            });
            if (obj != null && obj.Rows.Count != 0)
            {
                // The table is handed to FindReplaceableItems on a background thread, which resets
                // the button text when it finishes.
                Thread thread = new Thread(new ParameterizedThreadStart(this.FindReplaceableItems));
                thread.IsBackground = true;
                thread.Start(obj);
                this.radButton2.Text = "正在获取...";
            }
            else
            {
                MessageBox.Show("您没有对宝贝设置过大标题", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        //筛选可更换小标题的宝贝
        private void FindReplaceableItems(object state)
        {
            DataTable dataTable = (DataTable)state;
            // Each stored item is re-checked without the time rule; it qualifies when its live
            // page title is one of its stored big titles (tag 1), meaning that big title is
            // currently shown.
            for (int i = 0; i < dataTable.Rows.Count; i++)
            {
                // The starting value is overwritten, because CheckItem assigns reason on every
                // path.
                int num = 1;
                string title;
                if (this.CheckItem(dataTable.Rows[i]["bbUrl"].ToString(), out num, out title, false))
                {
                    DataTable dataTable2 = this.dbHelper.ExecuteDataTable("select Name from bbbyNames where tag=1 and bbkuid=@bbkuid", new SQLiteParameter[]
                    {
                        new SQLiteParameter("@bbkuid", dataTable.Rows[i]["id"].ToString())
                    });
                    // Quotes in the title are doubled for the DataTable filter, as in LoadItem.
                    if (dataTable2.Select("Name='" + title.Replace("'", "''") + "'").Length > 0)
                    {
                        BBTitleControl.AlertItemHandler addAlertItem = new BBTitleControl.AlertItemHandler(this.AddAlertItem);
                        // Entries are numbered from 1 in the order of the loaded rows, and the
                        // bbCK row id is passed as bbkuid.
                        this.Invoke(addAlertItem, new object[]
                        {
                            dataTable.Rows[i]["id"].ToString(),
                            dataTable.Rows[i]["bbTuUrl"].ToString(),
                            title,
                            i + 1,
                            dataTable.Rows[i]["bbId"].ToString()
                        });
                    }
                }
                // This runs whether or not the item qualified. A failed check leaves title as "",
                // which is not a title, so bbName is then kept.
                if (title != "" && title != dataTable.Rows[i]["bbName"].ToString())
                {
                    this.dbHelper.ExecuteNonQuery("update bbck set bbName=@bbName where id=@id", new SQLiteParameter[]
                    {
                        new SQLiteParameter("@bbName", title),
                        new SQLiteParameter("@id", dataTable.Rows[i]["id"].ToString())
                    });
                    if (this.UpdateBBTitleAction != null)
                    {
                        this.UpdateBBTitleAction(null, new MeEventArgs(new string[]
                        {
                            dataTable.Rows[i]["bbid"].ToString(),
                            title
                        }));
                    }
                }
            }
            // The button text is restored after every row has been checked.
            BBTitleControl.SetTextHandler setText = new BBTitleControl.SetTextHandler(this.SetControlText);
            this.Invoke(setText, new object[]
            {
                this.radButton2,
                "获取可更换小标题的宝贝"
            });
            // With no entry added, a message reports that no item qualified.
            if (this.pbAlertList.Controls.Count == 0)
            {
                MessageBox.Show("没有符合满足添加的宝贝", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        //添加可更换小标题的宝贝 --添加到面板中
        private void AddAlertItem(string bbkuid, string tuUrl, string name, int index, string bbid)
        {
            // Both events of the entry are routed back here: choosing titles opens the alternate
            // list, and updating posts the small title.
            UBBListControl uBBListControl = new UBBListControl(index, bbkuid, name, tuUrl, bbid);
            uBBListControl.SelectBBTitleAction += new UBBListControl.BtnClickHandle(this.OnSelectBBTitle);
            uBBListControl.UpdateBBXiaoTitleAction += new UBBListControl.BtnClickHandle(this.OnUpdateSmallTitle);
            this.pbAlertList.Controls.Add(uBBListControl);
            // The entry stretches with the width of pbAlertList.
            uBBListControl.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
        }
        //同步小标题
        private void OnUpdateSmallTitle(object sender, MeEventArgs e)
        {
            // e.Arg[0] is the current title and e.Arg[1] the item number, which is also the Name
            // of the entry to find.
            string text = e.Arg[0];
            string text2 = e.Arg[1];
            UBBListControl uBBListControl = null;
            for (int i = 0; i < this.pbAlertList.Controls.Count; i++)
            {
                if (this.pbAlertList.Controls[i].Name == text2)
                {
                    uBBListControl = (this.pbAlertList.Controls[i] as UBBListControl);
                    break;
                }
            }
            // If no entry has that name, nothing is posted.
            if (uBBListControl != null)
            {
                string xiaoTitle = uBBListControl.SetXiaoTitle;
                string oldstr = this.Post_UpdateTitle(text, xiaoTitle, text2);
                // Uses the same success test as radButton3_Click; on success the row is updated by
                // item number and UpdateBBTitleAction is raised.
                if (oldstr.IndexOf("title") > -1 && oldstr.Length < 150)
                {
                    this.dbHelper.ExecuteNonQuery("update bbCK set bbName=@bbName where bbId=@bbId", new SQLiteParameter[]
                    {
                        new SQLiteParameter("@bbName", xiaoTitle),
                        new SQLiteParameter("@bbId", text2)
                    });
                    if (this.UpdateBBTitleAction != null)
                    {
                        this.UpdateBBTitleAction(sender, new MeEventArgs(new string[]
                        {
                            text2,
                            xiaoTitle
                        }));
                    }
                }
            }
        }
        //显示备用小标题
        private void OnSelectBBTitle(object sender, MeEventArgs e)
        {
            // e.Arg[0] is the bbCK row id whose alternates (tag 0) are listed, and e.Arg[1] is
            // passed on to each entry for OnUseAlternateTitle to find its list entry.
            this.pbBList.Controls.Clear();
            // radButton4 becomes visible so the list can be closed again.
            this.radButton4.Visible = true;
            UBYItemControl uBYItemControl = null;
            DataTable dataTable = this.dbHelper.ExecuteDataTable("select id,Name from bbbyNames where bbkuid=@bbkuid and tag=0", new SQLiteParameter[]
            {
                new SQLiteParameter("@bbkuid", e.Arg[0])
            });
            if (dataTable != null && dataTable.Rows.Count != 0)
            {
                for (int i = 0; i < dataTable.Rows.Count; i++)
                {
                    uBYItemControl = new UBYItemControl((i + 1).ToString(), dataTable.Rows[i]["Name"].ToString(), dataTable.Rows[i]["id"].ToString(), e.Arg[1]);
                    uBYItemControl.UseAction += new UBYItemControl.BtnClickHandle(this.OnUseAlternateTitle);
                    uBYItemControl.DeleTitleAction += new UBYItemControl.BtnClickHandle(this.OnDeleteAlternateTitle);
                    int num = 0;
                    // Entries stack vertically, each as wide as the panel and placed below the last one.
                    if (this.pbBList.Controls.Count != 0)
                    {
                        num = this.pbBList.Controls[this.pbBList.Controls.Count - 1].Bottom;
                    }
                    this.pbBList.Controls.Add(uBYItemControl);
                    uBYItemControl.Width = this.pbBList.ClientSize.Width;
                    uBYItemControl.Location = new Point(0, num);
                }
                return;
            }
            MessageBox.Show("您没有为宝贝设置过备用标题", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
        //备用小标题 -- 备用小标题填充主面板
        private void OnUseAlternateTitle(object sender, MeEventArgs e)
        {
            // e.Arg[0] names the UBBListControl in pbAlertList, and the chosen alternate in
            // e.Arg[1] becomes its small title, ready for OnUpdateSmallTitle to post.
            UBBListControl uBBListControl = (this.pbAlertList.Controls[e.Arg[0]] as UBBListControl);
            uBBListControl.SetXiaoTitle = e.Arg[1];
        }
        //删除备用小标题
        private void OnDeleteAlternateTitle(object sender, MeEventArgs e)
        {
            if (MessageBox.Show("您确认要删除\r\n\t“" + e.Arg[1] + "\r\n 这个备用标题？", "提醒", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                int num = 0;
                int j;
                // The entry to remove is the first pbBList child named "dele". If there is none,
                // index 0 is removed.
                for (j = 0; j < this.pbBList.Controls.Count; j++)
                {
                    Control control = this.pbBList.Controls[j];
                    if (control.Name == "dele")
                    {
                        num = j;
                        break;
                    }
                }
                // Entries below the removed one move up: the first takes the removed entry's Top,
                // and each later one sits at the previous Bottom. For example, entries at 0, 30
                // and 60, each 30 high, end up at 0 and 30 after the middle one is removed.
                int num2 = this.pbBList.Controls[num].Top;
                this.pbBList.Controls.Remove(this.pbBList.Controls[num]);
                j = num;
                while (j < this.pbBList.Controls.Count)
                {
                    this.pbBList.Controls[j].Top = num2;
                    num2 = this.pbBList.Controls[j].Bottom;
                    j++;
                }
                // The database row is deleted by the id in e.Arg[0], whichever control was removed
                // from the panel.
                this.dbHelper.ExecuteNonQuery("delete from bbbyNames where id=@id", new SQLiteParameter[]
                {
                    new SQLiteParameter("@id", e.Arg[0])
                });
            }
        }

        private void radButton4_Click(object sender, EventArgs e)
        {
            // Empties the alternate list and hides the close button until OnSelectBBTitle shows it
            // again.
            this.pbBList.Controls.Clear();
            this.radButton4.Visible = false;
        }
        #endregion
        /// <summary>
        /// Disposes the designer's component container, if there is one, before the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }


        // 设置上标题后的回调方法
        public delegate void BtnClickHandle(object sender, MeEventArgs e);

        /// <summary>
        /// Lets the fetch thread run ShowPropertyList on the UI thread through Invoke.
        /// </summary>
        private delegate void PropertyListHandler(List<string> str);

        // 为Control 赋Text属性值委托
        private delegate void SetTextHandler(Control c, string str);

        // 为Control 赋Tag属性值委托
        private delegate void SetTagHandler(Control c, string str);

        /// <summary>
        /// Matches AddAlertItem, so FindReplaceableItems can add list entries on the UI thread
        /// through Invoke.
        /// </summary>
        private delegate void AlertItemHandler(string bbkuid, string tuUrl, string name, int xuhao, string bbid);
    }
}
