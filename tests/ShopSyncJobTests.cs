/*
 * Drives the main window's shop sync and the shop-check views built from it against a local HTTP
 * server that plays the seller back office and is reached as the default web proxy. Each test
 * instance copies the server's data to a temp folder, installs a Windows Forms synchronization
 * context, makes sure the program database sits beside the test runner and sets the session values
 * through LogIn. Most tests call Synced, which opens the form, starts the sync through its click
 * handler while Answer clicks through message boxes, and waits for the finished caption. The test
 * then reads grids, ItemList, UserSession.ShopInfo and the XML files written in the shop folder
 * and checks them against items.tsv; Dispose puts the proxy, context and session values back and
 * removes the shop folder.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using TaobaoSEO;
using Telerik.WinControls.UI;
using userLib;
using Xunit;

// The shop sync and the shop-check views of the main window against the stand-in seller back office
// (stubs/StandIn, in-process on a free port with a copy of its data; the program's requests reach it as their proxy).
// Each test starts behind the log-in: it sets the shop nick, cookie and form token the log-in would set, then runs the
// sync through the button's handler, answering its message boxes. Needs DISPLAY (Xvfb).
public class ShopSyncJobTests : IDisposable
{
    /// <summary>
    /// Reaches both private and public instance members by reflection.
    /// </summary>
    const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
    /// <summary>
    /// The default shop; tests that change the shop through LogIn use nick, while paths built from
    /// Shop assume the default shop.
    /// </summary>
    const string Shop = "阳光小铺";

    readonly string dataDir;
    readonly StandIn.HttpServer server;
    readonly IWebProxy oldProxy;
    /// <summary>
    /// The synchronization context from before the test, put back in Dispose.
    /// </summary>
    readonly SynchronizationContext oldContext;
    readonly List<string> messages = new List<string>();
    /// <summary>
    /// The current shop nick; ClearShopFolder and ShopItems go by it.
    /// </summary>
    string nick = Shop;

    public ShopSyncJobTests()
    {
        dataDir = Path.Combine(Path.GetTempPath(), "standin-" + Guid.NewGuid().ToString("N"));
        StandInData.CopyTo(dataDir);
        server = new StandIn.HttpServer(0, dataDir);
        server.Start();
        oldProxy = WebRequest.DefaultWebProxy;
        WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + server.Port);
        oldContext = SynchronizationContext.Current;
        // With this context installed, work posted through the current synchronization context
        // runs on the test thread whenever Pump or WaitFor process messages.
        SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
        UserSession.ConfigFolder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName()) + Path.DirectorySeparatorChar;
        Directory.CreateDirectory(UserSession.ConfigFolder);
        // As the program's start does: the program database beside the running exe (here the test runner).
        string db = Path.Combine(Application.StartupPath, "DB", "pagedata130722.db");
        // The database is copied only when it is absent, so once copied it stays for later tests.
        if (!File.Exists(db))
        {
            Directory.CreateDirectory(Path.GetDirectoryName(db));
            File.Copy(Path.Combine(StartupTests.AppDir, "DB", "pagedata130722.db"), db);
        }
        // Logging in comes last, after the server, proxy and config folder are ready.
        LogIn(Shop);
    }

    public void Dispose()
    {
        SynchronizationContext.SetSynchronizationContext(oldContext);
        WebRequest.DefaultWebProxy = oldProxy;
        server.Stop();
        Directory.Delete(dataDir, true);
        // The shop folder goes before the session values are cleared; it is found through nick,
        // not through DataFolder.
        ClearShopFolder();
        UserSession.DataFolder = "";
        UserSession.BackOfficeCookie = "";
        UserSession.BackOfficeToken = "";
        // A new shop-info object, so the next test does not see this run's shop type or counts.
        UserSession.ShopInfo = new dianpuXX();
    }

    // What the log-in sets: the shop nick (also the data folder), the back-office cookie and form token.
    void LogIn(string shopNick)
    {
        // The previous shop's folder is cleared under the old nick, and the new shop's folder
        // under the new nick at the end, so neither holds files from an earlier run.
        ClearShopFolder();
        nick = shopNick;
        UserSession.DataFolder = shopNick;
        // The nick is percent-escaped in the cookie, so a non-ASCII nick travels as escaped UTF-8
        // bytes.
        UserSession.BackOfficeCookie = "_nk_=" + Uri.EscapeDataString(shopNick) + "; cookie2=standin";
        UserSession.BackOfficeToken = "standin-token";
        // The server's account file is rewritten with this shop as its only row and a recommendMax
        // of 10, the value the sync test expects as CCNum. UTF8Encoding(false) writes no
        // byte-order mark, so the first header column reads as nick.
        File.WriteAllText(Path.Combine(dataDir, "backoffice", "account.tsv"), "nick\trecommendMax\n" + shopNick + "\t10\n", new UTF8Encoding(false));
        ClearShopFolder();
    }

    void ClearShopFolder()
    {
        string dir = AppDomain.CurrentDomain.BaseDirectory + nick;
        // The nick != "" guard keeps the call from deleting the base directory itself.
        if (nick != "" && Directory.Exists(dir)) Directory.Delete(dir, true);
    }

    // ---- helpers ----

    static object Get(object o, string name) { return o.GetType().GetField(name, Any).GetValue(o); }
    static object Prop(object o, string name) { return o.GetType().GetProperty(name, Any).GetValue(o, null); }
    /// <summary>
    /// Handlers are called with a null sender and EventArgs.Empty, as a click would pass them apart
    /// from the sender.
    /// </summary>
    static void Call(object o, string handler) { o.GetType().GetMethod(handler, Any).Invoke(o, new object[] { null, EventArgs.Empty }); }
    /// <summary>
    /// Searches the whole control tree and takes the first match; a missing name throws
    /// IndexOutOfRangeException.
    /// </summary>
    static T Find<T>(Form form, string name) where T : Control { return (T)form.Controls.Find(name, true)[0]; }

    static void Pump(int ms)
    {
        DateTime end = DateTime.Now.AddMilliseconds(ms);
        while (DateTime.Now < end) { Application.DoEvents(); Thread.Sleep(10); }
    }

    /// <summary>
    /// Returns the outcome instead of asserting, so each caller gives its own failure message.
    /// </summary>
    static bool WaitFor(Func<bool> done, int seconds)
    {
        DateTime end = DateTime.Now.AddSeconds(seconds);
        while (!done() && DateTime.Now < end) { Application.DoEvents(); Thread.Sleep(20); }
        return done();
    }

    // Answers every message box that opens (Yes, else OK) and saves file dialogs to saveAs; records the captions.
    System.Windows.Forms.Timer Answer(string saveAs = null)
    {
        // A Windows Forms timer ticks on the UI thread, also inside a modal box's message loop, so
        // it can answer boxes that a handler called synchronously has opened.
        System.Windows.Forms.Timer t = new System.Windows.Forms.Timer { Interval = 150 };
        t.Tick += (s, e) =>
        {
            // The open forms are copied to a list first, since closing one changes the collection
            // during the loop.
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                string type = f.GetType().Name;
                if (type.IndexOf("MessageBox", StringComparison.OrdinalIgnoreCase) > -1)
                {
                    List<Button> buttons = All<Button>(f).ToList();
                    // Yes (or 是) is preferred so a question goes on with the action it asks about;
                    // OK (or 确定) is the fallback. The & of a mnemonic is removed before comparing.
                    Button b = buttons.FirstOrDefault(x => x.Text.Replace("&", "").StartsWith("Yes") || x.Text.StartsWith("是"))
                        ?? buttons.FirstOrDefault(x => x.Text.Replace("&", "").StartsWith("OK") || x.Text.StartsWith("确定"));
                    messages.Add(f.Text);
                    // A box without a matching button is simply closed.
                    if (b != null) b.PerformClick(); else f.Close();
                }
                else if (type.IndexOf("DialogForm", StringComparison.OrdinalIgnoreCase) > -1 && saveAs != null)
                {
                    // The file-name field of a save dialog is the editable ComboBox of exactly
                    // that type; its text becomes the target path.
                    ComboBox name = All<ComboBox>(f).First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown);
                    name.Text = saveAs;
                    ((Button)f.AcceptButton).PerformClick();
                }
            }
        };
        t.Start();
        return t;
    }

    // Selects the tab pages that hold the control, as the user does before clicking in it.
    static void Reveal(Control control)
    {
        // Walks up through the parents and selects every tab page on the way, nested tab controls
        // included.
        for (Control c = control; c != null; c = c.Parent)
            if (c is TabPage && c.Parent is TabControl) ((TabControl)c.Parent).SelectedTab = (TabPage)c;
        // The pump lets the tab switch finish before the test clicks.
        Pump(200);
    }

    static IEnumerable<T> All<T>(Control parent) where T : Control
    {
        // Depth-first: each control comes before the controls it holds.
        foreach (Control c in parent.Controls)
        {
            if (c is T) yield return (T)c;
            foreach (T inner in All<T>(c)) yield return inner;
        }
    }

    RadForm1 Open()
    {
        // a part of the window may report a missing program database; a message box left open would hold the run
        System.Windows.Forms.Timer t = Answer();
        RadForm1 form = new RadForm1(null);
        // The answering timer lives as long as the form, so boxes the form opens later are
        // answered too.
        form.Disposed += (s, e) => t.Dispose();
        form.Show();
        Pump(300);
        return form;
    }

    // Runs the sync the way the sync button does and waits for it to end.
    RadForm1 Synced(bool attributes = false)
    {
        RadForm1 form = Open();
        // The checkbox chooses whether the sync also reads item attributes.
        Find<RadCheckBox>(form, "chckSX").Checked = attributes;
        using (System.Windows.Forms.Timer t = Answer())
        {
            Call(form, "btnTBSJ_Click");
            // The sync has ended when the label starts with 本次同步时间 and the button is back to
            // 同步店铺数据; it gets up to 90 seconds.
            Assert.True(WaitFor(() => Find<Label>(form, "LastSyncLabel").Text.StartsWith("本次同步时间") && Find<RadButton>(form, "SyncButton").Text == "同步店铺数据", 90), "the sync did not finish");
            Pump(800); // the title, listing and grouping checks end on their own threads
        }
        return form;
    }

    List<Dictionary<string, string>> ShopItems()
    {
        // The shop's items as the server holds them, found by the current nick.
        return StandIn.TsvFile.Read(Path.Combine(dataDir, "items.tsv")).Where(r => r["nick"] == nick).ToList();
    }

    static List<ItemInfo> Items(RadForm1 form) { return (List<ItemInfo>)Get(form, "ItemList"); }

    static string Cell(RadGridView grid, int row, int col) { return UserSession.ToText(grid.Rows[row].Cells[col].Value); }


    [Fact]
    public void Sync_with_pause_and_continue_reads_every_page_of_the_shop_on_sale_list()
    {
        RadForm1 form = Open();
        try
        {
            RadButton sync = Find<RadButton>(form, "SyncButton");
            using (System.Windows.Forms.Timer t = Answer())
            {
                Call(form, "btnTBSJ_Click");
                // The first call starts the sync and shows 暂停; the second pauses it and shows 继续.
                Assert.Equal("暂停", sync.Text);
                Call(form, "btnTBSJ_Click"); // pause
                Assert.Equal("继续", sync.Text);
                Pump(1500);
                // While paused the sync must not finish, even after 1.5 seconds of pumping.
                Assert.False(Find<Label>(form, "LastSyncLabel").Text.StartsWith("本次同步时间"));
                Call(form, "btnTBSJ_Click"); // continue
                Assert.Equal("暂停", sync.Text);
                Assert.True(WaitFor(() => sync.Text == "同步店铺数据" && Find<Label>(form, "LastSyncLabel").Text.StartsWith("本次同步时间"), 90));
            }
            List<Dictionary<string, string>> items = ShopItems();
            Assert.Equal(24, items.Count); // two on-sale pages of 20
            Assert.Equal("C店", UserSession.ShopInfo.DPLX);
            Assert.Equal(items.Count.ToString(), UserSession.ShopInfo.BBNum);
            Assert.Equal("80000001", UserSession.ShopInfo.DPID);
            Assert.Equal("10", UserSession.ShopInfo.CCNum);
            List<Dictionary<string, string>> settings = StandIn.TsvFile.Read(Path.Combine(dataDir, "backoffice", "items.tsv"));
            // The expected recommended count: back-office rows with recommend 1 whose id belongs
            // to this shop.
            int recommended = settings.Count(r => r["recommend"] == "1" && items.Any(i => i["id"] == r["id"]));
            Assert.Equal(recommended.ToString(), UserSession.ShopInfo.TJNum);
            Assert.Equal(items.Count, Find<RadGridView>(form, "BbxGrid").RowCount);
            Dictionary<string, string> durations = settings.ToDictionary(r => r["id"], r => r["duration"]);
            foreach (ItemInfo item in Items(form))
            {
                Dictionary<string, string> row = items.Single(r => r["id"] == item.BBId);
                // An item without a duration row is taken as listed for 7 days.
                int days = durations.ContainsKey(item.BBId) ? int.Parse(durations[item.BBId]) : 7;
                Assert.Equal(row["title"], item.BBName);
                Assert.Equal(row["sales"], item.SaleNum);
                // listed at the same weekday and time as the first listing, within its listing period (7 or 14 days)
                DateTime listed = Convert.ToDateTime(item.SJdate), first = DateTime.Parse(row["listTime"], CultureInfo.InvariantCulture);
                Assert.Equal(first.DayOfWeek, listed.DayOfWeek);
                Assert.Equal(first.TimeOfDay, listed.TimeOfDay);
                // The current listing must lie in the last listing period: after now minus the
                // period and not after now.
                Assert.True(listed <= DateTime.Now && listed > DateTime.Now.AddDays(-days), item.SJdate);
                // Each item's picture is saved as its id with .jpg under the shop's image folder;
                // the failure message lists the files that are there.
                Assert.True(File.Exists(AppDomain.CurrentDomain.BaseDirectory + Shop + "\\image\\" + item.BBId + ".jpg"), "picture of " + item.BBId + " among " + string.Join(" ", Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory + Shop + "/image").Select(Path.GetFileName)));
            }
            Assert.True(File.Exists(AppDomain.CurrentDomain.BaseDirectory + Shop + "\\" + Shop + "_宝贝.xml"), "the saved item list");
        }
        finally { form.Dispose(); }
    }

    [Fact]
    public void Sync_without_a_login_cookie_asks_to_log_in_again_and_stops()
    {
        // The cookie is emptied before the form opens, so the sync starts without a log-in.
        UserSession.BackOfficeCookie = "";
        RadForm1 form = Open();
        try
        {
            using (System.Windows.Forms.Timer t = Answer())
            {
                Call(form, "btnTBSJ_Click");
                // The sync has stopped when a re-login window is open and the sync caption is back
                // to its start text.
                Assert.True(WaitFor(() => Application.OpenForms.Cast<Form>().Any(f => f is reLogin) && Find<RadButton>(form, "SyncButton").Text == "同步店铺数据", 30));
            }
            Assert.Equal(0, Find<RadGridView>(form, "BbxGrid").RowCount);
            Assert.Empty(Items(form));
        }
        finally
        {
            // Re-login windows are closed so they do not outlast the test.
            foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f is reLogin).ToList()) f.Close();
            form.Dispose();
        }
    }


    [Fact]
    public void The_last_synced_data_is_shown_when_the_window_opens_again()
    {
        // The first form syncs and is disposed, leaving its saved files in the shop folder for the
        // new form to load.
        Synced().Dispose();
        RadForm1 form = Open();
        try
        {
            Assert.True(WaitFor(() => Find<RadGridView>(form, "BbxGrid").RowCount == 24, 15));
            Assert.StartsWith("上次同步时间：", Find<Label>(form, "LastSyncLabel").Text);
            // once loaded, the items stay there for the other shop-check views (双标题 载入宝贝)
            Assert.True(WaitFor(() => Find<Label>(form, "StatusLabel2").Text == "加载完成", 15));
            // Index 0 of the double-title list chooses all items, so all 24 loaded items are
            // listed.
            Find<RadComboBox>(form, "radComboBox2").SelectedIndex = 0;
            Call(form, "radbtnload_Click");
            Assert.Equal(24, Find<RadGridView>(form, "dgvDouble").RowCount);
            // the sync option resets the finished caption
            Find<RadButton>(form, "SyncButton").Text = "同步完成";
            Find<RadCheckBox>(form, "chckSX").Checked = !Find<RadCheckBox>(form, "chckSX").Checked;
            Assert.Equal("同步店铺数据", Find<RadButton>(form, "SyncButton").Text);
        }
        finally { form.Dispose(); }
    }


    [Fact]
    public void Hidden_demotion_ranks_the_items_by_sales_against_their_place_in_the_shop_list()
    {
        RadForm1 form = Synced();
        try
        {
            // the shop list's default order (coefp) is by favourites; tag is an item's place in it
            List<Dictionary<string, string>> byPlace = ShopItems().OrderByDescending(r => long.Parse(r["favs"])).ThenBy(r => r["id"]).ToList();
            BindingList<baobai> rows = (BindingList<baobai>)Find<RadGridView>(form, "ItemSyncGrid").DataSource;
            Assert.Equal(byPlace.Count, rows.Count);
            for (int i = 0; i < rows.Count; i++)
            {
                // Rows are matched by title, so titles must be unique within the shop.
                Dictionary<string, string> item = byPlace.Single(r => r["title"] == rows[i].baoName);
                Assert.Equal(byPlace.IndexOf(item) + 1, rows[i].tag);
                Assert.Equal(item["sales"], rows[i].XL);
                // CZ is the row's place by sales minus its place in the shop list; third by sales
                // with tag 5 gives 3 - 5 = -2, which for one of the first ten rows means
                // 此宝贝可能被隐形降权了. From the eleventh row res stays null.
                Assert.Equal(i + 1 - rows[i].tag, rows[i].CZ);
                Assert.Equal(i >= 10 ? null : rows[i].CZ >= 0 ? "重要宝贝权重正常" : "此宝贝可能被隐形降权了", rows[i].res);
                // The rows are in descending sales order.
                if (i > 0) Assert.True(int.Parse(rows[i - 1].XL) >= int.Parse(rows[i].XL));
            }
        }
        finally { form.Dispose(); }
    }


    [Fact]
    public void Shop_ratings_compare_the_shop_with_its_industry()
    {
        RadForm1 form = Synced();
        try
        {
            DataTable table = (DataTable)Find<RadGridView>(form, "DataPreviewGrid").DataSource;
            // Eight rating rows.
            Assert.Equal(8, table.Rows.Count);
            Assert.Equal("宝贝与描述相符：", table.Rows[0]["QZ0"]);
            Assert.Equal("4.8分", table.Rows[0]["QZ1"]);
            Assert.Equal("高于", table.Rows[0]["QZ2"]); // 4.8 against 4.72
            Assert.Equal("低于", table.Rows[1]["QZ2"]); // 4.6 against 4.71
            Assert.Equal("有问题", table.Rows[1]["QZ5"]);
            Assert.Equal("平均退款速度", table.Rows[3]["QZ0"]);
            Assert.Equal("1.60天", table.Rows[3]["QZ1"]);
            Assert.Equal("良好", table.Rows[3]["QZ5"]);
            Assert.Equal("处罚数为0", table.Rows[4]["QZ2"]);
            Assert.Equal("退款率为0", table.Rows[6]["QZ2"]);
            Assert.Equal("99.62%", table.Rows[7]["QZ1"]);
        }
        finally { form.Dispose(); }
    }


    [Fact]
    public void Relist_hours_count_the_items_by_hour_and_weekday()
    {
        RadForm1 form = Synced();
        try
        {
            RadGridView grid = Find<RadGridView>(form, "DataGrid");
            // One row for each hour and a total row.
            Assert.Equal(25, grid.RowCount);
            int[,] expected = new int[24, 7];
            foreach (Dictionary<string, string> r in ShopItems())
            {
                DateTime t = DateTime.Parse(r["listTime"], CultureInfo.InvariantCulture);
                // The weekday is shifted so Monday is column 0 and Sunday column 6: Sunday is 0 in
                // DayOfWeek and (0 + 6) % 7 = 6.
                expected[t.Hour, ((int)t.DayOfWeek + 6) % 7]++;
            }
            for (int h = 0; h < 24; h++)
            {
                // For example h = 23 gives the label 23:00-24:00.
                Assert.Equal(h + ":00-" + (h + 1) + ":00", Cell(grid, h, 0));
                for (int d = 0; d < 7; d++) Assert.Equal(expected[h, d].ToString(), Cell(grid, h, d + 1));
            }
            Assert.Equal("合计", Cell(grid, 24, 0));
            // The totals over the week add up to the shop's 24 items.
            Assert.Equal(24, Enumerable.Range(1, 7).Sum(d => int.Parse(Cell(grid, 24, d))));
        }
        finally { form.Dispose(); }
    }


    [Fact]
    public void Title_check_marks_short_single_word_titles_and_filters_them()
    {
        RadForm1 form = Synced();
        try
        {
            RadGridView grid = Find<RadGridView>(form, "TitleCheckGrid");
            List<Dictionary<string, string>> items = ShopItems();
            Assert.Equal(items.Count, grid.RowCount);
            for (int i = 0; i < grid.RowCount; i++)
            {
                string title = Cell(grid, i, 3);
                // Length is measured in gb2312 bytes, two for a Chinese character and one for an
                // ASCII one; 25 Chinese characters and 5 letters make 55 bytes, under 60, so
                // column 4 shows 否.
                Assert.Equal(Encoding.GetEncoding("gb2312").GetBytes(title).Length < 60 ? "否" : "是", Cell(grid, i, 4));
                // A title that splitting on spaces, ! and full-width ！ leaves as one piece counts
                // as a single word and shows 是 in column 5.
                Assert.Equal(title.Split(new[] { " ", "!", "！" }, StringSplitOptions.RemoveEmptyEntries).Length == 1 ? "是" : "否", Cell(grid, i, 5));
            }
            Find<RadComboBox>(form, "CdComboBox").SelectedIndex = 2; // 否: too short
            Find<RadComboBox>(form, "SingleWordComboBox").SelectedIndex = 0;
            Call(form, "skbCK_Click");
            // After the filter the grid holds exactly the titles under 60 bytes, and every row
            // shows 否.
            Assert.Equal(items.Count(r => Encoding.GetEncoding("gb2312").GetBytes(r["title"]).Length < 60), grid.RowCount);
            for (int i = 0; i < grid.RowCount; i++) Assert.Equal("否", Cell(grid, i, 4));
        }
        finally { form.Dispose(); }
    }


    [Fact]
    public void Listing_check_of_a_mall_shop_shows_missing_attributes_and_the_14_day_items()
    {
        LogIn("优衣坊旗舰店"); // a mall shop: its edit pages are read when the attribute option is on
        RadForm1 form = Synced(true);
        try
        {
            Assert.Equal("商城", UserSession.ShopInfo.DPLX);
            RadGridView grid = Find<RadGridView>(form, "AttributeCheckGrid");
            Assert.Equal(ShopItems().Count, grid.RowCount);
            // Column 7 holds the item id.
            int row = Enumerable.Range(0, grid.RowCount).Single(i => Cell(grid, i, 7) == "520000000111");
            Assert.Contains("尺码", Cell(grid, row, 4));
            Assert.Equal("14", Cell(grid, row, 5));
            row = Enumerable.Range(0, grid.RowCount).Single(i => Cell(grid, i, 7) == "520000000122");
            Assert.Equal("是", Cell(grid, row, 3));
            Assert.Contains("风格", Cell(grid, row, 4));
            // The item's SSLM in ItemList equals its category column on the server.
            Assert.Equal(ShopItems().Single(r => r["id"] == "520000000122")["category"], Items(form).Single(i => i.BBId == "520000000122").SSLM);
            RadComboBox validity = Find<RadComboBox>(form, "ValidityComboBox");
            // Index 2 of the validity filter is 14 days, which leaves only item 520000000111.
            validity.SelectedIndex = 2; // 14
            Call(form, "skbCKSX_Click");
            Assert.Equal(1, grid.RowCount);
            Assert.Equal("520000000111", Cell(grid, 0, 7));
        }
        finally { form.Dispose(); }
    }


    [Fact]
    public void Zero_sales_items_are_listed()
    {
        string file = Path.Combine(dataDir, "items.tsv");
        string[] columns = File.ReadLines(file).First().Split('\t');
        List<Dictionary<string, string>> rows = StandIn.TsvFile.Read(file);
        // Two items are given zero sales on the server before the sync.
        foreach (string id in new[] { "520000000137", "520000000200" }) rows.Single(r => r["id"] == id)["sales"] = "0";
        StandIn.TsvFile.Write(file, columns, rows);
        RadForm1 form = Synced();
        try
        {
            RadGridView grid = Find<RadGridView>(form, "dgv_ling");
            // The ids are sorted before comparing, so the grid's row order does not matter.
            Assert.Equal(new[] { "520000000137", "520000000200" }, Enumerable.Range(0, grid.RowCount).Select(i => Cell(grid, i, 2)).OrderBy(s => s));
            // The title in column 3 is read from whichever row holds 520000000137.
            Assert.Equal(rows.Single(r => r["id"] == "520000000137")["title"], Cell(grid, Cell(grid, 0, 2) == "520000000137" ? 0 : 1, 3));
        }
        finally { form.Dispose(); }
    }


    [Fact]
    public void Internal_competition_groups_items_relisting_close_together_with_close_sales()
    {
        RadForm1 form = Synced();
        try
        {
            Find<RadTextBox>(form, "txtSJ").Text = "1440"; // within a day
            Find<RadTextBox>(form, "txtXL").Text = "30";
            // the analysis thread shows the button when it ends: wait for that, the form must outlive the thread
            RadButton fx = Find<RadButton>(form, "skbFX");
            Reveal(fx);
            // The button is hidden before the call, so it becomes visible again only when the
            // analysis thread ends.
            fx.Visible = false;
            Call(form, "skbFX_Click");
            RadGridView grid = Find<RadGridView>(form, "GroupedItemGrid");
            Assert.True(WaitFor(() => fx.Visible, 30), "the analysis did not end");
            Assert.True(grid.RowCount > 0);
            // Rows are grouped by column 0; each group must hold at least three items whose sales
            // lie within 30 of the group's first item.
            foreach (var group in Enumerable.Range(0, grid.RowCount).GroupBy(i => Cell(grid, i, 0)))
            {
                List<int> sales = group.Select(i => int.Parse(Cell(grid, i, 3))).ToList();
                Assert.True(sales.Count >= 3);
                Assert.All(sales, s => Assert.True(Math.Abs(s - sales[0]) < 30));
                // Column 5 holds the id and column 3 the sales, which must equal the server's
                // value.
                Assert.All(group, i => Assert.Equal(ShopItems().Single(r => r["id"] == Cell(grid, i, 5))["sales"], Cell(grid, i, 3)));
            }
        }
        finally { form.Dispose(); }
    }


    [Fact]
    public void Title_optimisation_applies_a_new_title_through_the_back_office()
    {
        RadForm1 form = Synced();
        try
        {
            Find<RadComboBox>(form, "optimizeTypeCombo").SelectedIndex = 6; // all items
            Call(form, "skbtnHQ_Click");
            RadGridView bs = Find<RadGridView>(form, "BsGrid");
            // All 24 items are offered for optimisation.
            Assert.Equal(24, bs.RowCount);
            int row = Enumerable.Range(0, bs.RowCount).Single(i => Cell(bs, i, 2) == "520000000119");
            Reveal(bs);
            ((DataGridView)bs).CurrentCell = ((DataGridView)bs).Rows[row].Cells[3];
            Call(form, "dgv_BS_CommandCellClick");
            // the item's attributes load on their own thread, which ends by marking the value column: the form must outlive it
            RadGridView attributes = Find<RadGridView>(form, "dgvArgus");
            Assert.True(WaitFor(() => attributes.Columns["column2"].ConditionalFormattingObjectList.Count > 0, 30), "the attributes did not load");
            Assert.Equal("520000000119", Find<TextBox>(form, "txtBBid").Text);
            // The answering timer confirms the boxes the apply step opens.
            using (System.Windows.Forms.Timer t = Answer())
            {
                Find<TextBox>(form, "txtName").Text = "阳光小铺情侣宽松圆领纯棉T恤";
                Call(form, "skbtnOk_Click");
            }
            // The new title reaches the server's items, ItemList, the grid and the CurTitle node
            // of DoubleTitle.xml.
            Assert.Equal("阳光小铺情侣宽松圆领纯棉T恤", ShopItems().Single(r => r["id"] == "520000000119")["title"]);
            Assert.Equal("阳光小铺情侣宽松圆领纯棉T恤", Items(form).Single(i => i.BBId == "520000000119").BBName);
            Assert.Equal("阳光小铺情侣宽松圆领纯棉T恤", Cell(bs, row, 3));
            XmlDocument doc = new XmlDocument();
            doc.Load(AppDomain.CurrentDomain.BaseDirectory + Shop + "\\DoubleTitle.xml");
            Assert.Equal("阳光小铺情侣宽松圆领纯棉T恤", doc.SelectSingleNode("//BBDouTitle[@BBid='520000000119']/CurTitle").InnerText);
        }
        finally { form.Dispose(); }
    }


    [Fact]
    public void Double_titles_save_a_big_title_for_an_item()
    {
        RadForm1 form = Synced();
        try
        {
            Find<RadComboBox>(form, "radComboBox2").SelectedIndex = 0;
            Call(form, "radbtnload_Click");
            RadGridView grid = Find<RadGridView>(form, "dgvDouble");
            Assert.Equal(24, grid.RowCount);
            // An item with no big title yet shows the placeholder text.
            Assert.Equal("点击此处，添加宝贝大标题！", Cell(grid, 0, 2));
            string id = Cell(grid, 0, 6);
            // the user edits the big title of row 0 and presses its button
            form.GetType().GetField("savedTitle", Any).SetValue(form, Cell(grid, 0, 2));
            grid.Rows[0].Cells[2].Value = "阳光小铺大标题测试款";
            ((DataGridView)grid).CurrentCell = ((DataGridView)grid).Rows[0].Cells[3];
            Call(form, "dgvDouble_CommandCellClick");
            // The command cell shows 修改成功 at once and goes back to 保存 within five seconds.
            Assert.Equal("修改成功", Cell(grid, 0, 3));
            XmlDocument doc = new XmlDocument();
            doc.Load(AppDomain.CurrentDomain.BaseDirectory + Shop + "\\DoubleTitle.xml");
            // The big title is stored in the item's NewTile node.
            Assert.Equal("阳光小铺大标题测试款", doc.SelectSingleNode("//BBDouTitle[@BBid='" + id + "']/NewTile").InnerText);
            Assert.True(WaitFor(() => Cell(grid, 0, 3) == "保存", 5));
            // An item the title file holds no node for is listed with the placeholder, and its saved big title adds the node.
            string path = AppDomain.CurrentDomain.BaseDirectory + Shop + "\\DoubleTitle.xml";
            XmlNode node = doc.SelectSingleNode("//BBDouTitle[@BBid='" + id + "']");
            // The item's node is removed and the file saved, so the reload finds no entry for it.
            node.ParentNode.RemoveChild(node);
            doc.Save(path);
            Call(form, "radbtnload_Click");
            Assert.Equal("点击此处，添加宝贝大标题！", Cell(grid, 0, 2));
            form.GetType().GetField("savedTitle", Any).SetValue(form, Cell(grid, 0, 2));
            grid.Rows[0].Cells[2].Value = "阳光小铺大标题第二款";
            ((DataGridView)grid).CurrentCell = ((DataGridView)grid).Rows[0].Cells[3];
            Call(form, "dgvDouble_CommandCellClick");
            doc.Load(path);
            Assert.Equal("阳光小铺大标题第二款", doc.SelectSingleNode("//BBDouTitle[@BBid='" + id + "']/NewTile").InnerText);
            Assert.True(WaitFor(() => Cell(grid, 0, 3) == "保存", 5));
            // Without the title file the items due for a swap are listed with the placeholder.
            File.Delete(path);
            Find<RadComboBox>(form, "radComboBox2").SelectedIndex = 1;
            // The first item gets a remaining time of 0天5小时3分, so it is among the items due.
            Items(form)[0].SYdate = "0天5小时3分";
            Find<RadTextBox>(form, "radtxtSale").Text = "100000";
            Call(form, "radbtnload_Click");
            // Single requires that the item is listed exactly once.
            int due = Enumerable.Range(0, grid.RowCount).Single(i => Cell(grid, i, 6) == Items(form)[0].BBId);
            Assert.Equal("点击此处，添加宝贝大标题！", Cell(grid, due, 2));
        }
        finally { form.Dispose(); }
    }

    // ---- applying the big title of an item due for a swap ----

    [Fact]
    public void Due_double_titles_are_applied_through_the_back_office()
    {
        RadForm1 form = Synced();
        try
        {
            ItemInfo item = Items(form).Single(i => i.BBId == "520000000137");
            Find<RadComboBox>(form, "radComboBox2").SelectedIndex = 1; // items due for a swap
            RadGridView grid = Find<RadGridView>(form, "dgvDouble");
            // the row the due-list shows for the item, with its big title, ticked
            grid.RowCount = 1;
            grid.Rows[0].Cells[1].Value = item.BBName;
            grid.Rows[0].Cells[2].Value = "阳光小铺纯棉纯色T恤男大标题";
            grid.Rows[0].Cells[5].Value = true;
            grid.Rows[0].Cells[6].Value = item.BBId;
            grid.Rows[0].Cells[7].Value = item.SJdate;
            string oldTitle = item.BBName;
            Call(form, "radBtnUpCheck_Click");
            // Applied rows leave the due list.
            Assert.Equal(0, grid.RowCount);
            Assert.StartsWith("您一共选择了修改了 1 个双标题\r\n其中修改成功 1 个", Find<Label>(form, "label45").Text);
            Assert.Equal("阳光小铺纯棉纯色T恤男大标题", ShopItems().Single(r => r["id"] == "520000000137")["title"]);
            XmlDocument doc = new XmlDocument();
            doc.Load(AppDomain.CurrentDomain.BaseDirectory + Shop + "\\DoubleTitle.xml");
            Assert.Equal("阳光小铺纯棉纯色T恤男大标题", doc.SelectSingleNode("//BBDouTitle[@BBid='520000000137']/CurTitle").InnerText);
            // The titles are swapped: CurTitle holds the big title and NewTile the old one.
            Assert.Equal(oldTitle, doc.SelectSingleNode("//BBDouTitle[@BBid='520000000137']/NewTile").InnerText);
            doc.Load(AppDomain.CurrentDomain.BaseDirectory + Shop + "\\upDouTitle.xml");
            // upDouTitle.xml gains an entry for the applied item.
            Assert.NotNull(doc.SelectSingleNode("//upDouTitle[@BBid='520000000137']"));
        }
        finally { form.Dispose(); }
    }

    // ---- the dwell-time and conversion columns of the item list ----

    [Fact]
    public void Dwell_time_and_conversion_columns_show_the_synced_statistics()
    {
        RadForm1 form = Synced();
        try
        {
            RadGridView grid = Find<RadGridView>(form, "BbxGrid");
            int row = Enumerable.Range(0, grid.RowCount).Single(i => Cell(grid, i, 7) == "520000000001");
            int stay = (int)double.Parse(StandIn.TsvFile.Read(Path.Combine(dataDir, "stats", "sales.tsv")).Single(r => r["item"] == "520000000001")["stay"], CultureInfo.InvariantCulture);
            // For example 75 seconds gives 1分15秒 and 45 seconds gives 45秒.
            string dwell = stay / 60 == 0 ? stay % 60 + "秒" : stay / 60 + "分" + stay % 60 + "秒";
            // Choosing the last 7 days refills column 5 with the dwell time.
            Find<RadComboBox>(form, "radcmbTL").SelectedIndex = 2; // the last 7 days
            Assert.Equal(dwell, Cell(grid, row, 5));
            Find<RadComboBox>(form, "SortComboBox").SelectedIndex = 1; // last week's conversion
            // The combo goes to 1 and back to 0 because selecting the index it already has would
            // not raise its change event.
            Find<RadComboBox>(form, "SortComboBox").SelectedIndex = 0; // this week's
            double rate = double.Parse(Items(form).Single(i => i.BBId == "520000000001").ZHlv, CultureInfo.CurrentCulture);
            Assert.True(rate > 0 && rate < 100);
            // The conversion must lie strictly between 0 and 100, and column 4 must match ItemList
            // to six decimal places.
            Assert.Equal(rate, (double)grid.Rows[row].Cells[4].Value, 6);
        }
        finally { form.Dispose(); }
    }


    [Fact]
    public void Goods_detail_export_writes_the_grid_as_csv()
    {
        RadForm1 form = Open();
        // A random name, deleted in the finally block.
        string csv = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".csv");
        try
        {
            // the rows the goods-detail lookup puts into the grid
            RadGridView grid = Find<RadGridView>(form, "tc_dgv_content");
            grid.RowCount = 2;
            // Row 0 gets values v1 to v15 in columns 1 to 15; row 1 stays empty.
            for (int c = 1; c <= 15; c++) grid.Rows[0].Cells[c].Value = "v" + c;
            grid.Rows[0].Cells[1].Value = "纯棉T恤\r\n女";
            grid.Rows[0].Cells[8].Value = "￥39.00";
            // Answer with a path fills the save dialog's file name with the csv path and saves.
            using (System.Windows.Forms.Timer t = Answer(csv))
            {
                Call(form, "radButton4_Click");
            }
            // The file is read back in the system default encoding.
            string[] lines = File.ReadAllLines(csv, Encoding.Default);
            Assert.Equal(2, lines.Length); // the header and the one row with a title
            Assert.Equal("标题,月销量,下架时间,旺旺名称,浏览量,搜藏量,转化率,价格,信誉,好评率,动态评分,店铺类型,类目,邮费,所在地", lines[0]);
            // The line break in the title and the ￥ of the price are removed: 纯棉T恤\r\n女 becomes
            // 纯棉T恤女 and ￥39.00 becomes 39.00.
            Assert.Equal("纯棉T恤女,v2,v3,v4,v5,v6,v7,39.00,v9,v10,v11,v12,v13,v14,v15", lines[1]);
        }
        finally
        {
            form.Dispose();
            if (File.Exists(csv)) File.Delete(csv);
        }
    }
}
