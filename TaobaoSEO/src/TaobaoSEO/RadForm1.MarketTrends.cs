/*
 * Partial class of the main form that handles report-tab focus, per-day XML lookups for report
 * grid columns, opening item links, and several web scrapers of the Taobao search page. The tab
 * handlers only choose which button Enter activates, or fill the map control's combo from the bbCK
 * table. The title fetch and the price crawl run on background threads, read inputs captured
 * beforehand, and marshal grid and text updates back through Invoke. Three timer-driven monitors
 * poll a search or category page, keep current and previous title buffers, and add a timestamped
 * row only when the titles change.
 */
using System;
using System.Text;
using System.Threading;
using System.Web;
using System.Windows.Forms;
using System.Data;
using System.Data.SQLite;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using userLib;
using System.IO;
using System.Xml;
using HtmlAgilityPack;
using TaobaoSEO.uc;
using YingLuo.Common;
using WebAgent;
namespace TaobaoSEO
{
    public partial class RadForm1
    {
        /// <summary>
        /// 浏览权重
        /// </summary>
        private void toolStripMenuItem10_Click(object sender, EventArgs e)
        {
            reLogin.CreateInstance();
        }
        #region 报表数据获取

        /// <summary>
        /// 选择报表的生意参谋类别
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radtab4_TabSelected(object sender, Telerik.WinControls.UI.TabEventArgs e)
        {
            // Each branch sets AcceptButton so Enter triggers the tab's main action. The map tab
            // (index 7) only refills its combo and leaves AcceptButton as it was. Any other tab,
            // including the map tab when its panel is still empty, falls to the final else.
            if (radtab4.SelectedTab == radtab4.Items[0])
            {
                this.AcceptButton = btn_GjcBb;
                btn_GjcBb.Focus();
            }
            else if (radtab4.SelectedTab == radtab4.Items[1])
            {
                this.AcceptButton = btn_ListBb;
                btn_ListBb.Focus();
            }
            else if (radtab4.SelectedTab == radtab4.Items[7] && (radtab4.Items[7] as TabItem).ContentPanel.Controls.Count != 0)
            {
                // The first control in the map tab's panel is taken as a uc_map, and the as-cast
                // yields null when it is some other control type.
                uc_map ucMap = ((radtab4.Items[7] as TabItem).ContentPanel.Controls[0] as uc_map);
                if (ucMap != null)
                {
                    ucMap.SetRCB.Items.Clear();
                    // Only rows with a non-null updateTitleDate for the current data folder's user
                    // are listed, and the parameter keeps the folder name out of the SQL text.
                    string strSql = "Select * From bbCK Where updateTitleDate is not null and userName=@userName";
                    DataTable dtbbCk = database.ExecuteDataTable(strSql, new SQLiteParameter[] { new SQLiteParameter("@userName", UserSession.DataFolder) });
                    if (dtbbCk.Rows.Count > 0)
                    {
                        for (int IR = 0; IR < dtbbCk.Rows.Count; IR++)
                        {
                            // Each item shows bbName, and its value packs bbid and updateDate
                            // joined by "[]", so whoever reads the value must split it on that
                            // marker.
                            ucMap.SetRCB.Items.Add(new RadComboBoxItem(dtbbCk.Rows[IR]["bbName"].ToString(), dtbbCk.Rows[IR]["bbid"].ToString() + "[]" + dtbbCk.Rows[IR]["updateDate"].ToString()));
                        }
                        // Selecting the first item runs only when at least one row was added, so
                        // an empty table leaves the combo empty with nothing selected.
                        ucMap.SetRCB.SelectedIndex = 0;
                    }
                }
            }
            else
            {
                this.AcceptButton = DownloadTrafficButton;
                DownloadTrafficButton.Focus();
            }
        }

        private void UnusedTabSelected(object sender, TabEventArgs e)
        {
        }

        private void radTabStrip7_TabSelected(object sender, TabEventArgs e)
        {
            // Tabs beyond index 2 leave AcceptButton unchanged.
            if (radTabStrip7.SelectedTab == radTabStrip7.Items[0])
            {
                this.AcceptButton = radBtnDownLL;
                radBtnDownLL.Focus();
            }
            else if (radTabStrip7.SelectedTab == radTabStrip7.Items[1])
            {
                this.AcceptButton = radBtnDownGG;
                radBtnDownGG.Focus();
            }
            else if (radTabStrip7.SelectedTab == radTabStrip7.Items[2])
            {
                this.AcceptButton = radBtnBB;
                radBtnBB.Focus();
            }
        }

        private void radtab2_TabSelected(object sender, TabEventArgs e)
        {
            // Only tab 11 changes AcceptButton, and the other tabs keep whatever button was set
            // before.
            if (radtab2.SelectedTab == radtab2.Items[11])
                this.AcceptButton = skbSer;
        }

        /// <summary>
        /// 选择停留时间
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radcmbTL_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Nothing happens on an empty grid, and any exception below, such as a missing cell
            // value, is swallowed without a message.
            if (BbxGrid.RowCount != 0)
            {
                try
                {
                    string BN = "";
                    // The combo index selects which attribute of the TLdate node is read, with
                    // indices 0–3 mapping to dz, ds, dq and dzj in that order.
                    switch (radcmbTL.SelectedIndex)
                    {
                        case 0:
                            BN = "dz";
                            break;
                        case 1:
                            BN = "ds";
                            break;
                        case 2:
                            BN = "dq";
                            break;
                        case 3://近期
                            BN = "dzj";
                            break;
                        default:
                            break;
                    }
                    string DBpath = AppDomain.CurrentDomain.BaseDirectory + UserSession.DataFolder;
                    // The file name is built from the data folder, the fixed suffix and today's
                    // date from splitString, so only today's file is ever read and an older file
                    // is ignored.
                    if (File.Exists(DBpath + "\\" + UserSession.DataFolder + "_停留时间" + userLib.SeoCommon.splitString(System.DateTime.Now, "-") + ".xml"))
                    {
                        XmlDocument xmldoc = new XmlDocument();
                        // With XmlResolver set to null, Load does not fetch external DTDs or
                        // entities referenced by the file.
                        xmldoc.XmlResolver = null;
                        xmldoc.Load(DBpath + "\\" + UserSession.DataFolder + "_停留时间" + userLib.SeoCommon.splitString(System.DateTime.Now, "-") + ".xml");
                        for (int i = 0; i < BbxGrid.RowCount; i++)
                        {
                            // Column 7 holds the item id used to find the matching TLdate node by
                            // its BBid attribute.
                            string bbid = BbxGrid.Rows[i].Cells[7].Value.ToString();
                            BbxGrid.GridElement.BeginUpdate();
                            XmlNode xn = xmldoc.SelectSingleNode("//TLdate[@BBid=\"" + bbid + "\"]");
                            // Column 5 receives the attribute text, or the no-data message when
                            // the node or attribute is absent.
                            if (xn != null && xn.Attributes[BN] != null)
                                BbxGrid.Rows[i].Cells[5].Value = xn.Attributes[BN].Value;
                            else
                                BbxGrid.Rows[i].Cells[5].Value = "此时段暂无数据";
                            BbxGrid.GridElement.EndUpdate();
                        }
                    }
                    else
                        MessageBox.Show("文件不存在！", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                catch
                {
                }
            }
        }
        /// <summary>
        /// 选择转化率
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radcmbZH_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (BbxGrid.RowCount != 0)
            {
                string BN = "";
                // The attribute is chosen from SortComboBox's index, not from the combo that
                // raised this event: 0 reads BZ and 1 reads SZ.
                switch (SortComboBox.SelectedIndex)
                {
                    case 0:
                        BN = "BZ";
                        break;
                    case 1:
                        BN = "SZ";
                        break;
                    default:
                        break;
                }
                string DBpath = AppDomain.CurrentDomain.BaseDirectory + UserSession.DataFolder;
                if (File.Exists(DBpath + "\\" + UserSession.DataFolder + "_转化率" + userLib.SeoCommon.splitString(System.DateTime.Now, "-") + ".xml"))
                {
                    XmlDocument xmldoc = new XmlDocument();
                    xmldoc.XmlResolver = null;
                    xmldoc.Load(DBpath + "\\" + UserSession.DataFolder + "_转化率" + userLib.SeoCommon.splitString(System.DateTime.Now, "-") + ".xml");
                    for (int i = 0; i < BbxGrid.RowCount; i++)
                    {
                        BbxGrid.GridElement.BeginUpdate();
                        string bbid = BbxGrid.Rows[i].Cells[7].Value.ToString();
                        XmlNode xn = xmldoc.SelectSingleNode("//ZHLNum[@BBid=\"" + bbid + "\"]");
                        // Column 4 receives the attribute parsed as a double, or 0 when the node
                        // or attribute is missing, so the column always holds numbers.
                        if (xn != null && xn.Attributes[BN] != null)
                            BbxGrid.Rows[i].Cells[4].Value = ConvertHelper.GetDouble(xn.Attributes[BN].Value);
                        else
                            BbxGrid.Rows[i].Cells[4].Value = 0d;
                        BbxGrid.GridElement.EndUpdate();
                    }
                }
                else
                    MessageBox.Show("文件不存在!", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        #endregion

        #region 细粒度接口

        /// <summary>
        /// 双击列表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tc_dgv_content_CellDoubleClick(object sender, GridViewCellEventArgs e)
        {
            // An index of -1 means a header or row-header cell was double-clicked, and those
            // clicks are ignored.
            if (e.ColumnIndex != -1 && e.RowIndex != -1)
            {
                // Column 16 holds the item URL, which Process.Start hands to the system's default
                // handler.
                string bburl = tc_dgv_content.Rows[e.RowIndex].Cells[16].Value.ToString();
                if (!string.IsNullOrEmpty(bburl))
                {
                    System.Diagnostics.Process.Start(bburl);
                }
            }
        }

        #endregion

        #region 相关功能
        /// <summary>
        /// 认证过期
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripMenuItem9_Click(object sender, EventArgs e)
        {
            frmuser.CreateInstance(StrRF);
        }

        /// <summary>
        /// 历史记录
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripMenuItem11_Click(object sender, EventArgs e)
        {
            frmArument.CreateInstance();
        }

        #endregion

        #region 成为高手

        private void linkLabel1_Click(object sender, EventArgs e)
        {
            // Opens the fixed container address in the default browser.
            System.Diagnostics.Process.Start("http://container.open.taobao.com/container?appkey=YOUR_APP_KEY&encode=utf-8");
        }
        #endregion

        #region 店补
        /// <summary>
        /// 线下获取标题
        /// </summary>
        private void radGetTitles_Click(object sender, EventArgs e)
        {
            string gjz = txtTitle.Text.Trim();
            // An empty keyword is refused before any thread starts.
            if (gjz == "")
            {
                MessageBox.Show("请输入待查询的关键词", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            this.skrtbDao.Text = "";
            // The button text doubles as a busy flag: a fetch starts only while it shows the idle
            // label, so clicking during a fetch does nothing. AppendTitle restores the label when
            // the worker finishes.
            if (this.radGetTitles.Text == "获取搜索页标题")
            {
                this.radGetTitles.Text = "正在获取";
                // The background thread lets the app exit without waiting on a slow fetch, and the
                // keyword is passed as the thread argument.
                Thread tt = new Thread(new ParameterizedThreadStart(FetchSearchTitles));
                tt.IsBackground = true;
                tt.Start(gjz);
            }
        }

        /// <summary>
        /// Callback signature for the title fetch: the text to append, and a flag that is true only
        /// for the final "finished" call.
        /// </summary>
        public delegate void TextFlagHandler(string st, bool sb);
        /// <summary>
        /// 搜索
        /// </summary>
        private void FetchSearchTitles(object obj_a)
        {
            // The keyword is URL-encoded as GB2312, and BuildSortParameter adds the sort choice
            // from radComboBox1.
            string teurl = "http://s.taobao.com/search?q=" + HttpUtility.UrlEncode(obj_a.ToString(), System.Text.Encoding.GetEncoding("gb2312")) + "&commend=all" + BuildSortParameter(this.radComboBox1.SelectedIndex) + "&style=grid";
            string html2 = HtmlFetcher.GetHtmlString(teurl);
            int i = 0;
            // A response shorter than 700 characters is retried up to five more times, so the page
            // is requested at most six times before parsing.
            while (html2.Length < 700 && i < 5)
            {
                html2 = HtmlFetcher.GetHtmlString(teurl);
                i++;
            }
            HtmlAgilityPack.HtmlDocument hd = new HtmlAgilityPack.HtmlDocument();
            hd.LoadHtml(html2);
            HtmlNode dom = hd.DocumentNode;
            // When the bar contains "所有宝贝", its first link's relative href is prefixed with the
            // host and that page replaces the first result.
            HtmlNode tb = dom.SelectSingleNode("//div[@class='combobar-copy row']");
            if (tb != null && tb.InnerText.IndexOf("所有宝贝") > -1)
            {
                teurl = "http://s.taobao.com" + tb.SelectSingleNode("./div/a").Attributes["href"].Value;
                html2 = HtmlFetcher.GetHtmlString(teurl);
                hd.LoadHtml(html2);
                dom = hd.DocumentNode;
            }
            TextFlagHandler aa = new TextFlagHandler(AppendTitle);
            if (html2 != "")
            {
                hd.LoadHtml(html2);
                dom = hd.DocumentNode;
                HtmlNodeCollection hnc1 = dom.SelectNodes("//h3[@class='summary']");
                if (hnc1 != null)
                {
                    // At most the first 20 summary headings are used, e.g. 44 found gives 20
                    // titles and 12 found gives 12.
                    int j = hnc1.Count;
                    if (j > 20) j = 20;
                    for (int k = 0; k < j; k++)
                    {
                        // stopFetching equal to 1 ends the loop early, but the completion call
                        // below still runs.
                        if (stopFetching == 1)
                        { break; }
                        // The title comes from the heading's link title attribute, and empty
                        // titles are skipped. Invoke blocks until the UI thread has appended the
                        // line.
                        string st = hnc1[k].SelectSingleNode("./a").Attributes["title"].Value;
                        if (st != "") this.Invoke(aa, new object[] { st, false });
                    }
                }
            }
            // Always sent last, even when nothing was fetched, so the button label is restored.
            this.Invoke(aa, new object[] { "", true });
        }
        /// <summary>
        /// 获取搜索结果按照条件
        /// </summary>
        /// <param name="p"></param>
        /// <returns></returns>
        private string BuildSortParameter(int p)
        {
            string ac = "";
            // Index 1 sorts by popularity and index 2 by sales, and any other index returns an
            // empty string so the search keeps its default order.
            switch (p)
            {
                case 1:
                    ac = "&sort=renqi-desc";
                    break;
                case 2:
                    ac = "&sort=sale-desc";
                    break;
                default:
                    break;
            }
            return ac;
        }
        private void AppendTitle(string st, bool sb)
        {
            // A false flag appends one title per line, and a true flag only resets the button
            // label, which allows the next fetch.
            if (!sb)
            {
                this.skrtbDao.Text += st + "\r\n";
            }
            else
            {
                this.radGetTitles.Text = "获取搜索页标题";
            }
        }
        #endregion

        #region 市场动态-人气（点击率，转化率）--用于门户
        private void RenqiToggle_Click(object sender, EventArgs e)
        {
            if (tc_txt_change_renqi.Text == "")
                MessageBox.Show("关键词不能为空");
            else
            {
                // The button label is the run state. Disabling the keyword box while running keeps
                // the URL fixed between ticks.
                if (tc_btnChangeRenqi.Text == "开始")
                {
                    this.RenqiSearchTimer.Enabled = true;
                    tc_btnChangeRenqi.Text = "结束";
                    tc_txt_change_renqi.Enabled = false;
                }
                else
                {
                    this.RenqiSearchTimer.Enabled = false;//当停止时，防止下一个Tab一进来就抓到了上一个Tab的数据
                    tc_btnChangeRenqi.Text = "开始";
                    tc_txt_change_renqi.Enabled = true;
                }
            }
        }
        private void RenqiSearchTimer_Tick(object sender, EventArgs e)
        {
            // Each tick sets the interval to 15 seconds, so only the first tick uses the
            // designer's interval and every later poll is 15 seconds apart.
            RenqiSearchTimer.Interval = 15 * 1000;
            renqiChange();
        }
        public void renqiChange()
        {
            // Popularity-sorted search for the keyword, tagged with the date key from GetDateKey.
            string qiWurl = "http://s.taobao.com/search?q=" + tc_txt_change_renqi.Text.Trim() + "&style=grid&initiative_id = staobaoz_" + GetDateKey() + "&sort=renqi-desc";
            HtmlNode tx = GetDOM(qiWurl);
            if (tx == null) return;
            HtmlNodeCollection qiW = tx.SelectNodes("//h3[@class='summary']");//标题
            if (qiW != null)
            {
                // Each heading's inner text is stored by position into renqiCurrentTitles, so the
                // buffer must hold at least as many entries as the page returns.
                for (int i = 0; i < qiW.Count; i++)
                {
                    renqiCurrentTitles[i] = qiW[i].InnerText;
                }
                // A new row is added only when TitlesUnchanged reports a difference across the
                // 44-entry comparison, and Invoke moves the grid change onto the UI thread.
                if (!TitlesUnchanged(renqiCurrentTitles, renqiPreviousTitles, 44))//需要添加
                    Invoke(new delegatedgvadd(dgvchangeRenqiNewRow), null);
                // Current titles become the previous ones after every comparison, so each tick is
                // compared against the tick before it.
                CopyTitles(renqiCurrentTitles, renqiPreviousTitles, 44);//更换数据
            }
        }
        /// <summary>
        /// 添加人气1的一行，同时添加二行，然后计算时间
        /// </summary>
        public void dgvchangeRenqiNewRow()
        {
            // The old RowCount is the index of the row about to be added: with 2 rows, ir is 2,
            // RowCount becomes 3, and row 2 is filled.
            int ir = RankGrid2.RowCount;//得到第几行
            RankGrid2.RowCount += 1;  //表格新一行
            DateTime dt = DateTime.Now;
            // Rows.Count already includes the new row. The interval column is filled from the
            // second row onward, and the first row gets an empty value.
            if (RankGrid2.Rows.Count > 1)
            {
                // Column 0 gets the current time and column 1 gets intTime's value for this grid.
                RankGrid2.Rows[ir].Cells[0].Value = DateTime.Now.ToLongTimeString();
                RankGrid2.Rows[ir].Cells[1].Value = intTime(RankGrid2);
            }
            else
            {
                RankGrid2.Rows[ir].Cells[0].Value = DateTime.Now.ToLongTimeString();
                RankGrid2.Rows[ir].Cells[1].Value = "";
            }
        }
        #endregion

        #region 市场动态-天猫（点击率，转化率）--用于门户
        private void TianmaoToggle_Click(object sender, EventArgs e)
        {
            if (tc_txt_change_tianmao.Text == "")
                MessageBox.Show("关键词不能为空");
            else
            {
                if (tc_btnChangeTianmao.Text == "开始")
                {
                    this.TianmaoSearchTimer.Enabled = true;
                    // Unlike the other two monitors, this one leaves the keyword box editable, so
                    // an edit takes effect on the next tick.
                    tc_btnChangeTianmao.Text = "结束";
                }
                else
                {
                    this.TianmaoSearchTimer.Enabled = false;
                    tc_btnChangeTianmao.Text = "开始";
                }
            }
        }
        private void TianmaoSearchTimer_Tick(object sender, EventArgs e)
        {
            // The first tick uses the designer interval and every later tick uses 15 seconds.
            TianmaoSearchTimer.Interval = 15 * 1000;

            tianmaoChange();
        }
        public void tianmaoChange()
        {
            // Searches within the mall tab and uses the TempLines buffer. The comparison and copy
            // below use a count of 40 rather than 44.
            string tianMurl = "http://s.taobao.com/search?q=" + tc_txt_change_tianmao.Text.Trim() + "&style=grid&initiative_id=tbindexz_" + GetDateKey() + "&tab=mall";//天猫
            HtmlNode tx = GetDOM(tianMurl);
            if (tx == null) return;
            HtmlNodeCollection tianM = tx.SelectNodes("//h3[@class='summary']");//标题

            if (tianM !=null)
            {
                for (int i = 0; i < tianM.Count; i++)
                {
                    TempLines[i] = tianM[i].InnerText;
                }
                // A row is added through Invoke only when the titles differ from the previous
                // tick, and the buffers are then swapped as in the popularity monitor.
                if (!TitlesUnchanged(TempLines, tianmaoPreviousTitles, 40))//需要添加
                    Invoke(new delegatedgvadd(dgvchangeTianmaoNewRow), null);
                CopyTitles(TempLines, tianmaoPreviousTitles, 40);//更换数据    
            }
        }
        /// <summary>
        /// 添加天猫的一行，同时添加二行，然后计算时间
        /// </summary>
        public void dgvchangeTianmaoNewRow()
        {
            // Same row logic as the popularity grid: the old count indexes the new row, and the
            // time and intTime value go into columns 0 and 1.
            int ir = RankGrid3.RowCount;//得到第几行
            RankGrid3.RowCount += 1;  //表格新一行
            DateTime dt = DateTime.Now;
            if (RankGrid3.Rows.Count > 1)
            {
                RankGrid3.Rows[ir].Cells[0].Value = DateTime.Now.ToLongTimeString();
                RankGrid3.Rows[ir].Cells[1].Value = intTime(RankGrid3);
            }
            else
            {
                RankGrid3.Rows[ir].Cells[0].Value = DateTime.Now.ToLongTimeString();
                RankGrid3.Rows[ir].Cells[1].Value = "";
            }
        }
        #endregion

        #region 市场动态-分类（点击率，转化率）--用于门户
        private void LeimuToggle_Click(object sender, EventArgs e)
        {
            if (tc_txt_change_leimu.Text == "")
                MessageBox.Show("地址不能为空");
            else
            {
                // Here the text box holds a full category page address rather than a keyword, and
                // it is locked while polling.
                if (tc_btnChangeLeimu.Text == "开始")
                {
                    this.LeimuSearchTimer.Enabled = true;
                    tc_btnChangeLeimu.Text = "结束";
                    tc_txt_change_leimu.Enabled = false;
                }
                else
                {
                    this.LeimuSearchTimer.Enabled = false;
                    tc_btnChangeLeimu.Text = "开始";
                    tc_txt_change_leimu.Enabled = true;
                }
            }
        }
        private void LeimuSearchTimer_Tick(object sender, EventArgs e)
        {
            // Same 15-second rescheduling as the other monitors.
            LeimuSearchTimer.Interval = 15 * 1000;
            leimuChange();
        }

        //类目地址刷新=========================================
        public void leimuChange()
        {
            // The address is fetched as typed, without encoding or date tagging.
            string leimuurl = tc_txt_change_leimu.Text.Trim();
            HtmlNode tx = GetDOM(leimuurl);
            if (tx == null) return;
            // Parsing goes ahead only when a list-items container with some text exists, and a
            // missing title list ends the tick without touching the buffers.
            HtmlNode tx1 = tx.SelectSingleNode("//div[@id='list-items']");
            if (tx1 != null && tx1.InnerText != "")
            {
                HtmlNodeCollection leimu = tx1.SelectNodes("//div[@class='item-title']");
                if (leimu == null) return;
                for (int i = 0; i < leimu.Count; i++)
                {
                    // Each title is the inner text of the first child element of an item-title
                    // div, stored by position.
                    leimuCurrentTitles[i] = leimu[i].SelectNodes("*")[0].InnerText;
                }
                // The comparison and copy use a count of 96, and a change adds a timestamped row
                // through Invoke.
                if (!TitlesUnchanged(leimuCurrentTitles, leimuPreviousTitles, 96))//需要添加
                    Invoke(new delegatedgvadd(dgvchangeLeimuNewRow), null);
                CopyTitles(leimuCurrentTitles, leimuPreviousTitles, 96);//更换数据    
            }
        }
        /// <summary>
        /// 添加类目的一行，同时添加二行，然后计算时间
        /// </summary>
        public void dgvchangeLeimuNewRow()
        {
            // The old count indexes the new row, the current time goes into column 0, and intTime
            // fills column 1 from the second row on.
            int ir = RankGrid4.RowCount;//得到第几行
            RankGrid4.RowCount += 1;  //表格新一行
            DateTime dt = DateTime.Now;
            if (RankGrid4.Rows.Count > 1)
            {
                RankGrid4.Rows[ir].Cells[0].Value = DateTime.Now.ToLongTimeString();
                RankGrid4.Rows[ir].Cells[1].Value = intTime(RankGrid4);
            }
            else
            {
                RankGrid4.Rows[ir].Cells[0].Value = DateTime.Now.ToLongTimeString();
                RankGrid4.Rows[ir].Cells[1].Value = "";
            }
        }
        #endregion

        #region 价格查询
        /// <summary>
        /// 查询
        /// </summary>
        private void StartPriceCrawl_Click(object sender, EventArgs e)
        {
            // The button label is the run state: "开始" starts a crawl, and any other label only
            // asks the running crawl to stop.
            if (SearchToggleButton.Text == "开始")
            {
                // The result grid is cleared so page numbering in addresult starts again at 第1页.
                tc_dgv_downtime.Rows.Clear();
                // UI values are copied into fields before the thread starts, so the worker never
                // reads controls. The page count text is parsed as an integer.
                SelectedPageCount = Convert.ToInt32(tc_cb_pages.Text.Trim());
                SalesKeyword = tc_txt_xiaolianggjc.Text.Trim();
                MinSalesFilter = tc_cb_zuidixiaoliang.Text;
                // The flag is cleared before the thread starts, so a stop request left over from
                // the previous run cannot end this one at once.
                this.StopRequested = false;

                Thread thr = new Thread(new ThreadStart(pricedeal));
                thr.IsBackground = true;
                thr.Start();
                SearchToggleButton.Text = "结束";
            }
            else
            {
                // The loop checks the flag only before each page, so the current page finishes
                // first, and the worker then resets the label.
                this.StopRequested = true;
            }
        }

        public void pricedeal()
        {
            try
            {
                string url = "";
                int i = 0;
                // One iteration handles one results page, up to SelectedPageCount pages or until a
                // stop is requested.
                while (i < SelectedPageCount && StopRequested == false)
                {

                    #region 搜索URL
                    // The filter text picks default, popularity or mall results. s is the result
                    // offset 40*i, e.g. page 0 → s=0 and page 2 → s=80.
                    if (MinSalesFilter == "默认")
                    {
                        url = "http://s.taobao.com/search?q=" + HttpUtility.UrlEncode(SalesKeyword, System.Text.Encoding.GetEncoding("gb2312")) + "&initiative_id=staobaoz_" + GetDateKey() + "&s=" + 40 * i;
                    }
                    if (MinSalesFilter == "人气")
                    {
                        url = "http://s.taobao.com/search?q=" + HttpUtility.UrlEncode(SalesKeyword, System.Text.Encoding.GetEncoding("gb2312")) + "&initiative_id=staobaoz_" + GetDateKey() + "&sort=renqi-desc&s=" + 40 * i;
                    }
                    if (MinSalesFilter == "天猫")
                    {
                        url = "http://s.taobao.com/search?q=" + HttpUtility.UrlEncode(SalesKeyword, System.Text.Encoding.GetEncoding("gb2312")) + "&initiative_id=staobaoz_" + GetDateKey() + "&tab=mall&s=" + 40 * i;
                    }

                    try
                    {
                        // A separate default search is requested only to read a bcoffset value
                        // from its response. If the request fails or the marker is absent, the
                        // page URL is used without it.
                        var httpWebAgent=new HttpWebAgent();

                        string inDate = DateTime.Now.ToString("yyyyMMdd");
                        string s_q = HttpUtility.UrlEncode(SalesKeyword, System.Text.Encoding.GetEncoding("gb2312"));
                        httpWebAgent.Url = "http://s.taobao.com/search?q=" + s_q + "&commend=all&ssid=s5-e&search_type=item&sourceId=tb.index&initiative_id=tbindexz_" + inDate;
                        httpWebAgent.Method = "GET";
                        byte[] myByte = null;
                        string strResult = "";

                        try
                        {
                            myByte = httpWebAgent.UploadData();
                        }
                        catch
                        { }
                        if (myByte != null)
                            strResult = System.Text.Encoding.Default.GetString(myByte);
                        string s1 = "&bcoffset=";
                        if (strResult.IndexOf(s1) > -1)
                        {
                            // The text after "&bcoffset=" up to the next "&" is taken and appended
                            // to the page URL.
                            strResult = strResult.Substring(strResult.IndexOf(s1) + s1.Length);
                            strResult = strResult.Substring(0, strResult.IndexOf("&"));
                            url = url + "&bcoffset=" + strResult;
                        }
                    }
                    catch
                    { }
                    #endregion

                    #region
                    // In the fetched page, hnc holds the deal column of each item and hnc1 the
                    // item column whose tag carries the item id.
                    HtmlNode dom = GetDOM(url);
                    HtmlNodeCollection hnc = dom.SelectNodes("//div[@class='col dealing']");
                    HtmlNodeCollection hnc1 = dom.SelectNodes("//div[@class='col item icon-datalink']");

                    // The first page is read as 44 items and later pages as 40. Any exception in
                    // the loop, such as a page with fewer entries, is caught outside it and ends
                    // the crawl.
                    if (i == 0)//第一页44个
                    {
                        #region 每个宝贝的详细
                        long[] pricearr = new long[44];
                        string[] timearr = new string[44];
                        long sum = 0;
                        for (int j = 0; j < 44; j++)
                        {
                            // The figure is the number before "人": "123人" becomes "123 " after the
                            // replace and "123" after the split.
                            pricearr[j] = Convert.ToInt64(hnc[j].InnerText.Replace("人", " ").Split(' ')[0]);

                            // Removing the inner HTML leaves the element's own tags, and splitting
                            // on `nid="` and `">` gives the item id as piece 1.
                            timearr[j] = hnc1[j].OuterHtml.Replace(hnc1[j].InnerHtml, "").Split(new string[] { "nid=\"", "\">" }, StringSplitOptions.None)[1];

                            // Gettime requests each item's page, so a page costs one extra request
                            // per item. Unknown end times add 0 minutes.
                            sum += Gettime(timearr[j]);
                        }
                        // Sort returns the smallest figure on the page. The average minutes are
                        // then written as days, hours and minutes: sum/44 = 1565 gives 1天2时5分.
                        long xiao = Sort(pricearr);

                        //筛序
                        string s1 = (sum / 44) / 1440 + "天" + (sum / 44) % 1440 / 60 + "时" + (sum / 44) % 60 + "分";
                        Invoke(new delegatetxt(addresult), new object[] { xiao, s1 });
                        #endregion
                    }
                    else
                    {
                        #region 每个宝贝的详细
                        // Later pages use the same steps with 40 items and divide the sum by 40.
                        long[] pricearr = new long[40];
                        string[] timearr = new string[40];
                        long sum = 0;
                        for (int j = 0; j < 40; j++)
                        {
                            pricearr[j] = Convert.ToInt64(hnc[j].InnerText.Replace("人", " ").Split(' ')[0]);

                            timearr[j] = hnc1[j].OuterHtml.Replace(hnc1[j].InnerHtml, "").Split(new string[] { "nid=\"", "\">" }, StringSplitOptions.None)[1];
                            sum += Gettime(timearr[j]);
                        }
                        long xiao = Sort(pricearr);
                        //筛序
                        string s1 = (sum / 40) / 1440 + "天" + (sum / 40) % 1440 / 60 + "时" + (sum / 40) % 60 + "分";
                        Invoke(new delegatetxt(addresult), new object[] { xiao, s1 });
                        #endregion
                    }
                    // Each finished page adds one row through addresult before the page counter
                    // advances.
                    i++;
                    #endregion
                }
            }
            catch
            { }
            // Runs after the loop or after any exception, so the button always returns to "开始".
            // StopRequested is reset when the next run starts.
            this.Invoke(new ToggleHandler(ResetPriceButtonText));

        }

        /// <summary>
        /// 价格方法
        /// </summary>
        private void ResetPriceButtonText()
        {
            // Called through Invoke from the worker so the label change happens on the UI thread
            // and the next click starts a new crawl.
            this.SearchToggleButton.Text = "开始";
        }

        /// <summary>
        /// 转化时间
        /// </summary>
        /// <param name="strTime"></param>
        /// <returns></returns>
        public static System.DateTime ConvertUnixTimestamp(string strTime)
        {
            // The epoch is 1970-01-01 converted to local time, so the result is a local DateTime.
            DateTime dtStart = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));

            // Appending seven zeros multiplies the seconds by 10^7, turning them into ticks:
            // "1000000000" becomes 10^16 ticks, which is 10^9 seconds. long.Parse throws on
            // non-digit text.
            long lTime = long.Parse(strTime + "0000000");

            TimeSpan toNow = new TimeSpan(lTime);

            // The seconds span is added to the local epoch to give the listing's end time.
            DateTime targetDt = dtStart.Add(toNow);
            return targetDt;
        }
        /// <summary>
        /// 根据宝贝ID获取宝贝下架时间
        /// </summary>
        /// <param name="Goods_ID"></param>
        public static Int64 Gettime(string Goods_ID)
        {
            DateTime? ltcdate = null;
            string url = "http://item.taobao.com/item.htm?id=" + Goods_ID;
            string html_string = userLib.HtmlFetcher.GetHtmlString(url);

            // The ten characters after "&ends=" on the item page are read as seconds, and a page
            // without the marker leaves ltcdate null.
            if (html_string.IndexOf("&ends=") > -1)
            {
                string strTime = html_string.Substring(html_string.IndexOf("&ends=") + 6, 10);
                DateTime dtm = ConvertUnixTimestamp(strTime);
                string ts = dtm.ToString();
                if (ts != "")
                    ltcdate = ConvertHelper.GetDateTime(ts);
            }
            //获取时间结果
            DateTime now = DateTime.Now;
            // A missing end time returns 0 minutes, which the crawl's average then counts as zero.
            if (ltcdate.HasValue == false)
            {
                return 0;
            }
            else
            {
                try 
                {
                    TimeSpan ts = ConvertHelper.GetDateTime(ltcdate) - now;
                    // Remaining time in whole minutes: 1 day 2 hours 5 minutes gives 1440+120+5 =
                    // 1565. A time already past gives a negative value, and a failure returns 0.
                    return Convert.ToInt64(ts.Days * 1440 + ts.Hours * 60 + ts.Minutes);
                }
                catch
                {
                    return 0;
                }
            }
        }

        /// <summary>
        /// 冒泡排序
        /// </summary>
        /// <param name="arr"></param>
        public long Sort(long[] arr)
        {
            //要循环（arr.Length-1）次
            for (int j = 1; j < arr.Length; j++)
            {
                //每一趟，都要把大的数值，放到数组的最后一个位置
                for (int i = 0; i < arr.Length - j; i++)
                {
                    // Sorts ascending in place by bubble sort, so the caller's array is reordered.
                    if (arr[i] > arr[i + 1])
                    {
                        long temp = arr[i];
                        arr[i] = arr[i + 1];
                        arr[i + 1] = temp;
                    }
                }
            }
            // After sorting, index 0 is the smallest value: [5,2,9] becomes [2,5,9] and 2 is
            // returned. An empty array throws here.
            return arr[0];
        }

        /// <summary>
        /// 添加结果
        /// </summary>
        /// <param name="price"></param>
        public void addresult(long price, string time)
        {
            // The current row count is the index of the appended row and also gives the page
            // label: with 2 rows present, the new row is labelled 第3页.
            int n = tc_dgv_downtime.RowCount;  //得到第几行
            tc_dgv_downtime.RowCount += 1;                                        //表格新一行
            tc_dgv_downtime.Rows[n].Cells[0].Value = "第" + (n + 1) + "页";
            // Column 1 gets the page's smallest figure and column 2 the formatted average
            // remaining time.
            tc_dgv_downtime.Rows[n].Cells[1].Value = price;
            tc_dgv_downtime.Rows[n].Cells[2].Value = time;
        }
        #endregion
    }
}
