/*
 * Runs the seed tab's jobs through the main window's own private handlers, which are reached by
 * reflection, and checks the results in its grids, labels and SQLite tables. Each test gets its
 * own copy of the server data and a StandIn.HttpServer on a free port. WebRequest.DefaultWebProxy
 * is pointed at that server, so the program's web requests are answered locally. Open builds the
 * window, swaps its private database and image-folder fields for fresh ones, and sets the static
 * log-in values that the jobs read. Long jobs are awaited by pumping the message loop until a
 * button caption returns to its idle text. Dispose puts every static value back for the next test.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using Records;
using TaobaoSEO;
using Telerik.WinControls.UI;
using userLib;
using Xunit;

// The 生意参谋 jobs of the main window's seed tab (seed_tab), run behind the log-in against the stand-in server
// (stubs/StandIn, in-process on a free port, with a copy of its data): hot items, reload by date, effect keywords,
// keyword-source sync and summary, per-item keyword breakdown, item detail. Needs DISPLAY (Xvfb).
public class SycmJobTests : IDisposable
{
    /// <summary>
    /// These are the values the log-in dialog is filled with and that Open sets directly. The data
    /// copy must hold a matching account, or the portal calls answer as not logged in, as the
    /// expired-cookie check further down shows.
    /// </summary>
    const string Cookie = "_sycm_sid=8c2f1e7a44", Token = "a1b2c3d4e5";   // data/sycm/accounts.tsv
    /// <summary>
    /// xUnit builds one instance per test, so the new GUID gives each test its own data copy. The
    /// server may write to that copy without affecting other tests, and Dispose deletes it.
    /// </summary>
    readonly string dataDir = Path.Combine(Path.GetTempPath(), "standin-" + Guid.NewGuid().ToString("N"));
    /// <summary>
    /// Open points the form's ImageFolder2 field here. Tests pre-create or check pictures named
    /// after item ids, as "id.jpg", in this folder.
    /// </summary>
    readonly string imageDir = Path.Combine(Path.GetTempPath(), "images-" + Guid.NewGuid().ToString("N"));
    readonly StandIn.HttpServer server;
    /// <summary>
    /// The process-wide proxy is captured before the constructor replaces it, so Dispose can
    /// restore it.
    /// </summary>
    readonly IWebProxy proxy = WebRequest.DefaultWebProxy;
    RadForm1 form;
    SQLiteDBHelper db;

    public SycmJobTests()
    {
        // The data is copied before the server starts, so the server only ever reads and writes
        // this test's copy.
        StandInData.CopyTo(this.dataDir);
        Directory.CreateDirectory(this.imageDir);
        // As the program has them: the database the window opens at its start and the check-mark picture the grids
        // show, beside the running exe (here the test runner).
        foreach (string file in new[] { Path.Combine("DB", "pagedata130722.db"), Path.Combine("images", "select.png") })
        {
            string path = Path.Combine(Application.StartupPath, file);
            // A file is copied only if it is missing, so only the first test in a run copies it
            // and later tests reuse it.
            if (!File.Exists(path))
            {
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                File.Copy(Path.Combine(StartupTests.AppDir, file), path);
            }
        }
        // Port 0 lets the server take any free port. The port it got is read back through
        // server.Port to build the proxy address.
        this.server = new StandIn.HttpServer(0, this.dataDir);
        this.server.Start();
        // This is the default proxy for every WebRequest in the process. Any request that sets no
        // proxy of its own goes to the local server, whatever host its URL names.
        WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + this.server.Port);
    }

    /// <summary>
    /// Static values outlive the test instance. Without these resets, the next test's Open(false)
    /// would start already logged in with this test's cookie and token.
    /// </summary>
    public void Dispose()
    {
        if (this.form != null) this.form.Dispose();
        RadForm1.logintype = 0;
        GlobalSettings.DefaultText = GlobalSettings.Token = "";
        WebRequest.DefaultWebProxy = this.proxy;
        this.server.Stop();
        Directory.Delete(this.dataDir, true);
    }

    /// <summary>
    /// Reads a private instance field by name. GetField returns null for a wrong name, so a typo
    /// fails as a NullReferenceException.
    /// </summary>
    static T Get<T>(object o, string field)
    {
        return (T)o.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o);
    }

    /// <summary>A handler as its control's event calls it (the seed tab's page need not be on screen).</summary>
    static void Call(object o, string method, params object[] args)
    {
        // Exceptions thrown by the handler reach the test wrapped in a TargetInvocationException.
        o.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(o, args);
    }

    static void WaitFor(Func<bool> done)
    {
        // The wait is capped at 30 seconds. DoEvents keeps the window's message queue moving, so
        // timers and calls queued to the UI thread can run while the test waits.
        DateTime end = DateTime.Now.AddSeconds(30);
        while (!done() && DateTime.Now < end) Application.DoEvents();
        // done() is checked once more after the loop, so a job that finishes right at the deadline
        // still passes.
        Assert.True(done(), "the job did not finish");
    }

    /// <summary>The main window on a fresh database and picture folder, logged in as ShengYJLoad leaves it.</summary>
    RadForm1 Open(bool loggedIn = true)
    {
        // Each Open gets a new random folder, ending in the separator character, so no saved
        // settings carry over from earlier tests.
        UserSession.ConfigFolder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName()) + Path.DirectorySeparatorChar;
        Directory.CreateDirectory(UserSession.ConfigFolder);
        this.form = new RadForm1(null);
        // The fresh database is put into the private field after construction and before Show. The
        // handlers called later use it instead of the database the window opened at its start.
        this.db = new SQLiteDBHelper(StartupTests.FreshDatabase() + ";Pooling=true;FailIfMissing=false");
        typeof(RadForm1).GetField("database", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(this.form, this.db);
        typeof(RadForm1).GetField("ImageFolder2", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(this.form, this.imageDir);
        // Show followed by DoEvents lets the window's load handlers run and its controls be
        // created before any handler is called.
        this.form.Show();
        Application.DoEvents();
        // With loggedIn false, the statics stay as Dispose reset them, so the log-in test can
        // check that the dialog itself sets them.
        if (loggedIn)
        {
            GlobalSettings.DefaultText = Cookie;
            GlobalSettings.Token = Token;
            GlobalSettings.Offset = 0;
            GlobalSettings.PageLimit = 5;
            RadForm1.logintype = 1;
        }
        return this.form;
    }

    /// <summary>The hot-item run of radButton7, to its end.</summary>
    void RunHotItems()
    {
        // The handler is called with its own button as sender. The job counts as finished when
        // that button's caption is back to its idle text.
        RadButton start = Get<RadButton>(this.form, "radButton7");
        Call(this.form, "radButton7_Click", start, EventArgs.Empty);
        WaitFor(() => start.Text == "开始查询");
    }

    void RunKeywordSync()
    {
        // The sync handler runs with this search session key set in UserSession.
        UserSession.SearchSessionKey = "lz-session";
        RadButton sync = Get<RadButton>(this.form, "PauseButton");
        // The sync is started and awaited the same way as the hot-item run, this time through
        // PauseButton's caption.
        Call(this.form, "PauseButton_Click", sync, EventArgs.Empty);
        WaitFor(() => sync.Text == "同步数据");
    }

    [Fact]
    public void Login_dialog_sets_the_cookie_token_and_logintype_the_jobs_check()
    {
        Open(false);
        // radButton6_Click does not return until the log-in dialog closes. The fields are
        // therefore filled from this timer, whose ticks run inside the dialog's message loop on
        // the test thread.
        Timer fill = new Timer { Interval = 200 };
        fill.Tick += delegate
        {
            // Each tick looks for the dialog among the open forms. The timer is stopped before
            // filling, so the dialog is filled and confirmed once only.
            foreach (Form f in Application.OpenForms)
            {
                if (f is TaobaoSEO.winforms.ShengYJLoad)
                {
                    fill.Stop();
                    f.Controls.Find("txtCookie", true)[0].Text = Cookie;
                    f.Controls.Find("txtToken", true)[0].Text = Token;
                    ((Button)f.Controls.Find("btnOk", true)[0]).PerformClick();
                    return;
                }
            }
        };
        fill.Start();
        Call(this.form, "radButton6_Click", null, EventArgs.Empty);
        Assert.Equal(1, RadForm1.logintype);
        Assert.Equal(Cookie, GlobalSettings.DefaultText);
        // The token is checked through GetSetting rather than the Token field.
        Assert.Equal(Token, GlobalSettings.GetSetting());
        Assert.Equal(5, GlobalSettings.PageLimit);
        Assert.Equal("已登录", Get<RadButton>(this.form, "radButton6").Text);
    }

    [Fact]
    public void Hot_items_are_ranked_by_visitors_saved_to_t_tbgoods_and_rerun_by_the_timer()
    {
        Open();
        RunHotItems();
        RadGridView grid = Get<RadGridView>(this.form, "dgv_goods");
        // Saved rows are found by remark3, which holds the run's date as ToShortDateString under
        // the current culture.
        DataTable saved = this.db.ExecuteDataTable("select * from t_tbgoods where remark3=@d", new[] { new SQLiteParameter("@d", DateTime.Now.ToShortDateString()) });
        Assert.True(grid.RowCount >= 2);
        Assert.Equal(grid.RowCount, saved.Rows.Count);
        // Column 3 holds the visitor count. The first row having at least the second row's count
        // shows the grid is sorted by visitors, descending.
        Assert.True(Convert.ToInt32(grid.Rows[0].Cells[3].Value) >= Convert.ToInt32(grid.Rows[1].Cells[3].Value));
        Assert.Equal("1", saved.Rows[0]["remark1"].ToString());   // the pc device of comboBox2
        // The job downloads each item's picture into the image folder under its item id.
        Assert.True(File.Exists(Path.Combine(this.imageDir, saved.Rows[0]["itemid"] + ".jpg")));
        Assert.Equal("查询完毕，总共查询数据：" + grid.RowCount + "条！", Get<Label>(this.form, "lb_messages").Text);
        // A finished run leaves the repeat timer enabled.
        Assert.True(Get<Timer>(this.form, "intervalTimer").Enabled);
        // With the interval box cleared (its key handler clears it) a tick waits and reruns nothing.
        Get<RadTextBox>(this.form, "txttime").Text = "";
        // The tick is called directly rather than waiting for the timer.
        Call(this.form, "intervalTimer_Tick", null, EventArgs.Empty);
        Assert.Equal("开始查询", Get<RadButton>(this.form, "radButton7").Text);
        // The timer's tick at the end of the txttime interval reruns the search.
        Get<RadTextBox>(this.form, "txttime").Text = "1";
        // Presetting the private counter to 59 makes this single tick the one that ends the
        // interval, instead of waiting through real ticks.
        typeof(RadForm1).GetField("ProcessedPageCount", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(this.form, 59);
        Call(this.form, "intervalTimer_Tick", null, EventArgs.Empty);
        // The caption changes as soon as the tick starts the rerun, before the rerun finishes.
        Assert.Equal("暂停", Get<RadButton>(this.form, "radButton7").Text);
        WaitFor(() => Get<RadButton>(this.form, "radButton7").Text == "开始查询");
        // saved was read before the rerun. Equal counts show the rerun refilled the grid rather
        // than adding to it.
        Assert.Equal(saved.Rows.Count, grid.RowCount);
    }

    [Fact]
    public void Saved_hot_items_reload_for_the_picked_date()
    {
        Open();
        string yesterday = DateTime.Now.AddDays(-1).ToShortDateString();
        // One row is stored for yesterday. Its remark3 holds the same short-date form that the
        // reload filters on.
        this.db.ExecuteNonQuery("insert into t_tbgoods (title,imgurl,pcvisitor,pcviews,pcmoney,pcbuyer,pcrate,itemid,remark1,reamrk2,remark3) values ('夏季冰丝阔腿裤女高腰垂感','',7,9,158,2,0.2857,'520000000002',1,'',@d)",
            new[] { new SQLiteParameter("@d", yesterday) });
        // The reload shows each item's picture from the image folder, so a small picture is saved
        // for this item id.
        using (Bitmap b = new Bitmap(8, 8)) b.Save(Path.Combine(this.imageDir, "520000000002.jpg"), ImageFormat.Jpeg);
        Get<DateTimePicker>(this.form, "dateTimePicker1").Value = DateTime.Now.AddDays(-1);
        Call(this.form, "radButton8_Click", null, EventArgs.Empty);
        RadGridView grid = Get<RadGridView>(this.form, "dgv_goods");
        Assert.Equal(1, grid.RowCount);
        Assert.Equal("夏季冰丝阔腿裤女高腰垂感", grid.Rows[0].Cells[2].Value);
        // The stored pcmoney of 158 is shown with two decimals.
        Assert.Equal("158.00", grid.Rows[0].Cells[5].Value);
    }

    [Fact]
    public void Clicking_a_hot_item_lists_its_deal_keywords_for_one_and_seven_days()
    {
        Open();
        RunHotItems();
        // The event args name row 0 and column 2 of the hot-item grid.
        Call(this.form, "dgv_goods_CellClick", null, new GridViewCellEventArgs(0, 2));
        RadGridView info = Get<RadGridView>(this.form, "dgv_info");
        Assert.True(info.RowCount > 0);
        for (int i = 0; i < info.RowCount; i++) Assert.NotEqual("宝贝效果", info.Rows[i].Cells[0].Value);
        // Changing the day range re-queries at once, through the combo box's change handler, and
        // refills dgv_info for seven days.
        Get<ComboBox>(this.form, "comboBox1").SelectedValue = "7";
        Assert.True(info.RowCount > 0);
        int buyers;
        // Column 1 of the first row must parse as an integer.
        Assert.True(int.TryParse(info.Rows[0].Cells[1].Value.ToString(), out buyers));
        // Without the log-in's cookie the portal answers "not logged in" and the list stays empty.
        GlobalSettings.DefaultText = "_sycm_sid=expired";
        Call(this.form, "dgv_goods_CellClick", null, new GridViewCellEventArgs(0, 2));
        Assert.Equal(0, info.RowCount);
    }

    [Fact]
    public void Keyword_source_sync_stores_search_visits_and_lists_todays_items()
    {
        Open();
        // One small picture is saved per item id the sync may list, before the sync runs.
        foreach (string id in new[] { "520000000001", "520000000002", "520000000003", "520000000004" })
            using (Bitmap b = new Bitmap(8, 8)) b.Save(Path.Combine(this.imageDir, id + ".jpg"), ImageFormat.Jpeg);
        RunKeywordSync();
        DataTable visits = this.db.ExecuteDataTable("select * from t_tbkeysvisit", null);
        Assert.True(visits.Rows.Count > 0);
        Assert.DoesNotContain(visits.Select(), r => r["keysource"].ToString() == "直通车");   // p4p=0
        Assert.Contains(visits.Select(), r => r["keysword"].ToString() == "短袖t恤女" && r["states"].ToString() == "2");
        RadGridView grid = Get<RadGridView>(this.form, "dgv_tbgoods");
        Assert.True(grid.RowCount > 0);
        GoodsItem first = (GoodsItem)grid.Rows[0].Tag;
        // Column 2 of each listed item holds its count of search visits whose states is not 0.
        DataTable count = this.db.ExecuteDataTable("select count(*) from t_tbkeysvisit where tbgoodid=@id and keysource='淘宝搜索' and states<>0", new[] { new SQLiteParameter("@id", first.tbid) });
        Assert.Equal(count.Rows[0][0].ToString(), grid.Rows[0].Cells[2].Value);
        // A second sync adds only visits newer than the last stored one.
        DataTable last = this.db.ExecuteDataTable("select max(id), max(curtime) from t_tbkeysvisit", null);
        RunKeywordSync();
        DataTable added = this.db.ExecuteDataTable("select curtime from t_tbkeysvisit where id>@id", new[] { new SQLiteParameter("@id", last.Rows[0][0]) });
        // Assert.All passes on an empty set, so a second sync that adds nothing also passes.
        Assert.All(added.Select(), r => Assert.True(Convert.ToDateTime(r[0]) > Convert.ToDateTime(last.Rows[0][1])));
        // With the interval box cleared a tick of the sync timer waits and starts no sync.
        Get<RadTextBox>(this.form, "radTextBox4").Text = "";
        Call(this.form, "syncTimer_Tick", null, EventArgs.Empty);
        Assert.Equal("同步数据", Get<RadButton>(this.form, "PauseButton").Text);
    }

    [Fact]
    public void Keyword_source_summary_reloads_for_the_picked_date()
    {
        Open();
        // day is the text the summary filters on through remark3. curtime and remark2 hold the
        // full time two days back.
        string day = DateTime.Now.AddDays(-2).ToShortDateString();
        foreach (string kw in new[] { "阔腿裤女", "阔腿裤女", "冰丝阔腿裤" })
            this.db.ExecuteNonQuery("insert into t_tbkeysvisit (keysource,pagetitle,keysword,tbgoodid,url,states,curtime,remark1,remark2,remark3) values ('淘宝搜索','夏季冰丝阔腿裤女高腰垂感',@k,'520000000002','',3,@t,0,@t,@d)",
                new[] { new SQLiteParameter("@k", kw), new SQLiteParameter("@t", DateTime.Now.AddDays(-2).ToString("yyyy-MM-dd HH:mm:ss")), new SQLiteParameter("@d", day) });
        using (Bitmap b = new Bitmap(8, 8)) b.Save(Path.Combine(this.imageDir, "520000000002.jpg"), ImageFormat.Jpeg);
        Get<DateTimePicker>(this.form, "dateTimePicker2").Value = DateTime.Now.AddDays(-2);
        Call(this.form, "DateQueryButton_Click", null, EventArgs.Empty);
        RadGridView grid = Get<RadGridView>(this.form, "dgv_tbgoods");
        Assert.Equal(1, grid.RowCount);
        // All three inserted visits belong to one item, so the summary lists one row with a count
        // of 3.
        Assert.Equal("3", grid.Rows[0].Cells[2].Value);
        // The per-item breakdown of that day: one row per keyword, then the total.
        Call(this.form, "dgv_tbgoods_CellClick", null, new GridViewCellEventArgs(0, 1));
        RadGridView total = Get<RadGridView>(this.form, "dgv_total");
        // There are two distinct keywords plus a total row. 冰丝阔腿裤 sorts before 阔腿裤女, so the
        // repeated keyword is row 1.
        Assert.Equal(3, total.RowCount);
        Assert.Equal("阔腿裤女", total.Rows[1].Cells[1].Value);   // in keyword order
        // Both visits to 阔腿裤女 were stored with states 3, and they are counted in column 4.
        Assert.Equal(2, total.Rows[1].Cells[4].Value);   // sort code 3 (sale-desc)
        Assert.Equal("总计", total.Rows[2].Cells[1].Value);
        // Column 11 of the total row adds up all three visits.
        Assert.Equal(3, total.Rows[2].Cells[11].Value);
    }

    [Fact]
    public void Keyword_breakdown_of_a_synced_item_counts_each_sort_order()
    {
        Open();
        foreach (string id in new[] { "520000000001", "520000000002", "520000000003", "520000000004" })
            using (Bitmap b = new Bitmap(8, 8)) b.Save(Path.Combine(this.imageDir, id + ".jpg"), ImageFormat.Jpeg);
        RunKeywordSync();
        RadGridView goods = Get<RadGridView>(this.form, "dgv_tbgoods");
        Call(this.form, "dgv_tbgoods_CellClick", null, new GridViewCellEventArgs(0, 1));
        RadGridView total = Get<RadGridView>(this.form, "dgv_total");
        Assert.True(total.RowCount >= 2);
        Assert.Equal("总计", total.Rows[total.RowCount - 1].Cells[1].Value);
        Assert.Equal("当前宝贝标题：" + ((GoodsItem)goods.Rows[0].Tag).title, Get<Label>(this.form, "lbtitle").Text);
        int sum = 0;
        // Every keyword row's column 11 is summed, leaving out the total row, and compared with
        // the total row's column 11.
        for (int i = 0; i < total.RowCount - 1; i++) sum += (int)total.Rows[i].Cells[11].Value;
        Assert.Equal(sum, total.Rows[total.RowCount - 1].Cells[11].Value);
        // One t_analyse row per keyword with its counts: kxiaol holds sort code 3, krenq code 2 (grid columns 4 and 3).
        DataTable saved = this.db.ExecuteDataTable("select * from t_analyse", null);
        // t_analyse gets exactly one row per keyword row of the breakdown. The total row is not
        // stored.
        Assert.Equal(total.RowCount - 1, saved.Rows.Count);
        string[] columns = { "kzongh", "krenq", "kxiaol", "kxiny", "kzuix", "kjiag", "ktianm", "kleim", "ktmall" };
        for (int i = 0; i < total.RowCount - 1; i++)
        {
            DataRow row = saved.Select().First(r => r["keyswords"].ToString() == total.Rows[i].Cells[1].Value.ToString());
            Assert.Equal(((GoodsItem)goods.Rows[0].Tag).tbid, row["kitemid"]);
            // Grid columns 2 to 10 map in order onto the nine count columns. For example, column 4
            // is kxiaol and column 3 is krenq.
            for (int c = 0; c < columns.Length; c++) Assert.Equal(total.Rows[i].Cells[c + 2].Value.ToString(), row[columns[c]]);
        }
    }

    [Fact]
    public void Item_detail_tab_shows_the_saved_figures_keywords_and_the_portal_figures()
    {
        Open();
        RunHotItems();
        // Both runs are needed: the hot-item run fills dgv_goods, and the sync stores the keyword
        // visits that the detail grid lists.
        RunKeywordSync();
        // A double-click on a hot item switches seed_tab to the detail page and fills it from the
        // saved data.
        Call(this.form, "dgv_goods_CellDoubleClick", null, new GridViewCellEventArgs(0, 2));
        Assert.Same(Get<TabItem>(this.form, "DetailTab"), Get<RadTabStrip>(this.form, "seed_tab").SelectedTab);
        RadGridView grid = Get<RadGridView>(this.form, "dgv_goods");
        Assert.Equal("宝贝标题：" + grid.Rows[0].Cells[2].Value, Get<Label>(this.form, "lb_title").Text);
        Assert.True(Get<RadGridView>(this.form, "dgv_analyses").RowCount >= 2);
        // This query asks the portal for the item's figures and fills the visitor and port labels.
        Call(this.form, "GoodsQueryButton_Click", null, EventArgs.Empty);
        Assert.Matches("^访客数：[1-9][0-9]*$", Get<Label>(this.form, "lb_fanke").Text);
        Assert.Equal("端口：PC端口", Get<Label>(this.form, "lb_duankou").Text);
    }
}
