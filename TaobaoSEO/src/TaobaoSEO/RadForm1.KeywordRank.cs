/*
 * Finds where items rank in keyword search results and category listings, and shows each hit in
 * Telerik grids. GetGjcBbInfo runs on a worker thread. It builds a search URL from an "&+&"-joined
 * argument and fetches pages with HtmlAgilityPack. For each matching item it marshals
 * AppendResultRow onto the UI thread with Invoke. AppendResultRow writes into the grid of the
 * selected tab, and that grid's column layout comes from CreateResultGrid2 and is addressed by
 * index. btn_ListBb_Click checks the category inputs, prepares a result tab and starts
 * GetListBbInfo on a background thread, then pauses and resumes it through ListPauseGate. The
 * keyword worker stops when Gjc_ThreaTag is 0 and waits on GjcPauseGate at page and item
 * boundaries.
 */
using System;
using System.Text;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.Primitives;
using Telerik.WinControls.UI;
using System.Threading;
using userLib;
using WebAgent;
using HtmlAgilityPack;
using ICSharpCode.SharpZipLib.Zip;
using System.Management;
using AppGlobals;
using YingLuo.Common;
using System.Drawing;
using System.Web;


namespace TaobaoSEO
{
    /// <summary>
    /// 主界面
    /// </summary>
    public partial class RadForm1 : RadForm
    {

        #region 关键词搜索

        #region 关键词页面分析
        /// <summary>
        /// Worker entry. value must split on "&amp;+&amp;" into at least four parts: the keyword, a
        /// target item URL or "000", a sort key ("Tmall" or "T_Tmall" choose those search modes
        /// instead), and the page depth. Any exception, including one from a short argument, is
        /// swallowed by the outer catch. The run then falls through to the idle and no-result UI
        /// calls at the end.
        /// </summary>
        public void GetGjcBbInfo(object value)
        {
            try
            {
                string value1 = ConvertHelper.GetString(value);
                // Example: "shoes&+&000&+&commend&+&5" gives keyword "shoes", no target item, sort
                // "commend" and depth 5.
                string[] vv = value1.Split(new string[] { "&+&" }, StringSplitOptions.None);
                string vv0 = vv[0].ToString();
                string vv1 = vv[1].ToString();
                string vv2 = vv[2].ToString();
                int bbsd = ConvertHelper.GetInteger(vv[3]);

                // url is the base that relative paging links are later joined to. newUrl is the
                // first page to fetch.
                string url = "";
                int count = 0;
                string newUrl = "";
                // Every branch encodes the keyword as gb2312. Only the default branch passes vv2
                // through as the sort parameter.
                if (vv2 == "Tmall")
                {
                    url = "http://list.tmall.com/search_product.htm";

                    newUrl = "http://list.tmall.com/search_product.htm?q=" + HttpUtility.UrlEncode(vv0, Encoding.GetEncoding("gb2312")) + "&type=p&style=&cat=all";
                }
                else if (vv2 == "T_Tmall")
                {
                    url = "http://s.taobao.com";
                    newUrl = "http://s.taobao.com/search?spm=a230r.1.8.2.TEflCy&isprepay=1&promote=0&sort=renqi-desc&initiative_id=tbindexz_20131128&tab=mall&q=" + HttpUtility.UrlEncode(vv0, Encoding.GetEncoding("gb2312")) + "#J_relative";
                }
                else
                {
                    url = "http://s.taobao.com";
                    //URL
                    newUrl = url + "/search?q=" + System.Web.HttpUtility.UrlEncode(vv0, Encoding.GetEncoding("gb2312")) + "&tab=all&style=grid&initiative_id=tbindexz_" + SeoCommon.splitString(DateTime.Now, "") + "&sort=" + vv2;
                }

                #region 查询搜索页用的方法是
                // A plain search page is fetched first only to read its bcoffset value and carry
                // it into newUrl. Every failure here is swallowed and newUrl keeps its earlier
                // form.
                try
                {
                    HttpWebAgent httpWebAgent = new HttpWebAgent();
                    //说明来源
                    DateTime currentTime = DateTime.Now;
                    String formatTime = currentTime.ToString("yyyyMMdd");
                    string newBegin = HttpUtility.UrlEncode(vv0, Encoding.GetEncoding("gb2312"));
                    httpWebAgent.Url = "http://s.taobao.com/search?q=" + newBegin + "&commend=all&ssid=s5-e&search_type=item&sourceId=tb.index&initiative_id=tbindexz_" + formatTime;
                    httpWebAgent.Method = "GET";

                    Byte[] content1 = null;
                    string result1 = "";
                    try
                    {
                        content1 = httpWebAgent.UploadData();
                    }
                    catch
                    { }

                    if (content1 != null)
                    {
                        result1 = System.Text.Encoding.Default.GetString(content1);
                    }

                    string substr = "&bcoffset=";

                    if (result1.IndexOf(substr) > -1)
                    {
                        // For a body containing "...&bcoffset=4&x=1" the two Substring calls leave
                        // "4", and newUrl gains "&bcoffset=4". If no "&" follows the value,
                        // Substring throws before the append and newUrl is unchanged.
                        result1 = result1.Substring(result1.IndexOf(substr) + substr.Length);
                        result1 = result1.Substring(0, result1.IndexOf("&"));
                        newUrl = newUrl + "&bcoffset=" + result1;
                    }


                }
                catch
                { }
                #endregion

                string str = userLib.HtmlFetcher.GetHtmlString1(newUrl);

                HtmlAgilityPack.HtmlDocument htmlDoc = new HtmlAgilityPack.HtmlDocument();
                htmlDoc.LoadHtml(str);
                HtmlAgilityPack.HtmlNode rootNode = htmlDoc.DocumentNode;
                #region 搜索-切换
                //如果不是天猫搜索,且存在原始搜索列表，则切换到原始列表
                HtmlAgilityPack.HtmlNode indexNode = rootNode.SelectSingleNode("//div[@class='combobar-copy row']");
                // Outside Tmall mode, the combobar row is checked for 所有宝贝. If found, its first
                // link is joined to url and the sort key is appended again. str and rootNode are
                // then replaced, so all later parsing works on that page.
                if (vv2 != "Tmall" && indexNode != null && indexNode.InnerText.IndexOf(@"所有宝贝") > -1)
                {
                    newUrl = url + indexNode.SelectSingleNode("./div/a").Attributes["href"].Value;
                    str = userLib.HtmlFetcher.GetHtmlString(newUrl + "&sort=" + vv2);
                    htmlDoc.LoadHtml(str);
                    rootNode = htmlDoc.DocumentNode;
                }
                #endregion

                #region 获取关键词搜索页数
                HtmlAgilityPack.HtmlNode yNum = null;
                #region 天猫搜索
                // The page counter node differs by mode: the page-info span for search pages and
                // ui-page-s-len for Tmall.
                if (vv2 != "Tmall")
                {
                    yNum = rootNode.SelectSingleNode("//span[@class='page-info']");
                }
                else
                {
                    yNum = rootNode.SelectSingleNode("//b[@class='ui-page-s-len']");
                }
                #endregion
                if (yNum != null)
                {
                    // The first two characters of the counter text are dropped before parsing, so
                    // "1/100" gives 100. bbsd becomes the smaller of the real page count and the
                    // requested depth. A request for 10 on a 100-page result scans 10 pages.
                    count = ConvertHelper.GetInteger(yNum.InnerText.Trim().Substring(2));
                    bbsd = count < bbsd ? count : bbsd;
                }
                else
                {
                    // Without a counter, only the current page is scanned.
                    bbsd = 1;
                }

                #endregion
                #region 处理宝贝ID
                string bbid = "";
                // The target ID is the text after "?id=" or "&id=" up to the next "&", so
                // "item.htm?id=123&spm=a" gives "123". With "000", bbid stays empty and matching
                // falls back to comparing the shop name with UserSession.DataFolder. A target URL
                // with neither marker throws and ends the run through the outer catch.
                if (vv1 != "000")
                {
                    string[] vv1s = vv1.Split(new string[] { "&id=", "?id=" }, StringSplitOptions.None);
                    string newvv1 = vv1s[1];
                    if (newvv1.IndexOf('&') > -1)
                    {
                        bbid = newvv1.Substring(0, newvv1.IndexOf('&'));
                    }
                    else
                    {
                        bbid = newvv1;
                    }
                }
                #endregion
                // One iteration per page; i+1 is the 1-based page number reported to the UI.
                for (int i = 0; i < bbsd; i++)
                {
                    // Waits here while the gate is unsignalled, then checks the stop flag. Pause
                    // and stop therefore take effect between pages, and in the search branch also
                    // between items.
                    GjcPauseGate.WaitOne();
                    if (Gjc_ThreaTag == 0) { break; }

                    #region 在界面显示正在查询关键词
                    // SetGjcDele sets a label, so it is marshalled to the UI thread with Invoke,
                    // and the worker waits until it has run.
                    KeywordPageHandler dde = new KeywordPageHandler(SetGjcDele);
                    Invoke(dde, new object[] { vv0, i + 1 });
                    #endregion

                    #region 天猫搜索
                    if (vv2 == "Tmall")
                    {
                        // Each product div is a candidate. j+1 is its position among all product
                        // divs on the page, and non-matching ones are counted too.
                        HtmlNodeCollection hcs = rootNode.SelectNodes("//div[@class='product']");
                        for (int j = 0; j < hcs.Count; j++)
                        {
                            try
                            {
                                // This break leaves only the item loop. The stop check at the top
                                // of the page loop then ends the run.
                                if (Gjc_ThreaTag == 0) { break; }
                                #region 处理
                                string shopName = "";
                                string tishi = "";
                                string itemid = "";
                                string itemname = "";
                                HtmlNode shopNode = hcs[j].SelectSingleNode("./div/div[@class='productShop']/a");
                                if (shopNode != null)
                                {
                                    shopName = shopNode.InnerText.Trim();
                                }
                                HtmlNode ItemNode = hcs[j].SelectSingleNode("./div/p[@class='productTitle']/a");
                                if (ItemNode != null)
                                {
                                    string xcss = ItemNode.Attributes["href"].Value.Trim();
                                    // RemoveEmptyEntries together with the Length check skips
                                    // links that have no id marker. The ID is the text after the
                                    // marker up to the next "&".
                                    string[] cergg = xcss.Split(new string[] { "?id=", "&id=" }, StringSplitOptions.RemoveEmptyEntries);

                                    if (cergg.Length > 1)
                                    {
                                        itemname = ItemNode.InnerText;
                                        int bbids = cergg[1].IndexOf('&');
                                        if (bbids == -1)
                                        {
                                            itemid = cergg[1].Trim();
                                        }
                                        else
                                        {
                                            itemid = cergg[1].Substring(0, bbids);
                                        }

                                        // With a target ID, only that item counts. Otherwise only
                                        // items whose shop name equals UserSession.DataFolder
                                        // count.
                                        if (bbid != "")
                                        {
                                            if (bbid != itemid)
                                            {
                                                continue;
                                            }
                                        }
                                        else
                                        {
                                            if (shopName != UserSession.DataFolder)
                                            {
                                                continue;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        continue;
                                    }
                                }
                                else
                                {
                                    continue;
                                }
                                HtmlNode tishiNode = hcs[j].SelectSingleNode("./div/div/a/img");
                                if (tishiNode != null)
                                {
                                    // The thumbnail URL comes from data-ks-lazyload when that
                                    // attribute exists, otherwise from src.
                                    if (tishiNode.Attributes["data-ks-lazyload"] != null)
                                        tishi = tishiNode.Attributes["data-ks-lazyload"].Value.Trim();
                                    else
                                        tishi = tishiNode.Attributes["src"].Value.Trim();


                                    // A matching item is reported only when its image node exists.
                                    // The report carries page i+1 and position j+1.
                                    ItemDetailHandler d = new ItemDetailHandler(AppendResultRow);
                                    Invoke(d, new object[] { itemname, vv0, i + 1, j + 1, tishi, itemid });
                                }
                                #endregion
                            }
                            catch
                            { }
                        }
                    }
                    #endregion
                    #region 原始结果页
                    else
                    {
                        HtmlNodeCollection hcs = null;
                        // Two seller layouts are recognised. The col-seller divs are used when
                        // both are present.
                        HtmlNodeCollection hcs1 = rootNode.SelectNodes("//div[@class='col seller feature-dsi-tgr']");
                        HtmlNodeCollection hcs2 = rootNode.SelectNodes("//li[@class='seller']");
                        if (hcs1 != null || hcs2 != null)
                        {
                            hcs = (hcs1 == null) ? hcs2 : hcs1;
                            for (int j = 0; j < hcs.Count; j++)
                            {
                                GjcPauseGate.WaitOne();
                                try
                                {
                                    if (Gjc_ThreaTag == 0) { break; }
                                    // The title link sits two levels above the seller node in one
                                    // layout and three levels above in the other. The same depth
                                    // decides where the image is looked up below.
                                    HtmlNode titleNode = (hcs[j].SelectSingleNode("../../h3/a") == null) ? hcs[j].SelectSingleNode("../../../h3/a") : hcs[j].SelectSingleNode("../../h3/a");
                                    string itemName = titleNode.Attributes["title"].Value;
                                    string urlAddress = titleNode.Attributes["href"].Value;
                                    string itemid = "";
                                    #region 提取宝贝ID
                                    // The ID comes from the href after "id=", or else from the
                                    // second dash-separated field of the stat attribute, so stat
                                    // "a-456-b" gives "456". Either way it is cut at the first
                                    // "&".
                                    if (urlAddress.IndexOf("id=") > -1)
                                    {
                                        string[] vv1s = urlAddress.Split(new string[] { "id=" }, StringSplitOptions.None);
                                        itemid = vv1s[1];
                                        if (itemid.IndexOf('&') > -1)
                                            itemid = itemid.Substring(0, itemid.IndexOf('&'));
                                    }
                                    else
                                    {
                                        string[] vv1s = titleNode.Attributes["stat"].Value.Split(new string[] { "-" }, StringSplitOptions.None);
                                        itemid = vv1s[1];
                                        if (itemid.IndexOf('&') > -1)
                                            itemid = itemid.Substring(0, itemid.IndexOf('&'));
                                    }
                                    #endregion
                                    string tishi = "";
                                    HtmlNode tishiNode = null;
                                    #region 提取提示图片
                                    if (hcs[j].SelectSingleNode("../../h3/a") == null)
                                    {
                                        HtmlNode tishiNode1 = hcs[j].SelectSingleNode("../../../div[@class='photo ' or @class='photo']/a/span/img");
                                        HtmlNode tishiNode2 = hcs[j].SelectSingleNode("../../../div[@class='pic']/p/a/span/img");
                                        tishiNode = (tishiNode1 == null) ? tishiNode2 : tishiNode1;
                                    }
                                    else
                                    {
                                        HtmlNode tishiNode1 = hcs[j].SelectSingleNode("../../div[@class='photo ' or @class='photo']/a/span/img");
                                        HtmlNode tishiNode2 = hcs[j].SelectSingleNode("../../div[@class='pic']/p/a/span/img");
                                        tishiNode = (tishiNode1 == null) ? tishiNode2 : tishiNode1;
                                    }
                                    // If neither image path matches, tishiNode is null and this
                                    // line throws. The catch then skips the item without reporting
                                    // it.
                                    if (tishiNode.Attributes["data-ks-lazyload"] != null)
                                        tishi = tishiNode.Attributes["data-ks-lazyload"].Value;
                                    else
                                        tishi = tishiNode.Attributes["src"].Value;

                                    string tishi1 = tishi;
                                    #endregion

                                    // Same matching rule as the Tmall branch, except the shop name
                                    // is the text of the seller node's own link.
                                    if (bbid != "")
                                    {
                                        if (itemid == bbid)
                                        {
                                            ItemDetailHandler d = new ItemDetailHandler(AppendResultRow);
                                            Invoke(d, new object[] { itemName, vv0, i + 1, j + 1, tishi1, itemid });
                                        }
                                    }
                                    else
                                    {
                                        if (hcs[j].SelectSingleNode("./a").InnerText.Trim() == UserSession.DataFolder)
                                        {
                                            ItemDetailHandler d = new ItemDetailHandler(AppendResultRow);
                                            Invoke(d, new object[] { itemName, vv0, i + 1, j + 1, tishi1, itemid });
                                        }
                                    }
                                }
                                catch
                                { }
                            }
                        }
                        else
                        {
                            // When neither layout is present, the paging step below is skipped.
                            // The next iteration then parses the same document again until the
                            // page count runs out.
                            continue;
                        }
                    }
                    #endregion
                    // The next-page link differs by mode. If it is missing, the last page has been
                    // reached.
                    HtmlAgilityPack.HtmlNode fy = null;
                    if (vv2 != "Tmall")
                        fy = rootNode.SelectSingleNode("//a[@trace='toolbarPagedown']");
                    else
                        fy = rootNode.SelectSingleNode("//a[@class='ui-page-s-next']");

                    if (fy == null) { break; }
                    // The href is stored HTML-escaped. "&amp;" is turned back into "&" before the
                    // relative link is joined to the base url.
                    newUrl = url + (fy.Attributes["href"].Value).Replace("&amp;", "&");
                    // Later pages are fetched with GetHtmlString. The page counter is not read
                    // again, so bbsd stays fixed for the run.
                    str = userLib.HtmlFetcher.GetHtmlString(newUrl);
                    htmlDoc.LoadHtml(str);
                    rootNode = htmlDoc.DocumentNode;
                }
            }
            catch
            { }

            //在界面显示查询完毕
            if (InvokeRequired)
                Invoke(new ProgressDoneHandler(SetGjcstate));

            ShowNoResultDelegate d1 = new ShowNoResultDelegate(ShowNoResultMessage);
            Invoke(d1, new object[] { radTabStrip6 });
        }
        #endregion

        #endregion

        #region 回调方法集合

        /// <summary>
        /// 代理方法
        /// </summary>
        public void SetGjcDele(string gjc, int ys)
        {
            // Example: gjc "abc" and ys 3 show "【abc】正在查询3页".
            lb_Gjcstate.Text = "【" + gjc + "】正在查询" + ys + "页";

        }

        /// <summary>
        /// 关键词查询状态
        /// </summary>
        public void SetGjcstate()
        {
            lb_Gjcstate.Text = "就绪";
            // "查 询" is the same text btn_ListBb_Click treats as its start state.
            btn_GjcBb.Text = "查 询";
            // The loop stops one short of the end, so the last tab's Enabled state is left as it
            // is.
            for (int i = 0; i < radTabStrip6.Items.Count - 1; i++)
            {
                radTabStrip6.Items[i].Enabled = true;
            }
        }
        #region 添加报表行
        /// <summary>
        /// Adds or updates one row per item ID in the grid that is the first control of
        /// radTabStrip6's selected tab. A repeated ID gets another rank line appended to column 3
        /// instead of a new row. For example, a second hit of ID 123 on page 2, position 5, for
        /// keyword kw appends "【kw】:第2页,第5位". Any exception while writing the grid is swallowed.
        /// </summary>
        private void AppendResultRow(string bbName, string gjc, int ys, int yw, string tishi, string id)
        {

            if (radTabStrip6.Items.Count != 0)
            {

                RadGridView rgv = (RadGridView)((TabItem)radTabStrip6.SelectedTab).ContentPanel.Controls[0];
                try
                {
                    for (int i = 0; i < rgv.RowCount; i++)
                    {
                        // Null ID cells become "" so the ToString comparison does not throw. After
                        // that, an empty id argument would match such a row.
                        if (rgv.Rows[i].Cells[4].Value == null)
                        {
                            rgv.Rows[i].Cells[4].Value = "";
                        }
                        if (rgv.Rows[i].Cells[4].Value.ToString() == id)
                        {
                            rgv.Rows[i].Cells[3].Value += "【" + gjc + "】:第" + ys + "页,第" + yw + "位\r\n";
                            return;
                        }
                    }
                    // In the new row, column 0 gets RowCount after the increment, so numbering
                    // starts at 1. Column 1 holds whatever GetImageSteram returns for the
                    // thumbnail URL. Column 4 keeps the ID for later dedup.
                    rgv.RowCount++;
                    rgv.Rows[rgv.RowCount - 1].Cells[0].Value = rgv.RowCount;
                    rgv.Rows[rgv.RowCount - 1].Cells[1].Value = GetImageSteram(tishi);
                    rgv.Rows[rgv.RowCount - 1].Cells[2].Value = bbName;
                    rgv.Rows[rgv.RowCount - 1].Cells[3].Value = "【" + gjc + "】:第" + ys + "页,第" + yw + "位\r\n";

                    rgv.Rows[rgv.RowCount - 1].Cells[4].Value = id;
                }
                catch
                { }
            }
        }
        #endregion

        #endregion

        #region 创建报表表格
        /// <summary>
        /// Builds the five-column result grid. The column order matters, because AppendResultRow
        /// and btn_ListBb_Click address columns by index 0–4.
        /// </summary>
        private RadGridView CreateResultGrid2()
        {
            RadGridView rgv = new RadGridView();
            GridViewTextBoxColumn gvcbh = new GridViewTextBoxColumn();
            GridViewImageColumn gvcimage = new GridViewImageColumn();
            GridViewTextBoxColumn gvcName = new GridViewTextBoxColumn();
            GridViewTextBoxColumn gvcph = new GridViewTextBoxColumn();
            GridViewTextBoxColumn gvdid = new GridViewTextBoxColumn();

            #region 序号
            gvcbh.HeaderText = "序号";
            gvcbh.ReadOnly = true;
            gvcbh.UniqueName = "column1";
            #endregion
            #region 图片
            // The image column is typed as Image and stretched. Its 150-pixel width matches the
            // row height of 150 set in btn_ListBb_Click.
            gvcimage.DataType = typeof(Image);
            gvcimage.HeaderText = "图片";
            gvcimage.ImageLayout = ImageLayout.Stretch;
            gvcimage.UniqueName = "column2";
            gvcimage.Width = 150;
            #endregion
            #region 名称
            gvcName.HeaderText = "名称";
            gvcName.ReadOnly = true;
            gvcName.UniqueName = "column3";
            gvcName.Width = 300;
            #endregion
            #region 排名
            gvcph.HeaderText = "排名";
            // Multiline with top-left alignment, so each rank line ending in "\r\n" shows on its
            // own line.
            gvcph.Multiline = true;
            gvcph.TextAlignment = ContentAlignment.TopLeft;
            gvcph.UniqueName = "column4";
            gvcph.Width = 250;
            #endregion
            #region 宝贝ID
            // This hidden column holds the item ID that AppendResultRow matches on.
            gvdid.HeaderText = "column5";
            gvdid.IsVisible = false;
            gvdid.UniqueName = "column5";
            #endregion
            rgv.MasterGridViewTemplate.Columns.Add(gvcbh);
            rgv.MasterGridViewTemplate.Columns.Add(gvcimage);
            rgv.MasterGridViewTemplate.Columns.Add(gvcName);
            rgv.MasterGridViewTemplate.Columns.Add(gvcph);
            rgv.MasterGridViewTemplate.Columns.Add(gvdid);
            return rgv;
        }


        #endregion

        #region 类目分析 -- 搜索按钮
        /// <summary>
        /// A three-state toggle driven by the button text: "查 询" starts a run, "暂 停" pauses, and
        /// any other text resumes.
        /// </summary>
        private void btn_ListBb_Click(object sender, EventArgs e)
        {
            //第一次按下
            if (btn_ListBb.Text == "查 询")
            {
                ShellCommands.ClearIeTracks();

                string dizhi = txt_List.Text.Trim();
                string idzhi = txt_ListBbUrl.Text.Trim();
                if (dizhi == "")
                {
                    MessageBox.Show("请输入类目地址！", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                // Only category URLs containing a list.taobao or list.tmall fragment are accepted.
                if (dizhi.IndexOf("list.taobao") < 0 && dizhi.IndexOf("list.tmall") < 0)
                {
                    MessageBox.Show("类目输入地址不正确！", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                string gjpzf = "";
                if (idzhi != "")
                {
                    if (idzhi.IndexOf("id=") < 0)
                    {
                        MessageBox.Show("宝贝地址不正确！", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    // The worker argument uses the same "&+&" layout that GetGjcBbInfo parses:
                    // category URL, item URL or "000", sort key and depth, for example
                    // "<category>&+&000&+&commend&+&10".
                    gjpzf = dizhi + "&+&" + idzhi;
                }
                else
                    gjpzf = dizhi + "&+&" + "000";

                string px = "";
                // Dropdown index 0 maps to commend, 1 to coefp, and any other index to biz30day.
                if (drp_ListBb.SelectedIndex == 0)
                    px = "commend";
                else if (drp_ListBb.SelectedIndex == 1)
                    px = "coefp";
                else
                    px = "biz30day";
                gjpzf += "&+&" + px;

                int sd = ConvertHelper.GetInteger(txt_ListSd.Text.Trim());
                // The depth must be between 1 and 100.
                if (sd < 1 || sd > 100)
                {
                    MessageBox.Show("宝贝查询深度范围1—100！", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                gjpzf = gjpzf + "&+&" + sd.ToString();
                // The tab title uses the cat= value of the category URL, up to the next "&". A URL
                // without "cat=" (all categories) leaves it empty.
                string[] bC = txt_List.Text.Trim().Split(new string[] { "cat=" }, StringSplitOptions.None);
                string dMs = bC.Length > 1 ? bC[1] : "";
                if (dMs.IndexOf('&') > -1) { dMs = dMs.Split('&')[0]; }

                #region 判断Tab是否存在
                // Caps the strip at six tabs: when six exist, the oldest is removed before a new
                // one is added.
                if (radTabStrip5.Items.Count == 6) { radTabStrip5.Items.RemoveAt(0); }

                #region 如果存在一个空的且类目一样的
                // A single tab that is still empty is reused by renaming it. No tabs are disabled
                // and no grid is created in that case.
                if (radTabStrip5.Items.Count == 1 && ((RadGridView)((TabItem)(radTabStrip5.Items[0])).ContentPanel.Controls[0]).RowCount == 0)
                { radTabStrip5.Items[0].Text = dMs + "-" + drp_ListBb.Text; }
                #endregion
                else
                {
                    //置灰切换按钮
                    for (int i = 0; i < radTabStrip5.Items.Count; i++)
                    {
                        // Existing tabs are disabled while the run is active. The new tab is added
                        // after this loop, so it is not affected.
                        radTabStrip5.Items[i].Enabled = false;
                    }
                    RadGridView rgv = CreateResultGrid2();
                    // A row height of 150 leaves room for the stretched thumbnail. The column
                    // settings are set again after ConfigureGridView.
                    ConfigureGridView(rgv); rgv.GridElement.RowHeight = 150;

                    rgv.Columns[3].TextAlignment = ContentAlignment.TopLeft;
                    ((GridViewTextBoxColumn)rgv.Columns[3]).Multiline = true;
                    ((GridViewImageColumn)rgv.Columns[1]).ImageLayout = ImageLayout.Stretch;

                    // The new tab is marked red and selected, so the result grid is in view.
                    TabItem ti1 = new TabItem(dMs + "-" + drp_ListBb.Text);
                    ti1.ForeColor = Color.Red;
                    ti1.ContentPanel.Controls.Add(rgv);
                    rgv.Dock = DockStyle.Fill;
                    radTabStrip5.Items.Add(ti1);
                    radTabStrip5.SelectedTab = ti1;
                }
                #endregion

                btn_ListBb.Text = "暂 停";
                #region 开始查询
                // The run flag is set before the thread starts. IsBackground lets the application
                // exit without waiting for the scan.
                List_ThreaTag = 1;
                Thread listThread = new Thread(GetListBbInfo);
                listThread.IsBackground = true;
                listThread.Start(gjpzf);
                #endregion
            }
            //暂停
            else if (btn_ListBb.Text == "暂 停")
            {
                // Reset makes the worker block at its next wait on ListPauseGate. Work already
                // past a wait continues until the next one.
                ListPauseGate.Reset();
                btn_ListBb.Text = "继 续";
            }
            //继续
            else
            {
                // Set releases any wait on ListPauseGate, and the button returns to its pause
                // state.
                ListPauseGate.Set();
                btn_ListBb.Text = "暂 停";
            }
        }
        #endregion
    }
}
