// The keyword-library jobs (FilterWord) through the program's own controls, with the stand-in server
// (stubs/StandIn) running in-process on a free port over a temp copy of its data; the program's requests reach it
// through WebRequest.DefaultWebProxy. Each control gets a fresh copy of the database. Needs DISPLAY (Xvfb).
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using TaobaoSEO;
using TaobaoSEO.FilterWord;
using Telerik.WinControls.UI;
using userLib;
using Xunit;

/// <summary>
/// Each test hosts one control in a form, fires its private handlers by reflection and pumps
/// messages until the job ends. It then checks the fresh database or the grid against the same data
/// files the local server reads.
/// </summary>
public class KeywordLibraryJobTests : IDisposable
{
    /// <summary>
    /// Handlers and fields are private, and some state is static, so every kind is looked up.
    /// </summary>
    const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public;
    readonly string dataDir;
    readonly StandIn.HttpServer server;
    readonly IWebProxy oldProxy;
    /// <summary>
    /// A WinForms timer: it ticks only while messages are pumped, by Pump here or by the modal loop
    /// of a box a handler opened.
    /// </summary>
    readonly Timer boxes;
    string saveAs;                                      // the file the next save dialog answers

    public KeywordLibraryJobTests()
    {
        dataDir = Path.Combine(Path.GetTempPath(), "standin-kw-" + Guid.NewGuid().ToString("N"));
        StandInData.CopyTo(dataDir);
        server = new StandIn.HttpServer(0, dataDir);
        server.Start();
        // DefaultWebProxy is process-wide, so it is put back in Dispose.
        oldProxy = WebRequest.DefaultWebProxy;
        WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + server.Port);
        // UserSession is static; every test starts from these values because the constructor runs
        // per test.
        UserSession.DataFolder = "";
        UserSession.SessionKey = "key";                      // what the log-in sets
        UserSession.RootCategories = new List<string> { "16@&@女装/女士精品", "30@&@男装" };
        UserSession.BackOfficeCookie = "tracknick=%E9%98%B3%E5%85%89%E5%B0%8F%E9%93%BA; cookie2=seller";
        UserSession.Cookiestr = "cookie2=mofang";
        UserSession.ShopInfo.DPLX = "C店";
        boxes = new Timer { Interval = 150 };
        boxes.Tick += (s, e) =>
        {
            // Copied first, since answering a form closes it and changes OpenForms during the
            // loop.
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                if (f.GetType().Name.IndexOf("MessageBox", StringComparison.OrdinalIgnoreCase) > -1)
                {
                    MethodInvoker ok = () => f.DialogResult = DialogResult.OK;   // OK also answers a confirm box
                    // A box raised by a worker thread belongs to that thread, so it is answered
                    // through BeginInvoke.
                    if (f.InvokeRequired) f.BeginInvoke(ok); else ok();
                }
                else if (f is checkGS) f.DialogResult = DialogResult.OK;      // export as CSV
                else if (f.GetType().Name == "DialogForm" && saveAs != null)      // Mono's save dialog
                {
                    // The file-name box is taken as the second combo box from the bottom of the
                    // dialog.
                    ComboBox name = All(f).OfType<ComboBox>().OrderBy(c => c.PointToScreen(System.Drawing.Point.Empty).Y).Reverse().Skip(1).First();
                    name.Text = saveAs;
                    // Cleared so one path answers one dialog only.
                    saveAs = null;
                    All(f).OfType<Button>().First(b => b.Text.Replace("&", "") == "Save").PerformClick();
                }
        };
        boxes.Start();
    }

    public void Dispose()
    {
        // The timer stops before the proxy and server go away, so no tick touches a form
        // afterwards.
        boxes.Stop();
        WebRequest.DefaultWebProxy = oldProxy;
        server.Stop();
        // The data can still be held open; a leftover temp directory does not fail the run.
        try { Directory.Delete(dataDir, true); } catch { }
    }

    [Fact]
    public void Library_is_created_from_an_item_url_and_a_foreign_item_is_refused()
    {
        BabyWordEditor editor = new BabyWordEditor(null, true);
        editor.Tag = "tab1";
        SQLiteDBHelper db = Fresh(editor, "KeywordDatabase");
        Form form = Host(editor);
        Field<Control>(editor, "radTextBox6").Text = "http://item.taobao.com/item.htm?spm=a1&id=520000000112";   // 清风杂货铺's
        Call(editor, "radButton5_Click");
        // The button text comes back and the box unlocks only when the job ends; the zero count
        // means something only after that.
        WaitFor(() => Field<Control>(editor, "radButton5").Text == "获取此宝贝信息" && !((RadTextBox)Field<Control>(editor, "radTextBox6")).ReadOnly, 20);
        Assert.Equal(0, Count(db, "select count(*) from bbCK"));
        Field<Control>(editor, "radTextBox6").Text = "http://item.taobao.com/item.htm?spm=a1&id=520000000001";   // 阳光小铺's own
        Call(editor, "radButton5_Click");
        WaitFor(() => Count(db, "select count(*) from bbCK") == 1, 20);
        // Lets the last UI updates of the job run before the form closes.
        Pump(500);
        form.Close();
        DataRow row = db.ExecuteDataTable("select * from bbCK", null).Rows[0];
        Assert.Equal("2024新款韩版宽松纯棉短袖T恤女", row["bbName"].ToString());
        Assert.Contains("T恤", row["bbLm"].ToString());
        Assert.True(Count(db, "select count(*) from NoSXC where bbkuid=" + row["id"]) > 0);
    }

    [Fact]
    public void Golden_keyword_list_fetches_item_counts_from_the_search_and_saves_them()
    {
        UTyhjcControl gold = new UTyhjcControl();
        SQLiteDBHelper db = Fresh(gold, "sqliteDBHelper");
        // The golden library is the bbCK row of user admin; its words are what the grid loads.
        db.ExecuteNonQuery("insert into bbCK (ckName,userName) values('黄金关键词分析','admin')", null);
        int lib = Convert.ToInt32(db.ExecuteScalar("select id from bbCK where userName='admin'", null));
        AddWord(db, "T恤", lib);
        AddWord(db, "保温杯", lib);
        Form form = Host(gold);
        Call(gold, "radButton4_Click");
        RadGridView grid = Field<RadGridView>(gold, "dgv_HjGjc");
        WaitFor(() => grid.RowCount == 2, 10);
        // Cell 1 is the tick box; only ticked rows are fetched.
        for (int i = 0; i < grid.RowCount; i++) grid.Rows[i].Cells[1].Value = true;
        Call(gold, "radButton2_Click");
        // Done when every row has its item count in cell 6.
        WaitFor(() => Enumerable.Range(0, grid.RowCount).All(i => Convert.ToString(grid.Rows[i].Cells[6].Value) != ""), 30);
        Call(gold, "radButton1_Click");
        Pump(500);
        form.Close();
        foreach (string word in new[] { "T恤", "保温杯" })
        {
            // The expected count comes from the same item data the server searches.
            int expected = StandIn.Market.Matching(StandIn.Market.Items(dataDir), word).Count();
            Assert.Equal(expected.ToString(), db.ExecuteScalar("select bbsl from words where word=@w", new[] { new SQLiteParameter("@w", word) }).ToString());
        }
    }

    [Fact]
    public void Magic_cube_keywords_of_a_category_fill_a_tab_with_yesterdays_figures()
    {
        UMFControl mf = new UMFControl();
        Fresh(mf, "dbHelper");
        Form form = Host(mf);
        Call(mf, "radButton1_Click");
        // The result grid is the first control of the tab the job just selected.
        RadGridView grid = (RadGridView)((TabItem)Field<RadTabStrip>(mf, "radTabStrip2").SelectedTab).ContentPanel.Controls[0];
        WaitFor(() => grid.RowCount > 0, 10);
        form.Close();
        DataTable dt = (DataTable)grid.DataSource;
        // Category 16 is the first entry of UserSession.RootCategories; daysago 1 is yesterday.
        var day1 = StandIn.TsvFile.Read(Path.Combine(dataDir, "mofang", "keywords.tsv")).Where(r => r["cid"] == "16" && r["daysago"] == "1").ToList();
        Assert.Equal(day1.Count, dt.Rows.Count);
        DataRow top = dt.Rows.Cast<DataRow>().First(r => r["Mf_GJC"].ToString() == "连衣裙");
        // Mf_SsRs holds a number, so the file's text is converted before comparing.
        Assert.Equal(Convert.ToInt32(day1.First(r => r["word"] == "连衣裙")["ssrs"]), top["Mf_SsRs"]);
    }

    [Fact]
    public void Category_keywords_are_fetched_and_the_ticked_ones_saved_once_to_the_local_library()
    {
        ULMCommonControl lm = new ULMCommonControl();
        SQLiteDBHelper db = Fresh(lm, "dbHelper");
        Form form = Host(lm);
        Call(lm, "radButton1_Click");
        RadGridView grid = Field<RadGridView>(lm, "dgv");
        WaitFor(() => grid.RowCount > 0, 10);
        grid.Rows[0].Cells[1].Value = true;
        grid.Rows[1].Cells[1].Value = true;
        string first = grid.Rows[0].Cells[2].Value.ToString();
        Call(lm, "radButton4_Click");
        WaitFor(() => Field<Control>(lm, "radButton4").Text == "将选中保存到本地", 10);
        // Pressing again with the same rows ticked must leave the count at 2.
        Call(lm, "radButton4_Click");                  // the same words again: not saved twice
        WaitFor(() => Field<Control>(lm, "radButton4").Text == "将选中保存到本地", 10);
        form.Close();
        Assert.Equal(2, Count(db, "select count(*) from LMcommonCK"));
        // Ordered by id, the first saved row is the first ticked one.
        Assert.Equal(first, db.ExecuteScalar("select keyWord from LMcommonCK order by id", null).ToString());
    }

    [Fact]
    public void Related_keyword_query_lists_the_words_that_hold_the_keyword()
    {
        UTCControl tc = new UTCControl();
        Form form = Host(tc);
        Field<Control>(tc, "radTextBox1").Text = "阔腿裤";
        Call(tc, "radButton1_Click");
        RadGridView grid = Field<RadGridView>(tc, "F4_sgData");
        WaitFor(() => grid.RowCount > 0, 10);
        DataRow[] rows = ((DataTable)grid.DataSource).Rows.Cast<DataRow>().ToArray();
        string[] words = rows.Select(r => r["Goods_GJC"].ToString()).OrderBy(w => w).ToArray();
        List<Dictionary<string, string>> days = StandIn.TsvFile.Read(Path.Combine(dataDir, "mofang", "keywords.tsv"));
        // The file has one row per word and day, hence Distinct.
        string[] expected = days.Select(r => r["word"]).Where(w => w.Contains("阔腿裤")).Distinct().OrderBy(w => w).ToArray();
        Assert.Equal(expected, words);
        // 最近1天 (the default period): yesterday's searches
        Assert.Equal(days.Single(r => r["word"] == "阔腿裤" && r["daysago"] == "1")["sscs"], rows.Single(r => r["Goods_GJC"].ToString() == "阔腿裤")["Goods_SsTimes"].ToString());
        // 删除选中行 takes out the ticked row itself
        int ticked = Array.IndexOf(rows, rows.Single(r => r["Goods_GJC"].ToString() == "阔腿裤"));
        // The grid row is found by its place in the DataTable, which holds only while the grid
        // stays unsorted.
        grid.Rows[ticked].Cells["tcQx"].Value = true;
        Call(tc, "radButton3_Click");
        WaitFor(() => grid.RowCount == rows.Length - 1, 10);
        form.Close();
        Assert.Equal(expected.Where(w => w != "阔腿裤"), ((DataTable)grid.DataSource).Rows.Cast<DataRow>().Select(r => r["Goods_GJC"].ToString()).OrderBy(w => w));
    }

    [Fact]
    public void Ticked_related_keywords_are_pushed_to_the_golden_keyword_library()
    {
        UTCControl tc = new UTCControl();
        SQLiteDBHelper db = Fresh(tc, "db");
        Form form = Host(tc);
        Field<Control>(tc, "radTextBox1").Text = "阔腿裤";
        Call(tc, "radButton1_Click");
        RadGridView grid = Field<RadGridView>(tc, "F4_sgData");
        WaitFor(() => grid.RowCount > 1, 10);
        grid.Rows[1].Cells["tcQx"].Value = true;                          // the other rows left untouched
        string word = grid.Rows[1].Cells["tcXgc"].Value.ToString();
        Call(tc, "radMenuItem3_Click");                                     // 推词到黄金关键词分析
        // The menu item puts a UTyhGetWords named ut on the form; SaveWords is called on it
        // directly after it gets the test database.
        UTyhGetWords ut = (UTyhGetWords)form.Controls.Find("ut", true)[0];
        Set(ut, "dbHelper", db);
        int added = ut.SaveWords();
        form.Close();
        Assert.Equal(1, added);
        // The word lands in the library of user admin.
        Assert.Equal(word, db.ExecuteScalar("select word from words w join bbCK b on w.bbkuid=b.id where b.userName='admin'", null).ToString());
    }

    [Fact]
    public void Words_taken_out_of_the_pushed_list_come_back_through_the_restore_window()
    {
        DataTable dt = new DataTable();
        foreach (string c in new[] { "wl_GJC", "wl_SSPeoples", "wl_SsTimes", "wl_DjTimes", "wl_SCDJTimes", "wl_DJL", "wl_BBCounts", "wl_ZHL", "wl_ZTC" })
            dt.Columns.Add(c);
        dt.Rows.Add("阔腿裤女", "4726", "8034", "1965", "20.5", "41.6", "2317", "3.1", "0.82");
        dt.Rows.Add("冰丝阔腿裤", "1704", "2897", "709", "18.2", "41.6", "892", "2.7", "0.65");
        dt.Rows.Add("阔腿裤", "4884", "8303", "2031", "22.4", "41.7", "3005", "3.3", "0.91");
        UTyhGetWords ut = new UTyhGetWords(dt, 1, "taoci", "阔腿裤");
        Form form = Host(ut);
        DataGridView grid = Field<DataGridView>(ut, "dataGridView1");
        Label count = Field<Label>(ut, "label1");
        // Rows 0 and 2 are ticked and deleted in one pass; 1 of 3 stays.
        grid.Rows[1].Cells[1].Value = false;                               // all ticked at load but the second
        Call(ut, "btnDelete_Click");
        Assert.Equal("淘词：阔腿裤，共 1 个", count.Text);
        // deletedRows holds one list per delete pass.
        frmReback back = new frmReback(Field<List<List<RowArg>>>(ut, "deletedRows"), grid, count);   // what 恢复 opens
        back.Show();
        RadGridView passes = Field<RadGridView>(back, "dgv");
        // The one pass lists its two deleted rows.
        Assert.Equal(2, passes.RowCount);
        passes.Rows[1].Cells[5].Value = true;                              // 阔腿裤, the second of that pass
        Call(back, "radButton1_Click");
        int left = passes.RowCount;
        string[] words = grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[2].Value.ToString()).ToArray();
        // Cell 0 is the serial, cell 1 the tick box, cells 2 to 10 the word and its eight figures.
        string[] restored = Enumerable.Range(0, 11).Where(i => i != 1).Select(i => grid.Rows[1].Cells[i].Value.ToString()).ToArray();
        back.Close();
        form.Close();
        Assert.Equal(1, left);
        Assert.Equal("淘词：阔腿裤，共 2 个", count.Text);
        Assert.Equal(new[] { "冰丝阔腿裤", "阔腿裤" }, words);
        // The restored row is appended after the remaining one, so its serial is 2.
        Assert.Equal(new[] { "2", "阔腿裤", "4884", "8303", "2031", "22.4", "41.7", "3005", "3.3", "0.91" }, restored);
    }

    [Fact]
    public void Ztc_category_of_a_word_is_read_after_the_log_in_and_an_expired_token_gives_nothing()
    {
        ULMCommonControl lm = new ULMCommonControl();
        // Behind the browser log-in: the cookie it captures, the token it asks for.
        string cookie = "tracknick=seller; cookie2=ztc";
        Set(lm, "ztcCookie", cookie);
        // The token comes from the captured cookie, and an empty one would mean the log-in failed.
        ULMCommonControl.TaobaoToken_ztc = (string)Invoke(lm, "GetZtcToken", cookie);
        Assert.NotEqual("", ULMCommonControl.TaobaoToken_ztc);
        Assert.Equal("女装/女士精品-T恤", Invoke(lm, "GetPreferredCategory", "T恤"));
        // A token the server does not know gives an empty category, not an error.
        ULMCommonControl.TaobaoToken_ztc = "stale";
        Assert.Equal("", Invoke(lm, "GetPreferredCategory", "T恤"));
    }

    [Fact]
    public void Category_recommendation_lists_the_hot_words_of_the_chosen_category()
    {
        UHostControl host = new UHostControl();
        Fresh(host, "sqliteDBHelper");
        Form form = Host(host);
        // label1 hides once the check of saved categories ends; choosing categories before that
        // would race it.
        WaitFor(() => !Field<Control>(host, "label1").Visible, 10);   // the saved-category check at load
        RadComboBox first = Field<RadComboBox>(host, "cmbLM1"), second = Field<RadComboBox>(host, "cmbLM2");
        first.SelectedIndex = 0;                       // 服饰 (erji.xml)
        Call(host, "cmbLM1_SelectedIndexChanged");
        Pump(200);
        second.SelectedIndex = 1;                      // 女装/女士精品
        Pump(200);
        Call(host, "radButton5_Click");
        RadGridView grid = Field<RadGridView>(host, "dgvtui");
        WaitFor(() => Field<Control>(host, "radButton5").Text == "开始推荐" && grid.RowCount > 0, 10);
        int rows = grid.RowCount;                      // read before Close disposes the grid
        string word = grid.Rows[0].Cells[1].Value.ToString(), searches = grid.Rows[0].Cells[2].Value.ToString();
        form.Close();
        var day1 = StandIn.TsvFile.Read(Path.Combine(dataDir, "mofang", "keywords.tsv")).Where(r => r["cid"] == "16" && r["daysago"] == "1")
            .OrderByDescending(r => Convert.ToInt64(r["sscs"])).ToList();
        Assert.Equal(day1.Count, rows);
        Assert.Equal(day1[0]["word"], word);
        Assert.Equal(day1[0]["sscs"], searches);
    }


    [Fact]
    public void Top_library_is_added_to_the_bar_renamed_and_deleted_with_its_words()
    {
        RadForm1 form = MainWindow();
        // CloseMain runs even when an assert fails, so the next test starts without this window.
        try
        {
            SQLiteDBHelper db = Fresh(form, "database");
            Panel bar = Field<Panel>(form, "panel9");
            Call(form, "radButton1_Click");
            // The new library's button is appended last to the bar.
            Button top = (Button)bar.Controls[bar.Controls.Count - 1];
            Assert.Equal("TOP宝贝词库", top.Text);
            RadTabStrip tabs = Field<RadTabStrip>(form, "radTabStrip1");
            TabItem tab = (TabItem)tabs.SelectedTab;
            // Tab and button are linked by name: "tab" plus the button's Tag.
            Assert.Equal("tab" + top.Tag, tab.Name);
            BabyWordEditor editor = (BabyWordEditor)tab.ContentPanel.Controls[0];
            Set(editor, "KeywordDatabase", db);
            int lib = Library(db, "520000000001");
            AddWord(db, "T恤", lib);
            Field<Control>(editor, "TitleLabel").Tag = lib.ToString();     // as the item-URL job leaves it
            editor.RenameLibrary("夏季T恤");
            Assert.Equal("夏季T恤", top.Text);
            Assert.Equal("夏季T恤", db.ExecuteScalar("select ckName from bbCK where id=" + lib, null).ToString());
            Call(editor, "DeleteButton_Click");                            // the confirm box is answered OK
            Pump(300);
            // The sum is zero only if both the library and its words are deleted.
            Assert.Equal(0, Count(db, "select count(*) from bbCK") + Count(db, "select count(*) from words"));
            Assert.DoesNotContain(top, bar.Controls.Cast<Control>());
            // a new TOP library takes the freed place, and its button shows its own editor
            Call(form, "radButton1_Click");
            Button again = (Button)bar.Controls[bar.Controls.Count - 1];
            // The freed Tag is handed out again.
            Assert.Equal(top.Tag, again.Tag);
            BabyWordEditor fresh = (BabyWordEditor)((TabItem)tabs.SelectedTab).ContentPanel.Controls[0];
            // Another tab is selected first, so the click has to switch back.
            tabs.SelectedTab = tabs.Items[0];
            again.PerformClick();
            Assert.Same(fresh, ((TabItem)tabs.SelectedTab).ContentPanel.Controls[0]);
        }
        finally { CloseMain(form); }
    }

    [Fact]
    public void Title_hand_off_sends_the_item_to_the_title_tool_and_takes_the_changed_title_back()
    {
        RadForm1 form = MainWindow();
        try
        {
            SQLiteDBHelper db = Fresh(form, "database");
            Call(form, "radButton1_Click");
            BabyWordEditor editor = (BabyWordEditor)((TabItem)Field<RadTabStrip>(form, "radTabStrip1").SelectedTab).ContentPanel.Controls[0];
            int lib = Library(db, "520000000001");
            Field<Control>(editor, "radTextBox6").Text = "http://item.taobao.com/item.htm?id=520000000001";
            Field<Control>(editor, "TitleLabel").Tag = lib.ToString();
            editor.Name = "520000000001";
            Call(editor, "ConfirmButton_Click");                            // 修改宝贝标题
            RadTabStrip radtab = Field<RadTabStrip>(form, "radtab"), radtab3 = Field<RadTabStrip>(form, "radtab3");
            // The hand-off selects the third tab of radtab.
            Assert.Same(radtab.Items[2], radtab.SelectedTab);
            var tool = (TaobaoSEO.UpdateTitle.UDownBBControl)((TabItem)radtab3.Items[0]).ContentPanel.Controls[0];
            Assert.Equal("http://item.taobao.com/item.htm?id=520000000001", Field<Control>(tool, "radTextBox1").Text);
            Assert.Equal(lib.ToString(), Field<Control>(tool, "lblID").Tag);
            // The title tool pushes a new title to the shop; the open library of that item takes it.
            Set(tool, "sqlh", db);
            UserSession.BackOfficeToken = "seller-token";                          // the back-office form token of the log-in
            Field<Control>(tool, "lblID").Text = "520000000001";
            Field<Control>(tool, "lblName").Text = "2024新款韩版宽松纯棉短袖T恤女";
            Field<Control>(tool, "textBox2").Text = "纯棉短袖T恤女夏季新款";
            Call(tool, "radButton3_Click");                                 // 同步到后台
            Assert.Equal("纯棉短袖T恤女夏季新款", editor.ItemName);
        }
        finally { CloseMain(form); }
    }

    [Fact]
    public void Item_gold_parameters_fill_the_ticked_words_and_stop_ends_the_fetch()
    {
        // Not built with Fresh, because the editor's constructor takes a bbCK row that must exist
        // first.
        SQLiteDBHelper db = new SQLiteDBHelper(StartupTests.FreshDatabase() + ";Pooling=true;FailIfMissing=false");
        int lib = Library(db, "520000000001");
        AddWord(db, "T恤", lib);
        AddWord(db, "保温杯", lib);
        BabyWordEditor editor = new BabyWordEditor(db.ExecuteDataTable("select * from bbCK", null).Rows[0], true);
        Set(editor, "KeywordDatabase", db);
        Form form = Host(editor);
        editor.ReloadKeywords();
        RadGridView grid = Field<RadGridView>(editor, "resultGrid");
        Control button = Field<Control>(editor, "radButton8");
        for (int i = 0; i < grid.RowCount; i++) grid.Rows[i].Cells[1].Value = true;
        Call(editor, "radButton8_Click");
        // While the fetch runs the button reads 暂停, and a second press stops it.
        Assert.Equal("暂停", button.Text);
        WaitFor(() => button.Text == "获取优先类目", 30);
        // Reloaded so the grid shows the counts saved to the database.
        editor.ReloadKeywords();
        string[] counts = Enumerable.Range(0, grid.RowCount).Select(i => grid.Rows[i].Cells[4].Value.ToString()).ToArray();
        Call(editor, "radButton8_Click");                                   // again, then stop at once
        Call(editor, "radButton8_Click");
        // Read before Close disposes the controls.
        bool stopped = button.Text == "获取优先类目" && grid.Enabled;
        form.Close();
        Assert.True(stopped);
        var items = StandIn.Market.Items(dataDir);
        Assert.Equal(new[] { "T恤", "保温杯" }.Select(w => StandIn.Market.Matching(items, w).Count().ToString()).ToArray(), counts);
    }

    [Fact]
    public void Filter_panel_opened_from_the_item_library_deletes_a_search_range_and_the_words_reload()
    {
        SQLiteDBHelper db = new SQLiteDBHelper(StartupTests.FreshDatabase() + ";Pooling=true;FailIfMissing=false");
        int lib = Library(db, "520000000001");
        AddWord(db, "T恤", lib);
        AddWord(db, "保温杯", lib);
        // 500 is at least 100 and is deleted; T恤 keeps the 10 AddWord gives it and stays.
        db.ExecuteNonQuery("update words set ssrs='500' where word='保温杯'", null);
        BabyWordEditor editor = new BabyWordEditor(db.ExecuteDataTable("select * from bbCK", null).Rows[0], true);
        Set(editor, "KeywordDatabase", db);
        Form form = Host(editor);
        RadGridView grid = Field<RadGridView>(editor, "resultGrid");
        int before = grid.RowCount;
        Call(editor, "radButton7_Click");                                   // 过滤词库
        UFilterControl filter = editor.Controls.OfType<UFilterControl>().Single();
        Set(filter, "dbHelper", db);
        Field<RadioButton>(filter, "radioButton2").Checked = true;          // 搜索量 from 100 up is deleted
        Field<Control>(filter, "textBox4").Text = "100";
        Call(filter, "radButton1_Click");                                   // 执行操作 → 更新
        string[] left = Enumerable.Range(0, grid.RowCount).Select(i => grid.Rows[i].Cells[2].Value.ToString()).ToArray();
        bool closed = !editor.Controls.OfType<UFilterControl>().Any();
        form.Close();
        Assert.Equal(2, before);
        Assert.True(closed);
        Assert.Equal(new[] { "T恤" }, left);
    }

    [Fact]
    public void Noise_and_must_contain_words_of_the_filter_panel_are_saved()
    {
        UFilterControl filter = new UFilterControl("7");
        string path = StartupTests.FreshDatabase();
        SQLiteDBHelper db = new SQLiteDBHelper(path + ";Pooling=true;FailIfMissing=false");
        Set(filter, "dbHelper", db);
        Set(filter, "connectionString", "Data Source=" + path + ";Pooling=true;FailIfMissing=false");   // its own reading connection
        Form form = Host(filter);
        Field<Control>(filter, "radTextBox3").Text = "便宜\r\n清仓";
        Call(filter, "btnAddNoiseWords_Click");                                  // 加入噪词库
        Field<Control>(filter, "radTextBox3").Text = "便宜\r\n特价";
        // 便宜 is already saved, so only 特价 joins; the one tag '2' row ends as 便宜@+@清仓@+@特价.
        Call(filter, "btnAddNoiseWords_Click");                                  // merged into the same row
        Field<Control>(filter, "radTextBox4").Text = "纯棉\r\n短袖";
        Call(filter, "btnAddRequiredWords_Click");                                  // 加入包含词库
        Field<Control>(filter, "radTextBox4").Text = "纯棉";
        Call(filter, "btnAddRequiredWords_Click");                                  // already there: not added again
        form.Close();
        Assert.Equal("便宜@+@清仓@+@特价", db.ExecuteScalar("select group_concat(keyWord) from NoSXC where bbkuid=7 and tag='2'", null).ToString());
        // One row per required word, so group_concat joins them with its default comma.
        Assert.Equal("纯棉,短袖", db.ExecuteScalar("select group_concat(keyWord) from baohan", null).ToString());
    }

    [Fact]
    public void Category_library_shows_fetches_gold_parameters_exports_imports_and_deletes()
    {
        ULMCommonControl lm = new ULMCommonControl();
        SQLiteDBHelper db = Fresh(lm, "dbHelper");
        foreach (string w in new[] { "T恤", "保温杯", "阔腿裤" })
            db.ExecuteNonQuery("insert into LMcommonCK (keyWord,ssrs,userName) values(@w,'100','')", new[] { new SQLiteParameter("@w", w) });
        int lib = Library(db, "520000000001");
        AddWord(db, "保温杯", lib);
        Form form = Host(lm);
        Call(lm, "radButton6_Click");                                       // show the local library
        RadGridView grid = Field<RadGridView>(lm, "dgv_HjGjc");
        WaitFor(() => grid.RowCount == 3, 10);
        // Every row but 阔腿裤 is ticked.
        for (int i = 0; i < grid.RowCount; i++) grid.Rows[i].Cells[1].Value = grid.Rows[i].Cells[2].Value.ToString() != "阔腿裤";
        Control gold = Field<Control>(lm, "radButton5");
        Call(lm, "radButton5_Click");
        WaitFor(() => gold.Text == "获取黄金参数并保存", 30);
        var items = StandIn.Market.Items(dataDir);
        Assert.Equal(StandIn.Market.Matching(items, "T恤").Count().ToString(), db.ExecuteScalar("select sscs from LMcommonCK where keyWord='T恤'", null).ToString());
        // An unticked row gets no search count.
        Assert.Equal("", db.ExecuteScalar("select ifnull(sscs,'') from LMcommonCK where keyWord='阔腿裤'", null).ToString());

        string file = Path.Combine(dataDir, "lm.csv");
        saveAs = file;
        Call(lm, "radMenuItem1_Click");                                     // export the ticked rows
        string[] lines = File.ReadAllLines(file, System.Text.Encoding.Default);
        // One header line and the two ticked rows, read in the system default encoding.
        Assert.Equal(3, lines.Length);
        Assert.StartsWith("序列,关键词", lines[0]);

        Call(lm, "radSplitButton1_Click");                                  // import into the item library
        Telerik.WinControls.RadItemCollection menu = Field<RadMenuItem>(lm, "radMenuItem2").Items;
        // The one item library made above is offered.
        Assert.Equal(1, menu.Count);
        RadMenuItem target = (RadMenuItem)menu[0];
        // Invoked with the menu item as sender, since Call passes null.
        lm.GetType().GetMethod("radMenuItem_Click", Any).Invoke(lm, new object[] { target, EventArgs.Empty });
        // 保温杯 was already in the library and stays first; only T恤 is added.
        Assert.Equal(new[] { "保温杯", "T恤" }, db.ExecuteDataTable("select word from words where bbkuid=" + lib + " order by id", null).Rows.Cast<DataRow>().Select(r => r["word"].ToString()).ToArray());

        Call(lm, "radButton3_Click");                                       // delete the ticked rows
        WaitFor(() => grid.RowCount == 1, 10);
        form.Close();
        Assert.Equal("阔腿裤", db.ExecuteScalar("select group_concat(keyWord) from LMcommonCK", null).ToString());
    }

    // ---- helpers ----

    static RadForm1 MainWindow()
    {
        // A fresh, empty config folder per window, ending in a separator.
        UserSession.ConfigFolder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName()) + Path.DirectorySeparatorChar;
        Directory.CreateDirectory(UserSession.ConfigFolder);
        Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;    // testt.png, the "selected" marker
        RadForm1 form = new RadForm1(null);
        form.Show();
        Pump(300);
        return form;
    }

    static void CloseMain(RadForm1 form)
    {
        // The category-recommendation tab checks its saved categories on a thread at load; let it end first.
        foreach (UHostControl host in All(form).OfType<UHostControl>().Where(h => h.IsHandleCreated))
        {
            Control label = Field<Control>(host, "label1");
            WaitFor(() => label.Text == "您没有设置过推荐设置" || label.Text == "获取完成", 10);
            Pump(1800);                                                     // the label is hidden 1.5 s later
        }
        form.Dispose();
        // Puts back the working directory the other tests expect.
        Environment.CurrentDirectory = StandInData.RepoDir();
    }

    static int Library(SQLiteDBHelper db, string itemId)
    {
        db.ExecuteNonQuery("insert into bbCK (bbId,ckName,bbName,bbUrl,bbTuUrl,bbLm,createDate,bbtag,userName) values(@id,'未命名','2024新款韩版宽松纯棉短袖T恤女','','','女装/女士精品>>T恤','2024-01-01','0','')", new[] { new SQLiteParameter("@id", itemId) });
        // max(id) is the row just inserted, as this connection is the only writer.
        return Convert.ToInt32(db.ExecuteScalar("select max(id) from bbCK", null));
    }

    /// <summary>
    /// Depth first: each child comes before its own descendants.
    /// </summary>
    static IEnumerable<Control> All(Control c)
    {
        foreach (Control child in c.Controls)
        {
            yield return child;
            foreach (Control grand in All(child)) yield return grand;
        }
    }

    static T Field<T>(object o, string name) { return (T)o.GetType().GetField(name, Any).GetValue(o); }
    static void Set(object o, string name, object v) { o.GetType().GetField(name, Any).SetValue(o, v); }
    /// <summary>
    /// The sender is always null, so a handler that reads its sender cannot be fired this way.
    /// </summary>
    static void Call(object o, string handler) { o.GetType().GetMethod(handler, Any).Invoke(o, new object[] { null, EventArgs.Empty }); }
    static object Invoke(object o, string method, params object[] args) { return o.GetType().GetMethod(method, Any).Invoke(o, args); }

    static SQLiteDBHelper Fresh(object control, string field)
    {
        // A new database file per call, so no test sees another's rows.
        SQLiteDBHelper db = new SQLiteDBHelper(StartupTests.FreshDatabase() + ";Pooling=true;FailIfMissing=false");
        Set(control, field, db);
        return db;
    }

    static void AddWord(SQLiteDBHelper db, string word, int bbkuid)
    {
        // ssrs 10 stays under the filter test's threshold of 100.
        db.ExecuteNonQuery("insert into words (word,ssrs,bbkuid) values(@w,'10',@k)", new[] { new SQLiteParameter("@w", word), new SQLiteParameter("@k", bbkuid) });
    }

    static int Count(SQLiteDBHelper db, string sql) { return Convert.ToInt32(db.ExecuteScalar(sql, null)); }

    static Form Host(Control c)
    {
        Form f = new Form { Width = 1100, Height = 700 };
        c.Dock = DockStyle.Fill;
        f.Controls.Add(c);
        // Show creates the window handles that Invoke and the handlers need.
        f.Show();
        Pump(300);
        return f;
    }

    static void Pump(int ms)
    {
        DateTime end = DateTime.Now.AddMilliseconds(ms);
        // DoEvents runs timer ticks and calls posted from worker threads; the Sleep keeps the loop
        // from spinning.
        while (DateTime.Now < end) { Application.DoEvents(); System.Threading.Thread.Sleep(10); }
    }

    static void WaitFor(Func<bool> done, int seconds)
    {
        DateTime end = DateTime.Now.AddSeconds(seconds);
        while (!done() && DateTime.Now < end) Pump(100);
        // One more pump after the condition holds lets updates queued with it finish.
        Pump(100);
    }
}
