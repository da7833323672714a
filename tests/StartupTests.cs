using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Xml;
using userLib;
using Xunit;

// The first step of the start (Program.Main): the shipped database and the files read beside the exe.
public class StartupTests
{
    /// <summary>
    /// Three folders up from the test assembly, then into the app's Debug output. The shipped files
    /// the tests read or copy are taken from there, so that build must exist.
    /// </summary>
    internal static readonly string AppDir = Path.GetFullPath(Path.Combine(
        Path.GetDirectoryName(typeof(StartupTests).Assembly.Location), "..", "..", "..", "TaobaoSEO", "bin", "Debug"));

    /// <summary>
    /// Each call gives a separate copy under a random temp name. Writes from one test never reach
    /// the seed or another test.
    /// </summary>
    internal static string FreshDatabase()
    {
        string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".db");
        File.Copy(Path.Combine(AppDir, "pagedata130722.db"), path);   // the seed beside the exe, untouched by runs
        return path;
    }

    /// <summary>
    /// One line per schema object, ordered by name, so two snapshots can be compared as whole
    /// strings.
    /// </summary>
    static string Objects(SQLiteDBHelper db)
    {
        DataTable dt = db.ExecuteDataTable("select type, name, sql from sqlite_master order by name", null);
        var rows = new List<string>();
        foreach (DataRow r in dt.Rows) rows.Add(r["type"] + " " + r["name"] + " " + r["sql"]);
        return string.Join("\n", rows);
    }

    [Fact]
    public void UpdateDB_as_Main_calls_it_leaves_the_shipped_schema_unchanged()
    {
        SQLiteDBHelper db = new SQLiteDBHelper(FreshDatabase() + ";Pooling=true;FailIfMissing=false");
        string before = Objects(db);
        db.UpdateDB();
        // Identical text means UpdateDB changed no table, index or view of a schema that is
        // already current.
        Assert.Equal(before, Objects(db));
        // The spaces on both sides make a name match only as a whole word in the "type name sql"
        // lines.
        foreach (string name in new[] { "words", "t_word_property", "bbCK", "bbbyNames", "NoSXC", "JDBbSXC", "LZCK", "commonCK",
            "LMcommonCK", "LMHostCK", "baohan", "zaoci", "updateinfo", "t_tbgoods", "t_tbkeysvisit", "t_tbsource", "t_analyse",
            "UserTB", "v_tbgood_total", "v_tbgood_total_info", "v_tb_tm_lm" })
            Assert.Contains(" " + name + " ", before);
    }

    [Fact]
    public void UpdateDB_rebuilds_an_old_words_table_keeping_its_rows()
    {
        SQLiteDBHelper db = new SQLiteDBHelper(FreshDatabase());
        // This recreates words in its older shape, without the remark columns, so that UpdateDB
        // takes its rebuild path.
        db.ExecuteNonQuery("drop table words; create table words(id INTEGER PRIMARY KEY, word, ssrs, bbsl, pjcj, zgcj, zdcj, dgl, zhulujzd, yxlm, bbkuid, doufuk)", null);
        db.ExecuteNonQuery("insert into words(word, ssrs, bbkuid) values ('连衣裙', '120', 3)", null);
        db.UpdateDB();
        // remark1 in the stored create statement shows the table was rebuilt.
        Assert.Contains("remark1", db.ExecuteScalar("select sql from sqlite_master where name='words'", null).ToString());
        DataTable dt = db.ExecuteDataTable("select word, ssrs, bbkuid from words", null);
        Assert.Equal("连衣裙", dt.Rows[0]["word"].ToString());
        Assert.Equal("3", dt.Rows[0]["bbkuid"].ToString());
    }

    [Fact]
    public void Version_and_refresh_files_beside_the_exe_hold_the_nodes_Main_reads()
    {
        // The node names are spelled as Main reads them. An empty value fails the test.
        foreach (var (file, node) in new[] { ("Versions.xml", "VerdionsNum"), ("Refresh.xml", "RefreshNum") })
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(Path.Combine(AppDir, file));
            Assert.NotEqual("", XmlHelper.GetXmlNodeValue(doc, node));
        }
    }
}
