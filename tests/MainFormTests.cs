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
// buttons, and closing to the tray. Needs DISPLAY (Xvfb).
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
            Assert.Same(form, UserSession.radForm1_0);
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

    // Stands in for the minimising part of a desktop window manager, which Xvfb lacks. Mono minimises a form by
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

        public void Dispose()
        {
            stop = true;
            thread.Join();
            XCloseDisplay(display);
        }
    }
}
