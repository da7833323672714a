// The statistics jobs (量子 api.linezing.com): keyword traffic download, the traffic analyses of the main window, the
// flow-analysis tabs (AnalyzeFx), the change explanation with its keyword drill-down and the data of uc_map. Each runs
// through the program's own code against the stand-in server (stubs/StandIn, started here on a free port with a copy
// of its data). The copy's weekday table is flat (100) except yesterday: 淘宝搜索 x1.5, 直通车 x2, 短袖t恤女 x1.5,
// so the day before yesterday shows the ordinary figures of stats/sources.tsv and yesterday a known rise.
// Needs DISPLAY (Xvfb). Browser charts do not draw under Mono (WebBrowser.Document is null): where a worker feeds a
// chart before its grid, the test says so.
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using TaobaoSEO;
using TaobaoSEO.AnalyzeFx;
using Telerik.WinControls.UI;
using Xunit;

public class StatisticsJobTests : IDisposable
{
    readonly string dataDir;
    readonly StandIn.HttpServer server;
    readonly IWebProxy oldProxy;
    static readonly string Yesterday = DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd");
    static readonly string DayBefore = DateTime.Now.AddDays(-2).ToString("yyyy-MM-dd");

    public StatisticsJobTests()
    {
        dataDir = Path.Combine(Path.GetTempPath(), "standin-stats-" + Guid.NewGuid().ToString("N"));
        StandInData.CopyTo(dataDir);
        string[] days = { "sun", "mon", "tue", "wed", "thu", "fri", "sat" };
        int y = (int)DateTime.Now.AddDays(-1).DayOfWeek;
        Func<string, int, string> row = (name, f) => name + "\t" + string.Join("\t", days.Select((d, i) => i == y ? f.ToString() : "100"));
        File.WriteAllText(Path.Combine(dataDir, "stats", "weekdays.tsv"), "name\t" + string.Join("\t", days) + "\n" + row("*", 100) + "\n" +
            row("淘宝搜索", 150) + "\n" + row("直通车", 200) + "\n" + row("短袖t恤女", 150) + "\n");
        server = new StandIn.HttpServer(0, dataDir);
        server.Start();
        oldProxy = WebRequest.DefaultWebProxy;
        WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + server.Port);
        UserSession.SearchSessionKey = "test-session";
        UserSession.SessionCookie = "test-cookie";
        UserSession.DataFolder = "阳光小铺";
    }

    public void Dispose()
    {
        WebRequest.DefaultWebProxy = oldProxy;
        server.Stop();
        Directory.Delete(dataDir, true);
    }

    static T Find<T>(Control parent, string name) where T : Control
    {
        Control[] found = parent.Controls.Find(name, true);
        Assert.True(found.Length > 0, name + " is not on the control");
        return (T)found[0];
    }

    static object Call(object target, string method, params object[] args)
    {
        return target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(target, args);
    }

    static T Field<T>(object target, string name)
    {
        return (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(target);
    }

    static void WaitFor(Func<bool> done)
    {
        DateTime end = DateTime.Now.AddSeconds(60);
        while (!done() && DateTime.Now < end) { Application.DoEvents(); System.Threading.Thread.Sleep(10); }
        Application.DoEvents();
        Assert.True(done(), "the job did not finish");
    }

    static Form Host(Control c)
    {
        Form f = new Form { Width = 1000, Height = 640 };
        c.Dock = DockStyle.Fill;
        f.Controls.Add(c);
        f.Show();
        Application.DoEvents();
        return f;
    }

    static RadForm1 OpenMainWindow()
    {
        UserSession.ConfigFolder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName()) + Path.DirectorySeparatorChar;
        Directory.CreateDirectory(UserSession.ConfigFolder);
        RadForm1 form = new RadForm1(null);
        form.Show();
        Application.DoEvents();
        return form;
    }

    static string Cell(DataGridView grid, string rowName, string column)
    {
        DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().First(r => Convert.ToString(r.Cells[0].Value) == rowName);
        return Convert.ToString(row.Cells[column].Value);
    }

    static GridViewRowInfo Row(RadGridView grid, int column, string text)
    {
        for (int i = 0; i < grid.RowCount; i++)
            if (Convert.ToString(grid.Rows[i].Cells[column].Value) == text) return grid.Rows[i];
        throw new Xunit.Sdk.XunitException("no row " + text);
    }

    [Fact]
    public void Keyword_traffic_download_fills_the_keyword_grid_for_the_chosen_day()
    {
        RadForm1 form = OpenMainWindow();
        try
        {
            Find<RadComboBox>(form, "TimeRangeComboBox").SelectedIndex = 1;   // 昨天
            RadButton go = Find<RadButton>(form, "DownloadTrafficButton");
            Call(form, "DownloadTrafficButton_Click", go, EventArgs.Empty);   // its page is not shown: PerformClick would not click
            Assert.Equal("正在下载...", go.Text);
            WaitFor(() => go.Text == "下载量子数据");
            RadGridView grid = Find<RadGridView>(form, "DownloadedKeywordGrid");
            Assert.Equal(19, grid.RowCount);                                     // every keyword of searchwords.tsv
            Assert.Equal("短袖t恤女", grid.Rows[0].Cells[1].Value);             // 70 x 1.5, the most viewed
            Assert.Equal("105", grid.Rows[0].Cells[2].Value);
            Assert.Equal("50", Row(grid, 1, "阔腿裤女").Cells[2].Value);
        }
        finally { form.Dispose(); }
    }

    [Fact]
    public void Shop_landing_source_analysis_puts_each_source_group_per_day_in_the_traffic_grid()
    {
        RadForm1 form = OpenMainWindow();
        try
        {
            // The worker the button starts, run on the window's thread; it feeds the charts (no engine under Mono)
            // before FormatLandingGrid, so the day-difference columns and the button text stay as they were.
            Call(form, "RunLinezingDownload");
            RadGridView grid = Find<RadGridView>(form, "TrafficGrid");
            Assert.Equal(4, grid.RowCount);
            GridViewRowInfo paid = Row(grid, 0, "淘宝付费流量");
            Assert.Equal("349", paid.Cells[3].Value);   // yesterday: 直通车 doubled
            Assert.Equal("209", paid.Cells[5].Value);   // the day before: the ordinary figures

            // Service unreachable: each day is left empty after its two tries and the download ends (it retried forever).
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:1");
            System.Threading.Thread worker = new System.Threading.Thread(() => Call(form, "RunLinezingDownload")) { IsBackground = true };
            worker.Start();
            WaitFor(() => !worker.IsAlive);
        }
        finally { form.Dispose(); }
    }

    [Fact]
    public void Ad_keyword_source_analysis_puts_each_keyword_per_day_in_the_ad_grid()
    {
        RadForm1 form = OpenMainWindow();
        try
        {
            // AnalyzeGgTraffic has no try: under Mono its first chart call throws after the grid rows are in.
            Assert.Throws<TargetInvocationException>(() => Call(form, "AnalyzeGgTraffic"));
            RadGridView grid = Find<RadGridView>(form, "AdGrid");
            Assert.Equal(19, grid.RowCount);
            GridViewRowInfo row = Row(grid, 0, "短袖t恤女");
            Assert.Equal("105", row.Cells[3].Value);
            Assert.Equal("70", row.Cells[5].Value);
        }
        finally { form.Dispose(); }
    }

    [Fact]
    public void Item_traffic_analysis_puts_each_item_per_day_in_the_report_grid()
    {
        RadForm1 form = OpenMainWindow();
        try
        {
            // As above: AnalyzeBbItems has no try and feeds its chart before FinalizeBbGrid.
            Assert.Throws<TargetInvocationException>(() => Call(form, "AnalyzeBbItems"));
            RadGridView grid = Find<RadGridView>(form, "ReportGrid");
            Assert.Equal(4, grid.RowCount);
            GridViewRowInfo row = Row(grid, 16, "520000000001");
            Assert.Equal("2024新款韩版宽松纯棉短袖T恤女", row.Cells[0].Value);
            Assert.Equal("553", row.Cells[3].Value);
            Assert.Equal("403", row.Cells[5].Value);
        }
        finally { form.Dispose(); }
    }

    [Fact]
    public void Periodic_requery_starts_and_stops_the_tracking_timers_at_the_chosen_interval()
    {
        RadForm1 form = OpenMainWindow();
        try
        {
            Find<RadGridView>(form, "CategoryResultGrid").RowCount = 1;
            Find<RadComboBox>(form, "radCmbSpan").SelectedIndex = 1;   // 20分钟
            RadButton start = Find<RadButton>(form, "radBtnAction");
            Call(form, "radBtnAction_Click", start, EventArgs.Empty);
            Timer track = Field<Timer>(form, "TrackTimer");
            Assert.True(track.Enabled);
            Assert.Equal(20 * 60 * 1000, track.Interval);
            Assert.False(start.Enabled);
            Call(form, "radBtnEnd_Click", null, EventArgs.Empty);
            Assert.False(track.Enabled);
            Assert.False(Field<Timer>(form, "TickTimer").Enabled);
            Assert.True(start.Enabled);
        }
        finally { form.Dispose(); }
    }

    [Fact]
    public void Shop_trend_tab_shows_views_and_visitors_per_day_and_keeps_the_7_days_for_the_summary()
    {
        Analyze.dt_ShopLl = null;
        ShopLlfx c = new ShopLlfx();
        Form f = Host(c);
        try
        {
            c.zhixingShopLl(2);
            LinkLabel link = Find<LinkLabel>(c, "lkbtn_CxShopLl7");
            WaitFor(() => link.Text == "最近7天");
            DataGridView grid = Find<DataGridView>(c, "grv_ShopLl");
            Assert.Equal(8, grid.Columns.Count);
            Assert.Equal("997", Cell(grid, "浏览量", DayBefore));
            Assert.Equal("1347", Cell(grid, "浏览量", Yesterday));
            Assert.Equal("1347", Analyze.dt_ShopLl.Rows[0][Yesterday]);
        }
        finally { f.Dispose(); }
    }

    [Fact]
    public void Shop_source_tab_reads_each_day_but_feeds_its_chart_before_the_grid()
    {
        Analyze.dt_ShopXfly = null;
        ShopLlfx c = new ShopLlfx();
        Form f = Host(c);
        try
        {
            c.zhixingShopXfLl(2);
            LinkLabel link = Find<LinkLabel>(c, "lkbtn_CxShopXfLl7");
            WaitFor(() => link.Text == "最近7天");
            // The sources of every day are in the table kept for the summary ...
            DataRow search = Analyze.dt_ShopXfly.Select("细分来源='淘宝搜索'")[0];
            Assert.Equal("420", search[DayBefore]);
            Assert.Equal("630", search[Yesterday]);
            // ... but SetParentChart comes before GrvXfList: with no browser engine the grid stays empty.
            Assert.Equal(0, Find<DataGridView>(c, "grv_ShopXfLl").Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow));
        }
        finally { f.Dispose(); }
    }

    [Fact]
    public void Item_tabs_show_the_top_items_per_day_and_one_items_sources_per_day()
    {
        ItemLlfx c = new ItemLlfx();
        Form f = Host(c);
        try
        {
            c.zhixingItemLl(2);
            LinkLabel link = Find<LinkLabel>(c, "lkbtn_CxItemLl7");
            WaitFor(() => link.Text == "最近7天");
            DataGridView items = Find<DataGridView>(c, "grv_ItemLl");
            DataGridViewRow first = items.Rows.Cast<DataGridViewRow>().First(r => Convert.ToString(r.Cells[2].Value) == "520000000001");
            Assert.Equal("553", Convert.ToString(first.Cells[Yesterday].Value));
            Assert.Equal(4, items.Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow && r.Cells[2].Value != null));

            Find<Control>(c, "radtxt_BbID").Text = "520000000001";
            c.zhixingXfLl(2);
            LinkLabel link2 = Find<LinkLabel>(c, "lkbtn_CxXfLl7");
            WaitFor(() => link2.Text == "最近7天");
            DataGridView sources = Find<DataGridView>(c, "grv_XfLl");
            Assert.Equal("180", Cell(sources, "淘宝搜索", DayBefore));
            Assert.Equal("270", Cell(sources, "淘宝搜索", Yesterday));
        }
        finally { f.Dispose(); }
    }

    [Fact]
    public void Conversion_tab_reads_the_best_sellers_and_their_daily_sales_for_its_chart()
    {
        ItemZhl c = new ItemZhl();
        Form f = Host(c);
        try
        {
            Call(c, "zhixingItemLl", 2);
            LinkLabel link = Find<LinkLabel>(c, "lkbtn_CxItemJy7");
            WaitFor(() => link.Text == "最近7天");
            // Chart only: the four items that sold, each with its days, set the progress range.
            Assert.Equal(400, Field<RadProgressBar>(c, "rpb_ItemZhl").Maximum);
        }
        finally { f.Dispose(); }
    }

    [Fact]
    public void Keyword_and_region_tabs_show_the_figures_per_day()
    {
        gjcTopLlfx k = new gjcTopLlfx();
        diquLlfx r = new diquLlfx();
        Form f = Host(k), g = Host(r);
        try
        {
            k.zhixingGjcLl(2);
            r.zhixingGjcLl(2);   // diquLlfx is gjcTopLlfx over another view
            WaitFor(() => Find<LinkLabel>(k, "lkbtn_CxGjcLl7").Text == "最近7天" && Find<LinkLabel>(r, "lkbtn_CxGjcLl7").Text == "最近7天");
            DataGridView words = Find<DataGridView>(k, "grv_GjcLl");
            Assert.Equal("105", Cell(words, "短袖t恤女", Yesterday));
            Assert.Equal("70", Cell(words, "短袖t恤女", DayBefore));
            DataGridView areas = Find<DataGridView>(r, "grv_GjcLl");
            Assert.Equal("179", Cell(areas, "浙江", DayBefore));    // 18% of 997
            Assert.Equal("242", Cell(areas, "浙江", Yesterday));    // 18% of 1347
        }
        finally { f.Dispose(); g.Dispose(); }
    }

    [Fact]
    public void Change_explanation_names_the_sources_items_and_keywords_that_grew_and_drills_into_an_items_keywords()
    {
        Analyze.dt_ShopLl = null; Analyze.dt_ShopXfly = null; Analyze.dt_ItemLl = null; Analyze.KeywordTrafficTable = null; Analyze.dt_DiquLl = null;
        ShopLlfx shop = new ShopLlfx();
        ItemLlfx item = new ItemLlfx();
        Form f1 = Host(shop), f2 = Host(item);
        AnalyAll all = new AnalyAll();
        Form f3 = Host(all);
        try
        {
            // The summary needs the 7-day figures of the other tabs first.
            shop.zhixingShopLl(2);
            WaitFor(() => Find<LinkLabel>(shop, "lkbtn_CxShopLl7").Text == "最近7天");
            shop.zhixingShopXfLl(2);
            WaitFor(() => Find<LinkLabel>(shop, "lkbtn_CxShopXfLl7").Text == "最近7天");
            item.zhixingItemLl(2);
            WaitFor(() => Find<LinkLabel>(item, "lkbtn_CxItemLl7").Text == "最近7天");
            Analyze.KeywordTrafficTable = gjcTopLlfx.GetGjcTable(DateTime.Now.AddDays(-7), DateTime.Now.AddDays(-1));
            Analyze.dt_DiquLl = diquLlfx.GetDiquTable(DateTime.Now.AddDays(-7), DateTime.Now.AddDays(-1));

            Find<RadioButton>(all, "rdb_6").Checked = true;   // the day before yesterday VS yesterday
            RadButton go = Find<RadButton>(all, "rbtn_CxLlbh");
            go.PerformClick();
            WaitFor(() => go.Text == "分析流量变化");
            Assert.Contains("流量增加350", Find<Control>(all, "txt_ShopLljx").Text);
            RadGridView grv1 = Find<RadGridView>(all, "grv1"), grv2 = Find<RadGridView>(all, "grv2"), grv3 = Find<RadGridView>(all, "grv3");
            Assert.Equal("1淘宝搜索由（420）到（630）增加了210", grv1.Rows[0].Cells[0].Value);
            Assert.Equal("1、短袖t恤女由（70）到（105）增加了35", grv3.Rows[0].Cells[0].Value);
            Assert.Equal("1、浙江由（179）到（242）增加了63", Find<RadGridView>(all, "grv4").Rows[0].Cells[0].Value);
            int search = -1;
            for (int i = 0; i < grv2.RowCount && search < 0; i++)
                if (Convert.ToString(grv2.Rows[i].Cells[3].Value) == "流量关键词深度分析" && Convert.ToString(grv2.Rows[i].Cells[1].Value) == "520000000001") search = i;
            Assert.True(search >= 0);
            Assert.Contains("淘宝搜索由（180）到（270）增加了90", Convert.ToString(grv2.Rows[search].Cells[2].Value));

            // The keyword drill-down of that item.
            Call(all, "grv2_CellClick", grv2, new GridViewCellEventArgs(search, 3));
            RadButton close = Find<RadButton>(all, "rbtn_ItemGjcClose");
            WaitFor(() => close.Text == "关 闭");
            Assert.Equal("1、短袖t恤女由（70）到（105）增加了35", Find<RadGridView>(all, "grv5").Rows[0].Cells[0].Value);
        }
        finally { f1.Dispose(); f2.Dispose(); f3.Dispose(); }
    }

    [Fact]
    public void Title_change_effect_reads_the_items_search_keywords_per_day_since_the_change()
    {
        // uc_map's keyword chart data (LoadKeywordSearchTrend): its charts do not draw under Mono, and its thread
        // has no try around that chart call, so the test takes the data the chart is fed.
        DataTable dt = userLib.KeywordRankFetcher.table_LzGjc1("520000000001", DateTime.Now.AddDays(-3).ToString("yyyy-MM-dd"), DateTime.Now.ToString("yyyy-MM-dd"), UserSession.SearchSessionKey);
        DataRow row = dt.Select("关键词='短袖t恤女'")[0];
        Assert.Equal("70", row[DayBefore].ToString());
        Assert.Equal("105", row[Yesterday].ToString());
    }
}
