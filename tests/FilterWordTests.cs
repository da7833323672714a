using System;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using TaobaoSEO;
using TaobaoSEO.FilterWord;
using Telerik.WinControls.UI;
using userLib;
using Xunit;

// The keyword-library controls (FilterWord) on local data only. Needs DISPLAY (Xvfb).
// Each test points the control at a fresh copy of the database; message boxes are closed by a timer.
public class FilterWordTests
{
    /// <summary>
    /// Public is included, so fields and handlers are found whatever their visibility.
    /// </summary>
    const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

    static object Get(object o, string name) { return o.GetType().GetField(name, Any).GetValue(o); }
    static void Set(object o, string name, object v) { o.GetType().GetField(name, Any).SetValue(o, v); }
    static void Call(object o, string handler) { o.GetType().GetMethod(handler, Any).Invoke(o, new object[] { null, EventArgs.Empty }); }

    static SQLiteDBHelper Fresh(object control, string field)
    {
        // Set before Host in these tests, so the control is already on the fresh copy when it is
        // shown.
        SQLiteDBHelper db = new SQLiteDBHelper(StartupTests.FreshDatabase() + ";Pooling=true;FailIfMissing=false");
        Set(control, field, db);
        return db;
    }

    // Closes every message box that opens while the test runs (they are modal).
    static Timer CloseMessageBoxes()
    {
        Timer t = new Timer { Interval = 150 };
        t.Tick += (s, e) =>
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                if (f.GetType().Name.IndexOf("MessageBox", StringComparison.OrdinalIgnoreCase) > -1) f.Close();
        };
        t.Start();
        // Returned so that the test can stop it before closing its form.
        return t;
    }

    static Form Host(Control c)
    {
        Form f = new Form { Width = 1000, Height = 640 };
        c.Dock = DockStyle.Fill;
        f.Controls.Add(c);
        f.Show();
        Pump(300);
        return f;
    }

    static void Pump(int ms)
    {
        DateTime end = DateTime.Now.AddMilliseconds(ms);
        // The sleep lets background work move on between pumps instead of spinning. The pump
        // always runs for the full time.
        while (DateTime.Now < end) { Application.DoEvents(); System.Threading.Thread.Sleep(10); }
    }

    static int Count(SQLiteDBHelper db, string sql)
    {
        // SQLite returns count(*) as a 64-bit integer.
        return Convert.ToInt32(db.ExecuteScalar(sql, null));
    }

    static void AddWord(SQLiteDBHelper db, string word, string bbsl, int bbkuid)
    {
        // ssrs is always '10'. bbsl is bound as given, so an empty string stays empty.
        db.ExecuteNonQuery("insert into words (word,ssrs,bbsl,bbkuid) values(@w,'10',@b,@k)",
            new[] { new SQLiteParameter("@w", word), new SQLiteParameter("@b", bbsl), new SQLiteParameter("@k", bbkuid) });
    }

    [Fact]
    public void Library_filter_deletes_by_range_noise_words_and_must_contain_words()
    {
        Timer t = CloseMessageBoxes();
        // The control works on library "7" only, which is why the bbkuid 8 row must survive.
        UFilterControl filter = new UFilterControl("7");
        SQLiteDBHelper db = Fresh(filter, "dbHelper");
        Form form = Host(filter);
        AddWord(db, "连衣裙", "50", 7);          // kept
        AddWord(db, "连衣裙夏", "5000", 7);      // removed: 宝贝数量 in 1000..9999
        AddWord(db, "连衣裙便宜", "60", 7);      // removed: noise word 便宜
        AddWord(db, "半身裙", "70", 7);          // removed: holds no must-contain word
        AddWord(db, "半身裙", "70", 8);          // other library: untouched
        foreach (RadioButton r in filter.Controls.Find("groupBox2", true)[0].Controls.OfType<RadioButton>())
            r.Checked = r.Text == "宝贝数量";
        ((TextBox)Get(filter, "textBox4")).Text = "1000";
        ((TextBox)Get(filter, "textBox3")).Text = "9999";
        ((Control)Get(filter, "radTextBox3")).Text = "便宜";
        ((Control)Get(filter, "radTextBox4")).Text = "连衣裙";
        Call(filter, "radButton1_Click");
        // Lets the filter finish before the table is read.
        Pump(300);
        t.Stop();
        form.Close();
        DataTable left = db.ExecuteDataTable("select word from words where bbkuid=7", null);
        Assert.Equal(new[] { "连衣裙" }, left.Rows.Cast<DataRow>().Select(r => r["word"].ToString()).ToArray());
        Assert.Equal(1, Count(db, "select count(*) from words where bbkuid=8"));
    }

    [Fact]
    public void Common_words_are_added_once_each_and_an_empty_box_adds_nothing()
    {
        Timer t = CloseMessageBoxes();
        // Becomes the userName that commonCK rows are stored and read under.
        UserSession.DataFolder = "shop1";
        UCommonControl common = new UCommonControl();
        SQLiteDBHelper db = Fresh(common, "sqlite_helper");
        Form form = Host(common);
        RadTextBox box = (RadTextBox)Get(common, "radTextBox1");
        // Blank text adds no row.
        box.Text = "  ";
        Call(common, "radButton2_Click");
        Assert.Equal(0, Count(db, "select count(*) from commonCK"));
        // Split on @: the empty part is dropped and the repeated 包邮 is stored once, giving 2 rows.
        // The next call adds only 新款, giving 3.
        box.Text = "包邮@正品@@包邮";
        Call(common, "radButton2_Click");
        box.Text = "正品@新款";
        Call(common, "radButton2_Click");
        Pump(1500);
        // Two searches with an empty box, the second while the first still loads: one tile a word.
        box.Text = "";
        Call(common, "radButton1_Click");
        Call(common, "radButton1_Click");
        Pump(1500);
        Assert.Equal(3, ((Panel)Get(common, "panel1")).Controls.Count);
        t.Stop();
        form.Close();
        DataTable dt = db.ExecuteDataTable("select keyWord from commonCK where userName='shop1' order by id", null);
        Assert.Equal(new[] { "包邮", "正品", "新款" }, dt.Rows.Cast<DataRow>().Select(r => r["keyWord"].ToString()).ToArray());
    }

    [Fact]
    public void Category_keyword_answer_is_read_into_the_Mf_table_with_rates_as_percent()
    {
        // Rates come out as percent: scdjb 0.25 gives 25. ztc 1.234 is kept to two places, 1.23. A
        // record with only some fields still gives a row.
        DataTable dt = getMFData.Parse("[{\"word\":\"连衣裙\",\"sscs\":900,\"ssrs\":500,\"djcs\":300,\"scdjb\":0.25,\"djl\":0.125,\"zhl\":0.05,\"cjbs\":40,\"ztc\":1.234},{\"word\":\"长裙\",\"ssrs\":20}]");
        Assert.Equal(2, dt.Rows.Count);
        Assert.Equal("连衣裙", dt.Rows[0]["Mf_GJC"]);
        Assert.Equal(500, dt.Rows[0]["Mf_SsRs"]);
        Assert.Equal(25m, dt.Rows[0]["Mf_SCDJTimes"]);
        Assert.Equal(1.23m, dt.Rows[0]["Mf_ZTC"]);
        // Mf_ID numbers rows from 1 in answer order.
        Assert.Equal(2, dt.Rows[1]["Mf_ID"]);
        // An answer that is not a list of word objects gives null, not an empty table.
        Assert.Null(getMFData.Parse("[[[]]]"));
    }

    [Fact]
    public void Picked_words_join_the_item_library_without_duplicates()
    {
        // The blank line and the second 红色 are dropped, and 蓝色 is already in library 3, so one
        // word is new.
        UGetWordControl pick = new UGetWordControl("红色\r\n蓝色\r\n\r\n红色\r\n", "3");
        SQLiteDBHelper db = Fresh(pick, "dbHelper");
        AddWord(db, "蓝色", "", 3);
        Assert.Equal(1, pick.SaveWords());
        Assert.Equal(2, Count(db, "select count(*) from words where bbkuid=3"));
    }

    [Fact]
    public void Red_mark_is_saved_once_and_shown_after_reload_and_fetched_statistics_are_written()
    {
        Timer t = CloseMessageBoxes();
        SQLiteDBHelper db = new SQLiteDBHelper(StartupTests.FreshDatabase() + ";Pooling=true;FailIfMissing=false");
        db.ExecuteNonQuery("insert into bbCK (bbId,ckName,bbName,bbUrl,bbTuUrl,bbLm,createDate,bbtag,userName) values('123','裙子','夏季连衣裙','http://item/?id=123','','女装','2020-01-01','0','shop1')", null);
        DataTable lib = db.ExecuteDataTable("select * from bbCK", null);
        // The library row's id is the bbkuid its words are stored under.
        int id = Convert.ToInt32(lib.Rows[0]["id"]);
        AddWord(db, "连衣裙", "", id);
        AddWord(db, "长裙", "", id);
        BabyWordEditor editor = new BabyWordEditor(lib.Rows[0], true);
        Set(editor, "KeywordDatabase", db);
        Form form = Host(editor);
        editor.ReloadKeywords();
        RadGridView grid = (RadGridView)Get(editor, "resultGrid");
        Assert.Equal(2, grid.RowCount);
        Assert.Equal("有", grid.Rows[0].Cells[12].Value);       // the item title holds 连衣裙
        int wid = Convert.ToInt32(grid.Rows[1].Cells[15].Value);
        // The menu handler acts on the word whose id is put in itemCount.
        Set(editor, "itemCount", wid);
        Set(editor, "errorCount", 1);
        Call(editor, "setcolor_MenuItem_Click");
        Call(editor, "setcolor_MenuItem_Click");              // already red: refused
        Assert.Equal(1, Count(db, "select count(*) from t_word_property where wid=" + wid + " and leve=1"));
        editor.ReloadKeywords();
        // After a reload, the mark shows as level 1 on the same row.
        Assert.Equal("1", grid.Rows[1].Cells[16].Value.ToString());
        editor.sqlCommand = "Update  words set bbsl='88' Where id=" + wid + ";";
        // Runs the queued sqlCommand and then clears it.
        editor.GetType().GetMethod("FinishGoldParameterFetch", Any).Invoke(editor, new object[] { grid, true });
        t.Stop();
        form.Close();
        Assert.Equal("88", db.ExecuteScalar("select bbsl from words where id=" + wid, null).ToString());
        Assert.Equal("", editor.sqlCommand);
    }
}
