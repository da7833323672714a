/*
 * Runs the main form's lifecycle and several of its UI events. On load it points the embedded
 * browsers at local chart pages, sets default combo selections and starts a background load of
 * local data. Refresh_Method starts a version check that asks one web service, falls back to a
 * second, and then sets the title and shows any notice on the UI thread. The word-library buttons
 * in panel9 are paired with the tabs of radTabStrip1 by tag: button Tag n matches tab name
 * "tab"+n, and adding, deleting, renaming and selecting all rely on that pairing. Closing either
 * quits after backup and cleanup or hides to the tray, and the keyword query button builds a
 * request string, keeps up to six result tabs and starts a worker it can later pause and resume.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Text;
using System.Threading;
using System.Web;
using System.Windows.Forms;
using System.Xml;
using Microsoft.Win32;
using TaobaoSEO.checkUser;
using TaobaoSEO.checkUser1;
using TaobaoSEO.FilterWord;
using TaobaoSEO.Properties;
using TaobaoSEO.UpdateTitle;
using Telerik.WinControls;
using Telerik.WinControls.Data;
using Telerik.WinControls.Primitives;
using Telerik.WinControls.UI;
using HtmlAgilityPack;
using AppGlobals;
using ZalroLio.Common;


namespace TaobaoSEO
{
    public partial class RadForm1 : RadForm
    {
        private void RadForm1_Load(object sender, EventArgs e)
        {
            try
            {
                // The wheel handler is attached to the form itself, so it can send scrolling to
                // whichever panel lies under the pointer; see RadForm1_MouseWheel.
                this.MouseWheel += new MouseEventHandler(RadForm1_MouseWheel);
                // Each page name is appended directly to BaseDirectory, so the HTML files must sit
                // in the application's own directory.
                this.webBrowser2.Navigate(AppDomain.CurrentDomain.BaseDirectory + "bingtu.htm");
                this.webBrowser3.Navigate(AppDomain.CurrentDomain.BaseDirectory + "bingtuGG.htm");
                this.webBrowser4.Navigate(AppDomain.CurrentDomain.BaseDirectory + "bingtuBB.htm");
                this.webBrowser5.Navigate(AppDomain.CurrentDomain.BaseDirectory + "bingtu1.htm");
                this.webBrowser6.Navigate(AppDomain.CurrentDomain.BaseDirectory + "bingtuGG1.htm");
                this.webBrowser7.Navigate(AppDomain.CurrentDomain.BaseDirectory + "bingtuBB1.htm");
                // Tabs are opened by position, so radTabStrip7 needs at least seven items and
                // radtab4 at least three; a shorter strip throws, and the catch below reports it.
                this.radTabStrip7.SelectedTab = this.radTabStrip7.Items[6];
                this.radtab4.SelectedTab = this.radtab4.Items[2];
                // Every combo box starts on its first entry, so handlers that branch on
                // SelectedIndex never see -1 at start; in btn_GjcBb_Click index 0 means the
                // "default" sort.
                this.drp_GjcBb.SelectedIndex = 0;
                this.drp_ListBb.SelectedIndex = 0;
                this.tc_cb_goodstype.SelectedIndex = 0;
                this.tc_cb_Goodspage.SelectedIndex = 0;
                this.radComboBox3.SelectedIndex = 0;
                this.tc_cb_pages.SelectedIndex = 0;
                this.tc_cb_zuidixiaoliang.SelectedIndex = 0;
                this.SortComboBox.SelectedIndex = 0;
                this.radcmbTL.SelectedIndex = 0;
                this.radComboBox1.SelectedIndex = 0;
                this.rcmb_Tmall.SelectedIndex = 0;
                this.radCmbSpan.SelectedIndex = 0;
                // Places the load button 5 pixels right of radComboBox2's right edge: with Left 10
                // and Width 200 it lands at 215.
                this.radbtnload.Left = this.radComboBox2.Width + this.radComboBox2.Left + 5;
                // Only a shop type equal to "C店" disables the download button; any other value
                // leaves it enabled.
                if (UserSession.ShopInfo.DPLX == "C店")
                {
                    this.DownloadButton.Enabled = false;
                }
                panel9.Controls[0].Select();
                // Shows the last synced data (or the "first diagnosis" hint) once the window is up;
                // the window may be closed before the load has finished.
                Thread localData = new Thread(() => { try { LoadLocalData(); } catch (InvalidOperationException) { } });
                // A background thread does not keep the process alive once the form has gone.
                localData.IsBackground = true;
                localData.Start();
            }
            catch (Exception exception)
            {
                // Any failure during setup shows the stack trace and message, and the remaining
                // load steps are skipped.
                MessageBox.Show(exception.StackTrace + exception.Message);
            }
        }
        /// <summary>
        /// Starts the check only when StrRF is set, because CheckVersionAsync reads StrRF[0] for
        /// the expiry text; with a null StrRF there is no check and the title stays as it is.
        /// </summary>
        public void Refresh_Method()
        {
            Thread thread;
            if (StrRF != null)
            {
                thread = new Thread(new ThreadStart(this.CheckVersionAsync));
                thread.IsBackground = true;
                thread.Start();
            }
        }

        //宝贝标题修改控件确定按钮
        private void ShowTitleUpdate(object sender, MeEventArgs e)
        {
            // The as-cast on the first control of radtab3's first tab gives null if that control
            // is not a UDownBBControl; the data hand-off is then skipped, but the tabs below still
            // switch.
            UDownBBControl bbcontrol = ((this.radtab3.Items[0] as TabItem).ContentPanel.Controls[0] as UDownBBControl);
            if (bbcontrol != null)
                bbcontrol.setData(e.Arg[0], e.Arg[1]);

            // Shows the third top-level tab and its first sub-tab, so the title editor that was
            // just filled becomes visible.
            this.radtab.SelectedTab = this.radtab.Items[2];
            this.radtab3.SelectedTab = this.radtab3.Items[0];
        }
        //宝贝词库修改控件删除当前宝贝词库
        private void DeleteWordLibrary(object sender, MeEventArgs e)
        {
            // Nothing changes unless the user confirms. e.Arg[1] is the tab name such as "tab3"
            // and e.Arg[0] the library id used in the deletes. That tab is replaced by a blank
            // editor under the same name, the matching left-bar button is found by stripping
            // "tab", and the database rows are removed last, only when an id is given.
            if (MessageBox.Show("您确定要删除此宝贝词库吗？", "提醒", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                //删除
                this.radTabStrip1.Items.Remove(this.radTabStrip1.Items[e.Arg[1]]);

                //添加
                TabItem tabitem = new TabItem("无");
                // The new tab keeps the old name, so the button whose Tag gives "tab"+Tag still
                // finds a tab.
                tabitem.Name = e.Arg[1].ToString();
                this.radTabStrip1.Items.Add(tabitem);
                this.radTabStrip1.SelectedTab = tabitem;
                // The blank editor gets the same three handlers as every other library editor, so
                // it can rename its button, open the title editor and be deleted again.
                BabyWordEditor ctrl = new BabyWordEditor(null, true);
                ctrl.UpdateAction += new BabyWordEditor.BtnClickHandle(UpdateTabText);
                ctrl.UpdateTitleClick += new BabyWordEditor.BtnClickHandle(ShowTitleUpdate);
                ctrl.DeleAction += new BabyWordEditor.BtnClickHandle(DeleteWordLibrary);
                tabitem.ContentPanel.Controls.Add(ctrl);
                ctrl.Tag = tabitem.Name;
                ctrl.Dock = DockStyle.Fill;

                //左边宝贝词库按钮栏删除
                for (int i = 1; i < this.panel9.Controls.Count; i++)
                {
                    // Index 0 is skipped because that control is placed separately below the last
                    // one. A name of "tab7" matches the button whose Tag reads 7; the comparison
                    // is on the Tag's string form.
                    if (this.panel9.Controls[i].Tag.ToString() == e.Arg[1].Replace("tab", ""))
                    {
                        int midButtonTop = this.panel9.Controls[i].Top;
                        // Only buttons past index 5 are removed, with their blank tab. The first few
                        // remain in place and are relaid from their own top.
                        if (i > 5)
                        {
                            // For a match past index 5, such as the seventh control, both the
                            // button and the blank tab just added are removed; at index 5 or below
                            // the button stays and points at the blank tab.
                            this.panel9.Controls.RemoveAt(i);
                            this.radTabStrip1.Items.Remove(tabitem);
                        }

                        // Restacks from the matched slot down, each control starting at the
                        // previous one's Bottom; the bound Count-1 leaves the last control
                        // unmoved. Example: after removing index 7 at Top 240, the control now at
                        // 7 moves to 240 and the next follows its bottom.
                        for (int j = i; j < this.panel9.Controls.Count - 1; j++)
                        {
                            this.panel9.Controls[j].Top = midButtonTop;
                            midButtonTop = this.panel9.Controls[j].Bottom;
                        }
                    }
                }

                // Control 0 is then placed directly under whatever control is last in the panel.
                this.panel9.Controls[0].Top = this.panel9.Controls[this.panel9.Controls.Count - 1].Bottom;
                // The last control gets the selected look, right-aligned text with the image, the
                // same look rb5_Click gives a chosen button; the cast assumes it is a Button.
                System.Windows.Forms.Button btn2 = this.panel9.Controls[this.panel9.Controls.Count - 1] as System.Windows.Forms.Button;
                btn2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
                btn2.Image = Image.FromFile("testt.png");

                //删除记录
                if (e.Arg[0] != "")
                {
                    try
                    {
                        // Single quotes are doubled so the id stays inside the quoted SQL literal
                        // in each statement below.
                        string libraryId = e.Arg[0].Replace("'", "''");
                        // Deletes the library row, then its dependent rows in four tables keyed by
                        // bbkuid; a failure stops the remaining statements and is swallowed, and
                        // deletes already run are not undone here.
                        this.database.ExecuteNonQuery("delete from bbCK where id='" + libraryId + "'", null);
                        this.database.ExecuteNonQuery("delete from bbbyNames where bbkuid='" + libraryId + "'", null);
                        this.database.ExecuteNonQuery("delete from NoSXC where bbkuid='" + libraryId + "'", null);
                        this.database.ExecuteNonQuery("delete from words where bbkuid='" + libraryId + "'", null);
                        this.database.ExecuteNonQuery("delete from LZCK where bbkuid='" + libraryId + "'", null);
                    }
                    catch
                    {
                    }
                }
            }
        }
        /// <summary>
        /// Appends a library button below the last control in panel9, together with a matching
        /// blank tab. The new Tag is the last control's Tag read as an integer plus one: a last Tag
        /// of 7 gives Tag 8 and tab name "tab8", the key rb5_Click uses to find the tab.
        /// </summary>
        private void AddTopLibraryButton()
        {
            System.Windows.Forms.Button btn = new System.Windows.Forms.Button();
            btn.Click += new EventHandler(this.rb5_Click);
            btn.Text = "TOP宝贝词库";
            btn.Size = new Size(100, 30);
            btn.FlatStyle = FlatStyle.Flat;
            btn.FlatAppearance.BorderSize = 0;
            btn.ImageAlign = ContentAlignment.MiddleLeft;
            btn.ForeColor = Color.Red;
            btn.Font = new Font("微软雅黑", 9F);
            btn.Image = Image.FromFile("testt.png");
            btn.TextAlign = ContentAlignment.MiddleRight;
            System.Windows.Forms.Control ctrl = this.panel9.Controls[this.panel9.Controls.Count - 1];
            int top = ctrl.Bottom;
            // X is fixed at 4, and a 1-pixel gap is left under the previous control.
            btn.Location = new System.Drawing.Point(4, top + 1);
            btn.Tag = ConvertHelper.GetInteger(ctrl.Tag) + 1;

            //添加
            TabItem tabitem = new TabItem("无");
            tabitem.Name = "tab" + btn.Tag;
            this.radTabStrip1.Items.Add(tabitem);
            this.radTabStrip1.SelectedTab = tabitem;
            this.panel9.Controls.Add(btn);
            // radButton1 moves under the new button, which is now the last control in the panel.
            this.radButton1.Top = this.panel9.Controls[this.panel9.Controls.Count - 1].Bottom;
            btn.Select();
            // The editor is wired like the one in DeleteWordLibrary, so renaming, opening the
            // title editor and deleting work the same for added libraries.
            BabyWordEditor barItem = new BabyWordEditor(null, true);
            barItem.UpdateAction += new BabyWordEditor.BtnClickHandle(UpdateTabText);
            barItem.UpdateTitleClick += new BabyWordEditor.BtnClickHandle(ShowTitleUpdate);
            barItem.DeleAction += new BabyWordEditor.BtnClickHandle(DeleteWordLibrary);
            tabitem.ContentPanel.Controls.Add(barItem);
            barItem.Tag = tabitem.Name;
            barItem.Dock = DockStyle.Fill;
        }

        //窗体上滚动鼠标
        private void RadForm1_MouseWheel(object sender, MouseEventArgs e)
        {
            // 重新计算坐标 
            Point mPoint = new Point(e.X, e.Y); 
            // Adds the form's location to the pointer position so it can be compared with the
            // screen rectangles built below.
            mPoint.Offset(this.Location.X, this.Location.Y);

            // Each hit area is 15 pixels wider than the panel's display area, so the strip just to
            // its right also counts as inside.
            Rectangle rect = new Rectangle(this.panel9.DisplayRectangle.X, this.panel9.DisplayRectangle.Y,
                this.panel9.DisplayRectangle.Width + 15, this.panel9.DisplayRectangle.Height);

            // Both panels are found by fixed position, the fourth tab of radTabStrip1 and the
            // first of radtab3; an as-cast that yields null fails inside the try, and the wheel
            // event is then ignored.
            UCommonControl ubsp = ((this.radTabStrip1.Items[3] as TabItem).ContentPanel.Controls[0] as UCommonControl);
            UDownBBControl ubonbtn = ((this.radtab3.Items[0] as TabItem).ContentPanel.Controls[0] as UDownBBControl);
            try
            {
                Rectangle sprect = new Rectangle(ubsp.ContentPanel.DisplayRectangle.X, ubsp.ContentPanel.DisplayRectangle.Y,
                ubsp.ContentPanel.DisplayRectangle.Width + 15, ubsp.ContentPanel.DisplayRectangle.Height);

                Rectangle btnrect = new Rectangle(ubonbtn.ContentPanel.DisplayRectangle.X, ubonbtn.ContentPanel.DisplayRectangle.Y,
                ubonbtn.ContentPanel.DisplayRectangle.Width + 15, ubonbtn.ContentPanel.DisplayRectangle.Height);

                // Setting AutoScrollPosition to the current value minus Delta scrolls by the wheel
                // distance: one notch down (Delta -120) at value 200 gives 320.
                if (panel9.RectangleToScreen(rect).Contains(mPoint))
                    this.panel9.AutoScrollPosition = new Point(0, this.panel9.VerticalScroll.Value - e.Delta);

                // The common control scrolls only while the download control lacks focus, and the
                // download control only while it has focus, so at most one of these two panels
                // moves per notch.
                if (ubsp.ContentPanel.RectangleToScreen(sprect).Contains(mPoint) && !ubonbtn.ContentPanel.Focused)
                    ubsp.ContentPanel.AutoScrollPosition = new Point(0, ubsp.ContentPanel.VerticalScroll.Value - e.Delta);

                if (ubonbtn.ContentPanel.RectangleToScreen(btnrect).Contains(mPoint) && ubonbtn.ContentPanel.Focused)
                    ubonbtn.ContentPanel.AutoScrollPosition = new Point(0, ubonbtn.ContentPanel.VerticalScroll.Value - e.Delta);
            }
            catch
            {

            }

        }

        /// <summary>
        /// Renames the left-bar button whose Tag equals e.Arg[0] without "tab" to e.Arg[1]: "tab4"
        /// renames the button tagged 4. Every match is renamed, and no match leaves the bar
        /// unchanged.
        /// </summary>
        private void UpdateTabText(object sender, MeEventArgs e)
        {
            //界面
            for (int i = 1; i < this.panel9.Controls.Count; i++)
            {
                if (this.panel9.Controls[i].Tag.ToString() == e.Arg[0].Replace("tab", ""))
                {
                    this.panel9.Controls[i].Text = e.Arg[1];
                }
            }
        }

        //左边宝贝词库按钮：显示对应的词库页
        private void rb5_Click(object sender, EventArgs e)
        {
            // Clears the image and centres the text on every bar button that has an image,
            // skipping index 0 and anything that is not a Button, and then gives only the clicked
            // one the selected look.
            Button button = sender as Button;
            for (int i = 1; i < this.panel9.Controls.Count; i++)
            {
                Button other = this.panel9.Controls[i] as Button;
                if (other != null && other.Image != null)
                {
                    other.Image = null;
                    other.TextAlign = ContentAlignment.MiddleCenter;
                }
            }
            button.TextAlign = ContentAlignment.MiddleRight;
            // The image path is relative, so it resolves against the current working directory on
            // every click.
            button.Image = Image.FromFile("testt.png");
            // Finds the tab by the "tab"+Tag naming that AddTopLibraryButton and DeleteWordLibrary
            // keep.
            this.radTabStrip1.SelectedTab = this.radTabStrip1.Items["tab" + button.Tag.ToString()];
        }

        //同步完成后重新载入宝贝列表
        private void ReloadShopData()
        {
            this.RebuildBaobeiGrid();
        }

        //检查版本
        private void CheckVersionAsync()
        {
            // Waits half a second before querying the services.
            Thread.Sleep(500);

            checkUser.Service udd = new TaobaoSEO.checkUser.Service();
            checkUser1.Service udd1 = new TaobaoSEO.checkUser1.Service();
            DataSet ds = null;
            // If the first service throws, the second is asked instead. A failure there leaves
            // the result empty.
            try
            {
                ds = udd.getTSVer(1);
            }
            catch
            {
                try
                {
                    ds = udd1.getTSVer(1);
                }
                catch
                {
                    ds = null;
                }
            }

            // Load throws if Versions.xml is absent from the startup folder; that ends this thread
            // before the title is set.
            XmlDocument doc = new XmlDocument();
            string path = Application.StartupPath + @"\" + "Versions.xml";
            doc.Load(path);
            var versionNum = userLib.XmlHelper.GetXmlNodeValue(doc, "VerdionsNum"); //版本号
            // The title is the current text plus the version, UserSession.DataFolder as the user
            // name and StrRF[0] as the expiry.
            var titleText = this.Text + " (V" + versionNum + ")  用户名：" + UserSession.DataFolder + " 到期时间：" + StrRF[0];
            string aa = "";
            if (ds != null)
            {
                if (ds.Tables.Count > 0)
                {
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        // The notice is the second column of the first row; a null result, no
                        // table or no row leaves it empty, and then no popup is shown.
                        aa = ds.Tables[0].Rows[0][1].ToString();
                    }
                }
            }

            SetStatusDelegate setStatus = new SetStatusDelegate(this.SetTitleAndNotify);
            // Invoke runs SetTitleAndNotify on the UI thread and blocks this worker until it
            // returns, because controls must not be touched from this thread.
            this.Invoke(setStatus, new object[] { aa, titleText });
        }

        //检查版本
        private void SetTitleAndNotify(string notice, string title)
        {
            // The title is always replaced, but a message window appears only for a non-empty
            // notice; CheckVersionAsync never passes null.
            this.Text = title;
            if (notice.ToString() != "")
            {
                message m = new message(notice.ToString());
                m.Show();
            }
        }
        private void 显示ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Restores the window from the tray and hides the tray icon, the same steps as a left
            // click on the icon.
            this.Show();
            this.WindowState = FormWindowState.Normal;
            this.Focus();
            this.TrayIcon.Visible = false;
        }
        private void 退出ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Clears DataFolder, kills only the first process named AlterData and then ends the
            // whole process at once with Environment.Exit.
            UserSession.DataFolder = "";
            Process[] processesByName = Process.GetProcessesByName("AlterData");
            if (processesByName.Length != 0) processesByName[0].Kill();
            Environment.Exit(0);
        }
        private void RadForm1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only closes started by the user are handled here; for any other close reason the
            // form closes with no extra steps.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                // The stored choice comes from the config file: "退出" wins if both words appear,
                // "最小化" comes next, and a missing or unreadable file leaves it empty so the dialog
                // is asked. Because choices are appended, a text of "最小化退出" means quit.
                string closeAction = "";
                if (File.Exists(UserSession.ConfigFolder + "配置文档"))
                {
                    try
                    {
                        // Read with Encoding.Default, the same encoding the writers below use for
                        // this file.
                        FileStream configStream = new FileStream(UserSession.ConfigFolder + "配置文档", FileMode.Open);
                        StreamReader streamReader = new StreamReader(configStream, Encoding.Default);
                        string text = streamReader.ReadToEnd();
                        if (text.Contains("退出"))
                        {
                            closeAction = "退出";
                        }
                        else if (text.Contains("最小化"))
                        {
                            closeAction = "最小化";
                        }
                        streamReader.Close(); configStream.Close();
                    }
                    catch
                    {
                    }
                }
                if (closeAction.Contains("退出"))
                {
                    // Quit path: ends the first updateData process and copies the database file,
                    // overwriting any earlier copy, into the folder named by the registry value
                    // "备份路径". With no key, left stays empty and the target is a bare file name
                    // resolved against the current directory.
                    Process[] processesByName = Process.GetProcessesByName("updateData");
                    if (processesByName.Length != 0) processesByName[0].Kill();


                    RegistryKey registryKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\Uninstall\\SaveWay", false);
                    string left = "";
                    if (registryKey != null)
                    {
                        left = registryKey.GetValue("备份路径").ToString();
                    }
                    File.Copy(Application.StartupPath + "\\DB\\pagedata130722.db", left + "pagedata130722.db", true);
                    Environment.Exit(0);
                }
                else if (closeAction.Contains("最小化"))
                {
                    // Cancelling keeps the form alive; it is hidden and the tray icon shows a
                    // balloon for 1000 ms.
                    e.Cancel = true;
                    this.WindowState = FormWindowState.Minimized;
                    TrayIcon.Visible = true;
                    base.Hide();
                    TrayIcon.ShowBalloonTip(1000, "提示", "我在这里哦!\n您可以双击这里显示程序\n也可以右键单击查看菜单选项", ToolTipIcon.Info);
                }
                else
                {
                    // No stored choice, so RadForm2 asks. None or Cancel keeps the form open and
                    // OK hides it to the tray. Any other result quits: with CheckedNo it first
                    // saves "退出", without it the backup runs and nothing is saved.
                    RadForm2 SaveLoginUser = new RadForm2();

                    if (SaveLoginUser.ShowDialog() == DialogResult.None || SaveLoginUser.DialogResult == DialogResult.Cancel)
                    {
                        e.Cancel = true;
                    }
                    else if (SaveLoginUser.DialogResult == DialogResult.OK)
                    {
                        // With CheckedNo set, "最小化" is appended to the config file, which is
                        // created if absent, so later closes skip the dialog.
                        if (SaveLoginUser.CheckedNo)
                        {
                            try
                            {
                                FileStream configStream = null;
                                string configFolder = UserSession.ConfigFolder;
                                if (!File.Exists(configFolder + "配置文档"))
                                {
                                    configStream = File.Create(configFolder + "配置文档");
                                }
                                else
                                {
                                    configStream = File.Open(configFolder + "配置文档", FileMode.Append, FileAccess.Write);
                                }
                                StreamWriter streamWriter = new StreamWriter(configStream, Encoding.Default);
                                streamWriter.Write("最小化");
                                streamWriter.Close(); configStream.Close();
                            }
                            catch
                            {
                            }
                        }
                        e.Cancel = true;
                        this.WindowState = FormWindowState.Minimized;
                        TrayIcon.Visible = true;
                        base.Hide();
                        TrayIcon.ShowBalloonTip(1000, "提示", "我在这里哦!\n您可以双击这里显示程序\n也可以右键单击查看菜单选项", ToolTipIcon.Info);
                    }
                    else if (SaveLoginUser.CheckedNo)
                    {
                        try
                        {
                            FileStream configStream = null;
                            string configFolder = UserSession.ConfigFolder;
                            if (!File.Exists(configFolder + "配置文档"))
                            {
                                configStream = File.Create(configFolder + "配置文档");
                            }
                            else
                            {
                                configStream = File.Open(configFolder + "配置文档", FileMode.Append, FileAccess.Write);
                            }
                            StreamWriter streamWriter = new StreamWriter(configStream, Encoding.Default);
                            // Saving "退出" makes later closes quit directly. A failure anywhere in
                            // this block skips the rest of it, but Environment.Exit still runs
                            // after it.
                            streamWriter.Write("退出");
                            streamWriter.Close(); configStream.Close();


                            Process[] processesByName = Process.GetProcessesByName("AlterData");
                            if (processesByName.Length != 0) processesByName[0].Kill();
                            this.KillRankProcesses();
                        }
                        catch
                        {
                        }
                        Environment.Exit(0);
                    }
                    else
                    {

                        // The wrapper ensures that a failed kill, registry read or copy still ends
                        // the process below.
                        try
                        {
                            Process[] processesByName = Process.GetProcessesByName("updateData");
                            if (processesByName.Length != 0) processesByName[0].Kill();


                            RegistryKey registryKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\Uninstall\\SaveWay", false);
                            string left = "";
                            if (registryKey != null)
                            {
                                left = registryKey.GetValue("备份路径").ToString();
                            }
                            File.Copy(Application.StartupPath + "\\DB\\pagedata130722.db", left + "pagedata130722.db", true);
                            this.KillRankProcesses();
                        }
                        catch
                        {
                        }
                        Environment.Exit(0);
                    }
                }
            }
        }
        /// <summary>
        /// Kills only RunRank processes whose executable path equals RunRank.exe in this
        /// application's startup folder; same-named programs elsewhere are left alone. Reading
        /// MainModule can throw for a process it cannot open, which ends the loop, and both callers
        /// run this inside a try.
        /// </summary>
        private void KillRankProcesses()
        {
            Process[] processesByName = Process.GetProcessesByName("RunRank");
            foreach (Process process in processesByName)
            {
                if (System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, "RunRank.exe") == process.MainModule.FileName)
                {
                    process.Kill();
                    process.Close();
                }
            }
        }

        private void TrayIcon_MouseClick(object sender, MouseEventArgs e)
        {
            // Only the left button restores the window; other buttons do nothing in this handler.
            if (e.Button == MouseButtons.Left)
            {
                this.Show();
                this.WindowState = FormWindowState.Normal;
                this.Focus();
                this.TrayIcon.Visible = false;
            }
        }
        private void OnCellFormattingIdle(object sender, CellFormattingEventArgs e)
        {
        }
        private void sdgv_LM_CellFormatting(object sender, CellFormattingEventArgs e)
        {
            // Runs as each cell is formatted and gives it a new 10-point 微软雅黑 font.
            e.CellElement.Font = new Font("微软雅黑", 10F);
        }
        private void linkLabel3_Click(object sender, EventArgs e)
        {
            // Opens the service page with the system's default handler.
            Process.Start("http://service.example/ser/detail.htm?service_code=FW_GOODS-0000000");
        }

        //宝贝分类和关键词分析 新建GridView
        private RadGridView CreateResultGrid()
        {
            // Builds a five-column grid: index, image, name, multiline rank and a hidden fifth
            // column. btn_GjcBb_Click relies on this order, reading Columns[1] as the image column
            // and Columns[3] as the rank text.
            RadGridView gridview = new RadGridView();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn1 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewImageColumn gridViewImageColumn = new Telerik.WinControls.UI.GridViewImageColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn2 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn3 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn4 = new Telerik.WinControls.UI.GridViewTextBoxColumn();

            gridViewTextBoxColumn1.HeaderText = "序号";
            gridViewTextBoxColumn1.ReadOnly = true;
            gridViewTextBoxColumn1.UniqueName = "column1";


            gridViewImageColumn.DataType = typeof(System.Drawing.Image);
            gridViewImageColumn.HeaderText = "图片";
            gridViewImageColumn.UniqueName = "column2";
            gridViewImageColumn.Width = 150;

            gridViewTextBoxColumn2.HeaderText = "名称";
            gridViewTextBoxColumn2.ReadOnly = true;
            gridViewTextBoxColumn2.UniqueName = "column3";
            gridViewTextBoxColumn2.Width = 300;


            gridViewTextBoxColumn3.HeaderText = "排名";
            gridViewTextBoxColumn3.Multiline = true;
            gridViewTextBoxColumn3.TextAlignment = ContentAlignment.TopLeft;
            gridViewTextBoxColumn3.UniqueName = "column4";
            gridViewTextBoxColumn3.Width = 250;

            gridViewTextBoxColumn4.HeaderText = "column5";
            gridViewTextBoxColumn4.IsVisible = false;
            gridViewTextBoxColumn4.UniqueName = "column5";
            gridview.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn1);
            gridview.MasterGridViewTemplate.Columns.Add(gridViewImageColumn);
            gridview.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn2);
            gridview.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn3);
            gridview.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn4);
            return gridview;
        }

        //抓取
        private void btn_GjcBb_Click(object sender, EventArgs e)
        {
            // The button text holds the state. "查 询" starts a query and switches the text to "暂
            // 停"; after that, clicks toggle between pause ("继 续") and resume, and nothing here
            // sets it back to "查 询".
            if (this.btn_GjcBb.Text == "查 询")
            {
                ShellCommands.ClearIeTracks();
                string gjc = this.txt_Gjc.Text.Trim();
                string bbUrl = this.txt_BbUrl.Text.Trim();

                if (gjc == "")
                {
                    MessageBox.Show("请输入关键词！", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                string str_url = "";

                // The request is keyword, product URL (or "000" if none), sort token and depth,
                // joined by "&+&". Example: keyword "shoes", no URL, sort index 2 and depth 5 give
                // "shoes&+&000&+&sale-desc&+&5", the only argument passed to GetGjcBbInfo.
                if (bbUrl != "")
                {
                    // A URL is accepted only if it contains "id="; otherwise no query starts.
                    if (bbUrl.IndexOf("id=") < 0)
                    {
                        MessageBox.Show("宝贝地址不正确！", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                    else
                    {
                        str_url = gjc + "&+&" + bbUrl;
                    }
                }
                else
                {
                    str_url = gjc + "&+&" + "000";
                }

                string str_sort;
                // Indexes 0 to 3 map to fixed tokens; any other index, including ones beyond 4,
                // falls to "T_Tmall".
                if (this.drp_GjcBb.SelectedIndex == 0)
                    str_sort = "default";
                else if (this.drp_GjcBb.SelectedIndex == 1)
                    str_sort = "renqi-desc";
                else if (this.drp_GjcBb.SelectedIndex == 2)
                    str_sort = "sale-desc";
                else if (this.drp_GjcBb.SelectedIndex.Equals(3))
                    str_sort = "Tmall";
                else
                    str_sort = "T_Tmall";
                str_url = str_url + "&+&" + str_sort;


                // Depths outside 1 to 100 stop with a message, and so does any text that
                // ConvertHelper turns into a number outside that range.
                int int_pageCount = ConvertHelper.GetInteger(this.txt_GjcSd.Text.Trim());
                if (int_pageCount < 1 || int_pageCount > 100)
                {
                    MessageBox.Show("宝贝查询深度范围1—100！", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                str_url += "&+&" + int_pageCount.ToString();

                // The tab text "keyword-sort name" is the duplicate key; a repeat query reports
                // the tab's 1-based position and starts nothing.
                for (int i = 0; i < this.radTabStrip6.Items.Count; i++)
                {
                    if (this.radTabStrip6.Items[i].Text == this.txt_Gjc.Text.Trim() + "-" + this.drp_GjcBb.Text)
                    {
                        MessageBox.Show("此关键词在第 " + (i + 1) + " 项已经提取过", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                }

                // At most six tabs are kept: with six present, the oldest at index 0 is dropped
                // before the new one is added.
                if (this.radTabStrip6.Items.Count == 6)
                {
                    this.radTabStrip6.Items.RemoveAt(0);
                }

                // A single tab whose grid has no rows is reused by renaming it; the cast assumes
                // its first control is a RadGridView.
                if (this.radTabStrip6.Items.Count == 1 && ((RadGridView)(((TabItem)this.radTabStrip6.Items[0]).ContentPanel.Controls[0])).RowCount == 0)
                {
                    this.radTabStrip6.Items[0].Text = this.txt_Gjc.Text.Trim() + "-" + this.drp_GjcBb.Text;
                }
                else
                {
                    // Every existing tab is disabled while the new query runs, so the user cannot
                    // switch tabs during it.
                    for (int j = 0; j < this.radTabStrip6.Items.Count; j++)
                    {
                        this.radTabStrip6.Items[j].Enabled = false;
                    }

                    RadGridView radGridView = CreateResultGrid();
                    this.ConfigureGridView(radGridView);


                    #region 列表格式设置

                    // A 150-pixel row height gives room for the stretched image in column 1 and
                    // the multiline rank text in column 3.
                    radGridView.GridElement.RowHeight = 150;
                    radGridView.Columns[3].TextAlignment = System.Drawing.ContentAlignment.TopLeft;

                    RadGridView myradgridview = radGridView;
                    GridViewImageColumn dgimage = (Telerik.WinControls.UI.GridViewImageColumn)myradgridview.Columns[1];
                    GridViewTextBoxColumn tbimage = (Telerik.WinControls.UI.GridViewTextBoxColumn)myradgridview.Columns[3];
                    tbimage.Multiline = true;
                    dgimage.ImageLayout = ImageLayout.Stretch;

                    #endregion

                    TabItem tabItem = new TabItem();
                    tabItem.ContentPanel.Controls.Add(radGridView);
                    radGridView.Dock = DockStyle.Fill;
                    tabItem.Text = this.txt_Gjc.Text.Trim() + "-" + this.drp_GjcBb.Text;
                    tabItem.ForeColor = Color.Red;
                    this.radTabStrip6.Items.Add(tabItem);
                    this.radTabStrip6.SelectedTab = tabItem;

                }
                this.btn_GjcBb.Text = "暂 停";
                Gjc_ThreaTag = 1;
                // The scrape runs on a background thread with the request string, so the UI stays
                // responsive and the thread ends with the process.
                Thread thread = new Thread(new ParameterizedThreadStart(this.GetGjcBbInfo));
                thread.IsBackground = true;
                thread.Start(str_url);
            }
            else
            {
                if (this.btn_GjcBb.Text == "暂 停")
                {
                    // Reset and Set on the shared GjcPauseGate are how pause and resume reach the
                    // worker thread; the button text tracks which one was called last.
                    this.GjcPauseGate.Reset();
                    this.btn_GjcBb.Text = "继 续";
                }
                else
                {
                    this.GjcPauseGate.Set();
                    this.btn_GjcBb.Text = "暂 停";
                }
            }
        }
    }
}
