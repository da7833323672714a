// DownloadFile's job (IndexDll): an archive and a SQL file from a local server, the archive unpacked by the
// unrar program given (Debian's unrar-free), the SQL of type 1 run into the Vod3update database of the caller's config.
// DownloadClass is a MarshalByRefObject: it runs in its own AppDomain with that config.
using System;
using System.Data.SQLite;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using IndexDll;
using Xunit;

public class IndexDllTests
{
    // A server that sends no length (chunked) gives ContentLength -1: the download goes on without a bar maximum.
    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void DownloadFile_UnpacksArchiveAndRunsSqlOfType1(bool chunked)
    {
        // A fresh directory per run, so the two cases never share the archive, the database or the
        // log.
        string dir = Path.Combine(Path.GetTempPath(), "IndexDllTests" + Guid.NewGuid().ToString("N"));
        string files = Path.Combine(dir, "files");
        Directory.CreateDirectory(Path.Combine(files, "content"));
        Directory.CreateDirectory(Path.Combine(dir, "unpacked"));
        File.WriteAllText(Path.Combine(files, "content", "lesson1.txt"), "Lesson 1");
        ZipFile.CreateFromDirectory(Path.Combine(files, "content"), Path.Combine(files, "update.zip"));
        // The SQL is stored as GB2312 bytes, and the title is compared below, so it must come back
        // as 第一课 after the download.
        File.WriteAllBytes(Path.Combine(files, "update.sql"), Encoding.GetEncoding("gb2312").GetBytes(
            "CREATE TABLE VodUpdate (Id INTEGER PRIMARY KEY, Title TEXT); INSERT INTO VodUpdate VALUES (1, '第一课');"));
        string db = Path.Combine(dir, "vod3.db");
        string config = Path.Combine(dir, "IndexDll.config");
        File.WriteAllText(config, "<configuration><connectionStrings>" +
            "<add name=\"LogName\" connectionString=\"update.log\" />" +
            "<add name=\"Vod3update\" connectionString=\"Data Source=" + db + "\" providerName=\"System.Data.SQLite\" />" +
            "</connectionStrings><system.data><DbProviderFactories><remove invariant=\"System.Data.SQLite\" />" +
            "<add name=\"SQLite\" invariant=\"System.Data.SQLite\" description=\"SQLite\" type=\"System.Data.SQLite.SQLiteFactory, System.Data.SQLite\" />" +
            "</DbProviderFactories></system.data></configuration>");

        // Port 0 lets the system pick a free port; the probe is stopped at once so HttpListener
        // can take that port.
        TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        string url = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/";
        probe.Stop();
        HttpListener server = new HttpListener();
        server.Prefixes.Add(url);
        server.Start();
        new Thread(() =>
        {
            try
            {
                // server.Stop in the finally makes GetContext throw, and the catch lets this
                // background thread end quietly.
                while (true)
                {
                    HttpListenerContext context = server.GetContext();
                    // The request path names a file under files, so update.zip and update.sql are
                    // served as they were written.
                    byte[] body = File.ReadAllBytes(Path.Combine(files, context.Request.Url.AbsolutePath.TrimStart('/')));
                    // Chunked responses carry no Content-Length, so the client sees ContentLength
                    // -1.
                    if (chunked) context.Response.SendChunked = true;
                    else context.Response.ContentLength64 = body.Length;
                    context.Response.OutputStream.Write(body, 0, body.Length);
                    context.Response.Close();
                }
            }
            catch (Exception) { }
        }) { IsBackground = true }.Start();

        long zipLength = new FileInfo(Path.Combine(files, "update.zip")).Length;
        // The domain's config file supplies the Vod3update connection string and registers the
        // SQLite provider.
        AppDomain domain = AppDomain.CreateDomain("IndexDll", null,
            new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory, ConfigurationFile = config });
        Label label = new Label();
        ProgressBar bar = new ProgressBar();
        try
        {
            // Label and ProgressBar derive from MarshalByRefObject, so the other domain writes to
            // these same controls by reference.
            DownloadClass download = (DownloadClass)domain.CreateInstanceAndUnwrap(typeof(DownloadClass).Assembly.FullName, typeof(DownloadClass).FullName);
            download.DownloadFile(url + "update.zip", Path.Combine(dir, "update.zip"), Path.Combine(dir, "unpacked"),
                "/usr/bin/unrar-free", url + "update.sql", 1, label, bar);
        }
        finally
        {
            // Runs even when the download throws, so no domain or listener outlives the test.
            AppDomain.Unload(domain);
            server.Stop();
        }

        // With a known length the bar's maximum is the archive size, and a finished download fills
        // it.
        if (!chunked)
        {
            Assert.Equal("更新进度100%", label.Text);
            Assert.Equal(zipLength, bar.Maximum);
            Assert.Equal(bar.Maximum, bar.Value);
        }
        // After unpacking, the downloaded archive is gone.
        Assert.False(File.Exists(Path.Combine(dir, "update.zip")));
        Assert.Equal("Lesson 1", File.ReadAllText(Path.Combine(dir, "unpacked", "lesson1.txt")));
        using (SQLiteConnection connection = new SQLiteConnection("Data Source=" + db))
        {
            connection.Open();
            Assert.Equal("第一课", new SQLiteCommand("SELECT Title FROM VodUpdate WHERE Id = 1", connection).ExecuteScalar());
        }
        // Reached only when every assert passes; a failed run leaves its directory behind.
        Directory.Delete(dir, true);
    }
}
