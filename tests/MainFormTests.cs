using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using TaobaoSEO;
using Telerik.WinControls.UI;
using Xunit;

// The main window (TaobaoSEO.RadForm1): the start through constructor and Load, the word-library
// buttons, closing to the tray, and exiting with the database backup. Needs DISPLAY (Xvfb).
public class MainFormTests
{
    static T Find<T>(Form form, string name) where T : Control
    {
        Control[] found = form.Controls.Find(name, true);
        Assert.True(found.Length > 0, name + " is not on the form");
        return (T)found[0];
    }

    static RadForm1 OpenMainWindow()
    {
        UserSession.ConfigFolder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName()) + Path.DirectorySeparatorChar;
        Directory.CreateDirectory(UserSession.ConfigFolder);
        RadForm1 form = new RadForm1(null);
        // Modal windows (a message box, the close-choice dialog RadForm2) would hold the whole run: close any
        // that opens while the window is up.
        System.Windows.Forms.Timer t = new System.Windows.Forms.Timer { Interval = 150 };
        t.Tick += (s, e) =>
        {
            foreach (Form m in Application.OpenForms.Cast<Form>().ToList())
                if (m is RadForm2 || m.GetType().Name.IndexOf("MessageBox", StringComparison.OrdinalIgnoreCase) > -1) m.Close();
        };
        t.Start();
        form.Disposed += (s, e) => t.Dispose();
        form.Show();
        Application.DoEvents();
        return form;
    }

    [Fact]
    public void Start_opens_the_main_window_with_its_tabs_and_the_user_controls_the_code_looks_for()
    {
        RadForm1 form = OpenMainWindow();
        try
        {
            Assert.Same(form, UserSession.MainWindow);
            RadTabStrip radtab4 = Find<RadTabStrip>(form, "radtab4");
            // Load selects the keyword-download page of the rank tools.
            Assert.Same(radtab4.Items[2], radtab4.SelectedTab);
            Assert.IsType<TaobaoSEO.uc.uc_map>(((TabItem)radtab4.Items[7]).ContentPanel.Controls[0]);
            RadTabStrip radtab3 = Find<RadTabStrip>(form, "radtab3");
            Assert.IsType<TaobaoSEO.UpdateTitle.UDownBBControl>(((TabItem)radtab3.Items[0]).ContentPanel.Controls[0]);
            RadTabStrip radTabStrip1 = Find<RadTabStrip>(form, "radTabStrip1");
            Assert.IsType<TaobaoSEO.FilterWord.UCommonControl>(((TabItem)radTabStrip1.Items[3]).ContentPanel.Controls[0]);
            Assert.True(Find<RadTabStrip>(form, "radtab2").Items.Count >= 12);
            Assert.Equal("同步店铺数据", Find<RadButton>(form, "SyncButton").Text);
        }
        finally
        {
            form.Dispose();
        }
    }

    [Fact]
    public void A_word_library_button_shows_its_library_tab()
    {
        string cwd = Environment.CurrentDirectory;
        string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        Directory.CreateDirectory(dir);
        using (Bitmap marker = new Bitmap(16, 16)) marker.Save(Path.Combine(dir, "testt.png"), ImageFormat.Png);
        Environment.CurrentDirectory = dir;
        RadForm1 form = OpenMainWindow();
        try
        {
            Find<Button>(form, "rb3").PerformClick();
            RadTabStrip radTabStrip1 = Find<RadTabStrip>(form, "radTabStrip1");
            Assert.Equal("tab3", ((TabItem)radTabStrip1.SelectedTab).Name);
            Assert.NotNull(Find<Button>(form, "rb3").Image);
            Assert.Null(Find<Button>(form, "rb1").Image);
        }
        finally
        {
            form.Dispose();
            Environment.CurrentDirectory = cwd;
        }
    }

    [Fact]
    public void Closing_with_the_remembered_choice_minimise_keeps_the_program_in_the_tray()
    {
        RadForm1 form = OpenMainWindow();
        try
        {
            File.WriteAllText(UserSession.ConfigFolder + "配置文档", "最小化", Encoding.Default);
            using (IconifyingWindowManager wm = new IconifyingWindowManager())
            {
                form.Close();
                Application.DoEvents();
                Assert.False(form.IsDisposed);
                Assert.False(form.Visible);
                // the window manager answers the minimise request on its own connection
                DateTime end = DateTime.Now.AddSeconds(3);
                while (form.WindowState != FormWindowState.Minimized && DateTime.Now < end) { Application.DoEvents(); Thread.Sleep(20); }
                Assert.Equal(FormWindowState.Minimized, form.WindowState);
            }
        }
        finally
        {
            // Under Mono a disposed tray icon that is still visible is hidden again by its finalizer, which fails
            // once the X connection is closed at the end of the run (it then holds the runner): hide it first.
            ((NotifyIcon)typeof(RadForm1).GetField("TrayIcon", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(form)).Visible = false;
            form.Dispose();
        }
    }

    [Fact]
    public void Start_restores_a_deleted_database_from_the_backup_folder_and_exit_copies_it_back()
    {
        // The program as its users start it (Program.Main in its own process, since this close ends the process),
        // from a copy of its folder, with the backup folder already chosen in a registry of its own and the
        // database beside the exe deleted: the start copies it back from the backup folder.
        string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        string app = Path.Combine(dir, "app"), backup = Path.Combine(dir, "backup") + Path.DirectorySeparatorChar;
        StandInData.CopyFolder(Path.Combine(StandInData.RepoDir(), "TaobaoSEO", "bin", "Debug"), app);
        Directory.CreateDirectory(backup);
        File.Move(Path.Combine(app, "DB", "pagedata130722.db"), backup + "pagedata130722.db");
        string saveWay = Path.Combine(dir, "registry", "LocalMachine", "software", "microsoft", "windows", "currentversion", "uninstall", "saveway");
        Directory.CreateDirectory(saveWay);
        File.WriteAllText(Path.Combine(saveWay, "values.xml"), "<values><value name=\"备份路径\" type=\"string\">" + backup + "</value></values>");
        File.WriteAllText(Path.Combine(app, "配置文档"), "退出", Encoding.Default);
        StandInData.CopyTo(Path.Combine(dir, "data"));
        StandIn.HttpServer server = new StandIn.HttpServer(0, Path.Combine(dir, "data"));
        server.Start();
        string config = Path.Combine(app, "TaobaoSEO.exe.config");
        File.WriteAllText(config, File.ReadAllText(config).Replace("127.0.0.1:8787", "127.0.0.1:" + server.Port));
        var start = new System.Diagnostics.ProcessStartInfo("mono", "TaobaoSEO.exe") { WorkingDirectory = app, UseShellExecute = false };
        start.EnvironmentVariables["MONO_REGISTRY_PATH"] = Path.Combine(dir, "registry");
        start.EnvironmentVariables["MONO_IOMAP"] = "all";
        start.EnvironmentVariables["http_proxy"] = "http://127.0.0.1:" + server.Port;
        System.Diagnostics.Process program = System.Diagnostics.Process.Start(start);
        try
        {
            DateTime end = DateTime.Now.AddSeconds(120);
            // until it ends: the close reaches the window only once it is up (and any window this test process left
            // with that title takes no notice)
            while (!program.WaitForExit(500) && DateTime.Now < end) IconifyingWindowManager.PressCloseButton("淘宝SEO");
            Assert.True(program.HasExited, "the program is still running");
            Assert.Equal(0, program.ExitCode);
            Assert.True(File.Exists(Path.Combine(app, "DB", "请勿删除该文件.txt")), "the database was not restored");
            Assert.Equal(File.ReadAllBytes(Path.Combine(app, "DB", "pagedata130722.db")), File.ReadAllBytes(backup + "pagedata130722.db"));
        }
        finally
        {
            if (!program.HasExited) program.Kill();
            server.Stop();
            Directory.Delete(dir, true);
        }
    }

    [Fact]
    public void The_rank_chart_window_lists_each_keyword_rank_at_its_query_time()
    {
        frmReport report = frmReport.CreateIntance();
        try
        {
            // Start 2024-5-3 9:07, one query every 15 minutes, two keywords.
            report.setData("[[2024,5,3,9,7,0,900000],[{\"连衣裙\":[3,5,8]},{\"长裙\":[12,10]}]]");
            ListView lv = (ListView)report.Controls["lvRank"];
            Assert.Equal(3, lv.Items.Count);
            Assert.Equal("2024-05-03 09:37", lv.Items[2].Text);
            Assert.Equal("8", lv.Items[2].SubItems[1].Text);
            Assert.Equal("", lv.Items[2].SubItems[2].Text);
            Assert.Equal("10", lv.Items[1].SubItems[2].Text);
        }
        finally
        {
            report.Dispose();
        }
    }

    // Stands in for the minimising part and the close button of a desktop window manager, which Xvfb lacks. Mono minimises a form by
    // asking the window manager (XIconifyWindow: a WM_CHANGE_STATE message to the root window) and reads
    // Form.WindowState back from the window's _NET_WM_STATE, which only the window manager sets. This answers
    // that request as a window manager does, from its own X connection, while the test runs.
    sealed class IconifyingWindowManager : IDisposable
    {
        const string X11 = "libX11.so.6";
        [DllImport(X11)] static extern IntPtr XOpenDisplay(IntPtr name);
        [DllImport(X11)] static extern int XCloseDisplay(IntPtr display);
        [DllImport(X11)] static extern IntPtr XDefaultRootWindow(IntPtr display);
        [DllImport(X11)] static extern int XSelectInput(IntPtr display, IntPtr window, IntPtr mask);
        [DllImport(X11)] static extern IntPtr XInternAtom(IntPtr display, string name, bool onlyIfExists);
        [DllImport(X11)] static extern int XPending(IntPtr display);
        [DllImport(X11)] static extern int XNextEvent(IntPtr display, IntPtr xevent);
        [DllImport(X11)] static extern int XChangeProperty(IntPtr display, IntPtr window, IntPtr property, IntPtr type, int format, int mode, IntPtr[] data, int count);
        [DllImport(X11)] static extern int XFlush(IntPtr display);

        const int ClientMessage = 33, IconicState = 3, XA_ATOM = 4, PropModeReplace = 0;
        const long SubstructureNotifyMask = 1L << 19;

        readonly IntPtr display;
        readonly Thread thread;
        volatile bool stop;

        public IconifyingWindowManager()
        {
            display = XOpenDisplay(IntPtr.Zero);
            Assert.True(display != IntPtr.Zero, "no X display");
            XSelectInput(display, XDefaultRootWindow(display), new IntPtr(SubstructureNotifyMask));
            XFlush(display);
            thread = new Thread(Run) { IsBackground = true };
            thread.Start();
        }

        void Run()
        {
            IntPtr changeState = XInternAtom(display, "WM_CHANGE_STATE", false);
            IntPtr netWmState = XInternAtom(display, "_NET_WM_STATE", false);
            IntPtr hidden = XInternAtom(display, "_NET_WM_STATE_HIDDEN", false);
            IntPtr xevent = Marshal.AllocHGlobal(24 * IntPtr.Size); // sizeof(XEvent)
            try
            {
                while (!stop)
                {
                    if (XPending(display) == 0) { Thread.Sleep(10); continue; }
                    XNextEvent(display, xevent);
                    // XClientMessageEvent: type, serial, send_event, display, window, message_type, format, data.l[0]
                    if (Marshal.ReadInt32(xevent) != ClientMessage || Marshal.ReadIntPtr(xevent, 5 * IntPtr.Size) != changeState
                        || Marshal.ReadIntPtr(xevent, 7 * IntPtr.Size).ToInt64() != IconicState) continue;
                    XChangeProperty(display, Marshal.ReadIntPtr(xevent, 4 * IntPtr.Size), netWmState, new IntPtr(XA_ATOM), 32, PropModeReplace, new[] { hidden }, 1);
                    XFlush(display);
                }
            }
            finally { Marshal.FreeHGlobal(xevent); }
        }

        [DllImport(X11)] static extern int XQueryTree(IntPtr display, IntPtr window, out IntPtr root, out IntPtr parent, out IntPtr children, out int count);
        [DllImport(X11)] static extern int XFetchName(IntPtr display, IntPtr window, out IntPtr name);
        [DllImport(X11)] static extern int XFree(IntPtr data);
        [DllImport(X11)] static extern int XSendEvent(IntPtr display, IntPtr window, bool propagate, IntPtr mask, IntPtr xevent);

        /// <summary>The close button of a window manager: asks each top-level window with this title (of any
        /// program on the display) to close (WM_DELETE_WINDOW).</summary>
        public static void PressCloseButton(string title)
        {
            IntPtr display = XOpenDisplay(IntPtr.Zero), root, parent, children, xevent = Marshal.AllocHGlobal(24 * IntPtr.Size);
            try
            {
                XQueryTree(display, XDefaultRootWindow(display), out root, out parent, out children, out int count);
                for (int i = 0; i < count; i++)
                {
                    IntPtr w = Marshal.ReadIntPtr(children, i * IntPtr.Size);
                    if (XFetchName(display, w, out IntPtr name) == 0) continue;
                    var bytes = new System.Collections.Generic.List<byte>();
                    for (int b = 0; Marshal.ReadByte(name, b) != 0; b++) bytes.Add(Marshal.ReadByte(name, b));
                    XFree(name);
                    if (Encoding.UTF8.GetString(bytes.ToArray()) != title) continue;
                    for (int j = 0; j < 24; j++) Marshal.WriteIntPtr(xevent, j * IntPtr.Size, IntPtr.Zero);
                    Marshal.WriteInt32(xevent, ClientMessage);
                    Marshal.WriteIntPtr(xevent, 4 * IntPtr.Size, w);
                    Marshal.WriteIntPtr(xevent, 5 * IntPtr.Size, XInternAtom(display, "WM_PROTOCOLS", false));
                    Marshal.WriteInt32(xevent, 6 * IntPtr.Size, 32);
                    Marshal.WriteIntPtr(xevent, 7 * IntPtr.Size, XInternAtom(display, "WM_DELETE_WINDOW", false));
                    XSendEvent(display, w, false, IntPtr.Zero, xevent);
                }
                if (children != IntPtr.Zero) XFree(children);
                XFlush(display);
            }
            finally { Marshal.FreeHGlobal(xevent); XCloseDisplay(display); }
        }

        public void Dispose()
        {
            stop = true;
            thread.Join();
            XCloseDisplay(display);
        }
    }
}
