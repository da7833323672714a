using System;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using userLib;
using Xunit;

// The keyword-group updater (004 updateData.Form1) through its own worker: the form is shown with its six arguments,
// its Load starts the worker, which asks the stand-in's mofang for the queued terms, writes the words' figures and
// stamps the library, then exits. The stand-in runs in-process on a free port, reached through the proxy.
// Needs DISPLAY (Xvfb).
public class UpdateDataJobTests : IDisposable
{
    readonly string dataDir = Path.Combine(Path.GetTempPath(), "standin-" + Guid.NewGuid().ToString("N"));
    readonly StandIn.HttpServer server;
    readonly IWebProxy oldProxy = WebRequest.DefaultWebProxy;

    public UpdateDataJobTests()
    {
        StandInData.CopyTo(this.dataDir);
        this.server = new StandIn.HttpServer(0, this.dataDir);
        this.server.Start();
        WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + this.server.Port);
    }

    public void Dispose()
    {
        WebRequest.DefaultWebProxy = this.oldProxy;
        this.server.Stop();
        try { Directory.Delete(this.dataDir, true); } catch { }
    }

    [Fact]
    public void The_queued_terms_refresh_the_words_of_the_library()
    {
        // The test's own keyword data: per day 100 search people for 连衣裙, 30 for 阔腿裤女, over the last 10 days.
        StringBuilder tsv = new StringBuilder("word\tcid\tdaysago\tssrs\tsscs\tdjcs\tcjbs\tbbs\tztc\n");
        for (int d = 1; d <= 10; d++)
            tsv.Append("连衣裙\t16\t" + d + "\t100\t160\t70\t3\t5000\t1.5\n").Append("阔腿裤女\t16\t" + d + "\t30\t50\t20\t1\t900\t1.2\n");
        File.WriteAllText(Path.Combine(this.dataDir, "mofang", "keywords.tsv"), tsv.ToString(), new UTF8Encoding(false));

        SQLiteDBHelper db = new SQLiteDBHelper(StartupTests.FreshDatabase() + ";Pooling=true;FailIfMissing=false");
        db.ExecuteNonQuery("insert into bbCK (id,ckName,bbtag) values(9,'夏季连衣裙',0)", null);
        foreach (string w in new[] { "连衣裙", "阔腿裤女", "手工皂" })
            db.ExecuteNonQuery("insert into words (word,ssrs,bbkuid) values(@w,'5',9)", new[] { new SQLiteParameter("@w", w) });
        db.ExecuteNonQuery("insert into updateinfo (word,bbkuid,bupdate) values('连衣裙',9,0)", null);
        db.ExecuteNonQuery("insert into updateinfo (word,bbkuid,bupdate) values('阔腿裤',9,0)", null);
        db.ExecuteNonQuery("insert into updateinfo (word,bbkuid,bupdate) values('裙',9,0)", null);   // finds only 连衣裙, updated already

        updateData.Form1 form = new updateData.Form1(new[] { "cookie2=c2;_tb_token_=tok1", "0", "true", "tok1", "9", "夏季@连衣裙" });
        typeof(updateData.Form1).GetField("sqllite", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(form, db);
        form.Show();   // Form1_Load starts the worker; it stamps the library when done, then waits 5 s and exits
        DateTime end = DateTime.Now.AddSeconds(90);
        while (db.ExecuteScalar("select ifnull(updateDate,'') from bbCK where id=9", null).ToString() == "" && DateTime.Now < end)
        { Application.DoEvents(); System.Threading.Thread.Sleep(10); }

        DataTable words = db.ExecuteDataTable("select word, ssrs, bbsl, zhulujzd from words where bbkuid=9 order by id", null);
        Assert.Equal("700", words.Rows[0]["ssrs"].ToString());   // the last 7 days' search people, as the query asks
        Assert.Equal("210", words.Rows[1]["ssrs"].ToString());
        Assert.Equal("5", words.Rows[2]["ssrs"].ToString());     // no data for it: its stored figure stays
        // the gold parameters from the search page: items found, and items found per search person
        int found = int.Parse(words.Rows[1]["bbsl"].ToString());
        Assert.True(found > 0);
        Assert.Equal(Math.Round(found / 210.0, 4).ToString(), words.Rows[1]["zhulujzd"].ToString());
        Assert.NotEqual("", db.ExecuteScalar("select ifnull(updateDate,'') from bbCK where id=9", null).ToString());
        // a queued term stays while its data matches a word of the library; one that matches none of the words left goes
        Assert.Equal(new[] { "连衣裙", "阔腿裤" }, db.ExecuteDataTable("select word from updateinfo where bbkuid=9 order by id", null).Rows.Cast<DataRow>().Select(r => r[0].ToString()));
        end = DateTime.Now.AddSeconds(6);
        while (DateTime.Now < end) { Application.DoEvents(); System.Threading.Thread.Sleep(10); }
        // Under Mono a disposed tray icon that is still visible is hidden again by its finalizer, which fails once the
        // X connection is closed at the end of the run (it then holds the runner): hide it first.
        ((NotifyIcon)typeof(updateData.Form1).GetField("notifyIcon1", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form)).Visible = false;
        form.Dispose();
    }
}
