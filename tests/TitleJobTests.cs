using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using TaobaoSEO;
using TaobaoSEO.AccurDlist;
using TaobaoSEO.UpdateTitle;
using Telerik.WinControls.UI;
using userLib;
using Xunit;

// The title tools (UpdateTitle: main title, title optimisation), the main window's title apply, and the delist-time
// wizard (AccurDlist), each through the program's own handlers with the stand-in (stubs/StandIn) running in-process
// on a free port and reached through the proxy, as ./run.sh reaches it. Needs DISPLAY (Xvfb).
// Message boxes are answered by Dialogs (a timer on the test thread), and their texts are kept.
public class TitleJobTests : IDisposable
{
    readonly string dataDir;
    readonly StandIn.HttpServer server;
    readonly IWebProxy oldProxy;
    readonly Dialogs dialogs = new Dialogs();
    readonly List<Form> hosts = new List<Form>();

    public TitleJobTests()
    {
        this.dataDir = Path.Combine(Path.GetTempPath(), "standin-" + Guid.NewGuid().ToString("N"));
        StandInData.CopyTo(this.dataDir);
        this.server = new StandIn.HttpServer(0, this.dataDir);
        this.server.Start();
        this.oldProxy = WebRequest.DefaultWebProxy;
        WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + this.server.Port);
        // What the log-in sets: the shop nick, the back-office cookie and form token, the statistics session.
        UserSession.DataFolder = "testshop";
        UserSession.BackOfficeCookie = "_tb_token_=tok1; cookie2=c2";
        UserSession.BackOfficeToken = "tok1";
        UserSession.SearchSessionKey = "s1";
        UserSession.ShopInfo.DPLX = "";
    }

    public void Dispose()
    {
        foreach (Form f in this.hosts) f.Dispose();
        this.dialogs.Dispose();
        WebRequest.DefaultWebProxy = this.oldProxy;
        this.server.Stop();
        try { Directory.Delete(this.dataDir, true); } catch { }
    }

    // ---------------------------------------------------------------- main title (BBTitleControl)

    [Fact]
    public void Alternative_words_from_the_editor_become_word_boxes_once_each()
    {
        BBTitleControl bb = Host(new BBTitleControl());
        Find<Label>(bb, "lblID").Text = "520000000001";
        Raise(bb, "linkLabel1_LinkClicked", null);
        UDGVControl editor = (UDGVControl)Find<Panel>(bb, "panel3").Controls["DGV"];
        RadGridView dgv = (RadGridView)editor.Controls["dgv"];
        dgv.MasterGridViewTemplate.AllowAddNewRow = false;
        dgv.RowCount = 3;
        string[] words = { "纯棉", "宽松", "纯棉" };
        for (int i = 0; i < 3; i++) { dgv.Rows[i].Cells[0].Value = words[i]; dgv.Rows[i].Cells[1].Value = true; }
        Raise(editor, "radButton1_Click", EventArgs.Empty);   // 添加到备选词
        Panel boxes = Find<Panel>(bb, "panel4");
        Assert.Equal(new[] { "纯棉", "宽松" }, boxes.Controls.Cast<Control>().Select(c => c.Text).ToArray());
        Assert.Null(Find<Panel>(bb, "panel3").Controls["DGV"]);
    }

    [Fact]
    public void A_spare_small_title_is_listed_used_and_deleted()
    {
        BBTitleControl bb = Host(new BBTitleControl());
        SQLiteDBHelper db = UseFreshDatabase(bb, "dbHelper");
        db.ExecuteNonQuery("insert into bbbyNames (Name,tag,bbkuid) values('备用小标题一',0,9)", null);
        db.ExecuteNonQuery("insert into bbbyNames (Name,tag,bbkuid) values('备用小标题二',0,9)", null);
        Invoke(bb, "AddAlertItem", "9", "", "当前小标题", 1, "520000000001");
        UBBListControl entry = (UBBListControl)Find<Panel>(bb, "pbAlertList").Controls["520000000001"];
        Raise(entry, "linkLabel1_LinkClicked", null);                       // 备用标题
        Panel spare = Find<Panel>(bb, "pbBList");
        Assert.Equal(2, spare.Controls.Count);
        UBYItemControl second = (UBYItemControl)spare.Controls[1];
        Assert.True(second.Top >= spare.Controls[0].Bottom);                 // listed one below the other
        Raise(second, "linkLabel1_LinkClicked", null);                      // 使用
        Assert.Equal("备用小标题二", entry.SetXiaoTitle);
        this.dialogs.Answer = DialogResult.OK;
        Raise(second, "linkLabel2_LinkClicked", null);                      // 删除
        Assert.Single(spare.Controls);
        Assert.Equal("1", db.ExecuteScalar("select count(*) from bbbyNames where bbkuid=9", null).ToString());
        Assert.Contains(this.dialogs.Seen, t => t.Contains("备用小标题二"));
    }

    const string Shop = "阳光小铺";
    const string ItemUrl = "http://item.taobao.com/item.htm?spm=a1z10&id=520000000001";

    string StandInTitle(string id)
    {
        return StandIn.TsvFile.Read(Path.Combine(this.dataDir, "items.tsv")).Single(r => r["id"] == id)["title"];
    }

    [Fact]
    public void Own_item_is_loaded_checked_for_sales_and_saved_with_its_category()
    {
        UserSession.DataFolder = Shop;
        BBTitleControl bb = Host(new BBTitleControl());
        SQLiteDBHelper db = UseFreshDatabase(bb, "dbHelper");
        Find<RadTextBox>(bb, "radTextBox1").Text = ItemUrl;
        Find<RadTextBox>(bb, "radTextBox2").Text = "300";
        RadButton load = Find<RadButton>(bb, "radButton1");
        load.PerformClick();
        WaitFor(() => load.Text == "获取宝贝信息");
        Assert.Equal("2024新款韩版宽松纯棉短袖T恤女", Find<TextBox>(bb, "txtName").Text);
        Assert.Equal("女装/女士精品>>T恤", Find<TextBox>(bb, "txtLm").Text);
        Assert.Equal("236", Find<Label>(bb, "lblXL").Text);
        DataTable row = db.ExecuteDataTable("select * from bbCK where bbId='520000000001'", null);
        Assert.Equal(Shop, row.Rows[0]["userName"].ToString());
        Assert.Equal(row.Rows[0]["id"].ToString(), Find<Label>(bb, "lblID").Tag);
        Assert.NotEqual("", row.Rows[0]["XJSJ"].ToString());
        // A second item while the back-office session has expired (its edit page, for another shop, has no category):
        // the fetch ends and is shown, and after logging in again a title push cannot reach the first item's rows.
        ListedAt("520000000002", DateTime.Now.AddDays(-4));
        string account = Path.Combine(this.dataDir, "backoffice", "account.tsv");
        string loggedIn = File.ReadAllText(account);
        File.WriteAllText(account, loggedIn.Replace(Shop, "别家小店"));
        Find<RadTextBox>(bb, "radTextBox1").Text = "http://item.taobao.com/item.htm?id=520000000002";
        load.PerformClick();
        WaitFor(() => load.Text == "获取宝贝信息");
        Assert.Contains(this.dialogs.Seen, t => t.Contains("由于网络阻塞，无法获取宝贝信息"));
        File.WriteAllText(account, loggedIn);
        Find<TextBox>(bb, "textBox2").Text = "冰丝阔腿裤女夏季高腰垂感九分裤";
        Find<RadButton>(bb, "radButton3").PerformClick();
        Assert.Equal("2024新款韩版宽松纯棉短袖T恤女", db.ExecuteScalar("select bbName from bbCK where bbId='520000000001'", null).ToString());
    }

    [Fact]
    public void An_address_without_an_item_id_is_refused()
    {
        BBTitleControl bb = Host(new BBTitleControl());
        Find<RadTextBox>(bb, "radTextBox1").Text = "http://item.taobao.com/item.htm";
        Find<RadButton>(bb, "radButton1").PerformClick();
        Assert.Contains(this.dialogs.Seen, t => t.Contains("请输入正确的宝贝地址"));
        Assert.Equal("获取宝贝信息", Find<RadButton>(bb, "radButton1").Text);
    }

    [Fact]
    public void The_new_main_title_is_pushed_to_the_shop_and_both_titles_are_kept()
    {
        UserSession.DataFolder = Shop;
        BBTitleControl bb = Host(new BBTitleControl());
        SQLiteDBHelper db = UseFreshDatabase(bb, "dbHelper");
        string id = db.ExecuteScalar("insert into bbCK (bbId,bbName,bbtag,userName) values('520000000002','夏季冰丝阔腿裤女高腰垂感','1',@u);select max(id) from bbCK", new[] { new SQLiteParameter("@u", Shop) }).ToString();
        Label lblID = Find<Label>(bb, "lblID");
        lblID.Text = "520000000002";
        lblID.Tag = id;
        Find<TextBox>(bb, "txtName").Text = "夏季冰丝阔腿裤女高腰垂感";
        Find<TextBox>(bb, "textBox1").Text = "夏季冰丝阔腿裤女高腰垂感";
        Find<TextBox>(bb, "textBox2").Text = "冰丝阔腿裤女夏季高腰垂感九分裤";
        Find<RadButton>(bb, "radButton3").PerformClick();
        Assert.Contains(this.dialogs.Seen, t => t.Contains("宝贝标题修改成功"));
        Assert.Equal("冰丝阔腿裤女夏季高腰垂感九分裤", StandInTitle("520000000002"));
        Assert.Equal("冰丝阔腿裤女夏季高腰垂感九分裤", db.ExecuteScalar("select bbName from bbCK where id=" + id, null).ToString());
        Assert.Equal("1", db.ExecuteScalar("select count(*) from bbbyNames where tag=0 and Name='夏季冰丝阔腿裤女高腰垂感'", null).ToString());
        Assert.Equal("1", db.ExecuteScalar("select count(*) from bbbyNames where tag=1 and Name='冰丝阔腿裤女夏季高腰垂感九分裤'", null).ToString());
    }

    [Fact]
    public void Item_is_loaded_for_optimisation_with_its_keywords_of_the_last_days()
    {
        UserSession.DataFolder = Shop;
        UserSession.ItemKeywordLines = "";
        UDownBBControl ud = Host(new UDownBBControl());
        SQLiteDBHelper db = UseFreshDatabase(ud, "sqlh");
        Find<RadTextBox>(ud, "radTextBox1").Text = ItemUrl;
        RadButton load = Find<RadButton>(ud, "radButton1");
        load.PerformClick();
        WaitFor(() => load.Text == "获取宝贝信息" && UserSession.ItemKeywordLines != "");
        Assert.Equal("女装/女士精品>>T恤", Find<TextBox>(ud, "txtCategory").Text);
        Assert.Equal("2024新款韩版宽松纯棉短袖T恤女", db.ExecuteScalar("select bbName from bbCK where bbId='520000000001'", null).ToString());
        // The top keywords of the last 7 days, as "word(N次)", shown as tags.
        Assert.Contains("短袖t恤女(", UserSession.ItemKeywordLines);
        Assert.Equal("520000000001", UserSession.ItemHotKeywords[0]);
        ud.chushihua();
        Assert.Equal(UserSession.ItemKeywordLines.Split(new[] { '\r' }, StringSplitOptions.RemoveEmptyEntries).Length, Find<Panel>(ud, "panel5").Controls.OfType<UWord>().Count());
        // each day's keyword with the fewest clicks counts too: all four of 520000000003's
        Invoke(ud, "FetchItemKeywordStats", "520000000003");
        Assert.Equal(4, UserSession.ItemKeywordLines.Split(new[] { '\r' }, StringSplitOptions.RemoveEmptyEntries).Length);
        Assert.Contains("皮鞋男真皮(", UserSession.ItemKeywordLines);
    }

    [Fact]
    public void The_optimised_title_is_pushed_and_the_old_one_kept_as_spare()
    {
        UserSession.DataFolder = Shop;
        UDownBBControl ud = Host(new UDownBBControl());
        SQLiteDBHelper db = UseFreshDatabase(ud, "sqlh");
        string id = db.ExecuteScalar("insert into bbCK (bbId,bbName,bbtag,userName) values('520000000001','2024新款韩版宽松纯棉短袖T恤女','1',@u);select max(id) from bbCK", new[] { new SQLiteParameter("@u", Shop) }).ToString();
        Label lblID = Find<Label>(ud, "lblID");
        lblID.Text = "520000000001";
        lblID.Tag = id;
        Field<Control>(ud, "lblName").Text = "2024新款韩版宽松纯棉短袖T恤女";
        Find<TextBox>(ud, "textBox2").Text = "纯棉短袖T恤女宽松韩版2024新款";
        Find<RadButton>(ud, "radButton3").PerformClick();
        Assert.Contains(this.dialogs.Seen, t => t.Contains("宝贝标题修改成功"));
        Assert.Equal("纯棉短袖T恤女宽松韩版2024新款", StandInTitle("520000000001"));
        Assert.Equal("1", db.ExecuteScalar("select count(*) from bbbyNames where tag='0' and Name='2024新款韩版宽松纯棉短袖T恤女' and bbkuid=" + id, null).ToString());
    }

    [Fact]
    public void A_failed_push_leaves_the_title_and_offers_to_retry()
    {
        UserSession.DataFolder = Shop;
        UserSession.BackOfficeCookie = "";                                          // the log-in has expired
        UDownBBControl ud = Host(new UDownBBControl());
        UseFreshDatabase(ud, "sqlh");
        Label lblID = Find<Label>(ud, "lblID");
        lblID.Text = "520000000001";
        lblID.Tag = "1";
        Field<Control>(ud, "lblName").Text = "2024新款韩版宽松纯棉短袖T恤女";
        Find<TextBox>(ud, "textBox2").Text = "纯棉短袖T恤女";
        this.dialogs.Answer = DialogResult.Cancel;
        Find<RadButton>(ud, "radButton3").PerformClick();
        Assert.Contains(this.dialogs.Seen, t => t.Contains("无法为您完成标题修改"));
        Assert.Equal("2024新款韩版宽松纯棉短袖T恤女", StandInTitle("520000000001"));
    }

    [Fact]
    public void Top_keywords_of_the_last_seven_days_are_listed_with_their_clicks()
    {
        UDownBBControl ud = Host(new UDownBBControl());
        Find<Label>(ud, "lblID").Text = "520000000001";
        RadButton top = Find<RadButton>(ud, "radButton7");
        Raise(ud, "radButton7_Click", EventArgs.Empty);                     // its tab page is not shown
        WaitFor(() => top.Text == "获取TOP10关键词");
        string[] lines = Find<RadTextBox>(ud, "radTextBox4").Text.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
        Assert.InRange(lines.Length, 1, 5);
        Assert.Matches("^.+\\(\\d+次\\)$", lines[0]);
        Assert.Contains(lines, l => l.StartsWith("短袖t恤女("));
    }

    /// <summary>Sets an item's listing time in the stand-in's data copy (its delisting comes 7 days after, weekly).</summary>
    void ListedAt(string id, DateTime listTime)
    {
        string file = Path.Combine(this.dataDir, "items.tsv");
        string[] columns = File.ReadLines(file).First().Split('\t');
        List<Dictionary<string, string>> rows = StandIn.TsvFile.Read(file);
        rows.Single(r => r["id"] == id)["listTime"] = listTime.ToString("yyyy-MM-dd HH:mm:ss");
        StandIn.TsvFile.Write(file, columns, rows);
    }

    [Fact]
    public void Items_far_from_delisting_whose_page_shows_their_main_title_are_offered_for_a_small_title_swap()
    {
        UserSession.DataFolder = Shop;
        ListedAt("520000000001", DateTime.Now.AddDays(-7).AddHours(2));   // delists in two hours
        ListedAt("520000000002", DateTime.Now.AddDays(-4));               // delists in three days
        BBTitleControl bb = Host(new BBTitleControl());
        SQLiteDBHelper db = UseFreshDatabase(bb, "dbHelper");
        foreach (string id in new[] { "520000000001", "520000000002" })
        {
            string title = StandInTitle(id);
            string kuid = db.ExecuteScalar("insert into bbCK (bbId,bbName,bbUrl,bbtag,userName,XJSJ) values(@id,@t,@u,'1',@n,'2024-03-05 21:30:00');select max(id) from bbCK",
                new[] { new SQLiteParameter("@id", id), new SQLiteParameter("@t", title), new SQLiteParameter("@u", "http://item.taobao.com/item.htm?id=" + id), new SQLiteParameter("@n", Shop) }).ToString();
            db.ExecuteNonQuery("insert into bbbyNames (Name,tag,bbkuid) values(@t,1,@k)", new[] { new SQLiteParameter("@t", title), new SQLiteParameter("@k", kuid) });
        }
        RadButton find = Find<RadButton>(bb, "radButton2");
        Raise(bb, "radButton2_Click", EventArgs.Empty);
        WaitFor(() => find.Text == "获取可更换小标题的宝贝");
        Panel list = Find<Panel>(bb, "pbAlertList");
        Assert.Equal(new[] { "520000000002" }, list.Controls.Cast<Control>().Select(c => c.Name).ToArray());
        Assert.Equal("夏季冰丝阔腿裤女高腰垂感", ((UBBListControl)list.Controls[0]).SetXiaoTitle);
        // the item that failed its check keeps its stored name
        Assert.Equal(StandInTitle("520000000001"), db.ExecuteScalar("select bbName from bbCK where bbId='520000000001'", null).ToString());
    }

    [Fact]
    public void Long_tail_words_are_split_into_the_words_the_search_marks()
    {
        UDownBBControl ud = Host(new UDownBBControl());
        RadTextBox words = Find<RadTextBox>(ud, "radTextBox5");
        words.Text = "韩版宽松纯棉短袖T恤女 冰丝阔腿裤女\r\n潮";
        RadButton split = Find<RadButton>(ud, "radBtnSplitWords");
        Raise(ud, "radBtnSplitWords_Click", EventArgs.Empty);                    // its tab page is not shown
        WaitFor(() => split.Text == "分词处理");
        string[] lines = words.Text.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
        string[] expected = { "韩版", "宽松", "纯棉", "短袖", "T恤", "女", "冰丝", "阔腿裤", "潮" };
        Assert.Equal(expected.OrderBy(l => l, StringComparer.Ordinal), lines.OrderBy(l => l, StringComparer.Ordinal));
        Assert.Equal("潮", lines[0]);                                       // short words are kept whole, first
    }

    // ---------------------------------------------------------------- delist-time wizard (acturDlistTime)

    /// <summary>Step III's result as its worker leaves it: one red tab per keyword with the competitors' delist weekday/time.</summary>
    static void CompetitorTab(acturDlistTime w, string keyword, params string[] weekdayTimes)
    {
        RadGridView chosen = Find<RadGridView>(w, "dgv_BbGjcKw");
        chosen.RowCount++;
        chosen.Rows[chosen.RowCount - 1].Cells[2].Value = keyword;
        w.NewItem(keyword);
        for (int i = 0; i < weekdayTimes.Length; i += 2)
            w.BbKwListIng(keyword, "1/" + (i / 2 + 1), "宝贝" + i, "5300000000" + i, "", "卖家" + i, "n" + i, weekdayTimes[i], weekdayTimes[i + 1], "1天");
        w.KwCom();
    }

    acturDlistTime Wizard()
    {
        acturDlistTime w = Host(new acturDlistTime());
        w.GetType().GetField("Connection", BindingFlags.Instance | BindingFlags.NonPublic)
            .SetValue(w, Point(new TaobaoSEO.connectSEO.ConnectSEO(), "TaobaoSEO_connectSEO_ConnectSEO"));
        return w;
    }

    [Fact]
    public void Item_keywords_come_from_the_statistics_of_the_latest_day_with_data()
    {
        acturDlistTime w = Wizard();
        Find<RadTextBox>(w, "radtxt_BbUrl").Text = ItemUrl;
        RadButton go = Find<RadButton>(w, "radBtn_GetBbGjc");
        Invoke(w, "radBtn_GetBbGjc_Click", null, EventArgs.Empty);
        WaitFor(() => go.Text == "一键获取宝贝关键词");
        Assert.Equal("查询宝贝：2024新款韩版宽松纯棉短袖T恤女", Find<Control>(w, "lb_BbName").Text);
        Assert.Equal("520000000001", w.puBbNum);
        Assert.StartsWith("周", w.bbWeek);
        RadGridView grid = Find<RadGridView>(w, "dgv_BbLzGjc");
        Assert.True(grid.Rows.Count > 0);
        Assert.Contains(Enumerable.Range(0, grid.Rows.Count).Select(i => grid.Rows[i].Cells[1].Value.ToString()), k => k == "短袖t恤女");
    }

    [Fact]
    public void Popularity_rank_of_the_item_is_found_per_keyword()
    {
        acturDlistTime w = Wizard();
        w.puBbNum = "520000000001";
        w.LoadRankKeywords(new List<KeywordReportItem> { new KeywordReportItem { Keyword = "短袖T恤女" }, new KeywordReportItem { Keyword = "保温杯" } });
        Find<RadTextBox>(w, "radtxt_Rqys").Text = "2";
        RadButton go = Find<RadButton>(w, "radBtn_GetBbRq");
        Invoke(w, "radBtn_GetBbRq_Click", null, EventArgs.Empty);
        WaitFor(() => go.Text == "查询人气排名");
        RadGridView grid = Field<RadGridView>(w, "keywordSelectGrid");
        // By views among the items holding 短袖T恤女 (13247, 12606, 6823), this item (5210) comes fourth.
        Assert.Equal("4位/1页", grid.Rows[0].Cells[2].Value);
        Assert.Equal("该关键词下未查询到人气排名", grid.Rows[1].Cells[2].Value);
    }

    [Fact]
    public void Competitor_lists_show_each_hits_seller_and_delist_time()
    {
        acturDlistTime w = Wizard();
        w.puBbNum = "520000000001";
        w.GetKwGjc(new List<acturDlistTime.KeywordRank> { new acturDlistTime.KeywordRank { kw_Gjc = "短袖T恤女", kw_Ys = "1" } });
        RadButton go = Find<RadButton>(w, "radBtn_GetBbKw");
        Invoke(w, "radBtn_GetBbKw_Click", null, EventArgs.Empty);
        WaitFor(() => go.Text == "获取排名列表", 60);
        RadTabStrip tabs = Field<RadTabStrip>(w, "radTabStrip6");
        TabItem tab = (TabItem)Enumerable.Range(0, tabs.Items.Count).Select(i => tabs.Items[i]).Single(t => t.Text == "短袖T恤女");
        RadGridView grid = (RadGridView)tab.ContentPanel.Controls[0];
        Assert.True(grid.Rows.Count > 0);
        // The first two hits are passed over (the page's advertised places); the third is the first row.
        Assert.Equal("3位/1页", grid.Rows[0].Cells[1].Value);
        string id = grid.Rows[0].Cells[3].Value.ToString();
        Dictionary<string, string> item = StandIn.TsvFile.Read(Path.Combine(this.dataDir, "items.tsv")).Single(r => r["id"] == id);
        Assert.Equal(item["title"], grid.Rows[0].Cells[2].Value);
        Assert.Equal(item["nick"], grid.Rows[0].Cells[5].Value);
        Assert.StartsWith("周", grid.Rows[0].Cells[7].Value.ToString());
        Assert.NotEqual("", grid.Rows[0].Cells[8].Value.ToString());
        Assert.Equal("完成", Field<RadGridView>(w, "bbKeywordSourceGrid").Rows[0].Cells[3].Value);
    }

    [Fact]
    public void Category_peak_hours_are_read_from_mofang_per_hour()
    {
        UserSession.DataFolder = "peakshop";
        string sessionKey = UserSession.SessionKey;
        List<string> roots = UserSession.RootCategories;
        UserSession.SessionKey = "k1";
        UserSession.RootCategories = new List<string> { "100@&@服饰" };
        string lm = Path.Combine(Application.StartupPath, "peakshopLM.txt");
        File.WriteAllText(lm, "[[\"1\",\"服饰\",\"1\",\"0\",\"100\",\"\"],[\"2\",\"女装/女士精品\",\"2\",\"100\",\"16\",\"\"]]", Encoding.Default);
        try
        {
            acturDlistTime w = Wizard();
            RadComboBox sub = Field<RadComboBox>(w, "subCategoryDropDown");
            sub.SelectedIndex = 1;
            Assert.Equal("16", sub.SelectedValue);
            Field<RadComboBox>(w, "timeRangeDropDown").Text = "最近7天";
            RadButton go = Find<RadButton>(w, "radBtn_GetTopSj");
            Invoke(w, "radBtn_GetTopSj_Click", null, EventArgs.Empty);
            WaitFor(() => go.Text == "获取类目买家来访高峰时间段");
            // The reply held the hours ("mk"/"f1"), else the worker says it has none. The worker feeds the chart
            // (SjTuIng) before it marks the ten busiest hours (GfsjIng): with no browser engine under Mono the chart
            // call throws, so the hour boxes stay unmarked here.
            Assert.DoesNotContain(this.dialogs.Seen, t => t.Contains("暂获取不到时间分布"));
        }
        finally { File.Delete(lm); UserSession.SessionKey = sessionKey; UserSession.RootCategories = roots; }
    }

    [Fact]
    public void Empty_delist_slots_count_the_competitors_per_weekday_and_quarter_hour()
    {
        acturDlistTime w = Wizard();
        CompetitorTab(w, "纯棉T恤", "周二", "2024-03-05 20:05:00", "周二", "2024-03-12 20:10:00", "周五", "2024-03-08 20:40:00", "周三", "2024-03-06 09:00:00");
        Invoke(w, "radBtn_NextKwSj_Click", null, EventArgs.Empty);
        CheckBox kw = Field<CheckBox>(w, "keywordCheckBox1");
        Assert.Equal("纯棉T恤", kw.Text);
        kw.Checked = true;
        Find<RadCheckBox>(w, "txt_sj_21").Checked = true;                   // 20:00-21:00
        RadButton go = Find<RadButton>(w, "radBtn_GjcKwSj");
        Invoke(w, "radBtn_GjcKwSj_Click", null, EventArgs.Empty);
        WaitFor(() => go.Text == "卡位空白时间");
        RadGridView grid = Find<RadGridView>(w, "dgv_KwSjd");
        Assert.Equal("20:00-20:15", grid.Rows[0].Cells[0].Value);
        Assert.Equal("2个宝贝", grid.Rows[0].Cells[2].Value);             // Tuesday
        Assert.Equal("1个宝贝", grid.Rows[2].Cells[5].Value);             // Friday 20:30-20:45
        Assert.Equal("", Convert.ToString(grid.Rows[1].Cells[2].Value));
        Assert.Equal(4, grid.Rows.Count);                                   // 09:00 is not a chosen peak hour
    }

    [Fact]
    public void Slot_scan_without_a_chosen_keyword_asks_for_one()
    {
        acturDlistTime w = Wizard();
        Invoke(w, "radBtn_GjcKwSj_Click", null, EventArgs.Empty);
        Assert.Contains(this.dialogs.Seen, t => t.Contains("请选择关键词并获取排名列表"));
        Assert.Same(Find<RadTabStrip>(w, "radTabStrip10").Items[2], Find<RadTabStrip>(w, "radTabStrip10").SelectedTab);
    }

    [Fact]
    public void Best_delist_times_pick_empty_slots_after_the_items_own_time_and_export_them()
    {
        acturDlistTime w = Wizard();
        CompetitorTab(w, "纯棉T恤", "周二", "2024-03-05 19:20:00");
        Invoke(w, "radBtn_NextKwSj_Click", null, EventArgs.Empty);
        Field<CheckBox>(w, "keywordCheckBox1").Checked = true;
        Find<RadCheckBox>(w, "txt_sj_20").Checked = true;                   // 19:00-20:00
        RadButton scan = Find<RadButton>(w, "radBtn_GjcKwSj");
        Invoke(w, "radBtn_GjcKwSj_Click", null, EventArgs.Empty);
        WaitFor(() => scan.Text == "卡位空白时间");
        w.puBbNum = "520000000001";
        w.puBbTitle = "2024新款韩版宽松纯棉短袖T恤女";
        w.bbWeek = "周二";
        w.bbEndDate = "2024-03-05 19:30:00";
        Invoke(w, "radBtn_NextPpJd_Click", null, EventArgs.Empty);       // pre-checks Tuesday only
        RadButton match = Find<RadButton>(w, "radBtn_PpTime");
        Invoke(w, "radBtn_PpTime_Click", null, EventArgs.Empty);
        WaitFor(() => match.Text == "匹配最优时间");
        ListBox best = Find<ListBox>(w, "list_GoodTime");
        // 19:15-19:30 holds the competitor; 19:45-20:00 is empty and after the item's own 19:30.
        Assert.Equal(new[] { "周二 19:46" }, best.Items.Cast<object>().Select(o => o.ToString()).ToArray());

        string file = Path.Combine(this.dataDir, "best.txt");
        this.dialogs.SaveAs = file;
        Invoke(w, "radBtn_DcSj_Click", null, EventArgs.Empty);
        string[] lines = File.ReadAllLines(file, Encoding.Default);
        Assert.Equal("宝贝信息：宝贝名称：2024新款韩版宽松纯棉短袖T恤女；宝贝ID：520000000001", lines[0]);
        Assert.Equal("所匹配关键词：纯棉T恤", lines[1]);
        Assert.Equal("所匹配时间周：周二", lines[2]);
        Assert.Equal("最优下架时间：周二 19:46", lines[3]);
    }

    [Fact]
    public void Plan_service_answers_not_subscribed_by_default()
    {
        acturDlistTime w = Wizard();
        w.puBbNum = "520000000002";
        Find<ListBox>(w, "list_GoodTime").Items.Add("周三 20:08");
        RadButton next = Find<RadButton>(w, "radBtn_NextJrZll");
        Invoke(w, "radBtn_NextJrZll_Click", null, EventArgs.Empty);
        WaitFor(() => next.Text == "下一步加入逐流量计划");
        Assert.Contains(this.dialogs.Seen, t => t.Contains("未查询出旺旺订购信息"));
        Assert.True(w.zll_UserID <= 0);
        Invoke(w, "radBtn_JiaRuZll_Click", null, EventArgs.Empty);
        Assert.Contains(this.dialogs.Seen, t => t.Contains("请先点击查询对接到逐流量的宝贝"));
    }

    [Fact]
    public void A_subscribed_user_puts_the_item_into_a_plan_at_the_best_time_and_lists_it()
    {
        File.WriteAllText(Path.Combine(this.dataDir, "zll", "subscribers.tsv"), "userName\tuserId\ntestshop\t1\n", new UTF8Encoding(false));
        acturDlistTime w = Wizard();
        w.puBbNum = "520000000002";
        w.puBbTitle = "夏季冰丝阔腿裤女高腰垂感";
        // Sunday, the last day of the program's Monday-to-Sunday week, is never earlier than now: the plan time stays ahead.
        Find<ListBox>(w, "list_GoodTime").Items.Add("周日 20:08");
        RadButton next = Find<RadButton>(w, "radBtn_NextJrZll");
        Invoke(w, "radBtn_NextJrZll_Click", null, EventArgs.Empty);
        WaitFor(() => next.Text == "下一步加入逐流量计划");
        Assert.Equal(1, w.zll_UserID);
        RadTabStrip steps = Find<RadTabStrip>(w, "radTabStrip10");
        Assert.Same(steps.Items[6], steps.SelectedTab);
        RadComboBox plans = Find<RadComboBox>(w, "drp_ChJihua");
        Assert.Equal(2, ((ComboBox)plans).Items.Count);          // bound to the service's plan list
        plans.SelectedIndex = 1;                                            // 夜间引流计划 (12)
        Invoke(w, "radBtn_JiaRuZll_Click", null, EventArgs.Empty);
        Assert.Contains(this.dialogs.Seen, t => t.Contains("加入成功"));
        Assert.Contains("520000000002", File.ReadAllText(Path.Combine(this.dataDir, "zll", "planitems.tsv")));

        // The plan's other item was put in on a Sunday.
        string planItems = Path.Combine(this.dataDir, "zll", "planitems.tsv");
        File.WriteAllText(planItems, File.ReadAllText(planItems).Replace("2024-03-04 20:15:00", "2024-03-10 20:15:00"));
        RadButton list = Find<RadButton>(w, "radBtn_CxDjZll");
        Invoke(w, "radBtn_CxDjZll_Click", null, EventArgs.Empty);
        WaitFor(() => list.Text == "查询对接到逐流量的宝贝");
        RadGridView grid = Find<RadGridView>(w, "dgv_BbZll");
        string[] ids = Enumerable.Range(0, grid.Rows.Count).Select(i => grid.Rows[i].Cells[1].Value.ToString()).ToArray();
        Assert.Contains("520000000002", ids);
        int row = Array.IndexOf(ids, "520000000002");
        Assert.StartsWith("周日20:08", grid.Rows[row].Cells[5].Value.ToString());
        Assert.Equal("未优化", grid.Rows[row].Cells[6].Value);
        // Clicking a row presets the week list (星期, 周一 … 周日) from its plan time.
        Invoke(w, "dgv_BbZll_CellClick", grid, new GridViewCellEventArgs(Array.IndexOf(ids, "520000000001"), 1));
        Assert.Equal("周日", Find<RadComboBox>(w, "drp_NewYhZhou").Text);
    }

    // ---------------------------------------------------------------- main window (RadForm1)

    [Fact]
    public void MainForm_checked_double_titles_are_pushed_and_the_titles_swapped_in_the_files()
    {
        UserSession.DataFolder = Shop;
        string config = UserSession.ConfigFolder;
        UserSession.ConfigFolder = Path.Combine(this.dataDir, "config") + Path.DirectorySeparatorChar;
        Directory.CreateDirectory(UserSession.ConfigFolder);
        string shopDir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Shop);
        bool existed = Directory.Exists(shopDir);
        string saved = Path.Combine(this.dataDir, "DoubleTitle.saved");
        string doubleFile = Path.Combine(shopDir, "DoubleTitle.xml"), upFile = Path.Combine(shopDir, "upDouTitle.xml");
        Directory.CreateDirectory(shopDir);
        if (File.Exists(doubleFile)) File.Copy(doubleFile, saved);
        if (File.Exists(upFile)) File.Move(upFile, upFile + ".saved");
        try
        {
            using (StreamWriter w = new StreamWriter(doubleFile))
                new System.Xml.Serialization.XmlSerializer(typeof(List<BBDouTitle>)).Serialize(w, new List<BBDouTitle> {
                    new BBDouTitle { BBid = "520000000002", CurTitle = "夏季冰丝阔腿裤女高腰垂感", NewTile = "冰丝阔腿裤女夏季高腰垂感九分裤" } });
            RadForm1 form = new RadForm1(null);
            this.hosts.Add(form);
            form.Show();
            Application.DoEvents();
            RadComboBox mode = Find<RadComboBox>(form, "radComboBox2");
            mode.SelectedIndex = 1;                                           // 小标题 → 大标题
            RadGridView dgv = Find<RadGridView>(form, "dgvDouble");
            dgv.RowCount = 1;
            dgv.Rows[0].Cells[1].Value = "夏季冰丝阔腿裤女高腰垂感";
            dgv.Rows[0].Cells[2].Value = "冰丝阔腿裤女夏季高腰垂感九分裤";
            dgv.Rows[0].Cells[5].Value = true;
            dgv.Rows[0].Cells[6].Value = "520000000002";
            dgv.Rows[0].Cells[7].Value = "2024-03-05 21:30:00";
            Raise(form, "radBtnUpCheck_Click", EventArgs.Empty);
            Assert.Equal("冰丝阔腿裤女夏季高腰垂感九分裤", StandInTitle("520000000002"));
            Assert.Equal(0, dgv.RowCount);
            Assert.Contains("其中修改成功 1 个", Find<Label>(form, "label45").Text);
            System.Xml.XmlDocument x = new System.Xml.XmlDocument();
            x.Load(doubleFile);
            Assert.Equal("冰丝阔腿裤女夏季高腰垂感九分裤", x.SelectSingleNode("//BBDouTitle[@BBid='520000000002']").ChildNodes[0].InnerText);
            Assert.Equal("夏季冰丝阔腿裤女高腰垂感", x.SelectSingleNode("//BBDouTitle[@BBid='520000000002']").ChildNodes[1].InnerText);
            Assert.Contains("<CurTitle>夏季冰丝阔腿裤女高腰垂感</CurTitle>", File.ReadAllText(upFile));
        }
        finally
        {
            File.Delete(upFile);
            if (File.Exists(upFile + ".saved")) File.Move(upFile + ".saved", upFile);
            if (File.Exists(saved)) File.Copy(saved, doubleFile, true); else File.Delete(doubleFile);
            if (!existed) Directory.Delete(shopDir, true);
            UserSession.ConfigFolder = config;
        }
    }

    // ---------------------------------------------------------------- helpers

    T Host<T>(T c) where T : Control
    {
        Form f = new Form { Width = 1100, Height = 760 };
        c.Dock = DockStyle.Fill;
        f.Controls.Add(c);
        f.Show();
        Application.DoEvents();
        this.hosts.Add(f);
        return c;
    }

    static T Find<T>(Control parent, string name) where T : Control
    {
        Control[] found = parent.Controls.Find(name, true);
        Assert.True(found.Length > 0, name + " is not on the control");
        return (T)found[0];
    }

    static T Field<T>(object owner, string name)
    {
        return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
    }

    static object Invoke(object target, string method, params object[] args)
    {
        return target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, args);
    }

    static void Raise(object control, string handler, EventArgs e)
    {
        Invoke(control, handler, null, e);
    }

    static SQLiteDBHelper UseFreshDatabase(object control, string field)
    {
        SQLiteDBHelper db = new SQLiteDBHelper(StartupTests.FreshDatabase() + ";Pooling=true;FailIfMissing=false");
        control.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(control, db);
        return db;
    }

    static void WaitFor(Func<bool> done, int seconds = 30)
    {
        DateTime end = DateTime.Now.AddSeconds(seconds);
        while (!done() && DateTime.Now < end)
        {
            Application.DoEvents();
            System.Threading.Thread.Sleep(10);
        }
        Application.DoEvents();
        Assert.True(done(), "timed out");
    }

    T Point<T>(T proxy, string key) where T : System.Web.Services.Protocols.SoapHttpClientProtocol
    {
        System.Xml.XmlDocument config = new System.Xml.XmlDocument();
        config.Load(Path.Combine(StandInData.RepoDir(), "TaobaoSEO", "App.config"));
        System.Xml.XmlElement add = (System.Xml.XmlElement)config.SelectSingleNode("/configuration/appSettings/add[@key='" + key + "']");
        proxy.Url = new UriBuilder(add.GetAttribute("value")) { Port = this.server.Port }.Uri.ToString();
        return proxy;
    }



    /// <summary>
    /// Answers the message boxes (Mono's MessageBoxForm) and save dialogs the code opens, on whichever thread opened
    /// them, from a timer on the test thread; keeps each message text.
    /// </summary>
    internal sealed class Dialogs : IDisposable
    {
        public readonly List<string> Seen = new List<string>();
        public DialogResult Answer = DialogResult.OK;
        public string SaveAs;
        readonly Timer timer = new Timer { Interval = 100 };

        public Dialogs()
        {
            this.timer.Tick += (s, e) => this.AnswerOpen();
            this.timer.Start();
        }

        void AnswerOpen()
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
            {
                if (f.Tag as string == "answered") continue;
                string type = f.GetType().Name;
                if (type == "MessageBoxForm")
                {
                    f.Tag = "answered";
                    FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                    lock (this.Seen) this.Seen.Add(text != null ? (string)text.GetValue(f) : f.Text);
                    DialogResult answer = this.Answer;
                    MethodInvoker close = () => f.DialogResult = answer;
                    if (f.InvokeRequired) f.BeginInvoke(close); else close();
                }
            }
            if (this.SaveAs != null)
            {
                // Mono's FileDialog shows its own form, a CommonDialog.DialogForm.
                Form f = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.GetType().Name == "DialogForm" && x.Visible);
                if (f != null)
                {
                    string file = this.SaveAs;
                    this.SaveAs = null;
                    ComboBox name = All(f).OfType<ComboBox>().OrderBy(c => c.PointToScreen(System.Drawing.Point.Empty).Y).Reverse().Skip(1).First();
                    name.Text = file;
                    All(f).OfType<Button>().First(b => b.Text.Replace("&", "") == "Save" || b.Text.Replace("&", "") == "Open").PerformClick();
                }
            }
        }

        static IEnumerable<Control> All(Control c)
        {
            foreach (Control child in c.Controls)
            {
                yield return child;
                foreach (Control grand in All(child)) yield return grand;
            }
        }

        public void Dispose()
        {
            this.timer.Stop();
            this.timer.Dispose();
        }
    }
}
