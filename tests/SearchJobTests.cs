// The search and item jobs of the main window (s.taobao.com, list.tmall.com, list.taobao.com, item.taobao.com,
// detail.tmall.com, count.tbcdn.cn): own items' rank for downloaded keywords, keyword and category rank lookups (with
// pause and continue), Tmall keyword download / tracking / rank, search-result item analysis, the four search-page
// monitors, the delisting-time and minimum-sales scan and the search-page titles. Each runs through the program's own
// handler against the stand-in server (stubs/StandIn, started here on a free port with a copy of its data); the
// expected ranks and values are computed from that copy of items.tsv / shops.tsv. Needs DISPLAY (Xvfb).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using StandIn;
using TaobaoSEO;
using Telerik.WinControls.UI;
using Xunit;

public class SearchJobTests : IDisposable
{
    readonly string dataDir;
    readonly HttpServer server;
    readonly IWebProxy oldProxy;
    readonly RadForm1 form;

    public SearchJobTests()
    {
        dataDir = Path.Combine(Path.GetTempPath(), "standin-search-" + Guid.NewGuid().ToString("N"));
        StandInData.CopyTo(dataDir);
        server = new HttpServer(0, dataDir);
        server.Start();
        oldProxy = WebRequest.DefaultWebProxy;
        WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + server.Port);
        UserSession.SearchSessionKey = "test-session";
        UserSession.SessionCookie = "test-cookie";
        UserSession.DataFolder = "阳光小铺";
        UserSession.ConfigFolder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName()) + Path.DirectorySeparatorChar;
        Directory.CreateDirectory(UserSession.ConfigFolder);
        form = new RadForm1(null);
        form.Show();
        Application.DoEvents();
    }

    public void Dispose()
    {
        form.Dispose();
        WebRequest.DefaultWebProxy = oldProxy;
        server.Stop();
        Directory.Delete(dataDir, true);
    }

    T Get<T>(string name)
    {
        return (T)typeof(RadForm1).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(form);
    }

    void Call(string method, params object[] args)
    {
        typeof(RadForm1).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(form, args);
    }

    /// <summary>A click as the user makes it: the button's Click event with the handlers the layout wired (also on a hidden tab).</summary>
    static void Press(RadButton button)
    {
        typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(button, new object[] { EventArgs.Empty });
    }

    static void WaitFor(Func<bool> done)
    {
        DateTime end = DateTime.Now.AddSeconds(120);
        while (!done() && DateTime.Now < end) { Application.DoEvents(); System.Threading.Thread.Sleep(10); }
        Application.DoEvents();
        Assert.True(done(), "the job did not finish");
    }

    static void Pump(int ms)
    {
        DateTime end = DateTime.Now.AddMilliseconds(ms);
        while (DateTime.Now < end) { Application.DoEvents(); System.Threading.Thread.Sleep(10); }
    }

    /// <summary>The search order the stand-in serves for a keyword, as the program's search code reads it.</summary>
    List<MarketItem> Ranked(string keyword, string sort, bool mallOnly)
    {
        return Market.Sorted(Market.Matching(Market.Items(dataDir), keyword).Where(i => !mallOnly || i.IsMall), sort);
    }

    /// <summary>s.taobao.com pages: 44 results on page 1, 40 on each later page.</summary>
    static string PageAndPlace(int index)
    {
        return index < 44 ? "第1页,第" + (index + 1) + "位" : "第" + (2 + (index - 44) / 40) + "页,第" + ((index - 44) % 40 + 1) + "位";
    }

    static string RowText(RadGridView grid, string itemId, int rankColumn)
    {
        for (int i = 0; i < grid.RowCount; i++)
            if (Convert.ToString(grid.Rows[i].Cells[4].Value) == itemId) return Convert.ToString(grid.Rows[i].Cells[rankColumn].Value);
        throw new Xunit.Sdk.XunitException("no row for item " + itemId);
    }

    [Fact]
    public void Own_items_rank_for_downloaded_keywords_lists_each_own_item_with_page_and_place()
    {
        RadGridView keywords = Get<RadGridView>("DownloadedKeywordGrid");
        keywords.RowCount = 2;
        keywords.Rows[0].Cells[0].Value = 1; keywords.Rows[0].Cells[1].Value = "T恤"; keywords.Rows[0].Cells[2].Value = "120";
        keywords.Rows[1].Cells[0].Value = 2; keywords.Rows[1].Cells[1].Value = "保温杯"; keywords.Rows[1].Cells[2].Value = "3";
        Get<RadTextBox>("PvRangeBox").Text = "10";     // the second keyword is below the PV range
        Get<RadTextBox>("txtSD").Text = "3";
        RadButton go = Get<RadButton>("skinButton8");
        Press(go);
        Assert.Equal("停止查询", go.Text);
        WaitFor(() => go.Text == "开始查询");

        List<MarketItem> ranked = Ranked("T恤", "renqi-desc", false);
        List<MarketItem> own = ranked.Where(i => i.Nick == "阳光小铺").ToList();
        RadGridView result = Get<RadGridView>("CategoryResultGrid");
        Assert.Equal(own.Count, result.RowCount);
        foreach (MarketItem item in own)
            Assert.Equal("【T恤】:" + PageAndPlace(ranked.IndexOf(item)) + "\r\n", RowText(result, item.Id, 3));
        Assert.DoesNotContain("保温杯", RowText(result, own[0].Id, 5));
    }

    [Fact]
    public void Keyword_rank_lookup_pauses_continues_and_finds_own_items_and_a_given_mall_item()
    {
        Get<RadTextBox>("txt_Gjc").Text = "T恤";
        Get<RadTextBox>("txt_BbUrl").Text = "";
        Get<RadComboBox>("drp_GjcBb").SelectedIndex = 2;   // 销量
        Get<RadTextBox>("txt_GjcSd").Text = "3";
        RadButton go = Get<RadButton>("btn_GjcBb");
        Press(go);
        Assert.Equal("暂 停", go.Text);
        Press(go);
        Assert.Equal("继 续", go.Text);
        Pump(300);
        string paused = Get<Label>("lb_Gjcstate").Text;
        Pump(500);
        Assert.Equal(paused, Get<Label>("lb_Gjcstate").Text);
        Press(go);
        Assert.Equal("暂 停", go.Text);
        WaitFor(() => go.Text == "查 询");

        RadTabStrip tabs = Get<RadTabStrip>("radTabStrip6");
        RadGridView grid = (RadGridView)((TabItem)tabs.SelectedTab).ContentPanel.Controls[0];
        List<MarketItem> ranked = Ranked("T恤", "sale-desc", false);
        List<MarketItem> own = ranked.Where(i => i.Nick == "阳光小铺").ToList();
        Assert.Equal(own.Count, grid.RowCount);
        string first = RowText(grid, own[0].Id, 3);
        int index = ranked.IndexOf(own[0]);
        Assert.Contains("第" + (index < 44 ? 1 : 2 + (index - 44) / 40) + "页", first);

        // 商城 (the mall tab of the search) with an item address: one row for that item, in a new tab.
        MarketItem mall = Ranked("T恤", "renqi-desc", true)[5];
        Get<RadComboBox>("drp_GjcBb").SelectedIndex = 4;
        Get<RadTextBox>("txt_BbUrl").Text = "http://detail.tmall.com/item.htm?id=" + mall.Id;
        Press(go);
        WaitFor(() => go.Text == "查 询");
        grid = (RadGridView)((TabItem)tabs.SelectedTab).ContentPanel.Controls[0];
        Assert.Equal(2, tabs.Items.Count);
        Assert.Equal(1, grid.RowCount);
        Assert.Contains("第1页,第6位", RowText(grid, mall.Id, 3));
    }

    [Fact]
    public void Category_rank_lookup_pauses_continues_and_finds_own_items_in_the_category_list()
    {
        Get<RadTextBox>("txt_List").Text = "http://list.taobao.com/itemlist/default.htm?cat=50000671&viewIndex=1";
        Get<RadTextBox>("txt_ListBbUrl").Text = "";
        Get<RadComboBox>("drp_ListBb").SelectedIndex = 2;   // 销量 (biz30day)
        Get<RadTextBox>("txt_ListSd").Text = "2";
        RadButton go = Get<RadButton>("btn_ListBb");
        Press(go);
        Assert.Equal("暂 停", go.Text);
        Press(go);
        Assert.Equal("继 续", go.Text);
        Pump(300);
        Press(go);
        WaitFor(() => go.Text == "查 询");

        List<MarketItem> ranked = Market.Sorted(Market.Items(dataDir).Where(i => i.CatId == "50000671"), "biz30day");
        List<MarketItem> own = ranked.Where(i => i.Nick == "阳光小铺").ToList();
        RadGridView grid = (RadGridView)((TabItem)Get<RadTabStrip>("radTabStrip5").SelectedTab).ContentPanel.Controls[0];
        Assert.Equal(own.Count, grid.RowCount);
        foreach (MarketItem item in own)
        {
            int index = ranked.IndexOf(item);
            Assert.Equal("第" + (index / 96 + 1) + "页,第" + ((index % 96 + 1 + 3) % 96) + "位\r\n", RowText(grid, item.Id, 3));
        }

        // A list address without cat= looks through all categories, in a new tab.
        Get<RadTextBox>("txt_List").Text = "http://list.taobao.com/itemlist/default.htm?viewIndex=1";
        Press(go);
        WaitFor(() => go.Text == "查 询");
        ranked = Market.Sorted(Market.Items(dataDir), "biz30day");
        own = ranked.Where(i => i.Nick == "阳光小铺").ToList();
        Assert.Equal(2, Get<RadTabStrip>("radTabStrip5").Items.Count);
        grid = (RadGridView)((TabItem)Get<RadTabStrip>("radTabStrip5").SelectedTab).ContentPanel.Controls[0];
        Assert.Equal(own.Count, grid.RowCount);
        int first = ranked.IndexOf(own[0]);
        Assert.Equal("第" + (first / 96 + 1) + "页,第" + ((first % 96 + 1 + 3) % 96) + "位\r\n", RowText(grid, own[0].Id, 3));
    }

    [Fact]
    public void Tmall_keywords_download_then_tracking_and_the_tmall_rank_lookup_find_the_shops_items()
    {
        // This copy's statistics also hold a 天猫搜索 visit by "T恤".
        File.AppendAllText(Path.Combine(dataDir, "stats", "searchwords.tsv"), "520000000001\tT恤\t天猫搜索\t20\t900\t3.0\ts\n");
        UserSession.DataFolder = "优衣坊旗舰店";
        RadButton download = Get<RadButton>("DownloadButton");
        RadGridView keywords = Get<RadGridView>("TmallKeywordGrid");
        Press(download);
        WaitFor(() => download.Text == "下载天猫搜索数据");
        int row = Enumerable.Range(0, keywords.RowCount).Single(i => Convert.ToString(keywords.Rows[i].Cells[1].Value) == "T恤");
        Assert.Contains(Enumerable.Range(0, keywords.RowCount), i => Convert.ToString(keywords.Rows[i].Cells[1].Value) == "t恤女夏");

        keywords.Rows[row].Cells[2].Value = true;
        Get<TextBox>("textBox1").Text = "2";
        RadButton track = Get<RadButton>("rBTmallZ");
        Press(track);                                        // stopped at once: no new run until the worker has ended
        Press(track);
        Assert.Equal("正在停止", track.Text);
        WaitFor(() => track.Text == "追踪选中关键词");
        Press(track);
        Assert.Equal("正在查询", track.Text);
        WaitFor(() => track.Text == "追踪选中关键词");
        List<MarketItem> mall = Ranked("T恤", "rq", true);
        List<MarketItem> own = mall.Where(i => i.Nick == "优衣坊旗舰店").ToList();
        RadGridView tracked = Get<RadGridView>("TmallResultGrid");
        Assert.Equal(own.Count, tracked.RowCount);
        Assert.Equal("【T恤】:第1页,第" + (mall.IndexOf(own[0]) + 1) + "位\r\n", RowText(tracked, own[0].Id, 3));
        Assert.EndsWith(",T恤:" + (mall.IndexOf(own[0]) + 1), RowText(tracked, own[0].Id, 5));

        Get<RadTextBox>("radTextBox1").Text = "T恤";
        Get<RadTextBox>("radTextBox2").Text = "";
        Get<RadComboBox>("radComboBox3").SelectedIndex = 1;   // 人气
        Get<RadTextBox>("radTextBox3").Text = "2";
        RadButton query = Get<RadButton>("TmQueryButton");
        Press(query);
        WaitFor(() => query.Text == "开始查询");
        List<MarketItem> byViews = Ranked("T恤", "renqi-desc", true);
        RadGridView rank = Get<RadGridView>("TmGrid");
        Assert.Equal(own.Count, rank.RowCount);
        MarketItem top = byViews.First(i => i.Nick == "优衣坊旗舰店");
        Assert.Equal("【T恤】:第1页,第" + (byViews.IndexOf(top) + 1) + "位\r\n", RowText(rank, top.Id, 3));
    }

    [Fact]
    public void Item_detail_analysis_reads_sales_delisting_category_views_and_favourites_of_a_result_page()
    {
        // a title with a comma, for the export below
        string path = Path.Combine(dataDir, "items.tsv");
        string[] columns = File.ReadAllLines(path)[0].Split('\t');
        List<Dictionary<string, string>> rows = TsvFile.Read(path);
        string id = Ranked("T恤", "", false).Take(44).First(i => !i.IsMall).Id;
        Dictionary<string, string> renamed = rows.Single(x => x["id"] == id);
        renamed["title"] = renamed["title"].Replace("T恤", "T恤,");
        TsvFile.Write(path, columns, rows);
        Get<RadTextBox>("tc_txt_Goodsdetail").Text = "T恤";
        Get<RadComboBox>("tc_cb_goodstype").SelectedIndex = 0;   // 默认
        Get<RadComboBox>("tc_cb_Goodspage").SelectedIndex = 0;   // 第
        RadTextBox pages = Get<RadTextBox>("tc_txt_Goodsdpage");
        RadButton go = Get<RadButton>("tc_btn_detail");
        // a page count that is not a number is refused and reset to 1 (it threw FormatException)
        pages.Text = "";
        using (new TitleJobTests.Dialogs()) Press(go);       // answers the refusal's message box
        Assert.Equal("开始分析", go.Text);
        Assert.Equal("1", pages.Text);
        Press(go);
        Assert.Equal("停止分析", go.Text);
        WaitFor(() => go.Text == "开始分析");

        List<MarketItem> page = Ranked("T恤", "", false).Take(44).ToList();
        RadGridView grid = Get<RadGridView>("tc_dgv_content");
        Assert.Equal(44, grid.RowCount);
        MarketItem shop = page.First(i => !i.IsMall);
        int r = Enumerable.Range(0, 44).Single(i => Convert.ToString(grid.Rows[i].Cells[16].Value).EndsWith("id=" + shop.Id));
        Assert.Equal(shop.Title, grid.Rows[r].Cells[1].Value);
        Assert.Equal(shop.Sales, Convert.ToInt64(grid.Rows[r].Cells[2].Value));
        Assert.Equal(shop.DelistTime(DateTime.Now).ToString(), grid.Rows[r].Cells[3].Value);
        Assert.Equal(shop.Views, Convert.ToInt64(grid.Rows[r].Cells[5].Value));
        Assert.Equal(shop.Favs, Convert.ToInt64(grid.Rows[r].Cells[6].Value));
        Assert.Equal((100d * shop.Sales / shop.Views).ToString("0.00"), grid.Rows[r].Cells[7].Value);
        Assert.Equal("C店", grid.Rows[r].Cells[12].Value);
        Assert.Equal("T恤", grid.Rows[r].Cells[13].Value);
        MarketItem mall = page.First(i => i.IsMall);
        r = Enumerable.Range(0, 44).Single(i => Convert.ToString(grid.Rows[i].Cells[16].Value).EndsWith("id=" + mall.Id));
        Assert.Equal("商城", grid.Rows[r].Cells[12].Value);
        Assert.Equal(Market.Items(dataDir).Where(i => i.Nick == mall.Nick).Sum(i => i.Views), Convert.ToInt64(grid.Rows[r].Cells[5].Value));

        // 导出: one line a row, each value in its own column of the 15
        string csv = Path.Combine(dataDir, "analysis.csv");
        using (new TitleJobTests.Dialogs { SaveAs = csv }) Press(Get<RadButton>("radButton4"));
        string[] lines = File.ReadAllLines(csv, System.Text.Encoding.Default);
        Assert.Equal(45, lines.Length);
        Assert.All(lines, l => Assert.Equal(15, l.Split(',').Length));
        Assert.Contains(lines, l => l.StartsWith(shop.Title.Replace(",", "") + ","));
    }

    [Fact]
    public void The_four_search_page_monitors_log_a_change_when_the_result_order_changes()
    {
        Get<RadTextBox>("tc_txt_change_moren").Text = "T恤";
        Get<RadTextBox>("tc_txt_change_renqi").Text = "T恤";
        Get<RadTextBox>("tc_txt_change_tianmao").Text = "T恤";
        Get<RadTextBox>("tc_txt_change_leimu").Text = "http://list.taobao.com/itemlist/default.htm?cat=50000671";
        string[] buttons = { "tc_btnChangemoren", "tc_btnChangeRenqi", "tc_btnChangeTianmao", "tc_btnChangeLeimu" };
        string[] ticks = { "MorenSearchTimer_Tick", "RenqiSearchTimer_Tick", "TianmaoSearchTimer_Tick", "LeimuSearchTimer_Tick" };
        foreach (string b in buttons) { Press(Get<RadButton>(b)); Assert.Equal("结束", Get<RadButton>(b).Text); }
        foreach (string t in ticks) Call(t, null, EventArgs.Empty);
        foreach (string t in ticks) Call(t, null, EventArgs.Empty);   // unchanged: nothing logged
        for (int g = 1; g <= 4; g++) Assert.Equal(0, Get<RadGridView>("RankGrid" + g).RowCount);

        // A mall T恤 at the bottom of every order suddenly sells: it moves to the top of all four lists.
        string path = Path.Combine(dataDir, "items.tsv");
        string before = File.ReadAllText(path);
        string[] columns = File.ReadAllLines(path)[0].Split('\t');
        List<Dictionary<string, string>> rows = TsvFile.Read(path);
        MarketItem last = Ranked("T恤", "", true).Last();
        Dictionary<string, string> item = rows.Single(x => x["id"] == last.Id);
        item["sales"] = "90000"; item["views"] = "900000"; item["favs"] = "90000";
        TsvFile.Write(path, columns, rows);
        foreach (string t in ticks) Call(t, null, EventArgs.Empty);
        Pump(200);
        for (int g = 1; g <= 4; g++)
        {
            RadGridView grid = Get<RadGridView>("RankGrid" + g);
            Assert.Equal(1, grid.RowCount);
            Assert.Equal(DateTime.Now.ToLongTimeString().Length, Convert.ToString(grid.Rows[0].Cells[0].Value).Length);
        }
        // Two seconds later it falls back: the second row's 间隔(秒) is the time since the first.
        Pump(2000);
        File.WriteAllText(path, before);
        foreach (string t in ticks) Call(t, null, EventArgs.Empty);
        Pump(200);
        for (int g = 1; g <= 4; g++)
            Assert.InRange(Convert.ToInt32(Get<RadGridView>("RankGrid" + g).Rows[1].Cells[1].Value), 2, 8);
        // A category page with no items holds no item titles: its tick logs nothing.
        int logged = Get<RadGridView>("RankGrid4").RowCount;
        Get<RadTextBox>("tc_txt_change_leimu").Text = "http://list.taobao.com/itemlist/default.htm?cat=1";
        Call("LeimuSearchTimer_Tick", null, EventArgs.Empty);
        Assert.Equal(logged, Get<RadGridView>("RankGrid4").RowCount);
        foreach (string b in buttons) { Press(Get<RadButton>(b)); Assert.Equal("开始", Get<RadButton>(b).Text); }
    }

    [Fact]
    public void Delisting_time_and_minimum_sales_scan_gives_one_row_a_page()
    {
        Get<RadComboBox>("tc_cb_pages").SelectedIndex = 1;   // 2 pages
        Get<RadTextBox>("tc_txt_xiaolianggjc").Text = "T恤";
        Get<RadComboBox>("tc_cb_zuidixiaoliang").SelectedIndex = 1;   // 人气
        RadButton go = Get<RadButton>("SearchToggleButton");
        Press(go);
        Press(go);                                           // 结束 stops this run; the next runs again
        WaitFor(() => go.Text == "开始");
        Press(go);
        Assert.Equal("结束", go.Text);
        WaitFor(() => go.Text == "开始");

        List<MarketItem> ranked = Ranked("T恤", "renqi-desc", false);
        RadGridView grid = Get<RadGridView>("tc_dgv_downtime");
        Assert.Equal(2, grid.RowCount);
        Assert.Equal("第1页", grid.Rows[0].Cells[0].Value);
        Assert.Equal(ranked.Take(44).Min(i => i.Sales), Convert.ToInt64(grid.Rows[0].Cells[1].Value));
        Assert.Equal(ranked.Skip(44).Take(40).Min(i => i.Sales), Convert.ToInt64(grid.Rows[1].Cells[1].Value));
        DateTime now = DateTime.Now;
        long average = ranked.Take(44).Sum(i => (long)(i.DelistTime(now) - now).TotalMinutes) / 44;
        Assert.Equal(average / 1440 + "天" + average % 1440 / 60 + "时", Convert.ToString(grid.Rows[0].Cells[2].Value).Split(new[] { "时" }, StringSplitOptions.None)[0] + "时");
    }

    [Fact]
    public void Search_page_titles_are_the_first_twenty_titles_in_the_chosen_order()
    {
        Get<RadTextBox>("txtTitle").Text = "T恤";
        Get<RadComboBox>("radComboBox1").SelectedIndex = 2;   // 销量
        RadButton go = Get<RadButton>("radGetTitles");
        Press(go);
        Assert.Equal("正在获取", go.Text);
        WaitFor(() => go.Text == "获取搜索页标题");
        string expected = string.Concat(Ranked("T恤", "sale-desc", false).Take(20).Select(i => i.Title + "\r\n"));
        Assert.Equal(expected, Get<RadTextBox>("skrtbDao").Text);
    }
}
