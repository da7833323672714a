/*
 * This code drives keyword "slot" ranking. The user ticks up to five keywords in
 * keywordSelectGrid; they are copied into bbKeywordSourceGrid, and a background thread then walks
 * each pending keyword. For each keyword it pages through Taobao search results sorted by
 * popularity, fetches every listed item page and extracts the name, picture, seller and delisting
 * time. Rows are marshalled back to the UI thread with Invoke and written into a per-keyword tab
 * grid. The shared flag Stop_GjcLb lets the stop button end the run (0 means stop). TabStatus is
 * set by NewItem and read right after it, and finding an item ID equal to puBbNum shortens the
 * page loop.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using Telerik.WinControls;
using System.Threading;
using System.Data.OleDb;
using HtmlAgilityPack;
using System.Drawing;
using System.Web;
using ZalroLio.Common;
namespace TaobaoSEO.AccurDlist
{
    public partial class acturDlistTime : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// 获取关键词列表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radBtn_NextBbKw_Click(object sender, EventArgs e)
        {
            // Nothing can be chosen until the popularity-ranking grid has rows.
            if (keywordSelectGrid.Rows.Count <= 0)
            {
                MessageBox.Show("请先获取关键词人气排名！", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            else
            {

                #region 关键词列表
                int ly_Num = 0;
                List<KeywordRank> listGjc = new List<KeywordRank>();
                for (int i = 0; i < keywordSelectGrid.Rows.Count; i++)
                {
                    // Column 3 holds the tick box. Its value is compared as the string "True", so
                    // a null or false cell is simply not selected.
                    if (Convert.ToString(keywordSelectGrid.Rows[i].Cells[3].Value) == "True")
                    {
                        // The limit is checked before each add, so a sixth ticked row aborts the
                        // whole action and nothing is passed on to GetKwGjc.
                        if (ly_Num == 5)
                        {
                            MessageBox.Show("最多只能卡位5个关键词！", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return;
                        }
                        KeywordRank kwgc = new KeywordRank();
                        kwgc.kw_Gjc = keywordSelectGrid.Rows[i].Cells[1].Value.ToString();
                        string js_Py = keywordSelectGrid.Rows[i].Cells[2].Value.ToString();
                        // Column 2 holds the ranking text. "未查询" aborts. The no-ranking text maps
                        // to a page count of 100, which GetBbKwList treats as the out-of-range
                        // case. Any other text yields the characters between the first "/" and the
                        // first "页"; for example "5/12页" gives "12".
                        if (js_Py == "未查询")
                        {
                            MessageBox.Show("请先获取关键词“" + keywordSelectGrid.Rows[i].Cells[1].Value.ToString() + "”的人气排名！", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return;
                        }
                        else if (js_Py == "该关键词下未查询到人气排名")
                            kwgc.kw_Ys = "100";
                        else
                            kwgc.kw_Ys = js_Py.Substring(js_Py.IndexOf("/") + 1, js_Py.IndexOf("页") - (js_Py.IndexOf("/") + 1));
                        // kw_Ys holds the number of result pages to scan, as a string.
                        listGjc.Add(kwgc);
                        ly_Num++;
                    }

                }
                #endregion

                // The list is never null here, so in practice this branch depends only on whether
                // anything was ticked.
                if (listGjc != null && listGjc.Count > 0)
                    GetKwGjc(listGjc);
                else
                    MessageBox.Show("请选择卡位关键词！", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

            }
        }

        #region 添加卡位关键词列表事件
        /// <summary>
        /// 添加卡位关键词列表事件
        /// </summary>
        /// <param name="listKwgjc"></param>
        public void GetKwGjc(List<KeywordRank> listKwgjc)
        {
            // The list is rebuilt from scratch so that sequence numbers restart at 1. KwGjcList
            // relies on this, using sequence number minus 1 as the row index.
            bbKeywordSourceGrid.Rows.Clear();
            foreach (KeywordRank item in listKwgjc)
            {
                //添加关键词到列表
                int newId = bbKeywordSourceGrid.RowCount;
                // Growing RowCount appends an empty row, which is then filled. The columns are: 0
                // sequence, 1 page count, 2 keyword, 3 status.
                bbKeywordSourceGrid.RowCount++;
                bbKeywordSourceGrid.Rows[newId].Cells[0].Value = (newId + 1).ToString();
                bbKeywordSourceGrid.Rows[newId].Cells[1].Value = item.kw_Ys;
                bbKeywordSourceGrid.Rows[newId].Cells[2].Value = item.kw_Gjc;
                // "未获取" marks the row as pending; radBtn_GetBbKw_Click only queues rows with this
                // status.
                bbKeywordSourceGrid.Rows[newId].Cells[3].Value = "未获取";

            }
            //切换至卡位关键词列表
            radTabStrip10.SelectedTab = radTabStrip10.Items[2];
        }

        private void dgv_BbGjcKw_CellFormatting(object sender, CellFormattingEventArgs e)
        {
            // Every formatted cell of the keyword grid gets the same font.
            e.CellElement.Font = new Font("宋体", 10);
        }
        #endregion

        /// <summary>
        /// 开始按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radBtn_GetBbKw_Click(object sender, System.EventArgs e)
        {
            // With no keywords the user is sent back to the keyword-choosing tab.
            if (bbKeywordSourceGrid.Rows.Count <= 0)
            {
                MessageBox.Show("请先选择卡位关键词！", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                radTabStrip10.SelectedTab = radTabStrip10.Items[1];
            }
            else
            {
               
                // The button text doubles as the run state. While a run is active it reads
                // "获取中......", so further clicks fall through and no second worker thread starts.
                if (radBtn_GetBbKw.Text == "获取排名列表")
                {
                    List<KeywordRank> listGjc = new List<KeywordRank>();
                    for (int i = 0; i < bbKeywordSourceGrid.Rows.Count; i++)
                    {
                        string ky_State = bbKeywordSourceGrid.Rows[i].Cells[3].Value.ToString();
                        // Only pending rows are queued. Rows marked "完成" are skipped. A stopped
                        // run resets its current keyword to "未获取", so the next click resumes from
                        // there.
                        if (ky_State == "未获取")
                        {
                            KeywordRank kwgc = new KeywordRank();
                            kwgc.kw_Xuhao = bbKeywordSourceGrid.Rows[i].Cells[0].Value.ToString();
                            kwgc.kw_Gjc = bbKeywordSourceGrid.Rows[i].Cells[2].Value.ToString();
                            kwgc.kw_Ys = bbKeywordSourceGrid.Rows[i].Cells[1].Value.ToString();
                            listGjc.Add(kwgc);
                        }
                    }
                    if (listGjc != null && listGjc.Count > 0)
                    {
                        #region 删除没有别标题用的Tag
                        // A placeholder tab titled "无标题" is dropped before real keyword tabs are
                        // added.
                        if (radTabStrip6.Items.Count > 0)
                        {
                            if (radTabStrip6.Items[0].Text == "无标题")
                                radTabStrip6.Items.RemoveAt(0);//移除无标题
                        }
                        #endregion

                        #region 移出已经存在的Tag
                        if (radTabStrip6.Items.Count > 0)
                        {
                            // If the user cancels, the old tabs stay. NewItem then finds a tab
                            // with the same keyword text, sets TabStatus to "2", and the keyword
                            // is marked done without fetching again.
                            if (MessageBox.Show("是否清除当前的数据？", " 提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
                            {
                                // The count is captured first because each removal shrinks the
                                // collection, so index 0 is removed repeatedly.
                                int tagCount = radTabStrip6.Items.Count;
                                for (int j = 0; j < tagCount; j++)
                                    radTabStrip6.Items.RemoveAt(0);
                            }
                        }
                        #endregion

                        //标识开始
                        radBtn_GetBbKw.Text = "获取中......";
                        // The flag must be non-zero before the thread starts, or GetBbKwList would
                        // skip every keyword.
                        Stop_GjcLb = 1;//获取是否取消
                        Thread t = new Thread(new ParameterizedThreadStart(GetBbKwList));
                        // A background thread does not keep the process alive when the form
                        // closes.
                        t.IsBackground = true;
                        t.Start(listGjc);
                    }
                    else
                        MessageBox.Show("已经全部获取完毕！", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }

        }

        #region 获取当前关键词排名的宝贝列表
        /// <summary>
        /// 获取当前关键词排名的宝贝列表
        /// </summary>
        /// <param name="strValue"></param>
        public void GetBbKwList(object strValue)
        {
            // Any exception not caught inside the item loop ends the whole run. KwCom is still
            // called after this block, so the button text and tab lock are reset either way.
            try
            {
                List<KeywordRank> kwgjcList = strValue as List<KeywordRank>;
                foreach (KeywordRank item in kwgjcList)
                {
                    // Once the stop flag is 0, the remaining keywords are passed over without
                    // changing their status.
                    if (Stop_GjcLb != 0)
                    {
                        #region 获取当前关键词搜索宝贝列表
                        string k1 = item.kw_Gjc;
                        // Invoke is synchronous, so NewItem has set TabStatus on the UI thread
                        // before it is read below.
                        this.Invoke(new CreateNewItem(NewItem), new object[] { k1 });
                        if (TabStatus == "2")//存在当前Tag
                        {
                            string fina = "完成";
                            // On the worker thread InvokeRequired is true, so these calls reach
                            // the UI thread.
                            if (this.InvokeRequired)
                                this.Invoke(new DeleKwGjcList(KwGjcList), new object[] { item.kw_Xuhao, fina });
                        }
                        else
                        {
                            //改变抓取关键词时的状态
                            if (this.InvokeRequired)
                                this.Invoke(new DeleBbKwState(BbKwState), new object[] { k1 });
                            #region 替换
                            // The keyword is URL-encoded as GB2312 for the search query.
                            string bianm1 = System.Web.HttpUtility.UrlEncode(k1, Encoding.GetEncoding("gb2312"));
                            string initiative_id = FormatDateKey(DateTime.Now);
                            // The URL ends with "s=" so that the page offset can be appended to it
                            // later.
                            string kw_url = "http://s.taobao.com/search?q=" + bianm1 + "&tab=all&style=grid&initiative_id=tbindexz_" + initiative_id + "&sort=renqi-desc&s=";
                            #endregion
                            //查询宝贝偏移量
                            string bcff22 = "bcoffset=1";

                            #region 替换到URL上并提取出URL列表
                            // bcff22 keeps its default "bcoffset=1" unless a page-top block
                            // containing "bcoffset=" is found below.
                            HtmlAgilityPack.HtmlDocument docent = new HtmlAgilityPack.HtmlDocument();
                            docent.LoadHtml(GetHtmlString(kw_url));
                            HtmlNode nodeDiv = docent.DocumentNode;
                            #region 判断是否天猫
                            HtmlNode node_tmpd = nodeDiv.SelectSingleNode("//div[@class='combobar-copy row']");
                            // If the result page has this bar mentioning "所有宝贝", the search is
                            // redone through the link inside it. The offset is then read from that
                            // second page instead of the first.
                            if (node_tmpd != null && node_tmpd.InnerText.IndexOf("所有宝贝") > -1)
                            {
                                //有天猫的当前关键词
                                kw_url = "http://s.taobao.com" + node_tmpd.SelectSingleNode("./div/a").Attributes["href"].Value;//可抓取天猫链接
                                kw_url += "&sort=renqi-desc&s=";

                                //再次取出地址
                                HtmlAgilityPack.HtmlDocument docentti = new HtmlAgilityPack.HtmlDocument();
                                docentti.LoadHtml(GetHtmlString(kw_url));
                                HtmlNode nodetian = docentti.DocumentNode;
                                //查询偏移量
                                HtmlNode node_bc = nodetian.SelectSingleNode("//div[@class='page-top']");
                                if (node_bc != null)
                                    if (node_bc.InnerHtml.IndexOf("bcoffset=") > -1)
                                    {
                                        string bd_bcy = node_bc.InnerHtml;
                                        // This takes exactly 10 characters starting at the marker:
                                        // 9 for "bcoffset=" and one for its value. For example
                                        // "bcoffset=3&..." gives "bcoffset=3", so only a
                                        // single-character value is kept.
                                        bcff22 = bd_bcy.Substring(bd_bcy.IndexOf("bcoffset="), 10);//抓取偏移量
                                    }
                            }
                            else
                            {
                                //没有天猫的当前关键词
                                HtmlNode node_bc = nodeDiv.SelectSingleNode("//div[@class='page-top']");
                                if (node_bc != null)
                                    if (node_bc.InnerHtml.IndexOf("bcoffset=") > -1)
                                    {
                                        string bd_bcy = node_bc.InnerHtml;
                                        // Same extraction as above, from the original result page.
                                        bcff22 = bd_bcy.Substring(bd_bcy.IndexOf("bcoffset="), 10);//抓取偏移量
                                    }
                            }
                            #endregion

                            #endregion

                            //抓取排名刷新
                            int komm = ZalroLio.Common.ConvertHelper.GetInteger(item.kw_Ys);
                            // komm is the number of pages to scan. The value 100 is the "no
                            // ranking or beyond page 100" case. The dialog is shown from the
                            // worker thread and blocks the loop until it is answered. Choosing Yes
                            // skips the keyword and leaves its status at "未获取".
                            if (komm == 100)
                            {
                                if (MessageBox.Show("关键词“" + k1 + "”查询到的宝贝排名在" + 100 + "页以后，已无意义，是否取消查询？", " 提示", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                                    continue;//下一关键词
                            }
                            // The upper bound is re-read on every pass, because komm can be
                            // lowered inside the loop once the target item is found.
                            for (int i = 1; i <= komm; i++)
                            {
                                if (Stop_GjcLb == 0) break;//退出全部当前（重要标识）
                                // Pages are assumed to hold 40 items, so page i starts at offset
                                // (i-1)*40. For example, page 3 appends "80".
                                string page_url = kw_url + ((i - 1) * 40) + "&" + bcff22 + "&promote=0#J_relative";//当前页地址
                                string html = GetHtmlString(page_url);

                                // A page that comes back empty or without any item block is
                                // skipped, and the next page is tried.
                                if (html != "" && html.IndexOf("<div class=\"col item icon-datalink\"") > -1)
                                {
                                    // Splitting on the item marker leaves the text before the
                                    // first item in index 0. Starting at 3 skips that text and the
                                    // first two item blocks.
                                    string[] comm1 = html.Split(new string[] { "<div class=\"col item icon-datalink\"" }, StringSplitOptions.None);
                                    for (int j = 3; j < comm1.Length; j++)//去掉带广告
                                    {
                                        if (Stop_GjcLb == 0) break;//退出查询宝贝
                                        // bbID stays empty when the item page lacks the expected
                                        // markers or parsing throws. The target comparison below
                                        // then cannot match through this item.
                                        string bbID = "";
                                        try
                                        {
                                            #region 抓取关键词下宝贝情况
                                            string bd_value = comm1[j];
                                            // The item id is the text between nid=" and its closing
                                            // quote. If the marker is missing, Substring throws, and
                                            // the item is skipped by the catch below.
                                            string bd_ID = bd_value.Substring(bd_value.IndexOf("nid=\"") + 5, bd_value.IndexOf("\"", bd_value.IndexOf("nid=\"") + 5) - (bd_value.IndexOf("nid=\"") + 5));
                                            string bd_Name = "", bd_Pic = "", bd_WangW = "", bd_WangWID = "", bd_Timer = "", bd_xjTime = "", bd_xjbdTime = "";
                                            // Each listed item's own page is fetched with
                                            // GetHtmlString_GetBb rather than GetHtmlString.
                                            string bd_url = "http://item.taobao.com/item.htm?id=" + bd_ID;
                                            string bd_valueEnd = GetHtmlString_GetBb(bd_url);
                                            // Without both a title and "itemId:", no fields are
                                            // parsed. A row is still added, with only the rank
                                            // filled in.
                                            if (bd_valueEnd.IndexOf("<title>") > -1 && bd_valueEnd.IndexOf("itemId:") > -1)
                                            {
                                                string bd_cz = bd_valueEnd.Split(new string[] { "itemId:" }, StringSplitOptions.None)[1]; ;
                                                // bbID is the text between the first quote after
                                                // "itemId:" and the first '",' that follows.
                                                bbID = bd_cz.Substring(bd_cz.IndexOf("\"") + 1, bd_cz.IndexOf("\",") - (bd_cz.IndexOf("\"") + 1));

                                                bd_cz = bd_valueEnd.Split(new string[] { "userid=" }, StringSplitOptions.None)[1];
                                                // The seller ID runs from "userid=" up to the next
                                                // semicolon.
                                                bd_WangWID = bd_cz.Substring(0, bd_cz.IndexOf(";"));

                                                // bd_cz now holds everything after the main image
                                                // marker; the picture address is searched for in it
                                                // below.
                                                bd_cz = bd_valueEnd.Split(new string[] { "id=\"J_ImgBooth\"" }, StringSplitOptions.None)[1];

                                                bd_Name = bd_valueEnd.Substring(bd_valueEnd.IndexOf("<title>") + ("<title>").Length, bd_valueEnd.IndexOf("</title>")
                                                    - (bd_valueEnd.IndexOf("<title>") + ("<title>").Length));
                                                //天猫店
                                                if (bd_Name.IndexOf("-tmall.com天猫") > -1)
                                                {
                                                    // For titles with the Tmall suffix, the suffix is
                                                    // cut off and the picture is taken from the first
                                                    // src attribute. The seller nick is taken after
                                                    // "sellerNickName" up to the first comma, with
                                                    // quotes and colons stripped, then HTML-decoded and
                                                    // URL-decoded as UTF-8.
                                                    bd_Name = bd_Name.Substring(0, bd_Name.IndexOf("-tmall.com天猫"));
                                                    if (bd_cz.IndexOf("src=") > -1)
                                                    {
                                                        bd_cz = bd_cz.Split(new string[] { "src=\"" }, StringSplitOptions.None)[1];
                                                        bd_Pic = bd_cz.Substring(0, bd_cz.IndexOf("\""));
                                                    }
                                                    bd_cz = bd_valueEnd.Split(new string[] { "sellerNickName" }, StringSplitOptions.None)[1];
                                                    bd_WangW = bd_cz.Split(new char[] { ',' })[0].Replace("\"", "").Replace(":", "");
                                                    bd_WangW = HttpUtility.HtmlDecode(bd_WangW);
                                                    bd_WangW = HttpUtility.UrlDecode(bd_WangW, System.Text.Encoding.GetEncoding("utf-8"));
                                                }

                                                //淘宝店
                                                if (bd_Name.IndexOf("-淘宝网") > -1)
                                                {
                                                    // For titles with the Taobao suffix, the picture
                                                    // comes from data-src and the seller nick is the
                                                    // quoted text after "sellerNick". A title with
                                                    // neither suffix keeps its full text, with no
                                                    // picture or nick.
                                                    bd_Name = bd_Name.Substring(0, bd_Name.IndexOf("-淘宝网"));
                                                    if (bd_cz.IndexOf("data-src=") > -1)
                                                    {
                                                        bd_cz = bd_cz.Split(new string[] { "data-src=\"" }, StringSplitOptions.None)[1];
                                                        bd_Pic = bd_cz.Substring(0, bd_cz.IndexOf("\""));
                                                    }
                                                    bd_cz = bd_valueEnd.Split(new string[] { "sellerNick" }, StringSplitOptions.None)[1];
                                                    bd_WangW = bd_cz.Substring(bd_cz.IndexOf("\"") + 1, bd_cz.IndexOf("\",") - (bd_cz.IndexOf("\"") + 1));
                                                }
                                                //查询下架时间
                                                if (bd_valueEnd.IndexOf("&ends=") > -1)
                                                {
                                                    //下架时间
                                                    string xjTime = bd_valueEnd.Substring(bd_valueEnd.IndexOf("&ends=") + ("&ends=").Length, 10);
                                                    // The 10 characters after "&ends=" are handed to
                                                    // UnixTimeToDate as the delisting timestamp.
                                                    DateTime dtTime = UnixTimeToDate(xjTime);
                                                    string dtTimer = dtTime.ToString();
                                                    // dtTimer comes from DateTime.ToString, which
                                                    // returns a non-empty string, so this block runs
                                                    // whenever "&ends=" was found.
                                                    if (dtTimer != "")
                                                    {
                                                        // The weekday name and the formatted time fill the
                                                        // "下架周" and "下架时间" columns.
                                                        DateTime dtTimer1 = ZalroLio.Common.ConvertHelper.GetDateTime(dtTimer);
                                                        bd_Timer = ChineseByEnWeek(dtTimer1.DayOfWeek.ToString());
                                                        bd_xjTime = dtTimer;

                                                        // The time left until delisting is built from the
                                                        // span's parts. For example, 1 day 2 h 3 min 4 s
                                                        // becomes "1天2时3分4秒". If the time has already
                                                        // passed, the parts are negative.
                                                        TimeSpan xjbdTime = dtTimer1 - DateTime.Now;
                                                        bd_xjbdTime = xjbdTime.Days + "天" + xjbdTime.Hours + "时" + xjbdTime.Minutes + "分" + xjbdTime.Seconds + "秒";
                                                    }
                                                }
                                            }

                                            //添加宝贝数据列表
                                            string bbpmCom = bd_Name;//当前宝贝名
                                            // The rank text uses the split index j and page number
                                            // i. For example, j=5 on page 2 gives "5位/2页". Because
                                            // of the skipped blocks, the first item counted on a
                                            // page is shown as position 3.
                                            string bdsxvalue = j.ToString() + "位/" + i.ToString() + "页";
                                            //改变抓取关键词时的状态
                                            if (this.InvokeRequired)
                                                this.Invoke(new DeleBbKwStPm(BbKwStPm), new object[] { k1, bdsxvalue });//当前抓取关键词时的排名
                                            // The row goes into whichever tab is selected, which
                                            // NewItem has set to this keyword's tab and locked
                                            // against switching.
                                            if (this.InvokeRequired)
                                                this.Invoke(new DeleBbKwListIng(BbKwListIng),//加载宝贝数据列表
                                                    new object[] { k1, bdsxvalue, bbpmCom, bbID, bd_Pic, bd_WangW, bd_WangWID, bd_Timer, bd_xjTime, bd_xjbdTime }
                                                    );
                                            #endregion
                                        }
                                        catch { }
                                        // Once the target item is seen on page i, komm becomes
                                        // i+1, so exactly one more page is scanned. For example, a
                                        // match on page 4 sets komm to 5, and the loop ends after
                                        // page 5.
                                        if (bbID == puBbNum) komm = i + 1;//找到目标宝贝，限制查询页数
                                    }
                                }

                            }
                            //结束当前关键词
                            string oucth = "完成";
                            // The note is added whenever komm ends at 100. That happens when it
                            // started at 100 and was not lowered, or when the target was found on
                            // page 99.
                            if (komm == 100) oucth += "（该关键词宝贝人气排名已经无意义，建议去掉！）";
                            // A stopped keyword goes back to "未获取", so it is queued again on the
                            // next start.
                            if (Stop_GjcLb == 0) oucth = "未获取";
                            if (this.InvokeRequired)
                                this.Invoke(new DeleKwGjcList(KwGjcList), new object[] { item.kw_Xuhao, oucth });
                        }
                        #endregion
                    }
                }
                //完成获取
                if (this.InvokeRequired)
                    this.Invoke(new DeleKwCom(KwCom));
            }
            catch { }
            // Resets the button and unlocks the tabs after a normal end or after an exception.
            if (this.InvokeRequired)
                this.Invoke(new DeleKwCom(KwCom));
        }
        #endregion

        #region 改变获取天猫关键词的委托事件
        public void BbKwState(string gjc)
        {
            // BbKwState and BbKwStPm only rewrite the status label. They are meant to run on the
            // UI thread through Invoke.
            lb_KwListState.Text = "正在查询关键词：" + gjc;
        }
        /// <summary>
        /// 正在获取的排名
        /// </summary>
        /// <param name="gjc"></param>
        /// <param name="pm"></param>
        public void BbKwStPm(string gjc, string pm)
        {
            lb_KwListState.Text = "正在查询关键词：" + gjc + "（" + pm + "）";//当前抓取关键词时的排名
        }
        #endregion

        #region 加载获取天猫关键词的委托事件
        /// <summary>
        /// 添加新宝贝
        /// </summary>
        /// <param name="gjc">关键词</param>
        /// <param name="pm"></param>
        /// <param name="bbName"></param>
        /// <param name="bbID"></param>
        /// <param name="bbPic"></param>
        /// <param name="wangw"></param>
        /// <param name="wangwID"></param>
        /// <param name="xjz"></param>
        /// <param name="xjTime"></param>
        /// <param name="xjsy"></param>
        public void BbKwListIng(string gjc, string pm, string bbName, string bbID, string bbPic, string wangw, string wangwID, string xjz, string xjTime, string xjsy)
        {
            // The grid is taken as the first control of the selected tab's panel. With no tabs,
            // the row is dropped.
            if (radTabStrip6.Items.Count != 0)
            {
                RadGridView gvBbList = (RadGridView)((TabItem)radTabStrip6.SelectedTab).ContentPanel.Controls[0];
                //添加关键词到列表
                int newId = gvBbList.RowCount;
                gvBbList.RowCount++;
                // Sequence numbers start at 1 and follow the grid's current row count.
                gvBbList.Rows[newId].Cells[0].Value = (newId + 1);
                gvBbList.Rows[newId].Cells[1].Value = pm;
                gvBbList.Rows[newId].Cells[2].Value = bbName;
                gvBbList.Rows[newId].Cells[3].Value = bbID;
                gvBbList.Rows[newId].Cells[4].Value = bbPic;
                gvBbList.Rows[newId].Cells[5].Value = wangw;
                gvBbList.Rows[newId].Cells[6].Value = wangwID;
                gvBbList.Rows[newId].Cells[7].Value = xjz;
                gvBbList.Rows[newId].Cells[8].Value = xjTime;
                gvBbList.Rows[newId].Cells[9].Value = xjsy;
            }
        }

        /// <summary>
        /// 改变卡位关键词抓取情况
        /// </summary>
        /// <param name="xuhao"></param>
        /// <param name="strvalue"></param>
        public void KwGjcList(string xuhao, string strvalue)
        {
            // BeginUpdate and EndUpdate wrap the single cell change so that the grid refreshes
            // once.
            bbKeywordSourceGrid.GridElement.BeginUpdate();
            // The row index is the sequence number minus 1, which holds only while
            // bbKeywordSourceGrid keeps the order and numbering written by GetKwGjc.
            bbKeywordSourceGrid.Rows[ParseInt(xuhao) - 1].Cells[3].Value = strvalue;
            bbKeywordSourceGrid.GridElement.EndUpdate();
        }

        /// <summary>
        /// 完成获取,允许用户切换Tag
        /// </summary>
        public void KwCom()
        {
            // Restoring this exact text is what lets radBtn_GetBbKw_Click start a new run. The
            // loop below undoes the tab lock set by NewItem.
            radBtn_GetBbKw.Text = "获取排名列表";
            lb_KwListState.Text = "获取完成";
            if (radTabStrip6.Items.Count > 0)
                for (int j = 0; j < radTabStrip6.Items.Count; j++)
                    radTabStrip6.Items[j].Enabled = true;
        }

        /// <summary>
        /// 检查当前关键词标签是否存在，不存在则添加
        /// </summary>
        /// <param name="strGjc"></param>
        public void NewItem(string strGjc)
        {
            //改变Tag页，锁定
            TabStatus = "1";
            // TabStatus is first reset to "1", then set to "2" if any tab's text equals the
            // keyword. Every tab is also disabled, so the selected tab that BbKwListIng writes
            // into cannot change mid-run.
            if (radTabStrip6.Items.Count > 0)
            {
                for (int j = 0; j < radTabStrip6.Items.Count; j++)
                {
                    radTabStrip6.Items[j].Enabled = false;//锁定，在完成后解锁
                    if (strGjc == radTabStrip6.Items[j].Text)
                        TabStatus = "2";
                }
            }
            //添加当前抓取列表
            if (TabStatus == "1")
            {
                // The new grid is built with the column layout from CreatRadGridBbList, then
                // passed through ConfigureGrid.
                RadGridView gvBbList = CreatRadGridBbList();
                ConfigureGrid(gvBbList);
                //添加一个带颜色的tag
                TabItem tagGjc = new TabItem(strGjc);
                tagGjc.ForeColor = Color.Red;
                tagGjc.ContentPanel.Controls.Add(gvBbList);
                gvBbList.Dock = DockStyle.Fill;
                radTabStrip6.Items.Add(tagGjc);
                // Selecting the new tab is what routes the following BbKwListIng rows into it.
                radTabStrip6.SelectedTab = tagGjc;
            }
        }
        #endregion

        #region 中断获取天猫关键词列表
        /// <summary>
        /// 中断获取天猫关键词列表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radBtn_GetBbKwStop_Click(object sender, EventArgs e)
        {
            // The worker polls this flag between keywords, pages and items. A request already in
            // progress finishes before the thread reacts.
            Stop_GjcLb = 0;

        }
        #endregion

        #region 动态创建关键词宝贝列表表格数据
        /// <summary>
        /// 动态创建关键词宝贝列表表格数据
        /// </summary>
        /// <returns></returns>
        RadGridView CreatRadGridBbList()
        {
            // The order in which columns are added below fixes the cell indices 0–9 that
            // BbKwListIng writes. Adding, removing or reordering columns must change both places
            // together.
            RadGridView grGjcList = new RadGridView();
            GridViewTextBoxColumn grColumn_TimerBbXuhao_1 = new GridViewTextBoxColumn();
            GridViewTextBoxColumn grColumn_TimerBbPm_2 = new GridViewTextBoxColumn();
            GridViewTextBoxColumn grColumn_TimerBbName_3 = new GridViewTextBoxColumn();
            GridViewTextBoxColumn grColumn_TimerBbID_4 = new GridViewTextBoxColumn();
            GridViewTextBoxColumn grColumn_TimerBbPic_5 = new GridViewTextBoxColumn();
            GridViewTextBoxColumn grColumn_TimerBbWw_6 = new GridViewTextBoxColumn();
            GridViewTextBoxColumn grColumn_TimerBbWwID_7 = new GridViewTextBoxColumn();
            GridViewTextBoxColumn grColumn_TimerBbXiajiazhou_9 = new GridViewTextBoxColumn();
            GridViewTextBoxColumn grColumn_TimerBbXiajiatime_10 = new GridViewTextBoxColumn();
            GridViewTextBoxColumn grColumn_TimerBbXiajiatimey_11 = new GridViewTextBoxColumn();
            grGjcList.MasterGridViewTemplate.AutoExpandGroups = true;
            grGjcList.Dock = System.Windows.Forms.DockStyle.Fill;
            grGjcList.Location = new System.Drawing.Point(0, 0);
            // 
            // 
            // 
            grColumn_TimerBbXuhao_1.CustomDataOperation = Telerik.WinControls.UI.CustomDataOperation.Sum;
            // The sequence column is set to the Sum data operation.
            grColumn_TimerBbXuhao_1.HeaderText = "序号";
            grColumn_TimerBbXuhao_1.UniqueName = "column1";
            grColumn_TimerBbXuhao_1.Width = 40;
            // 
            // 
            // 
            grColumn_TimerBbPm_2.HeaderText = "排名";
            grColumn_TimerBbPm_2.UniqueName = "column2";
            // 
            // 
            // 
            grColumn_TimerBbName_3.HeaderText = "宝贝名称";
            grColumn_TimerBbName_3.UniqueName = "column3";
            grColumn_TimerBbName_3.Width = 180;
            // 
            // 
            // 
            grColumn_TimerBbID_4.HeaderText = "宝贝ID";
            // The ID, picture and seller-ID columns are hidden but still hold the values written
            // into them.
            grColumn_TimerBbID_4.IsVisible = false;
            grColumn_TimerBbID_4.UniqueName = "column4";
            // 
            // 
            // 
            grColumn_TimerBbPic_5.HeaderText = "宝贝图片地址";
            grColumn_TimerBbPic_5.IsVisible = false;
            grColumn_TimerBbPic_5.UniqueName = "column5";
            // 
            // 
            // 
            grColumn_TimerBbWw_6.HeaderText = "旺旺";
            grColumn_TimerBbWw_6.UniqueName = "column6";
            grColumn_TimerBbWw_6.Width = 120;
            // 
            // 
            // 
            grColumn_TimerBbWwID_7.HeaderText = "旺旺ID";
            grColumn_TimerBbWwID_7.IsVisible = false;
            grColumn_TimerBbWwID_7.UniqueName = "column7";
            // 
            // 
            // 
            grColumn_TimerBbXiajiazhou_9.HeaderText = "下架周";
            grColumn_TimerBbXiajiazhou_9.UniqueName = "column9";
            grColumn_TimerBbXiajiazhou_9.Width = 70;
            // 
            // 
            // 
            grColumn_TimerBbXiajiatime_10.HeaderText = "下架时间";
            grColumn_TimerBbXiajiatime_10.UniqueName = "column10";
            grColumn_TimerBbXiajiatime_10.Width = 100;
            // 
            // 
            // 
            grColumn_TimerBbXiajiatimey_11.HeaderText = "下架剩余";
            grColumn_TimerBbXiajiatimey_11.UniqueName = "column11";
            grColumn_TimerBbXiajiatimey_11.Width = 100;
            //
            //
            grGjcList.MasterGridViewTemplate.Columns.Add(grColumn_TimerBbXuhao_1);
            // Add order matches BbKwListIng: sequence, rank, name, ID, picture, seller, seller ID,
            // weekday, delisting time, time left.
            grGjcList.MasterGridViewTemplate.Columns.Add(grColumn_TimerBbPm_2);
            grGjcList.MasterGridViewTemplate.Columns.Add(grColumn_TimerBbName_3);
            grGjcList.MasterGridViewTemplate.Columns.Add(grColumn_TimerBbID_4);
            grGjcList.MasterGridViewTemplate.Columns.Add(grColumn_TimerBbPic_5);
            grGjcList.MasterGridViewTemplate.Columns.Add(grColumn_TimerBbWw_6);
            grGjcList.MasterGridViewTemplate.Columns.Add(grColumn_TimerBbWwID_7);
            grGjcList.MasterGridViewTemplate.Columns.Add(grColumn_TimerBbXiajiazhou_9);
            grGjcList.MasterGridViewTemplate.Columns.Add(grColumn_TimerBbXiajiatime_10);
            grGjcList.MasterGridViewTemplate.Columns.Add(grColumn_TimerBbXiajiatimey_11);
            grGjcList.Size = new System.Drawing.Size(704, 372);
            return grGjcList;
        }
        #endregion

        #region 进入卡位时间
        /// <summary>
        /// Moves to the fourth tab of radTabStrip10.
        /// </summary>
        private void radBtn_NextGfsj_Click(object sender, EventArgs e)
        {
            //获取数据
            radTabStrip10.SelectedTab = radTabStrip10.Items[3];
        }
        #endregion
    }
}
