using System;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using TaobaoSEO.AnalyzeFx;
using TaobaoSEO.UpdateTitle;
using Telerik.WinControls.UI;
using userLib;
using Xunit;

// The analysis summary (AnalyzeFx) and the title tools (UpdateTitle), on local data only.
// Needs DISPLAY (Xvfb). The controls open the database beside the exe; each test points them at a fresh copy.
public class AnalysisTests
{
    /// <summary>
    /// Searches the whole control tree and takes the first match. A missing control fails with its
    /// name instead of an index error.
    /// </summary>
    static T Find<T>(Control parent, string name) where T : Control
    {
        Control[] found = parent.Controls.Find(name, true);
        Assert.True(found.Length > 0, name + " is not on the control");
        return (T)found[0];
    }

    static void Raise(object control, string handler, EventArgs e)
    {
        // Only non-public instance handlers are found. The sender is always null, so a handler
        // called this way must not read it.
        control.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { null, e });
    }

    static SQLiteDBHelper UseFreshDatabase(object control, string field)
    {
        // FailIfMissing=false lets SQLite create the file if the copy is absent.
        SQLiteDBHelper db = new SQLiteDBHelper(StartupTests.FreshDatabase() + ";Pooling=true;FailIfMissing=false");
        // Replaces the control's own helper after construction, so anything the control ran before
        // this still used the database beside the exe.
        control.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(control, db);
        return db;
    }

    static Form Host(Control c)
    {
        Form f = new Form { Width = 900, Height = 620 };
        c.Dock = DockStyle.Fill;
        f.Controls.Add(c);
        // Message boxes are modal: one left open would hold the whole run. Close any while the control is up.
        Timer t = new Timer { Interval = 150 };
        // A Windows Forms timer ticks only while messages are pumped, which the tests do through
        // DoEvents and the wait loops.
        t.Tick += (s, e) =>
        {
            foreach (Form m in Application.OpenForms.Cast<Form>().ToList())
                if (m.GetType().Name.IndexOf("MessageBox", StringComparison.OrdinalIgnoreCase) > -1) m.Close();
        };
        t.Start();
        f.Disposed += (s, e) => t.Dispose();
        f.Show();
        Application.DoEvents();
        return f;
    }

    /// <summary>
    /// One name column, then the seven days from a week ago to yesterday. Rows come in threes:
    /// name, the day before yesterday's value (column 6) and yesterday's value (column 7); the
    /// other days are "0". For example, ("地区", "浙江", 30, 31) gives 浙江 30 → 31.
    /// </summary>
    static DataTable Daily(string first, params object[] rows)
    {
        DataTable dt = new DataTable();
        dt.Columns.Add(first, typeof(string));
        for (int d = 7; d >= 1; d--) dt.Columns.Add(DateTime.Now.AddDays(-d).ToString("yyyy-MM-dd"), typeof(string));
        for (int i = 0; i < rows.Length; i += 3)
        {
            DataRow r = dt.NewRow();
            r[0] = rows[i];
            // Values are stored as strings, like the tables the control normally reads.
            for (int c = 1; c < 8; c++) r[c] = c == 6 ? rows[i + 1].ToString() : c == 7 ? rows[i + 2].ToString() : "0";
            dt.Rows.Add(r);
        }
        return dt;
    }

    [Fact]
    public void Summary_lists_the_keywords_and_regions_that_grew_most_between_the_two_chosen_days()
    {
        DataTable shop = new DataTable();
        for (int d = 7; d >= 1; d--) shop.Columns.Add(DateTime.Now.AddDays(-d).ToString("yyyy-MM-dd"), typeof(string));
        shop.Rows.Add("0", "0", "0", "0", "0", "100", "150");
        Analyze.dt_ShopLl = shop;
        Analyze.dt_ShopXfly = Daily("综合来源");
        Analyze.dt_ItemLl = Daily("宝贝");
        Analyze.KeywordTrafficTable = Daily("关键词", "连衣裙", 10, 40, "半身裙", 5, 6, "长裙", 20, 15);
        Analyze.dt_DiquLl = Daily("地区", "浙江", 30, 31, "上海", 3, 13);
        AnalyAll all = new AnalyAll();
        Form f = Host(all);
        try
        {
            Find<RadioButton>(all, "rdb_6").Checked = true;   // the day before yesterday VS yesterday
            RadButton go = Find<RadButton>(all, "rbtn_CxLlbh");
            Assert.Equal("分析流量变化", go.Text);
            go.PerformClick();
            DateTime end = DateTime.Now.AddSeconds(20);
            while (go.Text != "分析流量变化" && DateTime.Now < end) Application.DoEvents();
            RadGridView keywords = Find<RadGridView>(all, "grv3");
            // Keywords in order of growth: 连衣裙 +30, 半身裙 +1, 长裙 −5. The one that fell is still
            // listed.
            Assert.Equal(3, keywords.Rows.Count);
            Assert.StartsWith("1、连衣裙由（10）到（40）增加了30", keywords.Rows[0].Cells[0].Value.ToString());
            Assert.StartsWith("2、半身裙", keywords.Rows[1].Cells[0].Value.ToString());
            RadGridView regions = Find<RadGridView>(all, "grv4");
            // 上海 (+10) ranks above 浙江 (+1), even though 浙江 has more traffic.
            Assert.StartsWith("1、上海由（3）到（13）增加了10", regions.Rows[0].Cells[0].Value.ToString());
        }
        finally { f.Dispose(); }
    }

    [Fact]
    public void Main_title_link_loads_the_saved_main_title_and_the_counter_shows_its_bytes()
    {
        BBTitleControl bb = new BBTitleControl();
        Form f = Host(bb);
        try
        {
            SQLiteDBHelper db = UseFreshDatabase(bb, "dbHelper");
            // Tag 1 marks the main title and tag 0 an alternative one. lblID.Tag carries the
            // bbkuid they are looked up by.
            db.ExecuteNonQuery("insert into bbbyNames (Name,tag,bbkuid) values(@n,1,77)", new[] { new SQLiteParameter("@n", "新款连衣裙") });
            db.ExecuteNonQuery("insert into bbbyNames (Name,tag,bbkuid) values(@n,0,77)", new[] { new SQLiteParameter("@n", "旧标题") });
            Label id = Find<Label>(bb, "lblID");
            id.Text = "123456";
            id.Tag = "77";
            Raise(bb, "linkLabel2_LinkClicked", null);
            TextBox title = Find<TextBox>(bb, "textBox2");
            Assert.Equal("新款连衣裙", title.Text);
            string[] parts = Find<Label>(bb, "lblTitleLength").Text.Split(' ');
            // The counter's second space-separated part reads used/limit: five characters give 10
            // of 60.
            Assert.Equal("10/60", parts[1]);                             // two bytes a Chinese character
        }
        finally { f.Dispose(); }
    }

    [Fact]
    public void Optimiser_lists_the_items_alternative_titles_and_using_one_fills_the_new_title()
    {
        UDownBBControl ud = new UDownBBControl();
        Form f = Host(ud);
        try
        {
            SQLiteDBHelper db = UseFreshDatabase(ud, "sqlh");
            db.ExecuteNonQuery("insert into bbbyNames (Name,tag,bbkuid) values(@n,'0',5)", new[] { new SQLiteParameter("@n", "备用一") });
            db.ExecuteNonQuery("insert into bbbyNames (Name,tag,bbkuid) values(@n,'0',5)", new[] { new SQLiteParameter("@n", "备用二") });
            db.ExecuteNonQuery("insert into bbbyNames (Name,tag,bbkuid) values(@n,'0',6)", new[] { new SQLiteParameter("@n", "别的宝贝") });
            Label id = Find<Label>(ud, "lblID");
            id.Text = "998";
            id.Tag = "5";
            Raise(ud, "linkLabel2_LinkClicked", null);
            Panel list = Find<Panel>(ud, "panel2");
            // Only the two rows with bbkuid 5 are listed; the row for 6 is not.
            Assert.Equal(2, list.Controls.Count);
            UBYItemControl second = (UBYItemControl)list.Controls[1];
            Raise(second, "linkLabel1_LinkClicked", null);   // 使用
            Assert.Equal("备用二", Find<TextBox>(ud, "textBox2").Text);
            // Choosing a title also hides the alternatives panel.
            Assert.False(Find<Panel>(ud, "plTitle").Visible);
        }
        finally { f.Dispose(); }
    }

    [Fact]
    public void Word_tags_compose_a_title_and_the_draft_is_copied_when_it_fits_60_bytes()
    {
        UDownBBControl ud = new UDownBBControl();
        Form f = Host(ud);
        try
        {
            // Each CRLF-separated line becomes its own word tile.
            Find<RadTextBox>(ud, "radTextBox3").Text = "连衣裙\r\n夏季";
            Find<RadTextBox>(ud, "radTextBox5").Text = "新款";
            Raise(ud, "radButton8_Click", EventArgs.Empty);
            Panel words = Find<Panel>(ud, "panel4");
            DateTime end = DateTime.Now.AddSeconds(10);
            while (words.Controls.Count < 2 && DateTime.Now < end) Application.DoEvents();
            Assert.Equal(2, words.Controls.Count);
            Assert.Single(Find<Panel>(ud, "panel6").Controls);
            // The draft follows the order of the calls, not the order of the tiles: 夏季 and then
            // 连衣裙.
            ud.GetType().GetMethod("AppendWordToDraft", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(ud, new object[] { words.Controls[1], "夏季" });
            ud.GetType().GetMethod("AppendWordToDraft", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(ud, new object[] { words.Controls[0], "连衣裙" });
            TextBox draft = Find<TextBox>(ud, "textBox1");
            Assert.Equal("夏季连衣裙", draft.Text);
            Assert.Equal("10/60", Find<Label>(ud, "label8").Text);
            // The draft is 10 bytes, within the 60-byte limit, so it is copied into the new title.
            Raise(ud, "radButton9_Click", EventArgs.Empty);
            Assert.Equal("夏季连衣裙", Find<TextBox>(ud, "textBox2").Text);
        }
        finally { f.Dispose(); }
    }

    [Fact]
    public void Keyword_library_grid_adds_the_checked_words_to_the_candidates_once_each()
    {
        UDownBBControl ud = new UDownBBControl();
        Form f = Host(ud);
        try
        {
            UDGVControl grid = new UDGVControl("");
            grid.Name = "DGV";
            RadGridView dgv = (RadGridView)grid.Controls[4];
            // The index into Controls depends on the designer's layout. This checks that it is the
            // grid named dgv.
            Assert.Same(dgv, grid.Controls["dgv"]);
            ud.GetType().GetMethod("AddKeywordGrid", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(ud, new object[] { grid });
            // Without the new-row line, RowCount 2 means exactly the two data rows.
            dgv.MasterGridViewTemplate.AllowAddNewRow = false;
            dgv.RowCount = 2;
            dgv.Rows[0].Cells[0].Value = "棉麻";
            dgv.Rows[1].Cells[0].Value = "宽松";
            Find<RadTextBox>(ud, "radTextBox2").Text = "宽松";
            Find<CheckBox>(ud, "checkBox1").Checked = true;     // 全选
            Raise(grid, "radButton1_Click", EventArgs.Empty);   // 添加到备选词
            // 宽松 was already a candidate and is not added again. Every word ends with CRLF.
            Assert.Equal("宽松\r\n棉麻\r\n", Find<RadTextBox>(ud, "radTextBox2").Text);
        }
        finally { f.Dispose(); }
    }
}
